/*
 * Holds the values of a 185-row worksheet, tagged with the year 2010, in which each income or
 * adjustment line is split into four columns. Every row is a FormLine in one array per instance,
 * built from the shared Descr texts and starting at zero. The static index constants give each
 * row's position in that array. The typed properties read and write a row's Value through those
 * positions. The Lines override hands out the same array, so edits made through it and through the
 * properties reach the same objects, and nothing in the class computes a total from other rows.
 */
using System;

namespace west.tax.state.ca.y2010
{
    
    /// <summary>
    /// Marks the form for runtime serialization, so the instance array mLines and the FormLine
    /// objects it holds travel with the object. The index constants, name strings and Descr are
    /// static, so they are not serialized and come from this class's static initializers when the
    /// type loads. Serializing the graph fails with a SerializationException if any object reached
    /// through mLines is of a type without this attribute.
    /// </summary>
    [Serializable()]
    public class CaFsAdjWs:CTaxForm
    {

        /// <summary>
        /// 185 is the number of index constants (0 to 184), of Descr entries and of mLines entries:
        /// 37 groups of five rows each. Nothing in this class checks that the four agree, so adding
        /// or removing a row means changing all four together, or the properties and Lines will
        /// point at the wrong FormLine.
        /// </summary>
        public const Int32 LineCount = 185;

        /// <summary>
        /// This value is the same text as the literal passed to the base constructor below. The two
        /// are written separately, so renaming one and not the other leaves Id returning a
        /// different string from the one CTaxForm received.
        /// </summary>
        public static readonly String FormId = "CaFsAdjWs";
        /// <summary>
        /// Returned unchanged by the Name override.
        /// </summary>
        public static readonly String FormName = "California Filing Status Adjustments Worksheet";
        /// <summary>
        /// Returned unchanged by the Type override.
        /// </summary>
        public static readonly String FormType = "form";
        public static readonly String FormDescr = "";

        public static readonly UInt16 L7 = 0;
        public static readonly UInt16 L7A = 1;
        public static readonly UInt16 L7B = 2;
        public static readonly UInt16 L7C = 3;
        public static readonly UInt16 L7D = 4;
        public static readonly UInt16 L8 = 5;
        public static readonly UInt16 L8A = 6;
        public static readonly UInt16 L8B = 7;
        public static readonly UInt16 L8C = 8;
        public static readonly UInt16 L8D = 9;
        /// <summary>
        /// L8a and L8A differ only in letter case but name different rows, 10 and 6. The same is
        /// true for 9a, 15b, 16b and 20b, so a case slip still compiles and silently reaches the
        /// other row.
        /// </summary>
        public static readonly UInt16 L8a = 10;
        public static readonly UInt16 L8aA = 11;
        public static readonly UInt16 L8aB = 12;
        public static readonly UInt16 L8aC = 13;
        public static readonly UInt16 L8aD = 14;
        public static readonly UInt16 L9 = 15;
        public static readonly UInt16 L9A = 16;
        public static readonly UInt16 L9B = 17;
        public static readonly UInt16 L9C = 18;
        public static readonly UInt16 L9D = 19;
        public static readonly UInt16 L9a = 20;
        public static readonly UInt16 L9aA = 21;
        public static readonly UInt16 L9aB = 22;
        public static readonly UInt16 L9aC = 23;
        public static readonly UInt16 L9aD = 24;
        public static readonly UInt16 L10 = 25;
        public static readonly UInt16 L10A = 26;
        public static readonly UInt16 L10B = 27;
        public static readonly UInt16 L10C = 28;
        public static readonly UInt16 L10D = 29;
        public static readonly UInt16 L11 = 30;
        public static readonly UInt16 L11A = 31;
        public static readonly UInt16 L11B = 32;
        public static readonly UInt16 L11C = 33;
        public static readonly UInt16 L11D = 34;
        public static readonly UInt16 L12 = 35;
        public static readonly UInt16 L12A = 36;
        public static readonly UInt16 L12B = 37;
        public static readonly UInt16 L12C = 38;
        public static readonly UInt16 L12D = 39;
        public static readonly UInt16 L13 = 40;
        public static readonly UInt16 L13A = 41;
        public static readonly UInt16 L13B = 42;
        public static readonly UInt16 L13C = 43;
        public static readonly UInt16 L13D = 44;
        public static readonly UInt16 L14 = 45;
        public static readonly UInt16 L14A = 46;
        public static readonly UInt16 L14B = 47;
        public static readonly UInt16 L14C = 48;
        public static readonly UInt16 L14D = 49;
        public static readonly UInt16 L15 = 50;
        public static readonly UInt16 L15A = 51;
        public static readonly UInt16 L15B = 52;
        public static readonly UInt16 L15C = 53;
        public static readonly UInt16 L15D = 54;
        public static readonly UInt16 L15b = 55;
        public static readonly UInt16 L15bA = 56;
        public static readonly UInt16 L15bB = 57;
        public static readonly UInt16 L15bC = 58;
        public static readonly UInt16 L15bD = 59;
        public static readonly UInt16 L16 = 60;
        public static readonly UInt16 L16A = 61;
        public static readonly UInt16 L16B = 62;
        public static readonly UInt16 L16C = 63;
        public static readonly UInt16 L16D = 64;
        public static readonly UInt16 L16b = 65;
        public static readonly UInt16 L16bA = 66;
        public static readonly UInt16 L16bB = 67;
        public static readonly UInt16 L16bC = 68;
        public static readonly UInt16 L16bD = 69;
        public static readonly UInt16 L17 = 70;
        public static readonly UInt16 L17A = 71;
        public static readonly UInt16 L17B = 72;
        public static readonly UInt16 L17C = 73;
        public static readonly UInt16 L17D = 74;
        public static readonly UInt16 L18 = 75;
        public static readonly UInt16 L18A = 76;
        public static readonly UInt16 L18B = 77;
        public static readonly UInt16 L18C = 78;
        public static readonly UInt16 L18D = 79;
        public static readonly UInt16 L19 = 80;
        public static readonly UInt16 L19A = 81;
        public static readonly UInt16 L19B = 82;
        public static readonly UInt16 L19C = 83;
        public static readonly UInt16 L19D = 84;
        public static readonly UInt16 L20 = 85;
        public static readonly UInt16 L20A = 86;
        public static readonly UInt16 L20B = 87;
        public static readonly UInt16 L20C = 88;
        public static readonly UInt16 L20D = 89;
        public static readonly UInt16 L20b = 90;
        public static readonly UInt16 L20bA = 91;
        public static readonly UInt16 L20bB = 92;
        public static readonly UInt16 L20bC = 93;
        public static readonly UInt16 L20bD = 94;
        public static readonly UInt16 L21 = 95;
        public static readonly UInt16 L21A = 96;
        public static readonly UInt16 L21B = 97;
        public static readonly UInt16 L21C = 98;
        public static readonly UInt16 L21D = 99;
        public static readonly UInt16 L22 = 100;
        public static readonly UInt16 L22A = 101;
        public static readonly UInt16 L22B = 102;
        public static readonly UInt16 L22C = 103;
        public static readonly UInt16 L22D = 104;
        public static readonly UInt16 L23 = 105;
        public static readonly UInt16 L23A = 106;
        public static readonly UInt16 L23B = 107;
        public static readonly UInt16 L23C = 108;
        public static readonly UInt16 L23D = 109;
        public static readonly UInt16 L24 = 110;
        public static readonly UInt16 L24A = 111;
        public static readonly UInt16 L24B = 112;
        public static readonly UInt16 L24C = 113;
        public static readonly UInt16 L24D = 114;
        public static readonly UInt16 L25 = 115;
        public static readonly UInt16 L25A = 116;
        public static readonly UInt16 L25B = 117;
        public static readonly UInt16 L25C = 118;
        public static readonly UInt16 L25D = 119;
        public static readonly UInt16 L26 = 120;
        public static readonly UInt16 L26A = 121;
        public static readonly UInt16 L26B = 122;
        public static readonly UInt16 L26C = 123;
        public static readonly UInt16 L26D = 124;
        public static readonly UInt16 L27 = 125;
        public static readonly UInt16 L27A = 126;
        public static readonly UInt16 L27B = 127;
        public static readonly UInt16 L27C = 128;
        public static readonly UInt16 L27D = 129;
        public static readonly UInt16 L28 = 130;
        public static readonly UInt16 L28A = 131;
        public static readonly UInt16 L28B = 132;
        public static readonly UInt16 L28C = 133;
        public static readonly UInt16 L28D = 134;
        public static readonly UInt16 L29 = 135;
        public static readonly UInt16 L29A = 136;
        public static readonly UInt16 L29B = 137;
        public static readonly UInt16 L29C = 138;
        public static readonly UInt16 L29D = 139;
        public static readonly UInt16 L30 = 140;
        public static readonly UInt16 L30A = 141;
        public static readonly UInt16 L30B = 142;
        public static readonly UInt16 L30C = 143;
        public static readonly UInt16 L30D = 144;
        public static readonly UInt16 L31 = 145;
        public static readonly UInt16 L31A = 146;
        public static readonly UInt16 L31B = 147;
        public static readonly UInt16 L31C = 148;
        public static readonly UInt16 L31D = 149;
        public static readonly UInt16 L32 = 150;
        public static readonly UInt16 L32A = 151;
        public static readonly UInt16 L32B = 152;
        public static readonly UInt16 L32C = 153;
        public static readonly UInt16 L32D = 154;
        public static readonly UInt16 L33 = 155;
        public static readonly UInt16 L33A = 156;
        public static readonly UInt16 L33B = 157;
        public static readonly UInt16 L33C = 158;
        public static readonly UInt16 L33D = 159;
        public static readonly UInt16 L34 = 160;
        public static readonly UInt16 L34A = 161;
        public static readonly UInt16 L34B = 162;
        public static readonly UInt16 L34C = 163;
        public static readonly UInt16 L34D = 164;
        public static readonly UInt16 L35 = 165;
        public static readonly UInt16 L35A = 166;
        public static readonly UInt16 L35B = 167;
        public static readonly UInt16 L35C = 168;
        public static readonly UInt16 L35D = 169;
        public static readonly UInt16 L36 = 170;
        public static readonly UInt16 L36A = 171;
        public static readonly UInt16 L36B = 172;
        public static readonly UInt16 L36C = 173;
        public static readonly UInt16 L36D = 174;
        public static readonly UInt16 L37 = 175;
        public static readonly UInt16 L37A = 176;
        public static readonly UInt16 L37B = 177;
        public static readonly UInt16 L37C = 178;
        public static readonly UInt16 L37D = 179;
        /// <summary>
        /// The last group ends at 184, which is LineCount minus one. A new group would start at
        /// 185.
        /// </summary>
        public static readonly UInt16 L38 = 180;
        public static readonly UInt16 L38A = 181;
        public static readonly UInt16 L38B = 182;
        public static readonly UInt16 L38C = 183;
        public static readonly UInt16 L38D = 184;

        /// <summary>
        /// Runs parallel to the index constants: Descr[i] is the text for the row at index i, so
        /// the text for L20bA is Descr[91]. Each group is one heading text followed by the same
        /// four column texts: Taxpayer One, Taxpayer Two, Adjustments and Adjusted Federal Amounts.
        /// Those texts are how columns A to D are labelled. The array is static and shared by every
        /// form of this type. Its elements are read when each instance's mLines is built.
        /// </summary>
        public static String[] Descr = new String[] {
        "Wages, salaries, tips, etc...",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Taxable interest",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Ordinary dividends.",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Taxable refunds, credits, offsets of state and local income taxes",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Alimony received",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Business income or (loss)",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Capital gain or (loss)",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Other gains or (losses)",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "IRA distributions.",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Pensions and annuities",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Rental real estate, royalties, partnerships, S corporations, trusts, etc",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Farm income or (loss)",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Unemployment compensation",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Social security benefits.",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Other income",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Total. Combine line 7 through line 21 in column D.",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Educator expenses. CAUTION: See instructions",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Certain business expenses of reservists, performing artists, and fee-basis government officials",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Health savings account deduction",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Moving expenses",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "One-half of self-employment tax",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Self-employed SEP, SIMPLE, and qualified plans",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Self-employed health insurance deduction",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Penalty on early withdrawal of savings",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Alimony paid",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "IRA deduction",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Student loan interest deduction",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Tuition and fees deduction. CAUTION: See instructions",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Domestic production activities deduction",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Add line 23 through line 35 in column D",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts",
        "Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)",
        "Taxpayer One",
        "Taxpayer Two",
        "Adjustments",
        "Adjusted Federal Amounts" };
    /// <summary>
    /// Storage for the rows of each form. Field initializers run on every construction, so each
    /// form gets its own 185 FormLine objects. Each one takes a label as printed on the form (7, 7A
    /// through 38D), the Descr text at the same index, and a starting value of 0M. A FormLine's
    /// position must equal its L constant, because the properties and any caller of Lines index
    /// straight into this array. If one entry were out of order, line9 would, for example, read the
    /// 8a heading instead.
    /// </summary>
    private west.tax.FormLine[] mLines = new west.tax.FormLine[] { 
        new west.tax.FormLine ("7", Descr[0], 0M),new west.tax.FormLine ("7A", Descr[1], 0M),new west.tax.FormLine ("7B", Descr[2], 0M),new west.tax.FormLine ("7C", Descr[3], 0M),new west.tax.FormLine ("7D", Descr[4], 0M),
        new west.tax.FormLine ("8", Descr[5], 0M),new west.tax.FormLine ("8A", Descr[6], 0M),new west.tax.FormLine ("8B", Descr[7], 0M),new west.tax.FormLine ("8C", Descr[8], 0M),new west.tax.FormLine ("8D", Descr[9], 0M),
        new west.tax.FormLine ("8a", Descr[10], 0M),new west.tax.FormLine ("8aA", Descr[11], 0M),new west.tax.FormLine ("8aB", Descr[12], 0M),new west.tax.FormLine ("8aC", Descr[13], 0M),new west.tax.FormLine ("8aD", Descr[14], 0M),
        new west.tax.FormLine ("9", Descr[15], 0M),new west.tax.FormLine ("9A", Descr[16], 0M),new west.tax.FormLine ("9B", Descr[17], 0M),new west.tax.FormLine ("9C", Descr[18], 0M),new west.tax.FormLine ("9D", Descr[19], 0M),
        new west.tax.FormLine ("9a", Descr[20], 0M),new west.tax.FormLine ("9aA", Descr[21], 0M),new west.tax.FormLine ("9aB", Descr[22], 0M),new west.tax.FormLine ("9aC", Descr[23], 0M),new west.tax.FormLine ("9aD", Descr[24], 0M),
        new west.tax.FormLine ("10", Descr[25], 0M),new west.tax.FormLine ("10A", Descr[26], 0M),new west.tax.FormLine ("10B", Descr[27], 0M),new west.tax.FormLine ("10C", Descr[28], 0M),new west.tax.FormLine ("10D", Descr[29], 0M),
        new west.tax.FormLine ("11", Descr[30], 0M),new west.tax.FormLine ("11A", Descr[31], 0M),new west.tax.FormLine ("11B", Descr[32], 0M),new west.tax.FormLine ("11C", Descr[33], 0M),new west.tax.FormLine ("11D", Descr[34], 0M),
        new west.tax.FormLine ("12", Descr[35], 0M),new west.tax.FormLine ("12A", Descr[36], 0M),new west.tax.FormLine ("12B", Descr[37], 0M),new west.tax.FormLine ("12C", Descr[38], 0M),new west.tax.FormLine ("12D", Descr[39], 0M),
        new west.tax.FormLine ("13", Descr[40], 0M),new west.tax.FormLine ("13A", Descr[41], 0M),new west.tax.FormLine ("13B", Descr[42], 0M),new west.tax.FormLine ("13C", Descr[43], 0M),new west.tax.FormLine ("13D", Descr[44], 0M),
        new west.tax.FormLine ("14", Descr[45], 0M),new west.tax.FormLine ("14A", Descr[46], 0M),new west.tax.FormLine ("14B", Descr[47], 0M),new west.tax.FormLine ("14C", Descr[48], 0M),new west.tax.FormLine ("14D", Descr[49], 0M),
        new west.tax.FormLine ("15", Descr[50], 0M),new west.tax.FormLine ("15A", Descr[51], 0M),new west.tax.FormLine ("15B", Descr[52], 0M),new west.tax.FormLine ("15C", Descr[53], 0M),new west.tax.FormLine ("15D", Descr[54], 0M),
        new west.tax.FormLine ("15b", Descr[55], 0M),new west.tax.FormLine ("15bA", Descr[56], 0M),new west.tax.FormLine ("15bB", Descr[57], 0M),new west.tax.FormLine ("15bC", Descr[58], 0M),new west.tax.FormLine ("15bD", Descr[59], 0M),
        new west.tax.FormLine ("16", Descr[60], 0M),new west.tax.FormLine ("16A", Descr[61], 0M),new west.tax.FormLine ("16B", Descr[62], 0M),new west.tax.FormLine ("16C", Descr[63], 0M),new west.tax.FormLine ("16D", Descr[64], 0M),
        new west.tax.FormLine ("16b", Descr[65], 0M),new west.tax.FormLine ("16bA", Descr[66], 0M),new west.tax.FormLine ("16bB", Descr[67], 0M),new west.tax.FormLine ("16bC", Descr[68], 0M),new west.tax.FormLine ("16bD", Descr[69], 0M),
        new west.tax.FormLine ("17", Descr[70], 0M),new west.tax.FormLine ("17A", Descr[71], 0M),new west.tax.FormLine ("17B", Descr[72], 0M),new west.tax.FormLine ("17C", Descr[73], 0M),new west.tax.FormLine ("17D", Descr[74], 0M),
        new west.tax.FormLine ("18", Descr[75], 0M),new west.tax.FormLine ("18A", Descr[76], 0M),new west.tax.FormLine ("18B", Descr[77], 0M),new west.tax.FormLine ("18C", Descr[78], 0M),new west.tax.FormLine ("18D", Descr[79], 0M),
        new west.tax.FormLine ("19", Descr[80], 0M),new west.tax.FormLine ("19A", Descr[81], 0M),new west.tax.FormLine ("19B", Descr[82], 0M),new west.tax.FormLine ("19C", Descr[83], 0M),new west.tax.FormLine ("19D", Descr[84], 0M),
        new west.tax.FormLine ("20", Descr[85], 0M),new west.tax.FormLine ("20A", Descr[86], 0M),new west.tax.FormLine ("20B", Descr[87], 0M),new west.tax.FormLine ("20C", Descr[88], 0M),new west.tax.FormLine ("20D", Descr[89], 0M),
        new west.tax.FormLine ("20b", Descr[90], 0M),new west.tax.FormLine ("20bA", Descr[91], 0M),new west.tax.FormLine ("20bB", Descr[92], 0M),new west.tax.FormLine ("20bC", Descr[93], 0M),new west.tax.FormLine ("20bD", Descr[94], 0M),
        new west.tax.FormLine ("21", Descr[95], 0M),new west.tax.FormLine ("21A", Descr[96], 0M),new west.tax.FormLine ("21B", Descr[97], 0M),new west.tax.FormLine ("21C", Descr[98], 0M),new west.tax.FormLine ("21D", Descr[99], 0M),
        new west.tax.FormLine ("22", Descr[100], 0M),new west.tax.FormLine ("22A", Descr[101], 0M),new west.tax.FormLine ("22B", Descr[102], 0M),new west.tax.FormLine ("22C", Descr[103], 0M),new west.tax.FormLine ("22D", Descr[104], 0M),
        new west.tax.FormLine ("23", Descr[105], 0M),new west.tax.FormLine ("23A", Descr[106], 0M),new west.tax.FormLine ("23B", Descr[107], 0M),new west.tax.FormLine ("23C", Descr[108], 0M),new west.tax.FormLine ("23D", Descr[109], 0M),
        new west.tax.FormLine ("24", Descr[110], 0M),new west.tax.FormLine ("24A", Descr[111], 0M),new west.tax.FormLine ("24B", Descr[112], 0M),new west.tax.FormLine ("24C", Descr[113], 0M),new west.tax.FormLine ("24D", Descr[114], 0M),
        new west.tax.FormLine ("25", Descr[115], 0M),new west.tax.FormLine ("25A", Descr[116], 0M),new west.tax.FormLine ("25B", Descr[117], 0M),new west.tax.FormLine ("25C", Descr[118], 0M),new west.tax.FormLine ("25D", Descr[119], 0M),
        new west.tax.FormLine ("26", Descr[120], 0M),new west.tax.FormLine ("26A", Descr[121], 0M),new west.tax.FormLine ("26B", Descr[122], 0M),new west.tax.FormLine ("26C", Descr[123], 0M),new west.tax.FormLine ("26D", Descr[124], 0M),
        new west.tax.FormLine ("27", Descr[125], 0M),new west.tax.FormLine ("27A", Descr[126], 0M),new west.tax.FormLine ("27B", Descr[127], 0M),new west.tax.FormLine ("27C", Descr[128], 0M),new west.tax.FormLine ("27D", Descr[129], 0M),
        new west.tax.FormLine ("28", Descr[130], 0M),new west.tax.FormLine ("28A", Descr[131], 0M),new west.tax.FormLine ("28B", Descr[132], 0M),new west.tax.FormLine ("28C", Descr[133], 0M),new west.tax.FormLine ("28D", Descr[134], 0M),
        new west.tax.FormLine ("29", Descr[135], 0M),new west.tax.FormLine ("29A", Descr[136], 0M),new west.tax.FormLine ("29B", Descr[137], 0M),new west.tax.FormLine ("29C", Descr[138], 0M),new west.tax.FormLine ("29D", Descr[139], 0M),
        new west.tax.FormLine ("30", Descr[140], 0M),new west.tax.FormLine ("30A", Descr[141], 0M),new west.tax.FormLine ("30B", Descr[142], 0M),new west.tax.FormLine ("30C", Descr[143], 0M),new west.tax.FormLine ("30D", Descr[144], 0M),
        new west.tax.FormLine ("31", Descr[145], 0M),new west.tax.FormLine ("31A", Descr[146], 0M),new west.tax.FormLine ("31B", Descr[147], 0M),new west.tax.FormLine ("31C", Descr[148], 0M),new west.tax.FormLine ("31D", Descr[149], 0M),
        new west.tax.FormLine ("32", Descr[150], 0M),new west.tax.FormLine ("32A", Descr[151], 0M),new west.tax.FormLine ("32B", Descr[152], 0M),new west.tax.FormLine ("32C", Descr[153], 0M),new west.tax.FormLine ("32D", Descr[154], 0M),
        new west.tax.FormLine ("33", Descr[155], 0M),new west.tax.FormLine ("33A", Descr[156], 0M),new west.tax.FormLine ("33B", Descr[157], 0M),new west.tax.FormLine ("33C", Descr[158], 0M),new west.tax.FormLine ("33D", Descr[159], 0M),
        new west.tax.FormLine ("34", Descr[160], 0M),new west.tax.FormLine ("34A", Descr[161], 0M),new west.tax.FormLine ("34B", Descr[162], 0M),new west.tax.FormLine ("34C", Descr[163], 0M),new west.tax.FormLine ("34D", Descr[164], 0M),
        new west.tax.FormLine ("35", Descr[165], 0M),new west.tax.FormLine ("35A", Descr[166], 0M),new west.tax.FormLine ("35B", Descr[167], 0M),new west.tax.FormLine ("35C", Descr[168], 0M),new west.tax.FormLine ("35D", Descr[169], 0M),
        new west.tax.FormLine ("36", Descr[170], 0M),new west.tax.FormLine ("36A", Descr[171], 0M),new west.tax.FormLine ("36B", Descr[172], 0M),new west.tax.FormLine ("36C", Descr[173], 0M),new west.tax.FormLine ("36D", Descr[174], 0M),
        new west.tax.FormLine ("37", Descr[175], 0M),new west.tax.FormLine ("37A", Descr[176], 0M),new west.tax.FormLine ("37B", Descr[177], 0M),new west.tax.FormLine ("37C", Descr[178], 0M),new west.tax.FormLine ("37D", Descr[179], 0M),
        new west.tax.FormLine ("38", Descr[180], 0M),new west.tax.FormLine ("38A", Descr[181], 0M),new west.tax.FormLine ("38B", Descr[182], 0M),new west.tax.FormLine ("38C", Descr[183], 0M),new west.tax.FormLine ("38D", Descr[184], 0M)};

        /// <summary>
        /// Passes the form's id and the year 2010 to CTaxForm, and the body does nothing more. C#
        /// runs instance field initializers before the base constructor, so mLines is already
        /// filled while the base constructor runs, and a Lines call made from there sees all 185
        /// rows.
        /// </summary>
        public CaFsAdjWs() : base("CaFsAdjWs", (Int16)2010) { }

        /// <summary>
        /// Returns the live array, not a copy. A caller that sets Lines[L7A].Value changes what
        /// line7A returns. A caller that puts a new FormLine into a slot changes which object the
        /// matching property reads and writes.
        /// </summary>
        public override west.tax.FormLine[] Lines => mLines;

        /// <summary>
        /// Returns the static FormName, so every instance reports the same name.
        /// </summary>
        public override String Name => FormName;

        /// <summary>
        /// Returns the static FormType text.
        /// </summary>
        public override String Type => FormType;

        /// <summary>
        /// Returns FormId, which is kept separately from the id passed to the base constructor.
        /// </summary>
        public override String Id => FormId;

        /// <summary>
        /// Heading row of the first group, at index 0, with its text in Descr[0] (wages, salaries,
        /// tips). line7A to line7D follow at indices 1 to 4. Their texts label them Taxpayer One,
        /// Taxpayer Two, Adjustments and Adjusted Federal Amounts.
        /// </summary>
        public Decimal line7
        {
            // Each read casts the row's stored Value to Decimal. The setter writes the given value
            // straight through with no rounding, range check or update of other rows. Every
            // property below follows the same pattern and differs only in the index constant it
            // uses.
            get => (Decimal)mLines[L7].Value;
            set => mLines[L7].Value = value;
        }

        public Decimal line7A
        {
            get => (Decimal)mLines[L7A].Value;
            set => mLines[L7A].Value = value;
        }

        public Decimal line7B
        {
            get => (Decimal)mLines[L7B].Value;
            set => mLines[L7B].Value = value;
        }

        /// <summary>
        /// Column C, labelled Adjustments, is slot 3. This class derives nothing from it, so a
        /// caller that changes it must also update column D if the two are meant to agree.
        /// </summary>
        public Decimal line7C
        {
            get => (Decimal)mLines[L7C].Value;
            set => mLines[L7C].Value = value;
        }

        public Decimal line7D
        {
            get => (Decimal)mLines[L7D].Value;
            set => mLines[L7D].Value = value;
        }

        /// <summary>
        /// Taxable-interest group at indices 5 to 9. line8C, for example, reads slot 5 + 3 = 8.
        /// </summary>
        public Decimal line8
        {
            get => (Decimal)mLines[L8].Value;
            set => mLines[L8].Value = value;
        }

        public Decimal line8A
        {
            get => (Decimal)mLines[L8A].Value;
            set => mLines[L8A].Value = value;
        }

        public Decimal line8B
        {
            get => (Decimal)mLines[L8B].Value;
            set => mLines[L8B].Value = value;
        }

        public Decimal line8C
        {
            get => (Decimal)mLines[L8C].Value;
            set => mLines[L8C].Value = value;
        }

        public Decimal line8D
        {
            get => (Decimal)mLines[L8D].Value;
            set => mLines[L8D].Value = value;
        }

        /// <summary>
        /// Heading of the first lowercase sub-line group, at index 10 with its text in Descr[10].
        /// Its name differs from line8A (slot 6) only in letter case, so the two are easy to swap
        /// by mistake.
        /// </summary>
        public Decimal line8a
        {
            get => (Decimal)mLines[L8a].Value;
            set => mLines[L8a].Value = value;
        }

        /// <summary>
        /// Column A of the 8a group is slot 11. It is reached through L8aA, not through L8A.
        /// </summary>
        public Decimal line8aA
        {
            get => (Decimal)mLines[L8aA].Value;
            set => mLines[L8aA].Value = value;
        }

        public Decimal line8aB
        {
            get => (Decimal)mLines[L8aB].Value;
            set => mLines[L8aB].Value = value;
        }

        public Decimal line8aC
        {
            get => (Decimal)mLines[L8aC].Value;
            set => mLines[L8aC].Value = value;
        }

        public Decimal line8aD
        {
            get => (Decimal)mLines[L8aD].Value;
            set => mLines[L8aD].Value = value;
        }

        /// <summary>
        /// Ordinary-dividends group at indices 15 to 19, placed after the 8a sub-group.
        /// </summary>
        public Decimal line9
        {
            get => (Decimal)mLines[L9].Value;
            set => mLines[L9].Value = value;
        }

        public Decimal line9A
        {
            get => (Decimal)mLines[L9A].Value;
            set => mLines[L9A].Value = value;
        }

        public Decimal line9B
        {
            get => (Decimal)mLines[L9B].Value;
            set => mLines[L9B].Value = value;
        }

        public Decimal line9C
        {
            get => (Decimal)mLines[L9C].Value;
            set => mLines[L9C].Value = value;
        }

        public Decimal line9D
        {
            get => (Decimal)mLines[L9D].Value;
            set => mLines[L9D].Value = value;
        }

        /// <summary>
        /// Second lowercase sub-group, at indices 20 to 24. line9aD is slot 24, just before line10
        /// at slot 25.
        /// </summary>
        public Decimal line9a
        {
            get => (Decimal)mLines[L9a].Value;
            set => mLines[L9a].Value = value;
        }

        public Decimal line9aA
        {
            get => (Decimal)mLines[L9aA].Value;
            set => mLines[L9aA].Value = value;
        }

        public Decimal line9aB
        {
            get => (Decimal)mLines[L9aB].Value;
            set => mLines[L9aB].Value = value;
        }

        public Decimal line9aC
        {
            get => (Decimal)mLines[L9aC].Value;
            set => mLines[L9aC].Value = value;
        }

        public Decimal line9aD
        {
            get => (Decimal)mLines[L9aD].Value;
            set => mLines[L9aD].Value = value;
        }

        /// <summary>
        /// Group for taxable refunds, credits and offsets of state and local income taxes, at
        /// indices 25 to 29, which is position 5 × 5.
        /// </summary>
        public Decimal line10
        {
            get => (Decimal)mLines[L10].Value;
            set => mLines[L10].Value = value;
        }

        public Decimal line10A
        {
            get => (Decimal)mLines[L10A].Value;
            set => mLines[L10A].Value = value;
        }

        public Decimal line10B
        {
            get => (Decimal)mLines[L10B].Value;
            set => mLines[L10B].Value = value;
        }

        public Decimal line10C
        {
            get => (Decimal)mLines[L10C].Value;
            set => mLines[L10C].Value = value;
        }

        public Decimal line10D
        {
            get => (Decimal)mLines[L10D].Value;
            set => mLines[L10D].Value = value;
        }

        /// <summary>
        /// Alimony-received group at indices 30 to 34.
        /// </summary>
        public Decimal line11
        {
            get => (Decimal)mLines[L11].Value;
            set => mLines[L11].Value = value;
        }

        public Decimal line11A
        {
            get => (Decimal)mLines[L11A].Value;
            set => mLines[L11A].Value = value;
        }

        public Decimal line11B
        {
            get => (Decimal)mLines[L11B].Value;
            set => mLines[L11B].Value = value;
        }

        public Decimal line11C
        {
            get => (Decimal)mLines[L11C].Value;
            set => mLines[L11C].Value = value;
        }

        public Decimal line11D
        {
            get => (Decimal)mLines[L11D].Value;
            set => mLines[L11D].Value = value;
        }

        /// <summary>
        /// Business income or loss group at indices 35 to 39. The setter applies no sign rule, so a
        /// loss can be stored here as a negative Decimal.
        /// </summary>
        public Decimal line12
        {
            get => (Decimal)mLines[L12].Value;
            set => mLines[L12].Value = value;
        }

        public Decimal line12A
        {
            get => (Decimal)mLines[L12A].Value;
            set => mLines[L12A].Value = value;
        }

        public Decimal line12B
        {
            get => (Decimal)mLines[L12B].Value;
            set => mLines[L12B].Value = value;
        }

        public Decimal line12C
        {
            get => (Decimal)mLines[L12C].Value;
            set => mLines[L12C].Value = value;
        }

        public Decimal line12D
        {
            get => (Decimal)mLines[L12D].Value;
            set => mLines[L12D].Value = value;
        }

        /// <summary>
        /// Capital gain or loss group. Its position is 8, so it starts at 5 × 8 = 40 and line13D is
        /// slot 44.
        /// </summary>
        public Decimal line13
        {
            get => (Decimal)mLines[L13].Value;
            set => mLines[L13].Value = value;
        }

        public Decimal line13A
        {
            get => (Decimal)mLines[L13A].Value;
            set => mLines[L13A].Value = value;
        }

        public Decimal line13B
        {
            get => (Decimal)mLines[L13B].Value;
            set => mLines[L13B].Value = value;
        }

        public Decimal line13C
        {
            get => (Decimal)mLines[L13C].Value;
            set => mLines[L13C].Value = value;
        }

        public Decimal line13D
        {
            get => (Decimal)mLines[L13D].Value;
            set => mLines[L13D].Value = value;
        }

        /// <summary>
        /// Other gains or losses group at indices 45 to 49.
        /// </summary>
        public Decimal line14
        {
            get => (Decimal)mLines[L14].Value;
            set => mLines[L14].Value = value;
        }

        public Decimal line14A
        {
            get => (Decimal)mLines[L14A].Value;
            set => mLines[L14A].Value = value;
        }

        public Decimal line14B
        {
            get => (Decimal)mLines[L14B].Value;
            set => mLines[L14B].Value = value;
        }

        public Decimal line14C
        {
            get => (Decimal)mLines[L14C].Value;
            set => mLines[L14C].Value = value;
        }

        public Decimal line14D
        {
            get => (Decimal)mLines[L14D].Value;
            set => mLines[L14D].Value = value;
        }

        public Decimal line15
        {
            get => (Decimal)mLines[L15].Value;
            set => mLines[L15].Value = value;
        }

        public Decimal line15A
        {
            get => (Decimal)mLines[L15A].Value;
            set => mLines[L15A].Value = value;
        }

        public Decimal line15B
        {
            get => (Decimal)mLines[L15B].Value;
            set => mLines[L15B].Value = value;
        }

        public Decimal line15C
        {
            get => (Decimal)mLines[L15C].Value;
            set => mLines[L15C].Value = value;
        }

        public Decimal line15D
        {
            get => (Decimal)mLines[L15D].Value;
            set => mLines[L15D].Value = value;
        }

        /// <summary>
        /// Heading of the 15b sub-group, at index 55. Its name differs from line15B (slot 52) only
        /// in letter case.
        /// </summary>
        public Decimal line15b
        {
            get => (Decimal)mLines[L15b].Value;
            set => mLines[L15b].Value = value;
        }

        public Decimal line15bA
        {
            get => (Decimal)mLines[L15bA].Value;
            set => mLines[L15bA].Value = value;
        }

        public Decimal line15bB
        {
            get => (Decimal)mLines[L15bB].Value;
            set => mLines[L15bB].Value = value;
        }

        public Decimal line15bC
        {
            get => (Decimal)mLines[L15bC].Value;
            set => mLines[L15bC].Value = value;
        }

        public Decimal line15bD
        {
            get => (Decimal)mLines[L15bD].Value;
            set => mLines[L15bD].Value = value;
        }

        /// <summary>
        /// Pensions and annuities group at indices 60 to 64.
        /// </summary>
        public Decimal line16
        {
            get => (Decimal)mLines[L16].Value;
            set => mLines[L16].Value = value;
        }

        public Decimal line16A
        {
            get => (Decimal)mLines[L16A].Value;
            set => mLines[L16A].Value = value;
        }

        public Decimal line16B
        {
            get => (Decimal)mLines[L16B].Value;
            set => mLines[L16B].Value = value;
        }

        public Decimal line16C
        {
            get => (Decimal)mLines[L16C].Value;
            set => mLines[L16C].Value = value;
        }

        public Decimal line16D
        {
            get => (Decimal)mLines[L16D].Value;
            set => mLines[L16D].Value = value;
        }

        /// <summary>
        /// Heading of the 16b sub-group, at index 65. line16B at slot 62 is a different row.
        /// </summary>
        public Decimal line16b
        {
            get => (Decimal)mLines[L16b].Value;
            set => mLines[L16b].Value = value;
        }

        public Decimal line16bA
        {
            get => (Decimal)mLines[L16bA].Value;
            set => mLines[L16bA].Value = value;
        }

        public Decimal line16bB
        {
            get => (Decimal)mLines[L16bB].Value;
            set => mLines[L16bB].Value = value;
        }

        public Decimal line16bC
        {
            get => (Decimal)mLines[L16bC].Value;
            set => mLines[L16bC].Value = value;
        }

        public Decimal line16bD
        {
            get => (Decimal)mLines[L16bD].Value;
            set => mLines[L16bD].Value = value;
        }

        /// <summary>
        /// Group for rental real estate, royalties, partnerships, S corporations and trusts, at
        /// indices 70 to 74.
        /// </summary>
        public Decimal line17
        {
            get => (Decimal)mLines[L17].Value;
            set => mLines[L17].Value = value;
        }

        public Decimal line17A
        {
            get => (Decimal)mLines[L17A].Value;
            set => mLines[L17A].Value = value;
        }

        public Decimal line17B
        {
            get => (Decimal)mLines[L17B].Value;
            set => mLines[L17B].Value = value;
        }

        public Decimal line17C
        {
            get => (Decimal)mLines[L17C].Value;
            set => mLines[L17C].Value = value;
        }

        public Decimal line17D
        {
            get => (Decimal)mLines[L17D].Value;
            set => mLines[L17D].Value = value;
        }

        /// <summary>
        /// Farm income or loss group at indices 75 to 79. As in the other loss rows, negative
        /// values are stored as given.
        /// </summary>
        public Decimal line18
        {
            get => (Decimal)mLines[L18].Value;
            set => mLines[L18].Value = value;
        }

        public Decimal line18A
        {
            get => (Decimal)mLines[L18A].Value;
            set => mLines[L18A].Value = value;
        }

        public Decimal line18B
        {
            get => (Decimal)mLines[L18B].Value;
            set => mLines[L18B].Value = value;
        }

        public Decimal line18C
        {
            get => (Decimal)mLines[L18C].Value;
            set => mLines[L18C].Value = value;
        }

        public Decimal line18D
        {
            get => (Decimal)mLines[L18D].Value;
            set => mLines[L18D].Value = value;
        }

        /// <summary>
        /// Unemployment-compensation group at indices 80 to 84.
        /// </summary>
        public Decimal line19
        {
            get => (Decimal)mLines[L19].Value;
            set => mLines[L19].Value = value;
        }

        public Decimal line19A
        {
            get => (Decimal)mLines[L19A].Value;
            set => mLines[L19A].Value = value;
        }

        public Decimal line19B
        {
            get => (Decimal)mLines[L19B].Value;
            set => mLines[L19B].Value = value;
        }

        public Decimal line19C
        {
            get => (Decimal)mLines[L19C].Value;
            set => mLines[L19C].Value = value;
        }

        public Decimal line19D
        {
            get => (Decimal)mLines[L19D].Value;
            set => mLines[L19D].Value = value;
        }

        /// <summary>
        /// Social-security-benefits group at indices 85 to 89. The sub-group 20b follows directly
        /// after it.
        /// </summary>
        public Decimal line20
        {
            get => (Decimal)mLines[L20].Value;
            set => mLines[L20].Value = value;
        }

        public Decimal line20A
        {
            get => (Decimal)mLines[L20A].Value;
            set => mLines[L20A].Value = value;
        }

        public Decimal line20B
        {
            get => (Decimal)mLines[L20B].Value;
            set => mLines[L20B].Value = value;
        }

        public Decimal line20C
        {
            get => (Decimal)mLines[L20C].Value;
            set => mLines[L20C].Value = value;
        }

        public Decimal line20D
        {
            get => (Decimal)mLines[L20D].Value;
            set => mLines[L20D].Value = value;
        }

        /// <summary>
        /// Heading of the last lowercase sub-group, at index 90. From here to the end, each group's
        /// heading index is five times its position, with no further gaps.
        /// </summary>
        public Decimal line20b
        {
            get => (Decimal)mLines[L20b].Value;
            set => mLines[L20b].Value = value;
        }

        public Decimal line20bA
        {
            get => (Decimal)mLines[L20bA].Value;
            set => mLines[L20bA].Value = value;
        }

        public Decimal line20bB
        {
            get => (Decimal)mLines[L20bB].Value;
            set => mLines[L20bB].Value = value;
        }

        public Decimal line20bC
        {
            get => (Decimal)mLines[L20bC].Value;
            set => mLines[L20bC].Value = value;
        }

        public Decimal line20bD
        {
            get => (Decimal)mLines[L20bD].Value;
            set => mLines[L20bD].Value = value;
        }

        public Decimal line21
        {
            get => (Decimal)mLines[L21].Value;
            set => mLines[L21].Value = value;
        }

        public Decimal line21A
        {
            get => (Decimal)mLines[L21A].Value;
            set => mLines[L21A].Value = value;
        }

        public Decimal line21B
        {
            get => (Decimal)mLines[L21B].Value;
            set => mLines[L21B].Value = value;
        }

        public Decimal line21C
        {
            get => (Decimal)mLines[L21C].Value;
            set => mLines[L21C].Value = value;
        }

        public Decimal line21D
        {
            get => (Decimal)mLines[L21D].Value;
            set => mLines[L21D].Value = value;
        }

        public Decimal line22
        {
            get => (Decimal)mLines[L22].Value;
            set => mLines[L22].Value = value;
        }

        public Decimal line22A
        {
            get => (Decimal)mLines[L22A].Value;
            set => mLines[L22A].Value = value;
        }

        public Decimal line22B
        {
            get => (Decimal)mLines[L22B].Value;
            set => mLines[L22B].Value = value;
        }

        public Decimal line22C
        {
            get => (Decimal)mLines[L22C].Value;
            set => mLines[L22C].Value = value;
        }

        public Decimal line22D
        {
            get => (Decimal)mLines[L22D].Value;
            set => mLines[L22D].Value = value;
        }

        public Decimal line23
        {
            get => (Decimal)mLines[L23].Value;
            set => mLines[L23].Value = value;
        }

        public Decimal line23A
        {
            get => (Decimal)mLines[L23A].Value;
            set => mLines[L23A].Value = value;
        }

        public Decimal line23B
        {
            get => (Decimal)mLines[L23B].Value;
            set => mLines[L23B].Value = value;
        }

        public Decimal line23C
        {
            get => (Decimal)mLines[L23C].Value;
            set => mLines[L23C].Value = value;
        }

        public Decimal line23D
        {
            get => (Decimal)mLines[L23D].Value;
            set => mLines[L23D].Value = value;
        }

        /// <summary>
        /// Group at indices 110 to 114 for business expenses of reservists, performing artists and
        /// fee-basis government officials.
        /// </summary>
        public Decimal line24
        {
            get => (Decimal)mLines[L24].Value;
            set => mLines[L24].Value = value;
        }

        public Decimal line24A
        {
            get => (Decimal)mLines[L24A].Value;
            set => mLines[L24A].Value = value;
        }

        public Decimal line24B
        {
            get => (Decimal)mLines[L24B].Value;
            set => mLines[L24B].Value = value;
        }

        public Decimal line24C
        {
            get => (Decimal)mLines[L24C].Value;
            set => mLines[L24C].Value = value;
        }

        public Decimal line24D
        {
            get => (Decimal)mLines[L24D].Value;
            set => mLines[L24D].Value = value;
        }

        /// <summary>
        /// Health-savings-account group at indices 115 to 119.
        /// </summary>
        public Decimal line25
        {
            get => (Decimal)mLines[L25].Value;
            set => mLines[L25].Value = value;
        }

        public Decimal line25A
        {
            get => (Decimal)mLines[L25A].Value;
            set => mLines[L25A].Value = value;
        }

        public Decimal line25B
        {
            get => (Decimal)mLines[L25B].Value;
            set => mLines[L25B].Value = value;
        }

        public Decimal line25C
        {
            get => (Decimal)mLines[L25C].Value;
            set => mLines[L25C].Value = value;
        }

        public Decimal line25D
        {
            get => (Decimal)mLines[L25D].Value;
            set => mLines[L25D].Value = value;
        }

        /// <summary>
        /// Moving-expenses group at indices 120 to 124.
        /// </summary>
        public Decimal line26
        {
            get => (Decimal)mLines[L26].Value;
            set => mLines[L26].Value = value;
        }

        public Decimal line26A
        {
            get => (Decimal)mLines[L26A].Value;
            set => mLines[L26A].Value = value;
        }

        public Decimal line26B
        {
            get => (Decimal)mLines[L26B].Value;
            set => mLines[L26B].Value = value;
        }

        public Decimal line26C
        {
            get => (Decimal)mLines[L26C].Value;
            set => mLines[L26C].Value = value;
        }

        public Decimal line26D
        {
            get => (Decimal)mLines[L26D].Value;
            set => mLines[L26D].Value = value;
        }

        /// <summary>
        /// Group for one-half of self-employment tax, at indices 125 to 129.
        /// </summary>
        public Decimal line27
        {
            get => (Decimal)mLines[L27].Value;
            set => mLines[L27].Value = value;
        }

        public Decimal line27A
        {
            get => (Decimal)mLines[L27A].Value;
            set => mLines[L27A].Value = value;
        }

        public Decimal line27B
        {
            get => (Decimal)mLines[L27B].Value;
            set => mLines[L27B].Value = value;
        }

        public Decimal line27C
        {
            get => (Decimal)mLines[L27C].Value;
            set => mLines[L27C].Value = value;
        }

        public Decimal line27D
        {
            get => (Decimal)mLines[L27D].Value;
            set => mLines[L27D].Value = value;
        }

        /// <summary>
        /// Group for self-employed SEP, SIMPLE and qualified plans, at indices 130 to 134.
        /// </summary>
        public Decimal line28
        {
            get => (Decimal)mLines[L28].Value;
            set => mLines[L28].Value = value;
        }

        public Decimal line28A
        {
            get => (Decimal)mLines[L28A].Value;
            set => mLines[L28A].Value = value;
        }

        public Decimal line28B
        {
            get => (Decimal)mLines[L28B].Value;
            set => mLines[L28B].Value = value;
        }

        public Decimal line28C
        {
            get => (Decimal)mLines[L28C].Value;
            set => mLines[L28C].Value = value;
        }

        public Decimal line28D
        {
            get => (Decimal)mLines[L28D].Value;
            set => mLines[L28D].Value = value;
        }

        /// <summary>
        /// Self-employed health insurance group at indices 135 to 139.
        /// </summary>
        public Decimal line29
        {
            get => (Decimal)mLines[L29].Value;
            set => mLines[L29].Value = value;
        }

        public Decimal line29A
        {
            get => (Decimal)mLines[L29A].Value;
            set => mLines[L29A].Value = value;
        }

        public Decimal line29B
        {
            get => (Decimal)mLines[L29B].Value;
            set => mLines[L29B].Value = value;
        }

        public Decimal line29C
        {
            get => (Decimal)mLines[L29C].Value;
            set => mLines[L29C].Value = value;
        }

        public Decimal line29D
        {
            get => (Decimal)mLines[L29D].Value;
            set => mLines[L29D].Value = value;
        }

        /// <summary>
        /// Early-withdrawal-penalty group at indices 140 to 144.
        /// </summary>
        public Decimal line30
        {
            get => (Decimal)mLines[L30].Value;
            set => mLines[L30].Value = value;
        }

        public Decimal line30A
        {
            get => (Decimal)mLines[L30A].Value;
            set => mLines[L30A].Value = value;
        }

        public Decimal line30B
        {
            get => (Decimal)mLines[L30B].Value;
            set => mLines[L30B].Value = value;
        }

        public Decimal line30C
        {
            get => (Decimal)mLines[L30C].Value;
            set => mLines[L30C].Value = value;
        }

        public Decimal line30D
        {
            get => (Decimal)mLines[L30D].Value;
            set => mLines[L30D].Value = value;
        }

        public Decimal line31
        {
            get => (Decimal)mLines[L31].Value;
            set => mLines[L31].Value = value;
        }

        public Decimal line31A
        {
            get => (Decimal)mLines[L31A].Value;
            set => mLines[L31A].Value = value;
        }

        public Decimal line31B
        {
            get => (Decimal)mLines[L31B].Value;
            set => mLines[L31B].Value = value;
        }

        public Decimal line31C
        {
            get => (Decimal)mLines[L31C].Value;
            set => mLines[L31C].Value = value;
        }

        public Decimal line31D
        {
            get => (Decimal)mLines[L31D].Value;
            set => mLines[L31D].Value = value;
        }

        /// <summary>
        /// IRA-deduction group at indices 150 to 154. It is a separate row from the
        /// IRA-distributions group at 50.
        /// </summary>
        public Decimal line32
        {
            get => (Decimal)mLines[L32].Value;
            set => mLines[L32].Value = value;
        }

        public Decimal line32A
        {
            get => (Decimal)mLines[L32A].Value;
            set => mLines[L32A].Value = value;
        }

        public Decimal line32B
        {
            get => (Decimal)mLines[L32B].Value;
            set => mLines[L32B].Value = value;
        }

        public Decimal line32C
        {
            get => (Decimal)mLines[L32C].Value;
            set => mLines[L32C].Value = value;
        }

        public Decimal line32D
        {
            get => (Decimal)mLines[L32D].Value;
            set => mLines[L32D].Value = value;
        }

        /// <summary>
        /// Student-loan-interest group at indices 155 to 159.
        /// </summary>
        public Decimal line33
        {
            get => (Decimal)mLines[L33].Value;
            set => mLines[L33].Value = value;
        }

        public Decimal line33A
        {
            get => (Decimal)mLines[L33A].Value;
            set => mLines[L33A].Value = value;
        }

        public Decimal line33B
        {
            get => (Decimal)mLines[L33B].Value;
            set => mLines[L33B].Value = value;
        }

        public Decimal line33C
        {
            get => (Decimal)mLines[L33C].Value;
            set => mLines[L33C].Value = value;
        }

        public Decimal line33D
        {
            get => (Decimal)mLines[L33D].Value;
            set => mLines[L33D].Value = value;
        }

        /// <summary>
        /// Tuition-and-fees group at indices 160 to 164.
        /// </summary>
        public Decimal line34
        {
            get => (Decimal)mLines[L34].Value;
            set => mLines[L34].Value = value;
        }

        public Decimal line34A
        {
            get => (Decimal)mLines[L34A].Value;
            set => mLines[L34A].Value = value;
        }

        public Decimal line34B
        {
            get => (Decimal)mLines[L34B].Value;
            set => mLines[L34B].Value = value;
        }

        public Decimal line34C
        {
            get => (Decimal)mLines[L34C].Value;
            set => mLines[L34C].Value = value;
        }

        public Decimal line34D
        {
            get => (Decimal)mLines[L34D].Value;
            set => mLines[L34D].Value = value;
        }

        public Decimal line35
        {
            get => (Decimal)mLines[L35].Value;
            set => mLines[L35].Value = value;
        }

        public Decimal line35A
        {
            get => (Decimal)mLines[L35A].Value;
            set => mLines[L35A].Value = value;
        }

        public Decimal line35B
        {
            get => (Decimal)mLines[L35B].Value;
            set => mLines[L35B].Value = value;
        }

        public Decimal line35C
        {
            get => (Decimal)mLines[L35C].Value;
            set => mLines[L35C].Value = value;
        }

        public Decimal line35D
        {
            get => (Decimal)mLines[L35D].Value;
            set => mLines[L35D].Value = value;
        }

        public Decimal line36
        {
            get => (Decimal)mLines[L36].Value;
            set => mLines[L36].Value = value;
        }

        public Decimal line36A
        {
            get => (Decimal)mLines[L36A].Value;
            set => mLines[L36A].Value = value;
        }

        public Decimal line36B
        {
            get => (Decimal)mLines[L36B].Value;
            set => mLines[L36B].Value = value;
        }

        public Decimal line36C
        {
            get => (Decimal)mLines[L36C].Value;
            set => mLines[L36C].Value = value;
        }

        public Decimal line36D
        {
            get => (Decimal)mLines[L36D].Value;
            set => mLines[L36D].Value = value;
        }

        public Decimal line37
        {
            get => (Decimal)mLines[L37].Value;
            set => mLines[L37].Value = value;
        }

        public Decimal line37A
        {
            get => (Decimal)mLines[L37A].Value;
            set => mLines[L37A].Value = value;
        }

        public Decimal line37B
        {
            get => (Decimal)mLines[L37B].Value;
            set => mLines[L37B].Value = value;
        }

        public Decimal line37C
        {
            get => (Decimal)mLines[L37C].Value;
            set => mLines[L37C].Value = value;
        }

        /// <summary>
        /// Under that text, a line22D of 40500 and a line36D of 2000 give 38500. That figure only
        /// appears here if a caller assigns it, because the getter simply returns the stored value.
        /// </summary>
        public Decimal line37D
        {
            get => (Decimal)mLines[L37D].Value;
            set => mLines[L37D].Value = value;
        }

        /// <summary>
        /// Final group, for federal itemized deductions, at indices 180 to 184. Its text lists
        /// which federal Schedule A lines to add, but no such sum is made in this class.
        /// </summary>
        public Decimal line38
        {
            get => (Decimal)mLines[L38].Value;
            set => mLines[L38].Value = value;
        }

        public Decimal line38A
        {
            get => (Decimal)mLines[L38A].Value;
            set => mLines[L38A].Value = value;
        }

        public Decimal line38B
        {
            get => (Decimal)mLines[L38B].Value;
            set => mLines[L38B].Value = value;
        }

        public Decimal line38C
        {
            get => (Decimal)mLines[L38C].Value;
            set => mLines[L38C].Value = value;
        }

        /// <summary>
        /// Reads slot 184, the last index, which equals LineCount minus one. Any new group would
        /// need indices from 185, new Descr texts and mLines entries in the same order, and a
        /// larger LineCount.
        /// </summary>
        public Decimal line38D
        {
            get => (Decimal)mLines[L38D].Value;
            set => mLines[L38D].Value = value;
        }
    }
}

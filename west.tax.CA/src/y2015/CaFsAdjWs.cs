/*
 * Stores a California worksheet of 185 amounts, laid out as 37 numbered lines that each own five
 * slots: the line itself, then columns A to D. Three tables must stay in step: the ushort index
 * constants, the Descr label array and the per-instance mLines array of FormLine objects. Entry i
 * of mLines takes its label from Descr[i] and is addressed by the constant whose value is i. Every
 * lineNN property reads or writes the FormLine at its constant's index, so a value set through a
 * property is the same value seen through Lines. Nothing here computes a total: amounts change
 * only when a caller assigns them, and the static metadata strings are handed back by the Name,
 * Type, Id, Parent, Description, Number and Order getters.
 */
using System;

using System.Linq;


namespace west.tax.state.ca.y2015 {
    /// <summary>
    /// The attribute lets the runtime's binary serializer persist an instance, which carries the
    /// mLines array and every amount stored in it. The static metadata, index constants and Descr
    /// are not part of that instance state, because they are static and belong to the type.
    /// </summary>
    [Serializable()]
    public class CaFsAdjWs : CTaxForm {
        /// <summary>
        /// Goes both to the base constructor and to the Id override, so CTaxForm and callers of Id
        /// see the same identifier.
        /// </summary>
        public static readonly string FormId = "CaFsAdjWs";
        /// <summary>
        /// Returned by the Type override; the worksheet kind travels as text, not as an enum.
        /// </summary>
        public static readonly string FormType = "worksheet";
        /// <summary>
        /// Returned by the Name override as the human-readable title.
        /// </summary>
        public static readonly string FormName = "California Filing Status Adjustments Worksheet";
        /// <summary>
        /// Returned by Number; it is a string, so it is not usable in arithmetic without parsing.
        /// </summary>
        public static readonly string FormNumber = "540";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        /// <summary>
        /// Returned by Order as text. Any ordering done on it elsewhere works on a string, not on
        /// the number it spells.
        /// </summary>
        public static readonly string CollationOrder = "33";

        /// <summary>
        /// Passes the form id and the year 2015, narrowed to short, to CTaxForm. The body has
        /// nothing to set up because the mLines field initializer has already built all 185 slots
        /// by the time it runs.
        /// </summary>
        public CaFsAdjWs()
            : base(FormId, (short)2015) {
        }

        /// <summary>
        /// Matches the length of both Descr and mLines: 37 lines times 5 slots gives 185, so valid
        /// indices run 0 to 184. As a const, its value is compiled into any code that reads it,
        /// unlike the static readonly indices below.
        /// </summary>
        public const int LineCount = 185;
        public static readonly ushort L7 = 0, L7A = 1, L7B = 2, L7C = 3, L7D = 4;
        /// <summary>
        /// An index is 5 times the line's position in the sequence plus the column offset (A=1,
        /// B=2, C=3, D=4). For example, L8C = 5 × 1 + 3 = 8.
        /// </summary>
        public static readonly ushort L8 = 5, L8A = 6, L8B = 7, L8C = 8, L8D = 9;
        public static readonly ushort L8a = 10, L8aA = 11, L8aB = 12, L8aC = 13, L8aD = 14;
        public static readonly ushort L9 = 15, L9A = 16, L9B = 17, L9C = 18, L9D = 19;
        public static readonly ushort L9a = 20, L9aA = 21, L9aB = 22, L9aC = 23, L9aD = 24;
        public static readonly ushort L10 = 25, L10A = 26, L10B = 27, L10C = 28, L10D = 29;
        public static readonly ushort L11 = 30, L11A = 31, L11B = 32, L11C = 33, L11D = 34;
        public static readonly ushort L12 = 35, L12A = 36, L12B = 37, L12C = 38, L12D = 39;
        public static readonly ushort L13 = 40, L13A = 41, L13B = 42, L13C = 43, L13D = 44;
        public static readonly ushort L14 = 45, L14A = 46, L14B = 47, L14C = 48, L14D = 49;
        public static readonly ushort L15 = 50, L15A = 51, L15B = 52, L15C = 53, L15D = 54;
        /// <summary>
        /// 15b is the twelfth block, so L15b = 5 × 11 = 55. Its C column is 55 + 3 = 58.
        /// </summary>
        public static readonly ushort L15b = 55, L15bA = 56, L15bB = 57, L15bC = 58, L15bD = 59;
        public static readonly ushort L16 = 60, L16A = 61, L16B = 62, L16C = 63, L16D = 64;
        public static readonly ushort L16b = 65, L16bA = 66, L16bB = 67, L16bC = 68, L16bD = 69;
        public static readonly ushort L17 = 70, L17A = 71, L17B = 72, L17C = 73, L17D = 74;
        public static readonly ushort L18 = 75, L18A = 76, L18B = 77, L18C = 78, L18D = 79;
        public static readonly ushort L19 = 80, L19A = 81, L19B = 82, L19C = 83, L19D = 84;
        public static readonly ushort L20 = 85, L20A = 86, L20B = 87, L20C = 88, L20D = 89;
        /// <summary>
        /// 20b is the nineteenth block: 18 × 5 = 90, and its D column is 94.
        /// </summary>
        public static readonly ushort L20b = 90, L20bA = 91, L20bB = 92, L20bC = 93, L20bD = 94;
        public static readonly ushort L21 = 95, L21A = 96, L21B = 97, L21C = 98, L21D = 99;
        public static readonly ushort L22 = 100, L22A = 101, L22B = 102, L22C = 103, L22D = 104;
        public static readonly ushort L23 = 105, L23A = 106, L23B = 107, L23C = 108, L23D = 109;
        public static readonly ushort L24 = 110, L24A = 111, L24B = 112, L24C = 113, L24D = 114;
        public static readonly ushort L25 = 115, L25A = 116, L25B = 117, L25C = 118, L25D = 119;
        public static readonly ushort L26 = 120, L26A = 121, L26B = 122, L26C = 123, L26D = 124;
        public static readonly ushort L27 = 125, L27A = 126, L27B = 127, L27C = 128, L27D = 129;
        public static readonly ushort L28 = 130, L28A = 131, L28B = 132, L28C = 133, L28D = 134;
        public static readonly ushort L29 = 135, L29A = 136, L29B = 137, L29C = 138, L29D = 139;
        public static readonly ushort L30 = 140, L30A = 141, L30B = 142, L30C = 143, L30D = 144;
        public static readonly ushort L31 = 145, L31A = 146, L31B = 147, L31C = 148, L31D = 149;
        public static readonly ushort L32 = 150, L32A = 151, L32B = 152, L32C = 153, L32D = 154;
        public static readonly ushort L33 = 155, L33A = 156, L33B = 157, L33C = 158, L33D = 159;
        public static readonly ushort L34 = 160, L34A = 161, L34B = 162, L34C = 163, L34D = 164;
        public static readonly ushort L35 = 165, L35A = 166, L35B = 167, L35C = 168, L35D = 169;
        public static readonly ushort L36 = 170, L36A = 171, L36B = 172, L36C = 173, L36D = 174;
        public static readonly ushort L37 = 175, L37A = 176, L37B = 177, L37C = 178, L37D = 179;
        public static readonly ushort L38 = 180, L38A = 181, L38B = 182, L38C = 183, L38D = 184;

        /// <summary>
        /// Labels are indexed exactly like the constants. Each block holds the line's own caption
        /// followed by the four column headings Taxpayer One, Taxpayer Two, Adjustments and
        /// Adjusted Federal Amounts. The captions for 8a, 9a, 15b, 16b and 20b are empty strings.
        /// Since Descr is static, it is filled before any instance's mLines initializer reads it,
        /// and each instance reads it only once, while that array is being built. The array is
        /// public and not readonly, so its elements can be reassigned from outside the class.
        /// </summary>
        public static string[] Descr = new string[] {
            // Line 7
            "Wages, salaries, tips, etc...", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 8
            "Taxable interest", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 8a
            "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 9
            "Ordinary dividends.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 9a
            "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 10
            "Taxable refunds, credits, offsets of state and local income taxes", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 11
            "Alimony received", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 12
            "Business income or (loss)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 13
            "Capital gain or (loss)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 14
            "Other gains or (losses)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 15
            "IRA distributions.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 15b
            "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 16
            "Pensions and annuities.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 16b
            "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 17
            "Rental real estate, royalties, partnerships, S corporations, trusts, etc", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 18
            "Farm income or (loss)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 19
            "Unemployment compensation", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 20
            "Social security benefits.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 20b
            "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 21
            "Other income", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 22
            "Total. Combine line 7 through line 21 in column D.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 23
            "Educator expenses. CAUTION: See instructions", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 24
            "Certain business expenses of reservists, performing artists, and fee-basis government officials", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 25
            "Health savings account deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 26
            "Moving expenses", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 27
            "One-half of self-employment tax", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 28
            "Self-employed SEP, SIMPLE, and qualified plans", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 29
            "Self-employed health insurance deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 30
            "Penalty on early withdrawal of savings", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 31
            "Alimony paid", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 32
            "IRA deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 33
            "Student loan interest deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 34
            "Tuition and fees deduction. CAUTION: See instructions", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 35
            "Domestic production activities deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 36
            "Add line 23 through line 35 in column D", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 37
            "Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts",
            // Line 38
            "Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts"
        };

        /// <summary>
        /// Built by an instance field initializer, so each worksheet object gets its own 185 new
        /// FormLine objects and amounts are not shared between instances. Entry i pairs a code
        /// string (line number plus column letter, such as "15bC") with Descr[i]. Its position must
        /// equal the matching constant, so inserting a line means shifting every later constant,
        /// Descr entry and FormLine by five together; otherwise properties would read a
        /// neighbouring slot.
        /// </summary>
        private FormLine[] mLines = new FormLine[] {
                new FormLine("7", Descr[0]),           // Line 7
                new FormLine("7A", Descr[1]), 
                new FormLine("7B", Descr[2]), 
                new FormLine("7C", Descr[3]), 
                new FormLine("7D", Descr[4]), 
                new FormLine("8", Descr[5]),           // Line 8
                new FormLine("8A", Descr[6]), 
                new FormLine("8B", Descr[7]), 
                new FormLine("8C", Descr[8]), 
                new FormLine("8D", Descr[9]), 
                new FormLine("8a", Descr[10]),         // Line 8a
                new FormLine("8aA", Descr[11]), 
                new FormLine("8aB", Descr[12]), 
                new FormLine("8aC", Descr[13]), 
                new FormLine("8aD", Descr[14]), 
                new FormLine("9", Descr[15]),          // Line 9
                new FormLine("9A", Descr[16]), 
                new FormLine("9B", Descr[17]), 
                new FormLine("9C", Descr[18]), 
                new FormLine("9D", Descr[19]), 
                new FormLine("9a", Descr[20]),         // Line 9a
                new FormLine("9aA", Descr[21]), 
                new FormLine("9aB", Descr[22]), 
                new FormLine("9aC", Descr[23]), 
                new FormLine("9aD", Descr[24]), 
                new FormLine("10", Descr[25]),         // Line 10
                new FormLine("10A", Descr[26]), 
                new FormLine("10B", Descr[27]), 
                new FormLine("10C", Descr[28]), 
                new FormLine("10D", Descr[29]), 
                new FormLine("11", Descr[30]),         // Line 11
                new FormLine("11A", Descr[31]), 
                new FormLine("11B", Descr[32]), 
                new FormLine("11C", Descr[33]), 
                new FormLine("11D", Descr[34]), 
                new FormLine("12", Descr[35]),         // Line 12
                new FormLine("12A", Descr[36]), 
                new FormLine("12B", Descr[37]), 
                new FormLine("12C", Descr[38]), 
                new FormLine("12D", Descr[39]), 
                new FormLine("13", Descr[40]),         // Line 13
                new FormLine("13A", Descr[41]), 
                new FormLine("13B", Descr[42]), 
                new FormLine("13C", Descr[43]), 
                new FormLine("13D", Descr[44]), 
                new FormLine("14", Descr[45]),         // Line 14
                new FormLine("14A", Descr[46]), 
                new FormLine("14B", Descr[47]), 
                new FormLine("14C", Descr[48]), 
                new FormLine("14D", Descr[49]), 
                new FormLine("15", Descr[50]),         // Line 15
                new FormLine("15A", Descr[51]), 
                new FormLine("15B", Descr[52]), 
                new FormLine("15C", Descr[53]), 
                new FormLine("15D", Descr[54]), 
                new FormLine("15b", Descr[55]),        // Line 15b
                new FormLine("15bA", Descr[56]), 
                new FormLine("15bB", Descr[57]), 
                new FormLine("15bC", Descr[58]), 
                new FormLine("15bD", Descr[59]), 
                new FormLine("16", Descr[60]),         // Line 16
                new FormLine("16A", Descr[61]), 
                new FormLine("16B", Descr[62]), 
                new FormLine("16C", Descr[63]), 
                new FormLine("16D", Descr[64]), 
                new FormLine("16b", Descr[65]),        // Line 16b
                new FormLine("16bA", Descr[66]), 
                new FormLine("16bB", Descr[67]), 
                new FormLine("16bC", Descr[68]), 
                new FormLine("16bD", Descr[69]), 
                new FormLine("17", Descr[70]),         // Line 17
                new FormLine("17A", Descr[71]), 
                new FormLine("17B", Descr[72]), 
                new FormLine("17C", Descr[73]), 
                new FormLine("17D", Descr[74]), 
                new FormLine("18", Descr[75]),         // Line 18
                new FormLine("18A", Descr[76]), 
                new FormLine("18B", Descr[77]), 
                new FormLine("18C", Descr[78]), 
                new FormLine("18D", Descr[79]), 
                new FormLine("19", Descr[80]),         // Line 19
                new FormLine("19A", Descr[81]), 
                new FormLine("19B", Descr[82]), 
                new FormLine("19C", Descr[83]), 
                new FormLine("19D", Descr[84]), 
                new FormLine("20", Descr[85]),         // Line 20
                new FormLine("20A", Descr[86]), 
                new FormLine("20B", Descr[87]), 
                new FormLine("20C", Descr[88]), 
                new FormLine("20D", Descr[89]), 
                new FormLine("20b", Descr[90]),        // Line 20b
                new FormLine("20bA", Descr[91]), 
                new FormLine("20bB", Descr[92]), 
                new FormLine("20bC", Descr[93]), 
                new FormLine("20bD", Descr[94]), 
                new FormLine("21", Descr[95]),         // Line 21
                new FormLine("21A", Descr[96]), 
                new FormLine("21B", Descr[97]), 
                new FormLine("21C", Descr[98]), 
                new FormLine("21D", Descr[99]), 
                new FormLine("22", Descr[100]),        // Line 22
                new FormLine("22A", Descr[101]), 
                new FormLine("22B", Descr[102]), 
                new FormLine("22C", Descr[103]), 
                new FormLine("22D", Descr[104]), 
                new FormLine("23", Descr[105]),        // Line 23
                new FormLine("23A", Descr[106]), 
                new FormLine("23B", Descr[107]), 
                new FormLine("23C", Descr[108]), 
                new FormLine("23D", Descr[109]), 
                new FormLine("24", Descr[110]),        // Line 24
                new FormLine("24A", Descr[111]), 
                new FormLine("24B", Descr[112]), 
                new FormLine("24C", Descr[113]), 
                new FormLine("24D", Descr[114]), 
                new FormLine("25", Descr[115]),        // Line 25
                new FormLine("25A", Descr[116]), 
                new FormLine("25B", Descr[117]), 
                new FormLine("25C", Descr[118]), 
                new FormLine("25D", Descr[119]), 
                new FormLine("26", Descr[120]),        // Line 26
                new FormLine("26A", Descr[121]), 
                new FormLine("26B", Descr[122]), 
                new FormLine("26C", Descr[123]), 
                new FormLine("26D", Descr[124]), 
                new FormLine("27", Descr[125]),        // Line 27
                new FormLine("27A", Descr[126]), 
                new FormLine("27B", Descr[127]), 
                new FormLine("27C", Descr[128]), 
                new FormLine("27D", Descr[129]), 
                new FormLine("28", Descr[130]),        // Line 28
                new FormLine("28A", Descr[131]), 
                new FormLine("28B", Descr[132]), 
                new FormLine("28C", Descr[133]), 
                new FormLine("28D", Descr[134]), 
                new FormLine("29", Descr[135]),        // Line 29
                new FormLine("29A", Descr[136]), 
                new FormLine("29B", Descr[137]), 
                new FormLine("29C", Descr[138]), 
                new FormLine("29D", Descr[139]), 
                new FormLine("30", Descr[140]),        // Line 30
                new FormLine("30A", Descr[141]), 
                new FormLine("30B", Descr[142]), 
                new FormLine("30C", Descr[143]), 
                new FormLine("30D", Descr[144]), 
                new FormLine("31", Descr[145]),        // Line 31
                new FormLine("31A", Descr[146]), 
                new FormLine("31B", Descr[147]), 
                new FormLine("31C", Descr[148]), 
                new FormLine("31D", Descr[149]), 
                new FormLine("32", Descr[150]),        // Line 32
                new FormLine("32A", Descr[151]), 
                new FormLine("32B", Descr[152]), 
                new FormLine("32C", Descr[153]), 
                new FormLine("32D", Descr[154]), 
                new FormLine("33", Descr[155]),        // Line 33
                new FormLine("33A", Descr[156]), 
                new FormLine("33B", Descr[157]), 
                new FormLine("33C", Descr[158]), 
                new FormLine("33D", Descr[159]), 
                new FormLine("34", Descr[160]),        // Line 34
                new FormLine("34A", Descr[161]), 
                new FormLine("34B", Descr[162]), 
                new FormLine("34C", Descr[163]), 
                new FormLine("34D", Descr[164]), 
                new FormLine("35", Descr[165]),        // Line 35
                new FormLine("35A", Descr[166]), 
                new FormLine("35B", Descr[167]), 
                new FormLine("35C", Descr[168]), 
                new FormLine("35D", Descr[169]), 
                new FormLine("36", Descr[170]),        // Line 36
                new FormLine("36A", Descr[171]), 
                new FormLine("36B", Descr[172]), 
                new FormLine("36C", Descr[173]), 
                new FormLine("36D", Descr[174]), 
                new FormLine("37", Descr[175]),        // Line 37
                new FormLine("37A", Descr[176]), 
                new FormLine("37B", Descr[177]), 
                new FormLine("37C", Descr[178]), 
                new FormLine("37D", Descr[179]), 
                new FormLine("38", Descr[180]),        // Line 38
                new FormLine("38A", Descr[181]), 
                new FormLine("38B", Descr[182]), 
                new FormLine("38C", Descr[183]), 
                new FormLine("38D", Descr[184]) 
            };

        /// <summary>
        /// Hands back the field itself, not a copy. Setting an element's Value here changes what
        /// the matching lineNN property returns, and storing a new FormLine at an index makes that
        /// property read the new object.
        /// </summary>
        public override FormLine[] Lines {
            get { return mLines; }
        }
        /// <summary>
        /// Returns the static FormName, so every instance reports the same title.
        /// </summary>
        public override string Name {
            get { return FormName; }
        }
        /// <summary>
        /// Returns the static FormType; the value cannot differ between instances.
        /// </summary>
        public override string Type {
            get { return FormType; }
        }
        /// <summary>
        /// Returns the same FormId that the constructor passed to CTaxForm.
        /// </summary>
        public override string Id {
            get { return FormId; }
        }
        /// <summary>
        /// Unlike Name, Type and Id, this getter is not an override, so a call made through a
        /// CTaxForm reference does not reach it; only a CaFsAdjWs-typed reference does.
        /// </summary>
        public string Parent {
            get { return FormParent; }
        }
        /// <summary>
        /// Like Parent, this is a plain property: it is visible only through a CaFsAdjWs reference
        /// and returns the static FormDescr unchanged.
        /// </summary>
        public string Description {
            get { return FormDescr; }
        }
        /// <summary>
        /// Returns FormNumber as text, through a CaFsAdjWs reference only.
        /// </summary>
        public string Number {
            get { return FormNumber; }
        }
        /// <summary>
        /// Returns CollationOrder unchanged. It is not an override, so it is reached only through a
        /// CaFsAdjWs reference.
        /// </summary>
        public string Order {
            get { return CollationOrder; }
        }

        /// <summary>
        /// Every line property follows this pattern. The getter casts the FormLine's Value to
        /// decimal, and the setter stores into that same FormLine, so the property keeps no state
        /// of its own. Index L7 = 0 is the slot whose label is the line caption, yet it is exposed
        /// as an amount just like the four columns.
        /// </summary>
        public decimal line7 {
            get { return (decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }
        public decimal line7A {
            get { return (decimal)mLines[L7A].Value; }
            set { mLines[L7A].Value = value; }
        }
        /// <summary>
        /// Column B, index 2, labelled Taxpayer Two.
        /// </summary>
        public decimal line7B {
            get { return (decimal)mLines[L7B].Value; }
            set { mLines[L7B].Value = value; }
        }
        /// <summary>
        /// Column C, index 3, labelled Adjustments.
        /// </summary>
        public decimal line7C {
            get { return (decimal)mLines[L7C].Value; }
            set { mLines[L7C].Value = value; }
        }
        public decimal line7D {
            get { return (decimal)mLines[L7D].Value; }
            set { mLines[L7D].Value = value; }
        }
        public decimal line8 {
            get { return (decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }
        public decimal line8A {
            get { return (decimal)mLines[L8A].Value; }
            set { mLines[L8A].Value = value; }
        }
        public decimal line8B {
            get { return (decimal)mLines[L8B].Value; }
            set { mLines[L8B].Value = value; }
        }
        public decimal line8C {
            get { return (decimal)mLines[L8C].Value; }
            set { mLines[L8C].Value = value; }
        }
        /// <summary>
        /// Index 9, the last slot before the 8a block begins at 10.
        /// </summary>
        public decimal line8D {
            get { return (decimal)mLines[L8D].Value; }
            set { mLines[L8D].Value = value; }
        }
        public decimal line8a {
            get { return (decimal)mLines[L8a].Value; }
            set { mLines[L8a].Value = value; }
        }
        public decimal line8aA {
            get { return (decimal)mLines[L8aA].Value; }
            set { mLines[L8aA].Value = value; }
        }
        public decimal line8aB {
            get { return (decimal)mLines[L8aB].Value; }
            set { mLines[L8aB].Value = value; }
        }
        public decimal line8aC {
            get { return (decimal)mLines[L8aC].Value; }
            set { mLines[L8aC].Value = value; }
        }
        public decimal line8aD {
            get { return (decimal)mLines[L8aD].Value; }
            set { mLines[L8aD].Value = value; }
        }
        public decimal line9 {
            get { return (decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }
        public decimal line9A {
            get { return (decimal)mLines[L9A].Value; }
            set { mLines[L9A].Value = value; }
        }
        public decimal line9B {
            get { return (decimal)mLines[L9B].Value; }
            set { mLines[L9B].Value = value; }
        }
        public decimal line9C {
            get { return (decimal)mLines[L9C].Value; }
            set { mLines[L9C].Value = value; }
        }
        public decimal line9D {
            get { return (decimal)mLines[L9D].Value; }
            set { mLines[L9D].Value = value; }
        }
        public decimal line9a {
            get { return (decimal)mLines[L9a].Value; }
            set { mLines[L9a].Value = value; }
        }
        public decimal line9aA {
            get { return (decimal)mLines[L9aA].Value; }
            set { mLines[L9aA].Value = value; }
        }
        public decimal line9aB {
            get { return (decimal)mLines[L9aB].Value; }
            set { mLines[L9aB].Value = value; }
        }
        public decimal line9aC {
            get { return (decimal)mLines[L9aC].Value; }
            set { mLines[L9aC].Value = value; }
        }
        public decimal line9aD {
            get { return (decimal)mLines[L9aD].Value; }
            set { mLines[L9aD].Value = value; }
        }
        public decimal line10 {
            get { return (decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }
        public decimal line10A {
            get { return (decimal)mLines[L10A].Value; }
            set { mLines[L10A].Value = value; }
        }
        public decimal line10B {
            get { return (decimal)mLines[L10B].Value; }
            set { mLines[L10B].Value = value; }
        }
        public decimal line10C {
            get { return (decimal)mLines[L10C].Value; }
            set { mLines[L10C].Value = value; }
        }
        public decimal line10D {
            get { return (decimal)mLines[L10D].Value; }
            set { mLines[L10D].Value = value; }
        }
        public decimal line11 {
            get { return (decimal)mLines[L11].Value; }
            set { mLines[L11].Value = value; }
        }
        public decimal line11A {
            get { return (decimal)mLines[L11A].Value; }
            set { mLines[L11A].Value = value; }
        }
        public decimal line11B {
            get { return (decimal)mLines[L11B].Value; }
            set { mLines[L11B].Value = value; }
        }
        public decimal line11C {
            get { return (decimal)mLines[L11C].Value; }
            set { mLines[L11C].Value = value; }
        }
        public decimal line11D {
            get { return (decimal)mLines[L11D].Value; }
            set { mLines[L11D].Value = value; }
        }
        public decimal line12 {
            get { return (decimal)mLines[L12].Value; }
            set { mLines[L12].Value = value; }
        }
        public decimal line12A {
            get { return (decimal)mLines[L12A].Value; }
            set { mLines[L12A].Value = value; }
        }
        public decimal line12B {
            get { return (decimal)mLines[L12B].Value; }
            set { mLines[L12B].Value = value; }
        }
        public decimal line12C {
            get { return (decimal)mLines[L12C].Value; }
            set { mLines[L12C].Value = value; }
        }
        public decimal line12D {
            get { return (decimal)mLines[L12D].Value; }
            set { mLines[L12D].Value = value; }
        }
        public decimal line13 {
            get { return (decimal)mLines[L13].Value; }
            set { mLines[L13].Value = value; }
        }
        public decimal line13A {
            get { return (decimal)mLines[L13A].Value; }
            set { mLines[L13A].Value = value; }
        }
        public decimal line13B {
            get { return (decimal)mLines[L13B].Value; }
            set { mLines[L13B].Value = value; }
        }
        public decimal line13C {
            get { return (decimal)mLines[L13C].Value; }
            set { mLines[L13C].Value = value; }
        }
        public decimal line13D {
            get { return (decimal)mLines[L13D].Value; }
            set { mLines[L13D].Value = value; }
        }
        public decimal line14 {
            get { return (decimal)mLines[L14].Value; }
            set { mLines[L14].Value = value; }
        }
        public decimal line14A {
            get { return (decimal)mLines[L14A].Value; }
            set { mLines[L14A].Value = value; }
        }
        public decimal line14B {
            get { return (decimal)mLines[L14B].Value; }
            set { mLines[L14B].Value = value; }
        }
        public decimal line14C {
            get { return (decimal)mLines[L14C].Value; }
            set { mLines[L14C].Value = value; }
        }
        public decimal line14D {
            get { return (decimal)mLines[L14D].Value; }
            set { mLines[L14D].Value = value; }
        }
        public decimal line15 {
            get { return (decimal)mLines[L15].Value; }
            set { mLines[L15].Value = value; }
        }
        public decimal line15A {
            get { return (decimal)mLines[L15A].Value; }
            set { mLines[L15A].Value = value; }
        }
        public decimal line15B {
            get { return (decimal)mLines[L15B].Value; }
            set { mLines[L15B].Value = value; }
        }
        public decimal line15C {
            get { return (decimal)mLines[L15C].Value; }
            set { mLines[L15C].Value = value; }
        }
        public decimal line15D {
            get { return (decimal)mLines[L15D].Value; }
            set { mLines[L15D].Value = value; }
        }
        public decimal line15b {
            get { return (decimal)mLines[L15b].Value; }
            set { mLines[L15b].Value = value; }
        }
        public decimal line15bA {
            get { return (decimal)mLines[L15bA].Value; }
            set { mLines[L15bA].Value = value; }
        }
        public decimal line15bB {
            get { return (decimal)mLines[L15bB].Value; }
            set { mLines[L15bB].Value = value; }
        }
        public decimal line15bC {
            get { return (decimal)mLines[L15bC].Value; }
            set { mLines[L15bC].Value = value; }
        }
        public decimal line15bD {
            get { return (decimal)mLines[L15bD].Value; }
            set { mLines[L15bD].Value = value; }
        }
        public decimal line16 {
            get { return (decimal)mLines[L16].Value; }
            set { mLines[L16].Value = value; }
        }
        public decimal line16A {
            get { return (decimal)mLines[L16A].Value; }
            set { mLines[L16A].Value = value; }
        }
        public decimal line16B {
            get { return (decimal)mLines[L16B].Value; }
            set { mLines[L16B].Value = value; }
        }
        public decimal line16C {
            get { return (decimal)mLines[L16C].Value; }
            set { mLines[L16C].Value = value; }
        }
        public decimal line16D {
            get { return (decimal)mLines[L16D].Value; }
            set { mLines[L16D].Value = value; }
        }
        public decimal line16b {
            get { return (decimal)mLines[L16b].Value; }
            set { mLines[L16b].Value = value; }
        }
        public decimal line16bA {
            get { return (decimal)mLines[L16bA].Value; }
            set { mLines[L16bA].Value = value; }
        }
        public decimal line16bB {
            get { return (decimal)mLines[L16bB].Value; }
            set { mLines[L16bB].Value = value; }
        }
        public decimal line16bC {
            get { return (decimal)mLines[L16bC].Value; }
            set { mLines[L16bC].Value = value; }
        }
        public decimal line16bD {
            get { return (decimal)mLines[L16bD].Value; }
            set { mLines[L16bD].Value = value; }
        }
        public decimal line17 {
            get { return (decimal)mLines[L17].Value; }
            set { mLines[L17].Value = value; }
        }
        public decimal line17A {
            get { return (decimal)mLines[L17A].Value; }
            set { mLines[L17A].Value = value; }
        }
        public decimal line17B {
            get { return (decimal)mLines[L17B].Value; }
            set { mLines[L17B].Value = value; }
        }
        public decimal line17C {
            get { return (decimal)mLines[L17C].Value; }
            set { mLines[L17C].Value = value; }
        }
        public decimal line17D {
            get { return (decimal)mLines[L17D].Value; }
            set { mLines[L17D].Value = value; }
        }
        public decimal line18 {
            get { return (decimal)mLines[L18].Value; }
            set { mLines[L18].Value = value; }
        }
        public decimal line18A {
            get { return (decimal)mLines[L18A].Value; }
            set { mLines[L18A].Value = value; }
        }
        public decimal line18B {
            get { return (decimal)mLines[L18B].Value; }
            set { mLines[L18B].Value = value; }
        }
        public decimal line18C {
            get { return (decimal)mLines[L18C].Value; }
            set { mLines[L18C].Value = value; }
        }
        public decimal line18D {
            get { return (decimal)mLines[L18D].Value; }
            set { mLines[L18D].Value = value; }
        }
        public decimal line19 {
            get { return (decimal)mLines[L19].Value; }
            set { mLines[L19].Value = value; }
        }
        public decimal line19A {
            get { return (decimal)mLines[L19A].Value; }
            set { mLines[L19A].Value = value; }
        }
        public decimal line19B {
            get { return (decimal)mLines[L19B].Value; }
            set { mLines[L19B].Value = value; }
        }
        public decimal line19C {
            get { return (decimal)mLines[L19C].Value; }
            set { mLines[L19C].Value = value; }
        }
        public decimal line19D {
            get { return (decimal)mLines[L19D].Value; }
            set { mLines[L19D].Value = value; }
        }
        public decimal line20 {
            get { return (decimal)mLines[L20].Value; }
            set { mLines[L20].Value = value; }
        }
        public decimal line20A {
            get { return (decimal)mLines[L20A].Value; }
            set { mLines[L20A].Value = value; }
        }
        public decimal line20B {
            get { return (decimal)mLines[L20B].Value; }
            set { mLines[L20B].Value = value; }
        }
        public decimal line20C {
            get { return (decimal)mLines[L20C].Value; }
            set { mLines[L20C].Value = value; }
        }
        public decimal line20D {
            get { return (decimal)mLines[L20D].Value; }
            set { mLines[L20D].Value = value; }
        }
        public decimal line20b {
            get { return (decimal)mLines[L20b].Value; }
            set { mLines[L20b].Value = value; }
        }
        public decimal line20bA {
            get { return (decimal)mLines[L20bA].Value; }
            set { mLines[L20bA].Value = value; }
        }
        public decimal line20bB {
            get { return (decimal)mLines[L20bB].Value; }
            set { mLines[L20bB].Value = value; }
        }
        public decimal line20bC {
            get { return (decimal)mLines[L20bC].Value; }
            set { mLines[L20bC].Value = value; }
        }
        public decimal line20bD {
            get { return (decimal)mLines[L20bD].Value; }
            set { mLines[L20bD].Value = value; }
        }
        public decimal line21 {
            get { return (decimal)mLines[L21].Value; }
            set { mLines[L21].Value = value; }
        }
        public decimal line21A {
            get { return (decimal)mLines[L21A].Value; }
            set { mLines[L21A].Value = value; }
        }
        public decimal line21B {
            get { return (decimal)mLines[L21B].Value; }
            set { mLines[L21B].Value = value; }
        }
        public decimal line21C {
            get { return (decimal)mLines[L21C].Value; }
            set { mLines[L21C].Value = value; }
        }
        public decimal line21D {
            get { return (decimal)mLines[L21D].Value; }
            set { mLines[L21D].Value = value; }
        }
        public decimal line22 {
            get { return (decimal)mLines[L22].Value; }
            set { mLines[L22].Value = value; }
        }
        public decimal line22A {
            get { return (decimal)mLines[L22A].Value; }
            set { mLines[L22A].Value = value; }
        }
        public decimal line22B {
            get { return (decimal)mLines[L22B].Value; }
            set { mLines[L22B].Value = value; }
        }
        public decimal line22C {
            get { return (decimal)mLines[L22C].Value; }
            set { mLines[L22C].Value = value; }
        }
        public decimal line22D {
            get { return (decimal)mLines[L22D].Value; }
            set { mLines[L22D].Value = value; }
        }
        public decimal line23 {
            get { return (decimal)mLines[L23].Value; }
            set { mLines[L23].Value = value; }
        }
        public decimal line23A {
            get { return (decimal)mLines[L23A].Value; }
            set { mLines[L23A].Value = value; }
        }
        public decimal line23B {
            get { return (decimal)mLines[L23B].Value; }
            set { mLines[L23B].Value = value; }
        }
        public decimal line23C {
            get { return (decimal)mLines[L23C].Value; }
            set { mLines[L23C].Value = value; }
        }
        public decimal line23D {
            get { return (decimal)mLines[L23D].Value; }
            set { mLines[L23D].Value = value; }
        }
        public decimal line24 {
            get { return (decimal)mLines[L24].Value; }
            set { mLines[L24].Value = value; }
        }
        public decimal line24A {
            get { return (decimal)mLines[L24A].Value; }
            set { mLines[L24A].Value = value; }
        }
        public decimal line24B {
            get { return (decimal)mLines[L24B].Value; }
            set { mLines[L24B].Value = value; }
        }
        public decimal line24C {
            get { return (decimal)mLines[L24C].Value; }
            set { mLines[L24C].Value = value; }
        }
        public decimal line24D {
            get { return (decimal)mLines[L24D].Value; }
            set { mLines[L24D].Value = value; }
        }
        public decimal line25 {
            get { return (decimal)mLines[L25].Value; }
            set { mLines[L25].Value = value; }
        }
        public decimal line25A {
            get { return (decimal)mLines[L25A].Value; }
            set { mLines[L25A].Value = value; }
        }
        public decimal line25B {
            get { return (decimal)mLines[L25B].Value; }
            set { mLines[L25B].Value = value; }
        }
        public decimal line25C {
            get { return (decimal)mLines[L25C].Value; }
            set { mLines[L25C].Value = value; }
        }
        public decimal line25D {
            get { return (decimal)mLines[L25D].Value; }
            set { mLines[L25D].Value = value; }
        }
        public decimal line26 {
            get { return (decimal)mLines[L26].Value; }
            set { mLines[L26].Value = value; }
        }
        public decimal line26A {
            get { return (decimal)mLines[L26A].Value; }
            set { mLines[L26A].Value = value; }
        }
        public decimal line26B {
            get { return (decimal)mLines[L26B].Value; }
            set { mLines[L26B].Value = value; }
        }
        public decimal line26C {
            get { return (decimal)mLines[L26C].Value; }
            set { mLines[L26C].Value = value; }
        }
        public decimal line26D {
            get { return (decimal)mLines[L26D].Value; }
            set { mLines[L26D].Value = value; }
        }
        public decimal line27 {
            get { return (decimal)mLines[L27].Value; }
            set { mLines[L27].Value = value; }
        }
        public decimal line27A {
            get { return (decimal)mLines[L27A].Value; }
            set { mLines[L27A].Value = value; }
        }
        public decimal line27B {
            get { return (decimal)mLines[L27B].Value; }
            set { mLines[L27B].Value = value; }
        }
        public decimal line27C {
            get { return (decimal)mLines[L27C].Value; }
            set { mLines[L27C].Value = value; }
        }
        public decimal line27D {
            get { return (decimal)mLines[L27D].Value; }
            set { mLines[L27D].Value = value; }
        }
        public decimal line28 {
            get { return (decimal)mLines[L28].Value; }
            set { mLines[L28].Value = value; }
        }
        public decimal line28A {
            get { return (decimal)mLines[L28A].Value; }
            set { mLines[L28A].Value = value; }
        }
        public decimal line28B {
            get { return (decimal)mLines[L28B].Value; }
            set { mLines[L28B].Value = value; }
        }
        public decimal line28C {
            get { return (decimal)mLines[L28C].Value; }
            set { mLines[L28C].Value = value; }
        }
        public decimal line28D {
            get { return (decimal)mLines[L28D].Value; }
            set { mLines[L28D].Value = value; }
        }
        public decimal line29 {
            get { return (decimal)mLines[L29].Value; }
            set { mLines[L29].Value = value; }
        }
        public decimal line29A {
            get { return (decimal)mLines[L29A].Value; }
            set { mLines[L29A].Value = value; }
        }
        public decimal line29B {
            get { return (decimal)mLines[L29B].Value; }
            set { mLines[L29B].Value = value; }
        }
        public decimal line29C {
            get { return (decimal)mLines[L29C].Value; }
            set { mLines[L29C].Value = value; }
        }
        public decimal line29D {
            get { return (decimal)mLines[L29D].Value; }
            set { mLines[L29D].Value = value; }
        }
        public decimal line30 {
            get { return (decimal)mLines[L30].Value; }
            set { mLines[L30].Value = value; }
        }
        public decimal line30A {
            get { return (decimal)mLines[L30A].Value; }
            set { mLines[L30A].Value = value; }
        }
        public decimal line30B {
            get { return (decimal)mLines[L30B].Value; }
            set { mLines[L30B].Value = value; }
        }
        public decimal line30C {
            get { return (decimal)mLines[L30C].Value; }
            set { mLines[L30C].Value = value; }
        }
        public decimal line30D {
            get { return (decimal)mLines[L30D].Value; }
            set { mLines[L30D].Value = value; }
        }
        public decimal line31 {
            get { return (decimal)mLines[L31].Value; }
            set { mLines[L31].Value = value; }
        }
        public decimal line31A {
            get { return (decimal)mLines[L31A].Value; }
            set { mLines[L31A].Value = value; }
        }
        public decimal line31B {
            get { return (decimal)mLines[L31B].Value; }
            set { mLines[L31B].Value = value; }
        }
        public decimal line31C {
            get { return (decimal)mLines[L31C].Value; }
            set { mLines[L31C].Value = value; }
        }
        public decimal line31D {
            get { return (decimal)mLines[L31D].Value; }
            set { mLines[L31D].Value = value; }
        }
        public decimal line32 {
            get { return (decimal)mLines[L32].Value; }
            set { mLines[L32].Value = value; }
        }
        public decimal line32A {
            get { return (decimal)mLines[L32A].Value; }
            set { mLines[L32A].Value = value; }
        }
        public decimal line32B {
            get { return (decimal)mLines[L32B].Value; }
            set { mLines[L32B].Value = value; }
        }
        public decimal line32C {
            get { return (decimal)mLines[L32C].Value; }
            set { mLines[L32C].Value = value; }
        }
        public decimal line32D {
            get { return (decimal)mLines[L32D].Value; }
            set { mLines[L32D].Value = value; }
        }
        public decimal line33 {
            get { return (decimal)mLines[L33].Value; }
            set { mLines[L33].Value = value; }
        }
        public decimal line33A {
            get { return (decimal)mLines[L33A].Value; }
            set { mLines[L33A].Value = value; }
        }
        public decimal line33B {
            get { return (decimal)mLines[L33B].Value; }
            set { mLines[L33B].Value = value; }
        }
        public decimal line33C {
            get { return (decimal)mLines[L33C].Value; }
            set { mLines[L33C].Value = value; }
        }
        public decimal line33D {
            get { return (decimal)mLines[L33D].Value; }
            set { mLines[L33D].Value = value; }
        }
        public decimal line34 {
            get { return (decimal)mLines[L34].Value; }
            set { mLines[L34].Value = value; }
        }
        public decimal line34A {
            get { return (decimal)mLines[L34A].Value; }
            set { mLines[L34A].Value = value; }
        }
        public decimal line34B {
            get { return (decimal)mLines[L34B].Value; }
            set { mLines[L34B].Value = value; }
        }
        public decimal line34C {
            get { return (decimal)mLines[L34C].Value; }
            set { mLines[L34C].Value = value; }
        }
        public decimal line34D {
            get { return (decimal)mLines[L34D].Value; }
            set { mLines[L34D].Value = value; }
        }
        public decimal line35 {
            get { return (decimal)mLines[L35].Value; }
            set { mLines[L35].Value = value; }
        }
        public decimal line35A {
            get { return (decimal)mLines[L35A].Value; }
            set { mLines[L35A].Value = value; }
        }
        public decimal line35B {
            get { return (decimal)mLines[L35B].Value; }
            set { mLines[L35B].Value = value; }
        }
        public decimal line35C {
            get { return (decimal)mLines[L35C].Value; }
            set { mLines[L35C].Value = value; }
        }
        public decimal line35D {
            get { return (decimal)mLines[L35D].Value; }
            set { mLines[L35D].Value = value; }
        }
        public decimal line36 {
            get { return (decimal)mLines[L36].Value; }
            set { mLines[L36].Value = value; }
        }
        public decimal line36A {
            get { return (decimal)mLines[L36A].Value; }
            set { mLines[L36A].Value = value; }
        }
        public decimal line36B {
            get { return (decimal)mLines[L36B].Value; }
            set { mLines[L36B].Value = value; }
        }
        public decimal line36C {
            get { return (decimal)mLines[L36C].Value; }
            set { mLines[L36C].Value = value; }
        }
        public decimal line36D {
            get { return (decimal)mLines[L36D].Value; }
            set { mLines[L36D].Value = value; }
        }
        public decimal line37 {
            get { return (decimal)mLines[L37].Value; }
            set { mLines[L37].Value = value; }
        }
        public decimal line37A {
            get { return (decimal)mLines[L37A].Value; }
            set { mLines[L37A].Value = value; }
        }
        public decimal line37B {
            get { return (decimal)mLines[L37B].Value; }
            set { mLines[L37B].Value = value; }
        }
        public decimal line37C {
            get { return (decimal)mLines[L37C].Value; }
            set { mLines[L37C].Value = value; }
        }
        public decimal line37D {
            get { return (decimal)mLines[L37D].Value; }
            set { mLines[L37D].Value = value; }
        }
        public decimal line38 {
            get { return (decimal)mLines[L38].Value; }
            set { mLines[L38].Value = value; }
        }
        public decimal line38A {
            get { return (decimal)mLines[L38A].Value; }
            set { mLines[L38A].Value = value; }
        }
        public decimal line38B {
            get { return (decimal)mLines[L38B].Value; }
            set { mLines[L38B].Value = value; }
        }
        public decimal line38C {
            get { return (decimal)mLines[L38C].Value; }
            set { mLines[L38C].Value = value; }
        }
        /// <summary>
        /// Index 184, the last valid slot. One past it equals LineCount, so any new line must
        /// extend every table together.
        /// </summary>
        public decimal line38D {
            get { return (decimal)mLines[L38D].Value; }
            set { mLines[L38D].Value = value; }
        }
    }
}

/*
 * Holds one worksheet as 185 decimal amounts, each in a FormLine inside the per-instance mLines
 * array and reached by position. The ushort fields name those positions, the static Descr array
 * gives each row's caption at the same position, and the lineNN properties read or write Value at
 * the matching index. Rows come in blocks of five: a headed row, then its A, B, C and D columns,
 * so the three tables must stay aligned entry for entry. Nothing is computed here; every row
 * starts at zero and holds only what callers assign.
 */
using System;

namespace west.tax.state.ca.y2021
{
    /// <summary>
    /// Serialization writes the instance field mLines with the object. Static fields, including
    /// Descr and every index, are not part of the serialized state, so a reloaded worksheet takes
    /// its captions and positions from the current code. Each FormLine held in mLines must itself
    /// be serializable for this to succeed.
    /// </summary>
    [Serializable()]
    public class CaFsAdjWs : west.tax.CTaxForm
    {
        /// <summary>
        /// Equals the number of entries in both mLines and Descr: 37 blocks of five rows, 37 × 5 =
        /// 185, with the last index L38D = 184. Adding or removing a block means changing this
        /// count together with both arrays and every later index.
        /// </summary>
        public const int LineCount = 185;
        
        /// <summary>
        /// Returned by the Id override. The constructor passes a separate literal with the same
        /// text to the base class, so renaming the form means editing both places or the two
        /// identifiers drift apart.
        /// </summary>
        public static readonly string FormId = "CaFsAdjWs";
        /// <summary>
        /// Returned by the Type override. Because it is static readonly, the reference can be
        /// assigned only here or in a static constructor, so every instance reports the same value.
        /// </summary>
        public static readonly string FormType = "worksheet";
        /// <summary>
        /// Returned by the Name override, so a caller that holds the worksheet through a CTaxForm
        /// reference still gets this text through virtual dispatch.
        /// </summary>
        public static readonly string FormName = "California Filing Status Adjustments Worksheet";

        /// <summary>
        /// Exposed only through Number, which is declared without override, so a call made through
        /// a base-class reference never reaches this property or its value.
        /// </summary>
        public static readonly string FormNumber = "540";
        /// <summary>
        /// FormDescr and FormParent feed Description and Parent unchanged; like FormNumber, both
        /// sit behind properties declared without override and are read only through a CaFsAdjWs
        /// reference.
        /// </summary>
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        /// <summary>
        /// Returned as text by Order. As a string it compares character by character, so a direct
        /// string comparison would place "100" before "36"; numeric ordering needs parsing first.
        /// </summary>
        public static readonly string CollationOrder = "36";

        /// <summary>
        /// Block for row 7: head at 0, then A = 1, B = 2, C = 3, D = 4. Every block repeats this
        /// pattern with its head at 5 × k for the k-th block counted from zero, and each value must
        /// equal the position of the FormLine with the matching label in mLines. These are static
        /// readonly rather than const, so they are read at run time and widen from ushort to int
        /// when used as array indexes.
        /// </summary>
        public static readonly ushort L7    =   0;
        public static readonly ushort L7A   =   1;
        public static readonly ushort L7B   =   2;
        public static readonly ushort L7C   =   3;
        /// <summary>
        /// L7D = 4 selects mLines[4], labeled "7D", whose caption Descr[4] is "Adjusted Federal
        /// Amounts", the caption every D row shares.
        /// </summary>
        public static readonly ushort L7D   =   4;

        /// <summary>
        /// Row 8 is block 1, so its head sits at 1 × 5 = 5 with the caption "Taxable interest" from
        /// Descr[5]; L8D = 9 reaches the FormLine labeled "8D".
        /// </summary>
        public static readonly ushort L8    =   5;
        public static readonly ushort L8A   =   6;
        public static readonly ushort L8B   =   7;
        public static readonly ushort L8C   =   8;
        public static readonly ushort L8D   =   9;

        /// <summary>
        /// Block 2 uses a lower-case suffix: L8a = 10 and L8aA through L8aD = 11 to 14. These are
        /// distinct from L8A = 6, so names that differ only by letter case point at different rows
        /// and must not be swapped.
        /// </summary>
        public static readonly ushort L8a   =   10;
        public static readonly ushort L8aA  =   11;
        public static readonly ushort L8aB  =   12;
        public static readonly ushort L8aC  =   13;
        public static readonly ushort L8aD  =   14;

        /// <summary>
        /// Row 9 starts block 3 at 3 × 5 = 15, captioned "Ordinary dividends." by Descr[15]; L9C =
        /// 18 maps to the FormLine labeled "9C", whose caption is "Adjustments".
        /// </summary>
        public static readonly ushort L9    =   15;
        public static readonly ushort L9A   =   16;
        public static readonly ushort L9B   =   17;
        public static readonly ushort L9C   =   18;
        public static readonly ushort L9D   =   19;

        /// <summary>
        /// Block 4, row 9a, spans 20 to 24. Inserting any block before it would shift these five
        /// indexes and all 160 later ones by five, so each constant and each mLines and Descr entry
        /// after the insertion point must move together.
        /// </summary>
        public static readonly ushort L9a   =   20;
        public static readonly ushort L9aA  =   21;
        public static readonly ushort L9aB  =   22;
        public static readonly ushort L9aC  =   23;
        public static readonly ushort L9aD  =   24;

        /// <summary>
        /// Row 10 is block 5, so its head is at 5 × 5 = 25, captioned "Taxable refunds, credits,
        /// offsets of state and local income taxes"; L10D = 29 makes mLines[29] the entry labeled
        /// "10D".
        /// </summary>
        public static readonly ushort L10   =   25;
        public static readonly ushort L10A  =   26;
        public static readonly ushort L10B  =   27;
        public static readonly ushort L10C  =   28;
        public static readonly ushort L10D  =   29;

        /// <summary>
        /// Row 11 occupies 30 to 34 under "Alimony received". Its C column, L11C = 33, maps to
        /// Descr[33], "Adjustments", the caption every C row shares.
        /// </summary>
        public static readonly ushort L11   =   30;
        public static readonly ushort L11A  =   31;
        public static readonly ushort L11B  =   32;
        public static readonly ushort L11C  =   33;
        public static readonly ushort L11D  =   34;

        /// <summary>
        /// Block 7 begins at 7 × 5 = 35 under "Business income or (loss)"; L12B = 37 selects the
        /// FormLine labeled "12B", whose caption Descr[37] is "Taxpayer Two".
        /// </summary>
        public static readonly ushort L12   =   35;
        public static readonly ushort L12A  =   36;
        public static readonly ushort L12B  =   37;
        public static readonly ushort L12C  =   38;
        public static readonly ushort L12D  =   39;

        /// <summary>
        /// Row 13 runs 40 to 44. The head L13 = 40 takes "Capital gain or (loss)" from Descr[40],
        /// while its four column rows take the shared column captions.
        /// </summary>
        public static readonly ushort L13   =   40;
        public static readonly ushort L13A  =   41;
        public static readonly ushort L13B  =   42;
        public static readonly ushort L13C  =   43;
        public static readonly ushort L13D  =   44;

        /// <summary>
        /// Row 14 is block 9: 9 × 5 = 45 for the head, captioned "Other gains or (losses)", which
        /// puts its D column at 49.
        /// </summary>
        public static readonly ushort L14   =   45;
        public static readonly ushort L14A  =   46;
        public static readonly ushort L14B  =   47;
        public static readonly ushort L14C  =   48;
        public static readonly ushort L14D  =   49;

        /// <summary>
        /// Block 10 for row 15 covers 50 to 54 under "IRA distributions.", and the 15b block
        /// follows directly at 55, told apart from L15B = 52 only by letter case.
        /// </summary>
        public static readonly ushort L15   =   50;
        public static readonly ushort L15A  =   51;
        public static readonly ushort L15B  =   52;
        public static readonly ushort L15C  =   53;
        public static readonly ushort L15D  =   54;

        /// <summary>
        /// L15b through L15bD hold 55 to 59; L15bD = 59 must stay the index of the FormLine labeled
        /// "15bD" or line15bD reads another row.
        /// </summary>
        public static readonly ushort L15b  =   55;
        public static readonly ushort L15bA =   56;
        public static readonly ushort L15bB =   57;
        public static readonly ushort L15bC =   58;
        public static readonly ushort L15bD =   59;

        /// <summary>
        /// Row 16 is block 12, with its head at 12 × 5 = 60 under "Pensions and annuities." and its
        /// A column at 61.
        /// </summary>
        public static readonly ushort L16   =   60;
        public static readonly ushort L16A  =   61;
        public static readonly ushort L16B  =   62;
        public static readonly ushort L16C  =   63;
        public static readonly ushort L16D  =   64;

        /// <summary>
        /// Block 13, row 16b, spans 65 to 69 and is kept apart from L16B = 62 by letter case alone.
        /// </summary>
        public static readonly ushort L16b  =   65;
        public static readonly ushort L16bA =   66;
        public static readonly ushort L16bB =   67;
        public static readonly ushort L16bC =   68;
        public static readonly ushort L16bD =   69;

        /// <summary>
        /// Row 17 starts block 14 at 70, where Descr[70] supplies the rental, royalty and
        /// pass-through income caption; L17D = 74.
        /// </summary>
        public static readonly ushort L17   =   70;
        public static readonly ushort L17A  =   71;
        public static readonly ushort L17B  =   72;
        public static readonly ushort L17C  =   73;
        public static readonly ushort L17D  =   74;

        /// <summary>
        /// Row 18 is block 15, indexes 75 to 79, under "Farm income or (loss)".
        /// </summary>
        public static readonly ushort L18   =   75;
        public static readonly ushort L18A  =   76;
        public static readonly ushort L18B  =   77;
        public static readonly ushort L18C  =   78;
        public static readonly ushort L18D  =   79;

        /// <summary>
        /// Row 19 is block 16 at 80 under "Unemployment compensation"; L19A = 81 maps to the
        /// caption "Taxpayer One".
        /// </summary>
        public static readonly ushort L19   =   80;
        public static readonly ushort L19A  =   81;
        public static readonly ushort L19B  =   82;
        public static readonly ushort L19C  =   83;
        public static readonly ushort L19D  =   84;

        /// <summary>
        /// Row 20 covers 85 to 89 under "Social security benefits.", and row 20b follows at 90, the
        /// fifth and last block with a lower-case suffix.
        /// </summary>
        public static readonly ushort L20   =   85;
        public static readonly ushort L20A  =   86;
        public static readonly ushort L20B  =   87;
        public static readonly ushort L20C  =   88;
        public static readonly ushort L20D  =   89;

        /// <summary>
        /// L20b = 90 is 18 × 5; L20bD = 94 closes the block, and row 21 starts at the next multiple
        /// of five.
        /// </summary>
        public static readonly ushort L20b  =   90;
        public static readonly ushort L20bA =   91;
        public static readonly ushort L20bB =   92;
        public static readonly ushort L20bC =   93;
        public static readonly ushort L20bD =   94;

        /// <summary>
        /// Row 21 spans 95 to 99 under "Other income", the last income block before the row 22
        /// total.
        /// </summary>
        public static readonly ushort L21   =   95;
        public static readonly ushort L21A  =   96;
        public static readonly ushort L21B  =   97;
        public static readonly ushort L21C  =   98;
        public static readonly ushort L21D  =   99;

        /// <summary>
        /// Row 22 sits at 100 to 104. Its caption asks to combine rows 7 to 21 in column D, but
        /// nothing in this class adds them, so L22D = 104 holds only what a caller stores there.
        /// </summary>
        public static readonly ushort L22   =  100;
        public static readonly ushort L22A  =  101;
        public static readonly ushort L22B  =  102;
        public static readonly ushort L22C  =  103;
        public static readonly ushort L22D  =  104;

        /// <summary>
        /// Row 23 opens the deduction blocks as block 21, with its head at 21 × 5 = 105 under the
        /// educator expenses caption.
        /// </summary>
        public static readonly ushort L23   =  105;
        public static readonly ushort L23A  =  106;
        public static readonly ushort L23B  =  107;
        public static readonly ushort L23C  =  108;
        public static readonly ushort L23D  =  109;

        /// <summary>
        /// Row 24 uses 110 to 114 under the caption for business expenses of reservists and others;
        /// L24C = 113.
        /// </summary>
        public static readonly ushort L24   =  110;
        public static readonly ushort L24A  =  111;
        public static readonly ushort L24B  =  112;
        public static readonly ushort L24C  =  113;
        public static readonly ushort L24D  =  114;

        /// <summary>
        /// Row 25 is block 23 at 115 under "Health savings account deduction", with its D column at
        /// 119.
        /// </summary>
        public static readonly ushort L25   =  115;
        public static readonly ushort L25A  =  116;
        public static readonly ushort L25B  =  117;
        public static readonly ushort L25C  =  118;
        public static readonly ushort L25D  =  119;

        /// <summary>
        /// Row 26's block starts at 120 under "Moving expenses"; L26B = 122 carries the caption
        /// "Taxpayer Two".
        /// </summary>
        public static readonly ushort L26   =  120;
        public static readonly ushort L26A  =  121;
        public static readonly ushort L26B  =  122;
        public static readonly ushort L26C  =  123;
        public static readonly ushort L26D  =  124;

        /// <summary>
        /// Row 27 spans 125 to 129 under "One-half of self-employment tax".
        /// </summary>
        public static readonly ushort L27   =  125;
        public static readonly ushort L27A  =  126;
        public static readonly ushort L27B  =  127;
        public static readonly ushort L27C  =  128;
        public static readonly ushort L27D  =  129;

        /// <summary>
        /// Row 28 is block 26, so its head is at 26 × 5 = 130, captioned with the self-employed
        /// retirement plans text.
        /// </summary>
        public static readonly ushort L28   =  130;
        public static readonly ushort L28A  =  131;
        public static readonly ushort L28B  =  132;
        public static readonly ushort L28C  =  133;
        public static readonly ushort L28D  =  134;

        /// <summary>
        /// Row 29 starts at 135 under "Self-employed health insurance deduction"; L29D = 139.
        /// </summary>
        public static readonly ushort L29   =  135;
        public static readonly ushort L29A  =  136;
        public static readonly ushort L29B  =  137;
        public static readonly ushort L29C  =  138;
        public static readonly ushort L29D  =  139;

        /// <summary>
        /// Row 30 is block 28 at 140 to 144, under "Penalty on early withdrawal of savings".
        /// </summary>
        public static readonly ushort L30   =  140;
        public static readonly ushort L30A  =  141;
        public static readonly ushort L30B  =  142;
        public static readonly ushort L30C  =  143;
        public static readonly ushort L30D  =  144;

        /// <summary>
        /// Row 31 covers 145 to 149 under "Alimony paid"; L31A = 146.
        /// </summary>
        public static readonly ushort L31   =  145;
        public static readonly ushort L31A  =  146;
        public static readonly ushort L31B  =  147;
        public static readonly ushort L31C  =  148;
        public static readonly ushort L31D  =  149;

        /// <summary>
        /// Row 32 is block 30 with its head at 150, captioned "IRA deduction"; its D column is 154.
        /// </summary>
        public static readonly ushort L32   =  150;
        public static readonly ushort L32A  =  151;
        public static readonly ushort L32B  =  152;
        public static readonly ushort L32C  =  153;
        public static readonly ushort L32D  =  154;

        /// <summary>
        /// Row 33's block starts at 155 under "Student loan interest deduction"; L33C = 158.
        /// </summary>
        public static readonly ushort L33   =  155;
        public static readonly ushort L33A  =  156;
        public static readonly ushort L33B  =  157;
        public static readonly ushort L33C  =  158;
        public static readonly ushort L33D  =  159;

        /// <summary>
        /// Row 34 is block 32, with its head at 160 under the tuition and fees caption.
        /// </summary>
        public static readonly ushort L34   =  160;
        public static readonly ushort L34A  =  161;
        public static readonly ushort L34B  =  162;
        public static readonly ushort L34C  =  163;
        public static readonly ushort L34D  =  164;

        /// <summary>
        /// Row 35 spans 165 to 169 under "Domestic production activities deduction", the last entry
        /// block before the row 36 sum.
        /// </summary>
        public static readonly ushort L35   =  165;
        public static readonly ushort L35A  =  166;
        public static readonly ushort L35B  =  167;
        public static readonly ushort L35C  =  168;
        public static readonly ushort L35D  =  169;

        /// <summary>
        /// Row 36 is at 170. Its caption adds rows 23 to 35 in column D, and, as with row 22, the
        /// class only stores whatever value index L36D = 174 is given.
        /// </summary>
        public static readonly ushort L36   =  170;
        public static readonly ushort L36A  =  171;
        public static readonly ushort L36B  =  172;
        public static readonly ushort L36C  =  173;
        public static readonly ushort L36D  =  174;

        /// <summary>
        /// Row 37 spans 175 to 179. Its caption subtracts row 36 from row 22 and names other forms,
        /// yet this class neither computes that difference nor copies it anywhere.
        /// </summary>
        public static readonly ushort L37   =  175;
        public static readonly ushort L37A  =  176;
        public static readonly ushort L37B  =  177;
        public static readonly ushort L37C  =  178;
        public static readonly ushort L37D  =  179;

        /// <summary>
        /// Row 38 is block 36, so its head is at 36 × 5 = 180; L38D = 184 is the final index, one
        /// below LineCount.
        /// </summary>
        public static readonly ushort L38   =  180;
        public static readonly ushort L38A  =  181;
        public static readonly ushort L38B  =  182;
        public static readonly ushort L38C  =  183;
        public static readonly ushort L38D  =  184;

        /// <summary>
        /// Captions in index order, one per row: position i labels mLines[i]. Heads carry the row
        /// caption and the four entries after each head repeat the column captions, so Descr[38] =
        /// "Adjustments" belongs to row 12C. The array is static and shared by all instances, and
        /// its elements can be replaced at run time. A replacement does not reach FormLines already
        /// built, since each received the string itself, but it does reach instances created
        /// afterwards.
        /// </summary>
        public static string[] Descr = new string[]
            {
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
                "Pensions and annuities.",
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
                "Adjusted Federal Amounts"
            };

        /// <summary>
        /// Overrides the base Lines member, so a caller holding the worksheet as a CTaxForm gets
        /// this worksheet's 185 rows in index order.
        /// </summary>
        public override west.tax.FormLine[] Lines 
        {
            // Hands out the live mLines array rather than a copy, so writing Lines[i].Value is the
            // same as setting the matching lineNN property. Replacing an element of the returned
            // array also replaces the row that the properties use.
            get { return mLines; }
        }

        /// <summary>
        /// Built once per instance by the field initializer, before the constructor body runs, with
        /// every row starting at decimal.Zero. Entry i pairs the row's text label with Descr[i],
        /// and the index constants assume this exact order. Reordering an entry here without moving
        /// its constant makes a property silently read the wrong row. Descr is already filled by
        /// then, because static initialization finishes before any instance is created.
        /// </summary>
        private west.tax.FormLine[] mLines = new west.tax.FormLine[]
            {
                new west.tax.FormLine("7", Descr[0], decimal.Zero),
                new west.tax.FormLine("7A", Descr[1], decimal.Zero),
                new west.tax.FormLine("7B", Descr[2], decimal.Zero),
                new west.tax.FormLine("7C", Descr[3], decimal.Zero),
                new west.tax.FormLine("7D", Descr[4], decimal.Zero),
                new west.tax.FormLine("8", Descr[5], decimal.Zero),
                new west.tax.FormLine("8A", Descr[6], decimal.Zero),
                new west.tax.FormLine("8B", Descr[7], decimal.Zero),
                new west.tax.FormLine("8C", Descr[8], decimal.Zero),
                new west.tax.FormLine("8D", Descr[9], decimal.Zero),
                new west.tax.FormLine("8a", Descr[10], decimal.Zero),
                new west.tax.FormLine("8aA", Descr[11], decimal.Zero),
                new west.tax.FormLine("8aB", Descr[12], decimal.Zero),
                new west.tax.FormLine("8aC", Descr[13], decimal.Zero),
                new west.tax.FormLine("8aD", Descr[14], decimal.Zero),
                new west.tax.FormLine("9", Descr[15], decimal.Zero),
                new west.tax.FormLine("9A", Descr[16], decimal.Zero),
                new west.tax.FormLine("9B", Descr[17], decimal.Zero),
                new west.tax.FormLine("9C", Descr[18], decimal.Zero),
                new west.tax.FormLine("9D", Descr[19], decimal.Zero),
                new west.tax.FormLine("9a", Descr[20], decimal.Zero),
                new west.tax.FormLine("9aA", Descr[21], decimal.Zero),
                new west.tax.FormLine("9aB", Descr[22], decimal.Zero),
                new west.tax.FormLine("9aC", Descr[23], decimal.Zero),
                new west.tax.FormLine("9aD", Descr[24], decimal.Zero),
                new west.tax.FormLine("10", Descr[25], decimal.Zero),
                new west.tax.FormLine("10A", Descr[26], decimal.Zero),
                new west.tax.FormLine("10B", Descr[27], decimal.Zero),
                new west.tax.FormLine("10C", Descr[28], decimal.Zero),
                new west.tax.FormLine("10D", Descr[29], decimal.Zero),
                new west.tax.FormLine("11", Descr[30], decimal.Zero),
                new west.tax.FormLine("11A", Descr[31], decimal.Zero),
                new west.tax.FormLine("11B", Descr[32], decimal.Zero),
                new west.tax.FormLine("11C", Descr[33], decimal.Zero),
                new west.tax.FormLine("11D", Descr[34], decimal.Zero),
                new west.tax.FormLine("12", Descr[35], decimal.Zero),
                new west.tax.FormLine("12A", Descr[36], decimal.Zero),
                new west.tax.FormLine("12B", Descr[37], decimal.Zero),
                new west.tax.FormLine("12C", Descr[38], decimal.Zero),
                new west.tax.FormLine("12D", Descr[39], decimal.Zero),
                new west.tax.FormLine("13", Descr[40], decimal.Zero),
                new west.tax.FormLine("13A", Descr[41], decimal.Zero),
                new west.tax.FormLine("13B", Descr[42], decimal.Zero),
                new west.tax.FormLine("13C", Descr[43], decimal.Zero),
                new west.tax.FormLine("13D", Descr[44], decimal.Zero),
                new west.tax.FormLine("14", Descr[45], decimal.Zero),
                new west.tax.FormLine("14A", Descr[46], decimal.Zero),
                new west.tax.FormLine("14B", Descr[47], decimal.Zero),
                new west.tax.FormLine("14C", Descr[48], decimal.Zero),
                new west.tax.FormLine("14D", Descr[49], decimal.Zero),
                new west.tax.FormLine("15", Descr[50], decimal.Zero),
                new west.tax.FormLine("15A", Descr[51], decimal.Zero),
                new west.tax.FormLine("15B", Descr[52], decimal.Zero),
                new west.tax.FormLine("15C", Descr[53], decimal.Zero),
                new west.tax.FormLine("15D", Descr[54], decimal.Zero),
                new west.tax.FormLine("15b", Descr[55], decimal.Zero),
                new west.tax.FormLine("15bA", Descr[56], decimal.Zero),
                new west.tax.FormLine("15bB", Descr[57], decimal.Zero),
                new west.tax.FormLine("15bC", Descr[58], decimal.Zero),
                new west.tax.FormLine("15bD", Descr[59], decimal.Zero),
                new west.tax.FormLine("16", Descr[60], decimal.Zero),
                new west.tax.FormLine("16A", Descr[61], decimal.Zero),
                new west.tax.FormLine("16B", Descr[62], decimal.Zero),
                new west.tax.FormLine("16C", Descr[63], decimal.Zero),
                new west.tax.FormLine("16D", Descr[64], decimal.Zero),
                new west.tax.FormLine("16b", Descr[65], decimal.Zero),
                new west.tax.FormLine("16bA", Descr[66], decimal.Zero),
                new west.tax.FormLine("16bB", Descr[67], decimal.Zero),
                new west.tax.FormLine("16bC", Descr[68], decimal.Zero),
                new west.tax.FormLine("16bD", Descr[69], decimal.Zero),
                new west.tax.FormLine("17", Descr[70], decimal.Zero),
                new west.tax.FormLine("17A", Descr[71], decimal.Zero),
                new west.tax.FormLine("17B", Descr[72], decimal.Zero),
                new west.tax.FormLine("17C", Descr[73], decimal.Zero),
                new west.tax.FormLine("17D", Descr[74], decimal.Zero),
                new west.tax.FormLine("18", Descr[75], decimal.Zero),
                new west.tax.FormLine("18A", Descr[76], decimal.Zero),
                new west.tax.FormLine("18B", Descr[77], decimal.Zero),
                new west.tax.FormLine("18C", Descr[78], decimal.Zero),
                new west.tax.FormLine("18D", Descr[79], decimal.Zero),
                new west.tax.FormLine("19", Descr[80], decimal.Zero),
                new west.tax.FormLine("19A", Descr[81], decimal.Zero),
                new west.tax.FormLine("19B", Descr[82], decimal.Zero),
                new west.tax.FormLine("19C", Descr[83], decimal.Zero),
                new west.tax.FormLine("19D", Descr[84], decimal.Zero),
                new west.tax.FormLine("20", Descr[85], decimal.Zero),
                new west.tax.FormLine("20A", Descr[86], decimal.Zero),
                new west.tax.FormLine("20B", Descr[87], decimal.Zero),
                new west.tax.FormLine("20C", Descr[88], decimal.Zero),
                new west.tax.FormLine("20D", Descr[89], decimal.Zero),
                new west.tax.FormLine("20b", Descr[90], decimal.Zero),
                new west.tax.FormLine("20bA", Descr[91], decimal.Zero),
                new west.tax.FormLine("20bB", Descr[92], decimal.Zero),
                new west.tax.FormLine("20bC", Descr[93], decimal.Zero),
                new west.tax.FormLine("20bD", Descr[94], decimal.Zero),
                new west.tax.FormLine("21", Descr[95], decimal.Zero),
                new west.tax.FormLine("21A", Descr[96], decimal.Zero),
                new west.tax.FormLine("21B", Descr[97], decimal.Zero),
                new west.tax.FormLine("21C", Descr[98], decimal.Zero),
                new west.tax.FormLine("21D", Descr[99], decimal.Zero),
                new west.tax.FormLine("22", Descr[100], decimal.Zero),
                new west.tax.FormLine("22A", Descr[101], decimal.Zero),
                new west.tax.FormLine("22B", Descr[102], decimal.Zero),
                new west.tax.FormLine("22C", Descr[103], decimal.Zero),
                new west.tax.FormLine("22D", Descr[104], decimal.Zero),
                new west.tax.FormLine("23", Descr[105], decimal.Zero),
                new west.tax.FormLine("23A", Descr[106], decimal.Zero),
                new west.tax.FormLine("23B", Descr[107], decimal.Zero),
                new west.tax.FormLine("23C", Descr[108], decimal.Zero),
                new west.tax.FormLine("23D", Descr[109], decimal.Zero),
                new west.tax.FormLine("24", Descr[110], decimal.Zero),
                new west.tax.FormLine("24A", Descr[111], decimal.Zero),
                new west.tax.FormLine("24B", Descr[112], decimal.Zero),
                new west.tax.FormLine("24C", Descr[113], decimal.Zero),
                new west.tax.FormLine("24D", Descr[114], decimal.Zero),
                new west.tax.FormLine("25", Descr[115], decimal.Zero),
                new west.tax.FormLine("25A", Descr[116], decimal.Zero),
                new west.tax.FormLine("25B", Descr[117], decimal.Zero),
                new west.tax.FormLine("25C", Descr[118], decimal.Zero),
                new west.tax.FormLine("25D", Descr[119], decimal.Zero),
                new west.tax.FormLine("26", Descr[120], decimal.Zero),
                new west.tax.FormLine("26A", Descr[121], decimal.Zero),
                new west.tax.FormLine("26B", Descr[122], decimal.Zero),
                new west.tax.FormLine("26C", Descr[123], decimal.Zero),
                new west.tax.FormLine("26D", Descr[124], decimal.Zero),
                new west.tax.FormLine("27", Descr[125], decimal.Zero),
                new west.tax.FormLine("27A", Descr[126], decimal.Zero),
                new west.tax.FormLine("27B", Descr[127], decimal.Zero),
                new west.tax.FormLine("27C", Descr[128], decimal.Zero),
                new west.tax.FormLine("27D", Descr[129], decimal.Zero),
                new west.tax.FormLine("28", Descr[130], decimal.Zero),
                new west.tax.FormLine("28A", Descr[131], decimal.Zero),
                new west.tax.FormLine("28B", Descr[132], decimal.Zero),
                new west.tax.FormLine("28C", Descr[133], decimal.Zero),
                new west.tax.FormLine("28D", Descr[134], decimal.Zero),
                new west.tax.FormLine("29", Descr[135], decimal.Zero),
                new west.tax.FormLine("29A", Descr[136], decimal.Zero),
                new west.tax.FormLine("29B", Descr[137], decimal.Zero),
                new west.tax.FormLine("29C", Descr[138], decimal.Zero),
                new west.tax.FormLine("29D", Descr[139], decimal.Zero),
                new west.tax.FormLine("30", Descr[140], decimal.Zero),
                new west.tax.FormLine("30A", Descr[141], decimal.Zero),
                new west.tax.FormLine("30B", Descr[142], decimal.Zero),
                new west.tax.FormLine("30C", Descr[143], decimal.Zero),
                new west.tax.FormLine("30D", Descr[144], decimal.Zero),
                new west.tax.FormLine("31", Descr[145], decimal.Zero),
                new west.tax.FormLine("31A", Descr[146], decimal.Zero),
                new west.tax.FormLine("31B", Descr[147], decimal.Zero),
                new west.tax.FormLine("31C", Descr[148], decimal.Zero),
                new west.tax.FormLine("31D", Descr[149], decimal.Zero),
                new west.tax.FormLine("32", Descr[150], decimal.Zero),
                new west.tax.FormLine("32A", Descr[151], decimal.Zero),
                new west.tax.FormLine("32B", Descr[152], decimal.Zero),
                new west.tax.FormLine("32C", Descr[153], decimal.Zero),
                new west.tax.FormLine("32D", Descr[154], decimal.Zero),
                new west.tax.FormLine("33", Descr[155], decimal.Zero),
                new west.tax.FormLine("33A", Descr[156], decimal.Zero),
                new west.tax.FormLine("33B", Descr[157], decimal.Zero),
                new west.tax.FormLine("33C", Descr[158], decimal.Zero),
                new west.tax.FormLine("33D", Descr[159], decimal.Zero),
                new west.tax.FormLine("34", Descr[160], decimal.Zero),
                new west.tax.FormLine("34A", Descr[161], decimal.Zero),
                new west.tax.FormLine("34B", Descr[162], decimal.Zero),
                new west.tax.FormLine("34C", Descr[163], decimal.Zero),
                new west.tax.FormLine("34D", Descr[164], decimal.Zero),
                new west.tax.FormLine("35", Descr[165], decimal.Zero),
                new west.tax.FormLine("35A", Descr[166], decimal.Zero),
                new west.tax.FormLine("35B", Descr[167], decimal.Zero),
                new west.tax.FormLine("35C", Descr[168], decimal.Zero),
                new west.tax.FormLine("35D", Descr[169], decimal.Zero),
                new west.tax.FormLine("36", Descr[170], decimal.Zero),
                new west.tax.FormLine("36A", Descr[171], decimal.Zero),
                new west.tax.FormLine("36B", Descr[172], decimal.Zero),
                new west.tax.FormLine("36C", Descr[173], decimal.Zero),
                new west.tax.FormLine("36D", Descr[174], decimal.Zero),
                new west.tax.FormLine("37", Descr[175], decimal.Zero),
                new west.tax.FormLine("37A", Descr[176], decimal.Zero),
                new west.tax.FormLine("37B", Descr[177], decimal.Zero),
                new west.tax.FormLine("37C", Descr[178], decimal.Zero),
                new west.tax.FormLine("37D", Descr[179], decimal.Zero),
                new west.tax.FormLine("38", Descr[180], decimal.Zero),
                new west.tax.FormLine("38A", Descr[181], decimal.Zero),
                new west.tax.FormLine("38B", Descr[182], decimal.Zero),
                new west.tax.FormLine("38C", Descr[183], decimal.Zero),
                new west.tax.FormLine("38D", Descr[184], decimal.Zero),
            };
        /// <summary>
        /// Passes the form id text and 2021 to the CTaxForm constructor. This literal is separate
        /// from FormId, so the two must be kept equal by hand. mLines is already populated when
        /// this runs, because field initializers execute before the base constructor call.
        /// </summary>
        public CaFsAdjWs() : base(@"CaFsAdjWs", 2021) {}
        
        /// <summary>
        /// Name, Type and Id override base members, so these three answer through virtual dispatch
        /// even when the worksheet is reached through a CTaxForm reference; each returns its static
        /// field unchanged.
        /// </summary>
        public override String Name { get { return FormName; } }
        public override String Type { get { return FormType; } }
        public override String Id { get { return FormId; } }
        /// <summary>
        /// Parent, Description, Number and Order are declared without override, so only code that
        /// sees the object as a CaFsAdjWs reaches them.
        /// </summary>
        public String Parent { get { return FormParent; } }
        public String Description { get { return FormDescr; } }
        public String Number { get { return FormNumber; } }
        public String Order { get { return CollationOrder; } }
        /// <summary>
        /// Each lineNN property is a typed view of one FormLine: the getter casts Value to decimal
        /// and the setter stores into the same entry, so line7 and Lines[0] always show the same
        /// amount.
        /// </summary>
        public decimal line7
        {
            // Reads index L7 = 0. If an index field pointed at the wrong position, this getter
            // would return another row's amount without raising any error.
            get { return (decimal)(mLines[L7].Value); }
            // The setter applies no range or sign check of its own, so a loss such as -250m
            // reaches the FormLine unchanged by this class.
            set { mLines[L7].Value = value; }
        }
        public decimal line7A
        {
            get { return (decimal)(mLines[L7A].Value); }
            set { mLines[L7A].Value = value; }
        }
        public decimal line7B
        {
            get { return (decimal)(mLines[L7B].Value); }
            set { mLines[L7B].Value = value; }
        }
        public decimal line7C
        {
            get { return (decimal)(mLines[L7C].Value); }
            set { mLines[L7C].Value = value; }
        }
        public decimal line7D
        {
            get { return (decimal)(mLines[L7D].Value); }
            set { mLines[L7D].Value = value; }
        }
        /// <summary>
        /// The line8 properties read indexes 5 to 9; setting line8C = 120m writes to mLines[8], the
        /// entry labeled "8C".
        /// </summary>
        public decimal line8
        {
            get { return (decimal)(mLines[L8].Value); }
            set { mLines[L8].Value = value; }
        }
        public decimal line8A
        {
            get { return (decimal)(mLines[L8A].Value); }
            set { mLines[L8A].Value = value; }
        }
        public decimal line8B
        {
            get { return (decimal)(mLines[L8B].Value); }
            set { mLines[L8B].Value = value; }
        }
        public decimal line8C
        {
            get { return (decimal)(mLines[L8C].Value); }
            set { mLines[L8C].Value = value; }
        }
        public decimal line8D
        {
            get { return (decimal)(mLines[L8D].Value); }
            set { mLines[L8D].Value = value; }
        }
        /// <summary>
        /// line8a reads index 10, not the row 8A entry at 6; the two properties differ only by
        /// letter case and are backed by separate FormLines.
        /// </summary>
        public decimal line8a
        {
            get { return (decimal)(mLines[L8a].Value); }
            set { mLines[L8a].Value = value; }
        }
        public decimal line8aA
        {
            get { return (decimal)(mLines[L8aA].Value); }
            set { mLines[L8aA].Value = value; }
        }
        public decimal line8aB
        {
            get { return (decimal)(mLines[L8aB].Value); }
            set { mLines[L8aB].Value = value; }
        }
        public decimal line8aC
        {
            get { return (decimal)(mLines[L8aC].Value); }
            set { mLines[L8aC].Value = value; }
        }
        public decimal line8aD
        {
            get { return (decimal)(mLines[L8aD].Value); }
            set { mLines[L8aD].Value = value; }
        }
        /// <summary>
        /// The line9 properties map to indexes 15 to 19; line9D reads mLines[19], labeled "9D".
        /// </summary>
        public decimal line9
        {
            get { return (decimal)(mLines[L9].Value); }
            set { mLines[L9].Value = value; }
        }
        public decimal line9A
        {
            get { return (decimal)(mLines[L9A].Value); }
            set { mLines[L9A].Value = value; }
        }
        public decimal line9B
        {
            get { return (decimal)(mLines[L9B].Value); }
            set { mLines[L9B].Value = value; }
        }
        public decimal line9C
        {
            get { return (decimal)(mLines[L9C].Value); }
            set { mLines[L9C].Value = value; }
        }
        public decimal line9D
        {
            get { return (decimal)(mLines[L9D].Value); }
            set { mLines[L9D].Value = value; }
        }
        /// <summary>
        /// line9a through line9aD reach indexes 20 to 24, separate from line9A, which reads index
        /// 16.
        /// </summary>
        public decimal line9a
        {
            get { return (decimal)(mLines[L9a].Value); }
            set { mLines[L9a].Value = value; }
        }
        public decimal line9aA
        {
            get { return (decimal)(mLines[L9aA].Value); }
            set { mLines[L9aA].Value = value; }
        }
        public decimal line9aB
        {
            get { return (decimal)(mLines[L9aB].Value); }
            set { mLines[L9aB].Value = value; }
        }
        public decimal line9aC
        {
            get { return (decimal)(mLines[L9aC].Value); }
            set { mLines[L9aC].Value = value; }
        }
        public decimal line9aD
        {
            get { return (decimal)(mLines[L9aD].Value); }
            set { mLines[L9aD].Value = value; }
        }
        /// <summary>
        /// The line10 properties cover indexes 25 to 29, one block of five; line10A reads 26.
        /// </summary>
        public decimal line10
        {
            get { return (decimal)(mLines[L10].Value); }
            set { mLines[L10].Value = value; }
        }
        public decimal line10A
        {
            get { return (decimal)(mLines[L10A].Value); }
            set { mLines[L10A].Value = value; }
        }
        public decimal line10B
        {
            get { return (decimal)(mLines[L10B].Value); }
            set { mLines[L10B].Value = value; }
        }
        public decimal line10C
        {
            get { return (decimal)(mLines[L10C].Value); }
            set { mLines[L10C].Value = value; }
        }
        public decimal line10D
        {
            get { return (decimal)(mLines[L10D].Value); }
            set { mLines[L10D].Value = value; }
        }
        /// <summary>
        /// line11 reads index 30 and line11D reads index 34; storing 600m in line11A touches only
        /// mLines[31].
        /// </summary>
        public decimal line11
        {
            get { return (decimal)(mLines[L11].Value); }
            set { mLines[L11].Value = value; }
        }
        public decimal line11A
        {
            get { return (decimal)(mLines[L11A].Value); }
            set { mLines[L11A].Value = value; }
        }
        public decimal line11B
        {
            get { return (decimal)(mLines[L11B].Value); }
            set { mLines[L11B].Value = value; }
        }
        public decimal line11C
        {
            get { return (decimal)(mLines[L11C].Value); }
            set { mLines[L11C].Value = value; }
        }
        public decimal line11D
        {
            get { return (decimal)(mLines[L11D].Value); }
            set { mLines[L11D].Value = value; }
        }
        /// <summary>
        /// Assigning line12B = 2000m stores into mLines[37], which callers of Lines see as the row
        /// labeled "12B".
        /// </summary>
        public decimal line12
        {
            get { return (decimal)(mLines[L12].Value); }
            set { mLines[L12].Value = value; }
        }
        public decimal line12A
        {
            get { return (decimal)(mLines[L12A].Value); }
            set { mLines[L12A].Value = value; }
        }
        public decimal line12B
        {
            get { return (decimal)(mLines[L12B].Value); }
            set { mLines[L12B].Value = value; }
        }
        public decimal line12C
        {
            get { return (decimal)(mLines[L12C].Value); }
            set { mLines[L12C].Value = value; }
        }
        public decimal line12D
        {
            get { return (decimal)(mLines[L12D].Value); }
            set { mLines[L12D].Value = value; }
        }
        /// <summary>
        /// line13 through line13D cover indexes 40 to 44; a capital loss entered as a negative
        /// decimal is stored as given.
        /// </summary>
        public decimal line13
        {
            get { return (decimal)(mLines[L13].Value); }
            set { mLines[L13].Value = value; }
        }
        public decimal line13A
        {
            get { return (decimal)(mLines[L13A].Value); }
            set { mLines[L13A].Value = value; }
        }
        public decimal line13B
        {
            get { return (decimal)(mLines[L13B].Value); }
            set { mLines[L13B].Value = value; }
        }
        public decimal line13C
        {
            get { return (decimal)(mLines[L13C].Value); }
            set { mLines[L13C].Value = value; }
        }
        public decimal line13D
        {
            get { return (decimal)(mLines[L13D].Value); }
            set { mLines[L13D].Value = value; }
        }
        /// <summary>
        /// The line14 properties use indexes 45 to 49.
        /// </summary>
        public decimal line14
        {
            get { return (decimal)(mLines[L14].Value); }
            set { mLines[L14].Value = value; }
        }
        public decimal line14A
        {
            get { return (decimal)(mLines[L14A].Value); }
            set { mLines[L14A].Value = value; }
        }
        public decimal line14B
        {
            get { return (decimal)(mLines[L14B].Value); }
            set { mLines[L14B].Value = value; }
        }
        public decimal line14C
        {
            get { return (decimal)(mLines[L14C].Value); }
            set { mLines[L14C].Value = value; }
        }
        public decimal line14D
        {
            get { return (decimal)(mLines[L14D].Value); }
            set { mLines[L14D].Value = value; }
        }
        /// <summary>
        /// line15 reads index 50; its lower-case neighbour line15b reads index 55, five entries
        /// later.
        /// </summary>
        public decimal line15
        {
            get { return (decimal)(mLines[L15].Value); }
            set { mLines[L15].Value = value; }
        }
        public decimal line15A
        {
            get { return (decimal)(mLines[L15A].Value); }
            set { mLines[L15A].Value = value; }
        }
        public decimal line15B
        {
            get { return (decimal)(mLines[L15B].Value); }
            set { mLines[L15B].Value = value; }
        }
        public decimal line15C
        {
            get { return (decimal)(mLines[L15C].Value); }
            set { mLines[L15C].Value = value; }
        }
        public decimal line15D
        {
            get { return (decimal)(mLines[L15D].Value); }
            set { mLines[L15D].Value = value; }
        }
        /// <summary>
        /// line15b through line15bD map to indexes 55 to 59.
        /// </summary>
        public decimal line15b
        {
            get { return (decimal)(mLines[L15b].Value); }
            set { mLines[L15b].Value = value; }
        }
        public decimal line15bA
        {
            get { return (decimal)(mLines[L15bA].Value); }
            set { mLines[L15bA].Value = value; }
        }
        public decimal line15bB
        {
            get { return (decimal)(mLines[L15bB].Value); }
            set { mLines[L15bB].Value = value; }
        }
        public decimal line15bC
        {
            get { return (decimal)(mLines[L15bC].Value); }
            set { mLines[L15bC].Value = value; }
        }
        public decimal line15bD
        {
            get { return (decimal)(mLines[L15bD].Value); }
            set { mLines[L15bD].Value = value; }
        }
        /// <summary>
        /// The line16 properties cover indexes 60 to 64.
        /// </summary>
        public decimal line16
        {
            get { return (decimal)(mLines[L16].Value); }
            set { mLines[L16].Value = value; }
        }
        public decimal line16A
        {
            get { return (decimal)(mLines[L16A].Value); }
            set { mLines[L16A].Value = value; }
        }
        public decimal line16B
        {
            get { return (decimal)(mLines[L16B].Value); }
            set { mLines[L16B].Value = value; }
        }
        public decimal line16C
        {
            get { return (decimal)(mLines[L16C].Value); }
            set { mLines[L16C].Value = value; }
        }
        public decimal line16D
        {
            get { return (decimal)(mLines[L16D].Value); }
            set { mLines[L16D].Value = value; }
        }
        /// <summary>
        /// line16b reads index 65, distinct from line16B at index 62.
        /// </summary>
        public decimal line16b
        {
            get { return (decimal)(mLines[L16b].Value); }
            set { mLines[L16b].Value = value; }
        }
        public decimal line16bA
        {
            get { return (decimal)(mLines[L16bA].Value); }
            set { mLines[L16bA].Value = value; }
        }
        public decimal line16bB
        {
            get { return (decimal)(mLines[L16bB].Value); }
            set { mLines[L16bB].Value = value; }
        }
        public decimal line16bC
        {
            get { return (decimal)(mLines[L16bC].Value); }
            set { mLines[L16bC].Value = value; }
        }
        public decimal line16bD
        {
            get { return (decimal)(mLines[L16bD].Value); }
            set { mLines[L16bD].Value = value; }
        }
        /// <summary>
        /// The line17 properties read indexes 70 to 74.
        /// </summary>
        public decimal line17
        {
            get { return (decimal)(mLines[L17].Value); }
            set { mLines[L17].Value = value; }
        }
        public decimal line17A
        {
            get { return (decimal)(mLines[L17A].Value); }
            set { mLines[L17A].Value = value; }
        }
        public decimal line17B
        {
            get { return (decimal)(mLines[L17B].Value); }
            set { mLines[L17B].Value = value; }
        }
        public decimal line17C
        {
            get { return (decimal)(mLines[L17C].Value); }
            set { mLines[L17C].Value = value; }
        }
        public decimal line17D
        {
            get { return (decimal)(mLines[L17D].Value); }
            set { mLines[L17D].Value = value; }
        }
        /// <summary>
        /// The line18 properties use indexes 75 to 79.
        /// </summary>
        public decimal line18
        {
            get { return (decimal)(mLines[L18].Value); }
            set { mLines[L18].Value = value; }
        }
        public decimal line18A
        {
            get { return (decimal)(mLines[L18A].Value); }
            set { mLines[L18A].Value = value; }
        }
        public decimal line18B
        {
            get { return (decimal)(mLines[L18B].Value); }
            set { mLines[L18B].Value = value; }
        }
        public decimal line18C
        {
            get { return (decimal)(mLines[L18C].Value); }
            set { mLines[L18C].Value = value; }
        }
        public decimal line18D
        {
            get { return (decimal)(mLines[L18D].Value); }
            set { mLines[L18D].Value = value; }
        }
        /// <summary>
        /// line19 reads index 80 and line19D reads index 84.
        /// </summary>
        public decimal line19
        {
            get { return (decimal)(mLines[L19].Value); }
            set { mLines[L19].Value = value; }
        }
        public decimal line19A
        {
            get { return (decimal)(mLines[L19A].Value); }
            set { mLines[L19A].Value = value; }
        }
        public decimal line19B
        {
            get { return (decimal)(mLines[L19B].Value); }
            set { mLines[L19B].Value = value; }
        }
        public decimal line19C
        {
            get { return (decimal)(mLines[L19C].Value); }
            set { mLines[L19C].Value = value; }
        }
        public decimal line19D
        {
            get { return (decimal)(mLines[L19D].Value); }
            set { mLines[L19D].Value = value; }
        }
        /// <summary>
        /// The line20 properties span indexes 85 to 89.
        /// </summary>
        public decimal line20
        {
            get { return (decimal)(mLines[L20].Value); }
            set { mLines[L20].Value = value; }
        }
        public decimal line20A
        {
            get { return (decimal)(mLines[L20A].Value); }
            set { mLines[L20A].Value = value; }
        }
        public decimal line20B
        {
            get { return (decimal)(mLines[L20B].Value); }
            set { mLines[L20B].Value = value; }
        }
        public decimal line20C
        {
            get { return (decimal)(mLines[L20C].Value); }
            set { mLines[L20C].Value = value; }
        }
        public decimal line20D
        {
            get { return (decimal)(mLines[L20D].Value); }
            set { mLines[L20D].Value = value; }
        }
        /// <summary>
        /// The line20b properties span indexes 90 to 94, distinct from line20B at index 87.
        /// </summary>
        public decimal line20b
        {
            get { return (decimal)(mLines[L20b].Value); }
            set { mLines[L20b].Value = value; }
        }
        public decimal line20bA
        {
            get { return (decimal)(mLines[L20bA].Value); }
            set { mLines[L20bA].Value = value; }
        }
        public decimal line20bB
        {
            get { return (decimal)(mLines[L20bB].Value); }
            set { mLines[L20bB].Value = value; }
        }
        public decimal line20bC
        {
            get { return (decimal)(mLines[L20bC].Value); }
            set { mLines[L20bC].Value = value; }
        }
        public decimal line20bD
        {
            get { return (decimal)(mLines[L20bD].Value); }
            set { mLines[L20bD].Value = value; }
        }
        /// <summary>
        /// The line21 properties read indexes 95 to 99, the last income block.
        /// </summary>
        public decimal line21
        {
            get { return (decimal)(mLines[L21].Value); }
            set { mLines[L21].Value = value; }
        }
        public decimal line21A
        {
            get { return (decimal)(mLines[L21A].Value); }
            set { mLines[L21A].Value = value; }
        }
        public decimal line21B
        {
            get { return (decimal)(mLines[L21B].Value); }
            set { mLines[L21B].Value = value; }
        }
        public decimal line21C
        {
            get { return (decimal)(mLines[L21C].Value); }
            set { mLines[L21C].Value = value; }
        }
        public decimal line21D
        {
            get { return (decimal)(mLines[L21D].Value); }
            set { mLines[L21D].Value = value; }
        }
        /// <summary>
        /// line22D returns whatever was last stored at index 104. With nothing stored it returns
        /// the initial zero, since no getter sums rows 7D to 21D.
        /// </summary>
        public decimal line22
        {
            get { return (decimal)(mLines[L22].Value); }
            set { mLines[L22].Value = value; }
        }
        public decimal line22A
        {
            get { return (decimal)(mLines[L22A].Value); }
            set { mLines[L22A].Value = value; }
        }
        public decimal line22B
        {
            get { return (decimal)(mLines[L22B].Value); }
            set { mLines[L22B].Value = value; }
        }
        public decimal line22C
        {
            get { return (decimal)(mLines[L22C].Value); }
            set { mLines[L22C].Value = value; }
        }
        public decimal line22D
        {
            get { return (decimal)(mLines[L22D].Value); }
            set { mLines[L22D].Value = value; }
        }
        /// <summary>
        /// The line23 properties start the deduction rows at index 105.
        /// </summary>
        public decimal line23
        {
            get { return (decimal)(mLines[L23].Value); }
            set { mLines[L23].Value = value; }
        }
        public decimal line23A
        {
            get { return (decimal)(mLines[L23A].Value); }
            set { mLines[L23A].Value = value; }
        }
        public decimal line23B
        {
            get { return (decimal)(mLines[L23B].Value); }
            set { mLines[L23B].Value = value; }
        }
        public decimal line23C
        {
            get { return (decimal)(mLines[L23C].Value); }
            set { mLines[L23C].Value = value; }
        }
        public decimal line23D
        {
            get { return (decimal)(mLines[L23D].Value); }
            set { mLines[L23D].Value = value; }
        }
        /// <summary>
        /// The line24 properties use indexes 110 to 114; line24C reads 113.
        /// </summary>
        public decimal line24
        {
            get { return (decimal)(mLines[L24].Value); }
            set { mLines[L24].Value = value; }
        }
        public decimal line24A
        {
            get { return (decimal)(mLines[L24A].Value); }
            set { mLines[L24A].Value = value; }
        }
        public decimal line24B
        {
            get { return (decimal)(mLines[L24B].Value); }
            set { mLines[L24B].Value = value; }
        }
        public decimal line24C
        {
            get { return (decimal)(mLines[L24C].Value); }
            set { mLines[L24C].Value = value; }
        }
        public decimal line24D
        {
            get { return (decimal)(mLines[L24D].Value); }
            set { mLines[L24D].Value = value; }
        }
        /// <summary>
        /// The line25 properties use indexes 115 to 119.
        /// </summary>
        public decimal line25
        {
            get { return (decimal)(mLines[L25].Value); }
            set { mLines[L25].Value = value; }
        }
        public decimal line25A
        {
            get { return (decimal)(mLines[L25A].Value); }
            set { mLines[L25A].Value = value; }
        }
        public decimal line25B
        {
            get { return (decimal)(mLines[L25B].Value); }
            set { mLines[L25B].Value = value; }
        }
        public decimal line25C
        {
            get { return (decimal)(mLines[L25C].Value); }
            set { mLines[L25C].Value = value; }
        }
        public decimal line25D
        {
            get { return (decimal)(mLines[L25D].Value); }
            set { mLines[L25D].Value = value; }
        }
        /// <summary>
        /// The line26 properties use indexes 120 to 124.
        /// </summary>
        public decimal line26
        {
            get { return (decimal)(mLines[L26].Value); }
            set { mLines[L26].Value = value; }
        }
        public decimal line26A
        {
            get { return (decimal)(mLines[L26A].Value); }
            set { mLines[L26A].Value = value; }
        }
        public decimal line26B
        {
            get { return (decimal)(mLines[L26B].Value); }
            set { mLines[L26B].Value = value; }
        }
        public decimal line26C
        {
            get { return (decimal)(mLines[L26C].Value); }
            set { mLines[L26C].Value = value; }
        }
        public decimal line26D
        {
            get { return (decimal)(mLines[L26D].Value); }
            set { mLines[L26D].Value = value; }
        }
        /// <summary>
        /// The line27 properties use indexes 125 to 129.
        /// </summary>
        public decimal line27
        {
            get { return (decimal)(mLines[L27].Value); }
            set { mLines[L27].Value = value; }
        }
        public decimal line27A
        {
            get { return (decimal)(mLines[L27A].Value); }
            set { mLines[L27A].Value = value; }
        }
        public decimal line27B
        {
            get { return (decimal)(mLines[L27B].Value); }
            set { mLines[L27B].Value = value; }
        }
        public decimal line27C
        {
            get { return (decimal)(mLines[L27C].Value); }
            set { mLines[L27C].Value = value; }
        }
        public decimal line27D
        {
            get { return (decimal)(mLines[L27D].Value); }
            set { mLines[L27D].Value = value; }
        }
        /// <summary>
        /// The line28 properties use indexes 130 to 134.
        /// </summary>
        public decimal line28
        {
            get { return (decimal)(mLines[L28].Value); }
            set { mLines[L28].Value = value; }
        }
        public decimal line28A
        {
            get { return (decimal)(mLines[L28A].Value); }
            set { mLines[L28A].Value = value; }
        }
        public decimal line28B
        {
            get { return (decimal)(mLines[L28B].Value); }
            set { mLines[L28B].Value = value; }
        }
        public decimal line28C
        {
            get { return (decimal)(mLines[L28C].Value); }
            set { mLines[L28C].Value = value; }
        }
        public decimal line28D
        {
            get { return (decimal)(mLines[L28D].Value); }
            set { mLines[L28D].Value = value; }
        }
        /// <summary>
        /// The line29 properties use indexes 135 to 139.
        /// </summary>
        public decimal line29
        {
            get { return (decimal)(mLines[L29].Value); }
            set { mLines[L29].Value = value; }
        }
        public decimal line29A
        {
            get { return (decimal)(mLines[L29A].Value); }
            set { mLines[L29A].Value = value; }
        }
        public decimal line29B
        {
            get { return (decimal)(mLines[L29B].Value); }
            set { mLines[L29B].Value = value; }
        }
        public decimal line29C
        {
            get { return (decimal)(mLines[L29C].Value); }
            set { mLines[L29C].Value = value; }
        }
        public decimal line29D
        {
            get { return (decimal)(mLines[L29D].Value); }
            set { mLines[L29D].Value = value; }
        }
        /// <summary>
        /// The line30 properties use indexes 140 to 144.
        /// </summary>
        public decimal line30
        {
            get { return (decimal)(mLines[L30].Value); }
            set { mLines[L30].Value = value; }
        }
        public decimal line30A
        {
            get { return (decimal)(mLines[L30A].Value); }
            set { mLines[L30A].Value = value; }
        }
        public decimal line30B
        {
            get { return (decimal)(mLines[L30B].Value); }
            set { mLines[L30B].Value = value; }
        }
        public decimal line30C
        {
            get { return (decimal)(mLines[L30C].Value); }
            set { mLines[L30C].Value = value; }
        }
        public decimal line30D
        {
            get { return (decimal)(mLines[L30D].Value); }
            set { mLines[L30D].Value = value; }
        }
        /// <summary>
        /// The line31 properties use indexes 145 to 149.
        /// </summary>
        public decimal line31
        {
            get { return (decimal)(mLines[L31].Value); }
            set { mLines[L31].Value = value; }
        }
        public decimal line31A
        {
            get { return (decimal)(mLines[L31A].Value); }
            set { mLines[L31A].Value = value; }
        }
        public decimal line31B
        {
            get { return (decimal)(mLines[L31B].Value); }
            set { mLines[L31B].Value = value; }
        }
        public decimal line31C
        {
            get { return (decimal)(mLines[L31C].Value); }
            set { mLines[L31C].Value = value; }
        }
        public decimal line31D
        {
            get { return (decimal)(mLines[L31D].Value); }
            set { mLines[L31D].Value = value; }
        }
        /// <summary>
        /// The line32 properties use indexes 150 to 154.
        /// </summary>
        public decimal line32
        {
            get { return (decimal)(mLines[L32].Value); }
            set { mLines[L32].Value = value; }
        }
        public decimal line32A
        {
            get { return (decimal)(mLines[L32A].Value); }
            set { mLines[L32A].Value = value; }
        }
        public decimal line32B
        {
            get { return (decimal)(mLines[L32B].Value); }
            set { mLines[L32B].Value = value; }
        }
        public decimal line32C
        {
            get { return (decimal)(mLines[L32C].Value); }
            set { mLines[L32C].Value = value; }
        }
        public decimal line32D
        {
            get { return (decimal)(mLines[L32D].Value); }
            set { mLines[L32D].Value = value; }
        }
        /// <summary>
        /// The line33 properties use indexes 155 to 159.
        /// </summary>
        public decimal line33
        {
            get { return (decimal)(mLines[L33].Value); }
            set { mLines[L33].Value = value; }
        }
        public decimal line33A
        {
            get { return (decimal)(mLines[L33A].Value); }
            set { mLines[L33A].Value = value; }
        }
        public decimal line33B
        {
            get { return (decimal)(mLines[L33B].Value); }
            set { mLines[L33B].Value = value; }
        }
        public decimal line33C
        {
            get { return (decimal)(mLines[L33C].Value); }
            set { mLines[L33C].Value = value; }
        }
        public decimal line33D
        {
            get { return (decimal)(mLines[L33D].Value); }
            set { mLines[L33D].Value = value; }
        }
        /// <summary>
        /// The line34 properties use indexes 160 to 164.
        /// </summary>
        public decimal line34
        {
            get { return (decimal)(mLines[L34].Value); }
            set { mLines[L34].Value = value; }
        }
        public decimal line34A
        {
            get { return (decimal)(mLines[L34A].Value); }
            set { mLines[L34A].Value = value; }
        }
        public decimal line34B
        {
            get { return (decimal)(mLines[L34B].Value); }
            set { mLines[L34B].Value = value; }
        }
        public decimal line34C
        {
            get { return (decimal)(mLines[L34C].Value); }
            set { mLines[L34C].Value = value; }
        }
        public decimal line34D
        {
            get { return (decimal)(mLines[L34D].Value); }
            set { mLines[L34D].Value = value; }
        }
        /// <summary>
        /// The line35 properties use indexes 165 to 169, the last block added into row 36.
        /// </summary>
        public decimal line35
        {
            get { return (decimal)(mLines[L35].Value); }
            set { mLines[L35].Value = value; }
        }
        public decimal line35A
        {
            get { return (decimal)(mLines[L35A].Value); }
            set { mLines[L35A].Value = value; }
        }
        public decimal line35B
        {
            get { return (decimal)(mLines[L35B].Value); }
            set { mLines[L35B].Value = value; }
        }
        public decimal line35C
        {
            get { return (decimal)(mLines[L35C].Value); }
            set { mLines[L35C].Value = value; }
        }
        public decimal line35D
        {
            get { return (decimal)(mLines[L35D].Value); }
            set { mLines[L35D].Value = value; }
        }
        /// <summary>
        /// line36D at index 174 holds a stored amount only; the getter does not add rows 23D to
        /// 35D.
        /// </summary>
        public decimal line36
        {
            get { return (decimal)(mLines[L36].Value); }
            set { mLines[L36].Value = value; }
        }
        public decimal line36A
        {
            get { return (decimal)(mLines[L36A].Value); }
            set { mLines[L36A].Value = value; }
        }
        public decimal line36B
        {
            get { return (decimal)(mLines[L36B].Value); }
            set { mLines[L36B].Value = value; }
        }
        public decimal line36C
        {
            get { return (decimal)(mLines[L36C].Value); }
            set { mLines[L36C].Value = value; }
        }
        public decimal line36D
        {
            get { return (decimal)(mLines[L36D].Value); }
            set { mLines[L36D].Value = value; }
        }
        /// <summary>
        /// line37D at index 179 is not derived here from line22D minus line36D. A caller that
        /// assigns line22D = 50000m and line36D = 3000m must still set line37D = 47000m itself for
        /// the worksheet to show the difference.
        /// </summary>
        public decimal line37
        {
            get { return (decimal)(mLines[L37].Value); }
            set { mLines[L37].Value = value; }
        }
        public decimal line37A
        {
            get { return (decimal)(mLines[L37A].Value); }
            set { mLines[L37A].Value = value; }
        }
        public decimal line37B
        {
            get { return (decimal)(mLines[L37B].Value); }
            set { mLines[L37B].Value = value; }
        }
        public decimal line37C
        {
            get { return (decimal)(mLines[L37C].Value); }
            set { mLines[L37C].Value = value; }
        }
        public decimal line37D
        {
            get { return (decimal)(mLines[L37D].Value); }
            set { mLines[L37D].Value = value; }
        }
        /// <summary>
        /// The line38 properties read the last block, indexes 180 to 184.
        /// </summary>
        public decimal line38
        {
            get { return (decimal)(mLines[L38].Value); }
            set { mLines[L38].Value = value; }
        }
        public decimal line38A
        {
            get { return (decimal)(mLines[L38A].Value); }
            set { mLines[L38A].Value = value; }
        }
        public decimal line38B
        {
            get { return (decimal)(mLines[L38B].Value); }
            set { mLines[L38B].Value = value; }
        }
        public decimal line38C
        {
            get { return (decimal)(mLines[L38C].Value); }
            set { mLines[L38C].Value = value; }
        }
        public decimal line38D
        {
            // Writes index 184, the last valid position. An index of 185 or above would throw
            // IndexOutOfRangeException on this 185-entry array.
            get { return (decimal)(mLines[L38D].Value); }
            set { mLines[L38D].Value = value; }
        }
    }
}

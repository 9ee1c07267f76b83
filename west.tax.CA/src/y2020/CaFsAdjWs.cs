/*
 * Holds the California filing-status adjustments worksheet as a fixed table of 185 decimal
 * amounts, each paired with a label and a description. The ushort index constants give every
 * amount a slot number, and Descr supplies the text for each slot. The mLines initializer builds
 * one FormLine per slot, in the same order. The Lines override hands out that array itself, and
 * the typed lineXX properties read and write the same FormLine objects by index, so a value set
 * through either path is seen through the other. No member computes between lines; each amount
 * holds whatever was last assigned, starting from decimal.Zero.
 */
using System;
using west.tax.us;
namespace west.tax.state.ca.y2020{[Serializable]

public class CaFsAdjWs : CTaxForm

{
      /// <summary>
      /// The Id override returns FormId, and the constructor passes it to CTaxForm, so the
      /// identifier the base class receives and the one Id reports are the same string.
      /// </summary>
      public static readonly string FormId = "CaFsAdjWs";
      /// <summary>
      /// Returned by the Type override, identically for every instance.
      /// </summary>
      public static readonly string FormType = "worksheet";
      /// <summary>
      /// Returned by the Name override. It is a static value, so it does not vary between
      /// worksheets.
      /// </summary>
      public static readonly string FormName = "California Filing Status Adjustments Worksheet";
      /// <summary>
      /// Exposed through the Number property declared in this class. It is text, not a numeric
      /// value.
      /// </summary>
      public static readonly string FormNumber = "540";
      public static readonly string FormDescr = "";
      public static readonly string FormParent = "";
      /// <summary>
      /// Exposed as a string through Order, not as a number, so any ordering taken from it follows
      /// whatever comparison the caller chooses.
      /// </summary>
      public static readonly string CollationOrder = "36";

      public const int LineCount = 185;

      /// <summary>
      /// Each group takes five consecutive slots: the line itself, then A, B, C and D, whose Descr
      /// texts are Taxpayer One, Taxpayer Two, Adjustments and Adjusted Federal Amounts. A group's
      /// base index is 5 × the number of groups before it. The leading zeros are only padding,
      /// since C# reads 000 to 099 as ordinary decimal literals, so 008 is eight.
      /// </summary>
      public static readonly ushort L7 = 000;
      public static readonly ushort L7A = 001;
      public static readonly ushort L7B = 002;
      public static readonly ushort L7C = 003;
      public static readonly ushort L7D = 004;
      public static readonly ushort L8 = 005;
      public static readonly ushort L8A = 006;
      public static readonly ushort L8B = 007;
      public static readonly ushort L8C = 008;
      public static readonly ushort L8D = 009;
      /// <summary>
      /// Subline 8a sits directly after its parent at slots 10 to 14. Every lettered subline pushes
      /// all later groups five slots further on.
      /// </summary>
      public static readonly ushort L8a = 010;
      public static readonly ushort L8aA = 011;
      public static readonly ushort L8aB = 012;
      public static readonly ushort L8aC = 013;
      public static readonly ushort L8aD = 014;
      public static readonly ushort L9 = 015;
      public static readonly ushort L9A = 016;
      public static readonly ushort L9B = 017;
      public static readonly ushort L9C = 018;
      public static readonly ushort L9D = 019;
      /// <summary>
      /// Subline 9a fills slots 20 to 24 and is the second of the five lettered groups that shift
      /// later indexes.
      /// </summary>
      public static readonly ushort L9a = 020;
      public static readonly ushort L9aA = 021;
      public static readonly ushort L9aB = 022;
      public static readonly ushort L9aC = 023;
      public static readonly ushort L9aD = 024;
      public static readonly ushort L10 = 025;
      public static readonly ushort L10A = 026;
      public static readonly ushort L10B = 027;
      public static readonly ushort L10C = 028;
      public static readonly ushort L10D = 029;
      public static readonly ushort L11 = 030;
      public static readonly ushort L11A = 031;
      public static readonly ushort L11B = 032;
      public static readonly ushort L11C = 033;
      public static readonly ushort L11D = 034;
      public static readonly ushort L12 = 035;
      public static readonly ushort L12A = 036;
      public static readonly ushort L12B = 037;
      public static readonly ushort L12C = 038;
      public static readonly ushort L12D = 039;
      public static readonly ushort L13 = 040;
      public static readonly ushort L13A = 041;
      public static readonly ushort L13B = 042;
      public static readonly ushort L13C = 043;
      public static readonly ushort L13D = 044;
      public static readonly ushort L14 = 045;
      public static readonly ushort L14A = 046;
      public static readonly ushort L14B = 047;
      public static readonly ushort L14C = 048;
      public static readonly ushort L14D = 049;
      public static readonly ushort L15 = 050;
      public static readonly ushort L15A = 051;
      public static readonly ushort L15B = 052;
      public static readonly ushort L15C = 053;
      public static readonly ushort L15D = 054;
      public static readonly ushort L15b = 055;
      public static readonly ushort L15bA = 056;
      public static readonly ushort L15bB = 057;
      public static readonly ushort L15bC = 058;
      public static readonly ushort L15bD = 059;
      public static readonly ushort L16 = 060;
      public static readonly ushort L16A = 061;
      public static readonly ushort L16B = 062;
      public static readonly ushort L16C = 063;
      public static readonly ushort L16D = 064;
      /// <summary>
      /// Subline 16b fills slots 65 to 69, the fourth lettered group.
      /// </summary>
      public static readonly ushort L16b = 065;
      public static readonly ushort L16bA = 066;
      public static readonly ushort L16bB = 067;
      public static readonly ushort L16bC = 068;
      public static readonly ushort L16bD = 069;
      public static readonly ushort L17 = 070;
      public static readonly ushort L17A = 071;
      public static readonly ushort L17B = 072;
      public static readonly ushort L17C = 073;
      public static readonly ushort L17D = 074;
      public static readonly ushort L18 = 075;
      public static readonly ushort L18A = 076;
      public static readonly ushort L18B = 077;
      public static readonly ushort L18C = 078;
      public static readonly ushort L18D = 079;
      public static readonly ushort L19 = 080;
      public static readonly ushort L19A = 081;
      public static readonly ushort L19B = 082;
      public static readonly ushort L19C = 083;
      public static readonly ushort L19D = 084;
      public static readonly ushort L20 = 085;
      public static readonly ushort L20A = 086;
      public static readonly ushort L20B = 087;
      public static readonly ushort L20C = 088;
      public static readonly ushort L20D = 089;
      public static readonly ushort L20b = 090;
      public static readonly ushort L20bA = 091;
      public static readonly ushort L20bB = 092;
      public static readonly ushort L20bC = 093;
      public static readonly ushort L20bD = 094;
      public static readonly ushort L21 = 095;
      public static readonly ushort L21A = 096;
      public static readonly ushort L21B = 097;
      public static readonly ushort L21C = 098;
      public static readonly ushort L21D = 099;
      public static readonly ushort L22 = 100;
      public static readonly ushort L22A = 101;
      public static readonly ushort L22B = 102;
      public static readonly ushort L22C = 103;
      public static readonly ushort L22D = 104;
      public static readonly ushort L23 = 105;
      public static readonly ushort L23A = 106;
      public static readonly ushort L23B = 107;
      public static readonly ushort L23C = 108;
      public static readonly ushort L23D = 109;
      public static readonly ushort L24 = 110;
      public static readonly ushort L24A = 111;
      public static readonly ushort L24B = 112;
      public static readonly ushort L24C = 113;
      public static readonly ushort L24D = 114;
      public static readonly ushort L25 = 115;
      public static readonly ushort L25A = 116;
      public static readonly ushort L25B = 117;
      public static readonly ushort L25C = 118;
      public static readonly ushort L25D = 119;
      public static readonly ushort L26 = 120;
      public static readonly ushort L26A = 121;
      public static readonly ushort L26B = 122;
      public static readonly ushort L26C = 123;
      public static readonly ushort L26D = 124;
      public static readonly ushort L27 = 125;
      public static readonly ushort L27A = 126;
      public static readonly ushort L27B = 127;
      public static readonly ushort L27C = 128;
      public static readonly ushort L27D = 129;
      public static readonly ushort L28 = 130;
      public static readonly ushort L28A = 131;
      public static readonly ushort L28B = 132;
      public static readonly ushort L28C = 133;
      public static readonly ushort L28D = 134;
      public static readonly ushort L29 = 135;
      public static readonly ushort L29A = 136;
      public static readonly ushort L29B = 137;
      public static readonly ushort L29C = 138;
      public static readonly ushort L29D = 139;
      public static readonly ushort L30 = 140;
      public static readonly ushort L30A = 141;
      public static readonly ushort L30B = 142;
      public static readonly ushort L30C = 143;
      public static readonly ushort L30D = 144;
      public static readonly ushort L31 = 145;
      public static readonly ushort L31A = 146;
      public static readonly ushort L31B = 147;
      public static readonly ushort L31C = 148;
      public static readonly ushort L31D = 149;
      public static readonly ushort L32 = 150;
      public static readonly ushort L32A = 151;
      public static readonly ushort L32B = 152;
      public static readonly ushort L32C = 153;
      public static readonly ushort L32D = 154;
      public static readonly ushort L33 = 155;
      public static readonly ushort L33A = 156;
      public static readonly ushort L33B = 157;
      public static readonly ushort L33C = 158;
      public static readonly ushort L33D = 159;
      public static readonly ushort L34 = 160;
      public static readonly ushort L34A = 161;
      public static readonly ushort L34B = 162;
      public static readonly ushort L34C = 163;
      public static readonly ushort L34D = 164;
      public static readonly ushort L35 = 165;
      public static readonly ushort L35A = 166;
      public static readonly ushort L35B = 167;
      public static readonly ushort L35C = 168;
      public static readonly ushort L35D = 169;
      public static readonly ushort L36 = 170;
      public static readonly ushort L36A = 171;
      public static readonly ushort L36B = 172;
      public static readonly ushort L36C = 173;
      public static readonly ushort L36D = 174;
      public static readonly ushort L37 = 175;
      public static readonly ushort L37A = 176;
      public static readonly ushort L37B = 177;
      public static readonly ushort L37C = 178;
      public static readonly ushort L37D = 179;
      public static readonly ushort L38 = 180;
      public static readonly ushort L38A = 181;
      public static readonly ushort L38B = 182;
      public static readonly ushort L38C = 183;
      public static readonly ushort L38D = 184;

      /// <summary>
      /// Descr is positional: entry i is the text for slot i, so its order must track the index
      /// constants exactly. Each group is a line text followed by the four column texts. The //
      /// markers show where numbered lines begin, and the lettered sublines follow their parent's
      /// five entries without a marker. The array is static, so every instance reads the same texts
      /// when building its lines. Dropping an entry would shift later texts, and Descr[L38D] would
      /// then throw IndexOutOfRangeException during construction.
      /// </summary>
      public static String[] Descr = new String[]
          {
            //7
            "Wages, salaries, tips, etc...",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            // 8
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
            // 9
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
            // 10
            "Taxable refunds, credits, offsets of state and local income taxes",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 11
            "Alimony received",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            // 12
            "Business income or (loss)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            // 13
            "Capital gain or (loss)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            // 14
            "Other gains or (losses)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            // 15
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
            // 16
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
            // 17
            "Rental real estate, royalties, partnerships, S corporations, trusts, etc",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 18
            "Farm income or (loss)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            // 19
            "Unemployment compensation",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 20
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
            // 21
            "Other income",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 22
            "Total. Combine line 7 through line 21 in column D.",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 23
            "Educator expenses. CAUTION: See instructions",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 24
            "Certain business expenses of reservists, performing artists, and fee-basis government officials",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 25
            "Health savings account deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 26
            "Moving expenses",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 27
            "One-half of self-employment tax",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 28
            "Self-employed SEP, SIMPLE, and qualified plans",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 29
            "Self-employed health insurance deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 30
            "Penalty on early withdrawal of savings",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 31
            "Alimony paid",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 32
            "IRA deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 33
            "Student loan interest deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 34
            "Tuition and fees deduction. CAUTION: See instructions",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 35
            "Domestic production activities deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 36
            "Add line 23 through line 35 in column D",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 37
            "Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",            
            // 38
            "Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts"            
          };

      /// <summary>
      /// Passes FormId and the value 2020, cast to short, to CTaxForm and does nothing else. In C#,
      /// instance field initializers run before the base constructor call, so mLines already holds
      /// its 185 zero-seeded lines when CTaxForm's constructor runs.
      /// </summary>
      public CaFsAdjWs()
          : base(FormId, (short)2020)
      {
      }

      #region Linage

      /// <summary>
      /// Each FormLine gets a label, the Descr text at the matching constant, and decimal.Zero as
      /// its starting amount. The label is the constant's name minus the leading L, so entry 11 is
      /// labeled "8aA" and takes Descr[11], "Taxpayer One". An entry's place in this list is its
      /// real array index, so the order must match the constants: inserting one early entry would
      /// make mLines[L38D] return the 38C object. The array is built per instance, so separate
      /// worksheets never share amounts.
      /// </summary>
      private FormLine[] mLines =
          {
              new FormLine("7",Descr[L7],decimal.Zero),
              new FormLine("7A",Descr[L7A],decimal.Zero),
              new FormLine("7B",Descr[L7B],decimal.Zero),
              new FormLine("7C",Descr[L7C],decimal.Zero),
              new FormLine("7D",Descr[L7D],decimal.Zero),
              new FormLine("8",Descr[L8],decimal.Zero),
              new FormLine("8A",Descr[L8A],decimal.Zero),
              new FormLine("8B",Descr[L8B],decimal.Zero),
              new FormLine("8C",Descr[L8C],decimal.Zero),
              new FormLine("8D",Descr[L8D],decimal.Zero),
              new FormLine("8a",Descr[L8a],decimal.Zero),
              new FormLine("8aA",Descr[L8aA],decimal.Zero),
              new FormLine("8aB",Descr[L8aB],decimal.Zero),
              new FormLine("8aC",Descr[L8aC],decimal.Zero),
              new FormLine("8aD",Descr[L8aD],decimal.Zero),
              new FormLine("9",Descr[L9],decimal.Zero),
              new FormLine("9A",Descr[L9A],decimal.Zero),
              new FormLine("9B",Descr[L9B],decimal.Zero),
              new FormLine("9C",Descr[L9C],decimal.Zero),
              new FormLine("9D",Descr[L9D],decimal.Zero),
              new FormLine("9a",Descr[L9a],decimal.Zero),
              new FormLine("9aA",Descr[L9aA],decimal.Zero),
              new FormLine("9aB",Descr[L9aB],decimal.Zero),
              new FormLine("9aC",Descr[L9aC],decimal.Zero),
              new FormLine("9aD",Descr[L9aD],decimal.Zero),
              new FormLine("10",Descr[L10],decimal.Zero),
              new FormLine("10A",Descr[L10A],decimal.Zero),
              new FormLine("10B",Descr[L10B],decimal.Zero),
              new FormLine("10C",Descr[L10C],decimal.Zero),
              new FormLine("10D",Descr[L10D],decimal.Zero),
              new FormLine("11",Descr[L11],decimal.Zero),
              new FormLine("11A",Descr[L11A],decimal.Zero),
              new FormLine("11B",Descr[L11B],decimal.Zero),
              new FormLine("11C",Descr[L11C],decimal.Zero),
              new FormLine("11D",Descr[L11D],decimal.Zero),
              new FormLine("12",Descr[L12],decimal.Zero),
              new FormLine("12A",Descr[L12A],decimal.Zero),
              new FormLine("12B",Descr[L12B],decimal.Zero),
              new FormLine("12C",Descr[L12C],decimal.Zero),
              new FormLine("12D",Descr[L12D],decimal.Zero),
              new FormLine("13",Descr[L13],decimal.Zero),
              new FormLine("13A",Descr[L13A],decimal.Zero),
              new FormLine("13B",Descr[L13B],decimal.Zero),
              new FormLine("13C",Descr[L13C],decimal.Zero),
              new FormLine("13D",Descr[L13D],decimal.Zero),
              new FormLine("14",Descr[L14],decimal.Zero),
              new FormLine("14A",Descr[L14A],decimal.Zero),
              new FormLine("14B",Descr[L14B],decimal.Zero),
              new FormLine("14C",Descr[L14C],decimal.Zero),
              new FormLine("14D",Descr[L14D],decimal.Zero),
              new FormLine("15",Descr[L15],decimal.Zero),
              new FormLine("15A",Descr[L15A],decimal.Zero),
              new FormLine("15B",Descr[L15B],decimal.Zero),
              new FormLine("15C",Descr[L15C],decimal.Zero),
              new FormLine("15D",Descr[L15D],decimal.Zero),
              new FormLine("15b",Descr[L15b],decimal.Zero),
              new FormLine("15bA",Descr[L15bA],decimal.Zero),
              new FormLine("15bB",Descr[L15bB],decimal.Zero),
              new FormLine("15bC",Descr[L15bC],decimal.Zero),
              new FormLine("15bD",Descr[L15bD],decimal.Zero),
              new FormLine("16",Descr[L16],decimal.Zero),
              new FormLine("16A",Descr[L16A],decimal.Zero),
              new FormLine("16B",Descr[L16B],decimal.Zero),
              new FormLine("16C",Descr[L16C],decimal.Zero),
              new FormLine("16D",Descr[L16D],decimal.Zero),
              new FormLine("16b",Descr[L16b],decimal.Zero),
              new FormLine("16bA",Descr[L16bA],decimal.Zero),
              new FormLine("16bB",Descr[L16bB],decimal.Zero),
              new FormLine("16bC",Descr[L16bC],decimal.Zero),
              new FormLine("16bD",Descr[L16bD],decimal.Zero),
              new FormLine("17",Descr[L17],decimal.Zero),
              new FormLine("17A",Descr[L17A],decimal.Zero),
              new FormLine("17B",Descr[L17B],decimal.Zero),
              new FormLine("17C",Descr[L17C],decimal.Zero),
              new FormLine("17D",Descr[L17D],decimal.Zero),
              new FormLine("18",Descr[L18],decimal.Zero),
              new FormLine("18A",Descr[L18A],decimal.Zero),
              new FormLine("18B",Descr[L18B],decimal.Zero),
              new FormLine("18C",Descr[L18C],decimal.Zero),
              new FormLine("18D",Descr[L18D],decimal.Zero),
              new FormLine("19",Descr[L19],decimal.Zero),
              new FormLine("19A",Descr[L19A],decimal.Zero),
              new FormLine("19B",Descr[L19B],decimal.Zero),
              new FormLine("19C",Descr[L19C],decimal.Zero),
              new FormLine("19D",Descr[L19D],decimal.Zero),
              new FormLine("20",Descr[L20],decimal.Zero),
              new FormLine("20A",Descr[L20A],decimal.Zero),
              new FormLine("20B",Descr[L20B],decimal.Zero),
              new FormLine("20C",Descr[L20C],decimal.Zero),
              new FormLine("20D",Descr[L20D],decimal.Zero),
              new FormLine("20b",Descr[L20b],decimal.Zero),
              new FormLine("20bA",Descr[L20bA],decimal.Zero),
              new FormLine("20bB",Descr[L20bB],decimal.Zero),
              new FormLine("20bC",Descr[L20bC],decimal.Zero),
              new FormLine("20bD",Descr[L20bD],decimal.Zero),
              new FormLine("21",Descr[L21],decimal.Zero),
              new FormLine("21A",Descr[L21A],decimal.Zero),
              new FormLine("21B",Descr[L21B],decimal.Zero),
              new FormLine("21C",Descr[L21C],decimal.Zero),
              new FormLine("21D",Descr[L21D],decimal.Zero),
              new FormLine("22",Descr[L22],decimal.Zero),
              new FormLine("22A",Descr[L22A],decimal.Zero),
              new FormLine("22B",Descr[L22B],decimal.Zero),
              new FormLine("22C",Descr[L22C],decimal.Zero),
              new FormLine("22D",Descr[L22D],decimal.Zero),
              new FormLine("23",Descr[L23],decimal.Zero),
              new FormLine("23A",Descr[L23A],decimal.Zero),
              new FormLine("23B",Descr[L23B],decimal.Zero),
              new FormLine("23C",Descr[L23C],decimal.Zero),
              new FormLine("23D",Descr[L23D],decimal.Zero),
              new FormLine("24",Descr[L24],decimal.Zero),
              new FormLine("24A",Descr[L24A],decimal.Zero),
              new FormLine("24B",Descr[L24B],decimal.Zero),
              new FormLine("24C",Descr[L24C],decimal.Zero),
              new FormLine("24D",Descr[L24D],decimal.Zero),
              new FormLine("25",Descr[L25],decimal.Zero),
              new FormLine("25A",Descr[L25A],decimal.Zero),
              new FormLine("25B",Descr[L25B],decimal.Zero),
              new FormLine("25C",Descr[L25C],decimal.Zero),
              new FormLine("25D",Descr[L25D],decimal.Zero),
              new FormLine("26",Descr[L26],decimal.Zero),
              new FormLine("26A",Descr[L26A],decimal.Zero),
              new FormLine("26B",Descr[L26B],decimal.Zero),
              new FormLine("26C",Descr[L26C],decimal.Zero),
              new FormLine("26D",Descr[L26D],decimal.Zero),
              new FormLine("27",Descr[L27],decimal.Zero),
              new FormLine("27A",Descr[L27A],decimal.Zero),
              new FormLine("27B",Descr[L27B],decimal.Zero),
              new FormLine("27C",Descr[L27C],decimal.Zero),
              new FormLine("27D",Descr[L27D],decimal.Zero),
              new FormLine("28",Descr[L28],decimal.Zero),
              new FormLine("28A",Descr[L28A],decimal.Zero),
              new FormLine("28B",Descr[L28B],decimal.Zero),
              new FormLine("28C",Descr[L28C],decimal.Zero),
              new FormLine("28D",Descr[L28D],decimal.Zero),
              new FormLine("29",Descr[L29],decimal.Zero),
              new FormLine("29A",Descr[L29A],decimal.Zero),
              new FormLine("29B",Descr[L29B],decimal.Zero),
              new FormLine("29C",Descr[L29C],decimal.Zero),
              new FormLine("29D",Descr[L29D],decimal.Zero),
              new FormLine("30",Descr[L30],decimal.Zero),
              new FormLine("30A",Descr[L30A],decimal.Zero),
              new FormLine("30B",Descr[L30B],decimal.Zero),
              new FormLine("30C",Descr[L30C],decimal.Zero),
              new FormLine("30D",Descr[L30D],decimal.Zero),
              new FormLine("31",Descr[L31],decimal.Zero),
              new FormLine("31A",Descr[L31A],decimal.Zero),
              new FormLine("31B",Descr[L31B],decimal.Zero),
              new FormLine("31C",Descr[L31C],decimal.Zero),
              new FormLine("31D",Descr[L31D],decimal.Zero),
              new FormLine("32",Descr[L32],decimal.Zero),
              new FormLine("32A",Descr[L32A],decimal.Zero),
              new FormLine("32B",Descr[L32B],decimal.Zero),
              new FormLine("32C",Descr[L32C],decimal.Zero),
              new FormLine("32D",Descr[L32D],decimal.Zero),
              new FormLine("33",Descr[L33],decimal.Zero),
              new FormLine("33A",Descr[L33A],decimal.Zero),
              new FormLine("33B",Descr[L33B],decimal.Zero),
              new FormLine("33C",Descr[L33C],decimal.Zero),
              new FormLine("33D",Descr[L33D],decimal.Zero),
              new FormLine("34",Descr[L34],decimal.Zero),
              new FormLine("34A",Descr[L34A],decimal.Zero),
              new FormLine("34B",Descr[L34B],decimal.Zero),
              new FormLine("34C",Descr[L34C],decimal.Zero),
              new FormLine("34D",Descr[L34D],decimal.Zero),
              new FormLine("35",Descr[L35],decimal.Zero),
              new FormLine("35A",Descr[L35A],decimal.Zero),
              new FormLine("35B",Descr[L35B],decimal.Zero),
              new FormLine("35C",Descr[L35C],decimal.Zero),
              new FormLine("35D",Descr[L35D],decimal.Zero),
              new FormLine("36",Descr[L36],decimal.Zero),
              new FormLine("36A",Descr[L36A],decimal.Zero),
              new FormLine("36B",Descr[L36B],decimal.Zero),
              new FormLine("36C",Descr[L36C],decimal.Zero),
              new FormLine("36D",Descr[L36D],decimal.Zero),
              new FormLine("37",Descr[L37],decimal.Zero),
              new FormLine("37A",Descr[L37A],decimal.Zero),
              new FormLine("37B",Descr[L37B],decimal.Zero),
              new FormLine("37C",Descr[L37C],decimal.Zero),
              new FormLine("37D",Descr[L37D],decimal.Zero),
              new FormLine("38",Descr[L38],decimal.Zero),
              new FormLine("38A",Descr[L38A],decimal.Zero),
              new FormLine("38B",Descr[L38B],decimal.Zero),
              new FormLine("38C",Descr[L38C],decimal.Zero),
              new FormLine("38D",Descr[L38D],decimal.Zero),            
          };

      #endregion Linage

      /// <summary>
      /// Returns the field itself rather than a copy, so writing an element's Value through this
      /// array changes the same amount the matching lineXX property reads.
      /// </summary>
      public override FormLine[] Lines
      {
          get { return this.mLines; }
      }

      /// <summary>
      /// Name, Type and Id each return a static string, so all instances report identical values.
      /// </summary>
      public override String Name
      {
          get { return FormName; }
      }

      public override String Type
      {
          get { return FormType; }
      }

      public override String Id
      {
          get { return FormId; }
      }

      /// <summary>
      /// Parent, Description, Number and Order have no override keyword. They belong to this class,
      /// and a call made through a CTaxForm-typed reference does not reach these bodies.
      /// </summary>
      public String Parent
      {
          get { return FormParent; }
      }

      public String Description
      {
          get { return FormDescr; }
      }

      public String Number
      {
          get { return FormNumber; }
      }

      /// <summary>
      /// Returns CollationOrder as text, "36", unchanged.
      /// </summary>
      public String Order
      {
          get { return CollationOrder; }
      }


		/// <summary>
		/// Every lineXX property follows this pattern. The getter reads the FormLine at the
		/// matching constant, here L7 = 0, and casts its Value to decimal. The setter stores into
		/// that same object, so the change shows in Lines at once. Before any assignment, each slot
		/// carries the decimal.Zero it was seeded with.
		/// </summary>
		public decimal line7
		{
			get{ return (decimal)this.mLines[L7].Value; }
			set{ this.mLines[L7].Value = value; }
		}
		public decimal line7A
		{
			get{ return (decimal)this.mLines[L7A].Value; }
			set{ this.mLines[L7A].Value = value; }
		}
		public decimal line7B
		{
			get{ return (decimal)this.mLines[L7B].Value; }
			set{ this.mLines[L7B].Value = value; }
		}
		public decimal line7C
		{
			get{ return (decimal)this.mLines[L7C].Value; }
			set{ this.mLines[L7C].Value = value; }
		}
		public decimal line7D
		{
			get{ return (decimal)this.mLines[L7D].Value; }
			set{ this.mLines[L7D].Value = value; }
		}
		/// <summary>
		/// The line8 accessors cover slots 5 to 9; line8D reads slot 9, the Adjusted Federal
		/// Amounts column for taxable interest.
		/// </summary>
		public decimal line8
		{
			get{ return (decimal)this.mLines[L8].Value; }
			set{ this.mLines[L8].Value = value; }
		}
		public decimal line8A
		{
			get{ return (decimal)this.mLines[L8A].Value; }
			set{ this.mLines[L8A].Value = value; }
		}
		public decimal line8B
		{
			get{ return (decimal)this.mLines[L8B].Value; }
			set{ this.mLines[L8B].Value = value; }
		}
		public decimal line8C
		{
			get{ return (decimal)this.mLines[L8C].Value; }
			set{ this.mLines[L8C].Value = value; }
		}
		public decimal line8D
		{
			get{ return (decimal)this.mLines[L8D].Value; }
			set{ this.mLines[L8D].Value = value; }
		}
		/// <summary>
		/// The line8a accessors use slots 10 to 14. They are distinct from line8A (slot 6) despite
		/// the similar names, which differ only in letter case.
		/// </summary>
		public decimal line8a
		{
			get{ return (decimal)this.mLines[L8a].Value; }
			set{ this.mLines[L8a].Value = value; }
		}
		public decimal line8aA
		{
			get{ return (decimal)this.mLines[L8aA].Value; }
			set{ this.mLines[L8aA].Value = value; }
		}
		public decimal line8aB
		{
			get{ return (decimal)this.mLines[L8aB].Value; }
			set{ this.mLines[L8aB].Value = value; }
		}
		public decimal line8aC
		{
			get{ return (decimal)this.mLines[L8aC].Value; }
			set{ this.mLines[L8aC].Value = value; }
		}
		public decimal line8aD
		{
			get{ return (decimal)this.mLines[L8aD].Value; }
			set{ this.mLines[L8aD].Value = value; }
		}
		/// <summary>
		/// The line9 accessors map to slots 15 to 19; line9B at 17 is the Taxpayer Two column.
		/// </summary>
		public decimal line9
		{
			get{ return (decimal)this.mLines[L9].Value; }
			set{ this.mLines[L9].Value = value; }
		}
		public decimal line9A
		{
			get{ return (decimal)this.mLines[L9A].Value; }
			set{ this.mLines[L9A].Value = value; }
		}
		public decimal line9B
		{
			get{ return (decimal)this.mLines[L9B].Value; }
			set{ this.mLines[L9B].Value = value; }
		}
		public decimal line9C
		{
			get{ return (decimal)this.mLines[L9C].Value; }
			set{ this.mLines[L9C].Value = value; }
		}
		public decimal line9D
		{
			get{ return (decimal)this.mLines[L9D].Value; }
			set{ this.mLines[L9D].Value = value; }
		}
		/// <summary>
		/// The line9a accessors read slots 20 to 24, while line9A is slot 16. Case alone separates
		/// the subline from the column.
		/// </summary>
		public decimal line9a
		{
			get{ return (decimal)this.mLines[L9a].Value; }
			set{ this.mLines[L9a].Value = value; }
		}
		public decimal line9aA
		{
			get{ return (decimal)this.mLines[L9aA].Value; }
			set{ this.mLines[L9aA].Value = value; }
		}
		public decimal line9aB
		{
			get{ return (decimal)this.mLines[L9aB].Value; }
			set{ this.mLines[L9aB].Value = value; }
		}
		public decimal line9aC
		{
			get{ return (decimal)this.mLines[L9aC].Value; }
			set{ this.mLines[L9aC].Value = value; }
		}
		public decimal line9aD
		{
			get{ return (decimal)this.mLines[L9aD].Value; }
			set{ this.mLines[L9aD].Value = value; }
		}
		/// <summary>
		/// The line10 accessors span slots 25 to 29. Setting line10C writes slot 28 only; column D
		/// is not updated from it.
		/// </summary>
		public decimal line10
		{
			get{ return (decimal)this.mLines[L10].Value; }
			set{ this.mLines[L10].Value = value; }
		}
		public decimal line10A
		{
			get{ return (decimal)this.mLines[L10A].Value; }
			set{ this.mLines[L10A].Value = value; }
		}
		public decimal line10B
		{
			get{ return (decimal)this.mLines[L10B].Value; }
			set{ this.mLines[L10B].Value = value; }
		}
		public decimal line10C
		{
			get{ return (decimal)this.mLines[L10C].Value; }
			set{ this.mLines[L10C].Value = value; }
		}
		public decimal line10D
		{
			get{ return (decimal)this.mLines[L10D].Value; }
			set{ this.mLines[L10D].Value = value; }
		}
		/// <summary>
		/// The line11 accessors use slots 30 to 34, each reading and writing one FormLine
		/// independently.
		/// </summary>
		public decimal line11
		{
			get{ return (decimal)this.mLines[L11].Value; }
			set{ this.mLines[L11].Value = value; }
		}
		public decimal line11A
		{
			get{ return (decimal)this.mLines[L11A].Value; }
			set{ this.mLines[L11A].Value = value; }
		}
		public decimal line11B
		{
			get{ return (decimal)this.mLines[L11B].Value; }
			set{ this.mLines[L11B].Value = value; }
		}
		public decimal line11C
		{
			get{ return (decimal)this.mLines[L11C].Value; }
			set{ this.mLines[L11C].Value = value; }
		}
		public decimal line11D
		{
			get{ return (decimal)this.mLines[L11D].Value; }
			set{ this.mLines[L11D].Value = value; }
		}
		/// <summary>
		/// The line12 accessors cover slots 35 to 39. A negative value assigned to line12A is
		/// stored as given.
		/// </summary>
		public decimal line12
		{
			get{ return (decimal)this.mLines[L12].Value; }
			set{ this.mLines[L12].Value = value; }
		}
		public decimal line12A
		{
			get{ return (decimal)this.mLines[L12A].Value; }
			set{ this.mLines[L12A].Value = value; }
		}
		public decimal line12B
		{
			get{ return (decimal)this.mLines[L12B].Value; }
			set{ this.mLines[L12B].Value = value; }
		}
		public decimal line12C
		{
			get{ return (decimal)this.mLines[L12C].Value; }
			set{ this.mLines[L12C].Value = value; }
		}
		public decimal line12D
		{
			get{ return (decimal)this.mLines[L12D].Value; }
			set{ this.mLines[L12D].Value = value; }
		}
		/// <summary>
		/// The line13 accessors map to slots 40 to 44; line13D is slot 44.
		/// </summary>
		public decimal line13
		{
			get{ return (decimal)this.mLines[L13].Value; }
			set{ this.mLines[L13].Value = value; }
		}
		public decimal line13A
		{
			get{ return (decimal)this.mLines[L13A].Value; }
			set{ this.mLines[L13A].Value = value; }
		}
		public decimal line13B
		{
			get{ return (decimal)this.mLines[L13B].Value; }
			set{ this.mLines[L13B].Value = value; }
		}
		public decimal line13C
		{
			get{ return (decimal)this.mLines[L13C].Value; }
			set{ this.mLines[L13C].Value = value; }
		}
		public decimal line13D
		{
			get{ return (decimal)this.mLines[L13D].Value; }
			set{ this.mLines[L13D].Value = value; }
		}
		/// <summary>
		/// The line14 accessors span slots 45 to 49 and end the run before the 15 and 15b pair.
		/// </summary>
		public decimal line14
		{
			get{ return (decimal)this.mLines[L14].Value; }
			set{ this.mLines[L14].Value = value; }
		}
		public decimal line14A
		{
			get{ return (decimal)this.mLines[L14A].Value; }
			set{ this.mLines[L14A].Value = value; }
		}
		public decimal line14B
		{
			get{ return (decimal)this.mLines[L14B].Value; }
			set{ this.mLines[L14B].Value = value; }
		}
		public decimal line14C
		{
			get{ return (decimal)this.mLines[L14C].Value; }
			set{ this.mLines[L14C].Value = value; }
		}
		public decimal line14D
		{
			get{ return (decimal)this.mLines[L14D].Value; }
			set{ this.mLines[L14D].Value = value; }
		}
		/// <summary>
		/// The line15 accessors use slots 50 to 54; line15A is slot 51, separate from line15bA at
		/// 56.
		/// </summary>
		public decimal line15
		{
			get{ return (decimal)this.mLines[L15].Value; }
			set{ this.mLines[L15].Value = value; }
		}
		public decimal line15A
		{
			get{ return (decimal)this.mLines[L15A].Value; }
			set{ this.mLines[L15A].Value = value; }
		}
		public decimal line15B
		{
			get{ return (decimal)this.mLines[L15B].Value; }
			set{ this.mLines[L15B].Value = value; }
		}
		public decimal line15C
		{
			get{ return (decimal)this.mLines[L15C].Value; }
			set{ this.mLines[L15C].Value = value; }
		}
		public decimal line15D
		{
			get{ return (decimal)this.mLines[L15D].Value; }
			set{ this.mLines[L15D].Value = value; }
		}
		/// <summary>
		/// The line15b accessors cover slots 55 to 59, five past the matching line15 members.
		/// </summary>
		public decimal line15b
		{
			get{ return (decimal)this.mLines[L15b].Value; }
			set{ this.mLines[L15b].Value = value; }
		}
		public decimal line15bA
		{
			get{ return (decimal)this.mLines[L15bA].Value; }
			set{ this.mLines[L15bA].Value = value; }
		}
		public decimal line15bB
		{
			get{ return (decimal)this.mLines[L15bB].Value; }
			set{ this.mLines[L15bB].Value = value; }
		}
		public decimal line15bC
		{
			get{ return (decimal)this.mLines[L15bC].Value; }
			set{ this.mLines[L15bC].Value = value; }
		}
		public decimal line15bD
		{
			get{ return (decimal)this.mLines[L15bD].Value; }
			set{ this.mLines[L15bD].Value = value; }
		}
		/// <summary>
		/// The line16 accessors map to slots 60 to 64.
		/// </summary>
		public decimal line16
		{
			get{ return (decimal)this.mLines[L16].Value; }
			set{ this.mLines[L16].Value = value; }
		}
		public decimal line16A
		{
			get{ return (decimal)this.mLines[L16A].Value; }
			set{ this.mLines[L16A].Value = value; }
		}
		public decimal line16B
		{
			get{ return (decimal)this.mLines[L16B].Value; }
			set{ this.mLines[L16B].Value = value; }
		}
		public decimal line16C
		{
			get{ return (decimal)this.mLines[L16C].Value; }
			set{ this.mLines[L16C].Value = value; }
		}
		public decimal line16D
		{
			get{ return (decimal)this.mLines[L16D].Value; }
			set{ this.mLines[L16D].Value = value; }
		}
		/// <summary>
		/// The line16b accessors read slots 65 to 69; line16bD is 69, five past line16D at 64.
		/// </summary>
		public decimal line16b
		{
			get{ return (decimal)this.mLines[L16b].Value; }
			set{ this.mLines[L16b].Value = value; }
		}
		public decimal line16bA
		{
			get{ return (decimal)this.mLines[L16bA].Value; }
			set{ this.mLines[L16bA].Value = value; }
		}
		public decimal line16bB
		{
			get{ return (decimal)this.mLines[L16bB].Value; }
			set{ this.mLines[L16bB].Value = value; }
		}
		public decimal line16bC
		{
			get{ return (decimal)this.mLines[L16bC].Value; }
			set{ this.mLines[L16bC].Value = value; }
		}
		public decimal line16bD
		{
			get{ return (decimal)this.mLines[L16bD].Value; }
			set{ this.mLines[L16bD].Value = value; }
		}
		/// <summary>
		/// The line17 accessors span slots 70 to 74.
		/// </summary>
		public decimal line17
		{
			get{ return (decimal)this.mLines[L17].Value; }
			set{ this.mLines[L17].Value = value; }
		}
		public decimal line17A
		{
			get{ return (decimal)this.mLines[L17A].Value; }
			set{ this.mLines[L17A].Value = value; }
		}
		public decimal line17B
		{
			get{ return (decimal)this.mLines[L17B].Value; }
			set{ this.mLines[L17B].Value = value; }
		}
		public decimal line17C
		{
			get{ return (decimal)this.mLines[L17C].Value; }
			set{ this.mLines[L17C].Value = value; }
		}
		public decimal line17D
		{
			get{ return (decimal)this.mLines[L17D].Value; }
			set{ this.mLines[L17D].Value = value; }
		}
		/// <summary>
		/// The line18 accessors use slots 75 to 79, another plain group with no subline.
		/// </summary>
		public decimal line18
		{
			get{ return (decimal)this.mLines[L18].Value; }
			set{ this.mLines[L18].Value = value; }
		}
		public decimal line18A
		{
			get{ return (decimal)this.mLines[L18A].Value; }
			set{ this.mLines[L18A].Value = value; }
		}
		public decimal line18B
		{
			get{ return (decimal)this.mLines[L18B].Value; }
			set{ this.mLines[L18B].Value = value; }
		}
		public decimal line18C
		{
			get{ return (decimal)this.mLines[L18C].Value; }
			set{ this.mLines[L18C].Value = value; }
		}
		public decimal line18D
		{
			get{ return (decimal)this.mLines[L18D].Value; }
			set{ this.mLines[L18D].Value = value; }
		}
		/// <summary>
		/// The line19 accessors cover slots 80 to 84; line19C is slot 83.
		/// </summary>
		public decimal line19
		{
			get{ return (decimal)this.mLines[L19].Value; }
			set{ this.mLines[L19].Value = value; }
		}
		public decimal line19A
		{
			get{ return (decimal)this.mLines[L19A].Value; }
			set{ this.mLines[L19A].Value = value; }
		}
		public decimal line19B
		{
			get{ return (decimal)this.mLines[L19B].Value; }
			set{ this.mLines[L19B].Value = value; }
		}
		public decimal line19C
		{
			get{ return (decimal)this.mLines[L19C].Value; }
			set{ this.mLines[L19C].Value = value; }
		}
		public decimal line19D
		{
			get{ return (decimal)this.mLines[L19D].Value; }
			set{ this.mLines[L19D].Value = value; }
		}
		/// <summary>
		/// The line20 accessors map to slots 85 to 89 and precede the last lettered group.
		/// </summary>
		public decimal line20
		{
			get{ return (decimal)this.mLines[L20].Value; }
			set{ this.mLines[L20].Value = value; }
		}
		public decimal line20A
		{
			get{ return (decimal)this.mLines[L20A].Value; }
			set{ this.mLines[L20A].Value = value; }
		}
		public decimal line20B
		{
			get{ return (decimal)this.mLines[L20B].Value; }
			set{ this.mLines[L20B].Value = value; }
		}
		public decimal line20C
		{
			get{ return (decimal)this.mLines[L20C].Value; }
			set{ this.mLines[L20C].Value = value; }
		}
		public decimal line20D
		{
			get{ return (decimal)this.mLines[L20D].Value; }
			set{ this.mLines[L20D].Value = value; }
		}
		/// <summary>
		/// The line20b accessors use slots 90 to 94. Past this group, a line's base slot is 5 ×
		/// (line − 2).
		/// </summary>
		public decimal line20b
		{
			get{ return (decimal)this.mLines[L20b].Value; }
			set{ this.mLines[L20b].Value = value; }
		}
		public decimal line20bA
		{
			get{ return (decimal)this.mLines[L20bA].Value; }
			set{ this.mLines[L20bA].Value = value; }
		}
		public decimal line20bB
		{
			get{ return (decimal)this.mLines[L20bB].Value; }
			set{ this.mLines[L20bB].Value = value; }
		}
		public decimal line20bC
		{
			get{ return (decimal)this.mLines[L20bC].Value; }
			set{ this.mLines[L20bC].Value = value; }
		}
		public decimal line20bD
		{
			get{ return (decimal)this.mLines[L20bD].Value; }
			set{ this.mLines[L20bD].Value = value; }
		}
		/// <summary>
		/// The line21 accessors span slots 95 to 99; for example, line21D = 95 + 4 = 99.
		/// </summary>
		public decimal line21
		{
			get{ return (decimal)this.mLines[L21].Value; }
			set{ this.mLines[L21].Value = value; }
		}
		public decimal line21A
		{
			get{ return (decimal)this.mLines[L21A].Value; }
			set{ this.mLines[L21A].Value = value; }
		}
		public decimal line21B
		{
			get{ return (decimal)this.mLines[L21B].Value; }
			set{ this.mLines[L21B].Value = value; }
		}
		public decimal line21C
		{
			get{ return (decimal)this.mLines[L21C].Value; }
			set{ this.mLines[L21C].Value = value; }
		}
		public decimal line21D
		{
			get{ return (decimal)this.mLines[L21D].Value; }
			set{ this.mLines[L21D].Value = value; }
		}
		/// <summary>
		/// The line22 accessors cover slots 100 to 104. Reading line22D after changing line7D to
		/// line21D returns whatever was last stored in slot 104, not a fresh sum.
		/// </summary>
		public decimal line22
		{
			get{ return (decimal)this.mLines[L22].Value; }
			set{ this.mLines[L22].Value = value; }
		}
		public decimal line22A
		{
			get{ return (decimal)this.mLines[L22A].Value; }
			set{ this.mLines[L22A].Value = value; }
		}
		public decimal line22B
		{
			get{ return (decimal)this.mLines[L22B].Value; }
			set{ this.mLines[L22B].Value = value; }
		}
		public decimal line22C
		{
			get{ return (decimal)this.mLines[L22C].Value; }
			set{ this.mLines[L22C].Value = value; }
		}
		public decimal line22D
		{
			get{ return (decimal)this.mLines[L22D].Value; }
			set{ this.mLines[L22D].Value = value; }
		}
		/// <summary>
		/// The line23 accessors map to slots 105 to 109, the first deduction group.
		/// </summary>
		public decimal line23
		{
			get{ return (decimal)this.mLines[L23].Value; }
			set{ this.mLines[L23].Value = value; }
		}
		public decimal line23A
		{
			get{ return (decimal)this.mLines[L23A].Value; }
			set{ this.mLines[L23A].Value = value; }
		}
		public decimal line23B
		{
			get{ return (decimal)this.mLines[L23B].Value; }
			set{ this.mLines[L23B].Value = value; }
		}
		public decimal line23C
		{
			get{ return (decimal)this.mLines[L23C].Value; }
			set{ this.mLines[L23C].Value = value; }
		}
		public decimal line23D
		{
			get{ return (decimal)this.mLines[L23D].Value; }
			set{ this.mLines[L23D].Value = value; }
		}
		/// <summary>
		/// The line24 accessors use slots 110 to 114.
		/// </summary>
		public decimal line24
		{
			get{ return (decimal)this.mLines[L24].Value; }
			set{ this.mLines[L24].Value = value; }
		}
		public decimal line24A
		{
			get{ return (decimal)this.mLines[L24A].Value; }
			set{ this.mLines[L24A].Value = value; }
		}
		public decimal line24B
		{
			get{ return (decimal)this.mLines[L24B].Value; }
			set{ this.mLines[L24B].Value = value; }
		}
		public decimal line24C
		{
			get{ return (decimal)this.mLines[L24C].Value; }
			set{ this.mLines[L24C].Value = value; }
		}
		public decimal line24D
		{
			get{ return (decimal)this.mLines[L24D].Value; }
			set{ this.mLines[L24D].Value = value; }
		}
		/// <summary>
		/// The line25 accessors cover slots 115 to 119; line25C is slot 118.
		/// </summary>
		public decimal line25
		{
			get{ return (decimal)this.mLines[L25].Value; }
			set{ this.mLines[L25].Value = value; }
		}
		public decimal line25A
		{
			get{ return (decimal)this.mLines[L25A].Value; }
			set{ this.mLines[L25A].Value = value; }
		}
		public decimal line25B
		{
			get{ return (decimal)this.mLines[L25B].Value; }
			set{ this.mLines[L25B].Value = value; }
		}
		public decimal line25C
		{
			get{ return (decimal)this.mLines[L25C].Value; }
			set{ this.mLines[L25C].Value = value; }
		}
		public decimal line25D
		{
			get{ return (decimal)this.mLines[L25D].Value; }
			set{ this.mLines[L25D].Value = value; }
		}
		/// <summary>
		/// The line26 accessors span slots 120 to 124.
		/// </summary>
		public decimal line26
		{
			get{ return (decimal)this.mLines[L26].Value; }
			set{ this.mLines[L26].Value = value; }
		}
		public decimal line26A
		{
			get{ return (decimal)this.mLines[L26A].Value; }
			set{ this.mLines[L26A].Value = value; }
		}
		public decimal line26B
		{
			get{ return (decimal)this.mLines[L26B].Value; }
			set{ this.mLines[L26B].Value = value; }
		}
		public decimal line26C
		{
			get{ return (decimal)this.mLines[L26C].Value; }
			set{ this.mLines[L26C].Value = value; }
		}
		public decimal line26D
		{
			get{ return (decimal)this.mLines[L26D].Value; }
			set{ this.mLines[L26D].Value = value; }
		}
		/// <summary>
		/// The line27 accessors map to slots 125 to 129.
		/// </summary>
		public decimal line27
		{
			get{ return (decimal)this.mLines[L27].Value; }
			set{ this.mLines[L27].Value = value; }
		}
		public decimal line27A
		{
			get{ return (decimal)this.mLines[L27A].Value; }
			set{ this.mLines[L27A].Value = value; }
		}
		public decimal line27B
		{
			get{ return (decimal)this.mLines[L27B].Value; }
			set{ this.mLines[L27B].Value = value; }
		}
		public decimal line27C
		{
			get{ return (decimal)this.mLines[L27C].Value; }
			set{ this.mLines[L27C].Value = value; }
		}
		public decimal line27D
		{
			get{ return (decimal)this.mLines[L27D].Value; }
			set{ this.mLines[L27D].Value = value; }
		}
		/// <summary>
		/// The line28 accessors use slots 130 to 134; line28B reads 132.
		/// </summary>
		public decimal line28
		{
			get{ return (decimal)this.mLines[L28].Value; }
			set{ this.mLines[L28].Value = value; }
		}
		public decimal line28A
		{
			get{ return (decimal)this.mLines[L28A].Value; }
			set{ this.mLines[L28A].Value = value; }
		}
		public decimal line28B
		{
			get{ return (decimal)this.mLines[L28B].Value; }
			set{ this.mLines[L28B].Value = value; }
		}
		public decimal line28C
		{
			get{ return (decimal)this.mLines[L28C].Value; }
			set{ this.mLines[L28C].Value = value; }
		}
		public decimal line28D
		{
			get{ return (decimal)this.mLines[L28D].Value; }
			set{ this.mLines[L28D].Value = value; }
		}
		/// <summary>
		/// The line29 accessors cover slots 135 to 139.
		/// </summary>
		public decimal line29
		{
			get{ return (decimal)this.mLines[L29].Value; }
			set{ this.mLines[L29].Value = value; }
		}
		public decimal line29A
		{
			get{ return (decimal)this.mLines[L29A].Value; }
			set{ this.mLines[L29A].Value = value; }
		}
		public decimal line29B
		{
			get{ return (decimal)this.mLines[L29B].Value; }
			set{ this.mLines[L29B].Value = value; }
		}
		public decimal line29C
		{
			get{ return (decimal)this.mLines[L29C].Value; }
			set{ this.mLines[L29C].Value = value; }
		}
		public decimal line29D
		{
			get{ return (decimal)this.mLines[L29D].Value; }
			set{ this.mLines[L29D].Value = value; }
		}
		/// <summary>
		/// The line30 accessors span slots 140 to 144.
		/// </summary>
		public decimal line30
		{
			get{ return (decimal)this.mLines[L30].Value; }
			set{ this.mLines[L30].Value = value; }
		}
		public decimal line30A
		{
			get{ return (decimal)this.mLines[L30A].Value; }
			set{ this.mLines[L30A].Value = value; }
		}
		public decimal line30B
		{
			get{ return (decimal)this.mLines[L30B].Value; }
			set{ this.mLines[L30B].Value = value; }
		}
		public decimal line30C
		{
			get{ return (decimal)this.mLines[L30C].Value; }
			set{ this.mLines[L30C].Value = value; }
		}
		public decimal line30D
		{
			get{ return (decimal)this.mLines[L30D].Value; }
			set{ this.mLines[L30D].Value = value; }
		}
		/// <summary>
		/// The line31 accessors map to slots 145 to 149; line31D is slot 149.
		/// </summary>
		public decimal line31
		{
			get{ return (decimal)this.mLines[L31].Value; }
			set{ this.mLines[L31].Value = value; }
		}
		public decimal line31A
		{
			get{ return (decimal)this.mLines[L31A].Value; }
			set{ this.mLines[L31A].Value = value; }
		}
		public decimal line31B
		{
			get{ return (decimal)this.mLines[L31B].Value; }
			set{ this.mLines[L31B].Value = value; }
		}
		public decimal line31C
		{
			get{ return (decimal)this.mLines[L31C].Value; }
			set{ this.mLines[L31C].Value = value; }
		}
		public decimal line31D
		{
			get{ return (decimal)this.mLines[L31D].Value; }
			set{ this.mLines[L31D].Value = value; }
		}
		/// <summary>
		/// The line32 accessors use slots 150 to 154.
		/// </summary>
		public decimal line32
		{
			get{ return (decimal)this.mLines[L32].Value; }
			set{ this.mLines[L32].Value = value; }
		}
		public decimal line32A
		{
			get{ return (decimal)this.mLines[L32A].Value; }
			set{ this.mLines[L32A].Value = value; }
		}
		public decimal line32B
		{
			get{ return (decimal)this.mLines[L32B].Value; }
			set{ this.mLines[L32B].Value = value; }
		}
		public decimal line32C
		{
			get{ return (decimal)this.mLines[L32C].Value; }
			set{ this.mLines[L32C].Value = value; }
		}
		public decimal line32D
		{
			get{ return (decimal)this.mLines[L32D].Value; }
			set{ this.mLines[L32D].Value = value; }
		}
		/// <summary>
		/// The line33 accessors cover slots 155 to 159.
		/// </summary>
		public decimal line33
		{
			get{ return (decimal)this.mLines[L33].Value; }
			set{ this.mLines[L33].Value = value; }
		}
		public decimal line33A
		{
			get{ return (decimal)this.mLines[L33A].Value; }
			set{ this.mLines[L33A].Value = value; }
		}
		public decimal line33B
		{
			get{ return (decimal)this.mLines[L33B].Value; }
			set{ this.mLines[L33B].Value = value; }
		}
		public decimal line33C
		{
			get{ return (decimal)this.mLines[L33C].Value; }
			set{ this.mLines[L33C].Value = value; }
		}
		public decimal line33D
		{
			get{ return (decimal)this.mLines[L33D].Value; }
			set{ this.mLines[L33D].Value = value; }
		}
		/// <summary>
		/// The line34 accessors span slots 160 to 164; line34A is 161.
		/// </summary>
		public decimal line34
		{
			get{ return (decimal)this.mLines[L34].Value; }
			set{ this.mLines[L34].Value = value; }
		}
		public decimal line34A
		{
			get{ return (decimal)this.mLines[L34A].Value; }
			set{ this.mLines[L34A].Value = value; }
		}
		public decimal line34B
		{
			get{ return (decimal)this.mLines[L34B].Value; }
			set{ this.mLines[L34B].Value = value; }
		}
		public decimal line34C
		{
			get{ return (decimal)this.mLines[L34C].Value; }
			set{ this.mLines[L34C].Value = value; }
		}
		public decimal line34D
		{
			get{ return (decimal)this.mLines[L34D].Value; }
			set{ this.mLines[L34D].Value = value; }
		}
		/// <summary>
		/// The line35 accessors map to slots 165 to 169, the last group of the deduction run.
		/// </summary>
		public decimal line35
		{
			get{ return (decimal)this.mLines[L35].Value; }
			set{ this.mLines[L35].Value = value; }
		}
		public decimal line35A
		{
			get{ return (decimal)this.mLines[L35A].Value; }
			set{ this.mLines[L35A].Value = value; }
		}
		public decimal line35B
		{
			get{ return (decimal)this.mLines[L35B].Value; }
			set{ this.mLines[L35B].Value = value; }
		}
		public decimal line35C
		{
			get{ return (decimal)this.mLines[L35C].Value; }
			set{ this.mLines[L35C].Value = value; }
		}
		public decimal line35D
		{
			get{ return (decimal)this.mLines[L35D].Value; }
			set{ this.mLines[L35D].Value = value; }
		}
		public decimal line36
		{
			get{ return (decimal)this.mLines[L36].Value; }
			set{ this.mLines[L36].Value = value; }
		}
		public decimal line36A
		{
			get{ return (decimal)this.mLines[L36A].Value; }
			set{ this.mLines[L36A].Value = value; }
		}
		public decimal line36B
		{
			get{ return (decimal)this.mLines[L36B].Value; }
			set{ this.mLines[L36B].Value = value; }
		}
		public decimal line36C
		{
			get{ return (decimal)this.mLines[L36C].Value; }
			set{ this.mLines[L36C].Value = value; }
		}
		public decimal line36D
		{
			get{ return (decimal)this.mLines[L36D].Value; }
			set{ this.mLines[L36D].Value = value; }
		}
		public decimal line37
		{
			get{ return (decimal)this.mLines[L37].Value; }
			set{ this.mLines[L37].Value = value; }
		}
		public decimal line37A
		{
			get{ return (decimal)this.mLines[L37A].Value; }
			set{ this.mLines[L37A].Value = value; }
		}
		public decimal line37B
		{
			get{ return (decimal)this.mLines[L37B].Value; }
			set{ this.mLines[L37B].Value = value; }
		}
		public decimal line37C
		{
			get{ return (decimal)this.mLines[L37C].Value; }
			set{ this.mLines[L37C].Value = value; }
		}
		public decimal line37D
		{
			get{ return (decimal)this.mLines[L37D].Value; }
			set{ this.mLines[L37D].Value = value; }
		}
		/// <summary>
		/// The line38 accessors map to slots 180 to 184. line38D reads the highest index, 184, the
		/// final element of mLines.
		/// </summary>
		public decimal line38
		{
			get{ return (decimal)this.mLines[L38].Value; }
			set{ this.mLines[L38].Value = value; }
		}
		public decimal line38A
		{
			get{ return (decimal)this.mLines[L38A].Value; }
			set{ this.mLines[L38A].Value = value; }
		}
		public decimal line38B
		{
			get{ return (decimal)this.mLines[L38B].Value; }
			set{ this.mLines[L38B].Value = value; }
		}
		public decimal line38C
		{
			get{ return (decimal)this.mLines[L38C].Value; }
			set{ this.mLines[L38C].Value = value; }
		}
		public decimal line38D
		{
			get{ return (decimal)this.mLines[L38D].Value; }
			set{ this.mLines[L38D].Value = value; }
		}

}}

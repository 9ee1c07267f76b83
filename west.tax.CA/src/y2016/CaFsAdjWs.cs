/*
 * Models a worksheet that adjusts federal income and deduction amounts for a California
 * filing-status change as one flat array of 185 FormLine entries, five per worksheet line: the
 * line itself, then columns A to D, which the Descr labels call Taxpayer One, Taxpayer Two,
 * Adjustments and Adjusted Federal Amounts. Every UInt16 constant is a fixed position shared by
 * the Descr label array and the mLines array, and each lineNN property reads or writes
 * FormLine.Value at that position. The static Form strings feed the identity properties, and the
 * constructor hands the id and the year 2016 to CTaxForm. Nothing here computes a total: every
 * amount, including the combined and subtracted lines, arrives through a setter or through the
 * array that Lines returns.
 */
using System;

namespace west.tax.state.ca.y2016
{
  /// <summary>
  /// Runtime serializers that honour this attribute write instance fields, so each worksheet's
  /// mLines array is written with the object, while the static labels and index constants are not.
  /// Those serializers also require FormLine to be serializable.
  /// </summary>
  [Serializable]
  public class CaFsAdjWs : CTaxForm
  {
    /// <summary>
    /// The Id override returns this value. The constructor passes the same text to the base as a
    /// separate literal, so renaming one without the other makes the base and Id report different
    /// identifiers.
    /// </summary>
    public static readonly String FormId = "CaFsAdjWs";
    /// <summary>
    /// The Type override returns this kind string, and it is the same for every instance because it
    /// is static.
    /// </summary>
    public static readonly String FormType = "worksheet";
    /// <summary>
    /// The two literals join into one name when the type initializes. The Name override returns the
    /// result unchanged.
    /// </summary>
    public static readonly String FormName = "California Filing Status " +
      "Adjustments Worksheet";
    /// <summary>
    /// Only the non-virtual Number property exposes this value. It is reachable through a CaFsAdjWs
    /// reference and is not returned through a CTaxForm reference.
    /// </summary>
    public static readonly String FormNumber = "540";
    /// <summary>
    /// The Description property returns this string unchanged, and no other member of the class
    /// reads it.
    /// </summary>
    public static readonly String FormDescr = "";
    /// <summary>
    /// The Parent property returns this string unchanged, and no other member of the class reads
    /// it.
    /// </summary>
    public static readonly String FormParent = "";
    /// <summary>
    /// The value is held as text, not as a number, and the Order property returns it unchanged.
    /// </summary>
    public static readonly String CollationOrder = "33";
    public static readonly UInt16 L7 = 0;
    /// <summary>
    /// A suffix of A, B, C or D adds an offset of 1, 2, 3 or 4 to the group's base. According to
    /// Descr, A and B hold each taxpayer's figure, C holds the adjustment and D holds the adjusted
    /// federal amount.
    /// </summary>
    public static readonly UInt16 L7A = 1;
    public static readonly UInt16 L7B = 2;
    public static readonly UInt16 L7C = 3;
    public static readonly UInt16 L7D = 4;
    public static readonly UInt16 L8 = 5;
    public static readonly UInt16 L8A = 6;
    public static readonly UInt16 L8B = 7;
    public static readonly UInt16 L8C = 8;
    public static readonly UInt16 L8D = 9;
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
    /// <summary>
    /// 9a is the fifth group, so its base is 4 × 5 = 20, and L9aC = 20 + 3 = 23. As with 8a, only
    /// letter case separates it from L9A at 16.
    /// </summary>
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
    public static readonly UInt16 L38 = 180;
    public static readonly UInt16 L38A = 181;
    public static readonly UInt16 L38B = 182;
    public static readonly UInt16 L38C = 183;
    /// <summary>
    /// As the highest slot, 184 is LineCount minus one. A new group would have to start at 185, and
    /// both arrays and LineCount would need to grow by five.
    /// </summary>
    public static readonly UInt16 L38D = 184;
    public static String[] Descr = new String[]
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
      "Total. Subtract line 36 from line 22 in column D. Enter the amount here" +
      " and on Form 540, 540A, or 540NR (Long and Short), line 13",
      "Taxpayer One",
      "Taxpayer Two",
      "Adjustments",
      "Adjusted Federal Amounts",
      "Federal itemized deductions. Add the amounts on each taxpayer's " +
      "federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. " +
      "Enter the amount here and on line 38, Schedule CA (540)",
      "Taxpayer One",
      "Taxpayer Two",
      "Adjustments",
      "Adjusted Federal Amounts",
    };
    /// <summary>
    /// In C#, instance field initializers run before the base constructor, so mLines is already
    /// filled when base(...) executes, even if the base touches Lines. The literal matches FormId
    /// but is not read from it.
    /// </summary>
    public CaFsAdjWs() : base("CaFsAdjWs", 2016) { }
    /// <summary>
    /// The live array is returned, not a copy. A caller that changes an element's Value changes
    /// what the matching lineNN property reads, and the reverse also holds, because both paths
    /// reach the same FormLine objects.
    /// </summary>
    public override west.tax.FormLine[] Lines { get { return this.mLines; } }
    /// <summary>
    /// The Name override returns the shared static name, so every instance reports identical text.
    /// </summary>
    public override String Name { get { return CaFsAdjWs.FormName; } }
    /// <summary>
    /// The Type override returns the shared static kind string, which is the same for every
    /// instance.
    /// </summary>
    public override String Type { get { return CaFsAdjWs.FormType; } }
    /// <summary>
    /// The Id override returns FormId, which matches the id the constructor gave the base.
    /// </summary>
    public override String Id { get { return CaFsAdjWs.FormId; } }
    /// <summary>
    /// Parent, Description, Number and Order are plain, non-override properties. Each returns a
    /// static string and is visible only through a CaFsAdjWs-typed reference.
    /// </summary>
    public String Parent { get { return CaFsAdjWs.FormParent; } }
    public String Description { get { return CaFsAdjWs.FormDescr; } }
    public String Number { get { return CaFsAdjWs.FormNumber; } }
    /// <summary>
    /// The collation string comes back exactly as stored, as text.
    /// </summary>
    public String Order { get { return CaFsAdjWs.CollationOrder; } }
    /// <summary>
    /// Each entry pairs a printed code with a label and a starting amount of 0m. The index
    /// constants rely on position, not on the code string, so reordering entries without
    /// renumbering the constants breaks every property. Codes such as "8A" and "8a" differ only by
    /// case. Because mLines is an instance field, each worksheet owns its own 185 FormLine objects,
    /// while the label strings are shared.
    /// </summary>
    private west.tax.FormLine[] mLines = new west.tax.FormLine[]
    {
       new west.tax.FormLine("7", CaFsAdjWs.Descr[0], 0m)
      ,new west.tax.FormLine("7A", CaFsAdjWs.Descr[1], 0m)
      ,new west.tax.FormLine("7B", CaFsAdjWs.Descr[2], 0m)
      ,new west.tax.FormLine("7C", CaFsAdjWs.Descr[3], 0m)
      ,new west.tax.FormLine("7D", CaFsAdjWs.Descr[4], 0m)

      ,new west.tax.FormLine("8", CaFsAdjWs.Descr[5], 0m)
      ,new west.tax.FormLine("8A", CaFsAdjWs.Descr[6], 0m)
      ,new west.tax.FormLine("8B", CaFsAdjWs.Descr[7], 0m)
      ,new west.tax.FormLine("8C", CaFsAdjWs.Descr[8], 0m)
      ,new west.tax.FormLine("8D", CaFsAdjWs.Descr[9], 0m)

      ,new west.tax.FormLine("8a", CaFsAdjWs.Descr[10], 0m)
      ,new west.tax.FormLine("8aA", CaFsAdjWs.Descr[11], 0m)
      ,new west.tax.FormLine("8aB", CaFsAdjWs.Descr[12], 0m)
      ,new west.tax.FormLine("8aC", CaFsAdjWs.Descr[13], 0m)
      ,new west.tax.FormLine("8aD", CaFsAdjWs.Descr[14], 0m)

      ,new west.tax.FormLine("9", CaFsAdjWs.Descr[15], 0m)
      ,new west.tax.FormLine("9A", CaFsAdjWs.Descr[16], 0m)
      ,new west.tax.FormLine("9B", CaFsAdjWs.Descr[17], 0m)
      ,new west.tax.FormLine("9C", CaFsAdjWs.Descr[18], 0m)
      ,new west.tax.FormLine("9D", CaFsAdjWs.Descr[19], 0m)

      ,new west.tax.FormLine("9a", CaFsAdjWs.Descr[20], 0m)
      ,new west.tax.FormLine("9aA", CaFsAdjWs.Descr[21], 0m)
      ,new west.tax.FormLine("9aB", CaFsAdjWs.Descr[22], 0m)
      ,new west.tax.FormLine("9aC", CaFsAdjWs.Descr[23], 0m)
      ,new west.tax.FormLine("9aD", CaFsAdjWs.Descr[24], 0m)

      ,new west.tax.FormLine("10", CaFsAdjWs.Descr[25], 0m)
      ,new west.tax.FormLine("10A", CaFsAdjWs.Descr[26], 0m)
      ,new west.tax.FormLine("10B", CaFsAdjWs.Descr[27], 0m)
      ,new west.tax.FormLine("10C", CaFsAdjWs.Descr[28], 0m)
      ,new west.tax.FormLine("10D", CaFsAdjWs.Descr[29], 0m)

      ,new west.tax.FormLine("11", CaFsAdjWs.Descr[30], 0m)
      ,new west.tax.FormLine("11A", CaFsAdjWs.Descr[31], 0m)
      ,new west.tax.FormLine("11B", CaFsAdjWs.Descr[32], 0m)
      ,new west.tax.FormLine("11C", CaFsAdjWs.Descr[33], 0m)
      ,new west.tax.FormLine("11D", CaFsAdjWs.Descr[34], 0m)

      ,new west.tax.FormLine("12", CaFsAdjWs.Descr[35], 0m)
      ,new west.tax.FormLine("12A", CaFsAdjWs.Descr[36], 0m)
      ,new west.tax.FormLine("12B", CaFsAdjWs.Descr[37], 0m)
      ,new west.tax.FormLine("12C", CaFsAdjWs.Descr[38], 0m)
      ,new west.tax.FormLine("12D", CaFsAdjWs.Descr[39], 0m)

      ,new west.tax.FormLine("13", CaFsAdjWs.Descr[40], 0m)
      ,new west.tax.FormLine("13A", CaFsAdjWs.Descr[41], 0m)
      ,new west.tax.FormLine("13B", CaFsAdjWs.Descr[42], 0m)
      ,new west.tax.FormLine("13C", CaFsAdjWs.Descr[43], 0m)
      ,new west.tax.FormLine("13D", CaFsAdjWs.Descr[44], 0m)

      ,new west.tax.FormLine("14", CaFsAdjWs.Descr[45], 0m)
      ,new west.tax.FormLine("14A", CaFsAdjWs.Descr[46], 0m)
      ,new west.tax.FormLine("14B", CaFsAdjWs.Descr[47], 0m)
      ,new west.tax.FormLine("14C", CaFsAdjWs.Descr[48], 0m)
      ,new west.tax.FormLine("14D", CaFsAdjWs.Descr[49], 0m)

      ,new west.tax.FormLine("15", CaFsAdjWs.Descr[50], 0m)
      ,new west.tax.FormLine("15A", CaFsAdjWs.Descr[51], 0m)
      ,new west.tax.FormLine("15B", CaFsAdjWs.Descr[52], 0m)
      ,new west.tax.FormLine("15C", CaFsAdjWs.Descr[53], 0m)
      ,new west.tax.FormLine("15D", CaFsAdjWs.Descr[54], 0m)

      ,new west.tax.FormLine("15b", CaFsAdjWs.Descr[55], 0m)
      ,new west.tax.FormLine("15bA", CaFsAdjWs.Descr[56], 0m)
      ,new west.tax.FormLine("15bB", CaFsAdjWs.Descr[57], 0m)
      ,new west.tax.FormLine("15bC", CaFsAdjWs.Descr[58], 0m)
      ,new west.tax.FormLine("15bD", CaFsAdjWs.Descr[59], 0m)

      ,new west.tax.FormLine("16", CaFsAdjWs.Descr[60], 0m)
      ,new west.tax.FormLine("16A", CaFsAdjWs.Descr[61], 0m)
      ,new west.tax.FormLine("16B", CaFsAdjWs.Descr[62], 0m)
      ,new west.tax.FormLine("16C", CaFsAdjWs.Descr[63], 0m)
      ,new west.tax.FormLine("16D", CaFsAdjWs.Descr[64], 0m)

      ,new west.tax.FormLine("16b", CaFsAdjWs.Descr[65], 0m)
      ,new west.tax.FormLine("16bA", CaFsAdjWs.Descr[66], 0m)
      ,new west.tax.FormLine("16bB", CaFsAdjWs.Descr[67], 0m)
      ,new west.tax.FormLine("16bC", CaFsAdjWs.Descr[68], 0m)
      ,new west.tax.FormLine("16bD", CaFsAdjWs.Descr[69], 0m)

      ,new west.tax.FormLine("17", CaFsAdjWs.Descr[70], 0m)
      ,new west.tax.FormLine("17A", CaFsAdjWs.Descr[71], 0m)
      ,new west.tax.FormLine("17B", CaFsAdjWs.Descr[72], 0m)
      ,new west.tax.FormLine("17C", CaFsAdjWs.Descr[73], 0m)
      ,new west.tax.FormLine("17D", CaFsAdjWs.Descr[74], 0m)

      ,new west.tax.FormLine("18", CaFsAdjWs.Descr[75], 0m)
      ,new west.tax.FormLine("18A", CaFsAdjWs.Descr[76], 0m)
      ,new west.tax.FormLine("18B", CaFsAdjWs.Descr[77], 0m)
      ,new west.tax.FormLine("18C", CaFsAdjWs.Descr[78], 0m)
      ,new west.tax.FormLine("18D", CaFsAdjWs.Descr[79], 0m)

      ,new west.tax.FormLine("19", CaFsAdjWs.Descr[80], 0m)
      ,new west.tax.FormLine("19A", CaFsAdjWs.Descr[81], 0m)
      ,new west.tax.FormLine("19B", CaFsAdjWs.Descr[82], 0m)
      ,new west.tax.FormLine("19C", CaFsAdjWs.Descr[83], 0m)
      ,new west.tax.FormLine("19D", CaFsAdjWs.Descr[84], 0m)

      ,new west.tax.FormLine("20", CaFsAdjWs.Descr[85], 0m)
      ,new west.tax.FormLine("20A", CaFsAdjWs.Descr[86], 0m)
      ,new west.tax.FormLine("20B", CaFsAdjWs.Descr[87], 0m)
      ,new west.tax.FormLine("20C", CaFsAdjWs.Descr[88], 0m)
      ,new west.tax.FormLine("20D", CaFsAdjWs.Descr[89], 0m)

      ,new west.tax.FormLine("20b", CaFsAdjWs.Descr[90], 0m)
      ,new west.tax.FormLine("20bA", CaFsAdjWs.Descr[91], 0m)
      ,new west.tax.FormLine("20bB", CaFsAdjWs.Descr[92], 0m)
      ,new west.tax.FormLine("20bC", CaFsAdjWs.Descr[93], 0m)
      ,new west.tax.FormLine("20bD", CaFsAdjWs.Descr[94], 0m)

      ,new west.tax.FormLine("21", CaFsAdjWs.Descr[95], 0m)
      ,new west.tax.FormLine("21A", CaFsAdjWs.Descr[96], 0m)
      ,new west.tax.FormLine("21B", CaFsAdjWs.Descr[97], 0m)
      ,new west.tax.FormLine("21C", CaFsAdjWs.Descr[98], 0m)
      ,new west.tax.FormLine("21D", CaFsAdjWs.Descr[99], 0m)

      ,new west.tax.FormLine("22", CaFsAdjWs.Descr[100], 0m)
      ,new west.tax.FormLine("22A", CaFsAdjWs.Descr[101], 0m)
      ,new west.tax.FormLine("22B", CaFsAdjWs.Descr[102], 0m)
      ,new west.tax.FormLine("22C", CaFsAdjWs.Descr[103], 0m)
      ,new west.tax.FormLine("22D", CaFsAdjWs.Descr[104], 0m)

      ,new west.tax.FormLine("23", CaFsAdjWs.Descr[105], 0m)
      ,new west.tax.FormLine("23A", CaFsAdjWs.Descr[106], 0m)
      ,new west.tax.FormLine("23B", CaFsAdjWs.Descr[107], 0m)
      ,new west.tax.FormLine("23C", CaFsAdjWs.Descr[108], 0m)
      ,new west.tax.FormLine("23D", CaFsAdjWs.Descr[109], 0m)

      ,new west.tax.FormLine("24", CaFsAdjWs.Descr[110], 0m)
      ,new west.tax.FormLine("24A", CaFsAdjWs.Descr[111], 0m)
      ,new west.tax.FormLine("24B", CaFsAdjWs.Descr[112], 0m)
      ,new west.tax.FormLine("24C", CaFsAdjWs.Descr[113], 0m)
      ,new west.tax.FormLine("24D", CaFsAdjWs.Descr[114], 0m)

      ,new west.tax.FormLine("25", CaFsAdjWs.Descr[115], 0m)
      ,new west.tax.FormLine("25A", CaFsAdjWs.Descr[116], 0m)
      ,new west.tax.FormLine("25B", CaFsAdjWs.Descr[117], 0m)
      ,new west.tax.FormLine("25C", CaFsAdjWs.Descr[118], 0m)
      ,new west.tax.FormLine("25D", CaFsAdjWs.Descr[119], 0m)

      ,new west.tax.FormLine("26", CaFsAdjWs.Descr[120], 0m)
      ,new west.tax.FormLine("26A", CaFsAdjWs.Descr[121], 0m)
      ,new west.tax.FormLine("26B", CaFsAdjWs.Descr[122], 0m)
      ,new west.tax.FormLine("26C", CaFsAdjWs.Descr[123], 0m)
      ,new west.tax.FormLine("26D", CaFsAdjWs.Descr[124], 0m)

      ,new west.tax.FormLine("27", CaFsAdjWs.Descr[125], 0m)
      ,new west.tax.FormLine("27A", CaFsAdjWs.Descr[126], 0m)
      ,new west.tax.FormLine("27B", CaFsAdjWs.Descr[127], 0m)
      ,new west.tax.FormLine("27C", CaFsAdjWs.Descr[128], 0m)
      ,new west.tax.FormLine("27D", CaFsAdjWs.Descr[129], 0m)

      ,new west.tax.FormLine("28", CaFsAdjWs.Descr[130], 0m)
      ,new west.tax.FormLine("28A", CaFsAdjWs.Descr[131], 0m)
      ,new west.tax.FormLine("28B", CaFsAdjWs.Descr[132], 0m)
      ,new west.tax.FormLine("28C", CaFsAdjWs.Descr[133], 0m)
      ,new west.tax.FormLine("28D", CaFsAdjWs.Descr[134], 0m)

      ,new west.tax.FormLine("29", CaFsAdjWs.Descr[135], 0m)
      ,new west.tax.FormLine("29A", CaFsAdjWs.Descr[136], 0m)
      ,new west.tax.FormLine("29B", CaFsAdjWs.Descr[137], 0m)
      ,new west.tax.FormLine("29C", CaFsAdjWs.Descr[138], 0m)
      ,new west.tax.FormLine("29D", CaFsAdjWs.Descr[139], 0m)

      ,new west.tax.FormLine("30", CaFsAdjWs.Descr[140], 0m)
      ,new west.tax.FormLine("30A", CaFsAdjWs.Descr[141], 0m)
      ,new west.tax.FormLine("30B", CaFsAdjWs.Descr[142], 0m)
      ,new west.tax.FormLine("30C", CaFsAdjWs.Descr[143], 0m)
      ,new west.tax.FormLine("30D", CaFsAdjWs.Descr[144], 0m)

      ,new west.tax.FormLine("31", CaFsAdjWs.Descr[145], 0m)
      ,new west.tax.FormLine("31A", CaFsAdjWs.Descr[146], 0m)
      ,new west.tax.FormLine("31B", CaFsAdjWs.Descr[147], 0m)
      ,new west.tax.FormLine("31C", CaFsAdjWs.Descr[148], 0m)
      ,new west.tax.FormLine("31D", CaFsAdjWs.Descr[149], 0m)

      ,new west.tax.FormLine("32", CaFsAdjWs.Descr[150], 0m)
      ,new west.tax.FormLine("32A", CaFsAdjWs.Descr[151], 0m)
      ,new west.tax.FormLine("32B", CaFsAdjWs.Descr[152], 0m)
      ,new west.tax.FormLine("32C", CaFsAdjWs.Descr[153], 0m)
      ,new west.tax.FormLine("32D", CaFsAdjWs.Descr[154], 0m)

      ,new west.tax.FormLine("33", CaFsAdjWs.Descr[155], 0m)
      ,new west.tax.FormLine("33A", CaFsAdjWs.Descr[156], 0m)
      ,new west.tax.FormLine("33B", CaFsAdjWs.Descr[157], 0m)
      ,new west.tax.FormLine("33C", CaFsAdjWs.Descr[158], 0m)
      ,new west.tax.FormLine("33D", CaFsAdjWs.Descr[159], 0m)

      ,new west.tax.FormLine("34", CaFsAdjWs.Descr[160], 0m)
      ,new west.tax.FormLine("34A", CaFsAdjWs.Descr[161], 0m)
      ,new west.tax.FormLine("34B", CaFsAdjWs.Descr[162], 0m)
      ,new west.tax.FormLine("34C", CaFsAdjWs.Descr[163], 0m)
      ,new west.tax.FormLine("34D", CaFsAdjWs.Descr[164], 0m)

      ,new west.tax.FormLine("35", CaFsAdjWs.Descr[165], 0m)
      ,new west.tax.FormLine("35A", CaFsAdjWs.Descr[166], 0m)
      ,new west.tax.FormLine("35B", CaFsAdjWs.Descr[167], 0m)
      ,new west.tax.FormLine("35C", CaFsAdjWs.Descr[168], 0m)
      ,new west.tax.FormLine("35D", CaFsAdjWs.Descr[169], 0m)

      ,new west.tax.FormLine("36", CaFsAdjWs.Descr[170], 0m)
      ,new west.tax.FormLine("36A", CaFsAdjWs.Descr[171], 0m)
      ,new west.tax.FormLine("36B", CaFsAdjWs.Descr[172], 0m)
      ,new west.tax.FormLine("36C", CaFsAdjWs.Descr[173], 0m)
      ,new west.tax.FormLine("36D", CaFsAdjWs.Descr[174], 0m)

      ,new west.tax.FormLine("37", CaFsAdjWs.Descr[175], 0m)
      ,new west.tax.FormLine("37A", CaFsAdjWs.Descr[176], 0m)
      ,new west.tax.FormLine("37B", CaFsAdjWs.Descr[177], 0m)
      ,new west.tax.FormLine("37C", CaFsAdjWs.Descr[178], 0m)
      ,new west.tax.FormLine("37D", CaFsAdjWs.Descr[179], 0m)

      ,new west.tax.FormLine("38", CaFsAdjWs.Descr[180], 0m)
      ,new west.tax.FormLine("38A", CaFsAdjWs.Descr[181], 0m)
      ,new west.tax.FormLine("38B", CaFsAdjWs.Descr[182], 0m)
      ,new west.tax.FormLine("38C", CaFsAdjWs.Descr[183], 0m)
      ,new west.tax.FormLine("38D", CaFsAdjWs.Descr[184], 0m)

    };
    /// <summary>
    /// The count is 37 groups × 5 = 185, which matches the lengths of Descr and mLines and is one
    /// more than L38D. It is a literal, not read from either array, so it must be updated by hand.
    /// Because it is const, callers compiled against it keep the old value until they are rebuilt.
    /// </summary>
    public const int LineCount = 185;
    /// <summary>
    /// Every property follows this pattern: the getter applies a decimal cast to the Value of the
    /// FormLine at its index, and the setter stores the decimal back. The index constants are
    /// static readonly, so they are read at run time, and the UInt16 widens to int for the array
    /// access.
    /// </summary>
    public decimal line7 { get { return (Decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
    /// <summary>
    /// Column properties reuse the group base plus their offset: line7A reads slot 1, and line7D
    /// reads slot 4.
    /// </summary>
    public decimal line7A { get { return (Decimal)mLines[L7A].Value; } set { mLines[L7A].Value = value; } }
    public decimal line7B { get { return (Decimal)mLines[L7B].Value; } set { mLines[L7B].Value = value; } }
    public decimal line7C { get { return (Decimal)mLines[L7C].Value; } set { mLines[L7C].Value = value; } }
    public decimal line7D { get { return (Decimal)mLines[L7D].Value; } set { mLines[L7D].Value = value; } }
    public decimal line8 { get { return (Decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
    public decimal line8A { get { return (Decimal)mLines[L8A].Value; } set { mLines[L8A].Value = value; } }
    public decimal line8B { get { return (Decimal)mLines[L8B].Value; } set { mLines[L8B].Value = value; } }
    public decimal line8C { get { return (Decimal)mLines[L8C].Value; } set { mLines[L8C].Value = value; } }
    public decimal line8D { get { return (Decimal)mLines[L8D].Value; } set { mLines[L8D].Value = value; } }
    /// <summary>
    /// line8a reads slot 10, but line8A reads slot 6. Case alone decides which FormLine a caller
    /// gets, so check the case when wiring values.
    /// </summary>
    public decimal line8a { get { return (Decimal)mLines[L8a].Value; } set { mLines[L8a].Value = value; } }
    public decimal line8aA { get { return (Decimal)mLines[L8aA].Value; } set { mLines[L8aA].Value = value; } }
    public decimal line8aB { get { return (Decimal)mLines[L8aB].Value; } set { mLines[L8aB].Value = value; } }
    public decimal line8aC { get { return (Decimal)mLines[L8aC].Value; } set { mLines[L8aC].Value = value; } }
    public decimal line8aD { get { return (Decimal)mLines[L8aD].Value; } set { mLines[L8aD].Value = value; } }
    public decimal line9 { get { return (Decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
    public decimal line9A { get { return (Decimal)mLines[L9A].Value; } set { mLines[L9A].Value = value; } }
    public decimal line9B { get { return (Decimal)mLines[L9B].Value; } set { mLines[L9B].Value = value; } }
    public decimal line9C { get { return (Decimal)mLines[L9C].Value; } set { mLines[L9C].Value = value; } }
    public decimal line9D { get { return (Decimal)mLines[L9D].Value; } set { mLines[L9D].Value = value; } }
    public decimal line9a { get { return (Decimal)mLines[L9a].Value; } set { mLines[L9a].Value = value; } }
    public decimal line9aA { get { return (Decimal)mLines[L9aA].Value; } set { mLines[L9aA].Value = value; } }
    public decimal line9aB { get { return (Decimal)mLines[L9aB].Value; } set { mLines[L9aB].Value = value; } }
    public decimal line9aC { get { return (Decimal)mLines[L9aC].Value; } set { mLines[L9aC].Value = value; } }
    public decimal line9aD { get { return (Decimal)mLines[L9aD].Value; } set { mLines[L9aD].Value = value; } }
    /// <summary>
    /// From here each property's slot is five more than the same column's slot in the previous
    /// group: line10A is 26 and line11A is 31.
    /// </summary>
    public decimal line10 { get { return (Decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
    public decimal line10A { get { return (Decimal)mLines[L10A].Value; } set { mLines[L10A].Value = value; } }
    public decimal line10B { get { return (Decimal)mLines[L10B].Value; } set { mLines[L10B].Value = value; } }
    public decimal line10C { get { return (Decimal)mLines[L10C].Value; } set { mLines[L10C].Value = value; } }
    public decimal line10D { get { return (Decimal)mLines[L10D].Value; } set { mLines[L10D].Value = value; } }
    public decimal line11 { get { return (Decimal)mLines[L11].Value; } set { mLines[L11].Value = value; } }
    public decimal line11A { get { return (Decimal)mLines[L11A].Value; } set { mLines[L11A].Value = value; } }
    public decimal line11B { get { return (Decimal)mLines[L11B].Value; } set { mLines[L11B].Value = value; } }
    public decimal line11C { get { return (Decimal)mLines[L11C].Value; } set { mLines[L11C].Value = value; } }
    public decimal line11D { get { return (Decimal)mLines[L11D].Value; } set { mLines[L11D].Value = value; } }
    public decimal line12 { get { return (Decimal)mLines[L12].Value; } set { mLines[L12].Value = value; } }
    public decimal line12A { get { return (Decimal)mLines[L12A].Value; } set { mLines[L12A].Value = value; } }
    public decimal line12B { get { return (Decimal)mLines[L12B].Value; } set { mLines[L12B].Value = value; } }
    public decimal line12C { get { return (Decimal)mLines[L12C].Value; } set { mLines[L12C].Value = value; } }
    public decimal line12D { get { return (Decimal)mLines[L12D].Value; } set { mLines[L12D].Value = value; } }
    public decimal line13 { get { return (Decimal)mLines[L13].Value; } set { mLines[L13].Value = value; } }
    public decimal line13A { get { return (Decimal)mLines[L13A].Value; } set { mLines[L13A].Value = value; } }
    public decimal line13B { get { return (Decimal)mLines[L13B].Value; } set { mLines[L13B].Value = value; } }
    public decimal line13C { get { return (Decimal)mLines[L13C].Value; } set { mLines[L13C].Value = value; } }
    public decimal line13D { get { return (Decimal)mLines[L13D].Value; } set { mLines[L13D].Value = value; } }
    public decimal line14 { get { return (Decimal)mLines[L14].Value; } set { mLines[L14].Value = value; } }
    public decimal line14A { get { return (Decimal)mLines[L14A].Value; } set { mLines[L14A].Value = value; } }
    public decimal line14B { get { return (Decimal)mLines[L14B].Value; } set { mLines[L14B].Value = value; } }
    public decimal line14C { get { return (Decimal)mLines[L14C].Value; } set { mLines[L14C].Value = value; } }
    public decimal line14D { get { return (Decimal)mLines[L14D].Value; } set { mLines[L14D].Value = value; } }
    public decimal line15 { get { return (Decimal)mLines[L15].Value; } set { mLines[L15].Value = value; } }
    public decimal line15A { get { return (Decimal)mLines[L15A].Value; } set { mLines[L15A].Value = value; } }
    public decimal line15B { get { return (Decimal)mLines[L15B].Value; } set { mLines[L15B].Value = value; } }
    public decimal line15C { get { return (Decimal)mLines[L15C].Value; } set { mLines[L15C].Value = value; } }
    public decimal line15D { get { return (Decimal)mLines[L15D].Value; } set { mLines[L15D].Value = value; } }
    public decimal line15b { get { return (Decimal)mLines[L15b].Value; } set { mLines[L15b].Value = value; } }
    public decimal line15bA { get { return (Decimal)mLines[L15bA].Value; } set { mLines[L15bA].Value = value; } }
    public decimal line15bB { get { return (Decimal)mLines[L15bB].Value; } set { mLines[L15bB].Value = value; } }
    public decimal line15bC { get { return (Decimal)mLines[L15bC].Value; } set { mLines[L15bC].Value = value; } }
    public decimal line15bD { get { return (Decimal)mLines[L15bD].Value; } set { mLines[L15bD].Value = value; } }
    public decimal line16 { get { return (Decimal)mLines[L16].Value; } set { mLines[L16].Value = value; } }
    public decimal line16A { get { return (Decimal)mLines[L16A].Value; } set { mLines[L16A].Value = value; } }
    public decimal line16B { get { return (Decimal)mLines[L16B].Value; } set { mLines[L16B].Value = value; } }
    public decimal line16C { get { return (Decimal)mLines[L16C].Value; } set { mLines[L16C].Value = value; } }
    public decimal line16D { get { return (Decimal)mLines[L16D].Value; } set { mLines[L16D].Value = value; } }
    /// <summary>
    /// line16b reads slot 65, while line16B reads slot 62. They are separate entries despite the
    /// matching letter.
    /// </summary>
    public decimal line16b { get { return (Decimal)mLines[L16b].Value; } set { mLines[L16b].Value = value; } }
    public decimal line16bA { get { return (Decimal)mLines[L16bA].Value; } set { mLines[L16bA].Value = value; } }
    public decimal line16bB { get { return (Decimal)mLines[L16bB].Value; } set { mLines[L16bB].Value = value; } }
    public decimal line16bC { get { return (Decimal)mLines[L16bC].Value; } set { mLines[L16bC].Value = value; } }
    public decimal line16bD { get { return (Decimal)mLines[L16bD].Value; } set { mLines[L16bD].Value = value; } }
    public decimal line17 { get { return (Decimal)mLines[L17].Value; } set { mLines[L17].Value = value; } }
    public decimal line17A { get { return (Decimal)mLines[L17A].Value; } set { mLines[L17A].Value = value; } }
    public decimal line17B { get { return (Decimal)mLines[L17B].Value; } set { mLines[L17B].Value = value; } }
    public decimal line17C { get { return (Decimal)mLines[L17C].Value; } set { mLines[L17C].Value = value; } }
    public decimal line17D { get { return (Decimal)mLines[L17D].Value; } set { mLines[L17D].Value = value; } }
    public decimal line18 { get { return (Decimal)mLines[L18].Value; } set { mLines[L18].Value = value; } }
    public decimal line18A { get { return (Decimal)mLines[L18A].Value; } set { mLines[L18A].Value = value; } }
    public decimal line18B { get { return (Decimal)mLines[L18B].Value; } set { mLines[L18B].Value = value; } }
    public decimal line18C { get { return (Decimal)mLines[L18C].Value; } set { mLines[L18C].Value = value; } }
    public decimal line18D { get { return (Decimal)mLines[L18D].Value; } set { mLines[L18D].Value = value; } }
    public decimal line19 { get { return (Decimal)mLines[L19].Value; } set { mLines[L19].Value = value; } }
    public decimal line19A { get { return (Decimal)mLines[L19A].Value; } set { mLines[L19A].Value = value; } }
    public decimal line19B { get { return (Decimal)mLines[L19B].Value; } set { mLines[L19B].Value = value; } }
    public decimal line19C { get { return (Decimal)mLines[L19C].Value; } set { mLines[L19C].Value = value; } }
    public decimal line19D { get { return (Decimal)mLines[L19D].Value; } set { mLines[L19D].Value = value; } }
    public decimal line20 { get { return (Decimal)mLines[L20].Value; } set { mLines[L20].Value = value; } }
    public decimal line20A { get { return (Decimal)mLines[L20A].Value; } set { mLines[L20A].Value = value; } }
    public decimal line20B { get { return (Decimal)mLines[L20B].Value; } set { mLines[L20B].Value = value; } }
    public decimal line20C { get { return (Decimal)mLines[L20C].Value; } set { mLines[L20C].Value = value; } }
    public decimal line20D { get { return (Decimal)mLines[L20D].Value; } set { mLines[L20D].Value = value; } }
    /// <summary>
    /// line20bD is slot 94, the column D figure of the last lettered sub-line.
    /// </summary>
    public decimal line20b { get { return (Decimal)mLines[L20b].Value; } set { mLines[L20b].Value = value; } }
    public decimal line20bA { get { return (Decimal)mLines[L20bA].Value; } set { mLines[L20bA].Value = value; } }
    public decimal line20bB { get { return (Decimal)mLines[L20bB].Value; } set { mLines[L20bB].Value = value; } }
    public decimal line20bC { get { return (Decimal)mLines[L20bC].Value; } set { mLines[L20bC].Value = value; } }
    public decimal line20bD { get { return (Decimal)mLines[L20bD].Value; } set { mLines[L20bD].Value = value; } }
    public decimal line21 { get { return (Decimal)mLines[L21].Value; } set { mLines[L21].Value = value; } }
    public decimal line21A { get { return (Decimal)mLines[L21A].Value; } set { mLines[L21A].Value = value; } }
    public decimal line21B { get { return (Decimal)mLines[L21B].Value; } set { mLines[L21B].Value = value; } }
    public decimal line21C { get { return (Decimal)mLines[L21C].Value; } set { mLines[L21C].Value = value; } }
    public decimal line21D { get { return (Decimal)mLines[L21D].Value; } set { mLines[L21D].Value = value; } }
    public decimal line22 { get { return (Decimal)mLines[L22].Value; } set { mLines[L22].Value = value; } }
    public decimal line22A { get { return (Decimal)mLines[L22A].Value; } set { mLines[L22A].Value = value; } }
    public decimal line22B { get { return (Decimal)mLines[L22B].Value; } set { mLines[L22B].Value = value; } }
    public decimal line22C { get { return (Decimal)mLines[L22C].Value; } set { mLines[L22C].Value = value; } }
    /// <summary>
    /// If a caller wants line22D to follow the label's rule, it must add the column D properties
    /// from line7D through line21D, including the lettered sub-lines, and assign the result here.
    /// </summary>
    public decimal line22D { get { return (Decimal)mLines[L22D].Value; } set { mLines[L22D].Value = value; } }
    /// <summary>
    /// line23 opens the deduction groups at slot 105. Each deduction property follows the same
    /// five-slot pattern.
    /// </summary>
    public decimal line23 { get { return (Decimal)mLines[L23].Value; } set { mLines[L23].Value = value; } }
    public decimal line23A { get { return (Decimal)mLines[L23A].Value; } set { mLines[L23A].Value = value; } }
    public decimal line23B { get { return (Decimal)mLines[L23B].Value; } set { mLines[L23B].Value = value; } }
    public decimal line23C { get { return (Decimal)mLines[L23C].Value; } set { mLines[L23C].Value = value; } }
    public decimal line23D { get { return (Decimal)mLines[L23D].Value; } set { mLines[L23D].Value = value; } }
    public decimal line24 { get { return (Decimal)mLines[L24].Value; } set { mLines[L24].Value = value; } }
    public decimal line24A { get { return (Decimal)mLines[L24A].Value; } set { mLines[L24A].Value = value; } }
    public decimal line24B { get { return (Decimal)mLines[L24B].Value; } set { mLines[L24B].Value = value; } }
    public decimal line24C { get { return (Decimal)mLines[L24C].Value; } set { mLines[L24C].Value = value; } }
    public decimal line24D { get { return (Decimal)mLines[L24D].Value; } set { mLines[L24D].Value = value; } }
    public decimal line25 { get { return (Decimal)mLines[L25].Value; } set { mLines[L25].Value = value; } }
    public decimal line25A { get { return (Decimal)mLines[L25A].Value; } set { mLines[L25A].Value = value; } }
    public decimal line25B { get { return (Decimal)mLines[L25B].Value; } set { mLines[L25B].Value = value; } }
    public decimal line25C { get { return (Decimal)mLines[L25C].Value; } set { mLines[L25C].Value = value; } }
    public decimal line25D { get { return (Decimal)mLines[L25D].Value; } set { mLines[L25D].Value = value; } }
    public decimal line26 { get { return (Decimal)mLines[L26].Value; } set { mLines[L26].Value = value; } }
    public decimal line26A { get { return (Decimal)mLines[L26A].Value; } set { mLines[L26A].Value = value; } }
    public decimal line26B { get { return (Decimal)mLines[L26B].Value; } set { mLines[L26B].Value = value; } }
    public decimal line26C { get { return (Decimal)mLines[L26C].Value; } set { mLines[L26C].Value = value; } }
    public decimal line26D { get { return (Decimal)mLines[L26D].Value; } set { mLines[L26D].Value = value; } }
    public decimal line27 { get { return (Decimal)mLines[L27].Value; } set { mLines[L27].Value = value; } }
    public decimal line27A { get { return (Decimal)mLines[L27A].Value; } set { mLines[L27A].Value = value; } }
    public decimal line27B { get { return (Decimal)mLines[L27B].Value; } set { mLines[L27B].Value = value; } }
    public decimal line27C { get { return (Decimal)mLines[L27C].Value; } set { mLines[L27C].Value = value; } }
    public decimal line27D { get { return (Decimal)mLines[L27D].Value; } set { mLines[L27D].Value = value; } }
    public decimal line28 { get { return (Decimal)mLines[L28].Value; } set { mLines[L28].Value = value; } }
    public decimal line28A { get { return (Decimal)mLines[L28A].Value; } set { mLines[L28A].Value = value; } }
    public decimal line28B { get { return (Decimal)mLines[L28B].Value; } set { mLines[L28B].Value = value; } }
    public decimal line28C { get { return (Decimal)mLines[L28C].Value; } set { mLines[L28C].Value = value; } }
    public decimal line28D { get { return (Decimal)mLines[L28D].Value; } set { mLines[L28D].Value = value; } }
    public decimal line29 { get { return (Decimal)mLines[L29].Value; } set { mLines[L29].Value = value; } }
    public decimal line29A { get { return (Decimal)mLines[L29A].Value; } set { mLines[L29A].Value = value; } }
    public decimal line29B { get { return (Decimal)mLines[L29B].Value; } set { mLines[L29B].Value = value; } }
    public decimal line29C { get { return (Decimal)mLines[L29C].Value; } set { mLines[L29C].Value = value; } }
    public decimal line29D { get { return (Decimal)mLines[L29D].Value; } set { mLines[L29D].Value = value; } }
    public decimal line30 { get { return (Decimal)mLines[L30].Value; } set { mLines[L30].Value = value; } }
    public decimal line30A { get { return (Decimal)mLines[L30A].Value; } set { mLines[L30A].Value = value; } }
    public decimal line30B { get { return (Decimal)mLines[L30B].Value; } set { mLines[L30B].Value = value; } }
    public decimal line30C { get { return (Decimal)mLines[L30C].Value; } set { mLines[L30C].Value = value; } }
    public decimal line30D { get { return (Decimal)mLines[L30D].Value; } set { mLines[L30D].Value = value; } }
    public decimal line31 { get { return (Decimal)mLines[L31].Value; } set { mLines[L31].Value = value; } }
    public decimal line31A { get { return (Decimal)mLines[L31A].Value; } set { mLines[L31A].Value = value; } }
    public decimal line31B { get { return (Decimal)mLines[L31B].Value; } set { mLines[L31B].Value = value; } }
    public decimal line31C { get { return (Decimal)mLines[L31C].Value; } set { mLines[L31C].Value = value; } }
    public decimal line31D { get { return (Decimal)mLines[L31D].Value; } set { mLines[L31D].Value = value; } }
    public decimal line32 { get { return (Decimal)mLines[L32].Value; } set { mLines[L32].Value = value; } }
    public decimal line32A { get { return (Decimal)mLines[L32A].Value; } set { mLines[L32A].Value = value; } }
    public decimal line32B { get { return (Decimal)mLines[L32B].Value; } set { mLines[L32B].Value = value; } }
    public decimal line32C { get { return (Decimal)mLines[L32C].Value; } set { mLines[L32C].Value = value; } }
    public decimal line32D { get { return (Decimal)mLines[L32D].Value; } set { mLines[L32D].Value = value; } }
    public decimal line33 { get { return (Decimal)mLines[L33].Value; } set { mLines[L33].Value = value; } }
    public decimal line33A { get { return (Decimal)mLines[L33A].Value; } set { mLines[L33A].Value = value; } }
    public decimal line33B { get { return (Decimal)mLines[L33B].Value; } set { mLines[L33B].Value = value; } }
    public decimal line33C { get { return (Decimal)mLines[L33C].Value; } set { mLines[L33C].Value = value; } }
    public decimal line33D { get { return (Decimal)mLines[L33D].Value; } set { mLines[L33D].Value = value; } }
    public decimal line34 { get { return (Decimal)mLines[L34].Value; } set { mLines[L34].Value = value; } }
    public decimal line34A { get { return (Decimal)mLines[L34A].Value; } set { mLines[L34A].Value = value; } }
    public decimal line34B { get { return (Decimal)mLines[L34B].Value; } set { mLines[L34B].Value = value; } }
    public decimal line34C { get { return (Decimal)mLines[L34C].Value; } set { mLines[L34C].Value = value; } }
    public decimal line34D { get { return (Decimal)mLines[L34D].Value; } set { mLines[L34D].Value = value; } }
    public decimal line35 { get { return (Decimal)mLines[L35].Value; } set { mLines[L35].Value = value; } }
    public decimal line35A { get { return (Decimal)mLines[L35A].Value; } set { mLines[L35A].Value = value; } }
    public decimal line35B { get { return (Decimal)mLines[L35B].Value; } set { mLines[L35B].Value = value; } }
    public decimal line35C { get { return (Decimal)mLines[L35C].Value; } set { mLines[L35C].Value = value; } }
    public decimal line35D { get { return (Decimal)mLines[L35D].Value; } set { mLines[L35D].Value = value; } }
    /// <summary>
    /// line36 properties cover slots 170 to 174. Assigning line36D does not change line37D, because
    /// properties never trigger one another.
    /// </summary>
    public decimal line36 { get { return (Decimal)mLines[L36].Value; } set { mLines[L36].Value = value; } }
    public decimal line36A { get { return (Decimal)mLines[L36A].Value; } set { mLines[L36A].Value = value; } }
    public decimal line36B { get { return (Decimal)mLines[L36B].Value; } set { mLines[L36B].Value = value; } }
    public decimal line36C { get { return (Decimal)mLines[L36C].Value; } set { mLines[L36C].Value = value; } }
    public decimal line36D { get { return (Decimal)mLines[L36D].Value; } set { mLines[L36D].Value = value; } }
    public decimal line37 { get { return (Decimal)mLines[L37].Value; } set { mLines[L37].Value = value; } }
    public decimal line37A { get { return (Decimal)mLines[L37A].Value; } set { mLines[L37A].Value = value; } }
    public decimal line37B { get { return (Decimal)mLines[L37B].Value; } set { mLines[L37B].Value = value; } }
    public decimal line37C { get { return (Decimal)mLines[L37C].Value; } set { mLines[L37C].Value = value; } }
    /// <summary>
    /// line37D reads slot 179. With 50,000 in line22D and 4,000 in line36D, the label's rule calls
    /// for 46,000, but this property returns that amount only after a caller assigns it.
    /// </summary>
    public decimal line37D { get { return (Decimal)mLines[L37D].Value; } set { mLines[L37D].Value = value; } }
    public decimal line38 { get { return (Decimal)mLines[L38].Value; } set { mLines[L38].Value = value; } }
    public decimal line38A { get { return (Decimal)mLines[L38A].Value; } set { mLines[L38A].Value = value; } }
    public decimal line38B { get { return (Decimal)mLines[L38B].Value; } set { mLines[L38B].Value = value; } }
    public decimal line38C { get { return (Decimal)mLines[L38C].Value; } set { mLines[L38C].Value = value; } }
    /// <summary>
    /// line38D is the last property and addresses slot 184, the final entry of mLines.
    /// </summary>
    public decimal line38D { get { return (Decimal)mLines[L38D].Value; } set { mLines[L38D].Value = value; } }
  }
}

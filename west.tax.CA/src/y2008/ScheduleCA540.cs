/*
 * Represents one state tax schedule for a single year as a fixed array of FormLine entries. Each
 * entry is built from a line label, a description taken from the static Descr array, and a
 * starting value. A set of ushort index constants names each entry's position, and that position
 * is the same in both Descr and mLines. Typed properties read and write an entry's Value through
 * its constant, casting to decimal or string. No property computes one line from another, so every
 * amount, totals included, is whatever a caller last assigned. New instances start each numeric
 * entry at 0M.
 */
using System;

namespace west.tax.state.ca.y2008 {

  /// <summary>
  /// Only instance state is serialized, which here means the mLines array of FormLine objects, so
  /// FormLine must itself be serializable for this to succeed. The static tags, Descr and the index
  /// constants are rebuilt from code rather than restored from the stream.
  /// </summary>
  [Serializable]
  public class ScheduleCA540 : CTaxForm {
    // tags
    public static readonly string FormName = "Schedule CA 540";
    /// <summary>
    /// Returned by the Type override below, just as FormName backs Name, so every instance of the
    /// class reports the same fixed tags.
    /// </summary>
    public static readonly string FormType = "schedule";
    public static readonly string FormDescr = "";

    // constants
    public static readonly ushort L7A = 0;
    /// <summary>
    /// Each constant is a position in mLines and Descr, and the values run from 0 upward in array
    /// order. The trailing capital letter names the form's column. For example, Descr[37] says to
    /// enter the same amount in column A and column B, and exactly L19A (37) and L19B (38) exist
    /// for that line.
    /// </summary>
    public static readonly ushort L7B = 1;
    public static readonly ushort L7C = 2;
    public static readonly ushort L8A = 3;
    public static readonly ushort L8B = 4;
    public static readonly ushort L8C = 5;
    /// <summary>
    /// L9b takes index 6, ahead of the 9a columns at 7 to 9. Descr[6] carries the dividends text,
    /// so the line's description sits on this entry while its column entries get a single space.
    /// </summary>
    public static readonly ushort L9b = 6;
    public static readonly ushort L9aA = 7;
    public static readonly ushort L9aB = 8;
    public static readonly ushort L9aC = 9;
    public static readonly ushort L10A = 10;
    public static readonly ushort L10B = 11;
    public static readonly ushort L11A = 12;
    public static readonly ushort L11C = 13;
    public static readonly ushort L12A = 14;
    public static readonly ushort L12B = 15;
    public static readonly ushort L12C = 16;
    public static readonly ushort L13A = 17;
    public static readonly ushort L13B = 18;
    public static readonly ushort L13C = 19;
    public static readonly ushort L14A = 20;
    public static readonly ushort L14B = 21;
    public static readonly ushort L14C = 22;
    public static readonly ushort L15a = 23;
    public static readonly ushort L15bA = 24;
    public static readonly ushort L15bB = 25;
    public static readonly ushort L15bC = 26;
    public static readonly ushort L16a = 27;
    public static readonly ushort L16bA = 28;
    public static readonly ushort L16bB = 29;
    public static readonly ushort L16bC = 30;
    public static readonly ushort L17A = 31;
    public static readonly ushort L17B = 32;
    public static readonly ushort L17C = 33;
    public static readonly ushort L18A = 34;
    public static readonly ushort L18B = 35;
    public static readonly ushort L18C = 36;
    public static readonly ushort L19A = 37;
    public static readonly ushort L19B = 38;
    public static readonly ushort L20a = 39;
    public static readonly ushort L20bA = 40;
    public static readonly ushort L20bB = 41;
    /// <summary>
    /// L21A (42) is followed by L21eB and L21fB at 43 and 44, before the 21a to 21d entries. That
    /// order is what pairs Descr[43] (the NOL text) and Descr[44] ("Other (describe)") with those
    /// two entries.
    /// </summary>
    public static readonly ushort L21A = 42;
    public static readonly ushort L21eB = 43;
    public static readonly ushort L21fB = 44;
    /// <summary>
    /// From here through index 54 the 21 sub-line entries use blank descriptions. Their order must
    /// stay as written, because each index is used directly against mLines.
    /// </summary>
    public static readonly ushort L21aB = 45;
    public static readonly ushort L21aC = 46;
    public static readonly ushort L21bB = 47;
    public static readonly ushort L21bC = 48;
    public static readonly ushort L21cB = 49;
    public static readonly ushort L21cC = 50;
    public static readonly ushort L21dB = 51;
    public static readonly ushort L21dC = 52;
    public static readonly ushort L21eC = 53;
    public static readonly ushort L21fC = 54;
    public static readonly ushort L22A = 55;
    public static readonly ushort L22B = 56;
    public static readonly ushort L22C = 57;
    public static readonly ushort L23A = 58;
    public static readonly ushort L23B = 59;
    public static readonly ushort L24A = 60;
    public static readonly ushort L24B = 61;
    public static readonly ushort L24C = 62;
    public static readonly ushort L25A = 63;
    public static readonly ushort L25B = 64;
    public static readonly ushort L26A = 65;
    public static readonly ushort L27A = 66;
    public static readonly ushort L28A = 67;
    public static readonly ushort L29A = 68;
    public static readonly ushort L30A = 69;
    /// <summary>
    /// L31a (70) and L31b (71) come before the 31a column entries at 72 and 73. L31b is the one
    /// text entry, and it pairs with Descr[71], the recipient SSN and last-name prompt.
    /// </summary>
    public static readonly ushort L31a = 70;
    public static readonly ushort L31b = 71;
    public static readonly ushort L31aA = 72;
    public static readonly ushort L31aC = 73;
    public static readonly ushort L32A = 74;
    public static readonly ushort L32B = 75;
    public static readonly ushort L33A = 76;
    public static readonly ushort L33C = 77;
    public static readonly ushort L34A = 78;
    public static readonly ushort L34B = 79;
    public static readonly ushort L35A = 80;
    public static readonly ushort L35B = 81;
    public static readonly ushort L36A = 82;
    public static readonly ushort L36B = 83;
    public static readonly ushort L36C = 84;
    public static readonly ushort L37A = 85;
    public static readonly ushort L37B = 86;
    public static readonly ushort L37C = 87;
    /// <summary>
    /// From L38 onward the constants have no column letter, and each one names a single entry,
    /// indices 88 to 94.
    /// </summary>
    public static readonly ushort L38 = 88;
    public static readonly ushort L39 = 89;
    public static readonly ushort L40 = 90;
    public static readonly ushort L41 = 91;
    public static readonly ushort L42 = 92;
    public static readonly ushort L43 = 93;
    public static readonly ushort L44 = 94;
    /// <summary>
    /// Equals the number of entries in mLines, 95, which is also one more than the highest index,
    /// L44 = 94. Adding a line means updating the constant, Descr, mLines, the accessor and this
    /// count together. Appending at the end keeps every existing index valid.
    /// </summary>
    public const int LineCount = 95;

    // descriptions
    public static string[] Descr = new string[] {
      "Wages, salaries, tips, etc. See instructions before making an entry in column B or C",
      " ",
      " ",
      "Taxable interest income",
      " ",
      " ",
      "Ordinary dividends. See instructions.",
      " ",
      " ",
      " ",
      "Taxable refunds, credits, offsets of state and local income taxes",
      " ",
      "Alimony received",
      " ",
      "Business income or (loss)",
      " ",
      " ",
      "Capital gain or (loss). See instructions",
      " ",
      " ",
      "Other gains or (losses)",
      " ",
      " ",
      "Total IRA distributions. See instructions.",
      " ",
      " ",
      " ",
      "Total pensions and annuities. See instructions. ",
      " ",
      " ",
      " ",
      "Rental real estate, royalties, partnerships, S corporations, trusts, etc.",
      " ",
      " ",
      "Farm income or (loss)",
      " ",
      " ",
      "Unemployment compensation. Enter the same amount in column A and column B",
      " ",
      "Social security benefits",
      " ",
      " ",
      "Other income",
      "NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809",
      "Other (describe)",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      "Total. Combine line 7 through line 21 in column A....",
      " ",
      " ",
      "Educator expenses",
      " ",
      "Certain business expenses of reservists, performing artists, and fee-basis government officials",
      " ",
      " ",
      "Health savings account deduction",
      " ",
      "Moving expenses",
      "One-half of self-employment tax",
      "Self-employed SEP, SIMPLE, and qualified plans",
      "Self-employed health insurance deduction",
      "Penalty on early withdrawal of savings",
      "Alimony paid. ",
      "Recipient's SSN ______-____-______   Last name ___________________",
      " ",
      " ",
      "IRA deduction",
      " ",
      "Student loan interest deduction",
      " ",
      "Tuition and fees deduction",
      " ",
      "Domestic production activities deduction",
      " ",
      "Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions",
      " ",
      " ",
      "Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions",
      " ",
      " ",
      "Federal itemized deductions. Add the amounts on federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28",
      "Enter total of federal Schedule A (Form 1040), line 5 ...",
      "Subtract line 39 from line 38",
      "Other adjustments including California lottery losses. See instructions. Specify_____",
      "Combine line 40 and line 41",
      "Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?",
      "Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18"
    };

    // lines
    private FormLine[] mLines = new FormLine[] {

      new FormLine("7A", Descr[0], 0M),
      new FormLine("7B", Descr[1], 0M),
      new FormLine("7C", Descr[2], 0M),
      new FormLine("8A", Descr[3], 0M),
      new FormLine("8B", Descr[4], 0M),
      new FormLine("8C", Descr[5], 0M),
      new FormLine("9b", Descr[6], 0M),
      new FormLine("9aA", Descr[7], 0M),
      new FormLine("9aB", Descr[8], 0M),
      new FormLine("9aC", Descr[9], 0M),
      new FormLine("10A", Descr[10], 0M),
      new FormLine("10B", Descr[11], 0M),
      new FormLine("11A", Descr[12], 0M),
      new FormLine("11C", Descr[13], 0M),
      new FormLine("12A", Descr[14], 0M),
      new FormLine("12B", Descr[15], 0M),
      new FormLine("12C", Descr[16], 0M),
      new FormLine("13A", Descr[17], 0M),
      new FormLine("13B", Descr[18], 0M),
      new FormLine("13C", Descr[19], 0M),
      new FormLine("14A", Descr[20], 0M),
      new FormLine("14B", Descr[21], 0M),
      new FormLine("14C", Descr[22], 0M),
      new FormLine("15a", Descr[23], 0M),
      new FormLine("15bA", Descr[24], 0M),
      new FormLine("15bB", Descr[25], 0M),
      new FormLine("15bC", Descr[26], 0M),
      new FormLine("16a", Descr[27], 0M),
      new FormLine("16bA", Descr[28], 0M),
      new FormLine("16bB", Descr[29], 0M),
      new FormLine("16bC", Descr[30], 0M),
      new FormLine("17A", Descr[31], 0M),
      new FormLine("17B", Descr[32], 0M),
      new FormLine("17C", Descr[33], 0M),
      new FormLine("18A", Descr[34], 0M),
      new FormLine("18B", Descr[35], 0M),
      new FormLine("18C", Descr[36], 0M),
      new FormLine("19A", Descr[37], 0M),
      new FormLine("19B", Descr[38], 0M),
      new FormLine("20a", Descr[39], 0M),
      new FormLine("20bA", Descr[40], 0M),
      new FormLine("20bB", Descr[41], 0M),
      new FormLine("21A", Descr[42], 0M),
      new FormLine("21eB", Descr[43], 0M),
      new FormLine("21fB", Descr[44], 0M),
      new FormLine("21aB", Descr[45], 0M),
      new FormLine("21aC", Descr[46], 0M),
      new FormLine("21bB", Descr[47], 0M),
      new FormLine("21bC", Descr[48], 0M),
      new FormLine("21cB", Descr[49], 0M),
      new FormLine("21cC", Descr[50], 0M),
      new FormLine("21dB", Descr[51], 0M),
      new FormLine("21dC", Descr[52], 0M),
      new FormLine("21eC", Descr[53], 0M),
      new FormLine("21fC", Descr[54], 0M),
      new FormLine("22A", Descr[55], 0M),
      new FormLine("22B", Descr[56], 0M),
      new FormLine("22C", Descr[57], 0M),
      new FormLine("23A", Descr[58], 0M),
      new FormLine("23B", Descr[59], 0M),
      new FormLine("24A", Descr[60], 0M),
      new FormLine("24B", Descr[61], 0M),
      new FormLine("24C", Descr[62], 0M),
      new FormLine("25A", Descr[63], 0M),
      new FormLine("25B", Descr[64], 0M),
      new FormLine("26A", Descr[65], 0M),
      new FormLine("27A", Descr[66], 0M),
      new FormLine("28A", Descr[67], 0M),
      new FormLine("29A", Descr[68], 0M),
      new FormLine("30A", Descr[69], 0M),
      new FormLine("31a", Descr[70], 0M),
      new FormLine("31b", Descr[71], ""),
      new FormLine("31aA", Descr[72], 0M),
      new FormLine("31aC", Descr[73], 0M),
      new FormLine("32A", Descr[74], 0M),
      new FormLine("32B", Descr[75], 0M),
      new FormLine("33A", Descr[76], 0M),
      new FormLine("33C", Descr[77], 0M),
      new FormLine("34A", Descr[78], 0M),
      new FormLine("34B", Descr[79], 0M),
      new FormLine("35A", Descr[80], 0M),
      new FormLine("35B", Descr[81], 0M),
      new FormLine("36A", Descr[82], 0M),
      new FormLine("36B", Descr[83], 0M),
      new FormLine("36C", Descr[84], 0M),
      new FormLine("37A", Descr[85], 0M),
      new FormLine("37B", Descr[86], 0M),
      new FormLine("37C", Descr[87], 0M),
      new FormLine("38", Descr[88], 0M),
      new FormLine("39", Descr[89], 0M),
      new FormLine("40", Descr[90], 0M),
      new FormLine("41", Descr[91], 0M),
      new FormLine("42", Descr[92], 0M),
      new FormLine("43", Descr[93], 0M),
      new FormLine("44", Descr[94], 0M)
    };

    // construction
    public ScheduleCA540() : base(2008) { }

    // properties
    public override west.tax.FormLine[] Lines { get { return mLines; } }
    /// <summary>
    /// Both overrides return the static tags, so Name is the same for every instance and needs no
    /// per-instance state.
    /// </summary>
    public override string Name { get { return FormName; } }
    /// <summary>
    /// Returns FormType, which is shared by all instances.
    /// </summary>
    public override string Type { get { return FormType; } }

    /// <summary>
    /// Every accessor follows this pattern. The getter reads the entry at the constant's index and
    /// casts its Value to decimal, and the setter stores the new decimal into that same entry. A
    /// new instance returns 0 here because the entry was seeded with 0M. Because the cast is fixed,
    /// the getter's type has to match what the entry holds.
    /// </summary>
    public decimal line7A { get { return (decimal)mLines[L7A].Value; } set { mLines[L7A].Value = value; } }
    public decimal line7B { get { return (decimal)mLines[L7B].Value; } set { mLines[L7B].Value = value; } }
    public decimal line7C { get { return (decimal)mLines[L7C].Value; } set { mLines[L7C].Value = value; } }
    public decimal line8A { get { return (decimal)mLines[L8A].Value; } set { mLines[L8A].Value = value; } }
    public decimal line8B { get { return (decimal)mLines[L8B].Value; } set { mLines[L8B].Value = value; } }
    public decimal line8C { get { return (decimal)mLines[L8C].Value; } set { mLines[L8C].Value = value; } }
    public decimal line9b { get { return (decimal)mLines[L9b].Value; } set { mLines[L9b].Value = value; } }
    public decimal line9aA { get { return (decimal)mLines[L9aA].Value; } set { mLines[L9aA].Value = value; } }
    public decimal line9aB { get { return (decimal)mLines[L9aB].Value; } set { mLines[L9aB].Value = value; } }
    public decimal line9aC { get { return (decimal)mLines[L9aC].Value; } set { mLines[L9aC].Value = value; } }
    public decimal line10A { get { return (decimal)mLines[L10A].Value; } set { mLines[L10A].Value = value; } }
    public decimal line10B { get { return (decimal)mLines[L10B].Value; } set { mLines[L10B].Value = value; } }
    public decimal line11A { get { return (decimal)mLines[L11A].Value; } set { mLines[L11A].Value = value; } }
    public decimal line11C { get { return (decimal)mLines[L11C].Value; } set { mLines[L11C].Value = value; } }
    public decimal line12A { get { return (decimal)mLines[L12A].Value; } set { mLines[L12A].Value = value; } }
    public decimal line12B { get { return (decimal)mLines[L12B].Value; } set { mLines[L12B].Value = value; } }
    public decimal line12C { get { return (decimal)mLines[L12C].Value; } set { mLines[L12C].Value = value; } }
    public decimal line13A { get { return (decimal)mLines[L13A].Value; } set { mLines[L13A].Value = value; } }
    public decimal line13B { get { return (decimal)mLines[L13B].Value; } set { mLines[L13B].Value = value; } }
    public decimal line13C { get { return (decimal)mLines[L13C].Value; } set { mLines[L13C].Value = value; } }
    public decimal line14A { get { return (decimal)mLines[L14A].Value; } set { mLines[L14A].Value = value; } }
    public decimal line14B { get { return (decimal)mLines[L14B].Value; } set { mLines[L14B].Value = value; } }
    public decimal line14C { get { return (decimal)mLines[L14C].Value; } set { mLines[L14C].Value = value; } }
    /// <summary>
    /// Reads index 23, the 15a entry that carries the IRA description. The 15b columns are separate
    /// properties.
    /// </summary>
    public decimal line15a { get { return (decimal)mLines[L15a].Value; } set { mLines[L15a].Value = value; } }
    public decimal line15bA { get { return (decimal)mLines[L15bA].Value; } set { mLines[L15bA].Value = value; } }
    public decimal line15bB { get { return (decimal)mLines[L15bB].Value; } set { mLines[L15bB].Value = value; } }
    public decimal line15bC { get { return (decimal)mLines[L15bC].Value; } set { mLines[L15bC].Value = value; } }
    public decimal line16a { get { return (decimal)mLines[L16a].Value; } set { mLines[L16a].Value = value; } }
    public decimal line16bA { get { return (decimal)mLines[L16bA].Value; } set { mLines[L16bA].Value = value; } }
    public decimal line16bB { get { return (decimal)mLines[L16bB].Value; } set { mLines[L16bB].Value = value; } }
    public decimal line16bC { get { return (decimal)mLines[L16bC].Value; } set { mLines[L16bC].Value = value; } }
    public decimal line17A { get { return (decimal)mLines[L17A].Value; } set { mLines[L17A].Value = value; } }
    public decimal line17B { get { return (decimal)mLines[L17B].Value; } set { mLines[L17B].Value = value; } }
    public decimal line17C { get { return (decimal)mLines[L17C].Value; } set { mLines[L17C].Value = value; } }
    public decimal line18A { get { return (decimal)mLines[L18A].Value; } set { mLines[L18A].Value = value; } }
    public decimal line18B { get { return (decimal)mLines[L18B].Value; } set { mLines[L18B].Value = value; } }
    public decimal line18C { get { return (decimal)mLines[L18C].Value; } set { mLines[L18C].Value = value; } }
    public decimal line19A { get { return (decimal)mLines[L19A].Value; } set { mLines[L19A].Value = value; } }
    public decimal line19B { get { return (decimal)mLines[L19B].Value; } set { mLines[L19B].Value = value; } }
    public decimal line20a { get { return (decimal)mLines[L20a].Value; } set { mLines[L20a].Value = value; } }
    public decimal line20bA { get { return (decimal)mLines[L20bA].Value; } set { mLines[L20bA].Value = value; } }
    public decimal line20bB { get { return (decimal)mLines[L20bB].Value; } set { mLines[L20bB].Value = value; } }
    public decimal line21A { get { return (decimal)mLines[L21A].Value; } set { mLines[L21A].Value = value; } }
    /// <summary>
    /// Stored at index 43, before the 21a to 21d entries, so this property and line21fB reach the
    /// entries that carry the NOL and "Other (describe)" descriptions.
    /// </summary>
    public decimal line21eB { get { return (decimal)mLines[L21eB].Value; } set { mLines[L21eB].Value = value; } }
    public decimal line21fB { get { return (decimal)mLines[L21fB].Value; } set { mLines[L21fB].Value = value; } }
    public decimal line21aB { get { return (decimal)mLines[L21aB].Value; } set { mLines[L21aB].Value = value; } }
    public decimal line21aC { get { return (decimal)mLines[L21aC].Value; } set { mLines[L21aC].Value = value; } }
    public decimal line21bB { get { return (decimal)mLines[L21bB].Value; } set { mLines[L21bB].Value = value; } }
    public decimal line21bC { get { return (decimal)mLines[L21bC].Value; } set { mLines[L21bC].Value = value; } }
    public decimal line21cB { get { return (decimal)mLines[L21cB].Value; } set { mLines[L21cB].Value = value; } }
    public decimal line21cC { get { return (decimal)mLines[L21cC].Value; } set { mLines[L21cC].Value = value; } }
    public decimal line21dB { get { return (decimal)mLines[L21dB].Value; } set { mLines[L21dB].Value = value; } }
    public decimal line21dC { get { return (decimal)mLines[L21dC].Value; } set { mLines[L21dC].Value = value; } }
    public decimal line21eC { get { return (decimal)mLines[L21eC].Value; } set { mLines[L21eC].Value = value; } }
    public decimal line21fC { get { return (decimal)mLines[L21fC].Value; } set { mLines[L21fC].Value = value; } }
    public decimal line22A { get { return (decimal)mLines[L22A].Value; } set { mLines[L22A].Value = value; } }
    public decimal line22B { get { return (decimal)mLines[L22B].Value; } set { mLines[L22B].Value = value; } }
    public decimal line22C { get { return (decimal)mLines[L22C].Value; } set { mLines[L22C].Value = value; } }
    /// <summary>
    /// The adjustment lines from 23 to 35 are plain stored amounts in the same way. Which columns
    /// exist follows the constants, for example 23 has A and B, and 24 has A, B and C.
    /// </summary>
    public decimal line23A { get { return (decimal)mLines[L23A].Value; } set { mLines[L23A].Value = value; } }
    public decimal line23B { get { return (decimal)mLines[L23B].Value; } set { mLines[L23B].Value = value; } }
    public decimal line24A { get { return (decimal)mLines[L24A].Value; } set { mLines[L24A].Value = value; } }
    public decimal line24B { get { return (decimal)mLines[L24B].Value; } set { mLines[L24B].Value = value; } }
    public decimal line24C { get { return (decimal)mLines[L24C].Value; } set { mLines[L24C].Value = value; } }
    public decimal line25A { get { return (decimal)mLines[L25A].Value; } set { mLines[L25A].Value = value; } }
    public decimal line25B { get { return (decimal)mLines[L25B].Value; } set { mLines[L25B].Value = value; } }
    public decimal line26A { get { return (decimal)mLines[L26A].Value; } set { mLines[L26A].Value = value; } }
    public decimal line27A { get { return (decimal)mLines[L27A].Value; } set { mLines[L27A].Value = value; } }
    public decimal line28A { get { return (decimal)mLines[L28A].Value; } set { mLines[L28A].Value = value; } }
    public decimal line29A { get { return (decimal)mLines[L29A].Value; } set { mLines[L29A].Value = value; } }
    public decimal line30A { get { return (decimal)mLines[L30A].Value; } set { mLines[L30A].Value = value; } }
    /// <summary>
    /// Index 70 is a decimal entry. Its text companion line31b sits at 71, and the 31a columns come
    /// after it at 72 and 73.
    /// </summary>
    public decimal line31a { get { return (decimal)mLines[L31a].Value; } set { mLines[L31a].Value = value; } }
    /// <summary>
    /// The only string accessor. Its entry is seeded with an empty string instead of 0M, so the
    /// cast to string matches the stored type. Reading it through a decimal cast, or assigning a
    /// decimal to it, would break that match.
    /// </summary>
    public string line31b { get { return (string)mLines[L31b].Value; } set { mLines[L31b].Value = value; } }
    public decimal line31aA { get { return (decimal)mLines[L31aA].Value; } set { mLines[L31aA].Value = value; } }
    public decimal line31aC { get { return (decimal)mLines[L31aC].Value; } set { mLines[L31aC].Value = value; } }
    public decimal line32A { get { return (decimal)mLines[L32A].Value; } set { mLines[L32A].Value = value; } }
    public decimal line32B { get { return (decimal)mLines[L32B].Value; } set { mLines[L32B].Value = value; } }
    public decimal line33A { get { return (decimal)mLines[L33A].Value; } set { mLines[L33A].Value = value; } }
    public decimal line33C { get { return (decimal)mLines[L33C].Value; } set { mLines[L33C].Value = value; } }
    public decimal line34A { get { return (decimal)mLines[L34A].Value; } set { mLines[L34A].Value = value; } }
    public decimal line34B { get { return (decimal)mLines[L34B].Value; } set { mLines[L34B].Value = value; } }
    public decimal line35A { get { return (decimal)mLines[L35A].Value; } set { mLines[L35A].Value = value; } }
    public decimal line35B { get { return (decimal)mLines[L35B].Value; } set { mLines[L35B].Value = value; } }
    public decimal line36A { get { return (decimal)mLines[L36A].Value; } set { mLines[L36A].Value = value; } }
    public decimal line36B { get { return (decimal)mLines[L36B].Value; } set { mLines[L36B].Value = value; } }
    public decimal line36C { get { return (decimal)mLines[L36C].Value; } set { mLines[L36C].Value = value; } }
    public decimal line37A { get { return (decimal)mLines[L37A].Value; } set { mLines[L37A].Value = value; } }
    public decimal line37B { get { return (decimal)mLines[L37B].Value; } set { mLines[L37B].Value = value; } }
    public decimal line37C { get { return (decimal)mLines[L37C].Value; } set { mLines[L37C].Value = value; } }
    public decimal line38 { get { return (decimal)mLines[L38].Value; } set { mLines[L38].Value = value; } }
    public decimal line39 { get { return (decimal)mLines[L39].Value; } set { mLines[L39].Value = value; } }
    public decimal line40 { get { return (decimal)mLines[L40].Value; } set { mLines[L40].Value = value; } }
    public decimal line41 { get { return (decimal)mLines[L41].Value; } set { mLines[L41].Value = value; } }
    public decimal line42 { get { return (decimal)mLines[L42].Value; } set { mLines[L42].Value = value; } }
    public decimal line43 { get { return (decimal)mLines[L43].Value; } set { mLines[L43].Value = value; } }
    public decimal line44 { get { return (decimal)mLines[L44].Value; } set { mLines[L44].Value = value; } }
  }
}

/*
 * Holds the inputs and results of a 2023 California earned income tax credit form as 63 FormLine
 * entries in one array. Each entry is built from an id, the Descr text at the same position and a
 * starting value whose type fixes how that line is read. Yes/no questions mostly start as false
 * and are read as bool, text lines start as empty strings, and amounts start as decimal.Zero. The
 * L constants give each array position and the typed lineN properties cast through them, so
 * mLines, the constants, the properties and Descr must keep one order. No line is computed from
 * another here; the arithmetic in Descr is text only.
 */
using System;
using System.Linq;

namespace west.tax.state.ca.y2023 {
  /// <summary>
  /// Instance values in mLines take part in serialization; the static metadata and Descr are not
  /// per-instance state.
  /// </summary>
  [Serializable]
  public class Form3514 : CTaxForm {
    /// <summary>
    /// FormId equals the id given to the base constructor, so change the two together.
    /// </summary>
    public static readonly string FormId = "Form3514";
    /// <summary>
    /// Type reports "form" here, while AmtExemptWs reports "worksheet".
    /// </summary>
    public static readonly string FormType = "form";
    public static readonly string FormName = "California Earned Income Tax Credit";
    public static readonly string FormNumber = "3514";
    public static readonly string FormDescr = "";
    /// <summary>
    /// Parent returns this empty string, not null, unlike AmtExemptWs, whose parent is "540".
    /// </summary>
    public static readonly string FormParent = "";
    public static readonly string CollationOrder = "40";

    /// <summary>
    /// Entry i must match Descr[i] and the L constant equal to i. Child lines come in triples, with
    /// suffixes _1 to _3 for up to three children. Ids are not all in numeric order: "15_c" sits at
    /// index 48, between "18_b" and "18_d", and is reached through L15_c and line15_c.
    /// </summary>
    private FormLine[] mLines = new FormLine[] {
      new FormLine("1", Descr[0], false),
      new FormLine("2", Descr[1], decimal.Zero),
      new FormLine("3", Descr[2], decimal.Zero),
      new FormLine("4", Descr[3], decimal.Zero),
      new FormLine("5_1", Descr[4], (object)""),
      new FormLine("5_2", Descr[5], (object)""),
      new FormLine("5_3", Descr[6], (object)""),
      new FormLine("6_1", Descr[7], (object)""),
      new FormLine("6_2", Descr[8], (object)""),
      new FormLine("6_3", Descr[9], (object)""),
      new FormLine("7_1", Descr[10], (object)""),
      new FormLine("7_2", Descr[11], (object)""),
      new FormLine("7_3", Descr[12], (object)""),
      new FormLine("8_1", Descr[13], (object)""),
      new FormLine("8_2", Descr[14], (object)""),
      new FormLine("8_3", Descr[15], (object)""),
      new FormLine("9a_1", Descr[16], false),
      new FormLine("9a_2", Descr[17], (object)""),
      new FormLine("9a_3", Descr[18], (object)""),
      new FormLine("9b_1", Descr[19], false),
      new FormLine("9b_2", Descr[20], (object)""),
      new FormLine("9b_3", Descr[21], (object)""),
      new FormLine("10_1", Descr[22], ""),
      new FormLine("10_2", Descr[23], (object)""),
      new FormLine("10_3", Descr[24], (object)""),
      new FormLine("11_1", Descr[25], decimal.Zero),
      new FormLine("11_2", Descr[26], decimal.Zero),
      new FormLine("11_3", Descr[27], decimal.Zero),
      new FormLine("12a_1", Descr[28], (object)""),
      new FormLine("12a_2", Descr[29], (object)""),
      new FormLine("12a_3", Descr[30], (object)""),
      new FormLine("12b_1", Descr[31], (object)""),
      new FormLine("12b_2", Descr[32], (object)""),
      new FormLine("12b_3", Descr[33], (object)""),
      new FormLine("12c_1", Descr[34], (object)""),
      new FormLine("12c_2", Descr[35], (object)""),
      new FormLine("12c_3", Descr[36], (object)""),
      new FormLine("12d_1", Descr[37], (object)""),
      new FormLine("12d_2", Descr[38], (object)""),
      new FormLine("12d_3", Descr[39], (object)""),
      new FormLine("13", Descr[40], decimal.Zero),
      new FormLine("14", Descr[41], decimal.Zero),
      new FormLine("15", Descr[42], decimal.Zero),
      new FormLine("16", Descr[43], decimal.Zero),
      new FormLine("17", Descr[44], decimal.Zero),
      new FormLine("18", Descr[45], decimal.Zero),
      new FormLine("18_a", Descr[46], ""),
      new FormLine("18_b", Descr[47], ""),
      new FormLine("15_c", Descr[48], decimal.Zero),
      new FormLine("18_d", Descr[49], decimal.Zero),
      new FormLine("18_e", Descr[50], decimal.Zero),
      new FormLine("19", Descr[51], decimal.Zero),
      new FormLine("20", Descr[52], decimal.Zero),
      new FormLine("21", Descr[53], decimal.Zero),
      new FormLine("22", Descr[54], decimal.Zero),
      new FormLine("23", Descr[55], decimal.Zero),
      new FormLine("24", Descr[56], decimal.Zero),
      new FormLine("25", Descr[57], decimal.Zero),
      new FormLine("26", Descr[58], decimal.Zero),
      new FormLine("27", Descr[59], decimal.Zero),
      new FormLine("28", Descr[60], decimal.Zero),
      new FormLine("29", Descr[61], decimal.Zero),
      new FormLine("30", Descr[62], decimal.Zero),
    };

    /// <summary>
    /// mLines is filled before this hands the id and year 2023 to CTaxForm.
    /// </summary>
    public Form3514() : base("Form3514", 2023) { }
    
    /// <summary>
    /// Returns the same array each time, so changes made through Lines and through the typed
    /// properties are seen both ways.
    /// </summary>
    public override FormLine[] Lines { get { return mLines; } }
    public override string Name { get { return FormName; } }
    public override string Type { get { return FormType; } }
    public override string Id { get { return FormId; } }
    public string Parent { get { return FormParent; } }
    public string Description { get { return FormDescr; } }
    public string Number { get { return FormNumber; } }
    public string Order { get { return CollationOrder; } }

    /// <summary>
    /// line1 starts false; the setter stores a boxed bool, which keeps the getter's cast valid.
    /// </summary>
    public bool line1 { get { return (bool)mLines[L1].Value; } set { mLines[L1].Value = value; } }
    /// <summary>
    /// Amount getters unbox decimal, which needs the exact type: an entry replaced through Lines
    /// with an int would make the getter throw InvalidCastException.
    /// </summary>
    public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
    public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
    public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
    /// <summary>
    /// The suffix picks the child, so line5_2 is the second child's first name at index 5.
    /// </summary>
    public string line5_1 { get { return (string)mLines[L5_1].Value; } set { mLines[L5_1].Value = value; } }
    public string line5_2 { get { return (string)mLines[L5_2].Value; } set { mLines[L5_2].Value = value; } }
    public string line5_3 { get { return (string)mLines[L5_3].Value; } set { mLines[L5_3].Value = value; } }
    /// <summary>
    /// Last names follow the same three-child layout, at indexes 7 to 9.
    /// </summary>
    public string line6_1 { get { return (string)mLines[L6_1].Value; } set { mLines[L6_1].Value = value; } }
    public string line6_2 { get { return (string)mLines[L6_2].Value; } set { mLines[L6_2].Value = value; } }
    public string line6_3 { get { return (string)mLines[L6_3].Value; } set { mLines[L6_3].Value = value; } }
    /// <summary>
    /// SSNs are kept as plain text, one string per child.
    /// </summary>
    public string line7_1 { get { return (string)mLines[L7_1].Value; } set { mLines[L7_1].Value = value; } }
    public string line7_2 { get { return (string)mLines[L7_2].Value; } set { mLines[L7_2].Value = value; } }
    public string line7_3 { get { return (string)mLines[L7_3].Value; } set { mLines[L7_3].Value = value; } }
    /// <summary>
    /// Dates of birth are stored as text, so this class neither parses nor checks them.
    /// </summary>
    public string line8_1 { get { return (string)mLines[L8_1].Value; } set { mLines[L8_1].Value = value; } }
    public string line8_2 { get { return (string)mLines[L8_2].Value; } set { mLines[L8_2].Value = value; } }
    public string line8_3 { get { return (string)mLines[L8_3].Value; } set { mLines[L8_3].Value = value; } }
    /// <summary>
    /// line9a_1 is a bool, while line9a_2 and line9a_3 start as empty strings and are read as
    /// string. Callers must use each property's type, not the question's, when setting a column.
    /// </summary>
    public bool line9a_1 { get { return (bool)mLines[L9a_1].Value; } set { mLines[L9a_1].Value = value; } }
    public string line9a_2 { get { return (string)mLines[L9a_2].Value; } set { mLines[L9a_2].Value = value; } }
    public string line9a_3 { get { return (string)mLines[L9a_3].Value; } set { mLines[L9a_3].Value = value; } }
    /// <summary>
    /// 9b has the same mix: column 1 is a bool, and columns 2 and 3 are text.
    /// </summary>
    public bool line9b_1 { get { return (bool)mLines[L9b_1].Value; } set { mLines[L9b_1].Value = value; } }
    public string line9b_2 { get { return (string)mLines[L9b_2].Value; } set { mLines[L9b_2].Value = value; } }
    public string line9b_3 { get { return (string)mLines[L9b_3].Value; } set { mLines[L9b_3].Value = value; } }
    /// <summary>
    /// Entry 10_1 starts as a plain "" literal, the same string type as the (object)"" starting
    /// values of the other columns.
    /// </summary>
    public string line10_1 { get { return (string)mLines[L10_1].Value; } set { mLines[L10_1].Value = value; } }
    public string line10_2 { get { return (string)mLines[L10_2].Value; } set { mLines[L10_2].Value = value; } }
    public string line10_3 { get { return (string)mLines[L10_3].Value; } set { mLines[L10_3].Value = value; } }
    /// <summary>
    /// Days lived in California are decimals per child. The 365-day cap in Descr is text only; the
    /// setter stores whatever decimal it is given.
    /// </summary>
    public decimal line11_1 { get { return (decimal)mLines[L11_1].Value; } set { mLines[L11_1].Value = value; } }
    public decimal line11_2 { get { return (decimal)mLines[L11_2].Value; } set { mLines[L11_2].Value = value; } }
    public decimal line11_3 { get { return (decimal)mLines[L11_3].Value; } set { mLines[L11_3].Value = value; } }
    /// <summary>
    /// Street address per child as text; city, state and zip follow in 12b, 12c and 12d at indexes
    /// 31 to 39.
    /// </summary>
    public string line12a_1 { get { return (string)mLines[L12a_1].Value; } set { mLines[L12a_1].Value = value; } }
    public string line12a_2 { get { return (string)mLines[L12a_2].Value; } set { mLines[L12a_2].Value = value; } }
    public string line12a_3 { get { return (string)mLines[L12a_3].Value; } set { mLines[L12a_3].Value = value; } }
    public string line12b_1 { get { return (string)mLines[L12b_1].Value; } set { mLines[L12b_1].Value = value; } }
    public string line12b_2 { get { return (string)mLines[L12b_2].Value; } set { mLines[L12b_2].Value = value; } }
    public string line12b_3 { get { return (string)mLines[L12b_3].Value; } set { mLines[L12b_3].Value = value; } }
    public string line12c_1 { get { return (string)mLines[L12c_1].Value; } set { mLines[L12c_1].Value = value; } }
    public string line12c_2 { get { return (string)mLines[L12c_2].Value; } set { mLines[L12c_2].Value = value; } }
    public string line12c_3 { get { return (string)mLines[L12c_3].Value; } set { mLines[L12c_3].Value = value; } }
    public string line12d_1 { get { return (string)mLines[L12d_1].Value; } set { mLines[L12d_1].Value = value; } }
    public string line12d_2 { get { return (string)mLines[L12d_2].Value; } set { mLines[L12d_2].Value = value; } }
    public string line12d_3 { get { return (string)mLines[L12d_3].Value; } set { mLines[L12d_3].Value = value; } }
    /// <summary>
    /// Every amount from line13 to line30 starts at decimal zero and is read as a decimal.
    /// </summary>
    public decimal line13 { get { return (decimal)mLines[L13].Value; } set { mLines[L13].Value = value; } }
    public decimal line14 { get { return (decimal)mLines[L14].Value; } set { mLines[L14].Value = value; } }
    public decimal line15 { get { return (decimal)mLines[L15].Value; } set { mLines[L15].Value = value; } }
    public decimal line16 { get { return (decimal)mLines[L16].Value; } set { mLines[L16].Value = value; } }
    public decimal line17 { get { return (decimal)mLines[L17].Value; } set { mLines[L17].Value = value; } }
    /// <summary>
    /// Holds the business income amount; the business detail entries after it sit at indexes 46 to
    /// 50.
    /// </summary>
    public decimal line18 { get { return (decimal)mLines[L18].Value; } set { mLines[L18].Value = value; } }
    /// <summary>
    /// Business name and address are strings that start empty.
    /// </summary>
    public string line18_a { get { return (string)mLines[L18_a].Value; } set { mLines[L18_a].Value = value; } }
    public string line18_b { get { return (string)mLines[L18_b].Value; } set { mLines[L18_b].Value = value; } }
    /// <summary>
    /// line15_c reads index 48 among the business details, not next to line15 at index 42.
    /// Descr[48] gives its text as the business license number.
    /// </summary>
    public decimal line15_c { get { return (decimal)mLines[L15_c].Value; } set { mLines[L15_c].Value = value; } }
    /// <summary>
    /// line18_d starts as decimal zero and is read back as a decimal.
    /// </summary>
    public decimal line18_d { get { return (decimal)mLines[L18_d].Value; } set { mLines[L18_d].Value = value; } }
    /// <summary>
    /// Lines 18_a and 18_b hold the business name and address as text; 15_c to 18_e start as
    /// decimal.Zero.
    /// </summary>
    public decimal line18_e { get { return (decimal)mLines[L18_e].Value; } set { mLines[L18_e].Value = value; } }
    public decimal line19 { get { return (decimal)mLines[L19].Value; } set { mLines[L19].Value = value; } }
    public decimal line20 { get { return (decimal)mLines[L20].Value; } set { mLines[L20].Value = value; } }
    /// <summary>
    /// line21 holds a percentage as a decimal. Descr describes line22 as line20 times line21, but
    /// neither is computed here.
    /// </summary>
    public decimal line21 { get { return (decimal)mLines[L21].Value; } set { mLines[L21].Value = value; } }
    public decimal line22 { get { return (decimal)mLines[L22].Value; } set { mLines[L22].Value = value; } }
    public decimal line23 { get { return (decimal)mLines[L23].Value; } set { mLines[L23].Value = value; } }
    public decimal line24 { get { return (decimal)mLines[L24].Value; } set { mLines[L24].Value = value; } }
    /// <summary>
    /// Descr chains line25 to line27: subtract 25,000 from line23, divide by 100, multiply by 20.
    /// With 27,500 on line23 that text gives 2,500, then 25.00, then 500.00, yet each value is only
    /// stored as written.
    /// </summary>
    public decimal line25 { get { return (decimal)mLines[L25].Value; } set { mLines[L25].Value = value; } }
    public decimal line26 { get { return (decimal)mLines[L26].Value; } set { mLines[L26].Value = value; } }
    public decimal line27 { get { return (decimal)mLines[L27].Value; } set { mLines[L27].Value = value; } }
    public decimal line28 { get { return (decimal)mLines[L28].Value; } set { mLines[L28].Value = value; } }
    public decimal line29 { get { return (decimal)mLines[L29].Value; } set { mLines[L29].Value = value; } }
    /// <summary>
    /// line30 is the last entry, at index 62, which is why LineCount is 63.
    /// </summary>
    public decimal line30 { get { return (decimal)mLines[L30].Value; } set { mLines[L30].Value = value; } }
    
    /// <summary>
    /// Must match the lengths of mLines and Descr; the L constants cover 0 to 62 with no gaps or
    /// repeats.
    /// </summary>
    public const int LineCount = 63;
    /// <summary>
    /// These are static readonly fields, not const, so they are read at run time; every property
    /// and caller reaches its entry through them.
    /// </summary>
    public static readonly ushort L1 = 0;
    public static readonly ushort L2 = 1;
    public static readonly ushort L3 = 2;
    public static readonly ushort L4 = 3;
    public static readonly ushort L5_1 = 4;
    public static readonly ushort L5_2 = 5;
    public static readonly ushort L5_3 = 6;
    public static readonly ushort L6_1 = 7;
    public static readonly ushort L6_2 = 8;
    public static readonly ushort L6_3 = 9;
    public static readonly ushort L7_1 = 10;
    public static readonly ushort L7_2 = 11;
    public static readonly ushort L7_3 = 12;
    public static readonly ushort L8_1 = 13;
    public static readonly ushort L8_2 = 14;
    public static readonly ushort L8_3 = 15;
    public static readonly ushort L9a_1 = 16;
    public static readonly ushort L9a_2 = 17;
    public static readonly ushort L9a_3 = 18;
    public static readonly ushort L9b_1 = 19;
    public static readonly ushort L9b_2 = 20;
    public static readonly ushort L9b_3 = 21;
    public static readonly ushort L10_1 = 22;
    public static readonly ushort L10_2 = 23;
    public static readonly ushort L10_3 = 24;
    public static readonly ushort L11_1 = 25;
    public static readonly ushort L11_2 = 26;
    public static readonly ushort L11_3 = 27;
    public static readonly ushort L12a_1 = 28;
    public static readonly ushort L12a_2 = 29;
    public static readonly ushort L12a_3 = 30;
    public static readonly ushort L12b_1 = 31;
    public static readonly ushort L12b_2 = 32;
    public static readonly ushort L12b_3 = 33;
    public static readonly ushort L12c_1 = 34;
    public static readonly ushort L12c_2 = 35;
    public static readonly ushort L12c_3 = 36;
    public static readonly ushort L12d_1 = 37;
    public static readonly ushort L12d_2 = 38;
    public static readonly ushort L12d_3 = 39;
    /// <summary>
    /// From index 40 on, each constant names a single line, except for the business detail block at
    /// 46 to 50.
    /// </summary>
    public static readonly ushort L13 = 40;
    public static readonly ushort L14 = 41;
    public static readonly ushort L15 = 42;
    public static readonly ushort L16 = 43;
    public static readonly ushort L17 = 44;
    public static readonly ushort L18 = 45;
    public static readonly ushort L18_a = 46;
    public static readonly ushort L18_b = 47;
    /// <summary>
    /// L15_c is 48, inside the 18 block; keep it paired with the "15_c" entry and Descr[48].
    /// </summary>
    public static readonly ushort L15_c = 48;
    public static readonly ushort L18_d = 49;
    public static readonly ushort L18_e = 50;
    /// <summary>
    /// L19 resumes at 51, after the five business detail slots.
    /// </summary>
    public static readonly ushort L19 = 51;
    public static readonly ushort L20 = 52;
    public static readonly ushort L21 = 53;
    public static readonly ushort L22 = 54;
    public static readonly ushort L23 = 55;
    public static readonly ushort L24 = 56;
    public static readonly ushort L25 = 57;
    public static readonly ushort L26 = 58;
    public static readonly ushort L27 = 59;
    public static readonly ushort L28 = 60;
    public static readonly ushort L29 = 61;
    public static readonly ushort L30 = 62;

    /// <summary>
    /// Shared by all instances and read as each instance builds mLines. Several entries for
    /// children 2 and 3 repeat the same short label, so the index, not the text, tells the columns
    /// apart.
    /// </summary>
    public static string[] Descr = new string[] {
      @"Has the IRS previously disallowed your federal Earned Income Credit (EIC)?",
      @"Federal AGI (federal Form 1040 or 1040-SR, line 8b)",
      @"Federal EIC (federal Form 1040 or 1040-SR, line 18a)",
      @"Investment Income . See instructions for Step 2 – Investment Income",
      @"First name Child 1",
      @"First name Child 2",
      @"First name Child 3",
      @"Last name Child 1",
      @"Last name Child 2",
      @"Last name Child 3",
      @"SSN Child 1",
      @"SSN Child 2",
      @"SSN Child 3",
      @"Date of birth (mm/dd/yyyy) . If born after 2004 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 ",
      @"DOB Child 2",
      @"DOB Child 3",
      @"Was the child under age 24 at the end of 2023, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions",
      @"Was the... Child 2",
      @"Was the... Child 3",
      @"Was the child permanently and totally disabled during any part of 2023? If yes, go to line 10 . If no, stop here . The child is not a qualifying child .",
      @"Was the... Child 2",
      @"Was the... Child 3",
      @"Child 1's relationship to you . See instructions",
      @"Child 2's relationship to you . See instructions",
      @"Child 3's relationship to you . See instructions",
      @"Number of days child 1 lived with you in California during 2023 . Do not enter more than 365 days . See instructions",
      @"Number of days child 2 lived with you in California during 2023 . Do not enter more than 365 days . See instructions",
      @"Number of days child 3 lived with you in California during 2023 . Do not enter more than 365 days . See instructions",
      @"Child 1's physical address during 2023 (number, street, and apt . no ./ste . no .) . See instructions",
      @"Child 2's physical address during 2023 (number, street, and apt . no ./ste . no .) . See instructions",
      @"Child 3's physical address during 2023 (number, street, and apt . no ./ste . no .) . See instructions",
      @"Child 1's City",
      @"Child 2's City",
      @"Child 3's City",
      @"Child 1's State",
      @"Child 2's State",
      @"Child 3's State",
      @"Child 1's Zip Code",
      @"Child 2's Zip Code",
      @"Child 3's Zip Code",
      @"Wages, salaries, tips, and other employee compensation, subject to California withholding . See instructions .",
      @"Prison inmate wages. See instructions",
      @"Pension or annuity from a nonqualified deferred compensation plan or a nongovernmental IRC Section 457 plan.",
      @"Subtract line 14 and line 15 from line 13.",
      @"Nontaxable combat pay. See instructions",
      @"Business income or (loss). Enter amount from Worksheet 3, line 5. See instructions",
      @"Business name",
      @"Business address / City, state, and zip code",
      @"Business license number ",
      @"SEIN",
      @"Business code",
      @"California Earned Income. Add line 16, line 17, and line 18.",
      @"California EITC. Enter amount from California Earned Income Tax Credit Worksheet, Part III, line 6. This amount should also be entered on Form 540, line 75; or Form 540 2EZ, Line 23",
      @"CA Exemption Credit Percentage from Form 540NR (Long or Short), line 38",
      @"Nonresident or Part-Year Resident EITC. Multiply line 20 by line 21. This amount should also be entered on Form 540NR (Long or Short), line 85 ",
      @"California Earned Income. Enter the amount from form FTB 3514, line 19 ",
      @"Available Young Child Tax Credit ",
      @"Excess Earned Income over threshold. Subtract $25,000 from line 23",
      @"Divide line 25 by 100. Enter the result as a decimal out to two decimal places, do not round",
      @"Reduction amount. Multiply line 26 by $20. Enter the result as a decimal out to two decimal places, do not round.",
      @"Young Child Tax Credit. ",
      @"CA Exemption Credit Percentage from Form 540NR, line 38 ",
      @"Nonresident or Part-Year Resident YCTC. Multiply line 29 by line 28. This amount should also be entered on Form 540NR, line 86 ",
    };
  }

}

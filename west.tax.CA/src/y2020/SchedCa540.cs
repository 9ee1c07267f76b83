using System;

namespace west.tax.state.ca.y2020
  {
  /// <summary>
  /// Serializing an instance includes mLines, so the FormLine type held in it must also be
  /// serializable.
  /// </summary>
  [Serializable]
  public class SchedCa540 : CTaxForm
    {
    /// <summary>
    /// Nothing checks this count against mLines or Descr. All three must stay at 95 entries,
    /// indexed 0 through 94, or code sizing by this constant will disagree with the arrays.
    /// </summary>
    public const int LineCount = 95;
    /// <summary>
    /// Each slot's position must equal the index constant of the same name declared below, because
    /// every accessor reaches its line only through that constant. Moving, inserting or deleting an
    /// entry shifts every later line onto the wrong accessor without any compile error.
    /// </summary>
    FormLine[] mLines = new FormLine[]
      {
      new FormLine( "7A",  Descr[0], 0.00m ),  //  L7A   0
      new FormLine( "7B",  Descr[1], 0.00m ),  //  L7B   1
      new FormLine( "7C",  Descr[2], 0.00m ),  //  L7C   2
      new FormLine( "8A",  Descr[3], 0.00m ),  //  L8A   3
      new FormLine( "8B",  Descr[4], 0.00m ),  //  L8B   4
      new FormLine( "8C",  Descr[5], 0.00m ),  //  L8C   5
      new FormLine( "9b",  Descr[6], 0.00m ),  //  L9b   6
      new FormLine("9aA",  Descr[7], 0.00m ),  //  L9aA  7
      new FormLine("9aB",  Descr[8], 0.00m ),  //  L9aB  8
      new FormLine("9aC",  Descr[9], 0.00m ),  //  L9aC  9
      new FormLine("10A", Descr[10], 0.00m ),  //  L10A 10
      new FormLine("10B", Descr[11], 0.00m ),  //  L10B 11
      new FormLine("11A", Descr[12], 0.00m ),  //  L11A 12
      new FormLine("11C", Descr[13], 0.00m ),  //  L11C 13
      new FormLine("12A", Descr[14], 0.00m ),  //  L12A 14
      new FormLine("12B", Descr[15], 0.00m ),  //  L12B 15
      new FormLine("12C", Descr[16], 0.00m ),  //  L12C 16
      new FormLine("13A", Descr[17], 0.00m ),  //  L13A 17
      new FormLine("13B", Descr[18], 0.00m ),  //  L13B 18
      new FormLine("13C", Descr[19], 0.00m ),  //  L13C 19
      new FormLine("14A", Descr[20], 0.00m ),  //  L14A 20
      new FormLine("14B", Descr[21], 0.00m ),  //  L14B 21
      new FormLine("14C", Descr[22], 0.00m ),  //  L14C 22
      new FormLine("15a", Descr[23], 0.00m ),  //  L15a 23
      new FormLine("15bA", Descr[24], 0.00m ),  //  L15bA 24
      new FormLine("15bB", Descr[25], 0.00m ),  //  L15bB 25
      new FormLine("15bC", Descr[26], 0.00m ),  //  L15bC 26
      new FormLine("16a", Descr[27], 0.00m ),  //  L16a 27
      new FormLine("16bA", Descr[28], 0.00m ),  //  L16bA 28
      new FormLine("16bB", Descr[29], 0.00m ),  //  L16bB 29
      new FormLine("16bC", Descr[30], 0.00m ),  //  L16bC 30
      new FormLine("17A", Descr[31], 0.00m ),  //  L17A 31
      new FormLine("17B", Descr[32], 0.00m ),  //  L17B 32
      new FormLine("17C", Descr[33], 0.00m ),  //  L17C 33
      new FormLine("18A", Descr[34], 0.00m ),  //  L18A 34
      new FormLine("18B", Descr[35], 0.00m ),  //  L18B 35
      new FormLine("18C", Descr[36], 0.00m ),  //  L18C 36
      new FormLine("19A", Descr[37], 0.00m ),  //  L19A 37
      new FormLine("19B", Descr[38], 0.00m ),  //  L19B 38
      new FormLine("20a", Descr[39], 0.00m ),  //  L20a 39
      new FormLine("20bA", Descr[40], 0.00m ),  //  L20bA 40
      new FormLine("20bB", Descr[41], 0.00m ),  //  L20bB 41
      new FormLine("21A", Descr[42], 0.00m ),  //  L21A 42
      new FormLine("21eB", Descr[43], 0.00m ),  //  L21eB 43
      new FormLine("21fB", Descr[44], 0.00m ),  //  L21fB 44
      new FormLine("21aB", Descr[45], 0.00m ),  //  L21aB 45
      new FormLine("21aC", Descr[46], 0.00m ),  //  L21aC 46
      new FormLine("21bB", Descr[47], 0.00m ),  //  L21bB 47
      new FormLine("21bC", Descr[48], 0.00m ),  //  L21bC 48
      new FormLine("21cB", Descr[49], 0.00m ),  //  L21cB 49
      new FormLine("21cC", Descr[50], 0.00m ),  //  L21cC 50
      new FormLine("21dB", Descr[51], 0.00m ),  //  L21dB 51
      new FormLine("21dC", Descr[52], 0.00m ),  //  L21dC 52
      new FormLine("21eC", Descr[53], 0.00m ),  //  L21eC 53
      new FormLine("21fC", Descr[54], 0.00m ),  //  L21fC 54
      new FormLine("22A", Descr[55], 0.00m ),  //  L22A 55
      new FormLine("22B", Descr[56], 0.00m ),  //  L22B 56
      new FormLine("22C", Descr[57], 0.00m ),  //  L22C 57
      new FormLine("23A", Descr[58], 0.00m ),  //  L23A 58
      new FormLine("23B", Descr[59], 0.00m ),  //  L23B 59
      new FormLine("24A", Descr[60], 0.00m ),  //  L24A 60
      new FormLine("24B", Descr[61], 0.00m ),  //  L24B 61
      new FormLine("24C", Descr[62], 0.00m ),  //  L24C 62
      new FormLine("25A", Descr[63], 0.00m ),  //  L25A 63
      new FormLine("25B", Descr[64], 0.00m ),  //  L25B 64
      new FormLine("26A", Descr[65], 0.00m ),  //  L26A 65
      new FormLine("27A", Descr[66], 0.00m ),  //  L27A 66
      new FormLine("27B", Descr[67], 0.00m ),  //  L27B 67
      new FormLine("28A", Descr[68], 0.00m ),  //  L28A 68
      new FormLine("29A", Descr[69], 0.00m ),  //  L29A 69
      new FormLine("30A", Descr[70], 0.00m ),  //  L30A 70
      new FormLine("31a", Descr[71], 0.00m ),  //  L31a 71
      new FormLine("31b", Descr[72], ""    ),  //  L31b 72
      new FormLine("31aA", Descr[73], 0.00m ),  //  L31aA 73
      new FormLine("31aC", Descr[74], 0.00m ),  //  L31aC 74
      new FormLine("32A", Descr[75], 0.00m ),  //  L32A 75
      new FormLine("33A", Descr[76], 0.00m ),  //  L33A 76
      new FormLine("33C", Descr[77], 0.00m ),  //  L33C 77
      new FormLine("34A", Descr[78], 0.00m ),  //  L34A 78
      new FormLine("34B", Descr[79], 0.00m ),  //  L34B 79
      new FormLine("35A", Descr[80], 0.00m ),  //  L35A 80
      new FormLine("35B", Descr[81], 0.00m ),  //  L35B 81
      new FormLine("36A", Descr[82], 0.00m ),  //  L36A 82
      new FormLine("36B", Descr[83], 0.00m ),  //  L36B 83
      new FormLine("36C", Descr[84], 0.00m ),  //  L36C 84
      new FormLine("37A", Descr[85], 0.00m ),  //  L37A 85
      new FormLine("37B", Descr[86], 0.00m ),  //  L37B 86
      new FormLine("37C", Descr[87], 0.00m ),  //  L37C 87
      new FormLine( "38",  Descr[88], 0.00m ),  //  L38 88
      new FormLine( "39",  Descr[89], 0.00m ),  //  L39 89
      new FormLine( "40",  Descr[90], 0.00m ),  //  L40 90
      new FormLine( "41",  Descr[91], 0.00m ),  //  L41 91
      new FormLine( "42",  Descr[92], 0.00m ),  //  L42 92
      new FormLine( "43",  Descr[93], 0.00m ),  //  L43 93
      new FormLine( "44",  Descr[94], 0.00m )   //  L44 94
      };
    /// <summary>
    /// The constructor repeats this same literal instead of passing FormId, so a rename must change
    /// both places.
    /// </summary>
    public static readonly string FormId          = "SchedCa540";
    public static readonly string FormType        = "schedule";
    public static readonly string FormName        = "California Adjustments - Residents";
    public static readonly string FormNumber      = "CA";
    public static readonly string FormDescr       = "";
    /// <summary>
    /// Names the form this schedule belongs under. It is stored as a string and is not linked to
    /// any form object here.
    /// </summary>
    public static readonly string FormParent      = "540";
    /// <summary>
    /// The collation order is kept as a string, so any comparison done as text orders "100" before
    /// "34".
    /// </summary>
    public static readonly string CollationOrder  = "34";

    /// <summary>
    /// These indices run 0 to 94 with no gaps or repeats, and each must match its position in both
    /// mLines and Descr. They are static readonly rather than const, so they are read at run time
    /// and cannot be used where a constant expression is required.
    /// </summary>
    public static readonly ushort L7A   =  0;
    public static readonly ushort L7B   =  1;
    public static readonly ushort L7C   =  2;
    public static readonly ushort L8A   =  3;
    public static readonly ushort L8B   =  4;
    public static readonly ushort L8C   =  5;
    public static readonly ushort L9b   =  6;
    public static readonly ushort L9aA  =  7;
    public static readonly ushort L9aB =   8;
    public static readonly ushort L9aC =   9;
    public static readonly ushort L10A =  10;
    public static readonly ushort L10B =  11;
    public static readonly ushort L11A =  12;
    public static readonly ushort L11C =  13;
    public static readonly ushort L12A =  14;
    public static readonly ushort L12B =  15;
    public static readonly ushort L12C =  16;
    public static readonly ushort L13A =  17;
    public static readonly ushort L13B =  18;
    public static readonly ushort L13C =  19;
    public static readonly ushort L14A =  20;
    public static readonly ushort L14B =  21;
    public static readonly ushort L14C =  22;
    public static readonly ushort L15a =  23;
    public static readonly ushort L15bA = 24;
    public static readonly ushort L15bB = 25;
    public static readonly ushort L15bC = 26;
    public static readonly ushort L16a =  27;
    public static readonly ushort L16bA = 28;
    public static readonly ushort L16bB = 29;
    public static readonly ushort L16bC = 30;
    public static readonly ushort L17A =  31;
    public static readonly ushort L17B =  32;
    public static readonly ushort L17C =  33;
    public static readonly ushort L18A =  34;
    public static readonly ushort L18B =  35;
    public static readonly ushort L18C =  36;
    public static readonly ushort L19A =  37;
    public static readonly ushort L19B =  38;
    public static readonly ushort L20a =  39;
    public static readonly ushort L20bA = 40;
    public static readonly ushort L20bB = 41;
    /// <summary>
    /// From here the 21 series is out of form order: 21eB and 21fB take 43 and 44 ahead of 21aB.
    /// Any index added or removed must renumber every later constant and shift the matching array
    /// entries.
    /// </summary>
    public static readonly ushort L21A =  42;
    public static readonly ushort L21eB = 43;
    public static readonly ushort L21fB = 44;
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
    public static readonly ushort L22A =  55;
    public static readonly ushort L22B =  56;
    public static readonly ushort L22C =  57;
    public static readonly ushort L23A =  58;
    public static readonly ushort L23B =  59;
    public static readonly ushort L24A =  60;
    public static readonly ushort L24B =  61;
    public static readonly ushort L24C =  62;
    public static readonly ushort L25A =  63;
    public static readonly ushort L25B =  64;
    public static readonly ushort L26A =  65;
    public static readonly ushort L27A =  66;
    public static readonly ushort L27B =  67;
    public static readonly ushort L28A  = 68;
    public static readonly ushort L29A =  69;
    public static readonly ushort L30A =  70;
    /// <summary>
    /// 31a and 31b come before 31aA and 31aC. 31b is the only line in this form that holds text
    /// rather than an amount.
    /// </summary>
    public static readonly ushort L31a =  71;
    public static readonly ushort L31b =  72;
    public static readonly ushort L31aA = 73;
    public static readonly ushort L31aC = 74;
    public static readonly ushort L32A =  75;
    public static readonly ushort L33A =  76;
    public static readonly ushort L33C =  77;
    public static readonly ushort L34A =  78;
    public static readonly ushort L34B =  79;
    public static readonly ushort L35A =  80;
    public static readonly ushort L35B =  81;
    public static readonly ushort L36A =  82;
    public static readonly ushort L36B =  83;
    public static readonly ushort L36C =  84;
    public static readonly ushort L37A =  85;
    public static readonly ushort L37B =  86;
    public static readonly ushort L37C =  87;
    /// <summary>
    /// Lines 38 through 44 carry no column letter and sit in the last seven slots, 88 to 94.
    /// </summary>
    public static readonly ushort L38  =  88;
    public static readonly ushort L39  =  89;
    public static readonly ushort L40  =  90;
    public static readonly ushort L41  =  91;
    public static readonly ushort L42  =  92;
    public static readonly ushort L43  =  93;
    public static readonly ushort L44  =  94;

    /// <summary>
    /// Descr is read by position when each instance builds mLines. Its order must track the index
    /// constants exactly.
    /// </summary>
    public static string[] Descr = new string[]
      {
      "Wages, salaries, tips, etc. See instructions before making an entry in column B or C"               ,  // L7A    [L7A]
      " "                                                                                                   ,  // L7B    [L7B]
      " "                                                                                                   ,  // L7C    [L7C]
      "Taxable interest income"                                                                             ,  // L8A    [L8A]
      " "                                                                                                   ,  // L8B    [L8B]
      " "                                                                                                   ,  // L8C    [L8C]
      "Ordinary dividends. See instructions."                                                               ,  // L9b    [L9b]
      " "                                                                                                   ,  // L9a:A  [L9aA]
      " "                                                                                                   ,  // L9a:B  [L9aB]
      " "                                                                                                   ,  // L9a:C  [L9aC]
      "Taxable refunds, credits, offsets of state and local income taxes"                                   ,  // L10A   [L10A]
      " "                                                                                                   ,  // L10B   [L10B]
      "Alimony received"                                                                                    ,  // L11A   [L11A]
      " "                                                                                                   ,  // L11C   [L11C]
      "Business income or (loss)"                                                                           ,  // L12A   [L12A]
      " "                                                                                                   ,  // L12B   [L12B]
      " "                                                                                                   ,  // L12C   [L12C]
      "Capital gain or (loss). See instructions"                                                            ,  // L13A   [L13A]
      " "                                                                                                   ,  // L13B   [L13B]
      " "                                                                                                   ,  // L13C   [L13C]
      "Other gains or (losses)"                                                                             ,  // L14A   [L14A]
      " "                                                                                                   ,  // L14B   [L14B]
      " "                                                                                                   ,  // L14C   [L14C]
      "Total IRA distributions. See instructions."                                                          ,  // L15a   [L15a]
      " "                                                                                                   ,  // L15b:A [L15bA]
      " "                                                                                                   ,  // L15b:B [L15bB]
      " "                                                                                                   ,  // L15b:C [L15bC]
      "Pensions and annuities. See instructions"                                                            ,  // L16a   [L16a]
      " "                                                                                                   ,  // L16b:A [L16bA]
      " "                                                                                                   ,  // L16b:B [L16bB]
      " "                                                                                                   ,  // L16b:C [L16bC]
      "Rental real estate, royalties, partnerships, S corporations, trusts, etc."                           ,  // L17A   [L17A]
      " "                                                                                                   ,  // L17B   [L17B]
      " "                                                                                                   ,  // L17C   [L17C]
      "Farm income or (loss)"                                                                               ,  // L18A   [L18A]
      " "                                                                                                   ,  // L18B   [L18B]
      " "                                                                                                   ,  // L18C   [L18C]
      "Unemployment compensation"                                                                           ,  // L19A   [L19A]
      " "                                                                                                   ,  // L19B   [L19B]
      "Social security benefits"                                                                            ,  // L20a   [L20a]
      " "                                                                                                   ,  // L20b:A [L20bA]
      " "                                                                                                   ,  // L20b:B [L20bB]
      "Other income"                                                                                        ,  // L21A   [L21A]
      "NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809"                                                      ,  // L21e:B [L21eB]
      "Other (describe)"                                                                                    ,  // L21f:B [L21fB]
      " "                                                                                                   ,  // L21a:B [L21aB]
      " "                                                                                                   ,  // L21a:C [L21aC]
      " "                                                                                                   ,  // L21b:B [L21bB]
      " "                                                                                                   ,  // L21b:C [L21bC]
      " "                                                                                                   ,  // L21c:B [L21cB]
      " "                                                                                                   ,  // L21c:C [L21cC]
      " "                                                                                                   ,  // L21d:B [L21dB]
      " "                                                                                                   ,  // L21d:C [L21dC]
      " "                                                                                                   ,  // L21e:C [L21eC]
      " "                                                                                                   ,  // L21f:C [L21fC]
      "Total. Combine line 7 through line 21 in column A..."                                                ,  // L22A   [L22A]
      " "                                                                                                   ,  // L22B   [L22B]
      " "                                                                                                   ,  // L22C   [L22C]
      "Educator expenses"                                                                                   ,  // L23A   [L23A]
      " "                                                                                                   ,  // L23B   [L23B]
      "Certain business expenses of reservists, performing artists, and fee-basis government officials"     ,  // L24A   [L24A]
      " "                                                                                                   ,  // L24B   [L24B]
      " "                                                                                                   ,  // L24C   [L24C]
      "Health savings account deduction"                                                                    ,  // L25A   [L25A]
      " "                                                                                                   ,  // L25B   [L25B]
      "Moving expenses"                                                                                     ,  // L26A   [L26A]
      "Deductible part of self-employment tax"                                                              ,  // L27A   [L27A]
      " "                                                                                                   ,  // L27B   [L27B]
      "Self-employed SEP, SIMPLE, and qualified plans"                                                      ,  // L28    [L28A]
      "Self-employed health insurance deduction"                                                            ,  // L29A   [L29A]
      "Penalty on early withdrawal of savings"                                                              ,  // L30A   [L30A]
      "Alimony paid. "                                                                                      ,  // L31a   [L31a]
      "Recipient's SSN ______-____-______   Last name ___________________"                                  ,  // L31b   [L31b]
      " "                                                                                                   ,  // L31a:A [L31aA]
      " "                                                                                                   ,  // L31a:C [L31aC]
      "IRA deduction"                                                                                       ,  // L32A   [L32A]
      "Student loan interest deduction"                                                                     ,  // L33A   [L33A]
      " "                                                                                                   ,  // L33C   [L33C]
      "Tuition and fees"                                                                                    ,  // L34A   [L34A]
      " "                                                                                                   ,  // L34B   [L34B]
      "Domestic production activities deduction"                                                            ,  // L35A   [L35A]
      " "                                                                                                   ,  // L35B   [L35B]
      "Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions"   ,  // L36A   [L36A]
      " "                                                                                                   ,  // L36B   [L36B]
      " "                                                                                                   ,  // L36C   [L36C]
      "Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions"                       ,  // L37A   [L37A]
      " "                                                                                                   ,  // L37B   [L37B]
      " "                                                                                                   ,  // L37C   [L37C]
      "Federal itemized deductions. Enter amounts from federal Schedules A (Form 1040), lines 4, 7, 10, 14, 15, and 16.",  // L38    [L38]
      "Enter total of federal Schedule A (Form 1040), line 5 ..."                                           ,  // L39    [L39]
      "Subtract line 39 from line 38"                                                                       ,  // L40    [L40]
      "Other adjustments including California lottery losses. See instructions. Specify_____"             ,  // L41    [L41]
      "Combine line 40 and line 41"                                                                         ,  // L42    [L42]
      "Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?...", // L43    [L43]
      "Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18",  // L44  [L44]
      };

    /// <summary>
    /// Passes the form id and the tax year 2020 to the base class. The id literal must match
    /// FormId.
    /// </summary>
    public SchedCa540 () : base ( "SchedCa540", 2020 ) {}
    /// <summary>
    /// Returns the live array, not a copy, so changes callers make through it are seen by the typed
    /// accessors and the reverse holds too.
    /// </summary>
    public override FormLine[] Lines   { get { return mLines; } }  // (abstract) FormLine array
    public override string     Name    { get { return FormName; } }  // (abstract) form name
    public override string     Type    { get { return FormType; } }  // (abstract) form type
    public override string     Id      { get { return FormId; } }  // (abstract) form id
    /// <summary>
    /// The remaining properties only expose the static strings above, so every instance reports the
    /// same values.
    /// </summary>
    public string              Parent  { get { return FormParent; } }  // parent form
    public string              Description  { get { return FormDescr; } }  // form description
    public string              Number  { get { return FormNumber; } }  // form number
    public string              Order  { get { return CollationOrder; } }  // form collation order

    /// <summary>
    /// Each accessor reads and writes its slot directly with no validation or rounding, so any
    /// decimal, including a negative loss amount, is stored as given.
    /// </summary>
    public decimal   line7A  // Line 7A (decimal) column A
      { get { return (decimal) mLines[L7A].Value; }
        set { mLines[L7A].Value = value; } }
    public decimal   line7B  // Line 7B (decimal) column B
      { get { return (decimal) mLines[L7B].Value; }
        set { mLines[L7B].Value = value; } }
    public decimal   line7C  // Line 7C (decimal) column C
      { get { return (decimal) mLines[L7C].Value; }
        set { mLines[L7C].Value = value; } }
    public decimal   line8A  // Line 8A (decimal) column A
      { get { return (decimal) mLines[L8A].Value; }
        set { mLines[L8A].Value = value; } }
    public decimal   line8B  // Line 8B (decimal) column B
      { get { return (decimal) mLines[L8B].Value; }
        set { mLines[L8B].Value = value; } }
    public decimal   line8C  // Line 8C (decimal) column C
      { get { return (decimal) mLines[L8C].Value; }
        set { mLines[L8C].Value = value; } }
    /// <summary>
    /// Lines with a lowercase letter and no column suffix, such as 9b, 15a, 16a, 20a and 31a, are
    /// single amounts that are separate from the column entries beside them.
    /// </summary>
    public decimal   line9b  // Line 9b (decimal)
      { get { return (decimal) mLines[L9b].Value; }
        set { mLines[L9b].Value = value; } }
    public decimal   line9aA  // Line 9aA (decimal) column A
      { get { return (decimal) mLines[L9aA].Value; }
        set { mLines[L9aA].Value = value; } }
    public decimal   line9aB  // Line 9aB (decimal) column B
      { get { return (decimal) mLines[L9aB].Value; }
        set { mLines[L9aB].Value = value; } }
    public decimal   line9aC  // Line 9aC (decimal) column C
      { get { return (decimal) mLines[L9aC].Value; }
        set { mLines[L9aC].Value = value; } }
    public decimal   line10A  // Line 10A (decimal) column A
      { get { return (decimal) mLines[L10A].Value; }
        set { mLines[L10A].Value = value; } }
    public decimal   line10B  // Line 10B (decimal) column B
      { get { return (decimal) mLines[L10B].Value; }
        set { mLines[L10B].Value = value; } }
    public decimal   line11A  // Line 11A (decimal) column A
      { get { return (decimal) mLines[L11A].Value; }
        set { mLines[L11A].Value = value; } }
    public decimal   line11C  // Line 11C (decimal) column C
      { get { return (decimal) mLines[L11C].Value; }
        set { mLines[L11C].Value = value; } }
    public decimal   line12A  // Line 12A (decimal) column A
      { get { return (decimal) mLines[L12A].Value; }
        set { mLines[L12A].Value = value; } }
    public decimal   line12B  // Line 12B (decimal) column B
      { get { return (decimal) mLines[L12B].Value; }
        set { mLines[L12B].Value = value; } }
    public decimal   line12C  // Line 12C (decimal) column C
      { get { return (decimal) mLines[L12C].Value; }
        set { mLines[L12C].Value = value; } }
    public decimal   line13A  // Line 13A (decimal) column A
      { get { return (decimal) mLines[L13A].Value; }
        set { mLines[L13A].Value = value; } }
    public decimal   line13B  // Line 13B (decimal) column B
      { get { return (decimal) mLines[L13B].Value; }
        set { mLines[L13B].Value = value; } }
    public decimal   line13C  // Line 13C (decimal) column C
      { get { return (decimal) mLines[L13C].Value; }
        set { mLines[L13C].Value = value; } }
    public decimal   line14A  // Line 14A (decimal) column A
      { get { return (decimal) mLines[L14A].Value; }
        set { mLines[L14A].Value = value; } }
    public decimal   line14B  // Line 14B (decimal) column B
      { get { return (decimal) mLines[L14B].Value; }
        set { mLines[L14B].Value = value; } }
    public decimal   line14C  // Line 14C (decimal) column C
      { get { return (decimal) mLines[L14C].Value; }
        set { mLines[L14C].Value = value; } }
    public decimal   line15a  // Line 15a (decimal)
      { get { return (decimal) mLines[L15a].Value; }
        set { mLines[L15a].Value = value; } }
    public decimal   line15bA  // Line 15bA (decimal) column A
      { get { return (decimal) mLines[L15bA].Value; }
        set { mLines[L15bA].Value = value; } }
    public decimal   line15bB  // Line 15bB (decimal) column B
      { get { return (decimal) mLines[L15bB].Value; }
        set { mLines[L15bB].Value = value; } }
    public decimal   line15bC  // Line 15bC (decimal) column C
      { get { return (decimal) mLines[L15bC].Value; }
        set { mLines[L15bC].Value = value; } }
    public decimal   line16a  // Line 16a (decimal)
      { get { return (decimal) mLines[L16a].Value; }
        set { mLines[L16a].Value = value; } }
    public decimal   line16bA  // Line 16bA (decimal) column A
      { get { return (decimal) mLines[L16bA].Value; }
        set { mLines[L16bA].Value = value; } }
    public decimal   line16bB  // Line 16bB (decimal) column B
      { get { return (decimal) mLines[L16bB].Value; }
        set { mLines[L16bB].Value = value; } }
    public decimal   line16bC  // Line 16bC (decimal) column C
      { get { return (decimal) mLines[L16bC].Value; }
        set { mLines[L16bC].Value = value; } }
    public decimal   line17A  // Line 17A (decimal) column A
      { get { return (decimal) mLines[L17A].Value; }
        set { mLines[L17A].Value = value; } }
    public decimal   line17B  // Line 17B (decimal) column B
      { get { return (decimal) mLines[L17B].Value; }
        set { mLines[L17B].Value = value; } }
    public decimal   line17C  // Line 17C (decimal) column C
      { get { return (decimal) mLines[L17C].Value; }
        set { mLines[L17C].Value = value; } }
    public decimal   line18A  // Line 18A (decimal) column A
      { get { return (decimal) mLines[L18A].Value; }
        set { mLines[L18A].Value = value; } }
    public decimal   line18B  // Line 18B (decimal) column B
      { get { return (decimal) mLines[L18B].Value; }
        set { mLines[L18B].Value = value; } }
    public decimal   line18C  // Line 18C (decimal) column C
      { get { return (decimal) mLines[L18C].Value; }
        set { mLines[L18C].Value = value; } }
    public decimal   line19A  // Line 19A (decimal) column A
      { get { return (decimal) mLines[L19A].Value; }
        set { mLines[L19A].Value = value; } }
    public decimal   line19B  // Line 19B (decimal) column B
      { get { return (decimal) mLines[L19B].Value; }
        set { mLines[L19B].Value = value; } }
    public decimal   line20a  // Line 20a (decimal)
      { get { return (decimal) mLines[L20a].Value; }
        set { mLines[L20a].Value = value; } }
    public decimal   line20bA  // Line 20bA (decimal) column A
      { get { return (decimal) mLines[L20bA].Value; }
        set { mLines[L20bA].Value = value; } }
    public decimal   line20bB  // Line 20bB (decimal) column B
      { get { return (decimal) mLines[L20bB].Value; }
        set { mLines[L20bB].Value = value; } }
    public decimal   line21A  // Line 21A (decimal) column A
      { get { return (decimal) mLines[L21A].Value; }
        set { mLines[L21A].Value = value; } }
    /// <summary>
    /// The accessor order follows the index constants, so 21eB and 21fB appear ahead of 21aB here
    /// as well.
    /// </summary>
    public decimal   line21eB  // Line 21eB (decimal) column B
      { get { return (decimal) mLines[L21eB].Value; }
        set { mLines[L21eB].Value = value; } }
    public decimal   line21fB  // Line 21fB (decimal) column B
      { get { return (decimal) mLines[L21fB].Value; }
        set { mLines[L21fB].Value = value; } }
    public decimal   line21aB  // Line 21aB (decimal) column B
      { get { return (decimal) mLines[L21aB].Value; }
        set { mLines[L21aB].Value = value; } }
    public decimal   line21aC  // Line 21aC (decimal) column C
      { get { return (decimal) mLines[L21aC].Value; }
        set { mLines[L21aC].Value = value; } }
    public decimal   line21bB  // Line 21bB (decimal) column B
      { get { return (decimal) mLines[L21bB].Value; }
        set { mLines[L21bB].Value = value; } }
    public decimal   line21bC  // Line 21bC (decimal) column C
      { get { return (decimal) mLines[L21bC].Value; }
        set { mLines[L21bC].Value = value; } }
    public decimal   line21cB  // Line 21cB (decimal) column B
      { get { return (decimal) mLines[L21cB].Value; }
        set { mLines[L21cB].Value = value; } }
    public decimal   line21cC  // Line 21cC (decimal) column C
      { get { return (decimal) mLines[L21cC].Value; }
        set { mLines[L21cC].Value = value; } }
    public decimal   line21dB  // Line 21dB (decimal) column B
      { get { return (decimal) mLines[L21dB].Value; }
        set { mLines[L21dB].Value = value; } }
    public decimal   line21dC  // Line 21dC (decimal) column C
      { get { return (decimal) mLines[L21dC].Value; }
        set { mLines[L21dC].Value = value; } }
    public decimal   line21eC  // Line 21eC (decimal) column C
      { get { return (decimal) mLines[L21eC].Value; }
        set { mLines[L21eC].Value = value; } }
    public decimal   line21fC  // Line 21fC (decimal) column C
      { get { return (decimal) mLines[L21fC].Value; }
        set { mLines[L21fC].Value = value; } }
    public decimal   line22A  // Line 22A (decimal) column A
      { get { return (decimal) mLines[L22A].Value; }
        set { mLines[L22A].Value = value; } }
    public decimal   line22B  // Line 22B (decimal) column B
      { get { return (decimal) mLines[L22B].Value; }
        set { mLines[L22B].Value = value; } }
    public decimal   line22C  // Line 22C (decimal) column C
      { get { return (decimal) mLines[L22C].Value; }
        set { mLines[L22C].Value = value; } }
    public decimal   line23A  // Line 23A (decimal) column A
      { get { return (decimal) mLines[L23A].Value; }
        set { mLines[L23A].Value = value; } }
    public decimal   line23B  // Line 23B (decimal) column B
      { get { return (decimal) mLines[L23B].Value; }
        set { mLines[L23B].Value = value; } }
    public decimal   line24A  // Line 24A (decimal) column A
      { get { return (decimal) mLines[L24A].Value; }
        set { mLines[L24A].Value = value; } }
    public decimal   line24B  // Line 24B (decimal) column B
      { get { return (decimal) mLines[L24B].Value; }
        set { mLines[L24B].Value = value; } }
    public decimal   line24C  // Line 24C (decimal) column C
      { get { return (decimal) mLines[L24C].Value; }
        set { mLines[L24C].Value = value; } }
    public decimal   line25A  // Line 25A (decimal) column A
      { get { return (decimal) mLines[L25A].Value; }
        set { mLines[L25A].Value = value; } }
    public decimal   line25B  // Line 25B (decimal) column B
      { get { return (decimal) mLines[L25B].Value; }
        set { mLines[L25B].Value = value; } }
    public decimal   line26A  // Line 26A (decimal) column A
      { get { return (decimal) mLines[L26A].Value; }
        set { mLines[L26A].Value = value; } }
    public decimal   line27A  // Line 27A (decimal) column A
      { get { return (decimal) mLines[L27A].Value; }
        set { mLines[L27A].Value = value; } }
    public decimal   line27B  // Line 27B (decimal) column B
      { get { return (decimal) mLines[L27B].Value; }
        set { mLines[L27B].Value = value; } }
    public decimal   line28A  // Line 28A (decimal) column A
      { get { return (decimal) mLines[L28A].Value; }
        set { mLines[L28A].Value = value; } }
    public decimal   line29A  // Line 29A (decimal) column A
      { get { return (decimal) mLines[L29A].Value; }
        set { mLines[L29A].Value = value; } }
    public decimal   line30A  // Line 30A (decimal) column A
      { get { return (decimal) mLines[L30A].Value; }
        set { mLines[L30A].Value = value; } }
    public decimal   line31a  // Line 31a (decimal)
      { get { return (decimal) mLines[L31a].Value; }
        set { mLines[L31a].Value = value; } }
    /// <summary>
    /// This is the only accessor for text. It casts to string, so the slot must hold a string or
    /// null. A null stored through Lines reads back as null, while a fresh form returns the empty
    /// string it was seeded with.
    /// </summary>
    public string    line31b  // Line 31b (string)
      { get { return (string)  mLines[L31b].Value; }
        set { mLines[L31b].Value = value; } }
    /// <summary>
    /// 31aA and 31aC are separate slots from 31a. Setting one does not change the others.
    /// </summary>
    public decimal   line31aA  // Line 31aA (decimal) column A
      { get { return (decimal) mLines[L31aA].Value; }
        set { mLines[L31aA].Value = value; } }
    public decimal   line31aC  // Line 31aC (decimal) column C
      { get { return (decimal) mLines[L31aC].Value; }
        set { mLines[L31aC].Value = value; } }
    public decimal   line32A  // Line 32A (decimal) column A
      { get { return (decimal) mLines[L32A].Value; }
        set { mLines[L32A].Value = value; } }
    public decimal   line33A  // Line 33A (decimal) column A
      { get { return (decimal) mLines[L33A].Value; }
        set { mLines[L33A].Value = value; } }
    public decimal   line33C  // Line 33C (decimal) column C
      { get { return (decimal) mLines[L33C].Value; }
        set { mLines[L33C].Value = value; } }
    public decimal   line34A  // Line 34A (decimal) column A
      { get { return (decimal) mLines[L34A].Value; }
        set { mLines[L34A].Value = value; } }
    public decimal   line34B  // Line 34B (decimal) column B
      { get { return (decimal) mLines[L34B].Value; }
        set { mLines[L34B].Value = value; } }
    public decimal   line35A  // Line 35A (decimal) column A
      { get { return (decimal) mLines[L35A].Value; }
        set { mLines[L35A].Value = value; } }
    public decimal   line35B  // Line 35B (decimal) column B
      { get { return (decimal) mLines[L35B].Value; }
        set { mLines[L35B].Value = value; } }
    public decimal   line36A  // Line 36A (decimal) column A
      { get { return (decimal) mLines[L36A].Value; }
        set { mLines[L36A].Value = value; } }
    public decimal   line36B  // Line 36B (decimal) column B
      { get { return (decimal) mLines[L36B].Value; }
        set { mLines[L36B].Value = value; } }
    public decimal   line36C  // Line 36C (decimal) column C
      { get { return (decimal) mLines[L36C].Value; }
        set { mLines[L36C].Value = value; } }
    public decimal   line37A  // Line 37A (decimal) column A
      { get { return (decimal) mLines[L37A].Value; }
        set { mLines[L37A].Value = value; } }
    public decimal   line37B  // Line 37B (decimal) column B
      { get { return (decimal) mLines[L37B].Value; }
        set { mLines[L37B].Value = value; } }
    public decimal   line37C  // Line 37C (decimal) column C
      { get { return (decimal) mLines[L37C].Value; }
        set { mLines[L37C].Value = value; } }
    /// <summary>
    /// Lines 38 to 44 are plain stored amounts. Nothing in this class computes 40 from 38 and 39,
    /// or 42 from 40 and 41, so any derived total must be set by the caller.
    /// </summary>
    public decimal   line38  // Line 38 (decimal)
      { get { return (decimal) mLines[L38].Value; }
        set { mLines[L38].Value = value; } }
    public decimal   line39  // Line 39 (decimal)
      { get { return (decimal) mLines[L39].Value; }
        set { mLines[L39].Value = value; } }
    public decimal   line40  // Line 40 (decimal)
      { get { return (decimal) mLines[L40].Value; }
        set { mLines[L40].Value = value; } }
    public decimal   line41  // Line 41 (decimal)
      { get { return (decimal) mLines[L41].Value; }
        set { mLines[L41].Value = value; } }
    public decimal   line42  // Line 42 (decimal)
      { get { return (decimal) mLines[L42].Value; }
        set { mLines[L42].Value = value; } }
    public decimal   line43  // Line 43 (decimal)
      { get { return (decimal) mLines[L43].Value; }
        set { mLines[L43].Value = value; } }
    public decimal   line44  // Line 44 (decimal)
      { get { return (decimal) mLines[L44].Value; }
        set { mLines[L44].Value = value; } }
    }
  }

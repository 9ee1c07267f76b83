/*
 * Holds the 2021 California Schedule P (540) as a fixed set of 38 labeled lines, each starting at
 * zero. The static index constants map each printed line label to its slot in the instance line
 * array. Each lineN property reads or writes the Value at that slot, so the array and the
 * properties share the same data. Descriptions come from a static table aligned with the lines by
 * index. The class only stores values; no line is derived from another here, so totals and results
 * must be set by callers.
 */
namespace west.tax.state.ca.y2021
{
  using System;
  /// <summary>
  /// Marked serializable so the per-instance line array, which carries every entered value, travels
  /// with the object; static members such as the labels, descriptions and indexes are not part of
  /// serialized state.
  /// </summary>
  [Serializable]
  public class SchedP540 : CTaxForm
  {
    /// <summary>
    /// Equals the length of both the line array and the description table. The initializers below
    /// use the literal 38 rather than this constant, so adding a line means updating all three plus
    /// a new index constant.
    /// </summary>
    public const int LineCount = 38;
    private FormLine[] mLines = new FormLine[38]
    {
      new FormLine("1", Descr[0], Decimal.Zero),
      new FormLine("2", Descr[1], Decimal.Zero),
      new FormLine("3", Descr[2], Decimal.Zero),
      new FormLine("4", Descr[3], Decimal.Zero),
      new FormLine("5", Descr[4], Decimal.Zero),
      new FormLine("6", Descr[5], Decimal.Zero),
      new FormLine("7", Descr[6], Decimal.Zero),
      new FormLine("8", Descr[7], Decimal.Zero),
      new FormLine("9", Descr[8], Decimal.Zero),
      new FormLine("10", Descr[9], Decimal.Zero),
      new FormLine("11", Descr[10], Decimal.Zero),
      new FormLine("12", Descr[11], Decimal.Zero),
      new FormLine("13", Descr[12], Decimal.Zero),
      new FormLine("13a", Descr[13], Decimal.Zero),
      new FormLine("13b", Descr[14], Decimal.Zero),
      new FormLine("13c", Descr[15], Decimal.Zero),
      new FormLine("13d", Descr[16], Decimal.Zero),
      new FormLine("13e", Descr[17], Decimal.Zero),
      new FormLine("13f", Descr[18], Decimal.Zero),
      new FormLine("13g", Descr[19], Decimal.Zero),
      new FormLine("13h", Descr[20], Decimal.Zero),
      new FormLine("13i", Descr[21], Decimal.Zero),
      new FormLine("13j", Descr[22], Decimal.Zero),
      new FormLine("13k", Descr[23], Decimal.Zero),
      new FormLine("13l", Descr[24], Decimal.Zero),
      new FormLine("14", Descr[25], Decimal.Zero),
      new FormLine("15", Descr[26], Decimal.Zero),
      new FormLine("16", Descr[27], Decimal.Zero),
      new FormLine("17", Descr[28], Decimal.Zero),
      new FormLine("18", Descr[29], Decimal.Zero),
      new FormLine("19", Descr[30], Decimal.Zero),
      new FormLine("20", Descr[31], Decimal.Zero),
      new FormLine("21", Descr[32], Decimal.Zero),
      new FormLine("22", Descr[33], Decimal.Zero),
      new FormLine("23", Descr[34], Decimal.Zero),
      new FormLine("24", Descr[35], Decimal.Zero),
      new FormLine("25", Descr[36], Decimal.Zero),
      new FormLine("26", Descr[37], Decimal.Zero)
    };
    /// <summary>
    /// Identity strings returned by the overridden Id, Type and Name members and by the Parent,
    /// Description, Number and Order properties below; every instance reports the same values.
    /// </summary>
    public static readonly String FormId = "SchedP540";
    public static readonly String FormType = "schedule";
    public static readonly String FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
    public static readonly String FormNumber = "P";
    public static readonly String FormDescr = "";
    public static readonly String FormParent = "540";
    public static readonly String CollationOrder = "35";
    /// <summary>
    /// Zero-based slots into mLines, one per printed line. They are readonly statics rather than
    /// constants, and UInt16 is wide enough because the highest slot is 37.
    /// </summary>
    public static readonly UInt16 L1 = 0;
    public static readonly UInt16 L2 = 1;
    public static readonly UInt16 L3 = 2;
    public static readonly UInt16 L4 = 3;
    public static readonly UInt16 L5 = 4;
    public static readonly UInt16 L6 = 5;
    public static readonly UInt16 L7 = 6;
    public static readonly UInt16 L8 = 7;
    public static readonly UInt16 L9 = 8;
    public static readonly UInt16 L10 = 9;
    public static readonly UInt16 L11 = 10;
    public static readonly UInt16 L12 = 11;
    public static readonly UInt16 L13 = 12;
    public static readonly UInt16 L13a = 13;
    public static readonly UInt16 L13b = 14;
    public static readonly UInt16 L13c = 15;
    public static readonly UInt16 L13d = 16;
    public static readonly UInt16 L13e = 17;
    public static readonly UInt16 L13f = 18;
    public static readonly UInt16 L13g = 19;
    public static readonly UInt16 L13h = 20;
    public static readonly UInt16 L13i = 21;
    public static readonly UInt16 L13j = 22;
    public static readonly UInt16 L13k = 23;
    public static readonly UInt16 L13l = 24;
    public static readonly UInt16 L14 = 25;
    public static readonly UInt16 L15 = 26;
    public static readonly UInt16 L16 = 27;
    public static readonly UInt16 L17 = 28;
    public static readonly UInt16 L18 = 29;
    public static readonly UInt16 L19 = 30;
    public static readonly UInt16 L20 = 31;
    public static readonly UInt16 L21 = 32;
    public static readonly UInt16 L22 = 33;
    public static readonly UInt16 L23 = 34;
    public static readonly UInt16 L24 = 35;
    public static readonly UInt16 L25 = 36;
    public static readonly UInt16 L26 = 37;
    public static String[] Descr = new string[38]
    {
      "If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",
      "Medical and dental expenses. Enter the smaller of Schedule A (Form 1040 or 1040-SR), line 4, or 2½% (.025) of Form 1040 or 1040-SR, line 8b",
      "Personal property taxes and real property taxes. See instructions",
      "Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions",
      "Miscellaneous itemized deductions. See instructions",
      "Refund of personal property taxes and real property taxes. See instructions",
      "Investment interest expense adjustment. See instructions",
      "Post-1986 depreciation. See instructions",
      "Adjusted gain or loss. See instructions",
      "Incentive stock options and California qualified stock options (CQSOs). See instructions",
      "Passive activities adjustment. See instructions",
      "Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",
      "Other adjustment and preferences. Enter the amount, if any, for each item, a through l, and enter the total on line 13. See instructions",
      "Circulation expenditures",
      "Depletion",
      "Installment sales",
      "Intangible drilling costs",
      "Long-term contracts",
      "Loss limitations",
      "Mining costs",
      "Patron's adjustment",
      "Pollution control facilities",
      "Research and experimental",
      "Tax shelter farm activities",
      "Related adjustments",
      "Total Adjustments and Preferences. Combine line 1 through line 13",
      "Enter taxable income from Form 540, line 19. See instructions",
      "Net operating loss (NOL) deductions from Schedule CA (540), Part I, Section B, line 9b1, line 9b2, and line 9b3, column B. Enter as a positive amount.",
      "AMTI exclusion. See instructions",
      "If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",
      "Combine line 14 through line 18",
      "Alternative minimum tax NOL deduction. See instructions",
      "Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)",
      "Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",
      "Subtract line 22 from line 21. If zero or less, enter -0-",
      "Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",
      "Regular tax before credits from Form 540, line 31",
      "Alternative Minimum Tax. Subtract line 25 from line 24..."
    };
    
    /// <summary>
    /// Passes the form id and tax year 2021 to the base class. In C# the mLines field initializer
    /// runs before the base constructor, so the lines already exist when base code executes.
    /// </summary>
    public SchedP540()
      : base("SchedP540", (short) 2021)
    {
    }

    /// <summary>
    /// Returns the live array, not a copy, so writes through its entries change the same state that
    /// the lineN properties read.
    /// </summary>
    public override FormLine[] Lines => this.mLines;

    /// <summary>
    /// Name, Type and Id override base members and return the static strings.
    /// </summary>
    public override String Name => SchedP540.FormName;

    public override String Type => SchedP540.FormType;

    public override String Id => SchedP540.FormId;

    /// <summary>
    /// Parent, Description, Number and Order are plain properties rather than overrides. These
    /// versions are reached only through a SchedP540 reference.
    /// </summary>
    public String Parent => SchedP540.FormParent;

    public String Description => SchedP540.FormDescr;

    public String Number => SchedP540.FormNumber;

    public String Order => SchedP540.CollationOrder;

    /// <summary>
    /// Each lineN property reads and writes mLines at its index constant. The getter casts Value to
    /// Decimal; both the Decimal.Zero initial values and these setters put decimals there.
    /// </summary>
    public Decimal line1
    {
      get => (Decimal) this.mLines[SchedP540.L1].Value;
      set => this.mLines[SchedP540.L1].Value = value;
    }

    public Decimal line2
    {
      get => (Decimal) this.mLines[SchedP540.L2].Value;
      set => this.mLines[SchedP540.L2].Value = value;
    }

    public Decimal line3
    {
      get => (Decimal) this.mLines[SchedP540.L3].Value;
      set => this.mLines[SchedP540.L3].Value = value;
    }

    public Decimal line4
    {
      get => (Decimal) this.mLines[SchedP540.L4].Value;
      set => this.mLines[SchedP540.L4].Value = value;
    }

    public Decimal line5
    {
      get => (Decimal) this.mLines[SchedP540.L5].Value;
      set => this.mLines[SchedP540.L5].Value = value;
    }

    public Decimal line6
    {
      get => (Decimal) this.mLines[SchedP540.L6].Value;
      set => this.mLines[SchedP540.L6].Value = value;
    }

    public Decimal line7
    {
      get => (Decimal) this.mLines[SchedP540.L7].Value;
      set => this.mLines[SchedP540.L7].Value = value;
    }

    public Decimal line8
    {
      get => (Decimal) this.mLines[SchedP540.L8].Value;
      set => this.mLines[SchedP540.L8].Value = value;
    }

    public Decimal line9
    {
      get => (Decimal) this.mLines[SchedP540.L9].Value;
      set => this.mLines[SchedP540.L9].Value = value;
    }

    public Decimal line10
    {
      get => (Decimal) this.mLines[SchedP540.L10].Value;
      set => this.mLines[SchedP540.L10].Value = value;
    }

    public Decimal line11
    {
      get => (Decimal) this.mLines[SchedP540.L11].Value;
      set => this.mLines[SchedP540.L11].Value = value;
    }

    public Decimal line12
    {
      get => (Decimal) this.mLines[SchedP540.L12].Value;
      set => this.mLines[SchedP540.L12].Value = value;
    }

    public Decimal line13
    {
      get => (Decimal) this.mLines[SchedP540.L13].Value;
      set => this.mLines[SchedP540.L13].Value = value;
    }

    /// <summary>
    /// Slot 13, the first lettered sub-line. Its description text is Descr[13].
    /// </summary>
    public Decimal line13a
    {
      get => (Decimal) this.mLines[SchedP540.L13a].Value;
      set => this.mLines[SchedP540.L13a].Value = value;
    }

    public Decimal line13b
    {
      get => (Decimal) this.mLines[SchedP540.L13b].Value;
      set => this.mLines[SchedP540.L13b].Value = value;
    }

    public Decimal line13c
    {
      get => (Decimal) this.mLines[SchedP540.L13c].Value;
      set => this.mLines[SchedP540.L13c].Value = value;
    }

    public Decimal line13d
    {
      get => (Decimal) this.mLines[SchedP540.L13d].Value;
      set => this.mLines[SchedP540.L13d].Value = value;
    }

    public Decimal line13e
    {
      get => (Decimal) this.mLines[SchedP540.L13e].Value;
      set => this.mLines[SchedP540.L13e].Value = value;
    }

    public Decimal line13f
    {
      get => (Decimal) this.mLines[SchedP540.L13f].Value;
      set => this.mLines[SchedP540.L13f].Value = value;
    }

    public Decimal line13g
    {
      get => (Decimal) this.mLines[SchedP540.L13g].Value;
      set => this.mLines[SchedP540.L13g].Value = value;
    }

    public Decimal line13h
    {
      get => (Decimal) this.mLines[SchedP540.L13h].Value;
      set => this.mLines[SchedP540.L13h].Value = value;
    }

    public Decimal line13i
    {
      get => (Decimal) this.mLines[SchedP540.L13i].Value;
      set => this.mLines[SchedP540.L13i].Value = value;
    }

    public Decimal line13j
    {
      get => (Decimal) this.mLines[SchedP540.L13j].Value;
      set => this.mLines[SchedP540.L13j].Value = value;
    }

    public Decimal line13k
    {
      get => (Decimal) this.mLines[SchedP540.L13k].Value;
      set => this.mLines[SchedP540.L13k].Value = value;
    }

    public Decimal line13l
    {
      get => (Decimal) this.mLines[SchedP540.L13l].Value;
      set => this.mLines[SchedP540.L13l].Value = value;
    }

    /// <summary>
    /// Reads slot 25, not 13, because of the twelve lettered sub-lines before it.
    /// </summary>
    public Decimal line14
    {
      get => (Decimal) this.mLines[SchedP540.L14].Value;
      set => this.mLines[SchedP540.L14].Value = value;
    }

    public Decimal line15
    {
      get => (Decimal) this.mLines[SchedP540.L15].Value;
      set => this.mLines[SchedP540.L15].Value = value;
    }

    public Decimal line16
    {
      get => (Decimal) this.mLines[SchedP540.L16].Value;
      set => this.mLines[SchedP540.L16].Value = value;
    }

    public Decimal line17
    {
      get => (Decimal) this.mLines[SchedP540.L17].Value;
      set => this.mLines[SchedP540.L17].Value = value;
    }

    public Decimal line18
    {
      get => (Decimal) this.mLines[SchedP540.L18].Value;
      set => this.mLines[SchedP540.L18].Value = value;
    }

    public Decimal line19
    {
      get => (Decimal) this.mLines[SchedP540.L19].Value;
      set => this.mLines[SchedP540.L19].Value = value;
    }

    public Decimal line20
    {
      get => (Decimal) this.mLines[SchedP540.L20].Value;
      set => this.mLines[SchedP540.L20].Value = value;
    }

    public Decimal line21
    {
      get => (Decimal) this.mLines[SchedP540.L21].Value;
      set => this.mLines[SchedP540.L21].Value = value;
    }

    public Decimal line22
    {
      get => (Decimal) this.mLines[SchedP540.L22].Value;
      set => this.mLines[SchedP540.L22].Value = value;
    }

    /// <summary>
    /// The setter stores the value as given, including a negative one. The zero floor named in the
    /// description has to be applied by the caller.
    /// </summary>
    public Decimal line23
    {
      get => (Decimal) this.mLines[SchedP540.L23].Value;
      set => this.mLines[SchedP540.L23].Value = value;
    }

    public Decimal line24
    {
      get => (Decimal) this.mLines[SchedP540.L24].Value;
      set => this.mLines[SchedP540.L24].Value = value;
    }

    public Decimal line25
    {
      get => (Decimal) this.mLines[SchedP540.L25].Value;
      set => this.mLines[SchedP540.L25].Value = value;
    }

    public Decimal line26
    {
      get => (Decimal) this.mLines[SchedP540.L26].Value;
      set => this.mLines[SchedP540.L26].Value = value;
    }
  }
}

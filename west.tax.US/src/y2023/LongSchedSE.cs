using System;
using System.Xml.Serialization;

namespace west.tax.us.y2023
{
  /// <summary>
  /// Holds the long self-employment tax schedule as a fixed array of form lines. Line A is the only
  /// yes/no line, and every numbered line is a decimal amount. No arithmetic is done here: the
  /// calculation lines only store values that are set from outside.
  /// </summary>
  [Serializable]
  public class LongSchedSE : CTaxForm
  {
    #region Public Static Area

    /// <summary>
    /// Number of lines this form has.
    /// </summary>
    public const int LineCount = 25;

    public static readonly string FormId = @"LongSchedSE";
    public static readonly string FormType = @"schedule";
    public static readonly string FormName = @"Long Self-Employment Tax";
    public static readonly string FormNumber = @"SE";
    public static readonly string FormDescr = @"";
    /// <summary>
    /// Unlike the worksheet, this schedule names "1040" as its parent form.
    /// </summary>
    public static readonly string FormParent = @"1040";
    /// <summary>
    /// Compared as text, "8" sorts after "20", so a string sort of CollationOrder puts this
    /// schedule after the EIC worksheet.
    /// </summary>
    public static readonly string CollationOrder = "8";
    #endregion

    #region Public Fields - Form Lines

    /// <summary>
    /// The positions go LA = 0, then 1a to 17 at 1 to 24. Each must match its entry in Descr and in
    /// mLines. Lettered sub-lines such as 4a to 4c each take their own slot.
    /// </summary>
    public static readonly ushort LA = 0;
    public static readonly ushort L1a = 1;
    public static readonly ushort L1b = 2;
    public static readonly ushort L2 = 3;
    public static readonly ushort L3 = 4;
    public static readonly ushort L4a = 5;
    public static readonly ushort L4b = 6;
    public static readonly ushort L4c = 7;
    public static readonly ushort L5a = 8;
    public static readonly ushort L5b = 9;
    public static readonly ushort L6 = 10;
    public static readonly ushort L7 = 11;
    public static readonly ushort L8a = 12;
    public static readonly ushort L8b = 13;
    public static readonly ushort L8c = 14;
    public static readonly ushort L8d = 15;
    public static readonly ushort L9 = 16;
    public static readonly ushort L10 = 17;
    public static readonly ushort L11 = 18;
    public static readonly ushort L12 = 19;
    public static readonly ushort L13 = 20;
    public static readonly ushort L14 = 21;
    public static readonly ushort L15 = 22;
    public static readonly ushort L16 = 23;
    public static readonly ushort L17 = 24;

    #endregion

    /// <summary>
    /// Descriptions are matched to lines by array position. The text in each entry does not affect
    /// any value, because the calculation lines are stored and not worked out here.
    /// </summary>
    public static string[] Descr = new string[]{"If you are a minister, member of a religious order, or Christian Science practitioner and you filed Form 4361, but you had $400 or more of other net earnings from self-employment, check here and continue with Part I", "Net farm profit or (loss) from Schedule F, line 34, and farm partnerships, Schedule K-1 (Form 1065), box 14, code A. Note. Skip lines 1a and 1b if you use the farm optional method (see instructions)", "If you received social security retirement or disability benefits, enter the amount of Conservation Reserve Program payments included on Schedule F, line 4b, or listed on Schedule K-1 (Form 1065), box 20, code Z", "Net profit or (loss) from Schedule C, line 31; Schedule C-EZ, line 3; Schedule K-1 (Form 1065), box 14, code A (other than farming); and Schedule K-1 (Form 1065-B), box 9, code J1. Ministers and members of religious orders, see intstructions for types of income to report on this line. See instructions for other income to report. Note. Skip this line if you use the nonfarm optional method (see instructions)", "Combine lines 1a, 1b, and 2", "If line 3 is more than zero, multiply line 3 by 92.35% (.9235). Otherwise, enter amount from line 3 4a Note. If line 4a is less than $400 due to Conservation Reserve Program payments on line 1b, see instructions.", "If you elect one or both of the optional methods, enter the total of lines 15 and 17 here", "Combine lines 4a and 4b. If less than $400, stop; you do not owe self-employment tax. Exception. If less than $400 and you had church employee income, enter -0- and continue", "Enter your church employee income from Form W-2. See instructions for definition of church employee income", "Multiply line 5a by 92.35% (.9235). If less than $100, enter -0-", "Add lines 4c and 5b", "Maximum amount of combined wages and self-employment earnings subject to social security tax or the 6.2% portion of the 7.65% railroad retirement (tier 1) tax for 2020", "Total social security wages and tips (total of boxes 3 and 7 on Form(s) W-2) and railroad retirement (tier 1) compensation. If $118,500 or more, skip lines 8b through 10, and go to line 11", "Unreported tips subject to social security tax (from Form 4137, line 10)", "Wages subject to social security tax (from Form 8919, line 10)", "Add lines 8a, 8b, and 8c", "Subtract line 8d from line 7. If zero or less, enter -0- here and on line 10 and go to line 11", "Multiply the smaller of line 6 or line 9 by 12.4% (.124)", "Multiply line 6 by 2.9% (.029)", "Self-employment tax. Add lines 10 and 11. Enter here and on Form 1040, line 57, or Form 1040NR, line 55", "Deduction for one-half of self-employment tax. Multiply line 12 by 50% (.50). Enter the result here and on Form 1040, line 27, or Form 1040NR, line 27", "Maximum income for optional methods", "Enter the smaller of: two-thirds (2/3) of gross farm income (not less than zero) or $5,040. Also include this amount on line 4b above", "Subtract line 15 from line 14", "Enter the smaller of: two-thirds (2/3) of gross nonfarm income (not less than zero) or the amount on line 16. Also include this amount on line 4b above" };


    /// <summary>
    /// The name of this form. Example: Form 4562.
    /// </summary>
    #region Public Properties - Form Info
    public override string  Name { get { return FormName; } }
  
    /// <summary>
    /// The "type" of this form. Example: worksheet or form.
    /// </summary>
    public override string  Type { get { return FormType; } }
    
    /// <summary>
    /// The ID of this form.  This is unique per tax year. Example: Form8949.
    /// </summary>
    public override string Id { get { return FormId; } }
    
    /// <summary>
    /// The ID of the parent form of this form.  Example: Form1040
    /// </summary>
    public string Parent { get { return FormParent; } }

    /// <summary>
    /// The description of this form.
    /// </summary>
    public string Description { get { return FormDescr; } }

    /// <summary>
    /// The number of this form. Example: Form1040.
    /// </summary>
    public string Number { get { return FormNumber; } }

    /// <summary>
    /// This is the order this form sorts in the tax file.
    /// </summary>
    public string Order { get { return CollationOrder; } }
    #endregion


    /// <summary>
    /// Exactly LineCount (25) entries. Only line A starts as false; all others start as
    /// decimal.Zero. The runtime type of each starting value is what the property getters cast to.
    /// </summary>
    private FormLine[] mLines = new FormLine[LineCount] {
      new FormLine("A", Descr[0], false),

      new FormLine("1a", Descr[1], decimal.Zero),

      new FormLine("1b", Descr[2], decimal.Zero),

      new FormLine("2", Descr[3], decimal.Zero),

      new FormLine("3", Descr[4], decimal.Zero),

      new FormLine("4a", Descr[5], decimal.Zero),

      new FormLine("4b", Descr[6], decimal.Zero),

      new FormLine("4c", Descr[7], decimal.Zero),

      new FormLine("5a", Descr[8], decimal.Zero),

      new FormLine("5b", Descr[9], decimal.Zero),

      new FormLine("6", Descr[10], decimal.Zero),

      new FormLine("7", Descr[11], decimal.Zero),

      new FormLine("8a", Descr[12], decimal.Zero),

      new FormLine("8b", Descr[13], decimal.Zero),

      new FormLine("8c", Descr[14], decimal.Zero),

      new FormLine("8d", Descr[15], decimal.Zero),

      new FormLine("9", Descr[16], decimal.Zero),

      new FormLine("10", Descr[17], decimal.Zero),

      new FormLine("11", Descr[18], decimal.Zero),

      new FormLine("12", Descr[19], decimal.Zero),

      new FormLine("13", Descr[20], decimal.Zero),

      new FormLine("14", Descr[21], decimal.Zero),

      new FormLine("15", Descr[22], decimal.Zero),

      new FormLine("16", Descr[23], decimal.Zero),

      new FormLine("17", Descr[24], decimal.Zero)
    };

    /// <summary>
    /// Exposes the array that backs the properties, so editing an entry here changes what the typed
    /// accessors return.
    /// </summary>
    public override FormLine[] Lines
    {
      get { return mLines; }
    }

    public LongSchedSE() : base("LongSchedSE", 2023)
    {
    }

    #region Public Fields - XML Serialized

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// If you are a minister, member of a religious order, or Christian Science practitioner and you filed Form 4361, but you had $400 or more of other net earnings from self-employment, check here and continue with Part I
    /// </summary>
    ///
    /// <value>bool</value>
    public bool lineA
    {
      // Reads slot 0 as a bool. If a decimal is stored in it through Lines, this cast throws
      // InvalidCastException.
      get { return (bool)(mLines[LA].Value); }
      set { mLines[LA].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I1040{SE}FS"/> 
    /// Net farm profit or (loss) from Schedule F, line 34, and farm partnerships, Schedule K-1 (Form 1065), box 14, code A. Note. Skip lines 1a and 1b if you use the farm optional method (see instructions)
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line1a
    {
      get { return (decimal)(mLines[L1a].Value); }
      set { mLines[L1a].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// number
    /// If you received social security retirement or disability benefits, enter the amount of Conservation Reserve Program payments included on Schedule F, line 4b, or listed on Schedule K-1 (Form 1065), box 20, code Z
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line1b
    {
      get { return (decimal)(mLines[L1b].Value); }
      set { mLines[L1b].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I1040{SE}SCC{K_1[1065]B14}"/> 
    /// Net profit or (loss) from Schedule C, line 31; Schedule C-EZ, line 3; Schedule K-1 (Form 1065), box 14, code A (other than farming); and Schedule K-1 (Form 1065-B), box 9, code J1. Ministers and members of religious orders, see intstructions for types of income to report on this line. See instructions for other income to report. Note. Skip this line if you use the nonfarm optional method (see instructions)
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line2
    {
      get { return (decimal)(mLines[L2].Value); }
      set { mLines[L2].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I1040{SE}"/> 
    /// Combine lines 1a, 1b, and 2
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line3
    {
      // Line 3 stores whatever it is given and does not add 1a, 1b and 2 itself. For example, with
      // 1a = 1,000, 1b = -200 and 2 = 5,000, the combined amount is 5,800 only if the caller sets
      // it.
      get { return (decimal)(mLines[L3].Value); }
      set { mLines[L3].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I1040{SE}"/> 
    /// If line 3 is more than zero, multiply line 3 by 92.35% (.9235). Otherwise, enter amount from line 3 4a Note. If line 4a is less than $400 due to Conservation Reserve Program payments on line 1b, see instructions.
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line4a
    {
      // Nothing applies the 0.9235 factor here. For example, if line 3 is 10,000 the caller should
      // store 9,235, and a negative line 3 is stored unchanged.
      get { return (decimal)(mLines[L4a].Value); }
      set { mLines[L4a].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// number
    /// If you elect one or both of the optional methods, enter the total of lines 15 and 17 here
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line4b
    {
      get { return (decimal)(mLines[L4b].Value); }
      set { mLines[L4b].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I1040{SE}"/> 
    /// Combine lines 4a and 4b. If less than $400, stop; you do not owe self-employment tax. Exception. If less than $400 and you had church employee income, enter -0- and continue
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line4c
    {
      get { return (decimal)(mLines[L4c].Value); }
      set { mLines[L4c].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// number
    /// Enter your church employee income from Form W-2. See instructions for definition of church employee income
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line5a
    {
      get { return (decimal)(mLines[L5a].Value); }
      set { mLines[L5a].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Multiply line 5a by 92.35% (.9235). If less than $100, enter -0-
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line5b
    {
      // For example, church income of 100 gives 92.35, which is under 100, so the caller should
      // store 0. The threshold is not enforced in this class.
      get { return (decimal)(mLines[L5b].Value); }
      set { mLines[L5b].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I1040{SE}"/> 
    /// Add lines 4c and 5b
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line6
    {
      get { return (decimal)(mLines[L6].Value); }
      set { mLines[L6].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Maximum amount of combined wages and self-employment earnings subject to social security tax or the 6.2% portion of the 7.65% railroad retirement (tier 1) tax for 2020
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line7
    {
      get { return (decimal)(mLines[L7].Value); }
      set { mLines[L7].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I1040{SE}FW{2}"/> 
    /// Total social security wages and tips (total of boxes 3 and 7 on Form(s) W-2) and railroad retirement (tier 1) compensation. If $118,500 or more, skip lines 8b through 10, and go to line 11
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line8a
    {
      get { return (decimal)(mLines[L8a].Value); }
      set { mLines[L8a].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I4137LINE10"/> 
    /// Unreported tips subject to social security tax (from Form 4137, line 10)
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line8b
    {
      get { return (decimal)(mLines[L8b].Value); }
      set { mLines[L8b].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I8919{LINE[10]}"/> 
    /// Wages subject to social security tax (from Form 8919, line 10)
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line8c
    {
      get { return (decimal)(mLines[L8c].Value); }
      set { mLines[L8c].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="I1040{SE}"/> 
    /// Add lines 8a, 8b, and 8c
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line8d
    {
      get { return (decimal)(mLines[L8d].Value); }
      set { mLines[L8d].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Subtract line 8d from line 7. If zero or less, enter -0- here and on line 10 and go to line 11
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line9
    {
      get { return (decimal)(mLines[L9].Value); }
      set { mLines[L9].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Multiply the smaller of line 6 or line 9 by 12.4% (.124)
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line10
    {
      // Example of the stored result: with line 6 = 50,000 and line 9 = 40,000, the smaller value
      // times 0.124 gives 4,960. This class stores the number and does not compute it.
      get { return (decimal)(mLines[L10].Value); }
      set { mLines[L10].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Multiply line 6 by 2.9% (.029)
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line11
    {
      // Example: line 6 = 50,000 gives 50,000 × 0.029 = 1,450 to store here.
      get { return (decimal)(mLines[L11].Value); }
      set { mLines[L11].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Self-employment tax. Add lines 10 and 11. Enter here and on Form 1040, line 57, or Form 1040NR, line 55
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line12
    {
      // Using the same inputs, 4,960 + 1,450 = 6,410. The sum is not checked against lines 10 and
      // 11.
      get { return (decimal)(mLines[L12].Value); }
      set { mLines[L12].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Deduction for one-half of self-employment tax. Multiply line 12 by 50% (.50). Enter the result here and on Form 1040, line 27, or Form 1040NR, line 27
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line13
    {
      // Half of line 12. For example, 6,410 gives 3,205. This value is stored, not derived.
      get { return (decimal)(mLines[L13].Value); }
      set { mLines[L13].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Maximum income for optional methods
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line14
    {
      get { return (decimal)(mLines[L14].Value); }
      set { mLines[L14].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Enter the smaller of: two-thirds (2/3) of gross farm income (not less than zero) or $5,040. Also include this amount on line 4b above
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line15
    {
      get { return (decimal)(mLines[L15].Value); }
      set { mLines[L15].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Subtract line 15 from line 14
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line16
    {
      // For example, if line 14 is 6,000 and line 15 is 4,000, this line should hold 2,000.
      // Keeping it consistent is left to whatever code fills these lines.
      get { return (decimal)(mLines[L16].Value); }
      set { mLines[L16].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Enter the smaller of: two-thirds (2/3) of gross nonfarm income (not less than zero) or the amount on line 16. Also include this amount on line 4b above
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line17
    {
      get { return (decimal)(mLines[L17].Value); }
      set { mLines[L17].Value = value; }
    }
#endregion
    #endregion
    
  }
}

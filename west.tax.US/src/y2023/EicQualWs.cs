using System;
using System.Xml.Serialization;

namespace west.tax.us.y2023
{
  /// <summary>
  /// Holds the answers to the earned income credit eligibility checklist as a fixed array of form
  /// lines. Each yes/no question is stored as a bool and each amount as a decimal, and the typed
  /// properties below read and write those same slots.
  /// </summary>
  [Serializable]
  public class EicQualWs : CTaxForm
  {
    #region Public Static Area

    /// <summary>
    /// Number of lines this form has.
    /// </summary>
    public const int LineCount = 23;

    /// <summary>
    /// Id, Name and Type are exposed through overrides, so the base form class and anything that
    /// lists forms see these values. Changing FormId would also mean changing the name passed to
    /// the base constructor, which repeats it as a literal.
    /// </summary>
    public static readonly string FormId = @"EicQualWs";
    public static readonly string FormType = @"worksheet";
    public static readonly string FormName = @"Earned Income Credit Worksheet";
    public static readonly string FormNumber = @"1040";
    public static readonly string FormDescr = @"";
    public static readonly string FormParent = @"";
    /// <summary>
    /// Kept as a string, so sorting by this value compares text rather than numbers. Under ordinal
    /// or culture string comparison "20" sorts before "8".
    /// </summary>
    public static readonly string CollationOrder = "20";
    #endregion

    #region Public Fields - Form Lines

    /// <summary>
    /// Each constant is the position of its line in mLines and in Descr. The values run from 0 to
    /// LineCount - 1 with no gaps, and each must match the position of its FormLine in the array
    /// initializer.
    /// </summary>
    public static readonly ushort L1_1 = 0;
    public static readonly ushort L1_2 = 1;
    public static readonly ushort L1_3 = 2;
    public static readonly ushort L1_4 = 3;
    public static readonly ushort L1_5 = 4;
    public static readonly ushort L2_1 = 5;
    public static readonly ushort L2_2 = 6;
    public static readonly ushort L2_3 = 7;
    public static readonly ushort L2_4 = 8;
    public static readonly ushort L3_1 = 9;
    public static readonly ushort L3_2 = 10;
    public static readonly ushort L3_3 = 11;
    public static readonly ushort L4_1 = 12;
    public static readonly ushort L4_2 = 13;
    public static readonly ushort L4_3 = 14;
    public static readonly ushort L4_4 = 15;
    public static readonly ushort L4_5 = 16;
    public static readonly ushort L4_6 = 17;
    public static readonly ushort L5_1 = 18;
    /// <summary>
    /// Index 19 is one of the two amount lines on this form. Its property casts to decimal, while
    /// the neighbouring lines at 18 and 20 cast to bool.
    /// </summary>
    public static readonly ushort L5_1_9 = 19;
    public static readonly ushort L5_2 = 20;
    public static readonly ushort L5_3 = 21;
    public static readonly ushort L6_1 = 22;

    #endregion

    /// <summary>
    /// The array position of each description is the line index, and mLines reads it by that
    /// position. Adding or removing an entry shifts every later line's text, so this array must
    /// change together with the index constants and LineCount.
    /// </summary>
    public static string[] Descr = new string[]{"Is the amount on Form 1040 or 1040-SR, line 8b less than the specified amount?", "Are Social Security numbers valid? If false, exclude EIC in DissoMaster tax settings.", "Is your filing status MFS and does not meet qualifying criteria for year 2021?", "Are you filing Form 2555 or 2555-EZ (relating to foreign earned income)? If true, exclude EIC in DissoMaster tax settings.", "Were you or your spouse a nonresident alien for any part of the year? If true, exclude EIC in DissoMaster tax settings.", "Add the amounts from Form 1040 or 1040-SR lines 2a,2b,3b and 6*. *If line 6 is a loss, enter -0-.", "Is your investment income more than $3,450 (2020)? If true, skip question 3.", "Are you filing Form 4797 (sale of business property)? If false, exclude EIC in DissoMaster tax settings.", "Are you filing Schedule E or Form 8814, rental of personal property, or have passive income or loss?  If true, exclude EIC in DissoMaster tax settings if Worksheet 1 in Publication 596 disallows EIC.", "Do you have at least one qualifying child?", "Are you filing a joint return? If true, skip to 5-1.", "Could you be a qualifying child of another person? If true, exclude EIC in DissoMaster tax settings.", "Is the amount on Form 1040 or 1040-SR, line 8b, less than $15,570 ($21,370 if married filing jointly)?", "Were you, or your spouse if MFJ, at least age 25 but under age 65 at the end of the year? For 2021 only attained the age of 19.", "Was your main home, and your spouse's if MFJ, in the U.S. for more than half of 2020? If no, exclude EIC in DissoMaster tax settings unless military exception applies.", "Are you filing MFJ? If true, skip to 5-1", "Could you be a qualifying child of another person? If true, exclude EIC in DissoMaster tax settings.", "Can you be claimed as a dependent on someone else's tax return? If true, exclude EIC in DissoMaster tax settings.", "Are you filing Schedule SE because you were a member of the clergy or you had church employee income? If true, see special rules for clergy and adjust guideline net in DissoMaster as applicable; quit worksheet here.", "Figure earned income:", "Were you self-employed, filing Schedule SE as clergy, had church employee income, or filing Schedule C or C-EZ as a statutory employee? If true, skip to Worksheet B.", "Is earned income less than amounts shown on the worksheet?  If false, EIC equals $0.", "Continue to Worksheet A" };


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
    /// The array is sized by LineCount, so the initializer must list exactly that many entries or
    /// the code will not compile. The third argument sets the starting value and, through it, the
    /// runtime type of each line: false for yes/no questions and decimal.Zero for amounts. A
    /// property getter that casts to a different type throws InvalidCastException.
    /// </summary>
    private FormLine[] mLines = new FormLine[LineCount] {
      new FormLine("1-1", Descr[0], false),

      new FormLine("1-2", Descr[1], false),

      new FormLine("1-3", Descr[2], false),

      new FormLine("1-4", Descr[3], false),

      new FormLine("1-5", Descr[4], false),

      new FormLine("2-1", Descr[5], decimal.Zero),

      new FormLine("2-2", Descr[6], false),

      new FormLine("2-3", Descr[7], false),

      new FormLine("2-4", Descr[8], false),

      new FormLine("3-1", Descr[9], false),

      new FormLine("3-2", Descr[10], false),

      new FormLine("3-3", Descr[11], false),

      new FormLine("4-1", Descr[12], false),

      new FormLine("4-2", Descr[13], false),

      new FormLine("4-3", Descr[14], false),

      new FormLine("4-4", Descr[15], false),

      new FormLine("4-5", Descr[16], false),

      new FormLine("4-6", Descr[17], false),

      new FormLine("5-1", Descr[18], false),

      new FormLine("5-1-9", Descr[19], decimal.Zero),

      new FormLine("5-2", Descr[20], false),

      new FormLine("5-3", Descr[21], false),

      new FormLine("6-1", Descr[22], false)
    };

    /// <summary>
    /// Returns the same array instance the typed properties use. Values set through Lines can
    /// therefore be seen through line1_1 and the rest, and the reverse is also true.
    /// </summary>
    public override FormLine[] Lines
    {
      get { return mLines; }
    }

    /// <summary>
    /// The 2023 passed here is the tax year given to the base form. The namespace carries the same
    /// year.
    /// </summary>
    public EicQualWs() : base("EicQualWs", 2023)
    {
    }

    #region Public Fields - XML Serialized

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Is the amount on Form 1040 or 1040-SR, line 8b less than the specified amount?
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line1_1
    {
      // The cast unboxes whatever is stored in the slot. If something writes a non-bool value
      // through Lines, or leaves the slot null, this getter throws instead of returning false.
      get { return (bool)(mLines[L1_1].Value); }
      set { mLines[L1_1].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Are Social Security numbers valid? If false, exclude EIC in DissoMaster tax settings.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line1_2
    {
      get { return (bool)(mLines[L1_2].Value); }
      set { mLines[L1_2].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Is your filing status MFS and does not meet qualifying criteria for year 2021?
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line1_3
    {
      get { return (bool)(mLines[L1_3].Value); }
      set { mLines[L1_3].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Are you filing Form 2555 or 2555-EZ (relating to foreign earned income)? If true, exclude EIC in DissoMaster tax settings.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line1_4
    {
      get { return (bool)(mLines[L1_4].Value); }
      set { mLines[L1_4].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Were you or your spouse a nonresident alien for any part of the year? If true, exclude EIC in DissoMaster tax settings.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line1_5
    {
      get { return (bool)(mLines[L1_5].Value); }
      set { mLines[L1_5].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// <see cref="C1040"/>  <see cref="C1040SR"/> 
    /// Add the amounts from Form 1040 or 1040-SR lines 2a,2b,3b and 6*. *If line 6 is a loss, enter -0-.
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line2_1
    {
      // Line 2-1 starts as decimal.Zero, so it reads as 0 until it is set. Writing a bool or an
      // int into this slot through Lines would make the decimal unbox fail.
      get { return (decimal)(mLines[L2_1].Value); }
      set { mLines[L2_1].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Is your investment income more than $3,450 (2020)? If true, skip question 3.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line2_2
    {
      get { return (bool)(mLines[L2_2].Value); }
      set { mLines[L2_2].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Are you filing Form 4797 (sale of business property)? If false, exclude EIC in DissoMaster tax settings.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line2_3
    {
      get { return (bool)(mLines[L2_3].Value); }
      set { mLines[L2_3].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Are you filing Schedule E or Form 8814, rental of personal property, or have passive income or loss?  If true, exclude EIC in DissoMaster tax settings if Worksheet 1 in Publication 596 disallows EIC.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line2_4
    {
      get { return (bool)(mLines[L2_4].Value); }
      set { mLines[L2_4].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Do you have at least one qualifying child?
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line3_1
    {
      get { return (bool)(mLines[L3_1].Value); }
      set { mLines[L3_1].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Are you filing a joint return? If true, skip to 5-1.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line3_2
    {
      get { return (bool)(mLines[L3_2].Value); }
      set { mLines[L3_2].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Could you be a qualifying child of another person? If true, exclude EIC in DissoMaster tax settings.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line3_3
    {
      get { return (bool)(mLines[L3_3].Value); }
      set { mLines[L3_3].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Is the amount on Form 1040 or 1040-SR, line 8b, less than $15,570 ($21,370 if married filing jointly)?
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line4_1
    {
      get { return (bool)(mLines[L4_1].Value); }
      set { mLines[L4_1].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Were you, or your spouse if MFJ, at least age 25 but under age 65 at the end of the year? For 2021 only attained the age of 19.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line4_2
    {
      get { return (bool)(mLines[L4_2].Value); }
      set { mLines[L4_2].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Was your main home, and your spouse's if MFJ, in the U.S. for more than half of 2020? If no, exclude EIC in DissoMaster tax settings unless military exception applies.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line4_3
    {
      get { return (bool)(mLines[L4_3].Value); }
      set { mLines[L4_3].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Are you filing MFJ? If true, skip to 5-1
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line4_4
    {
      get { return (bool)(mLines[L4_4].Value); }
      set { mLines[L4_4].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Could you be a qualifying child of another person? If true, exclude EIC in DissoMaster tax settings.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line4_5
    {
      get { return (bool)(mLines[L4_5].Value); }
      set { mLines[L4_5].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Can you be claimed as a dependent on someone else's tax return? If true, exclude EIC in DissoMaster tax settings.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line4_6
    {
      get { return (bool)(mLines[L4_6].Value); }
      set { mLines[L4_6].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// <see cref="I1040{SE}"/> 
    /// Are you filing Schedule SE because you were a member of the clergy or you had church employee income? If true, see special rules for clergy and adjust guideline net in DissoMaster as applicable; quit worksheet here.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line5_1
    {
      get { return (bool)(mLines[L5_1].Value); }
      set { mLines[L5_1].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (decimal)
    /// <summary>
    /// calc
    /// Figure earned income:
    /// </summary>
    ///
    /// <value>decimal</value>
    public decimal line5_1_9
    {
      // Amount line stored in slot 19. It starts at decimal.Zero and must keep holding a decimal
      // for this getter to work.
      get { return (decimal)(mLines[L5_1_9].Value); }
      set { mLines[L5_1_9].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Were you self-employed, filing Schedule SE as clergy, had church employee income, or filing Schedule C or C-EZ as a statutory employee? If true, skip to Worksheet B.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line5_2
    {
      get { return (bool)(mLines[L5_2].Value); }
      set { mLines[L5_2].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Is earned income less than amounts shown on the worksheet?  If false, EIC equals $0.
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line5_3
    {
      get { return (bool)(mLines[L5_3].Value); }
      set { mLines[L5_3].Value = value; }
    }
#endregion

#region Public Properties - Form Lines - (bool) Ques
    /// <summary>
    /// quest
    /// Continue to Worksheet A
    /// </summary>
    ///
    /// <value>bool</value>
    public bool line6_1
    {
      get { return (bool)(mLines[L6_1].Value); }
      set { mLines[L6_1].Value = value; }
    }
#endregion
    #endregion
    
  }
}

using System;
using west.tax;

namespace west.tax.state.ca.y2021
{

  /// <summary>
  /// One worksheet's numbered lines, stored in mLines and read or written through the line1..line11
  /// properties. No arithmetic happens here: the caller fills every line, including the derived
  /// ones.
  /// </summary>
  [Serializable]
  public class StudentLoanWS : CTaxForm
  {
    /// <summary>
    /// Must equal the number of entries in Descr and in mLines; the L1..L11 indexes run from 0 to
    /// LineCount - 1.
    /// </summary>
    public const int LineCount = 11;

    public static readonly string FormId = "StudentLoanWS";
    public static readonly string FormType = "worksheet";
    public static readonly string FormName = "Student Loan Interest Deduction Worksheet";
    public static readonly string FormNumber="CA";
    public static readonly string FormDescr="";
    public static readonly string FormParent="540";
    public static readonly string CollationOrder="39";
    /// <summary>
    /// Zero-based index into mLines for printed line 1. Each Ln is Ln's number minus one, so
    /// inserting or reordering a line means renumbering every later index.
    /// </summary>
    public static readonly ushort L1 = 0;
    public static readonly ushort L2 = 1;
    public static readonly ushort L3 = 2;
    public static readonly ushort L4 = 3;
    public static readonly ushort L5 = 4;
    public static readonly ushort L6 = 5;
    public static readonly ushort L7 = 6;
    public static readonly ushort L8 = 7;
    public static readonly ushort L9 = 8;
    public static readonly ushort L10 = 9;
    public static readonly ushort L11 = 10;
    /// <summary>
    /// Text for each line, in the same order as mLines. The line properties' trailing comments
    /// repeat these, so edit both together.
    /// </summary>
    public static string[] Descr = {
      "Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California",
      "Enter the total interest you paid in 2021 on qualified student loans but not more than $2,500 here",
      "Add federal Schedule 1 (Form 1040 or 1040-SR), line 20 (student loan interest deduction) to federal Form 1040 or 1040-SR, line 8b (AGI). Enter the result here",
      "Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)",
      "Subtract line 4 from line 3",
      "Enter the amount shown below for your filing status...",
      "Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5",
      "Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ",
      "Multiply line 2 by line 8",
      "Student loan interest deduction. Subtract line 9 from line 2.",
      "Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C."
    };

    /// <summary>
    /// Built from Descr by position, so Descr must already hold all eleven strings when this
    /// initializer runs. Every line starts at zero.
    /// </summary>
    private FormLine[] mLines = new FormLine[]{ 
      new FormLine("1", Descr[0], decimal.Zero),
      new FormLine("2", Descr[1], decimal.Zero),
      new FormLine("3", Descr[2], decimal.Zero),
      new FormLine("4", Descr[3], decimal.Zero),
      new FormLine("5", Descr[4], decimal.Zero),
      new FormLine("6", Descr[5], decimal.Zero),
      new FormLine("7", Descr[6], decimal.Zero),
      new FormLine("8", Descr[7], decimal.Zero),
      new FormLine("9", Descr[8], decimal.Zero),
      new FormLine("10", Descr[9], decimal.Zero),
      new FormLine("11", Descr[10], decimal.Zero)
    };

    /// <summary>
    /// The id passed to the base must stay equal to FormId.
    /// </summary>
    public StudentLoanWS() : base("StudentLoanWS", (short) 2021)
    {
    }

    public override FormLine[] Lines {
      get { return mLines; }
    }

    public override string Name {
      get { return FormName; }
    }

    public override string Type {
      get { return FormType; }
    }

    public override string Id {
      get { return FormId; }
    }

    public string Parent {
      get { return FormParent; }
    }

    public string Description {
      get { return FormDescr; }
    }

    public string Number {
      get { return FormNumber; }
    }

    public string Order {
      get { return CollationOrder; }
    }

    public decimal line1 {        // Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for Cal...
      // The value is cast on every read, so any line value that is not a decimal fails here rather
      // than when it is stored.
      get { return (decimal) mLines[L1].Value; }
      set { mLines[L1].Value = value; }
    }

    public decimal line2 {        // Enter the total interest you paid in 2021 on qualified student loans but not more than $2,500 here
      get { return (decimal) mLines[L2].Value; }
      set { mLines[L2].Value = value; }
    }

    public decimal line3 {        // Add federal Schedule 1 (Form 1040 or 1040-SR), line 20 (student loan interest deduction) to federal Form 1040 or 1040-SR, line 8b (AGI). E...
      get { return (decimal) mLines[L3].Value; }
      set { mLines[L3].Value = value; }
    }

    public decimal line4 {        // Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)
      get { return (decimal) mLines[L4].Value; }
      set { mLines[L4].Value = value; }
    }

    public decimal line5 {        // Subtract line 4 from line 3
      get { return (decimal) mLines[L5].Value; }
      set { mLines[L5].Value = value; }
    }

    public decimal line6 {        // Enter the amount shown below for your filing status...
      get { return (decimal) mLines[L6].Value; }
      set { mLines[L6].Value = value; }
    }

    public decimal line7 {        // Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line ...
      get { return (decimal) mLines[L7].Value; }
      set { mLines[L7].Value = value; }
    }

    /// <summary>
    /// Worked number for the phase-out: line 7 of 7,500 over 15,000 gives 0.500. Line 9 is then
    /// 2,500 × 0.500 = 1,250 and line 10 is 2,500 − 1,250 = 1,250. The ratio is capped at 1.000, so
    /// line 10 can never go below zero.
    /// </summary>
    public decimal line8 {        // Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the ...
      get { return (decimal) mLines[L8].Value; }
      set { mLines[L8].Value = value; }
    }

    public decimal line9 {        // Multiply line 2 by line 8
      get { return (decimal) mLines[L9].Value; }
      set { mLines[L9].Value = value; }
    }

    public decimal line10 {       // Student loan interest deduction. Subtract line 9 from line 2.
      get { return (decimal) mLines[L10].Value; }
      set { mLines[L10].Value = value; }
    }

    /// <summary>
    /// Filled only when line 1 is less than line 10. Otherwise it keeps its last value, which
    /// starts at zero.
    /// </summary>
    public decimal line11 {       // Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C.
      get { return (decimal) mLines[L11].Value; }
      set { mLines[L11].Value = value; }
    }
  }
}

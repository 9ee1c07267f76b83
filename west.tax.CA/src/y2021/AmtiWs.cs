/*
 * Holds the six lines of the 2021 California alternative minimum taxable income worksheet as
 * decimal values in a fixed array. Each lineN property reads or writes one entry of that array
 * through the L1 to L6 index constants. The static strings give the form's id, type, display name,
 * number, parent and collation order, and the instance properties return them. The class only
 * stores what callers assign. It does none of the subtraction, multiplication, minimum or addition
 * that the line descriptions call for.
 */
using System;
using west.tax;

namespace west.tax.state.ca.y2021
{

  [Serializable]
  public class AmtiWs : CTaxForm
  {
    /// <summary>
    /// Matches the six entries in both Descr and mLines.
    /// </summary>
    public const int LineCount = 6;

    public static readonly string FormId = "AmtiWs";
    public static readonly string FormType = "worksheet";
    public static readonly string FormName = "Alternative Minimum Tax Worksheet";
    public static readonly string FormNumber="P";
    public static readonly string FormDescr="";
    public static readonly string FormParent="540";
    public static readonly string CollationOrder="37";
    /// <summary>
    /// Zero-based positions into mLines, one below the printed line number; for example, L6 = 5
    /// selects the sixth entry, labelled "6".
    /// </summary>
    public static readonly ushort L1 = 0;
    public static readonly ushort L2 = 1;
    public static readonly ushort L3 = 2;
    public static readonly ushort L4 = 3;
    public static readonly ushort L5 = 4;
    public static readonly ushort L6 = 5;
    public static string[] Descr = {
      "Enter the amount from Schedule P (540), Part I, line 21",
      "Maximum exemption amount",
      "Subtract line 2 from line 1",
      "Multiply line 3 by 25% (.25)",
      "Enter the smaller of line 4 or $43,250",
      "Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
    };

    /// <summary>
    /// Every line starts at zero. The entries must stay in the same order as the L constants, or
    /// each lineN property would read a different line than its label says.
    /// </summary>
    private FormLine[] mLines = new FormLine[]{ 
      new FormLine("1", Descr[0], decimal.Zero),
      new FormLine("2", Descr[1], decimal.Zero),
      new FormLine("3", Descr[2], decimal.Zero),
      new FormLine("4", Descr[3], decimal.Zero),
      new FormLine("5", Descr[4], decimal.Zero),
      new FormLine("6", Descr[5], decimal.Zero)
    };

    /// <summary>
    /// Passes the form id and the tax year 2021 to CTaxForm.
    /// </summary>
    public AmtiWs() : base("AmtiWs", (short) 2021)
    {
    }

    /// <summary>
    /// Returns the same array the lineN properties use, so a value written through either one shows
    /// up through the other.
    /// </summary>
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

    public decimal line1 {        // Enter the amount from Schedule P (540), Part I, line 21
      // Casts the stored Value to decimal on every read.
      get { return (decimal) mLines[L1].Value; }
      set { mLines[L1].Value = value; }
    }

    public decimal line2 {        // Maximum exemption amount
      get { return (decimal) mLines[L2].Value; }
      set { mLines[L2].Value = value; }
    }

    public decimal line3 {        // Subtract line 2 from line 1
      get { return (decimal) mLines[L3].Value; }
      set { mLines[L3].Value = value; }
    }

    public decimal line4 {        // Multiply line 3 by 25% (.25)
      get { return (decimal) mLines[L4].Value; }
      set { mLines[L4].Value = value; }
    }

    public decimal line5 {        // Enter the smaller of line 4 or $43,250
      get { return (decimal) mLines[L5].Value; }
      set { mLines[L5].Value = value; }
    }

    public decimal line6 {        // Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount
      get { return (decimal) mLines[L6].Value; }
      set { mLines[L6].Value = value; }
    }
  }
}

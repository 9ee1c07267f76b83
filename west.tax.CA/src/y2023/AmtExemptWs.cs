/*
 * Stores the ten amounts of a California 2023 exemption worksheet in an ordered FormLine array.
 * Each entry is built from a line id, the Descr text at the same position and a starting value of
 * decimal.Zero. The L1 to L10 constants give each entry's array position, and line1 to line10 read
 * and write through them, so mLines, the constants and Descr must keep one order. The class only
 * holds values; none of the arithmetic written in Descr runs here.
 */
using System;
using System.Linq;

namespace west.tax.state.ca.y2023 {
  [Serializable]
  public class AmtExemptWs : CTaxForm {
    /// <summary>
    /// FormId repeats the id passed to the base constructor, so change the two together.
    /// </summary>
    public static readonly string FormId = "AmtExemptWs";
    public static readonly string FormType = "worksheet";
    public static readonly string FormName = "Form Exemption Worksheet";
    public static readonly string FormNumber = "P";
    public static readonly string FormDescr = "";
    public static readonly string FormParent = "540";
    public static readonly string CollationOrder = "38";

    /// <summary>
    /// Instance initializers run per object and read Descr, which static initialization has already
    /// filled. Each entry starts as a boxed decimal zero for the lineN getters to unbox, so storing
    /// another type through Lines makes the matching getter throw InvalidCastException.
    /// </summary>
    private FormLine[] mLines = new FormLine[] {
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
    };

    /// <summary>
    /// mLines is already filled when this passes the id and year 2023 to CTaxForm, because field
    /// initializers run before the base constructor.
    /// </summary>
    public AmtExemptWs() : base("AmtExemptWs", 2023) { }
    
    /// <summary>
    /// Returns the live array, not a copy, so a change made through Lines shows up in line1 to
    /// line10.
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
    /// Example: line4 reads mLines[L4], which is mLines[3], the entry created with id "4" and
    /// Descr[3].
    /// </summary>
    public decimal line1 { get { return (decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
    public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
    public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
    public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
    public decimal line5 { get { return (decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
    public decimal line6 { get { return (decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
    public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
    public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
    public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
    public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
    
    /// <summary>
    /// Must equal the lengths of mLines and Descr; the L constants run from 0 to LineCount - 1.
    /// </summary>
    public const int LineCount = 10;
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

    public static string[] Descr = new string[] {
      @"Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately",
      "Enter your AMTI from Schedule P (540), Part I, line 21",
      @"Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately",
      "Subtract line 3 from line 2. If zero or less, enter -0-",
      "Multiply line 4 by 25% (.25)",
      @"Subtract line 5 from line 1. If zero or less, enter -0-...",
      @"Minimum exemption amount for certain children under age 24...$7,250",
      @"Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
      "Add line 7 and line 8.",
      @"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22",
    };
  }

}

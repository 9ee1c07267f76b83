using System;

using System.ComponentModel;



using west.tax;
using west.tax.state.ca.y2015;

////////// CaEicInvestmentWorksheet - 2 - Investment Income Form 540 And Long Form 540nr Filers
namespace west.tax.state.ca.y2015
{
  /// <summary>
  /// Marked serializable so a whole worksheet, including its mLines array, can go through .NET
  /// serialization; FormLine must be serializable as well or that fails.
  /// </summary>
  [ Serializable () ]
  public class CaEicInvestmentWorksheet : CTaxForm
  {
    /// <summary>
    /// Passes the static FormId and the year 2015 to the CTaxForm base; static initializers run
    /// before any instance is built, so FormId is already set here.
    /// </summary>
    public CaEicInvestmentWorksheet () : base (FormId, 2015)
    {
    }

    #region maintain line information
    
    /// <summary>
    /// Must equal the number of entries in Descr and mLines, which is 13; nothing checks this, so
    /// update all three together when adding a line.
    /// </summary>
    public const int LineCount = 13;

    /// <summary>
    /// Also handed to the base constructor. FormNumber 3514 is shared with CaEicWorksheet, so only
    /// this id tells the two worksheets apart.
    /// </summary>
    public static readonly string FormId = "CaEicInvestmentWorksheet";
    public static readonly string FormType = "worksheet";
    public static readonly string FormName = "Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers";
    public static readonly string FormNumber = "3514";
    public static readonly string FormDescr = "";
    public static readonly string FormParent = "";
    /// <summary>
    /// Returned by Order as a string; this worksheet's value, 39, is one after CaEicWorksheet's 38.
    /// </summary>
    public static readonly string CollationOrder = "39";

    /// <summary>
    /// Zero-based positions into mLines. Here each Ln is n minus one, so L13 = 12 is the last
    /// entry.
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
    public static readonly ushort L12 = 11;
    public static readonly ushort L13 = 12;
    
    /// <summary>
    /// Line texts in the same order as mLines, so entry i becomes the description of mLines[i].
    /// Being static, the array is already filled when each instance's mLines initializer reads it.
    /// </summary>
    public static string[] Descr = new string[] {
        "Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)",
        "Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b",
        "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C",
        "Enter any amounts from form FTB 3803 for child's interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.",
        "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-",
        "Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).",
        "Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)",
        "Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C",
        "Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-",
        "Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C ",
        "Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-) ",
        "Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total",
        "Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3." 
    };

    private FormLine[] mLines = new FormLine[] {
        new FormLine ("1", Descr[0], 0m),
        new FormLine ("2", Descr[1], 0m),
        new FormLine ("3", Descr[2], 0m),
        new FormLine ("4", Descr[3], 0m),
        new FormLine ("5", Descr[4], 0m),
        new FormLine ("6", Descr[5], 0m),
        new FormLine ("7", Descr[6], 0m),
        new FormLine ("8", Descr[7], 0m),
        new FormLine ("9", Descr[8], 0m),
        new FormLine ("10", Descr[9], 0m),
        new FormLine ("11", Descr[10], 0m),
        new FormLine ("12", Descr[11], 0m),
        new FormLine ("13", Descr[12], false)
    };
    #endregion

    #region IXmlLineSerializable Members
    /// <summary>
    /// Returns the live array rather than a copy, so edits to its FormLine entries made through
    /// this property change the worksheet itself.
    /// </summary>
    public override FormLine[] Lines
    {
      get 
      {
        return mLines;
      }
    }
    
    public override string Name
    {
      get { return FormName; }
    }

    public override string Type
    {
      get { return FormType; }
    }

    public override string Id
    {
      get { return FormId; }
    }
    
    /// <summary>
    /// Not an override; together with Description, Number and Order it exposes the static metadata,
    /// and Parent and Description return empty strings here.
    /// </summary>
    public string Parent
    {
      get { return FormParent; }
    }
    
    public string Description
    {
      get { return FormDescr; }
    }
    
    public string Number
    {
      get { return FormNumber; }
    }

    public string Order
    {
      get { return CollationOrder; }
    }
    #endregion

    #region CaEicInvestmentWorksheet Members
		#region common accessors
		/// <summary>
		/// Unboxes the stored value as decimal. If a non-decimal has been put into this line, the
		/// getter throws InvalidCastException.
		/// </summary>
		public decimal line1
		{
			get { return (decimal) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2
		{
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3
		{
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4
		{
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		/// <summary>
		/// Its description asks for a zero floor, but the setter does not apply one, so a negative
		/// value stays as set.
		/// </summary>
		public decimal line5
		{
			get { return (decimal) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6
		{
			get { return (decimal) mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7
		{
			get { return (decimal) mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8
		{
			get { return (decimal) mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9
		{
			get { return (decimal) mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10
		{
			get { return (decimal) mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11
		{
			get { return (decimal) mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12
		{
			get { return (decimal) mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public bool line13
		{
			get { return (bool) mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}
		#endregion
    #endregion
  }
}

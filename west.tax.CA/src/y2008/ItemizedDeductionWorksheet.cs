/*
 * Holds the ten values of a worksheet whose Descr text cuts total itemized deductions by the
 * smaller of 80% of part of them or 6% of income above a filing-status amount. The values are
 * FormLine entries in a per-instance array; line1–line10 and the Lines override share them through
 * the index constants L1–L10, and entry i takes Descr[i] as its text. Every setter just stores its
 * value, so the subtraction, the percentages and the smaller-of comparison are left to the code
 * that fills the lines.
 */
using System;
using west.tax;

namespace west.tax.state.ca.y2008
{
// ##########################################################################################################
[Serializable()]
public class ItemizedDeductionWorksheet : CTaxForm
{

	// ##########################################################################################################
	// ##########################################################################################################
	// ##########################################################################################################
    // region for OffIce definitions
	public readonly static string FormName = "Itemized Deduction Worksheet";
	/// <summary>
	/// Name returns this string as is; it contains spaces, unlike the short names AMTI and AMT.
	/// </summary>
	public readonly static string FormType = "worksheet";
	public readonly static string FormDescr = "" ; // entity or description
	// ##########################################################################################################
	// all the variable names have to start with "line" for auto import to work
	public ItemizedDeductionWorksheet() : base((System.Int16)2008) {}

	// ##########################################################################################################
	// required helper definitions
    public const int LineCount = 10;
    /// <summary>
    /// Zero-based: each constant is one less than its line number, and the last, L10 = 9, fits the
    /// ten entries counted by LineCount.
    /// </summary>
    public readonly static ushort	L1	  = 0;
    public readonly static ushort	L2	  = 1;
    public readonly static ushort	L3	  = 2;
    public readonly static ushort	L4	  = 3;
    public readonly static ushort	L5	  = 4;
    public readonly static ushort	L6	  = 5;
    public readonly static ushort	L7	  = 6;
    public readonly static ushort	L8	  = 7;
    public readonly static ushort	L9	  = 8;
    public readonly static ushort	L10	  = 9;
    /// <summary>
    /// The array is built per instance, so two worksheets never share FormLine entries; each entry
    /// starts at 0.00M.
    /// </summary>
    private FormLine[] mLines = new FormLine[] {

        new FormLine("1",  Descr[0],  0.00M),
        new FormLine("2",  Descr[1],  0.00M),
        new FormLine("3",  Descr[2],  0.00M),
        new FormLine("4",  Descr[3],  0.00M),
        new FormLine("5",  Descr[4],  0.00M),
        new FormLine("6",  Descr[5],  0.00M),
        new FormLine("7",  Descr[6],  0.00M),
        new FormLine("8",  Descr[7],  0.00M),
        new FormLine("9",  Descr[8],  0.00M),
        new FormLine("10",  Descr[9],  0.00M),
		};
	
	// ##########################################################################################################
	public static string[]
	Descr
	=	{
			"Amount from Schedule CA (540), line 42",
			"Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28",
			"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1on Schedula CA (540), line 43.",
			"Multiply line 3 by 80% (.80)",
			"Amount from Form 540, line 13", 
			"Enter the amount shown above for your filing status", 
			"Subtract line 6 from line 5", 
			"Multiply line 7 by 6% (.06)",
			"Compare line 4 and line 8. Enter the smaller amount here", 
			"Total itemized deductions. Subtract line 9 from line 1.  Enter here and on Schedule CA (540), line 43"
		};

	// =========== START Main Code for Class ================
    public override FormLine[] Lines        { get { return mLines; } }

    public override string Name             { get { return FormName; } }
    public override string Type             { get { return FormType; } }
    /// <summary>
    /// Worked through Descr: line1 = 50,000 and line2 = 10,000 give line3 = 40,000 and line4 =
    /// 32,000 (80%).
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
    /// Continuing, line5 = 200,000 and a filing-status amount line6 = 160,000 give line7 = 40,000
    /// and line8 = 2,400 (6%).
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
    /// <summary>
    /// line9 is the smaller of line4 and line8, so 2,400 in the example, and line10 = 50,000 −
    /// 2,400 = 47,600.
    /// </summary>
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
}
// ##########################################################################################################

}

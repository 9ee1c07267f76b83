using System;
using west.tax;

namespace west.tax.state.ca.y2008
{
// ##########################################################################################################
// ##########################################################################################################
[Serializable()]
public class AMTWorksheet : CTaxForm
{

	// ##########################################################################################################
	// ##########################################################################################################
	// ##########################################################################################################
    // region for OffIce definitions
	public readonly static string FormName            = "AMT";
	/// <summary>
	/// FormType marks this class as a worksheet, while ScheduleP540 uses "form"; Type returns it
	/// unchanged.
	/// </summary>
	public readonly static string FormType            = "worksheet";
	public readonly static string FormDescr           = "" ; // entity or description
	// ##########################################################################################################
	
	// all the variable names have to start with "line" for auto import to work
	
	public AMTWorksheet() : base((System.Int16)2008) {}	
	
	// ##########################################################################################################
	// required helper definitions
    public const int LineCount = 10;
    /// <summary>
    /// Each constant is the line number minus one; an index of LineCount (10) or more would make
    /// the matching property throw IndexOutOfRangeException.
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
			"Enter $60,014 if single or head of household; $80,017 if married/RDP filing jointly or qualifying widow(er)...",
			"Enter your AMTI from Schedule P (540), Part I, line 21",
			"Enter $225,050 if single or head of household;$300,065 if married/RDP filing jointly or qualifying widow(er)...", 
			"Subtract line 3 from line 2. If zero or less, enter -0-",
			"Multiply line 4 by 25% (.25)", 
			"Subtract line 5 from line 1. If zero or less, enter -0-.",
			"Child's minimum exemption amount...$6,400",
			"Enter the child's earned income, if any. Refer to the instructions for federal Form 6251 for more information",
			"Add line 7 and line 8.",
			"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22"
		};

	// =========== START Main Code for Class ================
    public override FormLine[] Lines        { get { return mLines; } }

    public override string Name             { get { return FormName; } }
    public override string Type             { get { return FormType; } }
    /// <summary>
    /// Lines returns mLines itself, so a change made through Lines and one made through these
    /// properties land on the same FormLine objects.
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
    /// Worked through Descr for a single filer: line1 = 60,014, line2 = 250,050 and line3 = 225,050
    /// give line4 = 25,000, line5 = 6,250 and line6 = 60,014 − 6,250 = 53,764.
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
    /// <summary>
    /// Continuing the example, line7 = 6,400 and earned income line8 = 3,000 give line9 = 9,400,
    /// and line10 = min(53,764, 9,400) = 9,400.
    /// </summary>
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
}
// ##########################################################################################################

}

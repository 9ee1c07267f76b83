using System;
using west.tax;

namespace west.tax.state.ca.y2008
{
// ##########################################################################################################
// ##########################################################################################################
[Serializable()]
public class AMTIWorksheet : CTaxForm
{

	// ##########################################################################################################
	// ##########################################################################################################
	// ##########################################################################################################
    // region for OffIce definitions
	public readonly static string FormName            = "AMTI";
	public readonly static string FormType            = "worksheet";
	public readonly static string FormDescr           = "" ; // entity or description
	// ##########################################################################################################
	// all the variable names have to start with "line" for auto import to work
	
	public AMTIWorksheet() : base((System.Int16)2008) {}	
	
	// ##########################################################################################################
	// required helper definitions
    public const int LineCount = 6;
    /// <summary>
    /// The index constants are zero-based, so each is its line number minus one; L6 = 5 is the last
    /// valid index of the six entries counted by LineCount.
    /// </summary>
    public readonly static ushort	L1	  = 0;
    public readonly static ushort	L2	  = 1;
    public readonly static ushort	L3	  = 2;
    public readonly static ushort	L4	  = 3;
    public readonly static ushort	L5	  = 4;
    public readonly static ushort	L6	  = 5;
    /// <summary>
    /// Entry i pairs label i+1 with Descr[i], and every value starts at 0.00M. Descr is static, so
    /// it is initialised before this instance field reads it.
    /// </summary>
    private FormLine[] mLines = new FormLine[] {

        new FormLine("1",  Descr[0],  0.00M),
        new FormLine("2",  Descr[1],  0.00M),
        new FormLine("3",  Descr[2],  0.00M),
        new FormLine("4",  Descr[3],  0.00M),
        new FormLine("5",  Descr[4],  0.00M),
        new FormLine("6",  Descr[5],  0.00M),
		};
	
	// ##########################################################################################################
	public static string[]
	Descr
	=	{
			"Enter the amount from Schedule P (540), Part I, line 21",
			"Maximum exemption amount",
			"Subtract line 2 from line 1", 
			"Multiply line 3 by 25% (.25)", 
			"Enter the smaller of line 4 or $40,007",
			"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
		};

	// =========== START Main Code for Class ================
    public override FormLine[] Lines        { get { return mLines; } }

    /// <summary>
    /// Name and Type return the static FormName and FormType, so every instance reports the same
    /// values.
    /// </summary>
    public override string Name             { get { return FormName; } }
    public override string Type             { get { return FormType; } }
    /// <summary>
    /// Worked through Descr with line1 = 350,000 and line2 = 310,000: line3 = 40,000, line4 =
    /// 10,000, line5 = min(10,000, 40,007) = 10,000, and line6 = 360,000.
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
}
// ##########################################################################################################

}

/*
 * Stores the ten lines of California's 2014 itemized deductions worksheet as a form object,
 * registered with the base class under FormId for tax year 2014. Each line is a FormLine in a
 * fixed per-instance array, reached through the Lines override or through typed lineN properties
 * that index it with the L constants. The code stores line values and computes none of them.
 */
using System;
using System.Linq;
using west.tax;
using west.tax.state.ca.y2014;

namespace west.tax.state.ca.y2014 {
[Serializable]
public class Form540ItemDeducWs : CTaxForm {

public static readonly String FormId          = "Form540ItemDeducWs";
public static readonly String FormType        = "worksheet";
public static readonly String FormName        = "Itemized Deductions Worksheet";
public static readonly String FormNumber      = "540";
public static readonly String FormDescr       = "";
public static readonly String FormParent      = "";
public static readonly String CollationOrder  = "29";
/// <summary>
/// L1 to L10 are zero-based indexes into mLines, so L1 = 0 picks printed line "1"; they must stay
/// in step with the array order.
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

/// <summary>
/// LineCount sizes both Descr and mLines, and an initializer with a different item count will not
/// compile, so adding a line means changing all three together.
/// </summary>
public const int LineCount = 10;

public static String[] Descr = new String[LineCount] {
	"Amount from Schedule CA (540), line 42",
	"Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28",
	"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
	"Multiply line 3 by 80% (.80)",
	"Amount from Form 540, line 13",
	"Enter the amount shown above for your filing status",
	"Subtract line 6 from line 5...",
	"Multiply line 7 by 6% (.06)",
	"Compare line 4 and line 8. Enter the smaller amount here",
	"Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43" };

/// <summary>
/// Each instance gets its own ten lines, labelled "1" to "10", with matching Descr text and
/// starting at 0.0M.
/// </summary>
private FormLine[] mLines = new FormLine[LineCount] {
    new FormLine("1", Descr[0], 0.0M), 
    new FormLine("2", Descr[1], 0.0M), 
    new FormLine("3", Descr[2], 0.0M), 
    new FormLine("4", Descr[3], 0.0M), 
    new FormLine("5", Descr[4], 0.0M), 
    new FormLine("6", Descr[5], 0.0M), 
    new FormLine("7", Descr[6], 0.0M), 
    new FormLine("8", Descr[7], 0.0M), 
    new FormLine("9", Descr[8], 0.0M), 
    new FormLine("10", Descr[9], 0.0M) 
};

public Form540ItemDeducWs()
	: base(FormId, (Int16)2014) {
	return;
}

/// <summary>
/// Returns the array itself, so callers that change its elements change this form's values.
/// </summary>
public override FormLine[] Lines {
	get { return mLines; }
}

// Form540ItemDeducWs reserved properties

public override String Name {
	get { return FormName; }
}
public override String Type {
	get { return FormType; }
}
public override String Id {
        get { return FormId; }
}
/// <summary>
/// These four are declared without override, so a caller holding a CTaxForm reference does not
/// reach them through it.
/// </summary>
public String Parent {
	get { return FormParent; }
}
public String Description {
	get { return FormDescr; }
}
public String Number {
	get { return FormNumber; }
}
public String Order {
	get { return CollationOrder; }
}

// Form540ItemDeducWs field access accessor properties

public Decimal line1 {
	// Each read casts the stored Value to Decimal; each write stores the given decimal in the same
	// element.
	get { return (Decimal)mLines[L1].Value; }
	set { mLines[L1].Value = value; }
}
public Decimal line2 {
	get { return (Decimal)mLines[L2].Value; }
	set { mLines[L2].Value = value; }
}
public Decimal line3 {
	get { return (Decimal)mLines[L3].Value; }
	set { mLines[L3].Value = value; }
}
public Decimal line4 {
	get { return (Decimal)mLines[L4].Value; }
	set { mLines[L4].Value = value; }
}
public Decimal line5 {
	get { return (Decimal)mLines[L5].Value; }
	set { mLines[L5].Value = value; }
}
public Decimal line6 {
	get { return (Decimal)mLines[L6].Value; }
	set { mLines[L6].Value = value; }
}
public Decimal line7 {
	get { return (Decimal)mLines[L7].Value; }
	set { mLines[L7].Value = value; }
}
public Decimal line8 {
	get { return (Decimal)mLines[L8].Value; }
	set { mLines[L8].Value = value; }
}
public Decimal line9 {
	get { return (Decimal)mLines[L9].Value; }
	set { mLines[L9].Value = value; }
}
public Decimal line10 {
	get { return (Decimal)mLines[L10].Value; }
	set { mLines[L10].Value = value; }
}
} // class
} // namespace

using System;
using System.Linq;

namespace west.tax.state.ca.y2022
{
    [Serializable]
    public class CaEicWorksheet : CTaxForm
    {

        public const int LineCount = 6;
        private FormLine[] mLines = new FormLine[] {
			new FormLine("1", Descr[0], 0M),
			new FormLine("2", Descr[1], 0M),
			new FormLine("3", Descr[2], 0M),
			new FormLine("4", Descr[3], false),
			new FormLine("5", Descr[4], 0M),
			new FormLine("6", Descr[5], 0M),

		};

        public static readonly string FormId = "CaEicWorksheet";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "California Earned Income Tax Credit Worksheet";
        public static readonly string FormNumber = "3514";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        public static readonly string CollationOrder = "41";
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;
		
		/// <summary>
		/// Descr[i] describes the line at index i, so this array must stay in the same order as
		/// mLines and the L constants.
		/// </summary>
		public static string[] Descr = new string[] {
"Enter your California earned income from form FTB 3514, line 16", 
"Look up the amount on line 1 in the EITC Table to find the credit. Be sure you use the correct column for the number of qualifying children you have. Enter the credit here", 
"Enter the amount from federal Form 1040 or 1040-SR, line 8b", 
"Are the amounts on lines 1 and 3 the same? Yes Skip line 5; and enter the amount from line 2 on line 6. No Go to line 5.", 
"If you have: No qualifying children, is the amount on line 3 less than $3,290? 1 qualifying child, is the amount on line 3 less than $4,940? 2 or more qualifying children, is the amount on line 3 less than $6,935? Yes Leave line 5 blank; enter the amount from line 2 on line 6. No Look up the amount on line 3 in the EITC Table to find the credit. Be sure you use the correctcolumn for the number of qualifying children you have. Enter the credit here. Look at the amounts on line 5 and line 2, enter the smaller amount on line 6.", 
"This is your California earned income tax credit. Enter this amount on form FTB 3514, line 17."
			};
        public CaEicWorksheet(): base(FormId, 2022) { }

        public override FormLine[] Lines => mLines;
        public override string Name => FormName;
        public override string Type => FormType;
        public override string Id => FormId;
        public string Parent => FormParent;
        public string Description => FormDescr;
        public string Number => FormNumber;
        public string Order => CollationOrder;

        public decimal line1 {get {return (decimal)mLines[L1].Value;} set {mLines[L1].Value = value;}}
public decimal line2 {get {return (decimal)mLines[L2].Value;} set {mLines[L2].Value = value;}}
public decimal line3 {get {return (decimal)mLines[L3].Value;} set {mLines[L3].Value = value;}}
/// <summary>
/// Read and written as bool, unlike its neighbours; the cast expects the stored value to be a bool,
/// which the initial false and the setter provide.
/// </summary>
public bool line4 {get {return (bool)mLines[L4].Value;} set {mLines[L4].Value = value;}}
public decimal line5 {get {return (decimal)mLines[L5].Value;} set {mLines[L5].Value = value;}}
public decimal line6 {get {return (decimal)mLines[L6].Value;} set {mLines[L6].Value = value;}}
	}
}

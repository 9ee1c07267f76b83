/*
 * Defines the worksheet form that holds ten decimal line values for the itemized deductions
 * worksheet, filed under form number 540 with collation order 30. Static strings give the form's
 * identity, and a static description table supplies the text for each line. Each instance builds
 * its own array of FormLine objects from those descriptions, all starting at zero. The base class
 * reaches that array through the Lines override, and callers can read or write single values
 * through the line1 to line10 properties. Both routes share the same storage.
 */
using System;

namespace west.tax.state.ca.y2016 {
	/// <summary>
	/// Marking the class serializable lets the runtime serialize the instance field mLines with the
	/// form; the static identity and description fields are not part of that state.
	/// </summary>
	[System.Serializable]
	public class Form540ItemDeducWs : west.tax.CTaxForm
#pragma warning disable CS0169 //  supress warning: The field is never used
#pragma warning disable CS0414 //  supress warning: the field is assigned but never used
	{
		// Static form identifiers
		public static readonly string FormId =       "Form540ItemDeducWs";
		/// <summary>
		/// The instance properties Name, Type, Id, Parent, Description, Number and Order just
		/// return these static values, so every instance reports the same identity.
		/// </summary>
		public static readonly string FormType =     "worksheet";
		public static readonly string FormName =     "Itemized Deductions Worksheet";
		public static readonly string FormNumber =   "540";
		public static readonly string FormDescr =    "";
		public static readonly string FormParent =   "";
		public static readonly string CollationOrder = "30";
		// Line numbers -1, so they can be used as index.
		public static readonly ushort L1 = 0;
		/// <summary>
		/// These indexes are shared by mLines and Descr, so inserting or reordering an entry in
		/// either array shifts which line each lineN property reads.
		/// </summary>
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;
		public static readonly ushort L7 = 6;
		public static readonly ushort L8 = 7;
		public static readonly ushort L9 = 8;
		public static readonly ushort L10 = 9;
		/// <summary>
		/// The text states the arithmetic that other code is expected to follow; for example line1
		/// 30000 and line2 5000 give line3 25000 and line4 20000, then line5 200000 less line6
		/// 180000 gives line7 20000 and line8 1200, line9 takes the smaller 1200, and line10 is
		/// 30000 - 1200 = 28800.
		/// </summary>
		public static string[] Descr = {
			"Amount from Schedule CA (540), line 42",
			"Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28",
			"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
			"Multiply line 3 by 80% (.80)",
			"Amount from Form 540, line 13",
			"Enter the amount shown above for your filing status",
			"Subtract line 6 from line 5...",
			"Multiply line 7 by 6% (.06)",
			"Compare line 4 and line 8. Enter the smaller amount here",
			"Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43",
		};

		/// <summary>
		/// Nothing checks this count against the length of Descr or mLines, so all three must be
		/// kept at ten together.
		/// </summary>
		public const int LineCount = 10;
		/// <summary>
		/// Each instance gets a new array whose labels run from "1" to "10", with descriptions
		/// taken from Descr by position. The static Descr is already initialized by the time this
		/// instance initializer reads it.
		/// </summary>
		private west.tax.FormLine[] mLines =  new FormLine [] {
			new FormLine ("1", Descr[0], decimal.Zero),
			new FormLine ("2", Descr[1], decimal.Zero),
			new FormLine ("3", Descr[2], decimal.Zero),
			new FormLine ("4", Descr[3], decimal.Zero),
			new FormLine ("5", Descr[4], decimal.Zero),
			new FormLine ("6", Descr[5], decimal.Zero),
			new FormLine ("7", Descr[6], decimal.Zero),
			new FormLine ("8", Descr[7], decimal.Zero),
			new FormLine ("9", Descr[8], decimal.Zero),
			new FormLine ("10", Descr[9], decimal.Zero),
		};
 #pragma warning restore CS0414 // field assigned but never used
 #pragma warning restore CS0169 // field never used
		/// <summary>
		/// The literal passed to the base constructor repeats FormId, so a change to one needs the
		/// same change to the other.
		/// </summary>
		public Form540ItemDeducWs () : base ("Form540ItemDeducWs", 2016) {
		}

		/// <summary>
		/// The live array itself is returned rather than a copy, so writes through its elements
		/// change this form's values.
		/// </summary>
		public override FormLine[] Lines
		{ get{ return mLines; } }

		public override String Name { get{ return FormName; } }
		public override String Type { get{ return FormType; } }
		public override String Id   { get{ return FormId; } }
		public string Parent { get { return FormParent; } }
		public string Description { get { return FormDescr; } }
		public string Number { get { return FormNumber; } }
		public string Order { get { return CollationOrder; } }

		// convenience properties to return line values instead of FormLines
		public decimal line1 { get { return (decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
		/// <summary>
		/// Each property goes through its L index into mLines, so line2 and Lines[1] name the same
		/// value, and setting one is seen through the other.
		/// </summary>
		public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
		public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
		public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
		public decimal line5 { get { return (decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
		public decimal line6 { get { return (decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
		public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
		public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
		public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
		public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }

	}
}

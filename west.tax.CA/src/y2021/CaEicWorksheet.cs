using System;

#pragma warning disable CS1591, CS1589

namespace west.tax.state.ca.y2021 {

	/// <summary>
	/// Worksheet that works out the California earned income credit from California earned income
	/// and federal income; it stores the line values only and does no arithmetic of its own.
	/// </summary>
	[Serializable]
	public class CaEicWorksheet : CTaxForm {
		public static readonly string
			FormId = nameof(CaEicWorksheet)
		, FormType = "worksheet"
		, FormName = "California Earned Income Tax Credit Worksheet"
		, FormNumber = "3514"
		, FormDescr = ""
		, FormParent = ""
		, CollationOrder = "41";

		public const int LineCount = 6;
		/// <summary>
		/// Each index is a position in mLines and in Descr, so the order of the three must stay in
		/// step.
		/// </summary>
		public static readonly ushort
			L1 = 0, L2 = 1, L3 = 2, L4 = 3, L5 = 4, L6 = 5;

		public static string[] Descr = {
			"Enter your California earned income from form FTB 3514, line 16"
			, "Look up the amount on line 1 in the EITC Table to find the credit. Be sure you use the correct column for the number of qualifying children you have. Enter the credit here"
			, "Enter the amount from federal Form 1040 or 1040-SR, line 8b"
			, "Are the amounts on lines 1 and 3 the same? Yes Skip line 5; and enter the amount from line 2 on line 6. No Go to line 5."
			, "If you have: No qualifying children, is the amount on line 3 less than $3,290? 1 qualifying child, is the amount on line 3 less than $4,940? 2 or more qualifying children, is the amount on line 3 less than $6,935? Yes Leave line 5 blank; enter the amount from line 2 on line 6. No Look up the amount on line 3 in the EITC Table to find the credit. Be sure you use the correctcolumn for the number of qualifying children you have. Enter the credit here. Look at the amounts on line 5 and line 2, enter the smaller amount on line 6."
			, "This is your California earned income tax credit. Enter this amount on form FTB 3514, line 17."
		};
		/// <summary>
		/// Line 4 is created with a bool and the others with 0M, and the typed properties cast
		/// Value back to that same type, so changing a line's starting value type breaks its
		/// getter.
		/// </summary>
		private FormLine[] mLines = {
		 new("1", Descr[ 0], 0M)
		,new("2", Descr[ 1], 0M)
		,new("3", Descr[ 2], 0M)
		,new("4", Descr[ 3], false)
		,new("5", Descr[ 4], 0M)
		,new("6", Descr[ 5], 0M)
		};

		/// <summary>
		/// The year passed to the base constructor ties this worksheet to tax year 2021.
		/// </summary>
		public CaEicWorksheet() :base(nameof(CaEicWorksheet), 2021) {}
		public override FormLine[] Lines => mLines;
		public override string Name => FormName;
		public override string Type => FormType;
		public override string Id => FormId;
		public string Parent => FormParent;
		public string Description => FormDescr;
		public string Number => FormNumber;
		public string Order => CollationOrder;

		public decimal line1 {
			get => (decimal)mLines[L1].Value;
			set => mLines[L1].Value = value;
		}
		public decimal line2 {
			get => (decimal)mLines[L2].Value;
			set => mLines[L2].Value = value;
		}
		public decimal line3 {
			get => (decimal)mLines[L3].Value;
			set => mLines[L3].Value = value;
		}
		/// <summary>
		/// Yes/no answer to whether lines 1 and 3 are equal; when true, line 5 is skipped and line
		/// 2 carries to line 6.
		/// </summary>
		public bool line4 {
			get => (bool)mLines[L4].Value;
			set => mLines[L4].Value = value;
		}
		public decimal line5 {
			get => (decimal)mLines[L5].Value;
			set => mLines[L5].Value = value;
		}
		/// <summary>
		/// Per its description, line 6 is the smaller of lines 2 and 5 when line 5 is used,
		/// otherwise line 2.
		/// </summary>
		public decimal line6 {
			get => (decimal)mLines[L6].Value;
			set => mLines[L6].Value = value;
		}
	}
}

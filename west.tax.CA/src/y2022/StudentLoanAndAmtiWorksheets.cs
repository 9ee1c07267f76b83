/*
 * Defines two California 2022 worksheets, one for the student loan interest deduction and one for
 * AMT income, as fixed arrays of numbered form lines with typed accessors. Each class keeps static
 * metadata (id, type, name, number, parent and collation order) and a static description for each
 * line. Each instance also holds its own line array, which is read and written through line1 to
 * lineN using zero-based index constants. The classes do no arithmetic themselves: callers set and
 * read every value, and the package creates each worksheet through its parameterless constructor.
 */
using System;
using LitJson;
using west.support.state.ca;
using west.tax.state;
using west.util;
using west.tax;

namespace west.tax.state.ca.y2022
{
	#region StudentLoanWS
	[Serializable]
	public class StudentLoanWS : CTaxForm
	{
		public static readonly string FormId = "StudentLoanWS";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Student Loan Interest Deduction Worksheet";
		public static readonly string FormNumber = "CA";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "540";
		public static readonly string CollationOrder = "39";
		/// <summary>
		/// LineCount matches the eleven entries in mLines and Descr; L1 to L11 hold indexes 0 to
		/// 10, so lineN always reads entry N-1.
		/// </summary>
		public const int LineCount = 11;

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
		public static readonly UInt16 L11 = 10;
		public static String[] Descr = new string[]{
			"Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California",
			"Enter the total interest you paid in 2022 on qualified student loans but not more than $2,500 here",
			"Add federal Schedule 1 (Form 1040 or 1040-SR), line 20 (student loan interest deduction) to federal Form 1040 or 1040-SR, line 8b (AGI). Enter the result here",
			"Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)",
			"Subtract line 4 from line 3",
			"Enter the amount shown below for your filing status...",
			"Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5",
			"Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ",
			"Multiply line 2 by line 8",
			"Student loan interest deduction. Subtract line 9 from line 2.",
			"Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C."};
		/// <summary>
		/// The field initializer builds this array for each instance, so every worksheet holds its
		/// own values starting at 0, while all instances share Descr.
		/// </summary>
		FormLine[] mLines = new FormLine[]{
			new FormLine("1", Descr[0], 0M),
			new FormLine("2", Descr[1], 0M),
			new FormLine("3", Descr[2], 0M),
			new FormLine("4", Descr[3], 0M),
			new FormLine("5", Descr[4], 0M),
			new FormLine("6", Descr[5], 0M),
			new FormLine("7", Descr[6], 0M),
			new FormLine("8", Descr[7], 0M),
			new FormLine("9", Descr[8], 0M),
			new FormLine("10", Descr[9], 0M),
			new FormLine("11", Descr[10], 0M),
			};

		/// <summary>
		/// Passes the form id and the tax year 2022 to the base form.
		/// </summary>
		public StudentLoanWS()
			:base("StudentLoanWS", (Int16)2022)
		{
		}

		public override FormLine[] Lines
		{
			get { return mLines; }
		}

		public override string Name
		{
			get { return StudentLoanWS.FormName; }
		}

		public override string Type
		{
			get { return StudentLoanWS.FormType; }
		}

		public override string Id
		{
			get { return StudentLoanWS.FormId; }
		}

		/// <summary>
		/// These four properties are not declared override; they expose the static metadata to code
		/// that holds a StudentLoanWS.
		/// </summary>
		public string Parent
		{
			get { return StudentLoanWS.FormParent; }
		}

		public string Description
		{
			get { return StudentLoanWS.FormDescr; }
		}

		public string Number
		{
			get { return StudentLoanWS.FormNumber; }
		}

		public string Order
		{
			get { return StudentLoanWS.CollationOrder; }
		}

		public decimal line1
		{
			// The stored Value is cast to decimal on each read; setting a line replaces the value
			// held in that FormLine.
			get { return (decimal)mLines[StudentLoanWS.L1].Value; }
			set { mLines[StudentLoanWS.L1].Value = value; }
		}

		public decimal line2
		{
			get { return (decimal)mLines[StudentLoanWS.L2].Value; }
			set { mLines[StudentLoanWS.L2].Value = value; }
		}

		public decimal line3
		{
			get { return (decimal)mLines[StudentLoanWS.L3].Value; }
			set { mLines[StudentLoanWS.L3].Value = value; }
		}

		public decimal line4
		{
			get { return (decimal)mLines[StudentLoanWS.L4].Value; }
			set { mLines[StudentLoanWS.L4].Value = value; }
		}

		public decimal line5
		{
			get { return (decimal)mLines[StudentLoanWS.L5].Value; }
			set { mLines[StudentLoanWS.L5].Value = value; }
		}

		public decimal line6
		{
			get { return (decimal)mLines[StudentLoanWS.L6].Value; }
			set { mLines[StudentLoanWS.L6].Value = value; }
		}

		public decimal line7
		{
			get { return (decimal)mLines[StudentLoanWS.L7].Value; }
			set { mLines[StudentLoanWS.L7].Value = value; }
		}

		public decimal line8
		{
			get { return (decimal)mLines[StudentLoanWS.L8].Value; }
			set { mLines[StudentLoanWS.L8].Value = value; }
		}

		public decimal line9
		{
			get { return (decimal)mLines[StudentLoanWS.L9].Value; }
			set { mLines[StudentLoanWS.L9].Value = value; }
		}

		public decimal line10
		{
			get { return (decimal)mLines[StudentLoanWS.L10].Value; }
			set { mLines[StudentLoanWS.L10].Value = value; }
		}

		public decimal line11
		{
			get { return (decimal)mLines[StudentLoanWS.L11].Value; }
			set { mLines[StudentLoanWS.L11].Value = value; }
		}

	}
	#endregion StudentLoanWS

	#region AmtiWs
	[Serializable]
	public class AmtiWs : CTaxForm
	{
		public static readonly string FormId = "AmtiWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Alternative Minimum Tax Worksheet";
		public static readonly string FormNumber = "P";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "540";
		public static readonly string CollationOrder = "37";
		/// <summary>
		/// LineCount matches the six entries in the arrays; L1 to L6 map to indexes 0 to 5.
		/// </summary>
		public const int LineCount = 6;

		public static readonly UInt16 L1 = 0;
		public static readonly UInt16 L2 = 1;
		public static readonly UInt16 L3 = 2;
		public static readonly UInt16 L4 = 3;
		public static readonly UInt16 L5 = 4;
		public static readonly UInt16 L6 = 5;
		public static String[] Descr = new string[]{
			"Enter the amount from Schedule P (540), Part I, line 21",
			"Maximum exemption amount",
			"Subtract line 2 from line 1",
			"Multiply line 3 by 25% (.25)",
			"Enter the smaller of line 4 or $43,250",
			"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"};
		/// <summary>
		/// A fresh six-line array is built for each instance, with every value starting at 0; line1
		/// to line6 index into it through L1 to L6.
		/// </summary>
		FormLine[] mLines = new FormLine[]{
			new FormLine("1", Descr[0], 0M),
			new FormLine("2", Descr[1], 0M),
			new FormLine("3", Descr[2], 0M),
			new FormLine("4", Descr[3], 0M),
			new FormLine("5", Descr[4], 0M),
			new FormLine("6", Descr[5], 0M),
			};

		/// <summary>
		/// Passes the form id and the year 2022 to the base form, as StudentLoanWS does.
		/// </summary>
		public AmtiWs()
			:base("AmtiWs", (Int16)2022)
		{
		}

		public override FormLine[] Lines
		{
			get { return mLines; }
		}

		public override string Name
		{
			get { return AmtiWs.FormName; }
		}

		public override string Type
		{
			get { return AmtiWs.FormType; }
		}

		public override string Id
		{
			get { return AmtiWs.FormId; }
		}

		/// <summary>
		/// These properties are not declared override; they return the AmtiWs static metadata,
		/// where Number is "P" and Order is "37".
		/// </summary>
		public string Parent
		{
			get { return AmtiWs.FormParent; }
		}

		public string Description
		{
			get { return AmtiWs.FormDescr; }
		}

		public string Number
		{
			get { return AmtiWs.FormNumber; }
		}

		public string Order
		{
			get { return AmtiWs.CollationOrder; }
		}

		public decimal line1
		{
			// Each line accessor follows the same pattern: a read casts the FormLine value to
			// decimal, and a write stores the value directly into it.
			get { return (decimal)mLines[AmtiWs.L1].Value; }
			set { mLines[AmtiWs.L1].Value = value; }
		}

		public decimal line2
		{
			get { return (decimal)mLines[AmtiWs.L2].Value; }
			set { mLines[AmtiWs.L2].Value = value; }
		}

		public decimal line3
		{
			get { return (decimal)mLines[AmtiWs.L3].Value; }
			set { mLines[AmtiWs.L3].Value = value; }
		}

		public decimal line4
		{
			get { return (decimal)mLines[AmtiWs.L4].Value; }
			set { mLines[AmtiWs.L4].Value = value; }
		}

		public decimal line5
		{
			get { return (decimal)mLines[AmtiWs.L5].Value; }
			set { mLines[AmtiWs.L5].Value = value; }
		}

		public decimal line6
		{
			get { return (decimal)mLines[AmtiWs.L6].Value; }
			set { mLines[AmtiWs.L6].Value = value; }
		}

	}
	#endregion AmtiWs

}

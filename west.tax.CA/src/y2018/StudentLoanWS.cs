/*
 * Holds the eleven lines of a California 2018 student loan interest deduction worksheet as
 * FormLine entries that each start at zero. It exposes them as the Lines array and as typed line1
 * to line11 properties. Descr carries each line's instructions as text only: no line is computed
 * here, so whatever fills the worksheet must apply those steps and write every line.
 */
namespace west.tax.state.ca.y2018
{
	using System;
	using west.util;

	
	// Student Loan Interest Deduction Worksheet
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
		/// These texts describe the arithmetic that whatever fills the lines applies. Following
		/// them, a line7 of 7,500 for a non-joint filer gives line8 = 7,500 / 15,000 = 0.500, and
		/// line9 = 2,500 × 0.500 = 1,250. Line10 is then 2,500 − 1,250 = 1,250, and line11 holds
		/// the difference only when line1 is below line10.
		/// </summary>
		public static string[] Descr = new string[] {
			"Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California",
			"Enter the total interest you paid in 2018 on qualified student loans but not more than $2,500 here",
			"Add federal Schedule 1 (Form 1040 or 1040-SR), line 20 (student loan interest deduction) to federal Form 1040 or 1040-SR, line 8b (AGI). Enter the result here",
			"Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)",
			"Subtract line 4 from line 3",
			"Enter the amount shown below for your filing status...",
			"Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5",
			"Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ",
			"Multiply line 2 by line 8",
			"Student loan interest deduction. Subtract line 9 from line 2.",
			"Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C.",
		};
		/// <summary>
		/// Zero-based slots in mLines: line11 reads slot 10, whose label is "11". These indexes,
		/// LineCount and the order of mLines must stay aligned, or a property reads the wrong line.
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
		public const int LineCount = 11;
		/// <summary>
		/// A fresh array for each instance, so two worksheets never share lines. Descr is read at
		/// creation, so later changes to that public array only reach worksheets created afterward.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1", Descr[0], 0.0m),
			new FormLine("2", Descr[1], 0.0m),
			new FormLine("3", Descr[2], 0.0m),
			new FormLine("4", Descr[3], 0.0m),
			new FormLine("5", Descr[4], 0.0m),
			new FormLine("6", Descr[5], 0.0m),
			new FormLine("7", Descr[6], 0.0m),
			new FormLine("8", Descr[7], 0.0m),
			new FormLine("9", Descr[8], 0.0m),
			new FormLine("10", Descr[9], 0.0m),
			new FormLine("11", Descr[10], 0.0m),
		};
		public StudentLoanWS() : base("StudentLoanWS", 2018)
		{		
		}
		/// <summary>
		/// Returns the live array, so edits made through Lines and through the lineN properties
		/// reach the same FormLine objects.
		/// </summary>
		public override FormLine[] Lines => mLines;
		public override string Name => FormName;
		public override string Type => FormType;
		public override string Id => FormId;
		public string Parent => FormParent;
		public string Description => FormDescr;
		public string Number => FormNumber;
		public string Order => CollationOrder;

		public decimal line1
		{
			get
			{
				return ((Decimal) mLines[L1].Value);
			}
			set
			{
				mLines[L1].Value = value;
			}
		}
		
		public decimal line2
		{
			get
			{
				return ((Decimal) mLines[L2].Value);
			}
			set
			{
				mLines[L2].Value = value;
			}
		}
		
		public decimal line3
		{
			get
			{
				return ((Decimal) mLines[L3].Value);
			}
			set
			{
				mLines[L3].Value = value;
			}
		}
		
		public decimal line4
		{
			get
			{
				return ((Decimal) mLines[L4].Value);
			}
			set
			{
				mLines[L4].Value = value;
			}
		}
		
		public decimal line5
		{
			get
			{
				return ((Decimal) mLines[L5].Value);
			}
			set
			{
				mLines[L5].Value = value;
			}
		}
		
		public decimal line6
		{
			get
			{
				return ((Decimal) mLines[L6].Value);
			}
			set
			{
				mLines[L6].Value = value;
			}
		}
		
		public decimal line7
		{
			get
			{
				return ((Decimal) mLines[L7].Value);
			}
			set
			{
				mLines[L7].Value = value;
			}
		}
		
		/// <summary>
		/// Per its text, this line holds a ratio rounded to at least three places and capped at
		/// 1.000, not a dollar amount. The property applies neither the rounding nor the cap.
		/// </summary>
		public decimal line8
		{
			get
			{
				return ((Decimal) mLines[L8].Value);
			}
			set
			{
				mLines[L8].Value = value;
			}
		}
		
		public decimal line9
		{
			get
			{
				return ((Decimal) mLines[L9].Value);
			}
			set
			{
				mLines[L9].Value = value;
			}
		}
		
		public decimal line10
		{
			get
			{
				return ((Decimal) mLines[L10].Value);
			}
			set
			{
				mLines[L10].Value = value;
			}
		}
		
		public decimal line11
		{
			get
			{
				return ((Decimal) mLines[L11].Value);
			}
			set
			{
				mLines[L11].Value = value;
			}
		}
		
	}
}

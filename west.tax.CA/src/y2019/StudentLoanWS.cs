/*
 * Holds the eleven values of California's student loan interest deduction worksheet, each a
 * FormLine labelled with its line number and Descr text. The properties line1 to line11 read and
 * write those entries through the L1 to L11 indices. The static constants give the form's
 * identity, its parent return and its collation order. The class only stores values; the steps
 * listed in Descr are carried out by the code that fills the lines.
 */
namespace west.tax.state.ca.y2019
{
	using System;

	/// <summary>
	/// Serialization covers the per-instance mLines array; the static constants and Descr are not
	/// part of an instance's serialized state.
	/// </summary>
	[Serializable]
	public class StudentLoanWS : CTaxForm
	{
		public const int LineCount = 11;
		/// <summary>
		/// Eleven entries, matching LineCount and the eleven Descr strings. Adding a line means
		/// extending this array and Descr, and adding a new L constant and a new property, all
		/// together.
		/// </summary>
		private FormLine[] mLines = new FormLine[] { new FormLine("1", Descr[0], 0m), new FormLine("2", Descr[1], 0m), new FormLine("3", Descr[2], 0m), new FormLine("4", Descr[3], 0m), new FormLine("5", Descr[4], 0m), new FormLine("6", Descr[5], 0m), new FormLine("7", Descr[6], 0m), new FormLine("8", Descr[7], 0m), new FormLine("9", Descr[8], 0m), new FormLine("10", Descr[9], 0m), new FormLine("11", Descr[10], 0m) };

		public static readonly string FormId = "StudentLoanWS";

		public static readonly string FormType = "worksheet";

		public static readonly string FormName = "Student Loan Interest Deduction Worksheet";

		public static readonly string FormNumber = "CA";

		public static readonly string FormDescr = "";

		public static readonly string FormParent = "540";

		public static readonly string CollationOrder = "39";

		/// <summary>
		/// By this text, with line2 2,500, line5 75,000 and line6 70,000: line7 is 5,000, line8 is
		/// 0.333 (5,000 / 15,000), line9 is 832.50 and line10 is 1,667.50. A line1 of 1,500 then
		/// leaves 167.50 on line11. If line5 is not above line6, line9 is 0 and line10 equals
		/// line2.
		/// </summary>
		public static string[] Descr = new string[]{"Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California", "Enter the total interest you paid in 2019 on qualified student loans but not more than $2,500 here", "Add federal Schedule 1 (Form 1040 or 1040-SR), line 20 (student loan interest deduction) to federal Form 1040 or 1040-SR, line 8b (AGI). Enter the result here", "Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)", "Subtract line 4 from line 3", "Enter the amount shown below for your filing status...", "Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5", "Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ", "Multiply line 2 by line 8", "Student loan interest deduction. Subtract line 9 from line 2.", "Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C."};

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

		/// <summary>
		/// The highest index, 10, is the last slot of an array sized by LineCount.
		/// </summary>
		public static readonly ushort L11 = 10;

		/// <summary>
		/// Passes CTaxForm the id that matches FormId, along with the tax year.
		/// </summary>
		public StudentLoanWS()
			: base("StudentLoanWS", 2019)
		{
		}

		public override FormLine[] Lines
		{
			get
			{
				return this.mLines;
			}
		}

		public override string Name
		{
			get
			{
				return StudentLoanWS.FormName;
			}
		}

		public override string Type
		{
			get
			{
				return StudentLoanWS.FormType;
			}
		}

		public override string Id
		{
			get
			{
				return StudentLoanWS.FormId;
			}
		}

		/// <summary>
		/// Parent, Description, Number and Order are not overrides, so they are reached only
		/// through a reference typed as StudentLoanWS.
		/// </summary>
		public string Parent
		{
			get
			{
				return StudentLoanWS.FormParent;
			}
		}

		public string Description
		{
			get
			{
				return StudentLoanWS.FormDescr;
			}
		}

		public string Number
		{
			get
			{
				return StudentLoanWS.FormNumber;
			}
		}

		public string Order
		{
			get
			{
				return StudentLoanWS.CollationOrder;
			}
		}

		/// <summary>
		/// Each lineN property indexes mLines with its L constant and casts the stored Value to
		/// decimal.
		/// </summary>
		public decimal line1
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L1].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L1].Value = value;
			}
		}

		public decimal line2
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L2].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L2].Value = value;
			}
		}

		public decimal line3
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L3].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L3].Value = value;
			}
		}

		public decimal line4
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L4].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L4].Value = value;
			}
		}

		public decimal line5
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L5].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L5].Value = value;
			}
		}

		public decimal line6
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L6].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L6].Value = value;
			}
		}

		public decimal line7
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L7].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L7].Value = value;
			}
		}

		/// <summary>
		/// Stores whatever ratio it is given. Descr caps the ratio at 1.000, which keeps line9 at
		/// or below line2 and line10 at zero or more.
		/// </summary>
		public decimal line8
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L8].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L8].Value = value;
			}
		}

		public decimal line9
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L9].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L9].Value = value;
			}
		}

		public decimal line10
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L10].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L10].Value = value;
			}
		}

		public decimal line11
		{
			get
			{
				return (decimal)this.mLines[(int)StudentLoanWS.L11].Value;
			}

			set
			{
				this.mLines[(int)StudentLoanWS.L11].Value = value;
			}
		}
	}
}

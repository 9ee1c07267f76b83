/*
 * Holds the ten lines of a Form 540 itemized deductions worksheet for 2015 as FormLine entries,
 * each starting at zero. The L1–L10 constants map worksheet line numbers to array positions, and
 * the line1–line10 properties read and write mLines through them. No arithmetic from Descr happens
 * here, so callers must set every line themselves, in worksheet order, because later lines are
 * built from earlier ones.
 */
using System;

namespace west.tax.state.ca.y2015
{
	[Serializable]
	public class Form540ItemDeducWs : CTaxForm
	{
		public static readonly string FormId = "Form540ItemDeducWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Itemized Deductions Worksheet";
		public static readonly string FormNumber = "540";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "";
		public static readonly string CollationOrder = "30";
		public const int LineCount = 10;
		/// <summary>
		/// Each index is the line number minus one, so L10 = 9 selects the entry labelled "10"; all
		/// ten stay in step with the ten entries of Descr and mLines.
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
		public static string[] Descr = new string[] {
			 "Amount from Schedule CA (540), line 42",
			 "Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28",
			 "Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
			 "Multiply line 3 by 80% (.80)",
			 "Amount from Form 540, line 13",
			 "Enter the amount shown above for your filing status",
			 "Subtract line 6 from line 5...",
			 "Multiply line 7 by 6% (.06)",
			 "Compare line 4 and line 8. Enter the smaller amount here",
			 "Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43"
		}
		;
		/// <summary>
		/// One array per instance, so each worksheet keeps its own values, and this array travels
		/// with the object when it is serialized while the statics do not; each entry takes its
		/// text from Descr at the index one below its label.
		/// </summary>
		private FormLine[] mLines = new FormLine[] {
			 new FormLine("1", Descr[0], decimal.Zero),
			 new FormLine("2", Descr[1], decimal.Zero),
			 new FormLine("3", Descr[2], decimal.Zero),
			 new FormLine("4", Descr[3], decimal.Zero),
			 new FormLine("5", Descr[4], decimal.Zero),
			 new FormLine("6", Descr[5], decimal.Zero),
			 new FormLine("7", Descr[6], decimal.Zero),
			 new FormLine("8", Descr[7], decimal.Zero),
			 new FormLine("9", Descr[8], decimal.Zero),
			 new FormLine("10", Descr[9], decimal.Zero)
		}
		;
		/// <summary>
		/// Passes the worksheet id and the year 2015 to CTaxForm.
		/// </summary>
		public Form540ItemDeducWs()
			 : base(FormId, 2015)
		{
		}
		/// <summary>
		/// Hands out the live array, so edits made through it show up in line1–line10 and the other
		/// way round.
		/// </summary>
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
				return FormName;
			}
		}
		public override string Type
		{
			get
			{
				return FormType;
			}
		}
		public override string Id
		{
			get
			{
				return FormId;
			}
		}
		/// <summary>
		/// Parent, Description, Number and Order are not overrides; they only expose the static
		/// metadata.
		/// </summary>
		public string Parent
		{
			get
			{
				return FormParent;
			}
		}
		public string Description
		{
			get
			{
				return FormDescr;
			}
		}
		public string Number
		{
			get
			{
				return FormNumber;
			}
		}
		public string Order
		{
			get
			{
				return CollationOrder;
			}
		}
		/// <summary>
		/// Each lineN getter casts the stored Value back to decimal, and each setter writes
		/// straight into the matching mLines entry.
		/// </summary>
		public decimal line1
		{
			get
			{
				return (decimal) this.mLines[L1].Value;
			}
			set
			{
				this.mLines[L1].Value = value;
			}
		}
		public decimal line2
		{
			get
			{
				return (decimal) this.mLines[L2].Value;
			}
			set
			{
				this.mLines[L2].Value = value;
			}
		}
		public decimal line3
		{
			get
			{
				return (decimal) this.mLines[L3].Value;
			}
			set
			{
				this.mLines[L3].Value = value;
			}
		}
		public decimal line4
		{
			get
			{
				return (decimal) this.mLines[L4].Value;
			}
			set
			{
				this.mLines[L4].Value = value;
			}
		}
		public decimal line5
		{
			get
			{
				return (decimal) this.mLines[L5].Value;
			}
			set
			{
				this.mLines[L5].Value = value;
			}
		}
		public decimal line6
		{
			get
			{
				return (decimal) this.mLines[L6].Value;
			}
			set
			{
				this.mLines[L6].Value = value;
			}
		}
		public decimal line7
		{
			get
			{
				return (decimal) this.mLines[L7].Value;
			}
			set
			{
				this.mLines[L7].Value = value;
			}
		}
		public decimal line8
		{
			get
			{
				return (decimal) this.mLines[L8].Value;
			}
			set
			{
				this.mLines[L8].Value = value;
			}
		}
		public decimal line9
		{
			get
			{
				return (decimal) this.mLines[L9].Value;
			}
			set
			{
				this.mLines[L9].Value = value;
			}
		}
		public decimal line10
		{
			get
			{
				return (decimal) this.mLines[L10].Value;
			}
			set
			{
				this.mLines[L10].Value = value;
			}
		}
	}
}

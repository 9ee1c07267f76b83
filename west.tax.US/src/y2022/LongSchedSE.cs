using System;
using west.tax;
using LitJson;

namespace west.tax.us.y2022
{
	/*
	 * Long Self-Employment Tax
	 * */
	[Serializable]
	public class LongSchedSE : CTaxForm 
	{
		/// <summary>
		/// The base constructor receives the same text as a literal, so a rename has to change
		/// both.
		/// </summary>
		public static readonly string FormId="LongSchedSE";
		public static readonly string FormType="schedule";
		public static readonly string FormName="Long Self-Employment Tax";
		public static readonly string FormNumber="SE";
		public static readonly string FormDescr="";
		/// <summary>
		/// Returned by Parent; it matches the FormNumber string of the worksheet class.
		/// </summary>
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="8";
		/// <summary>
		/// Equals the rows in mLines and Descr, and is one more than the largest constant, L17 =
		/// 24; all of these change together when a line is added.
		/// </summary>
		public const int LineCount=25;

		/// <summary>
		/// Only row A starts as false; every other row starts at Decimal.Zero, which is why all
		/// their properties cast to decimal.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{ 
			new FormLine("A",LongSchedSE.Descr[0],false),
			new FormLine("1a",LongSchedSE.Descr[1],Decimal.Zero),
			new FormLine("1b",LongSchedSE.Descr[2],Decimal.Zero),
			new FormLine("2",LongSchedSE.Descr[3],Decimal.Zero),
			new FormLine("3",LongSchedSE.Descr[4],Decimal.Zero),
			new FormLine("4a",LongSchedSE.Descr[5],Decimal.Zero),
			new FormLine("4b",LongSchedSE.Descr[6],Decimal.Zero),
			new FormLine("4c",LongSchedSE.Descr[7],Decimal.Zero),
			new FormLine("5a",LongSchedSE.Descr[8],Decimal.Zero),
			new FormLine("5b",LongSchedSE.Descr[9],Decimal.Zero),
			new FormLine("6",LongSchedSE.Descr[10],Decimal.Zero),
			new FormLine("7",LongSchedSE.Descr[11],Decimal.Zero),
			new FormLine("8a",LongSchedSE.Descr[12],Decimal.Zero),
			new FormLine("8b",LongSchedSE.Descr[13],Decimal.Zero),
			new FormLine("8c",LongSchedSE.Descr[14],Decimal.Zero),
			new FormLine("8d",LongSchedSE.Descr[15],Decimal.Zero),
			new FormLine("9",LongSchedSE.Descr[16],Decimal.Zero),
			new FormLine("10",LongSchedSE.Descr[17],Decimal.Zero),
			new FormLine("11",LongSchedSE.Descr[18],Decimal.Zero),
			new FormLine("12",LongSchedSE.Descr[19],Decimal.Zero),
			new FormLine("13",LongSchedSE.Descr[20],Decimal.Zero),
			new FormLine("14",LongSchedSE.Descr[21],Decimal.Zero),
			new FormLine("15",LongSchedSE.Descr[22],Decimal.Zero),
			new FormLine("16",LongSchedSE.Descr[23],Decimal.Zero),
			new FormLine("17",LongSchedSE.Descr[24],Decimal.Zero)
		};

		/// <summary>
		/// Field initializers run before this base call, so the table exists when the base receives
		/// the id and year 2022.
		/// </summary>
		public LongSchedSE():base("LongSchedSE",2022){}

		public override FormLine[] Lines 
		{
			// The live array is returned, so edits made through it and edits made through the
			// lineN properties land in the same FormLine objects.
			get { return mLines; }
		}
		public override string Name 
		{
			get { return FormName; }
		}
		public override string Type 
		{
			get { return FormType; }
		}
		public override string Id
		{
			get { return FormId; }
		}
		/// <summary>
		/// Plain properties, not overrides, that return the static constants.
		/// </summary>
		public string Parent
		{
			get { return FormParent; }
		}
		public string Description 
		{
			get { return FormDescr; }
		}
		public string Number 
		{
			get { return FormNumber; }
		}
		public string Order 
		{
			get { return CollationOrder; }
		}

		public static string[] Descr= new string[]
		{
			"If you are a minister, member of a religious order, or Christian Science practitioner and you filed Form 4361, but you had $400 or more of other net earnings from self-employment, check here and continue with Part I",
			"Net farm profit or (loss) from Schedule F, line 34, and farm partnerships, Schedule K-1 (Form 1065), box 14, code A. Note. Skip lines 1a and 1b if you use the farm optional method (see instructions)",
			"If you received social security retirement or disability benefits, enter the amount of Conservation Reserve Program payments included on Schedule F, line 4b, or listed on Schedule K-1 (Form 1065), box 20, code Z",
			"Net profit or (loss) from Schedule C, line 31; Schedule C-EZ, line 3; Schedule K-1 (Form 1065), box 14, code A (other than farming); and Schedule K-1 (Form 1065-B), box 9, code J1. Ministers and members of religious orders, see intstructions for types of income to report on this line. See instructions for other income to report. Note. Skip this line if you use the nonfarm optional method (see instructions)",
			"Combine lines 1a, 1b, and 2",
			"If line 3 is more than zero, multiply line 3 by 92.35% (.9235). Otherwise, enter amount from line 3 4a Note. If line 4a is less than $400 due to Conservation Reserve Program payments on line 1b, see instructions.",
			"If you elect one or both of the optional methods, enter the total of lines 15 and 17 here",
			"Combine lines 4a and 4b. If less than $400, stop; you do not owe self-employment tax. Exception. If less than $400 and you had church employee income, enter -0- and continue",
			"Enter your church employee income from Form W-2. See instructions for definition of church employee income",
			"Multiply line 5a by 92.35% (.9235). If less than $100, enter -0-",
			"Add lines 4c and 5b",
			"Maximum amount of combined wages and self-employment earnings subject to social security tax or the 6.2% portion of the 7.65% railroad retirement (tier 1) tax for 2020",
			"Total social security wages and tips (total of boxes 3 and 7 on Form(s) W-2) and railroad retirement (tier 1) compensation. If $118,500 or more, skip lines 8b through 10, and go to line 11",
			"Unreported tips subject to social security tax (from Form 4137, line 10)",
			"Wages subject to social security tax (from Form 8919, line 10)",
			"Add lines 8a, 8b, and 8c",
			"Subtract line 8d from line 7. If zero or less, enter -0- here and on line 10 and go to line 11",
			"Multiply the smaller of line 6 or line 9 by 12.4% (.124)",
			"Multiply line 6 by 2.9% (.029)",
			"Self-employment tax. Add lines 10 and 11. Enter here and on Form 1040, line 57, or Form 1040NR, line 55",
			"Deduction for one-half of self-employment tax. Multiply line 12 by 50% (.50). Enter the result here and on Form 1040, line 27, or Form 1040NR, line 27",
			"Maximum income for optional methods",
			"Enter the smaller of: two-thirds (2/3) of gross farm income (not less than zero) or $5,040. Also include this amount on line 4b above",
			"Subtract line 15 from line 14",
			"Enter the smaller of: two-thirds (2/3) of gross nonfarm income (not less than zero) or the amount on line 16. Also include this amount on line 4b above"
		};

		/// <summary>
		/// LA is the check-box row; the rest follow the printed labels in order. For example, L8d =
		/// 15 is the sixteenth row, labelled "8d".
		/// </summary>
		public static readonly ushort LA=0;
		public static readonly ushort L1a=1;
		public static readonly ushort L1b=2;
		public static readonly ushort L2=3;
		public static readonly ushort L3=4;
		public static readonly ushort L4a=5;
		public static readonly ushort L4b=6;
		public static readonly ushort L4c=7;
		public static readonly ushort L5a=8;
		public static readonly ushort L5b=9;
		public static readonly ushort L6=10;
		public static readonly ushort L7=11;
		public static readonly ushort L8a=12;
		public static readonly ushort L8b=13;
		public static readonly ushort L8c=14;
		public static readonly ushort L8d=15;
		public static readonly ushort L9=16;
		public static readonly ushort L10=17;
		public static readonly ushort L11=18;
		public static readonly ushort L12=19;
		public static readonly ushort L13=20;
		public static readonly ushort L14=21;
		public static readonly ushort L15=22;
		public static readonly ushort L16=23;
		public static readonly ushort L17=24;


		// Line A 
		public bool lineA 
		{
			// The only bool row; the getter casts the stored Value to bool.
			get { return (bool)mLines[LA].Value; }
			set { mLines[LA].Value = value; }
		}

		// line 1a
		public decimal line1a 
		{
			// Per its text this can be a loss, so negative values are expected; the setter accepts
			// any decimal.
			get { return (decimal)mLines[L1a].Value; }
			set { mLines[L1a].Value = value; }
		}

		// line 1b
		public decimal line1b 
		{
			get { return (decimal)mLines[L1b].Value; }
			set { mLines[L1b].Value = value; }
		}

		// line 2
		public decimal line2 
		{
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		// line 3
		public decimal line3 
		{
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4a
		public decimal line4a 
		{
			get { return (decimal)mLines[L4a].Value; }
			set { mLines[L4a].Value = value; }
		}

		// line 4b
		public decimal line4b 
		{
			get { return (decimal)mLines[L4b].Value; }
			set { mLines[L4b].Value = value; }
		}

		// line 4c
		public decimal line4c 
		{
			// Per its text, a value under 400 means no tax is owed, unless there is church
			// employee income.
			get { return (decimal)mLines[L4c].Value; }
			set { mLines[L4c].Value = value; }
		}

		// line 5a
		public decimal line5a 
		{
			get { return (decimal)mLines[L5a].Value; }
			set { mLines[L5a].Value = value; }
		}

		// line 5b
		public decimal line5b 
		{
			get { return (decimal)mLines[L5b].Value; }
			set { mLines[L5b].Value = value; }
		}

		// line 6
		public decimal line6 
		{
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		// line 7
		public decimal line7 
		{
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		// line 8a
		public decimal line8a 
		{
			get { return (decimal)mLines[L8a].Value; }
			set { mLines[L8a].Value = value; }
		}

		// line 8b
		public decimal line8b 
		{
			get { return (decimal)mLines[L8b].Value; }
			set { mLines[L8b].Value = value; }
		}

		// line 8c
		public decimal line8c 
		{
			get { return (decimal)mLines[L8c].Value; }
			set { mLines[L8c].Value = value; }
		}

		// line 8d
		public decimal line8d 
		{
			get { return (decimal)mLines[L8d].Value; }
			set { mLines[L8d].Value = value; }
		}

		// line 9
		public decimal line9 
		{
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		// line 10
		public decimal line10 
		{
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		// line 11
		public decimal line11 
		{
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		// line 12
		public decimal line12 
		{
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		// line 13
		public decimal line13 
		{
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		// line 14
		public decimal line14 
		{
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		// line 15
		public decimal line15 
		{
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		// line 16
		public decimal line16 
		{
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		// line 17
		public decimal line17 
		{
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

	} // end LongSchedSE
} // end namespace west.tax.us.y2022

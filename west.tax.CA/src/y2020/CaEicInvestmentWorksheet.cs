using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using west.tax;


namespace west.tax.state.ca.y2020
{
	[Serializable]
    public class CaEicInvestmentWorksheet : CTaxForm
    {               
        public static readonly string FormId = "CaEicInvestmentWorksheet";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = @"Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers";
        public static readonly string FormNumber = @"3514";
        public static readonly string FormDescr = @"";
        public static readonly string FormParent = @"";
        public static readonly string CollationOrder = @"42";

		/// <summary>
		/// Equals the number of entries in mLines, in Descr and in the L constants, so adding a
		/// line means changing all four together.
		/// </summary>
		public const int LineCount = 13;

		/// <summary>
		/// Each constant is the zero-based array index of the worksheet line one higher, so L1 is
		/// index 0 and L13 is index 12. The same index is used for both mLines and Descr.
		/// </summary>
		public static readonly ushort	L1 = 0, L2 = 1, L3 = 2, L4 = 3, L5 = 4, L6 = 5, L7 = 6, L8 = 7, L9 = 8, L10 = 9, L11 = 10, L12 = 11, L13 = 12;

		private FormLine[] mLines = new FormLine[]
			{
			new FormLine("1",Descr[(int)L1],0m),
			new FormLine("2",Descr[(int)L2],0m),
			new FormLine("3",Descr[(int)L3],0m),
			new FormLine("4",Descr[(int)L4],0m),
			new FormLine("5",Descr[(int)L5],0m),
			new FormLine("6",Descr[(int)L6],0m),
			new FormLine("7",Descr[(int)L7],0m),
			new FormLine("8",Descr[(int)L8],0m),
			new FormLine("9",Descr[(int)L9],0m),
			new FormLine("10",Descr[(int)L10],0m),
			new FormLine("11",Descr[(int)L11],0m),
			new FormLine("12",Descr[(int)L12],0m),
			new FormLine("13",Descr[(int)L13],false)
		};

		/// <summary>
		/// The base receives the same string as FormId and the tax year 2020, so a rename of one
		/// should be mirrored in the other.
		/// </summary>
		public CaEicInvestmentWorksheet() : base("CaEicInvestmentWorksheet", 2020) {}

		/// <summary>
		/// Returns the live array rather than a copy, so writes made through Lines are seen by
		/// line1 to line13.
		/// </summary>
		public override FormLine[] Lines
		{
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

        public static string[] Descr = new string[]{
			"Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)",
			"Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b",
			"Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C",
			"Enter any amounts from form FTB 3803 for child's interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.",
			"Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-",
			"Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).",
			"Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)",
			"Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C",
			"Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-",
			"Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C ",
			"Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-) ",
			"Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total",
			"Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3."
			};


		/// <summary>
		/// Each getter casts the stored value back to decimal, so the slot must keep holding a
		/// decimal, as it was seeded.
		/// </summary>
		public decimal line1
		{
            get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2
		{
            get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3
		{
            get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4
		{
            get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5
		{
            get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6
		{
            get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7
		{
            get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8
		{
            get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9
		{
            get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10
		{
            get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11
		{
            get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12
		{
            get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		/// <summary>
		/// Unlike the other lines, this one is a yes/no flag. Its getter casts to bool, which
		/// matches the false it was seeded with.
		/// </summary>
		public bool line13
		{
            get { return (bool)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}


    }


}

/*
 * Holds the ten entries of California's Form 540 itemized deductions worksheet, which reduces
 * itemized deductions when income passes a threshold. Each line is a decimal FormLine in one
 * array, labelled from Descr. The line1 to line10 properties and the Lines override read and write
 * that same array. Amounts are only stored here; the steps appear only as instruction text.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using west.tax;


namespace west.tax.state.ca.y2020
{
	[Serializable]
    public class Form540ItemDeducWs : CTaxForm
    {               
        public static readonly string FormId = "Form540ItemDeducWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = @"Itemized Deductions Worksheet";
        public static readonly string FormNumber = @"540";
        public static readonly string FormDescr = @"";
        public static readonly string FormParent = @"";
        public static readonly string CollationOrder = @"33";

		/// <summary>
		/// Equals the number of entries in mLines and Descr. All ten lines start at 0m.
		/// </summary>
		public const int LineCount = 10;

		/// <summary>
		/// Line N lives at zero-based index N-1, so L10 is index 9. These indices serve both mLines
		/// and Descr.
		/// </summary>
		public static readonly ushort	L1 = 0, L2 = 1, L3 = 2, L4 = 3, L5 = 4, L6 = 5, L7 = 6, L8 = 7, L9 = 8, L10 = 9;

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
			new FormLine("10",Descr[(int)L10],0m)
		};

		/// <summary>
		/// The base receives the same string as FormId along with the year 2020.
		/// </summary>
		public Form540ItemDeducWs() : base("Form540ItemDeducWs", 2020) {}

		/// <summary>
		/// Returns the live array rather than a copy, so changes made through it show up in line1
		/// to line10.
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
			"Amount from Schedule CA (540), line 42",
			"Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16",
			"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
			"Multiply line 3 by 80% (.80)",
			"Amount from Form 540, line 13",
			"Enter the amount shown above for your filing status",
			"Subtract line 6 from line 5...",
			"Multiply line 7 by 6% (.06)",
			"Compare line 4 and line 8. Enter the smaller amount here",
			"Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43"
			};


		/// <summary>
		/// The getter casts the stored value to decimal, which matches the 0m each line was seeded
		/// with.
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


    }


}

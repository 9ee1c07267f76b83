/*
 * Holds the answers to the 2022 earned income credit qualification worksheet as a fixed table of
 * 23 form lines. Most lines are yes/no questions and two are amounts. Each row of mLines pairs a
 * line id with the text at the same index of Descr and a starting value, and the L constants name
 * those indexes. The typed lineN properties read and write the Value of the row at their constant,
 * so they and the Lines array show the same data. Nothing in this class validates or combines the
 * answers; the question texts state the skips and stops each answer leads to.
 */
using System;
using west.tax;
using LitJson;

namespace west.tax.us.y2022
{
	/*
	 * Earned Income Credit Worksheet
	 * */
	[Serializable]
	public class EicQualWs : CTaxForm 
	{
		/// <summary>
		/// The base constructor receives the same text as a literal, so renaming the id means
		/// changing both to keep Id and the base id in step.
		/// </summary>
		public static readonly string FormId="EicQualWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Earned Income Credit Worksheet";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="20";
		/// <summary>
		/// Equals the number of rows in mLines and in Descr, and is one more than the largest L
		/// constant (22); adding a line means changing all four together.
		/// </summary>
		public const int LineCount=23;

		/// <summary>
		/// One table per instance; each row takes its id, its description from Descr at the same
		/// index, and an initial value whose type fixes what the matching property casts to. Rows
		/// 2-1 and 5-1-9 start as Decimal.Zero and are the only amount rows; the other 21 start
		/// false.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{ 
			new FormLine("1-1",EicQualWs.Descr[0],false),
			new FormLine("1-2",EicQualWs.Descr[1],false),
			new FormLine("1-3",EicQualWs.Descr[2],false),
			new FormLine("1-4",EicQualWs.Descr[3],false),
			new FormLine("1-5",EicQualWs.Descr[4],false),
			new FormLine("2-1",EicQualWs.Descr[5],Decimal.Zero),
			new FormLine("2-2",EicQualWs.Descr[6],false),
			new FormLine("2-3",EicQualWs.Descr[7],false),
			new FormLine("2-4",EicQualWs.Descr[8],false),
			new FormLine("3-1",EicQualWs.Descr[9],false),
			new FormLine("3-2",EicQualWs.Descr[10],false),
			new FormLine("3-3",EicQualWs.Descr[11],false),
			new FormLine("4-1",EicQualWs.Descr[12],false),
			new FormLine("4-2",EicQualWs.Descr[13],false),
			new FormLine("4-3",EicQualWs.Descr[14],false),
			new FormLine("4-4",EicQualWs.Descr[15],false),
			new FormLine("4-5",EicQualWs.Descr[16],false),
			new FormLine("4-6",EicQualWs.Descr[17],false),
			new FormLine("5-1",EicQualWs.Descr[18],false),
			new FormLine("5-1-9",EicQualWs.Descr[19],Decimal.Zero),
			new FormLine("5-2",EicQualWs.Descr[20],false),
			new FormLine("5-3",EicQualWs.Descr[21],false),
			new FormLine("6-1",EicQualWs.Descr[22],false)
		};

		/// <summary>
		/// Instance field initializers run before this base call, so mLines is already built when
		/// the base sees the id and tax year 2022.
		/// </summary>
		public EicQualWs():base("EicQualWs",2022){}

		public override FormLine[] Lines 
		{
			// Returns the live array, not a copy, so a caller that changes a row's Value through
			// it changes what the matching lineN property returns.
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
		/// Parent, Description, Number and Order are plain properties, not overrides, that return
		/// the static constants above.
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

		/// <summary>
		/// Question texts in row order: entry i describes row i of mLines, so inserting a text
		/// shifts every later row and constant. The array is static and shared by all instances.
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Is the amount on Form 1040 or 1040-SR, line 8b less than the specified amount?",
			"Are Social Security numbers valid? If false, exclude EIC in DissoMaster tax settings.",
			"Is your filing status MFS and does not meet qualifying criteria for year 2021?",
			"Are you filing Form 2555 or 2555-EZ (relating to foreign earned income)? If true, exclude EIC in DissoMaster tax settings.",
			"Were you or your spouse a nonresident alien for any part of the year? If true, exclude EIC in DissoMaster tax settings.",
			"Add the amounts from Form 1040 or 1040-SR lines 2a,2b,3b and 6*. *If line 6 is a loss, enter -0-.",
			"Is your investment income more than $3,450 (2020)? If true, skip question 3.",
			"Are you filing Form 4797 (sale of business property)? If false, exclude EIC in DissoMaster tax settings.",
			"Are you filing Schedule E or Form 8814, rental of personal property, or have passive income or loss?  If true, exclude EIC in DissoMaster tax settings if Worksheet 1 in Publication 596 disallows EIC.",
			"Do you have at least one qualifying child?",
			"Are you filing a joint return? If true, skip to 5-1.",
			"Could you be a qualifying child of another person? If true, exclude EIC in DissoMaster tax settings.",
			"Is the amount on Form 1040 or 1040-SR, line 8b, less than $15,570 ($21,370 if married filing jointly)?",
			"Were you, or your spouse if MFJ, at least age 25 but under age 65 at the end of the year? For 2021 only attained the age of 19.",
			"Was your main home, and your spouse's if MFJ, in the U.S. for more than half of 2020? If no, exclude EIC in DissoMaster tax settings unless military exception applies.",
			"Are you filing MFJ? If true, skip to 5-1",
			"Could you be a qualifying child of another person? If true, exclude EIC in DissoMaster tax settings.",
			"Can you be claimed as a dependent on someone else's tax return? If true, exclude EIC in DissoMaster tax settings.",
			"Are you filing Schedule SE because you were a member of the clergy or you had church employee income? If true, see special rules for clergy and adjust guideline net in DissoMaster as applicable; quit worksheet here.",
			"Figure earned income:",
			"Were you self-employed, filing Schedule SE as clergy, had church employee income, or filing Schedule C or C-EZ as a statutory employee? If true, skip to Worksheet B.",
			"Is earned income less than amounts shown on the worksheet?  If false, EIC equals $0.",
			"Continue to Worksheet A",
		};

		/// <summary>
		/// Indexes into mLines and Descr; each name follows the row id with dashes turned into
		/// underscores. For example, L5_1_9 is 19, the twentieth row, whose id is "5-1-9".
		/// </summary>
		public static readonly ushort L1_1=0;
		public static readonly ushort L1_2=1;
		public static readonly ushort L1_3=2;
		public static readonly ushort L1_4=3;
		public static readonly ushort L1_5=4;
		public static readonly ushort L2_1=5;
		public static readonly ushort L2_2=6;
		public static readonly ushort L2_3=7;
		public static readonly ushort L2_4=8;
		public static readonly ushort L3_1=9;
		public static readonly ushort L3_2=10;
		public static readonly ushort L3_3=11;
		public static readonly ushort L4_1=12;
		public static readonly ushort L4_2=13;
		public static readonly ushort L4_3=14;
		public static readonly ushort L4_4=15;
		public static readonly ushort L4_5=16;
		public static readonly ushort L4_6=17;
		public static readonly ushort L5_1=18;
		public static readonly ushort L5_1_9=19;
		public static readonly ushort L5_2=20;
		public static readonly ushort L5_3=21;
		public static readonly ushort L6_1=22;


		// line 1-1
		public bool line1_1 
		{
			// Each bool getter casts the row's Value to bool, so it relies on that row still
			// holding a bool; the setters store whatever is given, with no checks.
			get { return (bool)mLines[L1_1].Value; }
			set { mLines[L1_1].Value = value; }
		}

		// line 1-2
		public bool line1_2 
		{
			get { return (bool)mLines[L1_2].Value; }
			set { mLines[L1_2].Value = value; }
		}

		// line 1-3
		public bool line1_3 
		{
			get { return (bool)mLines[L1_3].Value; }
			set { mLines[L1_3].Value = value; }
		}

		// line 1-4
		public bool line1_4 
		{
			get { return (bool)mLines[L1_4].Value; }
			set { mLines[L1_4].Value = value; }
		}

		// line 1-5
		public bool line1_5 
		{
			get { return (bool)mLines[L1_5].Value; }
			set { mLines[L1_5].Value = value; }
		}

		// line 2-1
		public decimal line2_1 
		{
			get { return (decimal)mLines[L2_1].Value; }
			set { mLines[L2_1].Value = value; }
		}

		// line 2-2
		public bool line2_2 
		{
			get { return (bool)mLines[L2_2].Value; }
			set { mLines[L2_2].Value = value; }
		}

		// line 2-3
		public bool line2_3 
		{
			get { return (bool)mLines[L2_3].Value; }
			set { mLines[L2_3].Value = value; }
		}

		// line 2-4
		public bool line2_4 
		{
			get { return (bool)mLines[L2_4].Value; }
			set { mLines[L2_4].Value = value; }
		}

		// line 3-1
		public bool line3_1 
		{
			// Per its text, the answers to 3-1 and 3-2 decide which later questions apply; the
			// class keeps every row regardless of those skips.
			get { return (bool)mLines[L3_1].Value; }
			set { mLines[L3_1].Value = value; }
		}

		// line 3-2
		public bool line3_2 
		{
			get { return (bool)mLines[L3_2].Value; }
			set { mLines[L3_2].Value = value; }
		}

		// line 3-3
		public bool line3_3 
		{
			get { return (bool)mLines[L3_3].Value; }
			set { mLines[L3_3].Value = value; }
		}

		// line 4-1
		public bool line4_1 
		{
			get { return (bool)mLines[L4_1].Value; }
			set { mLines[L4_1].Value = value; }
		}

		// line 4-2
		public bool line4_2 
		{
			get { return (bool)mLines[L4_2].Value; }
			set { mLines[L4_2].Value = value; }
		}

		// line 4-3
		public bool line4_3 
		{
			get { return (bool)mLines[L4_3].Value; }
			set { mLines[L4_3].Value = value; }
		}

		// line 4-4
		public bool line4_4 
		{
			get { return (bool)mLines[L4_4].Value; }
			set { mLines[L4_4].Value = value; }
		}

		// line 4-5
		public bool line4_5 
		{
			get { return (bool)mLines[L4_5].Value; }
			set { mLines[L4_5].Value = value; }
		}

		// line 4-6
		public bool line4_6 
		{
			get { return (bool)mLines[L4_6].Value; }
			set { mLines[L4_6].Value = value; }
		}

		// line 5-1
		public bool line5_1 
		{
			get { return (bool)mLines[L5_1].Value; }
			set { mLines[L5_1].Value = value; }
		}

		// line 5-1-9
		public decimal line5_1_9 
		{
			// The earned income amount under question 5-1. Like line2_1 it is a decimal and is
			// stored without checks.
			get { return (decimal)mLines[L5_1_9].Value; }
			set { mLines[L5_1_9].Value = value; }
		}

		// line 5-2
		public bool line5_2 
		{
			get { return (bool)mLines[L5_2].Value; }
			set { mLines[L5_2].Value = value; }
		}

		// line 5-3
		public bool line5_3 
		{
			get { return (bool)mLines[L5_3].Value; }
			set { mLines[L5_3].Value = value; }
		}

		// line 6-1
		public bool line6_1 
		{
			// Last row, index 22. A line appended after it needs constant 23, a Descr entry and a
			// LineCount of 24.
			get { return (bool)mLines[L6_1].Value; }
			set { mLines[L6_1].Value = value; }
		}

	} // end EicQualWs
} // end namespace west.tax.us.y2022

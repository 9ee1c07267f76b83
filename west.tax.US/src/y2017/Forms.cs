/*
 * Defines the line layouts of a federal return's forms, schedules and worksheets as CTaxForm
 * classes of one shape. Each instance builds its own array of FormLine objects from a static text
 * table, seeding each line with the zero of its kind: decimal, int, bool or empty string. Typed
 * properties read and write that array through index constants, and static metadata names, types
 * and orders each form for the Name, Type and Id overrides. No class computes a line: the texts
 * describe each step, and values move between forms only when calling code copies one form's
 * property into another's.
 */
using System;
using west.tax;

namespace west.tax.us.y2017
{
	/// <summary>
	/// Exemption Worksheet for Form 6251, line 5: the AMT exemption after the phase-out.
	/// </summary>
	[Serializable]
	public class AMTexemptionWS : CTaxForm
	{
		/// <summary>
		/// Static metadata shared by every instance. FormId repeats the id given to the base
		/// constructor, FormType files the sheet as a worksheet, and FormNumber ties it to Form
		/// 6251. FormDescr and FormParent are empty strings rather than null. The same seven fields
		/// recur in every class below with per-form values.
		/// </summary>
		public static readonly string FormId="AMTexemptionWS";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Exemption Worksheet - Form 6251, Line 5";
		public static readonly string FormNumber="6251";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		/// <summary>
		/// Kept as a string here and throughout the file. Text order and numeric order part ways
		/// once the lengths differ: "15" sorts before "9" as text, although 15 is the larger
		/// number.
		/// </summary>
		public static readonly string CollationOrder="15";
		/// <summary>
		/// Matches the six entries of mLines. Every class in this file keeps LineCount equal to its
		/// array length, so adding or removing a line means changing both.
		/// </summary>
		public const int LineCount=6;

		/// <summary>
		/// Each instance gets its own array and its own FormLine objects, so two copies of this
		/// sheet never share values. A line's key is its printed number, and its text is the Descr
		/// entry at the same position. Decimal.Zero makes the line hold a decimal from the start,
		/// which the (decimal) casts in the getters depend on.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",AMTexemptionWS.Descr[0],Decimal.Zero),
			new FormLine("2",AMTexemptionWS.Descr[1],Decimal.Zero),
			new FormLine("3",AMTexemptionWS.Descr[2],Decimal.Zero),
			new FormLine("4",AMTexemptionWS.Descr[3],Decimal.Zero),
			new FormLine("5",AMTexemptionWS.Descr[4],Decimal.Zero),
			new FormLine("6",AMTexemptionWS.Descr[5],Decimal.Zero)
		};

		/// <summary>
		/// The mLines initializer has already run when this executes, because C# runs instance
		/// field initializers before the base constructor call. The base therefore works with a
		/// form whose lines already exist.
		/// </summary>
		public AMTexemptionWS():base("AMTexemptionWS",2017){}

		public override FormLine[] Lines
		{
			// Hands out the live array, not a copy. Setting a FormLine's Value through it changes
			// what line1 to line6 return.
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
		/// Parent, Description, Number and Order are plain properties, not overrides. Code holding
		/// the sheet as a CTaxForm reaches them only after a cast to this type.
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
		/// A shared, writable text table; entry i labels mLines[i]. Static fields are filled before
		/// any instance exists, so the mLines initializer can read this table. Each FormLine
		/// receives the string itself, so replacing an entry later leaves sheets already built with
		/// the old text.
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Enter: $54,300 if single or head of household; $84,500 if married filing jointly or qualifying widow(er); $42,250 if married filing separately",
			"Enter your alternative minimum taxable income (AMTI) from Form 6251, line 4",
			"Enter: $120,700 if single or head of household; $160,900 if married filing jointly or qualifying widow(er); $80,450 if married filing separately",
			"Subtract line 3 from line 2. If zero or less, enter -0- here and on line 5 and go to line 6",
			"Multiply line 4 by 25% (0.25)",
			"Subtract line 5 from line 1. If zero or less, enter -0-. Enter the result here and on Form 6251, line 5"
		};

		/// <summary>
		/// These are positions in mLines, not printed line numbers. Here each sits one below its
		/// key (L1 = 0 holds line "1"). Classes further down shift them wherever printed lines are
		/// left out.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;

		// line 1
		public decimal line1
		{
			// The cast succeeds only while the line holds a decimal. A value of another type
			// stored through Lines would make this read throw.
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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
			// Per its text, the AMTI level where the exemption starts to shrink: 120,700 for
			// single and head of household, 160,900 joint, and 80,450 separate.
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4
		public decimal line4
		{
			// Worked through the line texts for a single filer with AMTI of 150,000: line1 54,300,
			// line2 150,000, line3 120,700, line4 29,300, line5 7,325 and line6 46,975. With AMTI
			// at or below 120,700, line4 and line5 are zero and line6 keeps the full 54,300.
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		// line 6
		public decimal line6
		{
			// Floors at zero. AMTI of 400,000 for a single filer gives line4 279,300 and line5
			// 69,825, which is more than 54,300, so line6 is 0. The floor exists only in the text;
			// this setter stores a negative amount if it is given one.
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
	} // end AMTexemptionWS

	/// <summary>
	/// Personal Allowances Worksheet of Form W-4.
	/// </summary>
	[Serializable]
	public class AllowancesWs : CTaxForm
	{
		/// <summary>
		/// Metadata for the first W-4 worksheet. FormNumber "W-4" is not numeric, so form numbers
		/// in this file are strings. CollationOrder "31" places it between Form2017W4 at "30" and
		/// DedAndAdjWs at "32", and FormParent stays empty.
		/// </summary>
		public static readonly string FormId="AllowancesWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Personal Allowances Worksheet";
		public static readonly string FormNumber="W-4";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="31";
		public const int LineCount=8;

		/// <summary>
		/// Lines are keyed by the letters A to H and seeded with int 0, not Decimal.Zero. The
		/// getters therefore cast to int and hold whole counts; reading one of these lines as a
		/// decimal would fail.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("A",AllowancesWs.Descr[0],0),
			new FormLine("B",AllowancesWs.Descr[1],0),
			new FormLine("C",AllowancesWs.Descr[2],0),
			new FormLine("D",AllowancesWs.Descr[3],0),
			new FormLine("E",AllowancesWs.Descr[4],0),
			new FormLine("F",AllowancesWs.Descr[5],0),
			new FormLine("G",AllowancesWs.Descr[6],0),
			new FormLine("H",AllowancesWs.Descr[7],0)
		};

		/// <summary>
		/// Registers under "AllowancesWs", the same string as FormId, like every constructor below.
		/// </summary>
		public AllowancesWs():base("AllowancesWs",2017){}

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

		/// <summary>
		/// Eight entries: A to G are questions or counts, and H is their total. Most are 0-or-1
		/// flags, while D and G can run higher.
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Enter \"1\" for yourself if no one else can claim you as a dependent",
			"Enter \"1\" if you are single, or married with only one job and a spouse who does not work, or your wages from a second job or your spouse's wages are $1,500 or less",
			"Enter \"1\" for your spouse",
			"Enter number of dependents (other than your spouse or yourself) you will claim on your tax return",
			"Enter \"1\" if you will file as head of household on your tax return",
			"Enter \"1\" if you have at least $2,000 of child or dependent care expenses for which you plan to claim a credit",
			"Child tax credit: allowances for each eligible child, depending on your income",
			"Add lines A through G and enter the total here"
		};

		/// <summary>
		/// Letter constants in order, LA = 0 to LH = 7, matching the keys A to H one for one.
		/// </summary>
		public static readonly ushort LA=0;
		public static readonly ushort LB=1;
		public static readonly ushort LC=2;
		public static readonly ushort LD=3;
		public static readonly ushort LE=4;
		public static readonly ushort LF=5;
		public static readonly ushort LG=6;
		public static readonly ushort LH=7;

		// line A
		public int lineA
		{
			// Entered as 1 or 0 per its text, but the int accepts any value, negatives included.
			// Nothing here limits A, B, C, E or F to a flag.
			get { return (int)mLines[LA].Value; }
			set { mLines[LA].Value = value; }
		}

		// line B
		public int lineB
		{
			get { return (int)mLines[LB].Value; }
			set { mLines[LB].Value = value; }
		}

		// line C
		public int lineC
		{
			get { return (int)mLines[LC].Value; }
			set { mLines[LC].Value = value; }
		}

		// line D
		public int lineD
		{
			// Line D is a count, so three dependents store 3. D and G are the only lines whose
			// text allows more than one.
			get { return (int)mLines[LD].Value; }
			set { mLines[LD].Value = value; }
		}

		// line E
		public int lineE
		{
			get { return (int)mLines[LE].Value; }
			set { mLines[LE].Value = value; }
		}

		// line F
		public int lineF
		{
			get { return (int)mLines[LF].Value; }
			set { mLines[LF].Value = value; }
		}

		// line G
		public int lineG
		{
			get { return (int)mLines[LG].Value; }
			set { mLines[LG].Value = value; }
		}

		// line H
		public int lineH
		{
			// Per its text, the sum of A to G: A = 1, B = 1, C = 0, D = 2 and the rest 0 give H =
			// 4. The adding is left to whoever fills the sheet. When copied into
			// DedAndAdjWs.line9, the int converts implicitly to decimal.
			get { return (int)mLines[LH].Value; }
			set { mLines[LH].Value = value; }
		}
	} // end AllowancesWs

	/// <summary>
	/// Child Tax Credit and Credit for Other Dependents Worksheet for Form 1040, line 13a.
	/// </summary>
	[Serializable]
	public class CtcWs : CTaxForm
	{
		/// <summary>
		/// Metadata: a worksheet filed under Form 1040, with FormNumber "1040" and an empty
		/// FormParent. It is ordered "23", just after the earned income sheets at "20" to "22".
		/// </summary>
		public static readonly string FormId="CtcWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Child Tax Credit and Credit for Other Dependents Worksheet";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="23";
		public const int LineCount=12;

		/// <summary>
		/// Twelve decimal lines keyed "1" to "12". Each sits at the position one below its key, and
		/// all start at zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",CtcWs.Descr[0],Decimal.Zero),
			new FormLine("2",CtcWs.Descr[1],Decimal.Zero),
			new FormLine("3",CtcWs.Descr[2],Decimal.Zero),
			new FormLine("4",CtcWs.Descr[3],Decimal.Zero),
			new FormLine("5",CtcWs.Descr[4],Decimal.Zero),
			new FormLine("6",CtcWs.Descr[5],Decimal.Zero),
			new FormLine("7",CtcWs.Descr[6],Decimal.Zero),
			new FormLine("8",CtcWs.Descr[7],Decimal.Zero),
			new FormLine("9",CtcWs.Descr[8],Decimal.Zero),
			new FormLine("10",CtcWs.Descr[9],Decimal.Zero),
			new FormLine("11",CtcWs.Descr[10],Decimal.Zero),
			new FormLine("12",CtcWs.Descr[11],Decimal.Zero)
		};

		public CtcWs():base("CtcWs",2017){}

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

		public static string[] Descr= new string[]
		{
			"Number of qualifying children under age 17 with the required social security number x $1,000. Enter the result",
			"Number of other dependents, including qualifying children without the required social security number x $500. Enter the result",
			"Add lines 1 and 2",
			"Enter the amount from Form 1040, line 8b",
			"Enter the amount for your filing status: married filing jointly $400,000; all other filing statuses $200,000",
			"Is line 4 more than line 5? If yes, subtract line 5 from line 4; if the result is not a multiple of $1,000, enter the next multiple of $1,000",
			"Multiply the amount on line 6 by 5% (0.05)",
			"Is line 3 more than line 7? If yes, subtract line 7 from line 3",
			"Enter the amount from Form 1040, line 12b",
			"Add the amounts from Schedule 3, lines 1 through 4",
			"Subtract line 10 from line 9",
			"Enter the smaller of line 8 or line 11. This is your child tax credit and credit for other dependents. Enter this amount on Form 1040, line 13a"
		};

		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;
		public static readonly ushort L11=10;
		public static readonly ushort L12=11;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		// line 6
		public decimal line6
		{
			// Rounds the excess up to a whole 1,000. Income of 210,500 over a 200,000 threshold
			// leaves 10,500, which is entered as 11,000, so line7 is 550. An excess that is
			// already a multiple, such as 11,000, stays as it is.
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		// line 7
		public decimal line7
		{
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
	} // end CtcWs

	/// <summary>
	/// Deductions and Adjustments Worksheet of Form W-4.
	/// </summary>
	[Serializable]
	public class DedAndAdjWs : CTaxForm
	{
		/// <summary>
		/// Metadata for the second W-4 worksheet, ordered "32" right after AllowancesWs. It shares
		/// FormNumber "W-4" with it and with Form2017W4.
		/// </summary>
		public static readonly string FormId="DedAndAdjWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Deductions and Adjustments Worksheet";
		public static readonly string FormNumber="W-4";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="32";
		public const int LineCount=10;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",DedAndAdjWs.Descr[0],Decimal.Zero),
			new FormLine("2",DedAndAdjWs.Descr[1],Decimal.Zero),
			new FormLine("3",DedAndAdjWs.Descr[2],Decimal.Zero),
			new FormLine("4",DedAndAdjWs.Descr[3],Decimal.Zero),
			new FormLine("5",DedAndAdjWs.Descr[4],Decimal.Zero),
			new FormLine("6",DedAndAdjWs.Descr[5],Decimal.Zero),
			new FormLine("7",DedAndAdjWs.Descr[6],Decimal.Zero),
			new FormLine("8",DedAndAdjWs.Descr[7],Decimal.Zero),
			new FormLine("9",DedAndAdjWs.Descr[8],Decimal.Zero),
			new FormLine("10",DedAndAdjWs.Descr[9],Decimal.Zero)
		};

		public DedAndAdjWs():base("DedAndAdjWs",2017){}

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

		public static string[] Descr= new string[]
		{
			"Enter an estimate of your itemized deductions",
			"Enter your standard deduction",
			"Subtract line 2 from line 1. If zero or less, enter -0-",
			"Enter an estimate of your adjustments to income",
			"Add lines 3 and 4 and enter the total",
			"Enter an estimate of your nonwage income (such as dividends or interest)",
			"Subtract line 6 from line 5. If zero or less, enter -0-",
			"Divide the amount on line 7 by the exemption amount and enter the result here. Drop any fraction",
			"Enter the number from the Personal Allowances Worksheet, line H",
			"Add lines 8 and 9 and enter the total here"
		};

		/// <summary>
		/// Positions one below the line numbers, L1 = 0 to L10 = 9.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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
			// Floors at zero. Itemized deductions of 20,000 against a standard 12,000 give 8,000;
			// itemized deductions below the standard deduction give 0, not a negative amount.
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			// Holds a whole count in a decimal line. With line7 at 9,000 and an exemption amount
			// of 4,050, 9,000 / 4,050 is about 2.22, and dropping the fraction gives 2. The
			// decimal type would keep 2.22 if stored unrounded, so the truncation falls to whoever
			// fills the line.
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		// line 9
		public decimal line9
		{
			// Per its text, takes line H of the Personal Allowances Worksheet, held in
			// AllowancesWs.lineH as an int.
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		// line 10
		public decimal line10
		{
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
	} // end DedAndAdjWs

	/// <summary>
	/// Qualified Dividends and Capital Gain Tax Worksheet for Form 1040, line 12a.
	/// </summary>
	[Serializable]
	public class DivCgWs : CTaxForm
	{
		/// <summary>
		/// Metadata: a worksheet under FormNumber "1040". Its order "11" follows SchedD at "9" and
		/// SchedDTaxWs at "10".
		/// </summary>
		public static readonly string FormId="DivCgWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Qualified Dividends and Capital Gain Tax Worksheet";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="11";
		public const int LineCount=27;

		/// <summary>
		/// Twenty-seven decimal lines keyed "1" to "27", each one position below its key and all
		/// starting at zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",DivCgWs.Descr[0],Decimal.Zero),
			new FormLine("2",DivCgWs.Descr[1],Decimal.Zero),
			new FormLine("3",DivCgWs.Descr[2],Decimal.Zero),
			new FormLine("4",DivCgWs.Descr[3],Decimal.Zero),
			new FormLine("5",DivCgWs.Descr[4],Decimal.Zero),
			new FormLine("6",DivCgWs.Descr[5],Decimal.Zero),
			new FormLine("7",DivCgWs.Descr[6],Decimal.Zero),
			new FormLine("8",DivCgWs.Descr[7],Decimal.Zero),
			new FormLine("9",DivCgWs.Descr[8],Decimal.Zero),
			new FormLine("10",DivCgWs.Descr[9],Decimal.Zero),
			new FormLine("11",DivCgWs.Descr[10],Decimal.Zero),
			new FormLine("12",DivCgWs.Descr[11],Decimal.Zero),
			new FormLine("13",DivCgWs.Descr[12],Decimal.Zero),
			new FormLine("14",DivCgWs.Descr[13],Decimal.Zero),
			new FormLine("15",DivCgWs.Descr[14],Decimal.Zero),
			new FormLine("16",DivCgWs.Descr[15],Decimal.Zero),
			new FormLine("17",DivCgWs.Descr[16],Decimal.Zero),
			new FormLine("18",DivCgWs.Descr[17],Decimal.Zero),
			new FormLine("19",DivCgWs.Descr[18],Decimal.Zero),
			new FormLine("20",DivCgWs.Descr[19],Decimal.Zero),
			new FormLine("21",DivCgWs.Descr[20],Decimal.Zero),
			new FormLine("22",DivCgWs.Descr[21],Decimal.Zero),
			new FormLine("23",DivCgWs.Descr[22],Decimal.Zero),
			new FormLine("24",DivCgWs.Descr[23],Decimal.Zero),
			new FormLine("25",DivCgWs.Descr[24],Decimal.Zero),
			new FormLine("26",DivCgWs.Descr[25],Decimal.Zero),
			new FormLine("27",DivCgWs.Descr[26],Decimal.Zero)
		};

		public DivCgWs():base("DivCgWs",2017){}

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

		public static string[] Descr= new string[]
		{
			"Enter the amount from Form 1040, line 11b",
			"Enter the amount from Form 1040, line 3a",
			"Are you filing Schedule D? Yes: enter the smaller of line 15 or 16 of Schedule D. No: enter the amount from Form 1040, line 6",
			"Add lines 2 and 3",
			"If filing Form 4952, enter any amount from line 4g of that form. Otherwise, enter -0-",
			"Subtract line 5 from line 4. If zero or less, enter -0-",
			"Subtract line 6 from line 1. If zero or less, enter -0-",
			"Enter: $37,950 if single or married filing separately, $75,900 if married filing jointly or qualifying widow(er), $50,800 if head of household",
			"Enter the smaller of line 1 or line 8",
			"Enter the smaller of line 7 or line 9",
			"Subtract line 10 from line 9. This amount is taxed at 0%",
			"Enter the smaller of line 1 or line 6",
			"Enter the amount from line 11",
			"Subtract line 13 from line 12",
			"Enter: $418,400 if single, $235,350 if married filing separately, $470,700 if married filing jointly or qualifying widow(er), $444,550 if head of household",
			"Enter the smaller of line 1 or line 15",
			"Add lines 7 and 11",
			"Subtract line 17 from line 16. If zero or less, enter -0-",
			"Enter the smaller of line 14 or line 18",
			"Multiply line 19 by 15% (0.15)",
			"Add lines 11 and 19",
			"Subtract line 21 from line 12",
			"Multiply line 22 by 20% (0.20)",
			"Figure the tax on the amount on line 7, using the Tax Table or the Tax Computation Worksheet",
			"Add lines 20, 23, and 24",
			"Figure the tax on the amount on line 1, using the Tax Table or the Tax Computation Worksheet",
			"Tax on all taxable income. Enter the smaller of line 25 or line 26. Also include this amount on Form 1040, line 12a"
		};

		/// <summary>
		/// Positions one below the line numbers, L1 = 0 to L27 = 26.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;
		public static readonly ushort L11=10;
		public static readonly ushort L12=11;
		public static readonly ushort L13=12;
		public static readonly ushort L14=13;
		public static readonly ushort L15=14;
		public static readonly ushort L16=15;
		public static readonly ushort L17=16;
		public static readonly ushort L18=17;
		public static readonly ushort L19=18;
		public static readonly ushort L20=19;
		public static readonly ushort L21=20;
		public static readonly ushort L22=21;
		public static readonly ushort L23=22;
		public static readonly ushort L24=23;
		public static readonly ushort L25=24;
		public static readonly ushort L26=25;
		public static readonly ushort L27=26;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
			// The slice taxed at 0%. Continuing the 30,000 example for a single filer, line9 is
			// min(30,000, 37,950) = 30,000 and line10 is min(25,000, 30,000) = 25,000, so 5,000 is
			// taxed at 0%. At taxable income of 50,000 the same 5,000 gives line7 45,000, line9
			// and line10 both 37,950, and line11 0.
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

		// line 18
		public decimal line18
		{
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		// line 19
		public decimal line19
		{
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		// line 20
		public decimal line20
		{
			// In the 50,000 example: line16 50,000, line17 45,000 and line18 5,000 make line19
			// 5,000, so line20 is 750 at 15%.
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		// line 21
		public decimal line21
		{
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		// line 22
		public decimal line22
		{
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		// line 23
		public decimal line23
		{
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		// line 24
		public decimal line24
		{
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		// line 25
		public decimal line25
		{
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		// line 26
		public decimal line26
		{
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}

		// line 27
		public decimal line27
		{
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}
	} // end DivCgWs

	/// <summary>
	/// Earned income credit qualification steps (EIC checklist of the Form 1040 instructions).
	/// </summary>
	[Serializable]
	public class EicQualWs : CTaxForm
	{
		/// <summary>
		/// Metadata for the earned income credit step sheet. Its order "20" puts it ahead of
		/// Worksheet A at "21" and Worksheet B at "22".
		/// </summary>
		public static readonly string FormId="EicQualWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Earned Income Credit Worksheet";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="20";
		public const int LineCount=23;

		/// <summary>
		/// Mixes answers and amounts: 21 lines are bool questions seeded false, and two, steps 2-1
		/// and 5-1-9, hold decimals. Keys join step and question with hyphens, and the property
		/// names swap the hyphens for underscores.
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
		/// Registers under "EicQualWs"; by then the 23 lines already exist with their seeds.
		/// </summary>
		public EicQualWs():base("EicQualWs",2017){}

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

		/// <summary>
		/// Each question is worded so that true and false have a fixed meaning for its line.
		/// Several texts say to exclude EIC in the tax settings on a given answer; nothing in this
		/// class acts on the answers.
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Is the amount on Form 1040 or 1040-SR, line 8b less than the specified amount?",
			"Are Social Security numbers valid? If false, exclude EIC in the tax settings.",
			"Is your filing status married filing separately?",
			"Are you filing Form 2555 or 2555-EZ (relating to foreign earned income)? If true, exclude EIC in the tax settings.",
			"Were you or your spouse a nonresident alien for any part of the year? If true, exclude EIC in the tax settings.",
			"Add the amounts from Form 1040 or 1040-SR lines 2a, 2b, 3b and 6 (if line 6 is a loss, enter -0-).",
			"Is your investment income more than $3,450 (2017)? If true, skip question 3.",
			"Are you filing Form 4797 (sale of business property)? If false, exclude EIC in the tax settings.",
			"Are you filing Schedule E or Form 8814, rental of personal property, or have passive income or loss? If true, exclude EIC in the tax settings if Worksheet 1 in Publication 596 disallows EIC.",
			"Do you have at least one qualifying child?",
			"Are you filing a joint return? If true, skip to 5-1.",
			"Could you be a qualifying child of another person? If true, exclude EIC in the tax settings.",
			"Is the amount on Form 1040 or 1040-SR, line 8b, less than $15,010 ($20,600 if married filing jointly)?",
			"Were you, or your spouse if married filing jointly, at least age 25 but under age 65 at the end of the year?",
			"Was your main home, and your spouse's if MFJ, in the U.S. for more than half of 2017? If no, exclude EIC in the tax settings unless the military exception applies.",
			"Are you filing married filing jointly? If true, skip to 5-1",
			"Could you be a qualifying child of another person? If true, exclude EIC in the tax settings.",
			"Can you be claimed as a dependent on someone else's tax return? If true, exclude EIC in the tax settings.",
			"Are you filing Schedule SE because you were a member of the clergy or you had church employee income? If true, see the special rules for clergy and adjust guideline net income as applicable; stop here.",
			"Figure earned income:",
			"Were you self-employed, filing Schedule SE as clergy, had church employee income, or filing Schedule C as a statutory employee? If true, skip to Worksheet B.",
			"Is earned income less than the amounts shown on the worksheet? If false, EIC equals $0.",
			"Continue to Worksheet A"
		};

		/// <summary>
		/// Positions in the same step order as mLines. L4_1 is 12 because position 12 holds key
		/// "4-1", so line4_1 reads the question at Descr[12].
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
			// False is also the seed value, so an unanswered question and a "no" look the same.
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
			// Per its text, true here means skipping question 3; the skip is left to the caller.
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
			// Whether there is at least one qualifying child; the answer decides which steps of
			// section 4 apply.
			get { return (bool)mLines[L3_1].Value; }
			set { mLines[L3_1].Value = value; }
		}

		// line 3-2
		public bool line3_2
		{
			get { return (bool)mLines[L3_2].Value; }
			set { mLines[L3_2].Value = value; }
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
			// The last step; per its text it leads on to Worksheet A.
			get { return (bool)mLines[L6_1].Value; }
			set { mLines[L6_1].Value = value; }
		}
	} // end EicQualWs

	/// <summary>
	/// EIC Worksheet A, for filers who were not self-employed.
	/// </summary>
	[Serializable]
	public class EicWsA : CTaxForm
	{
		/// <summary>
		/// Metadata for Worksheet A, ordered "21" right after the step sheet.
		/// </summary>
		public static readonly string FormId="EicWsA";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Earned Income Credit Worksheet A";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="21";
		public const int LineCount=5;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",EicWsA.Descr[0],Decimal.Zero),
			new FormLine("2",EicWsA.Descr[1],Decimal.Zero),
			new FormLine("3",EicWsA.Descr[2],Decimal.Zero),
			new FormLine("5",EicWsA.Descr[3],Decimal.Zero),
			new FormLine("6",EicWsA.Descr[4],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "EicWsA"; all five lines start as decimal zero.
		/// </summary>
		public EicWsA():base("EicWsA",2017){}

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

		public static string[] Descr= new string[]
		{
			"Enter your earned income from Step 5",
			"Look up the amount on line 1 in the EIC Table to find the credit. Enter the credit here",
			"Enter the amount from Form 1040, line 8b",
			"If line 3 differs from line 1, look up the amount on line 3 in the EIC Table to find the credit. Enter the credit here",
			"This is your earned income credit. Enter the smaller of line 2 or line 5 (line 2 if line 5 is blank)"
		};

		/// <summary>
		/// L5 = 3 and L6 = 4 follow the positions, so line5 reads the line labeled by Descr[3].
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L5=3;
		public static readonly ushort L6=4;

		// line 1
		public decimal line1
		{
			// Earned income carried from step 5-1-9 of EicQualWs per its text.
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		// line 6
		public decimal line6
		{
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
	} // end EicWsA

	/// <summary>
	/// EIC Worksheet B, for filers who were self-employed or statutory employees.
	/// </summary>
	[Serializable]
	public class EicWsB : CTaxForm
	{
		/// <summary>
		/// Metadata for Worksheet B, ordered "22" after Worksheet A.
		/// </summary>
		public static readonly string FormId="EicWsB";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Earned Income Credit Worksheet B";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="22";
		public const int LineCount=17;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1a",EicWsB.Descr[0],Decimal.Zero),
			new FormLine("1b",EicWsB.Descr[1],Decimal.Zero),
			new FormLine("1c",EicWsB.Descr[2],Decimal.Zero),
			new FormLine("1d",EicWsB.Descr[3],Decimal.Zero),
			new FormLine("1e",EicWsB.Descr[4],Decimal.Zero),
			new FormLine("2a",EicWsB.Descr[5],Decimal.Zero),
			new FormLine("2b",EicWsB.Descr[6],Decimal.Zero),
			new FormLine("2c",EicWsB.Descr[7],Decimal.Zero),
			new FormLine("3",EicWsB.Descr[8],Decimal.Zero),
			new FormLine("4a",EicWsB.Descr[9],Decimal.Zero),
			new FormLine("4b",EicWsB.Descr[10],Decimal.Zero),
			new FormLine("5",EicWsB.Descr[11],false),
			new FormLine("6",EicWsB.Descr[12],Decimal.Zero),
			new FormLine("7",EicWsB.Descr[13],Decimal.Zero),
			new FormLine("8",EicWsB.Descr[14],Decimal.Zero),
			new FormLine("10",EicWsB.Descr[15],Decimal.Zero),
			new FormLine("11",EicWsB.Descr[16],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "EicWsB".
		/// </summary>
		public EicWsB():base("EicWsB",2017){}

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

		public static string[] Descr= new string[]
		{
			"Enter the amount from Schedule SE, line 3",
			"Enter any amount from Schedule SE, optional methods (lines 4b and 5a)",
			"Combine lines 1a and 1b",
			"Enter the deductible part of self-employment tax from Schedule SE",
			"Subtract line 1d from line 1c",
			"Enter any net farm profit or (loss) from Schedule F, line 34, and from farm partnerships",
			"Enter any net profit or (loss) from Schedule C, line 31, and from partnerships",
			"Combine lines 2a and 2b",
			"Enter the amount from Schedule C, line 1, that you are filing as a statutory employee",
			"Enter your earned income from Step 5",
			"Add lines 1e, 2c, 3, and 4a. This is your total earned income",
			"Is line 4b less than the earned income limit for your number of qualifying children and filing status?",
			"Enter your total earned income from line 4b",
			"Look up the amount on line 6 in the EIC Table to find the credit. Enter the credit here",
			"Enter the amount from Form 1040, line 8b",
			"If line 8 differs from line 6, look up the amount on line 8 in the EIC Table to find the credit. Enter the credit here",
			"This is your earned income credit. Enter the smaller of line 7 or line 10 (line 7 if line 10 is blank)"
		};

		/// <summary>
		/// Positions follow the keys in order; L10 = 15 comes straight after L8 = 14.
		/// </summary>
		public static readonly ushort L1a=0;
		public static readonly ushort L1b=1;
		public static readonly ushort L1c=2;
		public static readonly ushort L1d=3;
		public static readonly ushort L1e=4;
		public static readonly ushort L2a=5;
		public static readonly ushort L2b=6;
		public static readonly ushort L2c=7;
		public static readonly ushort L3=8;
		public static readonly ushort L4a=9;
		public static readonly ushort L4b=10;
		public static readonly ushort L5=11;
		public static readonly ushort L6=12;
		public static readonly ushort L7=13;
		public static readonly ushort L8=14;
		public static readonly ushort L10=15;
		public static readonly ushort L11=16;

		// line 1a
		public decimal line1a
		{
			get { return (decimal)mLines[L1a].Value; }
			set { mLines[L1a].Value = value; }
		}

		// line 1b
		public decimal line1b
		{
			get { return (decimal)mLines[L1b].Value; }
			set { mLines[L1b].Value = value; }
		}

		// line 1c
		public decimal line1c
		{
			get { return (decimal)mLines[L1c].Value; }
			set { mLines[L1c].Value = value; }
		}

		// line 1d
		public decimal line1d
		{
			get { return (decimal)mLines[L1d].Value; }
			set { mLines[L1d].Value = value; }
		}

		// line 1e
		public decimal line1e
		{
			get { return (decimal)mLines[L1e].Value; }
			set { mLines[L1e].Value = value; }
		}

		// line 2a
		public decimal line2a
		{
			get { return (decimal)mLines[L2a].Value; }
			set { mLines[L2a].Value = value; }
		}

		// line 2b
		public decimal line2b
		{
			get { return (decimal)mLines[L2b].Value; }
			set { mLines[L2b].Value = value; }
		}

		// line 2c
		public decimal line2c
		{
			get { return (decimal)mLines[L2c].Value; }
			set { mLines[L2c].Value = value; }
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
			// Adds 1e, 2c, 3 and 4a: 18,600 + 0 + 0 + 5,000 of step 5 earned income gives 23,600.
			get { return (decimal)mLines[L4b].Value; }
			set { mLines[L4b].Value = value; }
		}

		// line 5
		public bool line5
		{
			get { return (bool)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
	} // end EicWsB

	/// <summary>
	/// Deduction for Exemptions Worksheet, which phases out the exemption deduction for higher incomes.
	/// </summary>
	[Serializable]
	public class ExemptionPhaseoutWs : CTaxForm
	{
		/// <summary>
		/// Metadata: a worksheet under FormNumber "1040", ordered "27".
		/// </summary>
		public static readonly string FormId="ExemptionPhaseoutWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Deduction for Exemptions Worksheet";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="27";
		public const int LineCount=9;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",ExemptionPhaseoutWs.Descr[0],false),
			new FormLine("2",ExemptionPhaseoutWs.Descr[1],Decimal.Zero),
			new FormLine("3",ExemptionPhaseoutWs.Descr[2],Decimal.Zero),
			new FormLine("4",ExemptionPhaseoutWs.Descr[3],Decimal.Zero),
			new FormLine("5",ExemptionPhaseoutWs.Descr[4],Decimal.Zero),
			new FormLine("6",ExemptionPhaseoutWs.Descr[5],Decimal.Zero),
			new FormLine("7",ExemptionPhaseoutWs.Descr[6],Decimal.Zero),
			new FormLine("8",ExemptionPhaseoutWs.Descr[7],Decimal.Zero),
			new FormLine("9",ExemptionPhaseoutWs.Descr[8],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "ExemptionPhaseoutWs".
		/// </summary>
		public ExemptionPhaseoutWs():base("ExemptionPhaseoutWs",2017){}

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

		public static string[] Descr= new string[]
		{
			"Is the amount on Form 1040, line 8b, more than the amount on line 4 below for your filing status?",
			"Multiply $4,050 by the total number of exemptions claimed",
			"Enter the amount from Form 1040, line 8b",
			"Enter the threshold for your filing status",
			"Subtract line 4 from line 3. If the result is more than $122,500 ($61,250 if married filing separately), stop; you can't take a deduction for exemptions",
			"Divide line 5 by $2,500 ($1,250 if married filing separately). If the result is not a whole number, increase it to the next higher whole number",
			"Multiply line 6 by 2% (0.02) and enter the result as a decimal",
			"Multiply line 2 by line 7",
			"Deduction for exemptions. Subtract line 8 from line 2"
		};

		/// <summary>
		/// Positions one below the line numbers; L1 indexes the bool gate.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;

		// line 1
		public bool line1
		{
			get { return (bool)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		// line 2
		public decimal line2
		{
			// The exemption count times 4,050, so three exemptions give 12,150.
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		// line 3
		public decimal line3
		{
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			// Income less the threshold. AGI of 301,000 over a threshold of, for this example,
			// 250,000 gives 51,000.
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		// line 6
		public decimal line6
		{
			// A count of steps rounded up. 51,000 / 2,500 = 20.4, which is entered as 21; separate
			// filers divide by 1,250 instead.
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		// line 7
		public decimal line7
		{
			// 21 x 2% = 0.42, a fraction stored in a decimal line.
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		// line 9
		public decimal line9
		{
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}
	} // end ExemptionPhaseoutWs

	/// <summary>
	/// Student Loan Interest Deduction Worksheet for Schedule 1, line 20.
	/// </summary>
	[Serializable]
	public class FedStudentLoanDeductionWs : CTaxForm
	{
		public static readonly string FormId="FedStudentLoanDeductionWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Student Loan Interest Deduction Worksheet";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="28";
		public const int LineCount=9;

		/// <summary>
		/// Nine decimal lines keyed "1" to "9", each one position below its key.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",FedStudentLoanDeductionWs.Descr[0],Decimal.Zero),
			new FormLine("2",FedStudentLoanDeductionWs.Descr[1],Decimal.Zero),
			new FormLine("3",FedStudentLoanDeductionWs.Descr[2],Decimal.Zero),
			new FormLine("4",FedStudentLoanDeductionWs.Descr[3],Decimal.Zero),
			new FormLine("5",FedStudentLoanDeductionWs.Descr[4],Decimal.Zero),
			new FormLine("6",FedStudentLoanDeductionWs.Descr[5],Decimal.Zero),
			new FormLine("7",FedStudentLoanDeductionWs.Descr[6],Decimal.Zero),
			new FormLine("8",FedStudentLoanDeductionWs.Descr[7],Decimal.Zero),
			new FormLine("9",FedStudentLoanDeductionWs.Descr[8],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "FedStudentLoanDeductionWs".
		/// </summary>
		public FedStudentLoanDeductionWs():base("FedStudentLoanDeductionWs",2017){}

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

		/// <summary>
		/// The texts reduce the interest paid by the share of income above a filing-status amount,
		/// spread over a 15,000 range (30,000 for joint filers).
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Enter the total interest you paid in 2017 on qualified student loans. Don't enter more than $2,500",
			"Enter the amount from Form 1040, line 7b",
			"Enter the total of the amounts from Schedule 1, lines 10 through 19, plus any write-in adjustments",
			"Subtract line 3 from line 2",
			"Enter the amount shown below for your filing status: Single, head of household, or qualifying widow(er): $65,000 Married filing jointly: $135,000",
			"Is the amount on line 4 more than the amount on line 5? If yes, subtract line 5 from line 4",
			"Divide line 6 by $15,000 ($30,000 if married filing jointly). Enter the result as a decimal, rounded to at least three places. If 1.000 or more, enter 1.000",
			"Multiply line 1 by line 7",
			"Student loan interest deduction. Subtract line 8 from line 1. Enter the result here and on Schedule 1, line 20"
		};

		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;

		// line 1
		public decimal line1
		{
			// Capped at 2,500 by its text; the setter stores any amount.
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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
			// A ratio, not money. 10,000 / 15,000 = 0.667 to three places, and any result of 1.000
			// or more is entered as 1.000.
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		// line 9
		public decimal line9
		{
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}
	} // end FedStudentLoanDeductionWs

	/// <summary>
	/// Form 1040, the individual income tax return: filing status and check boxes, income, adjusted gross income, tax, credits and payments.
	/// </summary>
	[Serializable]
	public class Form1040 : CTaxForm
	{
		/// <summary>
		/// Metadata for the return itself: FormType "form" rather than worksheet, and
		/// CollationOrder "1", the lowest in the file.
		/// </summary>
		public static readonly string FormId="Form1040";
		public static readonly string FormType="form";
		public static readonly string FormName="U.S. Individual Income Tax Return";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="1";
		public const int LineCount=54;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("FS",Form1040.Descr[0],""),
			new FormLine("FS-2",Form1040.Descr[1],false),
			new FormLine("VC",Form1040.Descr[2],false),
			new FormLine("SD-1",Form1040.Descr[3],false),
			new FormLine("SD-2",Form1040.Descr[4],false),
			new FormLine("AB-1",Form1040.Descr[5],false),
			new FormLine("AB-2",Form1040.Descr[6],false),
			new FormLine("AB-3",Form1040.Descr[7],false),
			new FormLine("AB-4",Form1040.Descr[8],false),
			new FormLine("D-1",Form1040.Descr[9],0),
			new FormLine("D-2",Form1040.Descr[10],0),
			new FormLine("1",Form1040.Descr[11],Decimal.Zero),
			new FormLine("2a",Form1040.Descr[12],Decimal.Zero),
			new FormLine("2b",Form1040.Descr[13],Decimal.Zero),
			new FormLine("3a",Form1040.Descr[14],Decimal.Zero),
			new FormLine("3b",Form1040.Descr[15],Decimal.Zero),
			new FormLine("4a",Form1040.Descr[16],Decimal.Zero),
			new FormLine("4b",Form1040.Descr[17],Decimal.Zero),
			new FormLine("4c",Form1040.Descr[18],Decimal.Zero),
			new FormLine("4d",Form1040.Descr[19],Decimal.Zero),
			new FormLine("5a",Form1040.Descr[20],Decimal.Zero),
			new FormLine("5b",Form1040.Descr[21],Decimal.Zero),
			new FormLine("6",Form1040.Descr[22],Decimal.Zero),
			new FormLine("7a",Form1040.Descr[23],Decimal.Zero),
			new FormLine("7b",Form1040.Descr[24],Decimal.Zero),
			new FormLine("8a",Form1040.Descr[25],Decimal.Zero),
			new FormLine("8b",Form1040.Descr[26],Decimal.Zero),
			new FormLine("9",Form1040.Descr[27],Decimal.Zero),
			new FormLine("10",Form1040.Descr[28],Decimal.Zero),
			new FormLine("11a",Form1040.Descr[29],Decimal.Zero),
			new FormLine("11b",Form1040.Descr[30],Decimal.Zero),
			new FormLine("12a",Form1040.Descr[31],Decimal.Zero),
			new FormLine("12b",Form1040.Descr[32],Decimal.Zero),
			new FormLine("13a",Form1040.Descr[33],Decimal.Zero),
			new FormLine("13b",Form1040.Descr[34],Decimal.Zero),
			new FormLine("14",Form1040.Descr[35],Decimal.Zero),
			new FormLine("15",Form1040.Descr[36],Decimal.Zero),
			new FormLine("16",Form1040.Descr[37],Decimal.Zero),
			new FormLine("17",Form1040.Descr[38],Decimal.Zero),
			new FormLine("18",Form1040.Descr[39],Decimal.Zero),
			new FormLine("18a",Form1040.Descr[40],Decimal.Zero),
			new FormLine("18b",Form1040.Descr[41],Decimal.Zero),
			new FormLine("18c",Form1040.Descr[42],Decimal.Zero),
			new FormLine("18d",Form1040.Descr[43],Decimal.Zero),
			new FormLine("18e",Form1040.Descr[44],Decimal.Zero),
			new FormLine("19",Form1040.Descr[45],Decimal.Zero),
			new FormLine("20",Form1040.Descr[46],Decimal.Zero),
			new FormLine("21a",Form1040.Descr[47],Decimal.Zero),
			new FormLine("21b",Form1040.Descr[48],""),
			new FormLine("21c",Form1040.Descr[49],""),
			new FormLine("21d",Form1040.Descr[50],""),
			new FormLine("22",Form1040.Descr[51],Decimal.Zero),
			new FormLine("23",Form1040.Descr[52],Decimal.Zero),
			new FormLine("24",Form1040.Descr[53],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "Form1040".
		/// </summary>
		public Form1040():base("Form1040",2017){}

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

		/// <summary>
		/// Entry i labels position i. The first eleven are status, check-box and count labels, and
		/// the printed lines follow from entry 11.
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Filing status",
			"If married filing separately: spouse itemizes on a separate return or you were a dual-status alien",
			"At any time during the year, did you receive, sell, send, exchange, or otherwise acquire any financial interest in any virtual currency?",
			"Standard deduction: Someone can claim you as a dependent",
			"Standard deduction: Someone can claim your spouse as a dependent",
			"Age/Blindness: You were born before January 2, 1953",
			"Age/Blindness: You are blind",
			"Age/Blindness: Spouse was born before January 2, 1953",
			"Age/Blindness: Spouse is blind",
			"Dependents: number qualifying for the child tax credit",
			"Dependents: number qualifying for the credit for other dependents",
			"Wages, salaries, tips, etc. Attach Form(s) W-2",
			"Tax-exempt interest",
			"Taxable interest",
			"Qualified dividends",
			"Ordinary dividends",
			"IRA distributions",
			"IRA distributions: taxable amount",
			"Pensions and annuities",
			"Pensions and annuities: taxable amount",
			"Social security benefits",
			"Social security benefits: taxable amount",
			"Capital gain or (loss). Attach Schedule D if required",
			"Other income from Schedule 1, line 9",
			"Add lines 1, 2b, 3b, 4b, 4d, 5b, 6, and 7a. This is your total income",
			"Adjustments to income from Schedule 1, line 22",
			"Subtract line 8a from line 7b. This is your adjusted gross income",
			"Standard deduction or itemized deductions (from Schedule A)",
			"Qualified business income deduction. Attach Form 8995 or Form 8995-A",
			"Add lines 9 and 10",
			"Taxable income. Subtract line 11a from line 8b. If zero or less, enter -0-",
			"Tax (check if any from Form(s): 8814, 4972)",
			"Add Schedule 2, line 3, and line 12a and enter the total",
			"Child tax credit or credit for other dependents",
			"Add Schedule 3, line 7, and line 13a and enter the total",
			"Subtract line 13b from line 12b. If zero or less, enter -0-",
			"Other taxes, including self-employment tax, from Schedule 2, line 10",
			"Add lines 14 and 15. This is your total tax",
			"Federal income tax withheld from Forms W-2 and 1099",
			"Other payments and refundable credits",
			"Earned income credit (EIC)",
			"Additional child tax credit. Attach Schedule 8812",
			"American opportunity credit from Form 8863, line 8",
			"Schedule 3, line 14",
			"Add lines 18a through 18d. These are your total other payments and refundable credits",
			"Add lines 17 and 18e. These are your total payments",
			"If line 19 is more than line 16, subtract line 16 from line 19. This is the amount you overpaid",
			"Amount of line 20 you want refunded to you",
			"Routing number",
			"Type: Checking or Savings",
			"Account number",
			"Amount of line 20 you want applied to your 2018 estimated tax",
			"Amount you owe. Subtract line 19 from line 16",
			"Estimated tax penalty"
		};

		/// <summary>
		/// The names stand as they are; what matters is the position each gives. LSingle_hide is 0
		/// and LSpouseDualStatus_hide is 1, the four box constants are 5 to 8, and the two counts
		/// are 9 and 10.
		/// </summary>
		public static readonly ushort LSingle_hide=0;
		public static readonly ushort LSpouseDualStatus_hide=1;
		public static readonly ushort L39aBox1_hide=5;
		public static readonly ushort L39aBox2_hide=6;
		public static readonly ushort L39aBox3_hide=7;
		public static readonly ushort L39aBox4_hide=8;
		public static readonly ushort LNumChildren_hide=9;
		public static readonly ushort LNumDependent_hide=10;
		/// <summary>
		/// From L1 = 11 the constants follow the printed lines in order, so L7b = 24 reads key
		/// "7b".
		/// </summary>
		public static readonly ushort L1=11;
		public static readonly ushort L2a=12;
		public static readonly ushort L2b=13;
		public static readonly ushort L3a=14;
		public static readonly ushort L3b=15;
		public static readonly ushort L4a=16;
		public static readonly ushort L4b=17;
		public static readonly ushort L4c=18;
		public static readonly ushort L4d=19;
		public static readonly ushort L5a=20;
		public static readonly ushort L5b=21;
		public static readonly ushort L6=22;
		public static readonly ushort L7a=23;
		public static readonly ushort L7b=24;
		public static readonly ushort L8a=25;
		public static readonly ushort L8b=26;
		public static readonly ushort L9=27;
		public static readonly ushort L10=28;
		public static readonly ushort L11a=29;
		public static readonly ushort L11b=30;
		public static readonly ushort L12a=31;
		public static readonly ushort L12b=32;
		public static readonly ushort L13a=33;
		public static readonly ushort L13b=34;
		public static readonly ushort L14=35;
		public static readonly ushort L15=36;
		public static readonly ushort L16=37;
		public static readonly ushort L17=38;
		public static readonly ushort L18=39;
		public static readonly ushort L18a=40;
		public static readonly ushort L18b=41;
		public static readonly ushort L18c=42;
		public static readonly ushort L18d=43;
		public static readonly ushort L18e=44;
		public static readonly ushort L19=45;
		public static readonly ushort L20=46;
		public static readonly ushort L21a=47;
		public static readonly ushort L22=51;
		public static readonly ushort L23=52;

		// line FS
		public string lineSingle_hide
		{
			// Returns the filing status as text, seeded empty. A null stored through Lines casts
			// to null, not to an empty string.
			get { return (string)mLines[LSingle_hide].Value; }
			set { mLines[LSingle_hide].Value = value; }
		}

		// line FS-2
		public bool lineSpouseDualStatus_hide
		{
			// A bool box seeded false, like the four box lines below.
			get { return (bool)mLines[LSpouseDualStatus_hide].Value; }
			set { mLines[LSpouseDualStatus_hide].Value = value; }
		}

		// line AB-1
		public bool line39aBox1_hide
		{
			// Key AB-1; the cast is to bool, matching its false seed.
			get { return (bool)mLines[L39aBox1_hide].Value; }
			set { mLines[L39aBox1_hide].Value = value; }
		}

		// line AB-2
		public bool line39aBox2_hide
		{
			get { return (bool)mLines[L39aBox2_hide].Value; }
			set { mLines[L39aBox2_hide].Value = value; }
		}

		// line AB-3
		public bool line39aBox3_hide
		{
			get { return (bool)mLines[L39aBox3_hide].Value; }
			set { mLines[L39aBox3_hide].Value = value; }
		}

		// line AB-4
		public bool line39aBox4_hide
		{
			get { return (bool)mLines[L39aBox4_hide].Value; }
			set { mLines[L39aBox4_hide].Value = value; }
		}

		// line D-1
		public int lineNumChildren_hide
		{
			get { return (int)mLines[LNumChildren_hide].Value; }
			set { mLines[LNumChildren_hide].Value = value; }
		}

		// line D-2
		public int lineNumDependent_hide
		{
			get { return (int)mLines[LNumDependent_hide].Value; }
			set { mLines[LNumDependent_hide].Value = value; }
		}

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		// line 2a
		public decimal line2a
		{
			get { return (decimal)mLines[L2a].Value; }
			set { mLines[L2a].Value = value; }
		}

		// line 2b
		public decimal line2b
		{
			get { return (decimal)mLines[L2b].Value; }
			set { mLines[L2b].Value = value; }
		}

		// line 3a
		public decimal line3a
		{
			get { return (decimal)mLines[L3a].Value; }
			set { mLines[L3a].Value = value; }
		}

		// line 3b
		public decimal line3b
		{
			get { return (decimal)mLines[L3b].Value; }
			set { mLines[L3b].Value = value; }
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
			get { return (decimal)mLines[L4c].Value; }
			set { mLines[L4c].Value = value; }
		}

		// line 4d
		public decimal line4d
		{
			get { return (decimal)mLines[L4d].Value; }
			set { mLines[L4d].Value = value; }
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

		// line 7a
		public decimal line7a
		{
			get { return (decimal)mLines[L7a].Value; }
			set { mLines[L7a].Value = value; }
		}

		// line 7b
		public decimal line7b
		{
			get { return (decimal)mLines[L7b].Value; }
			set { mLines[L7b].Value = value; }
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

		// line 11a
		public decimal line11a
		{
			get { return (decimal)mLines[L11a].Value; }
			set { mLines[L11a].Value = value; }
		}

		// line 11b
		public decimal line11b
		{
			get { return (decimal)mLines[L11b].Value; }
			set { mLines[L11b].Value = value; }
		}

		// line 12a
		public decimal line12a
		{
			get { return (decimal)mLines[L12a].Value; }
			set { mLines[L12a].Value = value; }
		}

		// line 12b
		public decimal line12b
		{
			get { return (decimal)mLines[L12b].Value; }
			set { mLines[L12b].Value = value; }
		}

		// line 13a
		public decimal line13a
		{
			get { return (decimal)mLines[L13a].Value; }
			set { mLines[L13a].Value = value; }
		}

		// line 13b
		public decimal line13b
		{
			get { return (decimal)mLines[L13b].Value; }
			set { mLines[L13b].Value = value; }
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

		// line 18
		public decimal line18
		{
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		// line 18a
		public decimal line18a
		{
			get { return (decimal)mLines[L18a].Value; }
			set { mLines[L18a].Value = value; }
		}

		// line 18b
		public decimal line18b
		{
			get { return (decimal)mLines[L18b].Value; }
			set { mLines[L18b].Value = value; }
		}

		// line 18c
		public decimal line18c
		{
			get { return (decimal)mLines[L18c].Value; }
			set { mLines[L18c].Value = value; }
		}

		// line 18d
		public decimal line18d
		{
			get { return (decimal)mLines[L18d].Value; }
			set { mLines[L18d].Value = value; }
		}

		// line 18e
		public decimal line18e
		{
			get { return (decimal)mLines[L18e].Value; }
			set { mLines[L18e].Value = value; }
		}

		// line 19
		public decimal line19
		{
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		// line 20
		public decimal line20
		{
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		// line 21a
		public decimal line21a
		{
			get { return (decimal)mLines[L21a].Value; }
			set { mLines[L21a].Value = value; }
		}

		// line 22
		public decimal line22
		{
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		// line 23
		public decimal line23
		{
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}
	} // end Form1040

	/// <summary>
	/// Form W-4, employee's withholding allowance certificate.
	/// </summary>
	[Serializable]
	public class Form2017W4 : CTaxForm
	{
		/// <summary>
		/// Metadata for the W-4 certificate: FormType "form" and FormNumber "W-4", with no parent.
		/// </summary>
		public static readonly string FormId="Form2017W4";
		public static readonly string FormType="form";
		public static readonly string FormName="Employee's Withholding Allowance Certificate";
		public static readonly string FormNumber="W-4";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		/// <summary>
		/// "30" places it before its two worksheets at "31" and "32".
		/// </summary>
		public static readonly string CollationOrder="30";
		public const int LineCount=3;

		/// <summary>
		/// Three lines of three kinds: an int allowance count ("5"), a decimal extra withholding
		/// ("6") and a bool exemption claim ("7"). The class defines no index constants or line
		/// properties, so these are read and set through Lines, with the cast chosen to match each
		/// seed.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("5",Form2017W4.Descr[0],0),
			new FormLine("6",Form2017W4.Descr[1],Decimal.Zero),
			new FormLine("7",Form2017W4.Descr[2],false)
		};

		/// <summary>
		/// Registers under "Form2017W4".
		/// </summary>
		public Form2017W4():base("Form2017W4",2017){}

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

		/// <summary>
		/// Three entries, one per line in key order.
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Total number of allowances you're claiming",
			"Additional amount, if any, you want withheld from each paycheck",
			"I claim exemption from withholding"
		};

	} // end Form2017W4

	/// <summary>
	/// Form 2441, credit for child and dependent care expenses (Part II) and dependent care benefits (Part III).
	/// </summary>
	[Serializable]
	public class Form2441 : CTaxForm
	{
		/// <summary>
		/// Metadata: Form 2441 with FormParent "1040", so it is marked as attached to the return;
		/// ordered "13".
		/// </summary>
		public static readonly string FormId="Form2441";
		public static readonly string FormType="form";
		public static readonly string FormName="Child and Dependent Care Expenses";
		public static readonly string FormNumber="2441";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="13";
		public const int LineCount=24;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1a",Form2441.Descr[0],""),
			new FormLine("1b",Form2441.Descr[1],""),
			new FormLine("1c",Form2441.Descr[2],""),
			new FormLine("1d",Form2441.Descr[3],Decimal.Zero),
			new FormLine("Q",Form2441.Descr[4],false),
			new FormLine("2a",Form2441.Descr[5],""),
			new FormLine("2a-2",Form2441.Descr[6],""),
			new FormLine("2b",Form2441.Descr[7],""),
			new FormLine("2",Form2441.Descr[8],0),
			new FormLine("3",Form2441.Descr[9],Decimal.Zero),
			new FormLine("4",Form2441.Descr[10],Decimal.Zero),
			new FormLine("5",Form2441.Descr[11],Decimal.Zero),
			new FormLine("6",Form2441.Descr[12],Decimal.Zero),
			new FormLine("7",Form2441.Descr[13],Decimal.Zero),
			new FormLine("8",Form2441.Descr[14],Decimal.Zero),
			new FormLine("9",Form2441.Descr[15],Decimal.Zero),
			new FormLine("10",Form2441.Descr[16],Decimal.Zero),
			new FormLine("11",Form2441.Descr[17],Decimal.Zero),
			new FormLine("12",Form2441.Descr[18],Decimal.Zero),
			new FormLine("13",Form2441.Descr[19],Decimal.Zero),
			new FormLine("14",Form2441.Descr[20],Decimal.Zero),
			new FormLine("15",Form2441.Descr[21],Decimal.Zero),
			new FormLine("16",Form2441.Descr[22],Decimal.Zero),
			new FormLine("17",Form2441.Descr[23],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "Form2441".
		/// </summary>
		public Form2441():base("Form2441",2017){}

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

		/// <summary>
		/// Entries 0 to 7 label the detail lines, 8 to 17 the credit in Part II, and 18 to 23 the
		/// benefits in Part III.
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Care provider's name",
			"Care provider's address",
			"Care provider's identifying number (SSN or EIN)",
			"Amount paid to the care provider",
			"Did you receive dependent care benefits?",
			"Qualifying person's first name",
			"Qualifying person's last name",
			"Qualifying person's social security number",
			"Qualified expenses you incurred and paid in 2017 for each qualifying person (number of qualifying persons)",
			"Add the amounts in column (c) of line 2. Don't enter more than $3,000 for one qualifying person or $6,000 for two or more persons",
			"Enter your earned income",
			"If married filing jointly, enter your spouse's earned income; all others, enter the amount from line 4",
			"Enter the smallest of line 3, 4, or 5",
			"Enter the amount from Form 1040, line 8b",
			"Enter on line 8 the decimal amount from the table that applies to the amount on line 7",
			"Multiply line 6 by the decimal amount on line 8. If you paid 2016 expenses in 2017, see the instructions",
			"Tax liability limit. Enter the amount from the Credit Limit Worksheet",
			"Credit for child and dependent care expenses. Enter the smaller of line 9 or line 10 here and on Schedule 3, line 2",
			"Enter the total amount of dependent care benefits you received in 2017 (Form W-2, box 10)",
			"Enter the amount, if any, you carried over from 2016 and used in 2017 during the grace period",
			"Enter the amount, if any, you forfeited or carried forward to 2018.",
			"Combine lines 12 through 14",
			"Enter the total amount of qualified expenses incurred in 2017 for the care of the qualifying person(s)",
			"Enter the smaller of line 15 or 16"
		};

		/// <summary>
		/// The constants start at L2 = 8 because the eight detail entries come first.
		/// </summary>
		public static readonly ushort L2=8;
		public static readonly ushort L3=9;
		public static readonly ushort L4=10;
		public static readonly ushort L5=11;
		public static readonly ushort L6=12;
		public static readonly ushort L7=13;
		public static readonly ushort L8=14;
		public static readonly ushort L9=15;
		public static readonly ushort L10=16;
		public static readonly ushort L11=17;

		// line 2
		public int line2
		{
			get { return (int)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		// line 3
		public decimal line3
		{
			// Two persons with 7,000 of expenses give 6,000; one person with the same expenses
			// gives 3,000.
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			// A decimal rate from the table its text refers to. With 0.20, line9 is 6,000 x 0.20 =
			// 1,200.
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
	} // end Form2441

	/// <summary>
	/// Form 6251, alternative minimum tax: AMTI (Part I), AMT (Part II) and tax on capital gains at the AMT rates (Part III).
	/// </summary>
	[Serializable]
	public class Form6251 : CTaxForm
	{
		/// <summary>
		/// Metadata: Form 6251, attached to the return (FormParent "1040") and ordered "14".
		/// </summary>
		public static readonly string FormId="Form6251";
		public static readonly string FormType="form";
		public static readonly string FormName="Alternative Minimum Tax - Individuals";
		public static readonly string FormNumber="6251";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="14";
		public const int LineCount=59;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Form6251.Descr[0],Decimal.Zero),
			new FormLine("2a",Form6251.Descr[1],Decimal.Zero),
			new FormLine("2b",Form6251.Descr[2],Decimal.Zero),
			new FormLine("2c",Form6251.Descr[3],Decimal.Zero),
			new FormLine("2d",Form6251.Descr[4],Decimal.Zero),
			new FormLine("2e",Form6251.Descr[5],Decimal.Zero),
			new FormLine("2f",Form6251.Descr[6],Decimal.Zero),
			new FormLine("2g",Form6251.Descr[7],Decimal.Zero),
			new FormLine("2h",Form6251.Descr[8],Decimal.Zero),
			new FormLine("2i",Form6251.Descr[9],Decimal.Zero),
			new FormLine("2j",Form6251.Descr[10],Decimal.Zero),
			new FormLine("2k",Form6251.Descr[11],Decimal.Zero),
			new FormLine("2l",Form6251.Descr[12],Decimal.Zero),
			new FormLine("2m",Form6251.Descr[13],Decimal.Zero),
			new FormLine("2n",Form6251.Descr[14],Decimal.Zero),
			new FormLine("2o",Form6251.Descr[15],Decimal.Zero),
			new FormLine("2p",Form6251.Descr[16],Decimal.Zero),
			new FormLine("2q",Form6251.Descr[17],Decimal.Zero),
			new FormLine("2r",Form6251.Descr[18],Decimal.Zero),
			new FormLine("2s",Form6251.Descr[19],Decimal.Zero),
			new FormLine("2t",Form6251.Descr[20],Decimal.Zero),
			new FormLine("3",Form6251.Descr[21],Decimal.Zero),
			new FormLine("4",Form6251.Descr[22],Decimal.Zero),
			new FormLine("5",Form6251.Descr[23],Decimal.Zero),
			new FormLine("6",Form6251.Descr[24],Decimal.Zero),
			new FormLine("7",Form6251.Descr[25],Decimal.Zero),
			new FormLine("8",Form6251.Descr[26],Decimal.Zero),
			new FormLine("9",Form6251.Descr[27],Decimal.Zero),
			new FormLine("10",Form6251.Descr[28],Decimal.Zero),
			new FormLine("11",Form6251.Descr[29],Decimal.Zero),
			new FormLine("12",Form6251.Descr[30],Decimal.Zero),
			new FormLine("13",Form6251.Descr[31],Decimal.Zero),
			new FormLine("14",Form6251.Descr[32],Decimal.Zero),
			new FormLine("15",Form6251.Descr[33],Decimal.Zero),
			new FormLine("16",Form6251.Descr[34],Decimal.Zero),
			new FormLine("17",Form6251.Descr[35],Decimal.Zero),
			new FormLine("18",Form6251.Descr[36],Decimal.Zero),
			new FormLine("19",Form6251.Descr[37],Decimal.Zero),
			new FormLine("20",Form6251.Descr[38],Decimal.Zero),
			new FormLine("21",Form6251.Descr[39],Decimal.Zero),
			new FormLine("22",Form6251.Descr[40],Decimal.Zero),
			new FormLine("23",Form6251.Descr[41],Decimal.Zero),
			new FormLine("24",Form6251.Descr[42],Decimal.Zero),
			new FormLine("25",Form6251.Descr[43],Decimal.Zero),
			new FormLine("26",Form6251.Descr[44],Decimal.Zero),
			new FormLine("27",Form6251.Descr[45],Decimal.Zero),
			new FormLine("28",Form6251.Descr[46],Decimal.Zero),
			new FormLine("29",Form6251.Descr[47],Decimal.Zero),
			new FormLine("30",Form6251.Descr[48],Decimal.Zero),
			new FormLine("31",Form6251.Descr[49],Decimal.Zero),
			new FormLine("32",Form6251.Descr[50],Decimal.Zero),
			new FormLine("33",Form6251.Descr[51],Decimal.Zero),
			new FormLine("34",Form6251.Descr[52],Decimal.Zero),
			new FormLine("35",Form6251.Descr[53],Decimal.Zero),
			new FormLine("36",Form6251.Descr[54],Decimal.Zero),
			new FormLine("37",Form6251.Descr[55],Decimal.Zero),
			new FormLine("38",Form6251.Descr[56],Decimal.Zero),
			new FormLine("39",Form6251.Descr[57],Decimal.Zero),
			new FormLine("40",Form6251.Descr[58],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "Form6251".
		/// </summary>
		public Form6251():base("Form6251",2017){}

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

		public static string[] Descr= new string[]
		{
			"Enter the amount from Form 1040, line 11b, if more than zero. If line 11b is zero, subtract lines 9 and 10 of Form 1040 from line 8b and enter the result",
			"If filing Schedule A, enter the taxes from Schedule A, line 7; otherwise, enter the amount from Form 1040, line 9",
			"Tax refund from Schedule 1, line 1 or line 8",
			"Investment interest expense (difference between regular tax and AMT)",
			"Depletion (difference between regular tax and AMT)",
			"Net operating loss deduction from Schedule 1, line 8. Enter as a positive amount",
			"Alternative tax net operating loss deduction",
			"Interest from specified private activity bonds exempt from the regular tax",
			"Qualified small business stock",
			"Exercise of incentive stock options (excess of AMT income over regular tax income)",
			"Estates and trusts (amount from Schedule K-1 (Form 1041), box 12, code A)",
			"Disposition of property (difference between AMT and regular tax gain or loss)",
			"Depreciation on assets placed in service after 1986 (difference between regular tax and AMT)",
			"Passive activities (difference between AMT and regular tax income or loss)",
			"Loss limitations (difference between AMT and regular tax income or loss)",
			"Circulation costs (difference between regular tax and AMT)",
			"Long-term contracts (difference between AMT and regular tax income)",
			"Mining costs (difference between regular tax and AMT)",
			"Research and experimental costs (difference between regular tax and AMT)",
			"Income from certain installment sales before January 1, 1987",
			"Intangible drilling costs preference",
			"Other adjustments, including income-based related adjustments",
			"Alternative minimum taxable income. Combine lines 1 through 3. (If married filing separately and line 4 is more than $249,450, see instructions.)",
			"Exemption. Enter the amount from the Exemption Worksheet",
			"Subtract line 5 from line 4. If more than zero, go to line 7. If zero or less, enter -0- here and on lines 7, 9, and 11, and go to line 10",
			"- If you are filing Form 2555 or 2555-EZ, see instructions for the amount to enter. - If you reported capital gain distributions directly on Form 1040, line 6; you reported qualified dividends on Form 1040, line 3a; or you had a gain on both lines 15 and 16 of Schedule D (Form 1040) (as refigured for the AMT, if necessary), complete Part III on the back and enter the amount from line 40 here. - All others: If line 6 is $187,800 or less ($93,900 or less if married filing separately), multiply line 6 by 26%. Otherwise, multiply line 6 by 28% and subtract $3,756 ($1,878 if married filing separately) from the result",
			"Alternative minimum tax foreign tax credit",
			"Tentative minimum tax. Subtract line 8 from line 7",
			"Add Form 1040, line 12a (minus any tax from Form 4972), and Schedule 2, line 2. Subtract from the result any foreign tax credit from Schedule 3, line 1",
			"AMT. Subtract line 10 from line 9. If zero or less, enter -0-. Enter here and on Schedule 2, line 1",
			"Enter the amount from Form 6251, line 6",
			"Enter the amount from line 4 of the Qualified Dividends and Capital Gain Tax Worksheet or line 13 of the Schedule D Tax Worksheet, whichever applies",
			"Enter the amount from Schedule D, line 19 (as refigured for the AMT, if necessary)",
			"If you did not complete a Schedule D Tax Worksheet, enter the amount from line 13. Otherwise, add lines 13 and 14, and enter the smaller of that result or line 10 of the Schedule D Tax Worksheet",
			"Enter the smaller of line 12 or line 15",
			"Subtract line 16 from line 12",
			"If line 17 is $187,800 or less ($93,900 or less if married filing separately), multiply line 17 by 26%. Otherwise, multiply line 17 by 28% and subtract $3,756 ($1,878 if married filing separately) from the result",
			"Enter: $75,900 if married filing jointly or qualifying widow(er), $37,950 if single or married filing separately, or $50,800 if head of household",
			"Enter the amount from line 5 of the Qualified Dividends and Capital Gain Tax Worksheet or line 14 of the Schedule D Tax Worksheet, whichever applies. If zero or less, enter -0-",
			"Subtract line 20 from line 19. If zero or less, enter -0-",
			"Enter the smaller of line 12 or line 13",
			"Enter the smaller of line 21 or line 22. This amount is taxed at 0%",
			"Subtract line 23 from line 22",
			"Enter: $418,400 if single; $235,350 if married filing separately; $470,700 if married filing jointly or qualifying widow(er); or $444,550 if head of household",
			"Enter the amount from line 21",
			"Enter the amount from line 5 of the Qualified Dividends and Capital Gain Tax Worksheet or line 21 of the Schedule D Tax Worksheet, whichever applies. If zero or less, enter -0-",
			"Add line 26 and line 27",
			"Subtract line 28 from line 25. If zero or less, enter -0-",
			"Enter the smaller of line 24 or line 29",
			"Multiply line 30 by 15% (0.15)",
			"Add lines 23 and 30",
			"Subtract line 32 from line 22",
			"Multiply line 33 by 20% (0.20)",
			"Add lines 17, 32, and 33",
			"Subtract line 35 from line 12",
			"Multiply line 36 by 25% (0.25)",
			"Add lines 18, 31, 34, and 37",
			"If line 12 is $187,800 or less ($93,900 or less if married filing separately), multiply line 12 by 26%. Otherwise, multiply line 12 by 28% and subtract $3,756 ($1,878 if married filing separately) from the result",
			"Enter the smaller of line 38 or line 39 here and on line 7"
		};

		/// <summary>
		/// L2a to L2t run 1 to 20, so from L3 = 21 each constant is eighteen below its line number.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2a=1;
		public static readonly ushort L2b=2;
		public static readonly ushort L2c=3;
		public static readonly ushort L2d=4;
		public static readonly ushort L2e=5;
		public static readonly ushort L2f=6;
		public static readonly ushort L2g=7;
		public static readonly ushort L2h=8;
		public static readonly ushort L2i=9;
		public static readonly ushort L2j=10;
		public static readonly ushort L2k=11;
		public static readonly ushort L2l=12;
		public static readonly ushort L2m=13;
		public static readonly ushort L2n=14;
		public static readonly ushort L2o=15;
		public static readonly ushort L2p=16;
		public static readonly ushort L2q=17;
		public static readonly ushort L2r=18;
		public static readonly ushort L2s=19;
		public static readonly ushort L2t=20;
		public static readonly ushort L3=21;
		public static readonly ushort L4=22;
		public static readonly ushort L5=23;
		public static readonly ushort L6=24;
		public static readonly ushort L7=25;
		public static readonly ushort L8=26;
		public static readonly ushort L9=27;
		public static readonly ushort L10=28;
		public static readonly ushort L11=29;
		public static readonly ushort L12=30;
		public static readonly ushort L13=31;
		public static readonly ushort L14=32;
		public static readonly ushort L15=33;
		public static readonly ushort L16=34;
		public static readonly ushort L17=35;
		public static readonly ushort L18=36;
		public static readonly ushort L19=37;
		public static readonly ushort L20=38;
		public static readonly ushort L21=39;
		public static readonly ushort L22=40;
		public static readonly ushort L23=41;
		public static readonly ushort L24=42;
		public static readonly ushort L25=43;
		public static readonly ushort L26=44;
		public static readonly ushort L27=45;
		public static readonly ushort L28=46;
		public static readonly ushort L29=47;
		public static readonly ushort L30=48;
		public static readonly ushort L31=49;
		public static readonly ushort L32=50;
		public static readonly ushort L33=51;
		public static readonly ushort L34=52;
		public static readonly ushort L35=53;
		public static readonly ushort L36=54;
		public static readonly ushort L37=55;
		public static readonly ushort L38=56;
		public static readonly ushort L39=57;
		public static readonly ushort L40=58;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		// line 2a
		public decimal line2a
		{
			get { return (decimal)mLines[L2a].Value; }
			set { mLines[L2a].Value = value; }
		}

		// line 2b
		public decimal line2b
		{
			get { return (decimal)mLines[L2b].Value; }
			set { mLines[L2b].Value = value; }
		}

		// line 2c
		public decimal line2c
		{
			get { return (decimal)mLines[L2c].Value; }
			set { mLines[L2c].Value = value; }
		}

		// line 2d
		public decimal line2d
		{
			get { return (decimal)mLines[L2d].Value; }
			set { mLines[L2d].Value = value; }
		}

		// line 2e
		public decimal line2e
		{
			get { return (decimal)mLines[L2e].Value; }
			set { mLines[L2e].Value = value; }
		}

		// line 2f
		public decimal line2f
		{
			get { return (decimal)mLines[L2f].Value; }
			set { mLines[L2f].Value = value; }
		}

		// line 2g
		public decimal line2g
		{
			get { return (decimal)mLines[L2g].Value; }
			set { mLines[L2g].Value = value; }
		}

		// line 2h
		public decimal line2h
		{
			get { return (decimal)mLines[L2h].Value; }
			set { mLines[L2h].Value = value; }
		}

		// line 2i
		public decimal line2i
		{
			get { return (decimal)mLines[L2i].Value; }
			set { mLines[L2i].Value = value; }
		}

		// line 2j
		public decimal line2j
		{
			get { return (decimal)mLines[L2j].Value; }
			set { mLines[L2j].Value = value; }
		}

		// line 2k
		public decimal line2k
		{
			get { return (decimal)mLines[L2k].Value; }
			set { mLines[L2k].Value = value; }
		}

		// line 2l
		public decimal line2l
		{
			get { return (decimal)mLines[L2l].Value; }
			set { mLines[L2l].Value = value; }
		}

		// line 2m
		public decimal line2m
		{
			get { return (decimal)mLines[L2m].Value; }
			set { mLines[L2m].Value = value; }
		}

		// line 2n
		public decimal line2n
		{
			get { return (decimal)mLines[L2n].Value; }
			set { mLines[L2n].Value = value; }
		}

		// line 2o
		public decimal line2o
		{
			get { return (decimal)mLines[L2o].Value; }
			set { mLines[L2o].Value = value; }
		}

		// line 2p
		public decimal line2p
		{
			get { return (decimal)mLines[L2p].Value; }
			set { mLines[L2p].Value = value; }
		}

		// line 2q
		public decimal line2q
		{
			get { return (decimal)mLines[L2q].Value; }
			set { mLines[L2q].Value = value; }
		}

		// line 2r
		public decimal line2r
		{
			get { return (decimal)mLines[L2r].Value; }
			set { mLines[L2r].Value = value; }
		}

		// line 2s
		public decimal line2s
		{
			get { return (decimal)mLines[L2s].Value; }
			set { mLines[L2s].Value = value; }
		}

		// line 2t
		public decimal line2t
		{
			get { return (decimal)mLines[L2t].Value; }
			set { mLines[L2t].Value = value; }
		}

		// line 3
		public decimal line3
		{
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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

		// line 18
		public decimal line18
		{
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		// line 19
		public decimal line19
		{
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		// line 20
		public decimal line20
		{
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		// line 21
		public decimal line21
		{
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		// line 22
		public decimal line22
		{
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		// line 23
		public decimal line23
		{
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		// line 24
		public decimal line24
		{
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		// line 25
		public decimal line25
		{
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		// line 26
		public decimal line26
		{
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}

		// line 27
		public decimal line27
		{
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}

		// line 28
		public decimal line28
		{
			get { return (decimal)mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}

		// line 29
		public decimal line29
		{
			get { return (decimal)mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}

		// line 30
		public decimal line30
		{
			get { return (decimal)mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}

		// line 31
		public decimal line31
		{
			get { return (decimal)mLines[L31].Value; }
			set { mLines[L31].Value = value; }
		}

		// line 32
		public decimal line32
		{
			get { return (decimal)mLines[L32].Value; }
			set { mLines[L32].Value = value; }
		}

		// line 33
		public decimal line33
		{
			get { return (decimal)mLines[L33].Value; }
			set { mLines[L33].Value = value; }
		}

		// line 34
		public decimal line34
		{
			get { return (decimal)mLines[L34].Value; }
			set { mLines[L34].Value = value; }
		}

		// line 35
		public decimal line35
		{
			get { return (decimal)mLines[L35].Value; }
			set { mLines[L35].Value = value; }
		}

		// line 36
		public decimal line36
		{
			get { return (decimal)mLines[L36].Value; }
			set { mLines[L36].Value = value; }
		}

		// line 37
		public decimal line37
		{
			get { return (decimal)mLines[L37].Value; }
			set { mLines[L37].Value = value; }
		}

		// line 38
		public decimal line38
		{
			get { return (decimal)mLines[L38].Value; }
			set { mLines[L38].Value = value; }
		}

		// line 39
		public decimal line39
		{
			get { return (decimal)mLines[L39].Value; }
			set { mLines[L39].Value = value; }
		}

		// line 40
		public decimal line40
		{
			get { return (decimal)mLines[L40].Value; }
			set { mLines[L40].Value = value; }
		}
	} // end Form6251

	/// <summary>
	/// Schedule 8812, additional child tax credit.
	/// </summary>
	[Serializable]
	public class Form8812 : CTaxForm
	{
		/// <summary>
		/// Metadata: FormType "schedule", attached to the return, ordered "16".
		/// </summary>
		public static readonly string FormId="Form8812";
		public static readonly string FormType="schedule";
		public static readonly string FormName="Additional Child Tax Credit";
		public static readonly string FormNumber="8812";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="16";
		public const int LineCount=16;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Form8812.Descr[0],Decimal.Zero),
			new FormLine("2",Form8812.Descr[1],Decimal.Zero),
			new FormLine("3",Form8812.Descr[2],Decimal.Zero),
			new FormLine("4",Form8812.Descr[3],Decimal.Zero),
			new FormLine("5",Form8812.Descr[4],Decimal.Zero),
			new FormLine("6a",Form8812.Descr[5],Decimal.Zero),
			new FormLine("6b",Form8812.Descr[6],Decimal.Zero),
			new FormLine("7",Form8812.Descr[7],Decimal.Zero),
			new FormLine("8",Form8812.Descr[8],Decimal.Zero),
			new FormLine("9",Form8812.Descr[9],Decimal.Zero),
			new FormLine("10",Form8812.Descr[10],Decimal.Zero),
			new FormLine("11",Form8812.Descr[11],Decimal.Zero),
			new FormLine("12",Form8812.Descr[12],Decimal.Zero),
			new FormLine("13",Form8812.Descr[13],Decimal.Zero),
			new FormLine("14",Form8812.Descr[14],Decimal.Zero),
			new FormLine("15",Form8812.Descr[15],Decimal.Zero)
		};

		public Form8812():base("Form8812",2017){}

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

		public static string[] Descr= new string[]
		{
			"Enter the amount from line 8 of the Child Tax Credit and Credit for Other Dependents Worksheet",
			"Enter the amount from Form 1040, line 13a",
			"Subtract line 2 from line 1. If zero, stop; you can't take this credit",
			"Number of qualifying children under 17 with the required social security number x $1,000. Enter the result",
			"Enter the smaller of line 3 or line 4",
			"Earned income",
			"Nontaxable combat pay",
			"Is the amount on line 6a more than $2,500? If yes, subtract $2,500 from the amount on line 6a",
			"Multiply the amount on line 7 by 15% (0.15) and enter the result",
			"Withheld social security, Medicare, and Additional Medicare taxes from Form(s) W-2, boxes 4 and 6",
			"Enter the total of the amounts from Schedule 1, line 14; Schedule 2, line 5; and Schedule 2, line 8 (Additional Medicare Tax)",
			"Add lines 9 and 10",
			"Enter the total of the amounts from Form 1040, line 18a, and Schedule 3, line 11",
			"Subtract line 12 from line 11. If zero or less, enter -0-",
			"Enter the larger of line 8 or line 13",
			"This is your additional child tax credit. Enter the smaller of line 5 or line 14 (line 8 if fewer than three qualifying children)"
		};

		/// <summary>
		/// L6a is 5 and L6b is 6, so L7 is 7 and the constants match their numbers from there on.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6a=5;
		public static readonly ushort L6b=6;
		public static readonly ushort L7=7;
		public static readonly ushort L8=8;
		public static readonly ushort L9=9;
		public static readonly ushort L10=10;
		public static readonly ushort L11=11;
		public static readonly ushort L12=12;
		public static readonly ushort L13=13;
		public static readonly ushort L14=14;
		public static readonly ushort L15=15;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			// The count times 1,000: three children give 3,000.
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		// line 6a
		public decimal line6a
		{
			get { return (decimal)mLines[L6a].Value; }
			set { mLines[L6a].Value = value; }
		}

		// line 6b
		public decimal line6b
		{
			get { return (decimal)mLines[L6b].Value; }
			set { mLines[L6b].Value = value; }
		}

		// line 7
		public decimal line7
		{
			// Earned income above 2,500. 20,000 gives 17,500, and line8 is 15% of that, 2,625.
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
	} // end Form8812

	/// <summary>
	/// Form 8917, tuition and fees deduction.
	/// </summary>
	[Serializable]
	public class Form8917 : CTaxForm
	{
		/// <summary>
		/// Metadata: Form 8917, attached to the return, ordered "29".
		/// </summary>
		public static readonly string FormId="Form8917";
		public static readonly string FormType="form";
		public static readonly string FormName="Tuition and Fees Deduction";
		public static readonly string FormNumber="8917";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="29";
		public const int LineCount=5;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("2",Form8917.Descr[0],Decimal.Zero),
			new FormLine("3",Form8917.Descr[1],Decimal.Zero),
			new FormLine("4",Form8917.Descr[2],Decimal.Zero),
			new FormLine("5",Form8917.Descr[3],Decimal.Zero),
			new FormLine("6",Form8917.Descr[4],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "Form8917".
		/// </summary>
		public Form8917():base("Form8917",2017){}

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

		public static string[] Descr= new string[]
		{
			"Add the amounts on line 1, column (c), of qualified education expenses",
			"Enter the amount from Form 1040, line 7b",
			"Enter the total from Schedule 1, lines 10 through 20, plus any write-in adjustments",
			"Subtract line 4 from line 3. If the result is more than $80,000 ($160,000 if married filing jointly), stop; you can't take the deduction",
			"Tuition and fees deduction. If line 5 is more than $65,000 ($130,000 if married filing jointly), enter the smaller of line 2 or $2,000; otherwise, the smaller of line 2 or $4,000. Also enter this amount on Schedule 1, line 21"
		};

		/// <summary>
		/// L2 = 0 to L6 = 4.
		/// </summary>
		public static readonly ushort L2=0;
		public static readonly ushort L3=1;
		public static readonly ushort L4=2;
		public static readonly ushort L5=3;
		public static readonly ushort L6=4;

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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		// line 6
		public decimal line6
		{
			// Joint filers with 5,000 of expenses and line5 at 140,000 are over 130,000, so line6
			// is min(5,000, 2,000) = 2,000. At 100,000 it would be min(5,000, 4,000) = 4,000.
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
	} // end Form8917

	/// <summary>
	/// Form 8959, Additional Medicare Tax on wages and self-employment income, and the withholding of it.
	/// </summary>
	[Serializable]
	public class Form8959 : CTaxForm
	{
		/// <summary>
		/// Metadata: Form 8959, attached to the return, ordered "18".
		/// </summary>
		public static readonly string FormId="Form8959";
		public static readonly string FormType="form";
		public static readonly string FormName="Additional Medicare Tax";
		public static readonly string FormNumber="8959";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="18";
		public const int LineCount=21;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Form8959.Descr[0],Decimal.Zero),
			new FormLine("2",Form8959.Descr[1],Decimal.Zero),
			new FormLine("3",Form8959.Descr[2],Decimal.Zero),
			new FormLine("4",Form8959.Descr[3],Decimal.Zero),
			new FormLine("5",Form8959.Descr[4],Decimal.Zero),
			new FormLine("6",Form8959.Descr[5],Decimal.Zero),
			new FormLine("7",Form8959.Descr[6],Decimal.Zero),
			new FormLine("8",Form8959.Descr[7],Decimal.Zero),
			new FormLine("9",Form8959.Descr[8],Decimal.Zero),
			new FormLine("10",Form8959.Descr[9],Decimal.Zero),
			new FormLine("11",Form8959.Descr[10],Decimal.Zero),
			new FormLine("12",Form8959.Descr[11],Decimal.Zero),
			new FormLine("13",Form8959.Descr[12],Decimal.Zero),
			new FormLine("17",Form8959.Descr[13],Decimal.Zero),
			new FormLine("18",Form8959.Descr[14],Decimal.Zero),
			new FormLine("19",Form8959.Descr[15],Decimal.Zero),
			new FormLine("20",Form8959.Descr[16],Decimal.Zero),
			new FormLine("21",Form8959.Descr[17],Decimal.Zero),
			new FormLine("22",Form8959.Descr[18],Decimal.Zero),
			new FormLine("23",Form8959.Descr[19],Decimal.Zero),
			new FormLine("24",Form8959.Descr[20],Decimal.Zero)
		};

		/// <summary>
		/// Registers under "Form8959".
		/// </summary>
		public Form8959():base("Form8959",2017){}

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

		public static string[] Descr= new string[]
		{
			"Medicare wages and tips from Form W-2, box 5",
			"Unreported tips from Form 4137, line 6",
			"Wages from Form 8919, line 6",
			"Add lines 1 through 3",
			"Enter the following amount for your filing status: married filing jointly $250,000; married filing separately $125,000; single, head of household, or qualifying widow(er) $200,000",
			"Subtract line 5 from line 4. If zero or less, enter -0-",
			"Additional Medicare Tax on Medicare wages. Multiply line 6 by 0.9% (0.009)",
			"Self-employment income from Schedule SE",
			"Enter the following amount for your filing status: married filing jointly $250,000; married filing separately $125,000; single, head of household, or qualifying widow(er) $200,000",
			"Enter the amount from line 4",
			"Subtract line 10 from line 9. If zero or less, enter -0-",
			"Subtract line 11 from line 8. If zero or less, enter -0-",
			"Additional Medicare Tax on self-employment income. Multiply line 12 by 0.9% (0.009)",
			"Additional Medicare Tax on railroad retirement (RRTA) compensation",
			"Add lines 7, 13, and 17. Also include this amount on Schedule 2, line 8",
			"Medicare tax withheld from Form W-2, box 6",
			"Enter the amount from line 1",
			"Multiply line 20 by 1.45% (0.0145). This is your regular Medicare tax withholding on Medicare wages",
			"Subtract line 21 from line 19. If zero or less, enter -0-. This is your Additional Medicare Tax withholding on Medicare wages",
			"Additional Medicare Tax withholding on railroad retirement (RRTA) compensation from Form W-2, box 14",
			"Total Additional Medicare Tax withholding. Add lines 22 and 23. Also include this amount with federal income tax withholding on Form 1040, line 17"
		};

		/// <summary>
		/// L1 to L13 are one below their numbers; L17 = 13 onward are four below.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;
		public static readonly ushort L11=10;
		public static readonly ushort L12=11;
		public static readonly ushort L13=12;
		public static readonly ushort L17=13;
		public static readonly ushort L18=14;
		public static readonly ushort L19=15;
		public static readonly ushort L20=16;
		public static readonly ushort L21=17;
		public static readonly ushort L22=18;
		public static readonly ushort L23=19;
		public static readonly ushort L24=20;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			// Self-employment income, taxed only above what wages left of the threshold.
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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

		// line 17
		public decimal line17
		{
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		// line 18
		public decimal line18
		{
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		// line 19
		public decimal line19
		{
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		// line 20
		public decimal line20
		{
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		// line 21
		public decimal line21
		{
			get { return (decimal)mLines[L21].Value; }
			// Regular Medicare withholding at 1.45%: 230,000 gives 3,335.
			set { mLines[L21].Value = value; }
		}

		// line 22
		public decimal line22
		{
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		// line 23
		public decimal line23
		{
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		// line 24
		public decimal line24
		{
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}
	} // end Form8959

	/// <summary>
	/// Form 8960, net investment income tax.
	/// </summary>
	[Serializable]
	public class Form8960 : CTaxForm
	{
		/// <summary>
		/// Metadata: Form 8960, attached to the return, ordered "19".
		/// </summary>
		public static readonly string FormId="Form8960";
		public static readonly string FormType="form";
		public static readonly string FormName="Net Investment Income Tax - Individuals, Estates, and Trusts";
		public static readonly string FormNumber="8960";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="19";
		public const int LineCount=33;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Form8960.Descr[0],Decimal.Zero),
			new FormLine("2",Form8960.Descr[1],Decimal.Zero),
			new FormLine("3",Form8960.Descr[2],Decimal.Zero),
			new FormLine("4a",Form8960.Descr[3],Decimal.Zero),
			new FormLine("4b",Form8960.Descr[4],Decimal.Zero),
			new FormLine("4c",Form8960.Descr[5],Decimal.Zero),
			new FormLine("5a",Form8960.Descr[6],Decimal.Zero),
			new FormLine("5b",Form8960.Descr[7],Decimal.Zero),
			new FormLine("5c",Form8960.Descr[8],Decimal.Zero),
			new FormLine("5d",Form8960.Descr[9],Decimal.Zero),
			new FormLine("6",Form8960.Descr[10],Decimal.Zero),
			new FormLine("7",Form8960.Descr[11],Decimal.Zero),
			new FormLine("8",Form8960.Descr[12],Decimal.Zero),
			new FormLine("9a",Form8960.Descr[13],Decimal.Zero),
			new FormLine("9b",Form8960.Descr[14],Decimal.Zero),
			new FormLine("9c",Form8960.Descr[15],Decimal.Zero),
			new FormLine("9d",Form8960.Descr[16],Decimal.Zero),
			new FormLine("10",Form8960.Descr[17],Decimal.Zero),
			new FormLine("11",Form8960.Descr[18],Decimal.Zero),
			new FormLine("12",Form8960.Descr[19],Decimal.Zero),
			new FormLine("13",Form8960.Descr[20],Decimal.Zero),
			new FormLine("14",Form8960.Descr[21],Decimal.Zero),
			new FormLine("15",Form8960.Descr[22],Decimal.Zero),
			new FormLine("16",Form8960.Descr[23],Decimal.Zero),
			new FormLine("17",Form8960.Descr[24],Decimal.Zero),
			new FormLine("18a",Form8960.Descr[25],Decimal.Zero),
			new FormLine("18b",Form8960.Descr[26],Decimal.Zero),
			new FormLine("18c",Form8960.Descr[27],Decimal.Zero),
			new FormLine("19a",Form8960.Descr[28],Decimal.Zero),
			new FormLine("19b",Form8960.Descr[29],Decimal.Zero),
			new FormLine("19c",Form8960.Descr[30],Decimal.Zero),
			new FormLine("20",Form8960.Descr[31],Decimal.Zero),
			new FormLine("21",Form8960.Descr[32],Decimal.Zero)
		};

		public Form8960():base("Form8960",2017){}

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

		public static string[] Descr= new string[]
		{
			"Taxable interest",
			"Ordinary dividends",
			"Annuities",
			"Rental real estate, royalties, partnerships, S corporations, trusts, etc.",
			"Adjustment for net income or loss derived in the ordinary course of a non-section 1411 trade or business",
			"Combine lines 4a and 4b",
			"Net gain or loss from disposition of property",
			"Net gain or loss from disposition of property that is not subject to net investment income tax",
			"Adjustment from disposition of partnership interest or S corporation stock",
			"Combine lines 5a through 5c",
			"Adjustments to investment income for certain CFCs and PFICs",
			"Other modifications to investment income",
			"Total investment income. Combine lines 1, 2, 3, 4c, 5d, 6, and 7",
			"Investment interest expenses",
			"State, local, and foreign income tax",
			"Miscellaneous investment expenses",
			"Add lines 9a, 9b, and 9c",
			"Additional modifications",
			"Total deductions and modifications. Add lines 9d and 10",
			"Net investment income. Subtract line 11 from line 8",
			"Modified adjusted gross income",
			"Threshold based on filing status",
			"Subtract line 14 from line 13. If zero or less, enter -0-",
			"Enter the smaller of line 12 or line 15",
			"Net investment income tax for individuals. Multiply line 16 by 3.8% (0.038). Enter here and include on Schedule 2, line 8",
			"Net investment income (estates and trusts)",
			"Deductions for distributions of net investment income and deductions under section 642(c)",
			"Undistributed net investment income. Subtract line 18b from line 18a",
			"Adjusted gross income (estates and trusts)",
			"Highest tax bracket for estates and trusts for the year",
			"Subtract line 19b from line 19a. If zero or less, enter -0-",
			"Enter the smaller of line 18c or line 19c",
			"Net investment income tax for estates and trusts. Multiply line 20 by 3.8% (0.038)"
		};

		/// <summary>
		/// Positions follow the keys in order, from L1 = 0 to L21 = 32.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4a=3;
		public static readonly ushort L4b=4;
		public static readonly ushort L4c=5;
		public static readonly ushort L5a=6;
		public static readonly ushort L5b=7;
		public static readonly ushort L5c=8;
		public static readonly ushort L5d=9;
		public static readonly ushort L6=10;
		public static readonly ushort L7=11;
		public static readonly ushort L8=12;
		public static readonly ushort L9a=13;
		public static readonly ushort L9b=14;
		public static readonly ushort L9c=15;
		public static readonly ushort L9d=16;
		public static readonly ushort L10=17;
		public static readonly ushort L11=18;
		public static readonly ushort L12=19;
		public static readonly ushort L13=20;
		public static readonly ushort L14=21;
		public static readonly ushort L15=22;
		public static readonly ushort L16=23;
		public static readonly ushort L17=24;
		public static readonly ushort L18a=25;
		public static readonly ushort L18b=26;
		public static readonly ushort L18c=27;
		public static readonly ushort L19a=28;
		public static readonly ushort L19b=29;
		public static readonly ushort L19c=30;
		public static readonly ushort L20=31;
		public static readonly ushort L21=32;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 5c
		public decimal line5c
		{
			get { return (decimal)mLines[L5c].Value; }
			set { mLines[L5c].Value = value; }
		}

		// line 5d
		public decimal line5d
		{
			get { return (decimal)mLines[L5d].Value; }
			set { mLines[L5d].Value = value; }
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

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		// line 9a
		public decimal line9a
		{
			get { return (decimal)mLines[L9a].Value; }
			set { mLines[L9a].Value = value; }
		}

		// line 9b
		public decimal line9b
		{
			get { return (decimal)mLines[L9b].Value; }
			set { mLines[L9b].Value = value; }
		}

		// line 9c
		public decimal line9c
		{
			get { return (decimal)mLines[L9c].Value; }
			set { mLines[L9c].Value = value; }
		}

		// line 9d
		public decimal line9d
		{
			get { return (decimal)mLines[L9d].Value; }
			set { mLines[L9d].Value = value; }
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

		// line 18a
		public decimal line18a
		{
			get { return (decimal)mLines[L18a].Value; }
			set { mLines[L18a].Value = value; }
		}

		// line 18b
		public decimal line18b
		{
			get { return (decimal)mLines[L18b].Value; }
			set { mLines[L18b].Value = value; }
		}

		// line 18c
		public decimal line18c
		{
			get { return (decimal)mLines[L18c].Value; }
			set { mLines[L18c].Value = value; }
		}

		// line 19a
		public decimal line19a
		{
			get { return (decimal)mLines[L19a].Value; }
			set { mLines[L19a].Value = value; }
		}

		// line 19b
		public decimal line19b
		{
			get { return (decimal)mLines[L19b].Value; }
			set { mLines[L19b].Value = value; }
		}

		// line 19c
		public decimal line19c
		{
			get { return (decimal)mLines[L19c].Value; }
			set { mLines[L19c].Value = value; }
		}

		// line 20
		public decimal line20
		{
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		// line 21
		public decimal line21
		{
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}
	} // end Form8960

	/// <summary>
	/// Itemized Deductions Worksheet, which limits itemized deductions for higher incomes.
	/// </summary>
	[Serializable]
	public class ItemDedWs : CTaxForm
	{
		/// <summary>
		/// Metadata: a worksheet with FormNumber "A", shared with SchedA, ordered "26".
		/// </summary>
		public static readonly string FormId="ItemDedWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Itemized Deductions Worksheet";
		public static readonly string FormNumber="A";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="26";
		public const int LineCount=10;

		/// <summary>
		/// Ten decimal lines keyed "1" to "10", each one position below its key.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",ItemDedWs.Descr[0],Decimal.Zero),
			new FormLine("2",ItemDedWs.Descr[1],Decimal.Zero),
			new FormLine("3",ItemDedWs.Descr[2],Decimal.Zero),
			new FormLine("4",ItemDedWs.Descr[3],Decimal.Zero),
			new FormLine("5",ItemDedWs.Descr[4],Decimal.Zero),
			new FormLine("6",ItemDedWs.Descr[5],Decimal.Zero),
			new FormLine("7",ItemDedWs.Descr[6],Decimal.Zero),
			new FormLine("8",ItemDedWs.Descr[7],Decimal.Zero),
			new FormLine("9",ItemDedWs.Descr[8],Decimal.Zero),
			new FormLine("10",ItemDedWs.Descr[9],Decimal.Zero)
		};

		public ItemDedWs():base("ItemDedWs",2017){}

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

		public static string[] Descr= new string[]
		{
			"Add the amounts on Schedule A, lines 4, 7, 10, 14, 15, and 16",
			"Add the amounts on Schedule A, lines 4, 9, and 15",
			"Is the amount on line 2 less than the amount on line 1? If yes, subtract line 2 from line 1",
			"Multiply line 3 by 80% (0.80)",
			"Enter the amount from Form 1040, line 8b",
			"Enter the threshold for your filing status",
			"Is the amount on line 6 less than the amount on line 5? If yes, subtract line 6 from line 5",
			"Multiply line 7 by 3% (0.03)",
			"Enter the smaller of line 4 or line 8",
			"Total itemized deductions. Subtract line 9 from line 1. Enter the result here and on Schedule A, line 17"
		};

		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;

		// line 1
		public decimal line1
		{
			// The deductions counted here, per its text, before the limit.
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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
			// Income over the threshold. AGI of 400,000 over a threshold of, for this example,
			// 300,000 gives 100,000.
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
	} // end ItemDedWs

	/// <summary>
	/// Child Tax Credit Worksheet from Publication 972.
	/// </summary>
	[Serializable]
	public class Pub972 : CTaxForm
	{
		/// <summary>
		/// Metadata: a worksheet with FormNumber "972", ordered "17".
		/// </summary>
		public static readonly string FormId="Pub972";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Child Tax Credit Worksheet (Publication 972)";
		public static readonly string FormNumber="972";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="17";
		public const int LineCount=13;

		/// <summary>
		/// Thirteen decimal lines keyed "1" to "13", each one position below its key.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Pub972.Descr[0],Decimal.Zero),
			new FormLine("2",Pub972.Descr[1],Decimal.Zero),
			new FormLine("3",Pub972.Descr[2],Decimal.Zero),
			new FormLine("4",Pub972.Descr[3],Decimal.Zero),
			new FormLine("5",Pub972.Descr[4],Decimal.Zero),
			new FormLine("6",Pub972.Descr[5],Decimal.Zero),
			new FormLine("7",Pub972.Descr[6],Decimal.Zero),
			new FormLine("8",Pub972.Descr[7],Decimal.Zero),
			new FormLine("9",Pub972.Descr[8],Decimal.Zero),
			new FormLine("10",Pub972.Descr[9],Decimal.Zero),
			new FormLine("11",Pub972.Descr[10],Decimal.Zero),
			new FormLine("12",Pub972.Descr[11],Decimal.Zero),
			new FormLine("13",Pub972.Descr[12],Decimal.Zero)
		};

		public Pub972():base("Pub972",2017){}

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

		public static string[] Descr= new string[]
		{
			"Number of qualifying children x $1,000. Enter the result",
			"Enter the amount from Form 1040, line 8b",
			"Enter the total of any exclusion of income from Puerto Rico and any amounts from Form 2555, lines 45 and 50, and Form 4563, line 15",
			"Add lines 2 and 3. This is your modified adjusted gross income",
			"Enter the amount shown for your filing status",
			"Is the amount on line 4 more than the amount on line 5? If yes, subtract line 5 from line 4; if the result is not a multiple of $1,000, increase it to the next multiple of $1,000",
			"Multiply the amount on line 6 by 5% (0.05)",
			"Is the amount on line 1 more than the amount on line 7? If yes, subtract line 7 from line 1",
			"Enter the amount from Form 1040, line 12b",
			"Add the amounts from Schedule 3, lines 1 through 4",
			"Enter the total of line 10 and any other credits that reduce the tax first",
			"Subtract line 11 from line 9. If zero, stop; you can't take this credit",
			"Child tax credit. Enter the smaller of line 8 or line 12"
		};

		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;
		public static readonly ushort L11=10;
		public static readonly ushort L12=11;
		public static readonly ushort L13=12;

		// line 1
		public decimal line1
		{
			// The count times 1,000: two children give 2,000.
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
	} // end Pub972

	/// <summary>
	/// Social Security Benefits Worksheet for Form 1040, lines 5a and 5b.
	/// </summary>
	[Serializable]
	public class SSBeneWs : CTaxForm
	{
		/// <summary>
		/// Metadata: a worksheet under FormNumber "1040", ordered "25".
		/// </summary>
		public static readonly string FormId="SSBeneWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Social Security Benefits Worksheet";
		public static readonly string FormNumber="1040";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="25";
		public const int LineCount=18;

		/// <summary>
		/// Eighteen decimal lines keyed "1" to "18", each one position below its key.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",SSBeneWs.Descr[0],Decimal.Zero),
			new FormLine("2",SSBeneWs.Descr[1],Decimal.Zero),
			new FormLine("3",SSBeneWs.Descr[2],Decimal.Zero),
			new FormLine("4",SSBeneWs.Descr[3],Decimal.Zero),
			new FormLine("5",SSBeneWs.Descr[4],Decimal.Zero),
			new FormLine("6",SSBeneWs.Descr[5],Decimal.Zero),
			new FormLine("7",SSBeneWs.Descr[6],Decimal.Zero),
			new FormLine("8",SSBeneWs.Descr[7],Decimal.Zero),
			new FormLine("9",SSBeneWs.Descr[8],Decimal.Zero),
			new FormLine("10",SSBeneWs.Descr[9],Decimal.Zero),
			new FormLine("11",SSBeneWs.Descr[10],Decimal.Zero),
			new FormLine("12",SSBeneWs.Descr[11],Decimal.Zero),
			new FormLine("13",SSBeneWs.Descr[12],Decimal.Zero),
			new FormLine("14",SSBeneWs.Descr[13],Decimal.Zero),
			new FormLine("15",SSBeneWs.Descr[14],Decimal.Zero),
			new FormLine("16",SSBeneWs.Descr[15],Decimal.Zero),
			new FormLine("17",SSBeneWs.Descr[16],Decimal.Zero),
			new FormLine("18",SSBeneWs.Descr[17],Decimal.Zero)
		};

		public SSBeneWs():base("SSBeneWs",2017){}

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

		/// <summary>
		/// The texts compare half the benefits plus other income against two per-status amounts and
		/// tax up to 85% of benefits.
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Enter the total amount from box 5 of all your Forms SSA-1099 and RRB-1099",
			"Multiply line 1 by 50% (0.50)",
			"Combine the amounts from Form 1040, lines 1, 2b, 3b, 4b, 4d, 6, and 7a",
			"Enter the amount, if any, from Form 1040, line 2a",
			"Combine lines 2, 3, and 4",
			"Enter the total of the amounts from Schedule 1, lines 10 through 19, plus any write-in adjustments",
			"Is the amount on line 6 less than the amount on line 5? If yes, subtract line 6 from line 5",
			"If you are married filing jointly, enter $32,000; single, head of household, qualifying widow(er), or married filing separately and lived apart from your spouse all year, enter $25,000",
			"Is the amount on line 8 less than the amount on line 7? If yes, subtract line 8 from line 7",
			"Enter $12,000 if married filing jointly; $9,000 if single, head of household, qualifying widow(er), or married filing separately and lived apart from your spouse all year",
			"Subtract line 10 from line 9. If zero or less, enter -0-",
			"Enter the smaller of line 9 or line 10",
			"Enter one-half of line 12",
			"Enter the smaller of line 2 or line 13",
			"Multiply line 11 by 85% (0.85). If line 11 is zero, enter -0-",
			"Add lines 14 and 15",
			"Multiply line 1 by 85% (0.85)",
			"Taxable social security benefits. Enter the smaller of line 16 or line 17"
		};

		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;
		public static readonly ushort L11=10;
		public static readonly ushort L12=11;
		public static readonly ushort L13=12;
		public static readonly ushort L14=13;
		public static readonly ushort L15=14;
		public static readonly ushort L16=15;
		public static readonly ushort L17=16;
		public static readonly ushort L18=17;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		// line 2
		public decimal line2
		{
			// Half of the benefits: 20,000 gives 10,000.
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		// line 3
		public decimal line3
		{
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			// The first amount per status: 25,000, or 32,000 joint.
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
			// The amount above the second step: 15,000 less 9,000 gives 6,000.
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

		// line 18
		public decimal line18
		{
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}
	} // end SSBeneWs

	/// <summary>
	/// Schedule 1: additional income (Part I) and adjustments to income (Part II).
	/// </summary>
	[Serializable]
	public class Sched1 : CTaxForm
	{
		/// <summary>
		/// Metadata: Schedule 1, FormType "schedule", FormNumber "1", ordered "2" right after the
		/// return.
		/// </summary>
		public static readonly string FormId="Sched1";
		public static readonly string FormType="schedule";
		public static readonly string FormName="Additional Income and Adjustments to Income";
		public static readonly string FormNumber="1";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="2";
		public const int LineCount=22;

		/// <summary>
		/// Twenty-two decimal lines. The keys skip 2b and 18b, so each constant, L2a and L18a
		/// included, is one below its line number.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Sched1.Descr[0],Decimal.Zero),
			new FormLine("2a",Sched1.Descr[1],Decimal.Zero),
			new FormLine("3",Sched1.Descr[2],Decimal.Zero),
			new FormLine("4",Sched1.Descr[3],Decimal.Zero),
			new FormLine("5",Sched1.Descr[4],Decimal.Zero),
			new FormLine("6",Sched1.Descr[5],Decimal.Zero),
			new FormLine("7",Sched1.Descr[6],Decimal.Zero),
			new FormLine("8",Sched1.Descr[7],Decimal.Zero),
			new FormLine("9",Sched1.Descr[8],Decimal.Zero),
			new FormLine("10",Sched1.Descr[9],Decimal.Zero),
			new FormLine("11",Sched1.Descr[10],Decimal.Zero),
			new FormLine("12",Sched1.Descr[11],Decimal.Zero),
			new FormLine("13",Sched1.Descr[12],Decimal.Zero),
			new FormLine("14",Sched1.Descr[13],Decimal.Zero),
			new FormLine("15",Sched1.Descr[14],Decimal.Zero),
			new FormLine("16",Sched1.Descr[15],Decimal.Zero),
			new FormLine("17",Sched1.Descr[16],Decimal.Zero),
			new FormLine("18a",Sched1.Descr[17],Decimal.Zero),
			new FormLine("19",Sched1.Descr[18],Decimal.Zero),
			new FormLine("20",Sched1.Descr[19],Decimal.Zero),
			new FormLine("21",Sched1.Descr[20],Decimal.Zero),
			new FormLine("22",Sched1.Descr[21],Decimal.Zero)
		};

		public Sched1():base("Sched1",2017){}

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

		public static string[] Descr= new string[]
		{
			"Taxable refunds, credits, or offsets of state and local income taxes",
			"Alimony received",
			"Business income or (loss). Attach Schedule C",
			"Other gains or (losses). Attach Form 4797",
			"Rental real estate, royalties, partnerships, S corporations, trusts, etc. Attach Schedule E",
			"Farm income or (loss). Attach Schedule F",
			"Unemployment compensation",
			"Other income. List type and amount",
			"Combine lines 1 through 8. Enter here and on Form 1040, line 7a",
			"Educator expenses",
			"Certain business expenses of reservists, performing artists, and fee-basis government officials. Attach Form 2106",
			"Health savings account deduction. Attach Form 8889",
			"Moving expenses for members of the Armed Forces. Attach Form 3903",
			"Deductible part of self-employment tax. Attach Schedule SE",
			"Self-employed SEP, SIMPLE, and qualified plans",
			"Self-employed health insurance deduction",
			"Penalty on early withdrawal of savings",
			"Alimony paid",
			"IRA deduction",
			"Student loan interest deduction",
			"Tuition and fees. Attach Form 8917",
			"Add lines 10 through 21. These are your adjustments to income. Enter here and on Form 1040, line 8a"
		};

		/// <summary>
		/// L1 = 0 to L22 = 21, one below each line number.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2a=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;
		public static readonly ushort L11=10;
		public static readonly ushort L12=11;
		public static readonly ushort L13=12;
		public static readonly ushort L14=13;
		public static readonly ushort L15=14;
		public static readonly ushort L16=15;
		public static readonly ushort L17=16;
		public static readonly ushort L18a=17;
		public static readonly ushort L19=18;
		public static readonly ushort L20=19;
		public static readonly ushort L21=20;
		public static readonly ushort L22=21;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		// line 2a
		public decimal line2a
		{
			get { return (decimal)mLines[L2a].Value; }
			set { mLines[L2a].Value = value; }
		}

		// line 3
		public decimal line3
		{
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
			// The deductible part of self-employment tax.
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
			// The self-employed health insurance deduction.
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		// line 17
		public decimal line17
		{
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		// line 18a
		public decimal line18a
		{
			get { return (decimal)mLines[L18a].Value; }
			set { mLines[L18a].Value = value; }
		}

		// line 19
		public decimal line19
		{
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		// line 20
		public decimal line20
		{
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		// line 21
		public decimal line21
		{
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		// line 22
		public decimal line22
		{
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}
	} // end Sched1

	/// <summary>
	/// Schedule 2: alternative minimum tax (Part I) and other taxes (Part II).
	/// </summary>
	[Serializable]
	public class Sched2 : CTaxForm
	{
		/// <summary>
		/// Metadata: Schedule 2, a schedule under the return, ordered "3".
		/// </summary>
		public static readonly string FormId="Sched2";
		public static readonly string FormType="schedule";
		public static readonly string FormName="Additional Taxes";
		public static readonly string FormNumber="2";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="3";
		public const int LineCount=16;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Sched2.Descr[0],Decimal.Zero),
			new FormLine("2",Sched2.Descr[1],Decimal.Zero),
			new FormLine("3",Sched2.Descr[2],Decimal.Zero),
			new FormLine("4",Sched2.Descr[3],Decimal.Zero),
			new FormLine("5",Sched2.Descr[4],Decimal.Zero),
			new FormLine("5a",Sched2.Descr[5],false),
			new FormLine("5b",Sched2.Descr[6],false),
			new FormLine("6",Sched2.Descr[7],Decimal.Zero),
			new FormLine("7a",Sched2.Descr[8],Decimal.Zero),
			new FormLine("7b",Sched2.Descr[9],Decimal.Zero),
			new FormLine("8",Sched2.Descr[10],Decimal.Zero),
			new FormLine("8a",Sched2.Descr[11],false),
			new FormLine("8b",Sched2.Descr[12],false),
			new FormLine("8c",Sched2.Descr[13],false),
			new FormLine("9",Sched2.Descr[14],""),
			new FormLine("10",Sched2.Descr[15],Decimal.Zero)
		};

		public Sched2():base("Sched2",2017){}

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

		public static string[] Descr= new string[]
		{
			"Alternative minimum tax. Attach Form 6251",
			"Excess advance premium tax credit repayment. Attach Form 8962",
			"Add lines 1 and 2. Enter here and on Form 1040, line 12b",
			"Self-employment tax. Attach Schedule SE",
			"Unreported social security and Medicare tax from Form 4137 or Form 8919",
			"Form 4137",
			"Form 8919",
			"Additional tax on IRAs, other qualified retirement plans, and other tax-favored accounts. Attach Form 5329 if required",
			"Household employment taxes. Attach Schedule H",
			"Repayment of first-time homebuyer credit from Form 5405. Attach Form 5405 if required",
			"Taxes from Form 8959, Form 8960, or instructions",
			"Form 8959",
			"Form 8960",
			"Instructions; enter code(s)",
			"Section 965 net tax liability installment from Form 965-A",
			"Add lines 4 through 8. These are your total other taxes. Enter here and on Form 1040, line 15"
		};

		/// <summary>
		/// Positions in key order; the boxes take their own slots, so L6 is 7 and L10 is 15.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L5a=5;
		public static readonly ushort L5b=6;
		public static readonly ushort L6=7;
		public static readonly ushort L7a=8;
		public static readonly ushort L7b=9;
		public static readonly ushort L8=10;
		public static readonly ushort L8a=11;
		public static readonly ushort L8b=12;
		public static readonly ushort L8c=13;
		public static readonly ushort L9=14;
		public static readonly ushort L10=15;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			// Self-employment tax.
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			// An amount; the 5a and 5b boxes beside it mark its source.
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		// line 5a
		public bool line5a
		{
			get { return (bool)mLines[L5a].Value; }
			set { mLines[L5a].Value = value; }
		}

		// line 5b
		public bool line5b
		{
			get { return (bool)mLines[L5b].Value; }
			set { mLines[L5b].Value = value; }
		}

		// line 6
		public decimal line6
		{
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		// line 7a
		public decimal line7a
		{
			get { return (decimal)mLines[L7a].Value; }
			set { mLines[L7a].Value = value; }
		}

		// line 7b
		public decimal line7b
		{
			get { return (decimal)mLines[L7b].Value; }
			set { mLines[L7b].Value = value; }
		}

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		// line 8a
		public bool line8a
		{
			get { return (bool)mLines[L8a].Value; }
			set { mLines[L8a].Value = value; }
		}

		// line 8b
		public bool line8b
		{
			get { return (bool)mLines[L8b].Value; }
			set { mLines[L8b].Value = value; }
		}

		// line 8c
		public bool line8c
		{
			get { return (bool)mLines[L8c].Value; }
			set { mLines[L8c].Value = value; }
		}

		// line 9
		public string line9
		{
			// Holds text, seeded empty, and is cast to string.
			get { return (string)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		// line 10
		public decimal line10
		{
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
	} // end Sched2

	/// <summary>
	/// Schedule 3: nonrefundable credits (Part I) and other payments and refundable credits (Part II).
	/// </summary>
	[Serializable]
	public class Sched3 : CTaxForm
	{
		/// <summary>
		/// Metadata: Schedule 3, ordered "4".
		/// </summary>
		public static readonly string FormId="Sched3";
		public static readonly string FormType="schedule";
		public static readonly string FormName="Additional Credits and Payments";
		public static readonly string FormNumber="3";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="4";
		public const int LineCount=21;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Sched3.Descr[0],Decimal.Zero),
			new FormLine("2",Sched3.Descr[1],Decimal.Zero),
			new FormLine("3",Sched3.Descr[2],Decimal.Zero),
			new FormLine("4",Sched3.Descr[3],Decimal.Zero),
			new FormLine("5",Sched3.Descr[4],Decimal.Zero),
			new FormLine("6",Sched3.Descr[5],Decimal.Zero),
			new FormLine("6a",Sched3.Descr[6],false),
			new FormLine("6b",Sched3.Descr[7],false),
			new FormLine("6c",Sched3.Descr[8],""),
			new FormLine("7",Sched3.Descr[9],Decimal.Zero),
			new FormLine("8",Sched3.Descr[10],Decimal.Zero),
			new FormLine("9",Sched3.Descr[11],Decimal.Zero),
			new FormLine("10",Sched3.Descr[12],Decimal.Zero),
			new FormLine("11",Sched3.Descr[13],Decimal.Zero),
			new FormLine("12",Sched3.Descr[14],Decimal.Zero),
			new FormLine("13",Sched3.Descr[15],Decimal.Zero),
			new FormLine("13a",Sched3.Descr[16],false),
			new FormLine("13b",Sched3.Descr[17],false),
			new FormLine("13c",Sched3.Descr[18],false),
			new FormLine("13d",Sched3.Descr[19],""),
			new FormLine("14",Sched3.Descr[20],Decimal.Zero)
		};

		public Sched3():base("Sched3",2017){}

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

		public static string[] Descr= new string[]
		{
			"Foreign tax credit. Attach Form 1116 if required",
			"Credit for child and dependent care expenses. Attach Form 2441",
			"Education credits from Form 8863, line 19",
			"Retirement savings contributions credit. Attach Form 8880",
			"Residential energy credit. Attach Form 5695",
			"Other credits from Form 3800, Form 8801, or other",
			"Form 3800",
			"Form 8801",
			"Other form",
			"Add lines 1 through 6. Enter here and include on Form 1040, line 13b",
			"2017 estimated tax payments and amount applied from 2016 return",
			"Net premium tax credit. Attach Form 8962",
			"Amount paid with request for extension to file",
			"Excess social security and tier 1 RRTA tax withheld",
			"Credit for federal tax on fuels. Attach Form 4136",
			"Credits from Form 2439, Form 8885, or other",
			"Form 2439",
			"Reserved",
			"Form 8885",
			"Other form",
			"Add lines 8 through 13. Enter here and on Form 1040, line 18d"
		};

		/// <summary>
		/// Positions in key order, with boxes and text counted.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L6a=6;
		public static readonly ushort L6b=7;
		public static readonly ushort L6c=8;
		public static readonly ushort L7=9;
		public static readonly ushort L8=10;
		public static readonly ushort L9=11;
		public static readonly ushort L10=12;
		public static readonly ushort L11=13;
		public static readonly ushort L12=14;
		public static readonly ushort L13=15;
		public static readonly ushort L13a=16;
		public static readonly ushort L13b=17;
		public static readonly ushort L13c=18;
		public static readonly ushort L13d=19;
		public static readonly ushort L14=20;

		// line 1
		public decimal line1
		{
			// The foreign tax credit.
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		// line 6
		public decimal line6
		{
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		// line 6a
		public bool line6a
		{
			get { return (bool)mLines[L6a].Value; }
			set { mLines[L6a].Value = value; }
		}

		// line 6b
		public bool line6b
		{
			get { return (bool)mLines[L6b].Value; }
			set { mLines[L6b].Value = value; }
		}

		// line 6c
		public string line6c
		{
			// Text seeded empty, cast to string.
			get { return (string)mLines[L6c].Value; }
			set { mLines[L6c].Value = value; }
		}

		// line 7
		public decimal line7
		{
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		// line 8
		public decimal line8
		{
			// Estimated payments.
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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

		// line 13a
		public bool line13a
		{
			get { return (bool)mLines[L13a].Value; }
			set { mLines[L13a].Value = value; }
		}

		// line 13b
		public bool line13b
		{
			get { return (bool)mLines[L13b].Value; }
			set { mLines[L13b].Value = value; }
		}

		// line 13c
		public bool line13c
		{
			get { return (bool)mLines[L13c].Value; }
			set { mLines[L13c].Value = value; }
		}

		// line 13d
		public string line13d
		{
			get { return (string)mLines[L13d].Value; }
			set { mLines[L13d].Value = value; }
		}

		// line 14
		public decimal line14
		{
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}
	} // end Sched3

	/// <summary>
	/// Schedule A, itemized deductions: medical, taxes, interest, gifts to charity and other deductions.
	/// </summary>
	[Serializable]
	public class SchedA : CTaxForm
	{
		/// <summary>
		/// Metadata: Schedule A, ordered "5". FormNumber "A" is shared with ItemDedWs.
		/// </summary>
		public static readonly string FormId="SchedA";
		public static readonly string FormType="schedule";
		public static readonly string FormName="Itemized Deductions";
		public static readonly string FormNumber="A";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="5";
		public const int LineCount=26;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",SchedA.Descr[0],Decimal.Zero),
			new FormLine("2",SchedA.Descr[1],Decimal.Zero),
			new FormLine("3",SchedA.Descr[2],Decimal.Zero),
			new FormLine("4",SchedA.Descr[3],Decimal.Zero),
			new FormLine("5a",SchedA.Descr[4],Decimal.Zero),
			new FormLine("5b",SchedA.Descr[5],Decimal.Zero),
			new FormLine("5c",SchedA.Descr[6],Decimal.Zero),
			new FormLine("5d",SchedA.Descr[7],Decimal.Zero),
			new FormLine("5e",SchedA.Descr[8],Decimal.Zero),
			new FormLine("6",SchedA.Descr[9],Decimal.Zero),
			new FormLine("7",SchedA.Descr[10],Decimal.Zero),
			new FormLine("8a",SchedA.Descr[11],Decimal.Zero),
			new FormLine("8b",SchedA.Descr[12],Decimal.Zero),
			new FormLine("8c",SchedA.Descr[13],Decimal.Zero),
			new FormLine("8d",SchedA.Descr[14],Decimal.Zero),
			new FormLine("8e",SchedA.Descr[15],Decimal.Zero),
			new FormLine("9",SchedA.Descr[16],Decimal.Zero),
			new FormLine("10",SchedA.Descr[17],Decimal.Zero),
			new FormLine("11",SchedA.Descr[18],Decimal.Zero),
			new FormLine("12",SchedA.Descr[19],Decimal.Zero),
			new FormLine("13",SchedA.Descr[20],Decimal.Zero),
			new FormLine("14",SchedA.Descr[21],Decimal.Zero),
			new FormLine("15",SchedA.Descr[22],Decimal.Zero),
			new FormLine("16",SchedA.Descr[23],Decimal.Zero),
			new FormLine("17",SchedA.Descr[24],Decimal.Zero),
			new FormLine("18",SchedA.Descr[25],false)
		};

		public SchedA():base("SchedA",2017){}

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

		/// <summary>
		/// Medical (1 to 4), taxes (5a to 7), interest (8a to 10), gifts (11 to 14), other lines
		/// (15, 16), the total (17) and the election (18).
		/// </summary>
		public static string[] Descr= new string[]
		{
			"Medical and dental expenses",
			"Enter amount from Form 1040, line 8b",
			"Multiply line 2 by 7.5% (0.075)",
			"Subtract line 3 from line 1. If line 3 is more than line 1, enter -0-",
			"State and local income taxes or general sales taxes",
			"State and local real estate taxes",
			"State and local personal property taxes",
			"Add lines 5a through 5c",
			"Enter the smaller of line 5d or $10,000 ($5,000 if married filing separately)",
			"Other taxes. List type and amount",
			"Add lines 5e and 6",
			"Home mortgage interest and points reported to you on Form 1098",
			"Home mortgage interest not reported to you on Form 1098",
			"Points not reported to you on Form 1098",
			"Mortgage insurance premiums",
			"Add lines 8a through 8d",
			"Investment interest. Attach Form 4952 if required",
			"Add lines 8e and 9",
			"Gifts by cash or check",
			"Other than by cash or check",
			"Carryover from prior year",
			"Add lines 11 through 13",
			"Casualty and theft loss(es) from a federally declared disaster. Attach Form 4684",
			"Other itemized deductions. List type and amount",
			"Add the amounts in the far right column for lines 4 through 16. Also enter this amount on Form 1040, line 9",
			"If you elect to itemize deductions even though they are less than your standard deduction, check this box"
		};

		/// <summary>
		/// Positions in key order, L1 = 0 to L18 = 25.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5a=4;
		public static readonly ushort L5b=5;
		public static readonly ushort L5c=6;
		public static readonly ushort L5d=7;
		public static readonly ushort L5e=8;
		public static readonly ushort L6=9;
		public static readonly ushort L7=10;
		public static readonly ushort L8a=11;
		public static readonly ushort L8b=12;
		public static readonly ushort L8c=13;
		public static readonly ushort L8d=14;
		public static readonly ushort L8e=15;
		public static readonly ushort L9=16;
		public static readonly ushort L10=17;
		public static readonly ushort L11=18;
		public static readonly ushort L12=19;
		public static readonly ushort L13=20;
		public static readonly ushort L14=21;
		public static readonly ushort L15=22;
		public static readonly ushort L16=23;
		public static readonly ushort L17=24;
		public static readonly ushort L18=25;

		// line 1
		public decimal line1
		{
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		// line 2
		public decimal line2
		{
			// Income for the medical floor.
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		// line 3
		public decimal line3
		{
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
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

		// line 5c
		public decimal line5c
		{
			get { return (decimal)mLines[L5c].Value; }
			set { mLines[L5c].Value = value; }
		}

		// line 5d
		public decimal line5d
		{
			get { return (decimal)mLines[L5d].Value; }
			set { mLines[L5d].Value = value; }
		}

		// line 5e
		public decimal line5e
		{
			get { return (decimal)mLines[L5e].Value; }
			set { mLines[L5e].Value = value; }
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

		// line 8e
		public decimal line8e
		{
			get { return (decimal)mLines[L8e].Value; }
			set { mLines[L8e].Value = value; }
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

		// line 18
		public bool line18
		{
			// The election box; false is both the seed and "not elected".
			get { return (bool)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}
	} // end SchedA

	/// <summary>
	/// Schedule D, capital gains and losses.
	/// </summary>
	[Serializable]
	public class SchedD : CTaxForm
	{
		/// <summary>
		/// Metadata: Schedule D, ordered "9" ahead of its tax worksheet at "10".
		/// </summary>
		public static readonly string FormId="SchedD";
		public static readonly string FormType="schedule";
		public static readonly string FormName="Capital Gains and Losses";
		public static readonly string FormNumber="D";
		public static readonly string FormDescr="";
		public static readonly string FormParent="1040";
		public static readonly string CollationOrder="9";
		public const int LineCount=16;

		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1a",SchedD.Descr[0],Decimal.Zero),
			new FormLine("5",SchedD.Descr[1],Decimal.Zero),
			new FormLine("6",SchedD.Descr[2],Decimal.Zero),
			new FormLine("7",SchedD.Descr[3],Decimal.Zero),
			new FormLine("8a",SchedD.Descr[4],Decimal.Zero),
			new FormLine("12",SchedD.Descr[5],Decimal.Zero),
			new FormLine("13",SchedD.Descr[6],Decimal.Zero),
			new FormLine("14",SchedD.Descr[7],Decimal.Zero),
			new FormLine("15",SchedD.Descr[8],Decimal.Zero),
			new FormLine("16",SchedD.Descr[9],Decimal.Zero),
			new FormLine("17",SchedD.Descr[10],false),
			new FormLine("18",SchedD.Descr[11],Decimal.Zero),
			new FormLine("19",SchedD.Descr[12],Decimal.Zero),
			new FormLine("20",SchedD.Descr[13],false),
			new FormLine("21",SchedD.Descr[14],Decimal.Zero),
			new FormLine("22",SchedD.Descr[15],false)
		};

		public SchedD():base("SchedD",2017){}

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

		public static string[] Descr= new string[]
		{
			"Short-term totals for all transactions reported on Form 1099-B for which basis was reported to the IRS and for which you have no adjustments",
			"Net short-term gain or (loss) from partnerships, S corporations, estates, and trusts from Schedule(s) K-1",
			"Short-term capital loss carryover. Enter the amount, if any, from line 8 of your Capital Loss Carryover Worksheet",
			"Net short-term capital gain or (loss). Combine lines 1a through 6",
			"Long-term totals for all transactions reported on Form 1099-B for which basis was reported to the IRS and for which you have no adjustments",
			"Net long-term gain or (loss) from partnerships, S corporations, estates, and trusts from Schedule(s) K-1",
			"Capital gain distributions",
			"Long-term capital loss carryover. Enter the amount, if any, from line 13 of your Capital Loss Carryover Worksheet",
			"Net long-term capital gain or (loss). Combine lines 8a through 14",
			"Combine lines 7 and 15 and enter the result",
			"Are lines 15 and 16 both gains?",
			"If you are required to complete the 28% Rate Gain Worksheet, enter the amount from line 7 of that worksheet",
			"If you are required to complete the Unrecaptured Section 1250 Gain Worksheet, enter the amount from line 18 of that worksheet",
			"Are lines 18 and 19 both zero or blank?",
			"If line 16 is a loss, enter the smaller of the loss on line 16 or ($3,000), or if married filing separately, ($1,500)",
			"Do you have qualified dividends on Form 1040, line 3a?"
		};

		/// <summary>
		/// Positions skip along with the keys: L5 is 1, L12 is 5 and L22 is 15.
		/// </summary>
		public static readonly ushort L1a=0;
		public static readonly ushort L5=1;
		public static readonly ushort L6=2;
		public static readonly ushort L7=3;
		public static readonly ushort L8a=4;
		public static readonly ushort L12=5;
		public static readonly ushort L13=6;
		public static readonly ushort L14=7;
		public static readonly ushort L15=8;
		public static readonly ushort L16=9;
		public static readonly ushort L17=10;
		public static readonly ushort L18=11;
		public static readonly ushort L19=12;
		public static readonly ushort L20=13;
		public static readonly ushort L21=14;
		public static readonly ushort L22=15;

		// line 1a
		public decimal line1a
		{
			get { return (decimal)mLines[L1a].Value; }
			set { mLines[L1a].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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
			// The net short-term result. A 3,000 gain and a 5,000 carryover loss give a 2,000
			// loss.
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		// line 8a
		public decimal line8a
		{
			get { return (decimal)mLines[L8a].Value; }
			set { mLines[L8a].Value = value; }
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
			// The net long-term result, such as a 5,000 gain.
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
		public bool line17
		{
			get { return (bool)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		// line 18
		public decimal line18
		{
			// An amount from the 28% worksheet named in its text.
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		// line 19
		public decimal line19
		{
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		// line 20
		public bool line20
		{
			get { return (bool)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		// line 21
		public decimal line21
		{
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		// line 22
		public bool line22
		{
			// Whether there are qualified dividends; false is the seed.
			get { return (bool)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}
	} // end SchedD

	/// <summary>
	/// Schedule D Tax Worksheet: tax on taxable income with capital gains taxed at the 0%, 15%, 20%, 25% and 28% rates.
	/// </summary>
	[Serializable]
	public class SchedDTaxWs : CTaxForm
	{
		/// <summary>
		/// Metadata: a worksheet with FormNumber "D", ordered "10".
		/// </summary>
		public static readonly string FormId="SchedDTaxWs";
		public static readonly string FormType="worksheet";
		public static readonly string FormName="Schedule D Tax Worksheet";
		public static readonly string FormNumber="D";
		public static readonly string FormDescr="";
		public static readonly string FormParent="";
		public static readonly string CollationOrder="10";
		public const int LineCount=47;

		/// <summary>
		/// Forty-seven decimal lines keyed "1" to "47", each one position below its key.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",SchedDTaxWs.Descr[0],Decimal.Zero),
			new FormLine("2",SchedDTaxWs.Descr[1],Decimal.Zero),
			new FormLine("3",SchedDTaxWs.Descr[2],Decimal.Zero),
			new FormLine("4",SchedDTaxWs.Descr[3],Decimal.Zero),
			new FormLine("5",SchedDTaxWs.Descr[4],Decimal.Zero),
			new FormLine("6",SchedDTaxWs.Descr[5],Decimal.Zero),
			new FormLine("7",SchedDTaxWs.Descr[6],Decimal.Zero),
			new FormLine("8",SchedDTaxWs.Descr[7],Decimal.Zero),
			new FormLine("9",SchedDTaxWs.Descr[8],Decimal.Zero),
			new FormLine("10",SchedDTaxWs.Descr[9],Decimal.Zero),
			new FormLine("11",SchedDTaxWs.Descr[10],Decimal.Zero),
			new FormLine("12",SchedDTaxWs.Descr[11],Decimal.Zero),
			new FormLine("13",SchedDTaxWs.Descr[12],Decimal.Zero),
			new FormLine("14",SchedDTaxWs.Descr[13],Decimal.Zero),
			new FormLine("15",SchedDTaxWs.Descr[14],Decimal.Zero),
			new FormLine("16",SchedDTaxWs.Descr[15],Decimal.Zero),
			new FormLine("17",SchedDTaxWs.Descr[16],Decimal.Zero),
			new FormLine("18",SchedDTaxWs.Descr[17],Decimal.Zero),
			new FormLine("19",SchedDTaxWs.Descr[18],Decimal.Zero),
			new FormLine("20",SchedDTaxWs.Descr[19],Decimal.Zero),
			new FormLine("21",SchedDTaxWs.Descr[20],Decimal.Zero),
			new FormLine("22",SchedDTaxWs.Descr[21],Decimal.Zero),
			new FormLine("23",SchedDTaxWs.Descr[22],Decimal.Zero),
			new FormLine("24",SchedDTaxWs.Descr[23],Decimal.Zero),
			new FormLine("25",SchedDTaxWs.Descr[24],Decimal.Zero),
			new FormLine("26",SchedDTaxWs.Descr[25],Decimal.Zero),
			new FormLine("27",SchedDTaxWs.Descr[26],Decimal.Zero),
			new FormLine("28",SchedDTaxWs.Descr[27],Decimal.Zero),
			new FormLine("29",SchedDTaxWs.Descr[28],Decimal.Zero),
			new FormLine("30",SchedDTaxWs.Descr[29],Decimal.Zero),
			new FormLine("31",SchedDTaxWs.Descr[30],Decimal.Zero),
			new FormLine("32",SchedDTaxWs.Descr[31],Decimal.Zero),
			new FormLine("33",SchedDTaxWs.Descr[32],Decimal.Zero),
			new FormLine("34",SchedDTaxWs.Descr[33],Decimal.Zero),
			new FormLine("35",SchedDTaxWs.Descr[34],Decimal.Zero),
			new FormLine("36",SchedDTaxWs.Descr[35],Decimal.Zero),
			new FormLine("37",SchedDTaxWs.Descr[36],Decimal.Zero),
			new FormLine("38",SchedDTaxWs.Descr[37],Decimal.Zero),
			new FormLine("39",SchedDTaxWs.Descr[38],Decimal.Zero),
			new FormLine("40",SchedDTaxWs.Descr[39],Decimal.Zero),
			new FormLine("41",SchedDTaxWs.Descr[40],Decimal.Zero),
			new FormLine("42",SchedDTaxWs.Descr[41],Decimal.Zero),
			new FormLine("43",SchedDTaxWs.Descr[42],Decimal.Zero),
			new FormLine("44",SchedDTaxWs.Descr[43],Decimal.Zero),
			new FormLine("45",SchedDTaxWs.Descr[44],Decimal.Zero),
			new FormLine("46",SchedDTaxWs.Descr[45],Decimal.Zero),
			new FormLine("47",SchedDTaxWs.Descr[46],Decimal.Zero)
		};

		public SchedDTaxWs():base("SchedDTaxWs",2017){}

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

		public static string[] Descr= new string[]
		{
			"Enter your taxable income from Form 1040, line 11b",
			"Enter your qualified dividends from Form 1040, line 3a",
			"Enter the amount from Form 4952, line 4g",
			"Enter the amount from Form 4952, line 4e",
			"Subtract line 4 from line 3. If zero or less, enter -0-",
			"Subtract line 5 from line 2. If zero or less, enter -0-",
			"Enter the smaller of line 15 or line 16 of Schedule D",
			"Enter the smaller of line 3 or line 4",
			"Subtract line 8 from line 7. If zero or less, enter -0-",
			"Add lines 6 and 9",
			"Add lines 18 and 19 of Schedule D",
			"Enter the smaller of line 9 or line 11",
			"Subtract line 12 from line 10",
			"Subtract line 13 from line 1. If zero or less, enter -0-",
			"Enter: $37,950 if single or married filing separately, $75,900 if married filing jointly or qualifying widow(er), or $50,800 if head of household",
			"Enter the smaller of line 1 or line 15",
			"Enter the smaller of line 14 or line 16",
			"Subtract line 10 from line 1. If zero or less, enter -0-",
			"Enter the smaller of line 1 or: $191,650 if single, $116,675 if married filing separately, $233,350 if married filing jointly or qualifying widow(er), or $212,500 if head of household",
			"Enter the smaller of line 14 or line 19",
			"Enter the larger of line 18 or line 20",
			"Subtract line 17 from line 16. This amount is taxed at 0%",
			"Enter the smaller of line 1 or line 13",
			"Enter the amount from line 22. If line 22 is blank, enter -0-",
			"Subtract line 24 from line 23. If zero or less, enter -0-",
			"Enter: $418,400 if single, $235,350 if married filing separately, $470,700 if married filing jointly or qualifying widow(er), or $444,550 if head of household",
			"Enter the smaller of line 1 or line 26",
			"Add lines 21 and 22",
			"Subtract line 28 from line 27. If zero or less, enter -0-",
			"Enter the smaller of line 25 or line 29",
			"Multiply line 30 by 15% (0.15)",
			"Add lines 24 and 30",
			"Subtract line 32 from line 23. If zero or less, enter -0-",
			"Multiply line 33 by 20% (0.20)",
			"Enter the smaller of line 9 above or Schedule D, line 19",
			"Add lines 10 and 21",
			"Enter the amount from line 1 above",
			"Subtract line 37 from line 36. If zero or less, enter -0-",
			"Subtract line 38 from line 35. If zero or less, enter -0-",
			"Multiply line 39 by 25% (0.25)",
			"Add lines 21, 22, 30, 33, and 39",
			"Subtract line 41 from line 1",
			"Multiply line 42 by 28% (0.28)",
			"Figure the tax on the amount on line 21, using the Tax Table or the Tax Computation Worksheet",
			"Add lines 31, 34, 40, 43, and 44",
			"Figure the tax on the amount on line 1, using the Tax Table or the Tax Computation Worksheet",
			"Tax on all taxable income. Enter the smaller of line 45 or line 46. Also include this amount on Form 1040, line 12a"
		};

		/// <summary>
		/// L1 = 0 to L47 = 46.
		/// </summary>
		public static readonly ushort L1=0;
		public static readonly ushort L2=1;
		public static readonly ushort L3=2;
		public static readonly ushort L4=3;
		public static readonly ushort L5=4;
		public static readonly ushort L6=5;
		public static readonly ushort L7=6;
		public static readonly ushort L8=7;
		public static readonly ushort L9=8;
		public static readonly ushort L10=9;
		public static readonly ushort L11=10;
		public static readonly ushort L12=11;
		public static readonly ushort L13=12;
		public static readonly ushort L14=13;
		public static readonly ushort L15=14;
		public static readonly ushort L16=15;
		public static readonly ushort L17=16;
		public static readonly ushort L18=17;
		public static readonly ushort L19=18;
		public static readonly ushort L20=19;
		public static readonly ushort L21=20;
		public static readonly ushort L22=21;
		public static readonly ushort L23=22;
		public static readonly ushort L24=23;
		public static readonly ushort L25=24;
		public static readonly ushort L26=25;
		public static readonly ushort L27=26;
		public static readonly ushort L28=27;
		public static readonly ushort L29=28;
		public static readonly ushort L30=29;
		public static readonly ushort L31=30;
		public static readonly ushort L32=31;
		public static readonly ushort L33=32;
		public static readonly ushort L34=33;
		public static readonly ushort L35=34;
		public static readonly ushort L36=35;
		public static readonly ushort L37=36;
		public static readonly ushort L38=37;
		public static readonly ushort L39=38;
		public static readonly ushort L40=39;
		public static readonly ushort L41=40;
		public static readonly ushort L42=41;
		public static readonly ushort L43=42;
		public static readonly ushort L44=43;
		public static readonly ushort L45=44;
		public static readonly ushort L46=45;
		public static readonly ushort L47=46;

		// line 1
		public decimal line1
		{
			// Taxable income, the base for every later line.
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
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

		// line 4
		public decimal line4
		{
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		// line 5
		public decimal line5
		{
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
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

		// line 8
		public decimal line8
		{
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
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
			// With taxable income of 100,000, qualified dividends of 4,000 and no Form 4952
			// amounts, line6 is 4,000. A 6,000 Schedule D gain makes line9 6,000 and line10
			// 10,000.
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

		// line 18
		public decimal line18
		{
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		// line 19
		public decimal line19
		{
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		// line 20
		public decimal line20
		{
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		// line 21
		public decimal line21
		{
			// For a single filer: line18 90,000, line19 min(100,000, 191,650) = 100,000 and line20
			// 90,000, so line21 is the larger, 90,000.
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		// line 22
		public decimal line22
		{
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		// line 23
		public decimal line23
		{
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		// line 24
		public decimal line24
		{
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		// line 25
		public decimal line25
		{
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		// line 26
		public decimal line26
		{
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}

		// line 27
		public decimal line27
		{
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}

		// line 28
		public decimal line28
		{
			get { return (decimal)mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}

		// line 29
		public decimal line29
		{
			get { return (decimal)mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}

		// line 30
		public decimal line30
		{
			// Continuing: line23 10,000, line24 0, line25 10,000, line27 100,000, line28 90,000
			// and line29 10,000, so line30 is 10,000.
			get { return (decimal)mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}

		// line 31
		public decimal line31
		{
			get { return (decimal)mLines[L31].Value; }
			set { mLines[L31].Value = value; }
		}

		// line 32
		public decimal line32
		{
			get { return (decimal)mLines[L32].Value; }
			set { mLines[L32].Value = value; }
		}

		// line 33
		public decimal line33
		{
			get { return (decimal)mLines[L33].Value; }
			set { mLines[L33].Value = value; }
		}

		// line 34
		public decimal line34
		{
			get { return (decimal)mLines[L34].Value; }
			set { mLines[L34].Value = value; }
		}

		// line 35
		public decimal line35
		{
			get { return (decimal)mLines[L35].Value; }
			set { mLines[L35].Value = value; }
		}

		// line 36
		public decimal line36
		{
			get { return (decimal)mLines[L36].Value; }
			set { mLines[L36].Value = value; }
		}

		// line 37
		public decimal line37
		{
			get { return (decimal)mLines[L37].Value; }
			set { mLines[L37].Value = value; }
		}

		// line 38
		public decimal line38
		{
			get { return (decimal)mLines[L38].Value; }
			set { mLines[L38].Value = value; }
		}

		// line 39
		public decimal line39
		{
			get { return (decimal)mLines[L39].Value; }
			set { mLines[L39].Value = value; }
		}

		// line 40
		public decimal line40
		{
			get { return (decimal)mLines[L40].Value; }
			set { mLines[L40].Value = value; }
		}

		// line 41
		public decimal line41
		{
			get { return (decimal)mLines[L41].Value; }
			set { mLines[L41].Value = value; }
		}

		// line 42
		public decimal line42
		{
			get { return (decimal)mLines[L42].Value; }
			set { mLines[L42].Value = value; }
		}

		// line 43
		public decimal line43
		{
			get { return (decimal)mLines[L43].Value; }
			set { mLines[L43].Value = value; }
		}

		// line 44
		public decimal line44
		{
			get { return (decimal)mLines[L44].Value; }
			set { mLines[L44].Value = value; }
		}

		// line 45
		public decimal line45
		{
			get { return (decimal)mLines[L45].Value; }
			set { mLines[L45].Value = value; }
		}

		// line 46
		public decimal line46
		{
			get { return (decimal)mLines[L46].Value; }
			set { mLines[L46].Value = value; }
		}

		// line 47
		public decimal line47
		{
			get { return (decimal)mLines[L47].Value; }
			set { mLines[L47].Value = value; }
		}
	} // end SchedDTaxWs
} // end namespace west.tax.us.y2017

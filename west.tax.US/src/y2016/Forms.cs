/*
 * Defines the year's forms and worksheets as classes that store their printed lines and compute
 * nothing. Every total, limit, rounding and "enter -0-" rule must be applied by whoever writes the
 * values. Each class pairs a FormLine array with one index constant per line and a Descr array
 * whose entries are read when the array is built. It also carries FormId, FormType and FormName
 * strings behind the Lines, Name, Type and Id overrides of CTaxForm. Each typed accessor casts to
 * the type its line was seeded with: decimal zero, false, or int zero. Where printed labels skip
 * numbers or carry letters, the index constants drift from the line numbers, so callers must go
 * through the constants rather than the labels.
 */
using System;
using west.tax;

namespace west.tax.us.y2016
{
	/// <summary>
	/// AMT Exemption Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class AMTexemptionWS : CTaxForm
	{
		/// <summary>
		/// LineCount fixes the size of mLines, and C# rejects an array initializer with a different
		/// count. Adding a line therefore means raising this and adding a FormLine, an index
		/// constant and a Descr entry together. As a const, its value is compiled into any caller
		/// that reads it.
		/// </summary>
		public const int LineCount = 6;

		/// <summary>
		/// FormId is the same text passed to the base constructor below and is what Id returns. The
		/// literal and this field are written separately, so a rename must change both.
		/// </summary>
		public static readonly string FormId = "AMTexemptionWS";
		/// <summary>
		/// FormType marks this class as a worksheet, and Type returns it for every instance.
		/// </summary>
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "AMT Exemption Worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Every line is seeded with decimal zero, so all six accessors read decimals. Descr is
		/// static and therefore filled before this instance initializer reads its entries.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
		};

		/// <summary>
		/// Each constant is a position in mLines, one below its printed number because the labels
		/// run 1 through 6 with no gaps; L6 is 5.
		/// </summary>
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;

		/// <summary>
		/// Descr is public, static and not readonly. Each //(n) tag gives the mLines position that
		/// text goes to. mLines reads the entries once per instance, so a later change to Descr
		/// reaches only instances built afterwards.
		/// </summary>
		public static string[] Descr = new string[] {
			"Enter the exemption amount for your filing status",//(0)
			"Enter your alternative minimum taxable income (Form 6251, line 28)",//(1)
			"Enter the phase-out threshold for your filing status",//(2)
			"Subtract line 3 from line 2. If zero or less, enter -0-",//(3)
			"Multiply line 4 by 25% (.25)",//(4)
			"Subtract line 5 from line 1. If zero or less, enter -0-",//(5)
		};

		/// <summary>
		/// Instance field initializers run before the base constructor in C#, so mLines is already
		/// filled when CTaxForm's constructor runs with the id literal and 2016.
		/// </summary>
		public AMTexemptionWS() : base("AMTexemptionWS", 2016) { }

		/// <summary>
		/// Lines returns the live array, not a copy, so a write through Lines changes the value the
		/// typed accessor reads.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		/// <summary>
		/// Name, Type and Id return the static strings, so every instance reports the same text.
		/// </summary>
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
	}

	/// <summary>
	/// Personal Allowances Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class AllowancesWs : CTaxForm
	{
		/// <summary>
		/// The worksheet has eight lettered lines, A through H, so the size is 8 and no line is
		/// numbered.
		/// </summary>
		public const int LineCount = 8;

		/// <summary>
		/// FormId matches the literal given to the base constructor, and Id returns it.
		/// </summary>
		public static readonly string FormId = "AllowancesWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Personal Allowances Worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Lines are seeded with int 0 rather than decimal because they hold counts, and each
		/// accessor casts to int to match.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("A", Descr[0], 0),
			new FormLine("B", Descr[1], 0),
			new FormLine("C", Descr[2], 0),
			new FormLine("D", Descr[3], 0),
			new FormLine("E", Descr[4], 0),
			new FormLine("F", Descr[5], 0),
			new FormLine("G", Descr[6], 0),
			new FormLine("H", Descr[7], 0),
		};

		/// <summary>
		/// The constants follow the letters in order: LA is 0 and LH is 7.
		/// </summary>
		public static readonly ushort LA = 0;
		public static readonly ushort LB = 1;
		public static readonly ushort LC = 2;
		public static readonly ushort LD = 3;
		public static readonly ushort LE = 4;
		public static readonly ushort LF = 5;
		public static readonly ushort LG = 6;
		public static readonly ushort LH = 7;

		/// <summary>
		/// Each entry is the question printed on one lettered line, in the same order as mLines.
		/// Descr[6] belongs to line G.
		/// </summary>
		public static string[] Descr = new string[] {
			"Enter \"1\" for yourself if no one else can claim you as a dependent",//(0)
			"Enter \"1\" if you are single with only one job, or married with one working spouse",//(1)
			"Enter \"1\" for your spouse",//(2)
			"Enter number of dependents (other than your spouse or yourself) you will claim",//(3)
			"Enter \"1\" if you will file as head of household",//(4)
			"Enter \"1\" if you have at least $2,000 of child or dependent care expenses",//(5)
			"Child Tax Credit",//(6)
			"Add lines A through G and enter the total",//(7)
		};

		/// <summary>
		/// mLines is built before this base call runs, as with every form in this file.
		/// </summary>
		public AllowancesWs() : base("AllowancesWs", 2016) { }

		/// <summary>
		/// Lines hands out the same array that the int accessors use.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		/// <summary>
		/// Line A is 1 or 0 per its Descr text. The int setter accepts any value, so the caller
		/// keeps it to those two.
		/// </summary>
		public int lineA {
			get { return (int)mLines[LA].Value; }
			set { mLines[LA].Value = value; }
		}

		/// <summary>
		/// Line B is likewise a 0 or 1 entry decided by the caller.
		/// </summary>
		public int lineB {
			get { return (int)mLines[LB].Value; }
			set { mLines[LB].Value = value; }
		}

		/// <summary>
		/// Line C is 1 when the spouse is counted, otherwise 0.
		/// </summary>
		public int lineC {
			get { return (int)mLines[LC].Value; }
			set { mLines[LC].Value = value; }
		}

		/// <summary>
		/// Line D is a count of dependents, not a flag, so values above 1 are expected here.
		/// </summary>
		public int lineD {
			get { return (int)mLines[LD].Value; }
			set { mLines[LD].Value = value; }
		}

		/// <summary>
		/// Line E is 1 only when the filer will use head of household status.
		/// </summary>
		public int lineE {
			get { return (int)mLines[LE].Value; }
			set { mLines[LE].Value = value; }
		}

		/// <summary>
		/// Line F is 1 when care expenses reach the amount in its Descr text.
		/// </summary>
		public int lineF {
			get { return (int)mLines[LF].Value; }
			set { mLines[LF].Value = value; }
		}

		/// <summary>
		/// Line G holds the child tax credit allowances as an int count.
		/// </summary>
		public int lineG {
			get { return (int)mLines[LG].Value; }
			set { mLines[LG].Value = value; }
		}

		/// <summary>
		/// Line H is the total of A through G, written by the caller; A 1, B 1, D 2 and the rest 0
		/// give 4. It is not refreshed when those lines change later.
		/// </summary>
		public int lineH {
			get { return (int)mLines[LH].Value; }
			set { mLines[LH].Value = value; }
		}
	}

	/// <summary>
	/// Child Tax Credit Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class CtcWs : CTaxForm
	{
		/// <summary>
		/// Ten lines numbered 1 to 10 without gaps, so each index constant is its line number minus
		/// one.
		/// </summary>
		public const int LineCount = 10;

		/// <summary>
		/// FormId and the literal passed to the base constructor carry the same text.
		/// </summary>
		public static readonly string FormId = "CtcWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Child Tax Credit Worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All ten lines start at decimal zero and read back as decimal.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
		};

		/// <summary>
		/// L10 is 9; the two-digit label needs no other shift.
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

		/// <summary>
		/// Each entry is read by position when mLines is built, and its //(n) tag is that position.
		/// </summary>
		public static string[] Descr = new string[] {
			"Number of qualifying children multiplied by $1,000",//(0)
			"Enter the amount from Form 1040, line 38",//(1)
			"Enter the phase-out threshold for your filing status",//(2)
			"Is line 2 more than line 3? Subtract line 3 from line 2 and round up to the next $1,000",//(3)
			"Multiply the amount on line 4 by 5% (.05)",//(4)
			"Is the amount on line 1 more than the amount on line 5? Subtract line 5 from line 1",//(5)
			"Enter the amount from Form 1040, line 47 (tax)",//(6)
			"Add the credits that come before the child tax credit on Form 1040",//(7)
			"Subtract line 8 from line 7",//(8)
			"Child tax credit. Enter the smaller of line 6 or line 9",//(9)
		};

		/// <summary>
		/// The base receives the id literal and 2016 after mLines exists.
		/// </summary>
		public CtcWs() : base("CtcWs", 2016) { }

		/// <summary>
		/// Lines exposes the array itself, so edits through it and through line1 to line10 land in
		/// the same place.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
	}

	/// <summary>
	/// Deductions and Adjustments Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class DedAndAdjWs : CTaxForm
	{
		/// <summary>
		/// Ten lines numbered without gaps, so each index is the line number minus one.
		/// </summary>
		public const int LineCount = 10;

		/// <summary>
		/// FormId is also the literal handed to the base constructor.
		/// </summary>
		public static readonly string FormId = "DedAndAdjWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Deductions and Adjustments Worksheet";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
		};

		/// <summary>
		/// L1 is 0 through L10 at 9.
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
			"Enter an estimate of your itemized deductions",//(0)
			"Enter the standard deduction for your filing status",//(1)
			"Subtract line 2 from line 1. If zero or less, enter -0-",//(2)
			"Enter an estimate of your adjustments to income",//(3)
			"Add lines 3 and 4",//(4)
			"Enter an estimate of your nonwage income",//(5)
			"Subtract line 6 from line 5. If zero or less, enter -0-",//(6)
			"Divide the amount on line 7 by the allowance amount and drop any fraction",//(7)
			"Enter the number from the Personal Allowances Worksheet, line H",//(8)
			"Add lines 8 and 9 and enter the total",//(9)
		};

		/// <summary>
		/// mLines is filled before the base constructor runs.
		/// </summary>
		public DedAndAdjWs() : base("DedAndAdjWs", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
	}

	/// <summary>
	/// Qualified Dividends and Capital Gain Tax Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class DivCgWs : CTaxForm
	{
		/// <summary>
		/// Twenty-seven lines numbered without gaps, so L27 is 26.
		/// </summary>
		public const int LineCount = 27;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "DivCgWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Qualified Dividends and Capital Gain Tax Worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Every line starts at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
			new FormLine("14", Descr[13], decimal.Zero),
			new FormLine("15", Descr[14], decimal.Zero),
			new FormLine("16", Descr[15], decimal.Zero),
			new FormLine("17", Descr[16], decimal.Zero),
			new FormLine("18", Descr[17], decimal.Zero),
			new FormLine("19", Descr[18], decimal.Zero),
			new FormLine("20", Descr[19], decimal.Zero),
			new FormLine("21", Descr[20], decimal.Zero),
			new FormLine("22", Descr[21], decimal.Zero),
			new FormLine("23", Descr[22], decimal.Zero),
			new FormLine("24", Descr[23], decimal.Zero),
			new FormLine("25", Descr[24], decimal.Zero),
			new FormLine("26", Descr[25], decimal.Zero),
			new FormLine("27", Descr[26], decimal.Zero),
		};

		/// <summary>
		/// Each constant is its line number minus one.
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
		public static readonly ushort L12 = 11;
		public static readonly ushort L13 = 12;
		public static readonly ushort L14 = 13;
		public static readonly ushort L15 = 14;
		public static readonly ushort L16 = 15;
		public static readonly ushort L17 = 16;
		public static readonly ushort L18 = 17;
		public static readonly ushort L19 = 18;
		public static readonly ushort L20 = 19;
		public static readonly ushort L21 = 20;
		public static readonly ushort L22 = 21;
		public static readonly ushort L23 = 22;
		public static readonly ushort L24 = 23;
		public static readonly ushort L25 = 24;
		public static readonly ushort L26 = 25;
		public static readonly ushort L27 = 26;

		public static string[] Descr = new string[] {
			"Enter the amount from Form 1040, line 43",//(0)
			"Enter the amount from Form 1040, line 9b",//(1)
			"Enter the smaller of Schedule D line 15 or 16, or Form 1040 line 13",//(2)
			"Add lines 2 and 3",//(3)
			"If filing Form 4952, enter any amount from line 4g of that form",//(4)
			"Subtract line 5 from line 4. If zero or less, enter -0-",//(5)
			"Subtract line 6 from line 1. If zero or less, enter -0-",//(6)
			"Enter the top of the 0% bracket for your filing status",//(7)
			"Enter the smaller of line 1 or line 8",//(8)
			"Enter the smaller of line 7 or line 9",//(9)
			"Subtract line 10 from line 9. This amount is taxed at 0%",//(10)
			"Enter the smaller of line 1 or line 6",//(11)
			"Enter the amount from line 11",//(12)
			"Subtract line 13 from line 12",//(13)
			"Enter the top of the 15% rate for your filing status",//(14)
			"Enter the smaller of line 1 or line 15",//(15)
			"Add lines 7 and 11",//(16)
			"Subtract line 17 from line 16. If zero or less, enter -0-",//(17)
			"Enter the smaller of line 14 or line 18",//(18)
			"Multiply line 19 by 15% (.15)",//(19)
			"Add lines 11 and 19",//(20)
			"Subtract line 21 from line 12",//(21)
			"Multiply line 22 by 20% (.20)",//(22)
			"Figure the tax on the amount on line 7",//(23)
			"Add lines 20, 23, and 24",//(24)
			"Figure the tax on the amount on line 1",//(25)
			"Tax on all taxable income. Enter the smaller of line 25 or line 26",//(26)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public DivCgWs() : base("DivCgWs", 2016) { }

		/// <summary>
		/// Lines is the same array the accessors read and write.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public decimal line20 {
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public decimal line22 {
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		public decimal line23 {
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		public decimal line24 {
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		public decimal line25 {
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		public decimal line26 {
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}

		public decimal line27 {
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}
	}

	/// <summary>
	/// Earned Income Credit Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class EicQualWs : CTaxForm
	{
		/// <summary>
		/// Twenty-two entries with labels of the form step-question, such as 1-3 or 5-1-9. The
		/// constants therefore use underscores and follow no single numbering.
		/// </summary>
		public const int LineCount = 22;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "EicQualWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Earned Income Credit Worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Questions are seeded false and read as bool. Only 2-1 and 5-1-9 hold amounts and are
		/// seeded with decimal zero. A question never written reads false, the same as an answer of
		/// no.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1-1", Descr[0], false),
			new FormLine("1-2", Descr[1], false),
			new FormLine("1-3", Descr[2], false),
			new FormLine("1-4", Descr[3], false),
			new FormLine("1-5", Descr[4], false),
			new FormLine("2-1", Descr[5], decimal.Zero),
			new FormLine("2-2", Descr[6], false),
			new FormLine("2-3", Descr[7], false),
			new FormLine("2-4", Descr[8], false),
			new FormLine("3-1", Descr[9], false),
			new FormLine("3-2", Descr[10], false),
			new FormLine("4-1", Descr[11], false),
			new FormLine("4-2", Descr[12], false),
			new FormLine("4-3", Descr[13], false),
			new FormLine("4-4", Descr[14], false),
			new FormLine("4-5", Descr[15], false),
			new FormLine("4-6", Descr[16], false),
			new FormLine("5-1", Descr[17], false),
			new FormLine("5-1-9", Descr[18], decimal.Zero),
			new FormLine("5-2", Descr[19], false),
			new FormLine("5-3", Descr[20], false),
			new FormLine("6-1", Descr[21], false),
		};

		/// <summary>
		/// Positions run through the steps in order. Step 2 starts at L2_1 = 5, and L5_1_9 = 18
		/// sits between 5-1 and 5-2.
		/// </summary>
		public static readonly ushort L1_1 = 0;
		public static readonly ushort L1_2 = 1;
		public static readonly ushort L1_3 = 2;
		public static readonly ushort L1_4 = 3;
		public static readonly ushort L1_5 = 4;
		public static readonly ushort L2_1 = 5;
		public static readonly ushort L2_2 = 6;
		public static readonly ushort L2_3 = 7;
		public static readonly ushort L2_4 = 8;
		public static readonly ushort L3_1 = 9;
		public static readonly ushort L3_2 = 10;
		public static readonly ushort L4_1 = 11;
		public static readonly ushort L4_2 = 12;
		public static readonly ushort L4_3 = 13;
		public static readonly ushort L4_4 = 14;
		public static readonly ushort L4_5 = 15;
		public static readonly ushort L4_6 = 16;
		public static readonly ushort L5_1 = 17;
		public static readonly ushort L5_1_9 = 18;
		public static readonly ushort L5_2 = 19;
		public static readonly ushort L5_3 = 20;
		public static readonly ushort L6_1 = 21;

		/// <summary>
		/// Descr[10] and Descr[14] ask the same joint return question for steps 3 and 4. They are
		/// separate lines, so writing one leaves the other unchanged.
		/// </summary>
		public static string[] Descr = new string[] {
			"Is the amount on Form 1040, line 38, less than the limit for your number of qualifying children?",//(0)
			"Do you, and your spouse if filing jointly, have a social security number valid for EIC?",//(1)
			"Is your filing status married filing separately?",//(2)
			"Are you filing Form 2555 or 2555-EZ (foreign earned income)?",//(3)
			"Were you or your spouse a nonresident alien for any part of the year?",//(4)
			"Investment income: Form 1040 lines 8a, 8b, 9a, and any capital gain on line 13",//(5)
			"Is your investment income more than the limit?",//(6)
			"Are you filing Form 4797 (sales of business property)?",//(7)
			"Do any of the other investment income rules apply?",//(8)
			"Do you have at least one child who meets the conditions to be your qualifying child?",//(9)
			"Are you filing a joint return?",//(10)
			"Is the amount on Form 1040, line 38, less than the limit for no qualifying children?",//(11)
			"Were you, or your spouse if filing jointly, at least age 25 but under age 65 at the end of the year?",//(12)
			"Was your main home, and your spouse's if filing jointly, in the United States for more than half the year?",//(13)
			"Are you filing a joint return?",//(14)
			"Could you be a qualifying child of another person?",//(15)
			"Can you be claimed as a dependent on someone else's return?",//(16)
			"Are you filing Schedule SE as clergy or church employee?",//(17)
			"Figure earned income",//(18)
			"Were you self-employed at any time during the year, or are you filing Schedule SE as clergy?",//(19)
			"Is your earned income less than the limit for your number of qualifying children?",//(20)
			"Do you want the IRS to figure the credit for you?",//(21)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public EicQualWs() : base("EicQualWs", 2016) { }

		/// <summary>
		/// Lines gives out the same mixed bool and decimal array.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		/// <summary>
		/// Step 1 answers are written one by one by the caller; no accessor derives one from
		/// another.
		/// </summary>
		public bool line1_1 {
			get { return (bool)mLines[L1_1].Value; }
			set { mLines[L1_1].Value = value; }
		}

		public bool line1_2 {
			get { return (bool)mLines[L1_2].Value; }
			set { mLines[L1_2].Value = value; }
		}

		/// <summary>
		/// line1_3 asks about filing married separately; left unset it reads as no.
		/// </summary>
		public bool line1_3 {
			get { return (bool)mLines[L1_3].Value; }
			set { mLines[L1_3].Value = value; }
		}

		public bool line1_4 {
			get { return (bool)mLines[L1_4].Value; }
			set { mLines[L1_4].Value = value; }
		}

		public bool line1_5 {
			get { return (bool)mLines[L1_5].Value; }
			set { mLines[L1_5].Value = value; }
		}

		/// <summary>
		/// line2_1 is an amount, not a flag: the investment income total that line2_2's answer
		/// compares with the limit.
		/// </summary>
		public decimal line2_1 {
			get { return (decimal)mLines[L2_1].Value; }
			set { mLines[L2_1].Value = value; }
		}

		/// <summary>
		/// line2_2 holds the caller's answer after comparing line2_1 with the limit; the setter
		/// does no comparison.
		/// </summary>
		public bool line2_2 {
			get { return (bool)mLines[L2_2].Value; }
			set { mLines[L2_2].Value = value; }
		}

		public bool line2_3 {
			get { return (bool)mLines[L2_3].Value; }
			set { mLines[L2_3].Value = value; }
		}

		public bool line2_4 {
			get { return (bool)mLines[L2_4].Value; }
			set { mLines[L2_4].Value = value; }
		}

		/// <summary>
		/// line3_1 asks whether there is a qualifying child. Which later steps apply is decided by
		/// the caller from this answer.
		/// </summary>
		public bool line3_1 {
			get { return (bool)mLines[L3_1].Value; }
			set { mLines[L3_1].Value = value; }
		}

		/// <summary>
		/// line3_2 is the step 3 joint return question, stored apart from line4_4 at index 10.
		/// </summary>
		public bool line3_2 {
			get { return (bool)mLines[L3_2].Value; }
			set { mLines[L3_2].Value = value; }
		}

		/// <summary>
		/// Step 4 questions sit at indexes 11 to 16, in printed order.
		/// </summary>
		public bool line4_1 {
			get { return (bool)mLines[L4_1].Value; }
			set { mLines[L4_1].Value = value; }
		}

		public bool line4_2 {
			get { return (bool)mLines[L4_2].Value; }
			set { mLines[L4_2].Value = value; }
		}

		public bool line4_3 {
			get { return (bool)mLines[L4_3].Value; }
			set { mLines[L4_3].Value = value; }
		}

		/// <summary>
		/// line4_4 repeats the joint return question for step 4 and is stored at index 14.
		/// </summary>
		public bool line4_4 {
			get { return (bool)mLines[L4_4].Value; }
			set { mLines[L4_4].Value = value; }
		}

		public bool line4_5 {
			get { return (bool)mLines[L4_5].Value; }
			set { mLines[L4_5].Value = value; }
		}

		public bool line4_6 {
			get { return (bool)mLines[L4_6].Value; }
			set { mLines[L4_6].Value = value; }
		}

		/// <summary>
		/// line5_1 asks about Schedule SE filing as clergy or church employee.
		/// </summary>
		public bool line5_1 {
			get { return (bool)mLines[L5_1].Value; }
			set { mLines[L5_1].Value = value; }
		}

		/// <summary>
		/// line5_1_9 is the earned income amount at index 18, the only decimal besides line2_1.
		/// </summary>
		public decimal line5_1_9 {
			get { return (decimal)mLines[L5_1_9].Value; }
			set { mLines[L5_1_9].Value = value; }
		}

		public bool line5_2 {
			get { return (bool)mLines[L5_2].Value; }
			set { mLines[L5_2].Value = value; }
		}

		/// <summary>
		/// line5_3 answers whether earned income is under the limit for the number of children.
		/// </summary>
		public bool line5_3 {
			get { return (bool)mLines[L5_3].Value; }
			set { mLines[L5_3].Value = value; }
		}

		/// <summary>
		/// line6_1 is the last entry, at index 21.
		/// </summary>
		public bool line6_1 {
			get { return (bool)mLines[L6_1].Value; }
			set { mLines[L6_1].Value = value; }
		}
	}

	/// <summary>
	/// EIC Worksheet A. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class EicWsA : CTaxForm
	{
		public const int LineCount = 5;

		public static readonly string FormId = "EicWsA";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "EIC Worksheet A";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("5", Descr[3], decimal.Zero),
			new FormLine("6", Descr[4], decimal.Zero),
		};

		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L5 = 3;
		public static readonly ushort L6 = 4;

		public static string[] Descr = new string[] {
			"Enter your earned income from Step 5 of the EIC worksheet",//(0)
			"Look up the amount on line 1 in the EIC Table",//(1)
			"Enter the amount from Form 1040, line 38",//(2)
			"Look up the amount on line 3 in the EIC Table",//(3)
			"Earned income credit. Enter the smaller of line 2 or line 5",//(4)
		};

		/// <summary>
		/// mLines is built before the base constructor runs.
		/// </summary>
		public EicWsA() : base("EicWsA", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
	}

	/// <summary>
	/// EIC Worksheet B. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class EicWsB : CTaxForm
	{
		public const int LineCount = 17;

		public static readonly string FormId = "EicWsB";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "EIC Worksheet B";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1a", Descr[0], decimal.Zero),
			new FormLine("1b", Descr[1], decimal.Zero),
			new FormLine("1c", Descr[2], decimal.Zero),
			new FormLine("1d", Descr[3], decimal.Zero),
			new FormLine("1e", Descr[4], decimal.Zero),
			new FormLine("2a", Descr[5], decimal.Zero),
			new FormLine("2b", Descr[6], decimal.Zero),
			new FormLine("2c", Descr[7], decimal.Zero),
			new FormLine("3", Descr[8], decimal.Zero),
			new FormLine("4a", Descr[9], decimal.Zero),
			new FormLine("4b", Descr[10], decimal.Zero),
			new FormLine("5", Descr[11], false),
			new FormLine("6", Descr[12], decimal.Zero),
			new FormLine("7", Descr[13], decimal.Zero),
			new FormLine("8", Descr[14], decimal.Zero),
			new FormLine("10", Descr[15], decimal.Zero),
			new FormLine("11", Descr[16], decimal.Zero),
		};

		public static readonly ushort L1a = 0;
		public static readonly ushort L1b = 1;
		public static readonly ushort L1c = 2;
		public static readonly ushort L1d = 3;
		public static readonly ushort L1e = 4;
		public static readonly ushort L2a = 5;
		public static readonly ushort L2b = 6;
		public static readonly ushort L2c = 7;
		public static readonly ushort L3 = 8;
		public static readonly ushort L4a = 9;
		public static readonly ushort L4b = 10;
		public static readonly ushort L5 = 11;
		public static readonly ushort L6 = 12;
		public static readonly ushort L7 = 13;
		public static readonly ushort L8 = 14;
		public static readonly ushort L10 = 15;
		public static readonly ushort L11 = 16;

		public static string[] Descr = new string[] {
			"Net earnings from self-employment (Schedule SE)",//(0)
			"Optional method earnings",//(1)
			"Combine lines 1a and 1b",//(2)
			"Enter the deductible part of self-employment tax",//(3)
			"Subtract line 1d from line 1c",//(4)
			"Statutory employee income from Schedule C",//(5)
			"Other statutory employee income",//(6)
			"Combine lines 2a and 2b",//(7)
			"Clergy or church employee income",//(8)
			"Earned income from Step 5 of the EIC worksheet",//(9)
			"Add lines 1e, 2c, 3, and 4a. This is your total earned income",//(10)
			"Were you or your spouse a member of the clergy or a church employee?",//(11)
			"Enter your total earned income from line 4b",//(12)
			"Look up the amount on line 6 in the EIC Table",//(13)
			"Enter the amount from Form 1040, line 38",//(14)
			"Look up the amount on line 8 in the EIC Table",//(15)
			"Earned income credit. Enter the smaller of line 7 or line 10",//(16)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public EicWsB() : base("EicWsB", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1a {
			get { return (decimal)mLines[L1a].Value; }
			set { mLines[L1a].Value = value; }
		}

		public decimal line1b {
			get { return (decimal)mLines[L1b].Value; }
			set { mLines[L1b].Value = value; }
		}

		public decimal line1c {
			get { return (decimal)mLines[L1c].Value; }
			set { mLines[L1c].Value = value; }
		}

		public decimal line1d {
			get { return (decimal)mLines[L1d].Value; }
			set { mLines[L1d].Value = value; }
		}

		public decimal line1e {
			get { return (decimal)mLines[L1e].Value; }
			set { mLines[L1e].Value = value; }
		}

		public decimal line2a {
			get { return (decimal)mLines[L2a].Value; }
			set { mLines[L2a].Value = value; }
		}

		public decimal line2b {
			get { return (decimal)mLines[L2b].Value; }
			set { mLines[L2b].Value = value; }
		}

		public decimal line2c {
			get { return (decimal)mLines[L2c].Value; }
			set { mLines[L2c].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4a {
			get { return (decimal)mLines[L4a].Value; }
			set { mLines[L4a].Value = value; }
		}

		public decimal line4b {
			get { return (decimal)mLines[L4b].Value; }
			set { mLines[L4b].Value = value; }
		}

		public bool line5 {
			get { return (bool)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}
	}

	/// <summary>
	/// Deduction for Exemptions Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class ExemptionPhaseoutWs : CTaxForm
	{
		/// <summary>
		/// Nine lines numbered without gaps, so each index is the line number minus one.
		/// </summary>
		public const int LineCount = 9;

		public static readonly string FormId = "ExemptionPhaseoutWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Deduction for Exemptions Worksheet";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], false),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
		};

		/// <summary>
		/// L1 is 0 through L9 at 8.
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

		/// <summary>
		/// The //(n) tags match positions in mLines.
		/// </summary>
		public static string[] Descr = new string[] {
			"Is the amount on Form 1040, line 38, more than the threshold for your filing status?",//(0)
			"Multiply the personal exemption amount by the total number of exemptions on Form 1040, line 6d",//(1)
			"Enter the amount from Form 1040, line 38",//(2)
			"Enter the threshold for your filing status",//(3)
			"Subtract line 4 from line 3",//(4)
			"Divide line 5 by $2,500 ($1,250 if married filing separately). Round up to a whole number",//(5)
			"Multiply line 6 by 2% (.02)",//(6)
			"Multiply line 2 by the decimal on line 7",//(7)
			"Deduction for exemptions. Subtract line 8 from line 2",//(8)
		};

		/// <summary>
		/// mLines is built before the base constructor runs.
		/// </summary>
		public ExemptionPhaseoutWs() : base("ExemptionPhaseoutWs", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public bool line1 {
			get { return (bool)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}
	}

	/// <summary>
	/// Student Loan Interest Deduction Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class FedStudentLoanDeductionWs : CTaxForm
	{
		/// <summary>
		/// Nine lines numbered without gaps.
		/// </summary>
		public const int LineCount = 9;

		public static readonly string FormId = "FedStudentLoanDeductionWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Student Loan Interest Deduction Worksheet";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
		};

		/// <summary>
		/// Each index is the line number minus one.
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

		public static string[] Descr = new string[] {
			"Enter the total interest you paid on qualified student loans. Do not enter more than $2,500",//(0)
			"Enter the amount from Form 1040, line 22",//(1)
			"Enter the total from Form 1040, lines 23 through 32",//(2)
			"Subtract line 3 from line 2",//(3)
			"Enter $65,000 ($130,000 if married filing jointly)",//(4)
			"Is line 4 more than line 5? Subtract line 5 from line 4",//(5)
			"Divide line 6 by $15,000 ($30,000 if married filing jointly)",//(6)
			"Multiply line 1 by line 7",//(7)
			"Student loan interest deduction. Subtract line 8 from line 1",//(8)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public FedStudentLoanDeductionWs() : base("FedStudentLoanDeductionWs", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}
	}

	/// <summary>
	/// U.S. Individual Income Tax Return. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form1040 : CTaxForm
	{
		public const int LineCount = 96;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "Form1040";
		/// <summary>
		/// Type reports this class as a form rather than a worksheet or schedule.
		/// </summary>
		public static readonly string FormType = "form";
		public static readonly string FormName = "U.S. Individual Income Tax Return";
		public static readonly string FormDescr = "";

		/// <summary>
		/// The seeds set each accessor's type. Filing status and checkbox lines start false. The
		/// exemption counts on 6c, 6c4 and 6d and the box count on 39a start as int 0. Money lines
		/// start as decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], false),
			new FormLine("2", Descr[1], false),
			new FormLine("3", Descr[2], false),
			new FormLine("4", Descr[3], false),
			new FormLine("5", Descr[4], false),
			new FormLine("6a", Descr[5], false),
			new FormLine("6b", Descr[6], false),
			new FormLine("6c", Descr[7], 0),
			new FormLine("6c4", Descr[8], 0),
			new FormLine("6d", Descr[9], 0),
			new FormLine("7", Descr[10], decimal.Zero),
			new FormLine("8a", Descr[11], decimal.Zero),
			new FormLine("8b", Descr[12], decimal.Zero),
			new FormLine("9a", Descr[13], decimal.Zero),
			new FormLine("9b", Descr[14], decimal.Zero),
			new FormLine("10", Descr[15], decimal.Zero),
			new FormLine("11", Descr[16], decimal.Zero),
			new FormLine("12", Descr[17], decimal.Zero),
			new FormLine("13", Descr[18], decimal.Zero),
			new FormLine("14", Descr[19], decimal.Zero),
			new FormLine("15a", Descr[20], decimal.Zero),
			new FormLine("15b", Descr[21], decimal.Zero),
			new FormLine("16a", Descr[22], decimal.Zero),
			new FormLine("16b", Descr[23], decimal.Zero),
			new FormLine("17", Descr[24], decimal.Zero),
			new FormLine("18", Descr[25], decimal.Zero),
			new FormLine("19", Descr[26], decimal.Zero),
			new FormLine("20a", Descr[27], decimal.Zero),
			new FormLine("20b", Descr[28], decimal.Zero),
			new FormLine("21", Descr[29], decimal.Zero),
			new FormLine("22", Descr[30], decimal.Zero),
			new FormLine("23", Descr[31], decimal.Zero),
			new FormLine("24", Descr[32], decimal.Zero),
			new FormLine("25", Descr[33], decimal.Zero),
			new FormLine("26", Descr[34], decimal.Zero),
			new FormLine("27", Descr[35], decimal.Zero),
			new FormLine("28", Descr[36], decimal.Zero),
			new FormLine("29", Descr[37], decimal.Zero),
			new FormLine("30", Descr[38], decimal.Zero),
			new FormLine("31a", Descr[39], decimal.Zero),
			new FormLine("32", Descr[40], decimal.Zero),
			new FormLine("33", Descr[41], decimal.Zero),
			new FormLine("34", Descr[42], decimal.Zero),
			new FormLine("35", Descr[43], decimal.Zero),
			new FormLine("36", Descr[44], decimal.Zero),
			new FormLine("37", Descr[45], decimal.Zero),
			new FormLine("38", Descr[46], decimal.Zero),
			new FormLine("39a", Descr[47], 0),
			new FormLine("39a-1", Descr[48], false),
			new FormLine("39a-2", Descr[49], false),
			new FormLine("39a-3", Descr[50], false),
			new FormLine("39a-4", Descr[51], false),
			new FormLine("39b", Descr[52], false),
			new FormLine("40", Descr[53], decimal.Zero),
			new FormLine("41", Descr[54], decimal.Zero),
			new FormLine("42", Descr[55], decimal.Zero),
			new FormLine("43", Descr[56], decimal.Zero),
			new FormLine("44", Descr[57], decimal.Zero),
			new FormLine("45", Descr[58], decimal.Zero),
			new FormLine("46", Descr[59], decimal.Zero),
			new FormLine("47", Descr[60], decimal.Zero),
			new FormLine("48", Descr[61], decimal.Zero),
			new FormLine("49", Descr[62], decimal.Zero),
			new FormLine("50", Descr[63], decimal.Zero),
			new FormLine("51", Descr[64], decimal.Zero),
			new FormLine("52", Descr[65], decimal.Zero),
			new FormLine("53", Descr[66], decimal.Zero),
			new FormLine("54", Descr[67], decimal.Zero),
			new FormLine("55", Descr[68], decimal.Zero),
			new FormLine("56", Descr[69], decimal.Zero),
			new FormLine("57", Descr[70], decimal.Zero),
			new FormLine("58", Descr[71], decimal.Zero),
			new FormLine("59", Descr[72], decimal.Zero),
			new FormLine("60a", Descr[73], decimal.Zero),
			new FormLine("60b", Descr[74], decimal.Zero),
			new FormLine("61", Descr[75], decimal.Zero),
			new FormLine("62", Descr[76], decimal.Zero),
			new FormLine("62a", Descr[77], false),
			new FormLine("62b", Descr[78], false),
			new FormLine("63", Descr[79], decimal.Zero),
			new FormLine("64", Descr[80], decimal.Zero),
			new FormLine("65", Descr[81], decimal.Zero),
			new FormLine("66a", Descr[82], decimal.Zero),
			new FormLine("66b", Descr[83], decimal.Zero),
			new FormLine("67", Descr[84], decimal.Zero),
			new FormLine("68", Descr[85], decimal.Zero),
			new FormLine("69", Descr[86], decimal.Zero),
			new FormLine("70", Descr[87], decimal.Zero),
			new FormLine("71", Descr[88], decimal.Zero),
			new FormLine("72", Descr[89], decimal.Zero),
			new FormLine("73", Descr[90], decimal.Zero),
			new FormLine("74", Descr[91], decimal.Zero),
			new FormLine("75", Descr[92], decimal.Zero),
			new FormLine("76a", Descr[93], decimal.Zero),
			new FormLine("77", Descr[94], decimal.Zero),
			new FormLine("78", Descr[95], decimal.Zero),
		};

		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6a = 5;
		public static readonly ushort L6b = 6;
		public static readonly ushort L6c = 7;
		public static readonly ushort L6c4 = 8;
		public static readonly ushort L6d = 9;
		public static readonly ushort L7 = 10;
		public static readonly ushort L8a = 11;
		public static readonly ushort L8b = 12;
		public static readonly ushort L9a = 13;
		public static readonly ushort L9b = 14;
		public static readonly ushort L10 = 15;
		public static readonly ushort L11 = 16;
		public static readonly ushort L12 = 17;
		public static readonly ushort L13 = 18;
		public static readonly ushort L14 = 19;
		public static readonly ushort L15a = 20;
		public static readonly ushort L15b = 21;
		public static readonly ushort L16a = 22;
		public static readonly ushort L16b = 23;
		public static readonly ushort L17 = 24;
		public static readonly ushort L18 = 25;
		public static readonly ushort L19 = 26;
		public static readonly ushort L20a = 27;
		public static readonly ushort L20b = 28;
		public static readonly ushort L21 = 29;
		public static readonly ushort L22 = 30;
		public static readonly ushort L23 = 31;
		public static readonly ushort L24 = 32;
		public static readonly ushort L25 = 33;
		public static readonly ushort L26 = 34;
		public static readonly ushort L27 = 35;
		public static readonly ushort L28 = 36;
		public static readonly ushort L29 = 37;
		public static readonly ushort L30 = 38;
		public static readonly ushort L31a = 39;
		public static readonly ushort L32 = 40;
		public static readonly ushort L33 = 41;
		public static readonly ushort L34 = 42;
		public static readonly ushort L35 = 43;
		public static readonly ushort L36 = 44;
		public static readonly ushort L37 = 45;
		public static readonly ushort L38 = 46;
		public static readonly ushort L39a = 47;
		public static readonly ushort L39aBox1 = 48;
		public static readonly ushort L39aBox2 = 49;
		public static readonly ushort L39aBox3 = 50;
		public static readonly ushort L39aBox4 = 51;
		public static readonly ushort L39b = 52;
		public static readonly ushort L40 = 53;
		public static readonly ushort L41 = 54;
		public static readonly ushort L42 = 55;
		public static readonly ushort L43 = 56;
		public static readonly ushort L44 = 57;
		public static readonly ushort L45 = 58;
		public static readonly ushort L46 = 59;
		public static readonly ushort L47 = 60;
		public static readonly ushort L48 = 61;
		public static readonly ushort L49 = 62;
		public static readonly ushort L50 = 63;
		public static readonly ushort L51 = 64;
		public static readonly ushort L52 = 65;
		public static readonly ushort L53 = 66;
		public static readonly ushort L54 = 67;
		public static readonly ushort L55 = 68;
		public static readonly ushort L56 = 69;
		public static readonly ushort L57 = 70;
		public static readonly ushort L58 = 71;
		public static readonly ushort L59 = 72;
		public static readonly ushort L60a = 73;
		public static readonly ushort L60b = 74;
		public static readonly ushort L61 = 75;
		public static readonly ushort L62 = 76;
		public static readonly ushort L62a = 77;
		public static readonly ushort L62b = 78;
		public static readonly ushort L63 = 79;
		public static readonly ushort L64 = 80;
		public static readonly ushort L65 = 81;
		public static readonly ushort L66a = 82;
		public static readonly ushort L66b = 83;
		public static readonly ushort L67 = 84;
		public static readonly ushort L68 = 85;
		public static readonly ushort L69 = 86;
		public static readonly ushort L70 = 87;
		public static readonly ushort L71 = 88;
		public static readonly ushort L72 = 89;
		public static readonly ushort L73 = 90;
		public static readonly ushort L74 = 91;
		public static readonly ushort L75 = 92;
		public static readonly ushort L76a = 93;
		public static readonly ushort L77 = 94;
		public static readonly ushort L78 = 95;

		/// <summary>
		/// The //(n) tags match mLines positions; Descr[0] to Descr[4] are the five filing
		/// statuses.
		/// </summary>
		public static string[] Descr = new string[] {
			"Single",//(0)
			"Married filing jointly (even if only one had income)",//(1)
			"Married filing separately",//(2)
			"Head of household (with qualifying person)",//(3)
			"Qualifying widow(er) with dependent child",//(4)
			"Exemptions: Yourself",//(5)
			"Exemptions: Spouse",//(6)
			"Exemptions: Dependents",//(7)
			"Dependents who are qualifying children for the child tax credit",//(8)
			"Total number of exemptions claimed",//(9)
			"Wages, salaries, tips, etc. Attach Form(s) W-2",//(10)
			"Taxable interest. Attach Schedule B if required",//(11)
			"Tax-exempt interest. Do not include on line 8a",//(12)
			"Ordinary dividends. Attach Schedule B if required",//(13)
			"Qualified dividends",//(14)
			"Taxable refunds, credits, or offsets of state and local income taxes",//(15)
			"Alimony received",//(16)
			"Business income or (loss). Attach Schedule C or C-EZ",//(17)
			"Capital gain or (loss). Attach Schedule D if required",//(18)
			"Other gains or (losses). Attach Form 4797",//(19)
			"IRA distributions",//(20)
			"IRA distributions - taxable amount",//(21)
			"Pensions and annuities",//(22)
			"Pensions and annuities - taxable amount",//(23)
			"Rental real estate, royalties, partnerships, S corporations, trusts, etc. Attach Schedule E",//(24)
			"Farm income or (loss). Attach Schedule F",//(25)
			"Unemployment compensation",//(26)
			"Social security benefits",//(27)
			"Social security benefits - taxable amount",//(28)
			"Other income",//(29)
			"Combine the amounts in the far right column for lines 7 through 21. This is your total income",//(30)
			"Educator expenses",//(31)
			"Certain business expenses of reservists, performing artists, and fee-basis government officials",//(32)
			"Health savings account deduction. Attach Form 8889",//(33)
			"Moving expenses. Attach Form 3903",//(34)
			"Deductible part of self-employment tax. Attach Schedule SE",//(35)
			"Self-employed SEP, SIMPLE, and qualified plans",//(36)
			"Self-employed health insurance deduction",//(37)
			"Penalty on early withdrawal of savings",//(38)
			"Alimony paid",//(39)
			"IRA deduction",//(40)
			"Student loan interest deduction",//(41)
			"Tuition and fees. Attach Form 8917",//(42)
			"Domestic production activities deduction. Attach Form 8903",//(43)
			"Add lines 23 through 35",//(44)
			"Subtract line 36 from line 22. This is your adjusted gross income",//(45)
			"Amount from line 37 (adjusted gross income)",//(46)
			"Total boxes checked (born before the cutoff date, blind)",//(47)
			"You were born before January 2, 1952",//(48)
			"You were blind",//(49)
			"Spouse was born before January 2, 1952",//(50)
			"Spouse was blind",//(51)
			"If your spouse itemizes on a separate return or you were a dual-status alien, check here",//(52)
			"Itemized deductions (from Schedule A) or your standard deduction",//(53)
			"Subtract line 40 from line 38",//(54)
			"Exemptions. Multiply $4,050 by the number on line 6d",//(55)
			"Taxable income. Subtract line 42 from line 41. If line 42 is more than line 41, enter -0-",//(56)
			"Tax (see instructions)",//(57)
			"Alternative minimum tax. Attach Form 6251",//(58)
			"Excess advance premium tax credit repayment. Attach Form 8962",//(59)
			"Add lines 44, 45, and 46",//(60)
			"Foreign tax credit. Attach Form 1116 if required",//(61)
			"Credit for child and dependent care expenses. Attach Form 2441",//(62)
			"Education credits from Form 8863, line 19",//(63)
			"Retirement savings contributions credit. Attach Form 8880",//(64)
			"Child tax credit",//(65)
			"Residential energy credits. Attach Form 5695",//(66)
			"Other credits from Form 3800, 8801 or other",//(67)
			"Add lines 48 through 54. These are your total credits",//(68)
			"Subtract line 55 from line 47. If line 55 is more than line 47, enter -0-",//(69)
			"Self-employment tax. Attach Schedule SE",//(70)
			"Unreported social security and Medicare tax from Form 4137 or 8919",//(71)
			"Additional tax on IRAs, other qualified retirement plans, etc.",//(72)
			"Household employment taxes from Schedule H",//(73)
			"First-time homebuyer credit repayment. Attach Form 5405",//(74)
			"Health care: individual responsibility",//(75)
			"Taxes from Form 8959, Form 8960 or instructions",//(76)
			"Form 8959",//(77)
			"Form 8960",//(78)
			"Add lines 56 through 62. This is your total tax",//(79)
			"Federal income tax withheld from Forms W-2 and 1099",//(80)
			"Estimated tax payments and amount applied from prior year return",//(81)
			"Earned income credit (EIC)",//(82)
			"Nontaxable combat pay election",//(83)
			"Additional child tax credit. Attach Schedule 8812",//(84)
			"American opportunity credit from Form 8863, line 8",//(85)
			"Net premium tax credit. Attach Form 8962",//(86)
			"Amount paid with request for extension to file",//(87)
			"Excess social security and tier 1 RRTA tax withheld",//(88)
			"Credit for federal tax on fuels. Attach Form 4136",//(89)
			"Credits from Form 2439, 8885 or other",//(90)
			"Add lines 64, 65, 66a, and 67 through 73. These are your total payments",//(91)
			"Amount overpaid",//(92)
			"Amount of line 75 you want refunded to you",//(93)
			"Amount of line 75 you want applied to your next year estimated tax",//(94)
			"Amount you owe. Subtract line 74 from line 63",//(95)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public Form1040() : base("Form1040", 2016) { }

		/// <summary>
		/// Lines exposes the same 96-entry array the accessors use.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public bool line1 {
			get { return (bool)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public bool line2 {
			get { return (bool)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public bool line3 {
			get { return (bool)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public bool line4 {
			get { return (bool)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public bool line5 {
			get { return (bool)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		/// <summary>
		/// line6c4 counts dependents who qualify for the child tax credit, read as int.
		/// </summary>
		public int line6c4 {
			get { return (int)mLines[L6c4].Value; }
			set { mLines[L6c4].Value = value; }
		}

		public int line6d {
			get { return (int)mLines[L6d].Value; }
			set { mLines[L6d].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8a {
			get { return (decimal)mLines[L8a].Value; }
			set { mLines[L8a].Value = value; }
		}

		public decimal line8b {
			get { return (decimal)mLines[L8b].Value; }
			set { mLines[L8b].Value = value; }
		}

		public decimal line9a {
			get { return (decimal)mLines[L9a].Value; }
			set { mLines[L9a].Value = value; }
		}

		public decimal line9b {
			get { return (decimal)mLines[L9b].Value; }
			set { mLines[L9b].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15a {
			get { return (decimal)mLines[L15a].Value; }
			set { mLines[L15a].Value = value; }
		}

		public decimal line15b {
			get { return (decimal)mLines[L15b].Value; }
			set { mLines[L15b].Value = value; }
		}

		public decimal line16a {
			get { return (decimal)mLines[L16a].Value; }
			set { mLines[L16a].Value = value; }
		}

		public decimal line16b {
			get { return (decimal)mLines[L16b].Value; }
			set { mLines[L16b].Value = value; }
		}

		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public decimal line20a {
			get { return (decimal)mLines[L20a].Value; }
			set { mLines[L20a].Value = value; }
		}

		public decimal line20b {
			get { return (decimal)mLines[L20b].Value; }
			set { mLines[L20b].Value = value; }
		}

		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public decimal line22 {
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		public decimal line23 {
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		public decimal line24 {
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		public decimal line25 {
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		public decimal line26 {
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}

		public decimal line27 {
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}

		public decimal line28 {
			get { return (decimal)mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}

		public decimal line29 {
			get { return (decimal)mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}

		public decimal line30 {
			get { return (decimal)mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}

		public decimal line31a {
			get { return (decimal)mLines[L31a].Value; }
			set { mLines[L31a].Value = value; }
		}

		public decimal line32 {
			get { return (decimal)mLines[L32].Value; }
			set { mLines[L32].Value = value; }
		}

		public decimal line33 {
			get { return (decimal)mLines[L33].Value; }
			set { mLines[L33].Value = value; }
		}

		public decimal line34 {
			get { return (decimal)mLines[L34].Value; }
			set { mLines[L34].Value = value; }
		}

		public decimal line35 {
			get { return (decimal)mLines[L35].Value; }
			set { mLines[L35].Value = value; }
		}

		public decimal line36 {
			get { return (decimal)mLines[L36].Value; }
			set { mLines[L36].Value = value; }
		}

		public decimal line37 {
			get { return (decimal)mLines[L37].Value; }
			set { mLines[L37].Value = value; }
		}

		public decimal line38 {
			get { return (decimal)mLines[L38].Value; }
			set { mLines[L38].Value = value; }
		}

		/// <summary>
		/// line39a is the number of boxes checked, as an int. The caller keeps it equal to the
		/// count of true box flags.
		/// </summary>
		public int line39a {
			get { return (int)mLines[L39a].Value; }
			set { mLines[L39a].Value = value; }
		}

		/// <summary>
		/// Each box flag is independent, and setting one does not update line39a.
		/// </summary>
		public bool line39aBox1 {
			get { return (bool)mLines[L39aBox1].Value; }
			set { mLines[L39aBox1].Value = value; }
		}

		public bool line39aBox2 {
			get { return (bool)mLines[L39aBox2].Value; }
			set { mLines[L39aBox2].Value = value; }
		}

		public bool line39aBox3 {
			get { return (bool)mLines[L39aBox3].Value; }
			set { mLines[L39aBox3].Value = value; }
		}

		public bool line39aBox4 {
			get { return (bool)mLines[L39aBox4].Value; }
			set { mLines[L39aBox4].Value = value; }
		}

		public bool line39b {
			get { return (bool)mLines[L39b].Value; }
			set { mLines[L39b].Value = value; }
		}

		public decimal line40 {
			get { return (decimal)mLines[L40].Value; }
			set { mLines[L40].Value = value; }
		}

		public decimal line41 {
			get { return (decimal)mLines[L41].Value; }
			set { mLines[L41].Value = value; }
		}

		public decimal line42 {
			get { return (decimal)mLines[L42].Value; }
			set { mLines[L42].Value = value; }
		}

		public decimal line43 {
			get { return (decimal)mLines[L43].Value; }
			set { mLines[L43].Value = value; }
		}

		public decimal line44 {
			get { return (decimal)mLines[L44].Value; }
			set { mLines[L44].Value = value; }
		}

		public decimal line45 {
			get { return (decimal)mLines[L45].Value; }
			set { mLines[L45].Value = value; }
		}

		public decimal line46 {
			get { return (decimal)mLines[L46].Value; }
			set { mLines[L46].Value = value; }
		}

		public decimal line47 {
			get { return (decimal)mLines[L47].Value; }
			set { mLines[L47].Value = value; }
		}

		public decimal line48 {
			get { return (decimal)mLines[L48].Value; }
			set { mLines[L48].Value = value; }
		}

		public decimal line49 {
			get { return (decimal)mLines[L49].Value; }
			set { mLines[L49].Value = value; }
		}

		public decimal line50 {
			get { return (decimal)mLines[L50].Value; }
			set { mLines[L50].Value = value; }
		}

		public decimal line51 {
			get { return (decimal)mLines[L51].Value; }
			set { mLines[L51].Value = value; }
		}

		public decimal line52 {
			get { return (decimal)mLines[L52].Value; }
			set { mLines[L52].Value = value; }
		}

		public decimal line53 {
			get { return (decimal)mLines[L53].Value; }
			set { mLines[L53].Value = value; }
		}

		public decimal line54 {
			get { return (decimal)mLines[L54].Value; }
			set { mLines[L54].Value = value; }
		}

		public decimal line55 {
			get { return (decimal)mLines[L55].Value; }
			set { mLines[L55].Value = value; }
		}

		public decimal line56 {
			get { return (decimal)mLines[L56].Value; }
			set { mLines[L56].Value = value; }
		}

		public decimal line57 {
			get { return (decimal)mLines[L57].Value; }
			set { mLines[L57].Value = value; }
		}

		public decimal line58 {
			get { return (decimal)mLines[L58].Value; }
			set { mLines[L58].Value = value; }
		}

		public decimal line59 {
			get { return (decimal)mLines[L59].Value; }
			set { mLines[L59].Value = value; }
		}

		public decimal line60a {
			get { return (decimal)mLines[L60a].Value; }
			set { mLines[L60a].Value = value; }
		}

		public decimal line60b {
			get { return (decimal)mLines[L60b].Value; }
			set { mLines[L60b].Value = value; }
		}

		public decimal line61 {
			get { return (decimal)mLines[L61].Value; }
			set { mLines[L61].Value = value; }
		}

		public decimal line62 {
			get { return (decimal)mLines[L62].Value; }
			set { mLines[L62].Value = value; }
		}

		public bool line62a {
			get { return (bool)mLines[L62a].Value; }
			set { mLines[L62a].Value = value; }
		}

		public bool line62b {
			get { return (bool)mLines[L62b].Value; }
			set { mLines[L62b].Value = value; }
		}

		public decimal line63 {
			get { return (decimal)mLines[L63].Value; }
			set { mLines[L63].Value = value; }
		}

		public decimal line64 {
			get { return (decimal)mLines[L64].Value; }
			set { mLines[L64].Value = value; }
		}

		public decimal line65 {
			get { return (decimal)mLines[L65].Value; }
			set { mLines[L65].Value = value; }
		}

		public decimal line66a {
			get { return (decimal)mLines[L66a].Value; }
			set { mLines[L66a].Value = value; }
		}

		public decimal line66b {
			get { return (decimal)mLines[L66b].Value; }
			set { mLines[L66b].Value = value; }
		}

		public decimal line67 {
			get { return (decimal)mLines[L67].Value; }
			set { mLines[L67].Value = value; }
		}

		public decimal line68 {
			get { return (decimal)mLines[L68].Value; }
			set { mLines[L68].Value = value; }
		}

		public decimal line69 {
			get { return (decimal)mLines[L69].Value; }
			set { mLines[L69].Value = value; }
		}

		public decimal line70 {
			get { return (decimal)mLines[L70].Value; }
			set { mLines[L70].Value = value; }
		}

		public decimal line71 {
			get { return (decimal)mLines[L71].Value; }
			set { mLines[L71].Value = value; }
		}

		public decimal line72 {
			get { return (decimal)mLines[L72].Value; }
			set { mLines[L72].Value = value; }
		}

		public decimal line73 {
			get { return (decimal)mLines[L73].Value; }
			set { mLines[L73].Value = value; }
		}

		public decimal line74 {
			get { return (decimal)mLines[L74].Value; }
			set { mLines[L74].Value = value; }
		}

		public decimal line75 {
			get { return (decimal)mLines[L75].Value; }
			set { mLines[L75].Value = value; }
		}

		public decimal line76a {
			get { return (decimal)mLines[L76a].Value; }
			set { mLines[L76a].Value = value; }
		}

		public decimal line77 {
			get { return (decimal)mLines[L77].Value; }
			set { mLines[L77].Value = value; }
		}

		public decimal line78 {
			get { return (decimal)mLines[L78].Value; }
			set { mLines[L78].Value = value; }
		}
	}

	/// <summary>
	/// Child and Dependent Care Expenses. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form2441 : CTaxForm
	{
		public const int LineCount = 10;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "Form2441";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Child and Dependent Care Expenses";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("2", Descr[0], decimal.Zero),
			new FormLine("3", Descr[1], decimal.Zero),
			new FormLine("4", Descr[2], decimal.Zero),
			new FormLine("5", Descr[3], decimal.Zero),
			new FormLine("6", Descr[4], decimal.Zero),
			new FormLine("7", Descr[5], decimal.Zero),
			new FormLine("8", Descr[6], decimal.Zero),
			new FormLine("9", Descr[7], decimal.Zero),
			new FormLine("10", Descr[8], decimal.Zero),
			new FormLine("11", Descr[9], decimal.Zero),
		};

		/// <summary>
		/// L2 is 0 and L11 is 9; each constant is its line number minus two.
		/// </summary>
		public static readonly ushort L2 = 0;
		public static readonly ushort L3 = 1;
		public static readonly ushort L4 = 2;
		public static readonly ushort L5 = 3;
		public static readonly ushort L6 = 4;
		public static readonly ushort L7 = 5;
		public static readonly ushort L8 = 6;
		public static readonly ushort L9 = 7;
		public static readonly ushort L10 = 8;
		public static readonly ushort L11 = 9;

		public static string[] Descr = new string[] {
			"Number of qualifying persons for whom you paid care expenses",//(0)
			"Add the qualified expenses in column (c) of line 2 (limit $3,000 for one person, $6,000 for two or more)",//(1)
			"Enter your earned income",//(2)
			"If married filing jointly, enter your spouse's earned income",//(3)
			"Enter the smallest of line 3, 4, or 5",//(4)
			"Enter the amount from Form 1040, line 38",//(5)
			"Decimal amount for the income on line 7",//(6)
			"Multiply line 6 by the decimal amount on line 8",//(7)
			"Tax liability limit",//(8)
			"Credit for child and dependent care expenses",//(9)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public Form2441() : base("Form2441", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}
	}

	/// <summary>
	/// Alternative Minimum Tax - Individuals. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form6251 : CTaxForm
	{
		/// <summary>
		/// Sixty-four lines numbered without gaps, so L64 is 63.
		/// </summary>
		public const int LineCount = 64;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "Form6251";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Alternative Minimum Tax - Individuals";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All 64 lines start at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
			new FormLine("14", Descr[13], decimal.Zero),
			new FormLine("15", Descr[14], decimal.Zero),
			new FormLine("16", Descr[15], decimal.Zero),
			new FormLine("17", Descr[16], decimal.Zero),
			new FormLine("18", Descr[17], decimal.Zero),
			new FormLine("19", Descr[18], decimal.Zero),
			new FormLine("20", Descr[19], decimal.Zero),
			new FormLine("21", Descr[20], decimal.Zero),
			new FormLine("22", Descr[21], decimal.Zero),
			new FormLine("23", Descr[22], decimal.Zero),
			new FormLine("24", Descr[23], decimal.Zero),
			new FormLine("25", Descr[24], decimal.Zero),
			new FormLine("26", Descr[25], decimal.Zero),
			new FormLine("27", Descr[26], decimal.Zero),
			new FormLine("28", Descr[27], decimal.Zero),
			new FormLine("29", Descr[28], decimal.Zero),
			new FormLine("30", Descr[29], decimal.Zero),
			new FormLine("31", Descr[30], decimal.Zero),
			new FormLine("32", Descr[31], decimal.Zero),
			new FormLine("33", Descr[32], decimal.Zero),
			new FormLine("34", Descr[33], decimal.Zero),
			new FormLine("35", Descr[34], decimal.Zero),
			new FormLine("36", Descr[35], decimal.Zero),
			new FormLine("37", Descr[36], decimal.Zero),
			new FormLine("38", Descr[37], decimal.Zero),
			new FormLine("39", Descr[38], decimal.Zero),
			new FormLine("40", Descr[39], decimal.Zero),
			new FormLine("41", Descr[40], decimal.Zero),
			new FormLine("42", Descr[41], decimal.Zero),
			new FormLine("43", Descr[42], decimal.Zero),
			new FormLine("44", Descr[43], decimal.Zero),
			new FormLine("45", Descr[44], decimal.Zero),
			new FormLine("46", Descr[45], decimal.Zero),
			new FormLine("47", Descr[46], decimal.Zero),
			new FormLine("48", Descr[47], decimal.Zero),
			new FormLine("49", Descr[48], decimal.Zero),
			new FormLine("50", Descr[49], decimal.Zero),
			new FormLine("51", Descr[50], decimal.Zero),
			new FormLine("52", Descr[51], decimal.Zero),
			new FormLine("53", Descr[52], decimal.Zero),
			new FormLine("54", Descr[53], decimal.Zero),
			new FormLine("55", Descr[54], decimal.Zero),
			new FormLine("56", Descr[55], decimal.Zero),
			new FormLine("57", Descr[56], decimal.Zero),
			new FormLine("58", Descr[57], decimal.Zero),
			new FormLine("59", Descr[58], decimal.Zero),
			new FormLine("60", Descr[59], decimal.Zero),
			new FormLine("61", Descr[60], decimal.Zero),
			new FormLine("62", Descr[61], decimal.Zero),
			new FormLine("63", Descr[62], decimal.Zero),
			new FormLine("64", Descr[63], decimal.Zero),
		};

		/// <summary>
		/// Each constant is its line number minus one.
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
		public static readonly ushort L12 = 11;
		public static readonly ushort L13 = 12;
		public static readonly ushort L14 = 13;
		public static readonly ushort L15 = 14;
		public static readonly ushort L16 = 15;
		public static readonly ushort L17 = 16;
		public static readonly ushort L18 = 17;
		public static readonly ushort L19 = 18;
		public static readonly ushort L20 = 19;
		public static readonly ushort L21 = 20;
		public static readonly ushort L22 = 21;
		public static readonly ushort L23 = 22;
		public static readonly ushort L24 = 23;
		public static readonly ushort L25 = 24;
		public static readonly ushort L26 = 25;
		public static readonly ushort L27 = 26;
		public static readonly ushort L28 = 27;
		public static readonly ushort L29 = 28;
		public static readonly ushort L30 = 29;
		public static readonly ushort L31 = 30;
		public static readonly ushort L32 = 31;
		public static readonly ushort L33 = 32;
		public static readonly ushort L34 = 33;
		public static readonly ushort L35 = 34;
		public static readonly ushort L36 = 35;
		public static readonly ushort L37 = 36;
		public static readonly ushort L38 = 37;
		public static readonly ushort L39 = 38;
		public static readonly ushort L40 = 39;
		public static readonly ushort L41 = 40;
		public static readonly ushort L42 = 41;
		public static readonly ushort L43 = 42;
		public static readonly ushort L44 = 43;
		public static readonly ushort L45 = 44;
		public static readonly ushort L46 = 45;
		public static readonly ushort L47 = 46;
		public static readonly ushort L48 = 47;
		public static readonly ushort L49 = 48;
		public static readonly ushort L50 = 49;
		public static readonly ushort L51 = 50;
		public static readonly ushort L52 = 51;
		public static readonly ushort L53 = 52;
		public static readonly ushort L54 = 53;
		public static readonly ushort L55 = 54;
		public static readonly ushort L56 = 55;
		public static readonly ushort L57 = 56;
		public static readonly ushort L58 = 57;
		public static readonly ushort L59 = 58;
		public static readonly ushort L60 = 59;
		public static readonly ushort L61 = 60;
		public static readonly ushort L62 = 61;
		public static readonly ushort L63 = 62;
		public static readonly ushort L64 = 63;

		public static string[] Descr = new string[] {
			"If filing Schedule A, enter the amount from Form 1040, line 41",//(0)
			"Medical and dental",//(1)
			"Taxes from Schedule A, line 9",//(2)
			"Enter the home mortgage interest adjustment",//(3)
			"Miscellaneous deductions from Schedule A, line 27",//(4)
			"If Form 1040, line 38, is over the threshold, enter the amount from the Itemized Deductions Worksheet as a negative",//(5)
			"Tax refund from Form 1040, line 10 or line 21",//(6)
			"Investment interest expense",//(7)
			"Depletion",//(8)
			"Net operating loss deduction from Form 1040, line 21",//(9)
			"Alternative tax net operating loss deduction",//(10)
			"Interest from specified private activity bonds exempt from the regular tax",//(11)
			"Qualified small business stock",//(12)
			"Exercise of incentive stock options",//(13)
			"Estates and trusts (Schedule K-1 (Form 1041), box 12, code A)",//(14)
			"Electing large partnerships",//(15)
			"Disposition of property",//(16)
			"Depreciation on assets placed in service after 1986",//(17)
			"Passive activities",//(18)
			"Loss limitations",//(19)
			"Circulation costs",//(20)
			"Long-term contracts",//(21)
			"Mining costs",//(22)
			"Research and experimental costs",//(23)
			"Income from certain installment sales before January 1, 1987",//(24)
			"Intangible drilling costs preference",//(25)
			"Other adjustments, including income-based related adjustments",//(26)
			"Alternative minimum taxable income. Combine lines 1 through 27",//(27)
			"Exemption",//(28)
			"Subtract line 29 from line 28. If zero or less, enter -0-",//(29)
			"Figure the tax with Part III, or multiply line 30 by 26% (28% above the threshold)",//(30)
			"Alternative minimum tax foreign tax credit",//(31)
			"Tentative minimum tax. Subtract line 32 from line 31",//(32)
			"Tax from Form 1040, line 44 (minus any foreign tax credit)",//(33)
			"AMT. Subtract line 34 from line 33. If zero or less, enter -0-",//(34)
			"Enter the amount from line 30",//(35)
			"Enter the amount from line 6 of the Qualified Dividends and Capital Gain Tax Worksheet or line 13 of the Schedule D Tax Worksheet",//(36)
			"Enter the amount from Schedule D, line 19",//(37)
			"Add lines 37 and 38, or the smaller of that sum and line 10 of the Schedule D Tax Worksheet",//(38)
			"Enter the smaller of line 36 or line 39",//(39)
			"Subtract line 40 from line 36",//(40)
			"Tax on line 41 at 26% (28% above the threshold)",//(41)
			"Enter the top of the 0% bracket for your filing status",//(42)
			"Enter the amount from line 7 of the Qualified Dividends and Capital Gain Tax Worksheet or line 14 of the Schedule D Tax Worksheet",//(43)
			"Subtract line 44 from line 43. If zero or less, enter -0-",//(44)
			"Enter the smaller of line 36 or line 37",//(45)
			"Enter the smaller of line 45 or line 46",//(46)
			"Subtract line 47 from line 46",//(47)
			"Enter the top of the 15% rate for your filing status",//(48)
			"Enter the amount from line 45",//(49)
			"Enter the amount from line 7 of the Qualified Dividends and Capital Gain Tax Worksheet or line 19 of the Schedule D Tax Worksheet",//(50)
			"Add line 50 and line 51",//(51)
			"Subtract line 52 from line 49. If zero or less, enter -0-",//(52)
			"Enter the smaller of line 48 or line 53",//(53)
			"Multiply line 54 by 15% (.15)",//(54)
			"Add lines 47 and 54",//(55)
			"Subtract line 56 from line 46",//(56)
			"Multiply line 57 by 20% (.20)",//(57)
			"Add lines 41, 56, and 57",//(58)
			"Subtract line 59 from line 36",//(59)
			"Multiply line 60 by 25% (.25)",//(60)
			"Add lines 42, 55, 58, and 61",//(61)
			"Tax on line 36 at 26% (28% above the threshold)",//(62)
			"Enter the smaller of line 62 or line 63 here and on line 31",//(63)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public Form6251() : base("Form6251", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		/// <summary>
		/// Adjustment lines are written with whatever sign the adjustment needs, and the setter
		/// keeps any sign.
		/// </summary>
		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public decimal line20 {
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public decimal line22 {
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		public decimal line23 {
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		public decimal line24 {
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		public decimal line25 {
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		public decimal line26 {
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}

		public decimal line27 {
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}

		public decimal line28 {
			get { return (decimal)mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}

		public decimal line29 {
			get { return (decimal)mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}

		public decimal line30 {
			get { return (decimal)mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}

		public decimal line31 {
			get { return (decimal)mLines[L31].Value; }
			set { mLines[L31].Value = value; }
		}

		public decimal line32 {
			get { return (decimal)mLines[L32].Value; }
			set { mLines[L32].Value = value; }
		}

		public decimal line33 {
			get { return (decimal)mLines[L33].Value; }
			set { mLines[L33].Value = value; }
		}

		public decimal line34 {
			get { return (decimal)mLines[L34].Value; }
			set { mLines[L34].Value = value; }
		}

		public decimal line35 {
			get { return (decimal)mLines[L35].Value; }
			set { mLines[L35].Value = value; }
		}

		public decimal line36 {
			get { return (decimal)mLines[L36].Value; }
			set { mLines[L36].Value = value; }
		}

		public decimal line37 {
			get { return (decimal)mLines[L37].Value; }
			set { mLines[L37].Value = value; }
		}

		public decimal line38 {
			get { return (decimal)mLines[L38].Value; }
			set { mLines[L38].Value = value; }
		}

		public decimal line39 {
			get { return (decimal)mLines[L39].Value; }
			set { mLines[L39].Value = value; }
		}

		public decimal line40 {
			get { return (decimal)mLines[L40].Value; }
			set { mLines[L40].Value = value; }
		}

		public decimal line41 {
			get { return (decimal)mLines[L41].Value; }
			set { mLines[L41].Value = value; }
		}

		public decimal line42 {
			get { return (decimal)mLines[L42].Value; }
			set { mLines[L42].Value = value; }
		}

		public decimal line43 {
			get { return (decimal)mLines[L43].Value; }
			set { mLines[L43].Value = value; }
		}

		public decimal line44 {
			get { return (decimal)mLines[L44].Value; }
			set { mLines[L44].Value = value; }
		}

		public decimal line45 {
			get { return (decimal)mLines[L45].Value; }
			set { mLines[L45].Value = value; }
		}

		public decimal line46 {
			get { return (decimal)mLines[L46].Value; }
			set { mLines[L46].Value = value; }
		}

		public decimal line47 {
			get { return (decimal)mLines[L47].Value; }
			set { mLines[L47].Value = value; }
		}

		public decimal line48 {
			get { return (decimal)mLines[L48].Value; }
			set { mLines[L48].Value = value; }
		}

		public decimal line49 {
			get { return (decimal)mLines[L49].Value; }
			set { mLines[L49].Value = value; }
		}

		public decimal line50 {
			get { return (decimal)mLines[L50].Value; }
			set { mLines[L50].Value = value; }
		}

		public decimal line51 {
			get { return (decimal)mLines[L51].Value; }
			set { mLines[L51].Value = value; }
		}

		public decimal line52 {
			get { return (decimal)mLines[L52].Value; }
			set { mLines[L52].Value = value; }
		}

		public decimal line53 {
			get { return (decimal)mLines[L53].Value; }
			set { mLines[L53].Value = value; }
		}

		public decimal line54 {
			get { return (decimal)mLines[L54].Value; }
			set { mLines[L54].Value = value; }
		}

		public decimal line55 {
			get { return (decimal)mLines[L55].Value; }
			set { mLines[L55].Value = value; }
		}

		public decimal line56 {
			get { return (decimal)mLines[L56].Value; }
			set { mLines[L56].Value = value; }
		}

		public decimal line57 {
			get { return (decimal)mLines[L57].Value; }
			set { mLines[L57].Value = value; }
		}

		public decimal line58 {
			get { return (decimal)mLines[L58].Value; }
			set { mLines[L58].Value = value; }
		}

		public decimal line59 {
			get { return (decimal)mLines[L59].Value; }
			set { mLines[L59].Value = value; }
		}

		public decimal line60 {
			get { return (decimal)mLines[L60].Value; }
			set { mLines[L60].Value = value; }
		}

		public decimal line61 {
			get { return (decimal)mLines[L61].Value; }
			set { mLines[L61].Value = value; }
		}

		public decimal line62 {
			get { return (decimal)mLines[L62].Value; }
			set { mLines[L62].Value = value; }
		}

		public decimal line63 {
			get { return (decimal)mLines[L63].Value; }
			set { mLines[L63].Value = value; }
		}

		public decimal line64 {
			get { return (decimal)mLines[L64].Value; }
			set { mLines[L64].Value = value; }
		}
	}

	/// <summary>
	/// Additional Child Tax Credit. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form8812 : CTaxForm
	{
		public const int LineCount = 14;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "Form8812";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Additional Child Tax Credit";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All entries start at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4a", Descr[3], decimal.Zero),
			new FormLine("4b", Descr[4], decimal.Zero),
			new FormLine("5", Descr[5], decimal.Zero),
			new FormLine("6", Descr[6], decimal.Zero),
			new FormLine("7", Descr[7], decimal.Zero),
			new FormLine("8", Descr[8], decimal.Zero),
			new FormLine("9", Descr[9], decimal.Zero),
			new FormLine("10", Descr[10], decimal.Zero),
			new FormLine("11", Descr[11], decimal.Zero),
			new FormLine("12", Descr[12], decimal.Zero),
			new FormLine("13", Descr[13], decimal.Zero),
		};

		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4a = 3;
		public static readonly ushort L4b = 4;
		public static readonly ushort L5 = 5;
		public static readonly ushort L6 = 6;
		public static readonly ushort L7 = 7;
		public static readonly ushort L8 = 8;
		public static readonly ushort L9 = 9;
		public static readonly ushort L10 = 10;
		public static readonly ushort L11 = 11;
		public static readonly ushort L12 = 12;
		public static readonly ushort L13 = 13;

		/// <summary>
		/// Descr[3] and Descr[4] belong to 4a and 4b.
		/// </summary>
		public static string[] Descr = new string[] {
			"Enter the amount from line 8 of the Child Tax Credit Worksheet",//(0)
			"Enter the child tax credit from Form 1040",//(1)
			"Subtract line 2 from line 1. If zero, stop",//(2)
			"Earned income",//(3)
			"Nontaxable combat pay",//(4)
			"Is the amount on line 4a more than the earned income threshold? Subtract the threshold from line 4a",//(5)
			"Multiply the amount on line 5 by 15% (.15)",//(6)
			"Withheld social security and Medicare taxes from Form(s) W-2",//(7)
			"1040 filers: enter the total of Form 1040 lines 27 and 57 (one-half and all of SE tax) and any taxes on lines 58 and 60",//(8)
			"Add lines 7 and 8",//(9)
			"1040 filers: enter the total of the earned income credit and excess social security tax withheld",//(10)
			"Subtract line 10 from line 9. If zero or less, enter -0-",//(11)
			"Enter the larger of line 6 or line 11",//(12)
			"This is your additional child tax credit. Enter the smaller of line 3 or line 12",//(13)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public Form8812() : base("Form8812", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4a {
			get { return (decimal)mLines[L4a].Value; }
			set { mLines[L4a].Value = value; }
		}

		public decimal line4b {
			get { return (decimal)mLines[L4b].Value; }
			set { mLines[L4b].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}
	}

	/// <summary>
	/// Tuition and Fees Deduction. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form8917 : CTaxForm
	{
		public const int LineCount = 5;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "Form8917";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Tuition and Fees Deduction";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("2", Descr[0], decimal.Zero),
			new FormLine("3", Descr[1], decimal.Zero),
			new FormLine("4", Descr[2], decimal.Zero),
			new FormLine("5", Descr[3], decimal.Zero),
			new FormLine("6", Descr[4], decimal.Zero),
		};

		/// <summary>
		/// L2 is 0 and L6 is 4.
		/// </summary>
		public static readonly ushort L2 = 0;
		public static readonly ushort L3 = 1;
		public static readonly ushort L4 = 2;
		public static readonly ushort L5 = 3;
		public static readonly ushort L6 = 4;

		public static string[] Descr = new string[] {
			"Total qualified expenses",//(0)
			"Enter the amount from Form 1040, line 22",//(1)
			"Enter the total from Form 1040, lines 23 through 33, plus any write-in adjustments",//(2)
			"Subtract line 4 from line 3",//(3)
			"Tuition and fees deduction (limited by the amount on line 5)",//(4)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public Form8917() : base("Form8917", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
	}

	/// <summary>
	/// Additional Medicare Tax. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form8959 : CTaxForm
	{
		public const int LineCount = 21;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "Form8959";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Additional Medicare Tax";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All entries start at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
			new FormLine("17", Descr[13], decimal.Zero),
			new FormLine("18", Descr[14], decimal.Zero),
			new FormLine("19", Descr[15], decimal.Zero),
			new FormLine("20", Descr[16], decimal.Zero),
			new FormLine("21", Descr[17], decimal.Zero),
			new FormLine("22", Descr[18], decimal.Zero),
			new FormLine("23", Descr[19], decimal.Zero),
			new FormLine("24", Descr[20], decimal.Zero),
		};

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
		public static readonly ushort L12 = 11;
		public static readonly ushort L13 = 12;
		public static readonly ushort L17 = 13;
		public static readonly ushort L18 = 14;
		public static readonly ushort L19 = 15;
		public static readonly ushort L20 = 16;
		public static readonly ushort L21 = 17;
		public static readonly ushort L22 = 18;
		public static readonly ushort L23 = 19;
		public static readonly ushort L24 = 20;

		public static string[] Descr = new string[] {
			"Medicare wages and tips from Form W-2, box 5",//(0)
			"Unreported tips from Form 4137, line 6",//(1)
			"Wages from Form 8919, line 6",//(2)
			"Add lines 1 through 3",//(3)
			"Enter the threshold for your filing status",//(4)
			"Subtract line 5 from line 4. If zero or less, enter -0-",//(5)
			"Additional Medicare Tax on Medicare wages. Multiply line 6 by 0.9% (.009)",//(6)
			"Self-employment income from Schedule SE",//(7)
			"Enter the threshold for your filing status",//(8)
			"Enter the amount from line 4",//(9)
			"Subtract line 10 from line 9. If zero or less, enter -0-",//(10)
			"Subtract line 11 from line 8. If zero or less, enter -0-",//(11)
			"Additional Medicare Tax on self-employment income. Multiply line 12 by 0.9% (.009)",//(12)
			"Additional Medicare Tax on railroad retirement compensation",//(13)
			"Add lines 7, 13, and 17",//(14)
			"Medicare tax withheld from Form W-2, box 6",//(15)
			"Enter the amount from line 1",//(16)
			"Multiply line 20 by 1.45% (.0145)",//(17)
			"Subtract line 21 from line 19. If zero or less, enter -0-",//(18)
			"Additional Medicare Tax withholding on railroad retirement compensation",//(19)
			"Total Additional Medicare Tax withholding. Add lines 22 and 23",//(20)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public Form8959() : base("Form8959", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public decimal line20 {
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public decimal line22 {
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		public decimal line23 {
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		public decimal line24 {
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}
	}

	/// <summary>
	/// Net Investment Income Tax. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form8960 : CTaxForm
	{
		public const int LineCount = 33;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "Form8960";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Net Investment Income Tax";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All entries start at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4a", Descr[3], decimal.Zero),
			new FormLine("4b", Descr[4], decimal.Zero),
			new FormLine("4c", Descr[5], decimal.Zero),
			new FormLine("5a", Descr[6], decimal.Zero),
			new FormLine("5b", Descr[7], decimal.Zero),
			new FormLine("5c", Descr[8], decimal.Zero),
			new FormLine("5d", Descr[9], decimal.Zero),
			new FormLine("6", Descr[10], decimal.Zero),
			new FormLine("7", Descr[11], decimal.Zero),
			new FormLine("8", Descr[12], decimal.Zero),
			new FormLine("9a", Descr[13], decimal.Zero),
			new FormLine("9b", Descr[14], decimal.Zero),
			new FormLine("9c", Descr[15], decimal.Zero),
			new FormLine("9d", Descr[16], decimal.Zero),
			new FormLine("10", Descr[17], decimal.Zero),
			new FormLine("11", Descr[18], decimal.Zero),
			new FormLine("12", Descr[19], decimal.Zero),
			new FormLine("13", Descr[20], decimal.Zero),
			new FormLine("14", Descr[21], decimal.Zero),
			new FormLine("15", Descr[22], decimal.Zero),
			new FormLine("16", Descr[23], decimal.Zero),
			new FormLine("17", Descr[24], decimal.Zero),
			new FormLine("18a", Descr[25], decimal.Zero),
			new FormLine("18b", Descr[26], decimal.Zero),
			new FormLine("18c", Descr[27], decimal.Zero),
			new FormLine("19a", Descr[28], decimal.Zero),
			new FormLine("19b", Descr[29], decimal.Zero),
			new FormLine("19c", Descr[30], decimal.Zero),
			new FormLine("20", Descr[31], decimal.Zero),
			new FormLine("21", Descr[32], decimal.Zero),
		};

		/// <summary>
		/// Lettered lines each take a slot, so indexes run ahead of line numbers: L8 is 12 and L21
		/// is 32.
		/// </summary>
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4a = 3;
		public static readonly ushort L4b = 4;
		public static readonly ushort L4c = 5;
		public static readonly ushort L5a = 6;
		public static readonly ushort L5b = 7;
		public static readonly ushort L5c = 8;
		public static readonly ushort L5d = 9;
		public static readonly ushort L6 = 10;
		public static readonly ushort L7 = 11;
		public static readonly ushort L8 = 12;
		public static readonly ushort L9a = 13;
		public static readonly ushort L9b = 14;
		public static readonly ushort L9c = 15;
		public static readonly ushort L9d = 16;
		public static readonly ushort L10 = 17;
		public static readonly ushort L11 = 18;
		public static readonly ushort L12 = 19;
		public static readonly ushort L13 = 20;
		public static readonly ushort L14 = 21;
		public static readonly ushort L15 = 22;
		public static readonly ushort L16 = 23;
		public static readonly ushort L17 = 24;
		public static readonly ushort L18a = 25;
		public static readonly ushort L18b = 26;
		public static readonly ushort L18c = 27;
		public static readonly ushort L19a = 28;
		public static readonly ushort L19b = 29;
		public static readonly ushort L19c = 30;
		public static readonly ushort L20 = 31;
		public static readonly ushort L21 = 32;

		public static string[] Descr = new string[] {
			"Taxable interest",//(0)
			"Ordinary dividends",//(1)
			"Annuities",//(2)
			"Rental real estate, royalties, partnerships, S corporations, trusts, etc.",//(3)
			"Adjustment for net income or loss derived in the ordinary course of a non-section 1411 trade or business",//(4)
			"Combine lines 4a and 4b",//(5)
			"Net gain or loss from disposition of property",//(6)
			"Net gain or loss from disposition of property that is not subject to net investment income tax",//(7)
			"Adjustment from disposition of partnership interest or S corporation stock",//(8)
			"Combine lines 5a through 5c",//(9)
			"Adjustments to investment income for certain CFCs and PFICs",//(10)
			"Other modifications to investment income",//(11)
			"Total investment income. Combine lines 1, 2, 3, 4c, 5d, 6, and 7",//(12)
			"Investment interest expenses",//(13)
			"State, local, and foreign income tax",//(14)
			"Miscellaneous investment expenses",//(15)
			"Add lines 9a, 9b, and 9c",//(16)
			"Additional modifications",//(17)
			"Total deductions and modifications. Add lines 9d and 10",//(18)
			"Net investment income. Subtract line 11 from line 8",//(19)
			"Modified adjusted gross income",//(20)
			"Threshold based on filing status",//(21)
			"Subtract line 14 from line 13. If zero or less, enter -0-",//(22)
			"Enter the smaller of line 12 or line 15",//(23)
			"Net investment income tax for individuals. Multiply line 16 by 3.8% (.038)",//(24)
			"Net investment income (estates and trusts)",//(25)
			"Deductions for distributions of net investment income",//(26)
			"Undistributed net investment income",//(27)
			"Adjusted gross income (estates and trusts)",//(28)
			"Highest tax bracket for estates and trusts",//(29)
			"Subtract line 19b from line 19a",//(30)
			"Enter the smaller of line 18c or line 19c",//(31)
			"Net investment income tax for estates and trusts. Multiply line 20 by 3.8% (.038)",//(32)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public Form8960() : base("Form8960", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4a {
			get { return (decimal)mLines[L4a].Value; }
			set { mLines[L4a].Value = value; }
		}

		public decimal line4b {
			get { return (decimal)mLines[L4b].Value; }
			set { mLines[L4b].Value = value; }
		}

		public decimal line4c {
			get { return (decimal)mLines[L4c].Value; }
			set { mLines[L4c].Value = value; }
		}

		public decimal line5a {
			get { return (decimal)mLines[L5a].Value; }
			set { mLines[L5a].Value = value; }
		}

		public decimal line5b {
			get { return (decimal)mLines[L5b].Value; }
			set { mLines[L5b].Value = value; }
		}

		public decimal line5c {
			get { return (decimal)mLines[L5c].Value; }
			set { mLines[L5c].Value = value; }
		}

		public decimal line5d {
			get { return (decimal)mLines[L5d].Value; }
			set { mLines[L5d].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9a {
			get { return (decimal)mLines[L9a].Value; }
			set { mLines[L9a].Value = value; }
		}

		public decimal line9b {
			get { return (decimal)mLines[L9b].Value; }
			set { mLines[L9b].Value = value; }
		}

		public decimal line9c {
			get { return (decimal)mLines[L9c].Value; }
			set { mLines[L9c].Value = value; }
		}

		public decimal line9d {
			get { return (decimal)mLines[L9d].Value; }
			set { mLines[L9d].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18a {
			get { return (decimal)mLines[L18a].Value; }
			set { mLines[L18a].Value = value; }
		}

		public decimal line18b {
			get { return (decimal)mLines[L18b].Value; }
			set { mLines[L18b].Value = value; }
		}

		public decimal line18c {
			get { return (decimal)mLines[L18c].Value; }
			set { mLines[L18c].Value = value; }
		}

		public decimal line19a {
			get { return (decimal)mLines[L19a].Value; }
			set { mLines[L19a].Value = value; }
		}

		public decimal line19b {
			get { return (decimal)mLines[L19b].Value; }
			set { mLines[L19b].Value = value; }
		}

		public decimal line19c {
			get { return (decimal)mLines[L19c].Value; }
			set { mLines[L19c].Value = value; }
		}

		public decimal line20 {
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}
	}

	/// <summary>
	/// Itemized Deductions Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class ItemDedWs : CTaxForm
	{
		/// <summary>
		/// Ten lines numbered without gaps.
		/// </summary>
		public const int LineCount = 10;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "ItemDedWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Itemized Deductions Worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All lines start at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
		};

		/// <summary>
		/// Each index is the line number minus one.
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
			"Add the amounts on Schedule A, lines 4, 9, 15, 19, 20, 27, and 28",//(0)
			"Add the amounts on Schedule A, lines 4, 14, and 20, plus any gambling and casualty losses on line 28",//(1)
			"Is line 2 less than line 1? Subtract line 2 from line 1",//(2)
			"Multiply line 3 by 80% (.80)",//(3)
			"Enter the amount from Form 1040, line 38",//(4)
			"Enter the threshold for your filing status",//(5)
			"Is line 6 less than line 5? Subtract line 6 from line 5",//(6)
			"Multiply line 7 by 3% (.03)",//(7)
			"Enter the smaller of line 4 or line 8",//(8)
			"Total itemized deductions. Subtract line 9 from line 1",//(9)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public ItemDedWs() : base("ItemDedWs", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
	}

	/// <summary>
	/// Child Tax Credit Worksheet (Pub 972). Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Pub972 : CTaxForm
	{
		/// <summary>
		/// Thirteen lines numbered without gaps.
		/// </summary>
		public const int LineCount = 13;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "Pub972";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Child Tax Credit Worksheet (Pub 972)";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All lines start at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
		};

		/// <summary>
		/// Each index is the line number minus one.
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
		public static readonly ushort L12 = 11;
		public static readonly ushort L13 = 12;

		/// <summary>
		/// Descr[2] adds a line for foreign exclusions, so from there on these lines run one past
		/// the matching lines of the Child Tax Credit Worksheet.
		/// </summary>
		public static string[] Descr = new string[] {
			"Number of qualifying children multiplied by $1,000",//(0)
			"Enter the amount from Form 1040, line 38",//(1)
			"Foreign earned income, housing and possession exclusions",//(2)
			"Add lines 2 and 3 (modified AGI)",//(3)
			"Enter the phase-out threshold for your filing status",//(4)
			"Is line 4 more than line 5? Subtract line 5 from line 4 and round up to the next $1,000",//(5)
			"Multiply the amount on line 6 by 5% (.05)",//(6)
			"Subtract line 7 from line 1. If zero or less, stop",//(7)
			"Enter the amount from Form 1040, line 47 (tax)",//(8)
			"Add the credits that come before the child tax credit on Form 1040",//(9)
			"Enter the total of the credits on line 10 and other limiting credits",//(10)
			"Subtract line 11 from line 9",//(11)
			"Child tax credit. Enter the smaller of line 8 or line 12",//(12)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public Pub972() : base("Pub972", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}
	}

	/// <summary>
	/// Social Security Benefits Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class SSBeneWs : CTaxForm
	{
		/// <summary>
		/// Eighteen lines numbered without gaps.
		/// </summary>
		public const int LineCount = 18;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "SSBeneWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Social Security Benefits Worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All lines start at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
			new FormLine("14", Descr[13], decimal.Zero),
			new FormLine("15", Descr[14], decimal.Zero),
			new FormLine("16", Descr[15], decimal.Zero),
			new FormLine("17", Descr[16], decimal.Zero),
			new FormLine("18", Descr[17], decimal.Zero),
		};

		/// <summary>
		/// Each index is the line number minus one.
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
		public static readonly ushort L12 = 11;
		public static readonly ushort L13 = 12;
		public static readonly ushort L14 = 13;
		public static readonly ushort L15 = 14;
		public static readonly ushort L16 = 15;
		public static readonly ushort L17 = 16;
		public static readonly ushort L18 = 17;

		/// <summary>
		/// Descr[7] and Descr[9] give amounts that depend on filing status; the caller picks the
		/// right one.
		/// </summary>
		public static string[] Descr = new string[] {
			"Enter the total of the amounts from box 5 of all Forms SSA-1099 and RRB-1099",//(0)
			"Enter one-half of line 1",//(1)
			"Combine the amounts from Form 1040, lines 7, 8a, 9a, 10 through 14, 15b, 16b, 17 through 19, and 21",//(2)
			"Enter the amount, if any, from Form 1040, line 8b",//(3)
			"Combine lines 2, 3, and 4",//(4)
			"Enter the total of the adjustments on Form 1040",//(5)
			"Is the amount on line 6 less than the amount on line 5? Subtract line 6 from line 5",//(6)
			"Enter $25,000 ($32,000 if married filing jointly)",//(7)
			"Is the amount on line 8 less than the amount on line 7? Subtract line 8 from line 7",//(8)
			"Enter $9,000 ($12,000 if married filing jointly)",//(9)
			"Subtract line 10 from line 9. If zero or less, enter -0-",//(10)
			"Enter the smaller of line 9 or line 10",//(11)
			"Enter one-half of line 12",//(12)
			"Enter the smaller of line 2 or line 13",//(13)
			"Multiply line 11 by 85% (.85)",//(14)
			"Add lines 14 and 15",//(15)
			"Multiply line 1 by 85% (.85)",//(16)
			"Taxable social security benefits. Enter the smaller of line 16 or line 17",//(17)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public SSBeneWs() : base("SSBeneWs", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}
	}

	/// <summary>
	/// Itemized Deductions. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class SchedA : CTaxForm
	{
		public const int LineCount = 32;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "SchedA";
		/// <summary>
		/// Type reports this class as a schedule.
		/// </summary>
		public static readonly string FormType = "schedule";
		public static readonly string FormName = "Itemized Deductions";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("5a", Descr[5], false),
			new FormLine("5b", Descr[6], false),
			new FormLine("6", Descr[7], decimal.Zero),
			new FormLine("7", Descr[8], decimal.Zero),
			new FormLine("8", Descr[9], decimal.Zero),
			new FormLine("9", Descr[10], decimal.Zero),
			new FormLine("10", Descr[11], decimal.Zero),
			new FormLine("11", Descr[12], decimal.Zero),
			new FormLine("12", Descr[13], decimal.Zero),
			new FormLine("13", Descr[14], decimal.Zero),
			new FormLine("14", Descr[15], decimal.Zero),
			new FormLine("15", Descr[16], decimal.Zero),
			new FormLine("16", Descr[17], decimal.Zero),
			new FormLine("17", Descr[18], decimal.Zero),
			new FormLine("18", Descr[19], decimal.Zero),
			new FormLine("19", Descr[20], decimal.Zero),
			new FormLine("20", Descr[21], decimal.Zero),
			new FormLine("21", Descr[22], decimal.Zero),
			new FormLine("22", Descr[23], decimal.Zero),
			new FormLine("23", Descr[24], decimal.Zero),
			new FormLine("24", Descr[25], decimal.Zero),
			new FormLine("25", Descr[26], decimal.Zero),
			new FormLine("26", Descr[27], decimal.Zero),
			new FormLine("27", Descr[28], decimal.Zero),
			new FormLine("28", Descr[29], decimal.Zero),
			new FormLine("29", Descr[30], decimal.Zero),
			new FormLine("30", Descr[31], false),
		};

		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L5a = 5;
		public static readonly ushort L5b = 6;
		public static readonly ushort L6 = 7;
		public static readonly ushort L7 = 8;
		public static readonly ushort L8 = 9;
		public static readonly ushort L9 = 10;
		public static readonly ushort L10 = 11;
		public static readonly ushort L11 = 12;
		public static readonly ushort L12 = 13;
		public static readonly ushort L13 = 14;
		public static readonly ushort L14 = 15;
		public static readonly ushort L15 = 16;
		public static readonly ushort L16 = 17;
		public static readonly ushort L17 = 18;
		public static readonly ushort L18 = 19;
		public static readonly ushort L19 = 20;
		public static readonly ushort L20 = 21;
		public static readonly ushort L21 = 22;
		public static readonly ushort L22 = 23;
		public static readonly ushort L23 = 24;
		public static readonly ushort L24 = 25;
		public static readonly ushort L25 = 26;
		public static readonly ushort L26 = 27;
		public static readonly ushort L27 = 28;
		public static readonly ushort L28 = 29;
		public static readonly ushort L29 = 30;
		public static readonly ushort L30 = 31;

		public static string[] Descr = new string[] {
			"Medical and dental expenses",//(0)
			"Enter amount from Form 1040, line 38",//(1)
			"Multiply line 2 by 10% (.10) (7.5% if either of you was born before January 2, 1952)",//(2)
			"Subtract line 3 from line 1. If line 3 is more than line 1, enter -0-",//(3)
			"State and local income taxes or general sales taxes",//(4)
			"Income taxes",//(5)
			"General sales taxes",//(6)
			"Real estate taxes",//(7)
			"Personal property taxes",//(8)
			"Other taxes",//(9)
			"Add lines 5 through 8",//(10)
			"Home mortgage interest and points reported to you on Form 1098",//(11)
			"Home mortgage interest not reported to you on Form 1098",//(12)
			"Points not reported to you on Form 1098",//(13)
			"Mortgage insurance premiums",//(14)
			"Investment interest. Attach Form 4952 if required",//(15)
			"Add lines 10 through 14",//(16)
			"Gifts by cash or check",//(17)
			"Other than by cash or check",//(18)
			"Carryover from prior year",//(19)
			"Add lines 16 through 18",//(20)
			"Casualty or theft loss(es). Attach Form 4684",//(21)
			"Unreimbursed employee expenses - job travel, union dues, job education, etc.",//(22)
			"Tax preparation fees",//(23)
			"Other expenses - investment, safe deposit box, etc.",//(24)
			"Add lines 21 through 23",//(25)
			"Enter amount from Form 1040, line 38",//(26)
			"Multiply line 25 by 2% (.02)",//(27)
			"Subtract line 26 from line 24. If line 26 is more than line 24, enter -0-",//(28)
			"Other - from list in instructions",//(29)
			"Total itemized deductions",//(30)
			"If you elect to itemize deductions even though they are less than your standard deduction, check here",//(31)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public SchedA() : base("SchedA", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		/// <summary>
		/// 5a and 5b are separate flags at indexes 5 and 6; nothing here keeps only one of them
		/// true.
		/// </summary>
		public bool line5a {
			get { return (bool)mLines[L5a].Value; }
			set { mLines[L5a].Value = value; }
		}

		public bool line5b {
			get { return (bool)mLines[L5b].Value; }
			set { mLines[L5b].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public decimal line20 {
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public decimal line22 {
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		public decimal line23 {
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		public decimal line24 {
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		public decimal line25 {
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		public decimal line26 {
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}

		public decimal line27 {
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}

		public decimal line28 {
			get { return (decimal)mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}

		public decimal line29 {
			get { return (decimal)mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}

		public bool line30 {
			get { return (bool)mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}
	}

	/// <summary>
	/// Capital Gains and Losses. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class SchedD : CTaxForm
	{
		/// <summary>
		/// Sixteen entries for Schedule D lines from 1a to 22, with many line numbers absent.
		/// </summary>
		public const int LineCount = 16;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "SchedD";
		public static readonly string FormType = "schedule";
		public static readonly string FormName = "Capital Gains and Losses";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1a", Descr[0], decimal.Zero),
			new FormLine("5", Descr[1], decimal.Zero),
			new FormLine("6", Descr[2], decimal.Zero),
			new FormLine("7", Descr[3], decimal.Zero),
			new FormLine("8a", Descr[4], decimal.Zero),
			new FormLine("12", Descr[5], decimal.Zero),
			new FormLine("13", Descr[6], decimal.Zero),
			new FormLine("14", Descr[7], decimal.Zero),
			new FormLine("15", Descr[8], decimal.Zero),
			new FormLine("16", Descr[9], decimal.Zero),
			new FormLine("17", Descr[10], false),
			new FormLine("18", Descr[11], decimal.Zero),
			new FormLine("19", Descr[12], decimal.Zero),
			new FormLine("20", Descr[13], false),
			new FormLine("21", Descr[14], decimal.Zero),
			new FormLine("22", Descr[15], false),
		};

		/// <summary>
		/// Because the labels skip, the constants follow no fixed offset: L5 is 1, L12 is 5, L16 is
		/// 9 and L22 is 15.
		/// </summary>
		public static readonly ushort L1a = 0;
		public static readonly ushort L5 = 1;
		public static readonly ushort L6 = 2;
		public static readonly ushort L7 = 3;
		public static readonly ushort L8a = 4;
		public static readonly ushort L12 = 5;
		public static readonly ushort L13 = 6;
		public static readonly ushort L14 = 7;
		public static readonly ushort L15 = 8;
		public static readonly ushort L16 = 9;
		public static readonly ushort L17 = 10;
		public static readonly ushort L18 = 11;
		public static readonly ushort L19 = 12;
		public static readonly ushort L20 = 13;
		public static readonly ushort L21 = 14;
		public static readonly ushort L22 = 15;

		public static string[] Descr = new string[] {
			"Short-term totals from all Forms 1099-B with basis reported and no adjustments",//(0)
			"Net short-term gain or (loss) from partnerships, S corporations, estates, and trusts",//(1)
			"Short-term capital loss carryover",//(2)
			"Net short-term capital gain or (loss)",//(3)
			"Long-term totals from all Forms 1099-B with basis reported and no adjustments",//(4)
			"Net long-term gain or (loss) from partnerships, S corporations, estates, and trusts",//(5)
			"Capital gain distributions",//(6)
			"Long-term capital loss carryover",//(7)
			"Net long-term capital gain or (loss)",//(8)
			"Combine lines 7 and 15",//(9)
			"Are lines 15 and 16 both gains?",//(10)
			"Enter the amount from the 28% Rate Gain Worksheet",//(11)
			"Enter the amount from the Unrecaptured Section 1250 Gain Worksheet",//(12)
			"Are lines 18 and 19 both zero or blank?",//(13)
			"If line 16 is a loss, enter the smaller of the loss on line 16 or ($3,000)",//(14)
			"Do you have qualified dividends on Form 1040, line 9b?",//(15)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public SchedD() : base("SchedD", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1a {
			get { return (decimal)mLines[L1a].Value; }
			set { mLines[L1a].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8a {
			get { return (decimal)mLines[L8a].Value; }
			set { mLines[L8a].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public bool line17 {
			get { return (bool)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public bool line20 {
			get { return (bool)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public bool line22 {
			get { return (bool)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}
	}

	/// <summary>
	/// Schedule D Tax Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class SchedDTaxWs : CTaxForm
	{
		/// <summary>
		/// Forty-five lines numbered without gaps.
		/// </summary>
		public const int LineCount = 45;

		/// <summary>
		/// FormId equals the literal passed to the base constructor.
		/// </summary>
		public static readonly string FormId = "SchedDTaxWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Schedule D Tax Worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// All lines start at decimal zero.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero),
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
			new FormLine("14", Descr[13], decimal.Zero),
			new FormLine("15", Descr[14], decimal.Zero),
			new FormLine("16", Descr[15], decimal.Zero),
			new FormLine("17", Descr[16], decimal.Zero),
			new FormLine("18", Descr[17], decimal.Zero),
			new FormLine("19", Descr[18], decimal.Zero),
			new FormLine("20", Descr[19], decimal.Zero),
			new FormLine("21", Descr[20], decimal.Zero),
			new FormLine("22", Descr[21], decimal.Zero),
			new FormLine("23", Descr[22], decimal.Zero),
			new FormLine("24", Descr[23], decimal.Zero),
			new FormLine("25", Descr[24], decimal.Zero),
			new FormLine("26", Descr[25], decimal.Zero),
			new FormLine("27", Descr[26], decimal.Zero),
			new FormLine("28", Descr[27], decimal.Zero),
			new FormLine("29", Descr[28], decimal.Zero),
			new FormLine("30", Descr[29], decimal.Zero),
			new FormLine("31", Descr[30], decimal.Zero),
			new FormLine("32", Descr[31], decimal.Zero),
			new FormLine("33", Descr[32], decimal.Zero),
			new FormLine("34", Descr[33], decimal.Zero),
			new FormLine("35", Descr[34], decimal.Zero),
			new FormLine("36", Descr[35], decimal.Zero),
			new FormLine("37", Descr[36], decimal.Zero),
			new FormLine("38", Descr[37], decimal.Zero),
			new FormLine("39", Descr[38], decimal.Zero),
			new FormLine("40", Descr[39], decimal.Zero),
			new FormLine("41", Descr[40], decimal.Zero),
			new FormLine("42", Descr[41], decimal.Zero),
			new FormLine("43", Descr[42], decimal.Zero),
			new FormLine("44", Descr[43], decimal.Zero),
			new FormLine("45", Descr[44], decimal.Zero),
		};

		/// <summary>
		/// Each constant is its line number minus one, so L45 is 44.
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
		public static readonly ushort L12 = 11;
		public static readonly ushort L13 = 12;
		public static readonly ushort L14 = 13;
		public static readonly ushort L15 = 14;
		public static readonly ushort L16 = 15;
		public static readonly ushort L17 = 16;
		public static readonly ushort L18 = 17;
		public static readonly ushort L19 = 18;
		public static readonly ushort L20 = 19;
		public static readonly ushort L21 = 20;
		public static readonly ushort L22 = 21;
		public static readonly ushort L23 = 22;
		public static readonly ushort L24 = 23;
		public static readonly ushort L25 = 24;
		public static readonly ushort L26 = 25;
		public static readonly ushort L27 = 26;
		public static readonly ushort L28 = 27;
		public static readonly ushort L29 = 28;
		public static readonly ushort L30 = 29;
		public static readonly ushort L31 = 30;
		public static readonly ushort L32 = 31;
		public static readonly ushort L33 = 32;
		public static readonly ushort L34 = 33;
		public static readonly ushort L35 = 34;
		public static readonly ushort L36 = 35;
		public static readonly ushort L37 = 36;
		public static readonly ushort L38 = 37;
		public static readonly ushort L39 = 38;
		public static readonly ushort L40 = 39;
		public static readonly ushort L41 = 40;
		public static readonly ushort L42 = 41;
		public static readonly ushort L43 = 42;
		public static readonly ushort L44 = 43;
		public static readonly ushort L45 = 44;

		/// <summary>
		/// The //(n) tags give positions in mLines.
		/// </summary>
		public static string[] Descr = new string[] {
			"Enter your taxable income from Form 1040, line 43",//(0)
			"Enter your qualified dividends from Form 1040, line 9b",//(1)
			"Enter the amount from Form 4952, line 4g",//(2)
			"Enter the amount from Form 4952, line 4e",//(3)
			"Subtract line 4 from line 3. If zero or less, enter -0-",//(4)
			"Subtract line 5 from line 2. If zero or less, enter -0-",//(5)
			"Enter the smaller of line 15 or line 16 of Schedule D",//(6)
			"Enter the smaller of line 3 or line 4",//(7)
			"Subtract line 8 from line 7. If zero or less, enter -0-",//(8)
			"Add lines 6 and 9",//(9)
			"Add lines 18 and 19 of Schedule D",//(10)
			"Enter the smaller of line 9 or line 11",//(11)
			"Subtract line 12 from line 10",//(12)
			"Subtract line 13 from line 1. If zero or less, enter -0-",//(13)
			"Enter the top of the 0% bracket for your filing status",//(14)
			"Enter the smaller of line 1 or line 15",//(15)
			"Enter the smaller of line 14 or line 16",//(16)
			"Subtract line 10 from line 1. If zero or less, enter -0-",//(17)
			"Enter the larger of line 17 or line 18",//(18)
			"Subtract line 17 from line 16. This amount is taxed at 0%",//(19)
			"Enter the smaller of line 1 or line 13",//(20)
			"Enter the amount from line 20",//(21)
			"Subtract line 22 from line 21. If zero or less, enter -0-",//(22)
			"Enter the top of the 15% rate for your filing status",//(23)
			"Enter the smaller of line 1 or line 24",//(24)
			"Add lines 19 and 20",//(25)
			"Subtract line 26 from line 25. If zero or less, enter -0-",//(26)
			"Enter the smaller of line 23 or line 27",//(27)
			"Multiply line 28 by 15% (.15)",//(28)
			"Add lines 22 and 28",//(29)
			"Subtract line 30 from line 21",//(30)
			"Multiply line 31 by 20% (.20)",//(31)
			"Enter the smaller of line 9 above or Schedule D, line 19",//(32)
			"Add lines 10 and 19",//(33)
			"Enter the amount from line 1 above",//(34)
			"Subtract line 35 from line 34. If zero or less, enter -0-",//(35)
			"Subtract line 36 from line 33. If zero or less, enter -0-",//(36)
			"Multiply line 37 by 25% (.25)",//(37)
			"Add lines 19, 20, 28, 31, and 37",//(38)
			"Subtract line 39 from line 1",//(39)
			"Multiply line 40 by 28% (.28)",//(40)
			"Figure the tax on the amount on line 19",//(41)
			"Add lines 29, 32, 38, 41, and 42",//(42)
			"Figure the tax on the amount on line 1",//(43)
			"Tax on all taxable income. Enter the smaller of line 43 or line 44",//(44)
		};

		/// <summary>
		/// mLines exists before the base constructor runs.
		/// </summary>
		public SchedDTaxWs() : base("SchedDTaxWs", 2016) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public decimal line20 {
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public decimal line22 {
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		public decimal line23 {
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		public decimal line24 {
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		public decimal line25 {
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		public decimal line26 {
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}

		public decimal line27 {
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}

		public decimal line28 {
			get { return (decimal)mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}

		public decimal line29 {
			get { return (decimal)mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}

		public decimal line30 {
			get { return (decimal)mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}

		public decimal line31 {
			get { return (decimal)mLines[L31].Value; }
			set { mLines[L31].Value = value; }
		}

		public decimal line32 {
			get { return (decimal)mLines[L32].Value; }
			set { mLines[L32].Value = value; }
		}

		public decimal line33 {
			get { return (decimal)mLines[L33].Value; }
			set { mLines[L33].Value = value; }
		}

		public decimal line34 {
			get { return (decimal)mLines[L34].Value; }
			set { mLines[L34].Value = value; }
		}

		public decimal line35 {
			get { return (decimal)mLines[L35].Value; }
			set { mLines[L35].Value = value; }
		}

		public decimal line36 {
			get { return (decimal)mLines[L36].Value; }
			set { mLines[L36].Value = value; }
		}

		public decimal line37 {
			get { return (decimal)mLines[L37].Value; }
			set { mLines[L37].Value = value; }
		}

		public decimal line38 {
			get { return (decimal)mLines[L38].Value; }
			set { mLines[L38].Value = value; }
		}

		public decimal line39 {
			get { return (decimal)mLines[L39].Value; }
			set { mLines[L39].Value = value; }
		}

		public decimal line40 {
			get { return (decimal)mLines[L40].Value; }
			set { mLines[L40].Value = value; }
		}

		public decimal line41 {
			get { return (decimal)mLines[L41].Value; }
			set { mLines[L41].Value = value; }
		}

		public decimal line42 {
			get { return (decimal)mLines[L42].Value; }
			set { mLines[L42].Value = value; }
		}

		public decimal line43 {
			get { return (decimal)mLines[L43].Value; }
			set { mLines[L43].Value = value; }
		}

		public decimal line44 {
			get { return (decimal)mLines[L44].Value; }
			set { mLines[L44].Value = value; }
		}

		public decimal line45 {
			get { return (decimal)mLines[L45].Value; }
			set { mLines[L45].Value = value; }
		}
	}

}

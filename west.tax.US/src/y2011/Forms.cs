using System;
using west.tax;

namespace west.tax.us.y2011
{
	/// <summary>
	/// Personal Allowances Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class AllowancesWs : CTaxForm
	{
		public const int LineCount = 0;

		public static readonly string FormId = "AllowancesWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Personal Allowances Worksheet";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
		};


		public static string[] Descr = new string[] {
		};

		public AllowancesWs() : base("AllowancesWs", 2011) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }
	}

	/// <summary>
	/// Child Tax Credit Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class CtcWs : CTaxForm
	{
		public const int LineCount = 10;

		public static readonly string FormId = "CtcWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Child Tax Credit Worksheet";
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
			"Number of qualifying children multiplied by $1,000",//(0)
			"Enter the amount from Form 1040, line 38",//(1)
			"Enter the phase-out threshold for your filing status",//(2)
			"Is line 2 more than line 3? Subtract line 3 from line 2 and round up to the next $1,000",//(3)
			"Multiply the amount on line 4 by 5% (.05)",//(4)
			"Is the amount on line 1 more than the amount on line 5? Subtract line 5 from line 1",//(5)
			"Enter the amount from Form 1040, line 46 (tax)",//(6)
			"Add the credits that come before the child tax credit on Form 1040",//(7)
			"Subtract line 8 from line 7",//(8)
			"Child tax credit. Enter the smaller of line 6 or line 9",//(9)
		};

		public CtcWs() : base("CtcWs", 2011) { }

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
		public const int LineCount = 0;

		public static readonly string FormId = "DedAndAdjWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Deductions and Adjustments Worksheet";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
		};


		public static string[] Descr = new string[] {
		};

		public DedAndAdjWs() : base("DedAndAdjWs", 2011) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }
	}

	/// <summary>
	/// Qualified Dividends and Capital Gain Tax Worksheet. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class DivCgWs : CTaxForm
	{
		public const int LineCount = 19;

		public static readonly string FormId = "DivCgWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Qualified Dividends and Capital Gain Tax Worksheet";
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
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
			new FormLine("14", Descr[13], decimal.Zero),
			new FormLine("15", Descr[14], decimal.Zero),
			new FormLine("16", Descr[15], decimal.Zero),
			new FormLine("17", Descr[16], decimal.Zero),
			new FormLine("18", Descr[17], decimal.Zero),
			new FormLine("19", Descr[18], decimal.Zero),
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
		public static readonly ushort L14 = 13;
		public static readonly ushort L15 = 14;
		public static readonly ushort L16 = 15;
		public static readonly ushort L17 = 16;
		public static readonly ushort L18 = 17;
		public static readonly ushort L19 = 18;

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
			"Multiply line 14 by 15% (.15)",//(14)
			"Figure the tax on the amount on line 7",//(15)
			"Add lines 15 and 16",//(16)
			"Figure the tax on the amount on line 1",//(17)
			"Tax on all taxable income. Enter the smaller of line 17 or line 18",//(18)
		};

		public DivCgWs() : base("DivCgWs", 2011) { }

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

		public EicWsA() : base("EicWsA", 2011) { }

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

		public EicWsB() : base("EicWsB", 2011) { }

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
	/// U.S. Individual Income Tax Return. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form1040 : CTaxForm
	{
		public const int LineCount = 92;

		public static readonly string FormId = "Form1040";
		public static readonly string FormType = "form";
		public static readonly string FormName = "U.S. Individual Income Tax Return";
		public static readonly string FormDescr = "";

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
			new FormLine("59a", Descr[72], decimal.Zero),
			new FormLine("59b", Descr[73], decimal.Zero),
			new FormLine("60", Descr[74], decimal.Zero),
			new FormLine("61", Descr[75], decimal.Zero),
			new FormLine("62", Descr[76], decimal.Zero),
			new FormLine("63", Descr[77], decimal.Zero),
			new FormLine("64a", Descr[78], decimal.Zero),
			new FormLine("64b", Descr[79], decimal.Zero),
			new FormLine("65", Descr[80], decimal.Zero),
			new FormLine("66", Descr[81], decimal.Zero),
			new FormLine("67", Descr[82], decimal.Zero),
			new FormLine("68", Descr[83], decimal.Zero),
			new FormLine("69", Descr[84], decimal.Zero),
			new FormLine("70", Descr[85], decimal.Zero),
			new FormLine("71", Descr[86], decimal.Zero),
			new FormLine("72", Descr[87], decimal.Zero),
			new FormLine("73", Descr[88], decimal.Zero),
			new FormLine("74a", Descr[89], decimal.Zero),
			new FormLine("75", Descr[90], decimal.Zero),
			new FormLine("76", Descr[91], decimal.Zero),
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
		public static readonly ushort L59a = 72;
		public static readonly ushort L59b = 73;
		public static readonly ushort L60 = 74;
		public static readonly ushort L61 = 75;
		public static readonly ushort L62 = 76;
		public static readonly ushort L63 = 77;
		public static readonly ushort L64a = 78;
		public static readonly ushort L64b = 79;
		public static readonly ushort L65 = 80;
		public static readonly ushort L66 = 81;
		public static readonly ushort L67 = 82;
		public static readonly ushort L68 = 83;
		public static readonly ushort L69 = 84;
		public static readonly ushort L70 = 85;
		public static readonly ushort L71 = 86;
		public static readonly ushort L72 = 87;
		public static readonly ushort L73 = 88;
		public static readonly ushort L74a = 89;
		public static readonly ushort L75 = 90;
		public static readonly ushort L76 = 91;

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
			"Tuition and fees deduction. Attach Form 8917",//(42)
			"Domestic production activities deduction. Attach Form 8903",//(43)
			"Add lines 23 through 31a and 32 through 35",//(44)
			"Subtract line 36 from line 22. This is your adjusted gross income",//(45)
			"Amount from line 37 (adjusted gross income)",//(46)
			"Total boxes checked (born before the cutoff date, blind)",//(47)
			"You were born before January 2, 1947",//(48)
			"You were blind",//(49)
			"Spouse was born before January 2, 1947",//(50)
			"Spouse was blind",//(51)
			"If your spouse itemizes on a separate return or you were a dual-status alien, check here",//(52)
			"Itemized deductions (from Schedule A) or your standard deduction",//(53)
			"Subtract line 40 from line 38",//(54)
			"Exemptions. Multiply $3,700 by the number on line 6d",//(55)
			"Taxable income. Subtract line 42 from line 41. If line 42 is more than line 41, enter -0-",//(56)
			"Tax (see instructions)",//(57)
			"Alternative minimum tax. Attach Form 6251",//(58)
			"Add lines 44 and 45",//(59)
			"Foreign tax credit. Attach Form 1116 if required",//(60)
			"Credit for child and dependent care expenses. Attach Form 2441",//(61)
			"Education credits from Form 8863, line 23",//(62)
			"Retirement savings contributions credit. Attach Form 8880",//(63)
			"Child tax credit",//(64)
			"Residential energy credits. Attach Form 5695",//(65)
			"Other credits from Form 3800, 8801 or other",//(66)
			"Add lines 47 through 53. These are your total credits",//(67)
			"Subtract line 54 from line 46. If line 54 is more than line 46, enter -0-",//(68)
			"Self-employment tax. Attach Schedule SE",//(69)
			"Unreported social security and Medicare tax from Form 4137 or 8919",//(70)
			"Additional tax on IRAs, other qualified retirement plans, etc.",//(71)
			"Household employment taxes from Schedule H",//(72)
			"First-time homebuyer credit repayment. Attach Form 5405",//(73)
			"Other taxes",//(74)
			"Add lines 55 through 60. This is your total tax",//(75)
			"Federal income tax withheld from Forms W-2 and 1099",//(76)
			"Estimated tax payments and amount applied from prior year return",//(77)
			"Earned income credit (EIC)",//(78)
			"Nontaxable combat pay election",//(79)
			"Additional child tax credit. Attach Schedule 8812",//(80)
			"American opportunity credit from Form 8863, line 14",//(81)
			"Reserved",//(82)
			"Amount paid with request for extension to file",//(83)
			"Excess social security and tier 1 RRTA tax withheld",//(84)
			"Credit for federal tax on fuels. Attach Form 4136",//(85)
			"Credits from Form 2439, 8801 or 8885",//(86)
			"Add lines 62, 63, 64a, and 65 through 71. These are your total payments",//(87)
			"Amount overpaid",//(88)
			"Amount of line 73 you want refunded to you",//(89)
			"Amount of line 73 you want applied to your next year estimated tax",//(90)
			"Amount you owe. Subtract line 72 from line 61",//(91)
		};

		public Form1040() : base("Form1040", 2011) { }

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

		public int line39a {
			get { return (int)mLines[L39a].Value; }
			set { mLines[L39a].Value = value; }
		}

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

		public decimal line59a {
			get { return (decimal)mLines[L59a].Value; }
			set { mLines[L59a].Value = value; }
		}

		public decimal line59b {
			get { return (decimal)mLines[L59b].Value; }
			set { mLines[L59b].Value = value; }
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

		public decimal line64a {
			get { return (decimal)mLines[L64a].Value; }
			set { mLines[L64a].Value = value; }
		}

		public decimal line64b {
			get { return (decimal)mLines[L64b].Value; }
			set { mLines[L64b].Value = value; }
		}

		public decimal line65 {
			get { return (decimal)mLines[L65].Value; }
			set { mLines[L65].Value = value; }
		}

		public decimal line66 {
			get { return (decimal)mLines[L66].Value; }
			set { mLines[L66].Value = value; }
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

		public decimal line74a {
			get { return (decimal)mLines[L74a].Value; }
			set { mLines[L74a].Value = value; }
		}

		public decimal line75 {
			get { return (decimal)mLines[L75].Value; }
			set { mLines[L75].Value = value; }
		}

		public decimal line76 {
			get { return (decimal)mLines[L76].Value; }
			set { mLines[L76].Value = value; }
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

		public Form2441() : base("Form2441", 2011) { }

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
		public const int LineCount = 54;

		public static readonly string FormId = "Form6251";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Alternative Minimum Tax - Individuals";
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

		public static string[] Descr = new string[] {
			"If filing Schedule A, enter the amount from Form 1040, line 41",//(0)
			"Medical and dental",//(1)
			"Taxes from Schedule A, line 9",//(2)
			"Enter the home mortgage interest adjustment",//(3)
			"Miscellaneous deductions from Schedule A, line 27",//(4)
			"Skip this line. It is reserved for future use",//(5)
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
			"Multiply line 48 by 15% (.15)",//(48)
			"Subtract line 46 from line 40",//(49)
			"Multiply line 50 by 25% (.25)",//(50)
			"Add lines 42, 49, and 51",//(51)
			"Tax on line 36 at 26% (28% above the threshold)",//(52)
			"Enter the smaller of line 52 or line 53 here and on line 31",//(53)
		};

		public Form6251() : base("Form6251", 2011) { }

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
	}

	/// <summary>
	/// Additional Child Tax Credit. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Form8812 : CTaxForm
	{
		public const int LineCount = 14;

		public static readonly string FormId = "Form8812";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Additional Child Tax Credit";
		public static readonly string FormDescr = "";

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

		public Form8812() : base("Form8812", 2011) { }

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
	/// Employee's Withholding Allowance Certificate. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class FormW4 : CTaxForm
	{
		public const int LineCount = 0;

		public static readonly string FormId = "FormW4";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Employee's Withholding Allowance Certificate";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
		};


		public static string[] Descr = new string[] {
		};

		public FormW4() : base("FormW4", 2011) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }
	}

	/// <summary>
	/// Child Tax Credit Worksheet (Pub 972). Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class Pub972 : CTaxForm
	{
		public const int LineCount = 13;

		public static readonly string FormId = "Pub972";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Child Tax Credit Worksheet (Pub 972)";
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
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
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

		public static string[] Descr = new string[] {
			"Number of qualifying children multiplied by $1,000",//(0)
			"Enter the amount from Form 1040, line 38",//(1)
			"Foreign earned income, housing and possession exclusions",//(2)
			"Add lines 2 and 3 (modified AGI)",//(3)
			"Enter the phase-out threshold for your filing status",//(4)
			"Is line 4 more than line 5? Subtract line 5 from line 4 and round up to the next $1,000",//(5)
			"Multiply the amount on line 6 by 5% (.05)",//(6)
			"Subtract line 7 from line 1. If zero or less, stop",//(7)
			"Enter the amount from Form 1040, line 46 (tax)",//(8)
			"Add the credits that come before the child tax credit on Form 1040",//(9)
			"Enter the total of the credits on line 10 and other limiting credits",//(10)
			"Subtract line 11 from line 9",//(11)
			"Child tax credit. Enter the smaller of line 8 or line 12",//(12)
		};

		public Pub972() : base("Pub972", 2011) { }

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
		public const int LineCount = 18;

		public static readonly string FormId = "SSBeneWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Social Security Benefits Worksheet";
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
			new FormLine("11", Descr[10], decimal.Zero),
			new FormLine("12", Descr[11], decimal.Zero),
			new FormLine("13", Descr[12], decimal.Zero),
			new FormLine("14", Descr[13], decimal.Zero),
			new FormLine("15", Descr[14], decimal.Zero),
			new FormLine("16", Descr[15], decimal.Zero),
			new FormLine("17", Descr[16], decimal.Zero),
			new FormLine("18", Descr[17], decimal.Zero),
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
		public static readonly ushort L14 = 13;
		public static readonly ushort L15 = 14;
		public static readonly ushort L16 = 15;
		public static readonly ushort L17 = 16;
		public static readonly ushort L18 = 17;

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

		public SSBeneWs() : base("SSBeneWs", 2011) { }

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
		public const int LineCount = 31;

		public static readonly string FormId = "SchedA";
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

		public static string[] Descr = new string[] {
			"Medical and dental expenses",//(0)
			"Enter amount from Form 1040, line 38",//(1)
			"Multiply line 2 by 7.5% (.075)",//(2)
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
		};

		public SchedA() : base("SchedA", 2011) { }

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
	}

	/// <summary>
	/// Profit or Loss From Business. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class SchedC : CTaxForm
	{
		public const int LineCount = 0;

		public static readonly string FormId = "SchedC";
		public static readonly string FormType = "schedule";
		public static readonly string FormName = "Profit or Loss From Business";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
		};


		public static string[] Descr = new string[] {
		};

		public SchedC() : base("SchedC", 2011) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }
	}

	/// <summary>
	/// Capital Gains and Losses. Each printed line is one FormLine in mLines; the typed properties read and write
	/// those entries through the index constants.
	/// </summary>
	[Serializable]
	public class SchedD : CTaxForm
	{
		public const int LineCount = 11;

		public static readonly string FormId = "SchedD";
		public static readonly string FormType = "schedule";
		public static readonly string FormName = "Capital Gains and Losses";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[LineCount] {
			new FormLine("7", Descr[0], decimal.Zero),
			new FormLine("11", Descr[1], decimal.Zero),
			new FormLine("13", Descr[2], decimal.Zero),
			new FormLine("15", Descr[3], decimal.Zero),
			new FormLine("16", Descr[4], decimal.Zero),
			new FormLine("17", Descr[5], false),
			new FormLine("18", Descr[6], decimal.Zero),
			new FormLine("19", Descr[7], decimal.Zero),
			new FormLine("20", Descr[8], false),
			new FormLine("21", Descr[9], decimal.Zero),
			new FormLine("22", Descr[10], false),
		};

		public static readonly ushort L7 = 0;
		public static readonly ushort L11 = 1;
		public static readonly ushort L13 = 2;
		public static readonly ushort L15 = 3;
		public static readonly ushort L16 = 4;
		public static readonly ushort L17 = 5;
		public static readonly ushort L18 = 6;
		public static readonly ushort L19 = 7;
		public static readonly ushort L20 = 8;
		public static readonly ushort L21 = 9;
		public static readonly ushort L22 = 10;

		public static string[] Descr = new string[] {
			"Net short-term capital gain or (loss). Combine lines 1 through 6",//(0)
			"Gain from Form 4797, Part I; long-term gain from Forms 2439 and 6252",//(1)
			"Capital gain distributions",//(2)
			"Net long-term capital gain or (loss)",//(3)
			"Combine lines 7 and 15",//(4)
			"Are lines 15 and 16 both gains?",//(5)
			"Enter the amount from the 28% Rate Gain Worksheet",//(6)
			"Enter the amount from the Unrecaptured Section 1250 Gain Worksheet",//(7)
			"Are lines 18 and 19 both zero or blank?",//(8)
			"If line 16 is a loss, enter the smaller of the loss on line 16 or ($3,000)",//(9)
			"Do you have qualified dividends on Form 1040, line 9b?",//(10)
		};

		public SchedD() : base("SchedD", 2011) { }

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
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
		public const int LineCount = 37;

		public static readonly string FormId = "SchedDTaxWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Schedule D Tax Worksheet";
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
			"Multiply line 23 by 15% (.15)",//(23)
			"Enter the smaller of line 9 above or Schedule D, line 19",//(24)
			"Add lines 10 and 19",//(25)
			"Enter the amount from line 1 above",//(26)
			"Subtract line 27 from line 26. If zero or less, enter -0-",//(27)
			"Subtract line 28 from line 25. If zero or less, enter -0-",//(28)
			"Multiply line 29 by 25% (.25)",//(29)
			"Add lines 19, 20, 23, and 29",//(30)
			"Subtract line 31 from line 1",//(31)
			"Multiply line 32 by 28% (.28)",//(32)
			"Figure the tax on the amount on line 19",//(33)
			"Add lines 24, 30, 33, and 34",//(34)
			"Figure the tax on the amount on line 1",//(35)
			"Tax on all taxable income. Enter the smaller of line 35 or line 36",//(36)
		};

		public SchedDTaxWs() : base("SchedDTaxWs", 2011) { }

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
	}

}

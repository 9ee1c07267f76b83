/*
 * Holds five 2007 California income tax forms and worksheets as fixed arrays of FormLine slots
 * that callers fill and read. Each class pairs a static Descr table of printed wording with an
 * instance mLines array built from it, a set of static position constants, and typed properties
 * that each read or write one slot by its position; the same slots are also exposed as one array
 * through the Lines override. Nothing here does the arithmetic the descriptions spell out: values
 * go in through the setters or Lines. Every instance builds its own mLines, so two forms of one
 * kind share no values, while Descr and the positions are shared by all.
 */
using System;

namespace west.tax.state.ca.y2007 {
	/// <summary>
	/// California Resident Income Tax Return (Form 540). Lines 1 to 5 are the filing-status circles
	/// and hold bool; the other lines hold decimal. Each printed line is one FormLine in mLines;
	/// the L constants are positions in mLines and Descr.
	/// </summary>
	[Serializable()]
	public class Form540 : CTaxForm {
		/// <summary>
		/// Equals the number of entries in mLines and in Descr; it is a separate constant, so
		/// adding or removing a line means changing this count, the Descr table, the mLines array
		/// and every position constant after the change together.
		/// </summary>
		public const int LineCount = 42;

		/// <summary>
		/// Repeats the literal handed to the base constructor, so renaming the form means changing
		/// both.
		/// </summary>
		public static readonly string FormId = "Form540";
		public static readonly string FormType = "form";
		public static readonly string FormName = "Form 540";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Instance field initializer, so each Form540 gets a fresh array; the static Descr is
		/// built before any instance exists, so every Descr[i] is ready here. The first five slots
		/// are seeded with false and the rest with decimal.Zero, and the properties cast back to
		/// those kinds, so a slot written through Lines with another kind would make its property's
		/// cast fail. The first argument is the printed line number, which skips 6, 40, 41 and 45
		/// to 47, so it is not the array position.
		/// </summary>
		private FormLine[] mLines = new FormLine[] {
			new FormLine("1",Descr[0],false),
			new FormLine("2",Descr[1],false),
			new FormLine("3",Descr[2],false),
			new FormLine("4",Descr[3],false),
			new FormLine("5",Descr[4],false),
			new FormLine("7",Descr[5],decimal.Zero),
			new FormLine("8",Descr[6],decimal.Zero),
			new FormLine("9",Descr[7],decimal.Zero),
			new FormLine("10",Descr[8],decimal.Zero),
			new FormLine("11",Descr[9],decimal.Zero),
			new FormLine("12",Descr[10],decimal.Zero),
			new FormLine("13",Descr[11],decimal.Zero),
			new FormLine("14",Descr[12],decimal.Zero),
			new FormLine("15",Descr[13],decimal.Zero),
			new FormLine("16",Descr[14],decimal.Zero),
			new FormLine("17",Descr[15],decimal.Zero),
			new FormLine("18",Descr[16],decimal.Zero),
			new FormLine("19",Descr[17],decimal.Zero),
			new FormLine("20",Descr[18],decimal.Zero),
			new FormLine("21",Descr[19],decimal.Zero),
			new FormLine("22",Descr[20],decimal.Zero),
			new FormLine("23",Descr[21],decimal.Zero),
			new FormLine("24",Descr[22],decimal.Zero),
			new FormLine("25",Descr[23],decimal.Zero),
			new FormLine("26",Descr[24],decimal.Zero),
			new FormLine("27",Descr[25],decimal.Zero),
			new FormLine("28",Descr[26],decimal.Zero),
			new FormLine("29",Descr[27],decimal.Zero),
			new FormLine("30",Descr[28],decimal.Zero),
			new FormLine("31",Descr[29],decimal.Zero),
			new FormLine("32",Descr[30],decimal.Zero),
			new FormLine("33",Descr[31],decimal.Zero),
			new FormLine("34",Descr[32],decimal.Zero),
			new FormLine("35",Descr[33],decimal.Zero),
			new FormLine("36",Descr[34],decimal.Zero),
			new FormLine("37",Descr[35],decimal.Zero),
			new FormLine("38",Descr[36],decimal.Zero),
			new FormLine("39",Descr[37],decimal.Zero),
			new FormLine("42",Descr[38],decimal.Zero),
			new FormLine("43",Descr[39],decimal.Zero),
			new FormLine("44",Descr[40],decimal.Zero),
			new FormLine("48",Descr[41],decimal.Zero),
		};

		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L7 = 5;
		public static readonly ushort L8 = 6;
		public static readonly ushort L9 = 7;
		public static readonly ushort L10 = 8;
		public static readonly ushort L11 = 9;
		public static readonly ushort L12 = 10;
		public static readonly ushort L13 = 11;
		public static readonly ushort L14 = 12;
		public static readonly ushort L15 = 13;
		public static readonly ushort L16 = 14;
		public static readonly ushort L17 = 15;
		public static readonly ushort L18 = 16;
		public static readonly ushort L19 = 17;
		public static readonly ushort L20 = 18;
		public static readonly ushort L21 = 19;
		public static readonly ushort L22 = 20;
		public static readonly ushort L23 = 21;
		public static readonly ushort L24 = 22;
		public static readonly ushort L25 = 23;
		public static readonly ushort L28 = 26;
		public static readonly ushort L29 = 27;
		public static readonly ushort L30 = 28;
		public static readonly ushort L31 = 29;
		public static readonly ushort L32 = 30;
		public static readonly ushort L33 = 31;
		public static readonly ushort L34 = 32;
		public static readonly ushort L35 = 33;
		public static readonly ushort L36 = 34;
		public static readonly ushort L37 = 35;
		public static readonly ushort L38 = 36;
		public static readonly ushort L39 = 37;
		/// <summary>
		/// L42 = 38 follows L39 = 37 because printed 40 and 41 have no slot; L48 = 41 follows L44 =
		/// 40 the same way over 45 to 47, and is the last position, LineCount - 1.
		/// </summary>
		public static readonly ushort L42 = 38;
		public static readonly ushort L43 = 39;
		public static readonly ushort L44 = 40;
		public static readonly ushort L48 = 41;

		/// <summary>
		/// Indexed by the same positions as mLines and read while each instance is built, so
		/// replacing an entry changes the wording only of forms created afterwards. Being static,
		/// it is not part of a form's serialized state; only the instance's mLines is.
		/// </summary>
		public static string[] Descr = new string [] {
			"Single",//(0)
			"Married/RDP filing jointly (even if only one spouse/RDP had income)",//(1)
			"Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here____________________",//(2)
			"Head of household (with qualifying person)",//(3)
			"Qualifying widow(er) with dependent child. Enter year spouse/RDP died __________",//(4)
			"Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2 in the box...",//(5)
			"Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2",//(6)
			"Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2",//(7)
			"Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP______________________",//(8)
			"Exemption amount: Add line 7 through line 10. Transfer this amount to line 21",//(9)
			"State wages from your Form(s) W-2, box 16 or CA Sch W-2, line 3",//(10)
			"Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4",//(11)
			"California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B",//(12)
			"Subtract line 14 from line 13. If less than zero, enter the result in parentheses",//(13)
			"California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",//(14)
			"California adjusted gross income. Combine line 15 and line 16",//(15)
			"Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR Your California standard deduction: Single or married/RDP filing separately $3,516; married/RDP filing jointly, head of household, or qualifying widow(er) $7,032",//(16)
			"Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",//(17)
			"Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",//(18)
			"Exemption credits. Enter the amount from line 11. If your federal AGI is more than $155,416, see instructions",//(19)
			"Subtract line 21 from line 20. If less than zero, enter -0-",//(20)
			"Tax. Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",//(21)
			"Add line 22 and line 23",//(22)
			"Enter credit name____________________________code no________and amount",//(23)
			"Enter credit name____________________________code no________and amount",//(24)
			"To claim more than two credits, see instructions",//(25)
			"Nonrefundable renter's credit",//(26)
			"Add line 25 through line 28. These are your total credits",//(27)
			"Subtract line 29 from line 24. If less than zero, enter -0-",//(28)
			"Alternative minimum tax. Attach Schedule P (540)",//(29)
			"Mental Health Services Tax",//(30)
			"Other taxes and credit recapture",//(31)
			"Add line 30, line 31, line 32, and line 33. This is your total tax",//(32)
			"Enter the amount from Side 1, line 34",//(33)
			"California income tax withheld",//(34)
			"2007 CA estimated tax and other payments",//(35)
			"Real estate and other withholding, Forms 592-B, 593, and 594",//(36)
			"Excess SDI (or VPDI) withheld",//(37)
			"Child and Dependent Care Expenses Credit: qualifying expenses from form FTB 3506",//(38)
			"Child and Dependent Care Expenses Credit. Attach form FTB 3506",//(39)
			"Add line 36, line 37, line 38, line 39, and line 43. These are your total payments",//(40)
			"Tax due. If line 44 is less than line 35, subtract line 44 from line 35",//(41)
		};

		/// <summary>
		/// The id literal equals FormId and the year matches the y2007 namespace.
		/// </summary>
		public Form540() : base("Form540", 2007) {
		}

		/// <summary>
		/// Returns the live array, not a copy, so a write through Lines[i].Value lands in the same
		/// slot the matching lineN property reads.
		/// </summary>
		public override FormLine[] Lines {
			get { return mLines; }
		}

		public override string Name {
			get { return FormName; }
		}

		/// <summary>
		/// "form" here; Schedule P reports "sched" and the three worksheets "worksheet".
		/// </summary>
		public override string Type {
			get { return FormType; }
		}

		public override string Id {
			get { return FormId; }
		}

		/// <summary>
		/// Filing-status circles are separate bool slots; setting one does not clear the others.
		/// </summary>
		public bool line1 {
			get { return (bool) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public bool line2 {
			get { return (bool) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public bool line3 {
			get { return (bool) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public bool line4 {
			get { return (bool) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public bool line5 {
			get { return (bool) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line7 {
			get { return (decimal) mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal) mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal) mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal) mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal) mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal) mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		public decimal line13 {
			get { return (decimal) mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line14 {
			get { return (decimal) mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal) mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal) mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public decimal line17 {
			get { return (decimal) mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		/// <summary>
		/// Per Descr[16], the larger of itemized deductions and the standard deduction of 3,516
		/// (single or filing separately) or 7,032 (joint, head of household, widow(er)).
		/// </summary>
		public decimal line18 {
			get { return (decimal) mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal) mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public decimal line20 {
			get { return (decimal) mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal) mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public decimal line22 {
			get { return (decimal) mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		public decimal line23 {
			get { return (decimal) mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		public decimal line24 {
			get { return (decimal) mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		public decimal line25 {
			get { return (decimal) mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		public decimal line28 {
			get { return (decimal) mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}

		public decimal line29 {
			get { return (decimal) mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}

		public decimal line30 {
			get { return (decimal) mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}

		public decimal line31 {
			get { return (decimal) mLines[L31].Value; }
			set { mLines[L31].Value = value; }
		}

		public decimal line32 {
			get { return (decimal) mLines[L32].Value; }
			set { mLines[L32].Value = value; }
		}

		public decimal line33 {
			get { return (decimal) mLines[L33].Value; }
			set { mLines[L33].Value = value; }
		}

		public decimal line34 {
			get { return (decimal) mLines[L34].Value; }
			set { mLines[L34].Value = value; }
		}

		public decimal line35 {
			get { return (decimal) mLines[L35].Value; }
			set { mLines[L35].Value = value; }
		}

		public decimal line36 {
			get { return (decimal) mLines[L36].Value; }
			set { mLines[L36].Value = value; }
		}

		public decimal line37 {
			get { return (decimal) mLines[L37].Value; }
			set { mLines[L37].Value = value; }
		}

		public decimal line38 {
			get { return (decimal) mLines[L38].Value; }
			set { mLines[L38].Value = value; }
		}

		public decimal line39 {
			get { return (decimal) mLines[L39].Value; }
			set { mLines[L39].Value = value; }
		}

		public decimal line42 {
			get { return (decimal) mLines[L42].Value; }
			set { mLines[L42].Value = value; }
		}

		public decimal line43 {
			get { return (decimal) mLines[L43].Value; }
			set { mLines[L43].Value = value; }
		}

		public decimal line44 {
			get { return (decimal) mLines[L44].Value; }
			set { mLines[L44].Value = value; }
		}

		public decimal line48 {
			get { return (decimal) mLines[L48].Value; }
			set { mLines[L48].Value = value; }
		}
	}

	/// <summary>
	/// Schedule P (540), Alternative Minimum Tax and Credit Limitations - Residents, Part I and
	/// Part II. Each printed line is one FormLine in mLines; the L constants are positions in
	/// mLines and Descr.
	/// </summary>
	[Serializable()]
	public class Sched540P : CTaxForm {
		public const int LineCount = 41;

		public static readonly string FormId = "Sched540P";
		public static readonly string FormType = "sched";
		public static readonly string FormName = "Schedule P 540";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Every slot is seeded with decimal.Zero, so every property here is decimal. The lettered
		/// items sit between 13 and 14, at positions 13 to 27.
		/// </summary>
		private FormLine[] mLines = new FormLine[] {
			new FormLine("1",Descr[0],decimal.Zero),
			new FormLine("2",Descr[1],decimal.Zero),
			new FormLine("3",Descr[2],decimal.Zero),
			new FormLine("4",Descr[3],decimal.Zero),
			new FormLine("5",Descr[4],decimal.Zero),
			new FormLine("6",Descr[5],decimal.Zero),
			new FormLine("7",Descr[6],decimal.Zero),
			new FormLine("8",Descr[7],decimal.Zero),
			new FormLine("9",Descr[8],decimal.Zero),
			new FormLine("10",Descr[9],decimal.Zero),
			new FormLine("11",Descr[10],decimal.Zero),
			new FormLine("12",Descr[11],decimal.Zero),
			new FormLine("13",Descr[12],decimal.Zero),
			new FormLine("13a",Descr[13],decimal.Zero),
			new FormLine("13b",Descr[14],decimal.Zero),
			new FormLine("13c",Descr[15],decimal.Zero),
			new FormLine("13d",Descr[16],decimal.Zero),
			new FormLine("13e",Descr[17],decimal.Zero),
			new FormLine("13f",Descr[18],decimal.Zero),
			new FormLine("13g",Descr[19],decimal.Zero),
			new FormLine("13h",Descr[20],decimal.Zero),
			new FormLine("13i",Descr[21],decimal.Zero),
			new FormLine("13j",Descr[22],decimal.Zero),
			new FormLine("13k",Descr[23],decimal.Zero),
			new FormLine("13l",Descr[24],decimal.Zero),
			new FormLine("13m",Descr[25],decimal.Zero),
			new FormLine("13n",Descr[26],decimal.Zero),
			new FormLine("13o",Descr[27],decimal.Zero),
			new FormLine("14",Descr[28],decimal.Zero),
			new FormLine("15",Descr[29],decimal.Zero),
			new FormLine("16",Descr[30],decimal.Zero),
			new FormLine("17",Descr[31],decimal.Zero),
			new FormLine("18",Descr[32],decimal.Zero),
			new FormLine("19",Descr[33],decimal.Zero),
			new FormLine("20",Descr[34],decimal.Zero),
			new FormLine("21",Descr[35],decimal.Zero),
			new FormLine("22",Descr[36],decimal.Zero),
			new FormLine("23",Descr[37],decimal.Zero),
			new FormLine("24",Descr[38],decimal.Zero),
			new FormLine("25",Descr[39],decimal.Zero),
			new FormLine("26",Descr[40],decimal.Zero),
		};

		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L7 = 6;
		public static readonly ushort L8 = 7;
		public static readonly ushort L9 = 8;
		public static readonly ushort L10 = 9;
		public static readonly ushort L11 = 10;
		public static readonly ushort L12 = 11;
		public static readonly ushort L13 = 12;
		/// <summary>
		/// L13a names position 13 but no property uses it; 13m and 13o are the only lettered items
		/// with properties, and 13b to 13l and 13n are reached only through Lines positions 14 to
		/// 24 and 26.
		/// </summary>
		public static readonly ushort L13a = 13;
		public static readonly ushort L13m = 25;
		public static readonly ushort L13o = 27;
		/// <summary>
		/// From here each constant is the printed number plus 14, ending at L26 = 40 = LineCount -
		/// 1.
		/// </summary>
		public static readonly ushort L14 = 28;
		public static readonly ushort L15 = 29;
		public static readonly ushort L16 = 30;
		public static readonly ushort L17 = 31;
		public static readonly ushort L18 = 32;
		public static readonly ushort L19 = 33;
		public static readonly ushort L20 = 34;
		public static readonly ushort L21 = 35;
		public static readonly ushort L22 = 36;
		public static readonly ushort L23 = 37;
		public static readonly ushort L24 = 38;
		public static readonly ushort L25 = 39;
		public static readonly ushort L26 = 40;

		public static string[] Descr = new string [] {
			"If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",//(0)
			"Medical and dental expense. Enter the smaller of Schedule A (Form 1040), line 4, or 2 1/2% (.025) of Form 1040, line 37",//(1)
			"Personal property taxes and real property taxes",//(2)
			"Certain interest on a home mortgage not used to buy, build, or improve your home",//(3)
			"Miscellaneous itemized deductions",//(4)
			"Refund of personal property taxes and real property taxes",//(5)
			"Investment interest expense adjustment",//(6)
			"Post-1986 depreciation",//(7)
			"Adjusted gain or loss",//(8)
			"Incentive stock options and California qualified stock options (CQSOs)",//(9)
			"Passive activities adjustment",//(10)
			"Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",//(11)
			"Other adjustments and preferences. Enter the amount, if any, for each item, a through o, and enter the total on line 13",//(12)
			"Appreciated contribution carryover",//(13)
			"Circulation expenditures",//(14)
			"Depletion",//(15)
			"Depreciation (pre-1987)",//(16)
			"Installment sales",//(17)
			"Intangible drilling costs",//(18)
			"Long-term contracts",//(19)
			"Loss limitations",//(20)
			"Mining costs",//(21)
			"Patron's adjustment",//(22)
			"Pollution control facilities",//(23)
			"Qualified small business stock",//(24)
			"Research and experimental",//(25)
			"Tax shelter farm activities",//(26)
			"Related adjustments",//(27)
			"Total Adjustments and Preferences. Combine line 1 through line 13",//(28)
			"Enter taxable income from Form 540, line 19",//(29)
			"Net operating loss (NOL) deductions from Schedule CA (540), line 21d and line 21e, column B. Enter as a positive amount",//(30)
			"AMTI exclusion",//(31)
			"If your federal adjusted gross income (AGI) is less than the amount for your filing status, skip this line and go to line 19. If you itemized deductions and your federal AGI is more than the amount for your filing status, see instructions",//(32)
			"Combine line 14 through line 18",//(33)
			"Alternative minimum tax NOL deduction",//(34)
			"Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $295,295, see instructions)",//(35)
			"Exemption Amount. (If this schedule is for a child under age 14, see instructions.)",//(36)
			"Subtract line 22 from line 21. If zero or less, enter -0-",//(37)
			"Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",//(38)
			"Regular tax before credits from Form 540, line 20",//(39)
			"Alternative Minimum Tax. Subtract line 25 from line 24. If zero or less, enter -0-",//(40)
		};

		public Sched540P() : base("Sched540P", 2007) {
		}

		public override FormLine[] Lines {
			get { return mLines; }
		}

		public override string Name {
			get { return FormName; }
		}

		public override string Type {
			get { return FormType; }
		}

		public override string Id {
			get { return FormId; }
		}

		public decimal line1 {
			get { return (decimal) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line7 {
			get { return (decimal) mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal) mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal) mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal) mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public decimal line11 {
			get { return (decimal) mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}

		public decimal line12 {
			get { return (decimal) mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}

		/// <summary>
		/// Per Descr[12], the total of items a through o; most items have no property, so totalling
		/// them means reading Lines positions 13 to 27.
		/// </summary>
		public decimal line13 {
			get { return (decimal) mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}

		public decimal line13m {
			get { return (decimal) mLines[L13m].Value; }
			set { mLines[L13m].Value = value; }
		}

		public decimal line13o {
			get { return (decimal) mLines[L13o].Value; }
			set { mLines[L13o].Value = value; }
		}

		public decimal line14 {
			get { return (decimal) mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}

		public decimal line15 {
			get { return (decimal) mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}

		public decimal line16 {
			get { return (decimal) mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}

		public decimal line17 {
			get { return (decimal) mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}

		public decimal line18 {
			get { return (decimal) mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal) mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}

		public decimal line20 {
			get { return (decimal) mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}

		public decimal line21 {
			get { return (decimal) mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}

		public decimal line22 {
			get { return (decimal) mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}

		public decimal line23 {
			get { return (decimal) mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}

		public decimal line24 {
			get { return (decimal) mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}

		public decimal line25 {
			get { return (decimal) mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}

		public decimal line26 {
			get { return (decimal) mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}
	}

	/// <summary>
	/// Itemized Deductions Worksheet for Schedule CA (540), line 43, used when federal AGI is over
	/// the phase-out amount. Each printed line is one FormLine in mLines; the L constants are
	/// positions in mLines and Descr.
	/// </summary>
	[Serializable()]
	public class Sched540CaItemDedWs : CTaxForm {
		/// <summary>
		/// Unlike Form540 and Schedule P, every printed line from 1 to 10 has a slot, so each
		/// position is the printed number minus one.
		/// </summary>
		public const int LineCount = 10;

		public static readonly string FormId = "Sched540CaItemDedWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Itemized Deduction Worksheet";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[] {
			new FormLine("1",Descr[0],decimal.Zero),
			new FormLine("2",Descr[1],decimal.Zero),
			new FormLine("3",Descr[2],decimal.Zero),
			new FormLine("4",Descr[3],decimal.Zero),
			new FormLine("5",Descr[4],decimal.Zero),
			new FormLine("6",Descr[5],decimal.Zero),
			new FormLine("7",Descr[6],decimal.Zero),
			new FormLine("8",Descr[7],decimal.Zero),
			new FormLine("9",Descr[8],decimal.Zero),
			new FormLine("10",Descr[9],decimal.Zero),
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

		public static string[] Descr = new string [] {
			"Amount from Schedule CA (540), line 42",//(0)
			"Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28",//(1)
			"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedule CA (540), line 43",//(2)
			"Multiply line 3 by 80% (.80)",//(3)
			"Amount from Form 540, line 13",//(4)
			"Enter $155,416 if single or married/RDP filing separately; $233,129 if head of household; $310,837 if married/RDP filing jointly or qualifying widow(er)",//(5)
			"Subtract line 6 from line 5",//(6)
			"Multiply line 7 by 6% (.06)",//(7)
			"Compare line 4 and line 8. Enter the smaller amount here",//(8)
			"Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43",//(9)
		};

		public Sched540CaItemDedWs() : base("Sched540CaItemDedWs", 2007) {
		}

		public override FormLine[] Lines {
			get { return mLines; }
		}

		public override string Name {
			get { return FormName; }
		}

		public override string Type {
			get { return FormType; }
		}

		public override string Id {
			get { return FormId; }
		}

		public decimal line1 {
			get { return (decimal) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		/// <summary>
		/// Per Descr[5], the phase-out threshold for the filing status: 155,416, 233,129 or
		/// 310,837.
		/// </summary>
		public decimal line6 {
			get { return (decimal) mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal) mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal) mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal) mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal) mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
	}

	/// <summary>
	/// Schedule P (540) line 21 worksheet for married/RDP filing separately when AMTI is over the
	/// maximum exemption amount. Each printed line is one FormLine in mLines; the L constants are
	/// positions in mLines and Descr.
	/// </summary>
	[Serializable()]
	public class Sched540PAmtiWs : CTaxForm {
		/// <summary>
		/// Six slots, each at its printed number minus one.
		/// </summary>
		public const int LineCount = 6;

		public static readonly string FormId = "Sched540PAmtiWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "AMTI";
		/// <summary>
		/// "AMTI" here and "AMT" on the sibling worksheet; the Id strings keep the two apart.
		/// </summary>
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[] {
			new FormLine("1",Descr[0],decimal.Zero),
			new FormLine("2",Descr[1],decimal.Zero),
			new FormLine("3",Descr[2],decimal.Zero),
			new FormLine("4",Descr[3],decimal.Zero),
			new FormLine("5",Descr[4],decimal.Zero),
			new FormLine("6",Descr[5],decimal.Zero),
		};

		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;

		public static string[] Descr = new string [] {
			"Enter the amount from Schedule P (540), Part I, line 21",//(0)
			"Maximum exemption amount: $295,295",//(1)
			"Subtract line 2 from line 1",//(2)
			"Multiply line 3 by 25% (.25)",//(3)
			"Enter the smaller of line 4 or $38,102",//(4)
			"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount",//(5)
		};

		public Sched540PAmtiWs() : base("Sched540PAmtiWs", 2007) {
		}

		public override FormLine[] Lines {
			get { return mLines; }
		}

		public override string Name {
			get { return FormName; }
		}

		public override string Type {
			get { return FormType; }
		}

		public override string Id {
			get { return FormId; }
		}

		public decimal line1 {
			get { return (decimal) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		/// <summary>
		/// Per Descr[5], replaces Sched540P.line21; nothing here writes it there.
		/// </summary>
		public decimal line6 {
			get { return (decimal) mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
	}

	/// <summary>
	/// Schedule P (540) line 22 Exemption Worksheet. Each printed line is one FormLine in mLines;
	/// the L constants are positions in mLines and Descr.
	/// </summary>
	[Serializable()]
	public class Sched540PAmtWs : CTaxForm {
		public const int LineCount = 6;

		public static readonly string FormId = "Sched540PAmtWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "AMT";
		public static readonly string FormDescr = "";

		private FormLine[] mLines = new FormLine[] {
			new FormLine("1",Descr[0],decimal.Zero),
			new FormLine("2",Descr[1],decimal.Zero),
			new FormLine("3",Descr[2],decimal.Zero),
			new FormLine("4",Descr[3],decimal.Zero),
			new FormLine("5",Descr[4],decimal.Zero),
			new FormLine("6",Descr[5],decimal.Zero),
		};

		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;

		public static string[] Descr = new string [] {
			"Enter $57,156 if single or head of household; $76,207 if married/RDP filing jointly or qualifying widow(er); $38,102 if married/RDP filing separately",//(0)
			"Enter your AMTI from Schedule P (540), Part I, line 21",//(1)
			"Enter $214,333 if single or head of household; $285,776 if married/RDP filing jointly or qualifying widow(er); $142,887 if married/RDP filing separately",//(2)
			"Subtract line 3 from line 2. If zero or less, enter -0-",//(3)
			"Multiply line 4 by 25% (.25)",//(4)
			"Subtract line 5 from line 1. If zero or less, enter -0-. Enter this amount on Schedule P (540), Part II, line 22",//(5)
		};

		public Sched540PAmtWs() : base("Sched540PAmtWs", 2007) {
		}

		public override FormLine[] Lines {
			get { return mLines; }
		}

		public override string Name {
			get { return FormName; }
		}

		public override string Type {
			get { return FormType; }
		}

		public override string Id {
			get { return FormId; }
		}

		public decimal line1 {
			get { return (decimal) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal) mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
	}
}

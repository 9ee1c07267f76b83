/*
 * Defines three serializable form models for one tax year: the main resident return and two
 * earned-income-credit worksheets, each deriving from CTaxForm. Each class keeps a private
 * per-instance array of FormLine objects. Each entry is built when the object is created, from the
 * printed line number, a description taken from the class's static Descr table, and a starting
 * value of false for checkbox lines or decimal.Zero for amount lines. Static ushort fields named L
 * plus a line number map each printed line to its slot in that array, and the typed lineN
 * properties read and write the slot's Value through those fields. The classes only store values;
 * the arithmetic and choices spelled out in the description texts are left to whatever code fills
 * the lines.
 */
using System;

namespace west.tax.state.ca.y2019 {
	/// <summary>
	/// Marked serializable so a filled-in return, including its mLines array, can be written out by
	/// the .NET serializers; FormLine and CTaxForm have to be serializable as well for that to
	/// succeed.
	/// </summary>
	[Serializable()]
	public class Form540 : CTaxForm {
		/// <summary>
		/// Matches the 62 entries in mLines, in Descr and in the L fields, which cover slots 0
		/// through 61. The count is kept by hand, so adding or removing a line means changing all
		/// four together.
		/// </summary>
		public const int LineCount = 62;	

		/// <summary>
		/// These identity strings back the overridden Id, Type and Name properties and the extra
		/// Parent, Description, Number and Order properties; FormDescr and FormParent are empty for
		/// this form.
		/// </summary>
		public static readonly string FormId = "Form540";
		public static readonly string FormType = "form";
		public static readonly string FormName = "California Resident Income Tax Return";
		public static readonly string FormNumber = "540";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "";
		/// <summary>
		/// The collation order is held as a string, "32" here, beside "41" and "43" for the two
		/// worksheets further down.
		/// </summary>
		public static readonly string CollationOrder = "32";

		/// <summary>
		/// Built per instance by a field initializer, so every Form540 object starts with its own
		/// fresh set of lines and no values are shared between returns. The initializer can read
		/// Descr even though Descr is declared further down, because static fields are set up
		/// before any instance exists. The first six entries take false and become checkbox lines;
		/// the rest take decimal.Zero. Printed numbers jump (19 to 31, 35 to 40, 48 to 61 and so
		/// on), so a line's slot is its position in this list, not its number.
		/// </summary>
		private FormLine[] mLines = new FormLine[] {
			new FormLine("1",Descr[0],false),
			new FormLine("2",Descr[1],false),
			new FormLine("3",Descr[2],false),
			new FormLine("4",Descr[3],false),
			new FormLine("5",Descr[4],false),
			new FormLine("6",Descr[5],false),
			new FormLine("7",Descr[6],decimal.Zero),
			new FormLine("8",Descr[7],decimal.Zero),
			new FormLine("9",Descr[8],decimal.Zero),
			new FormLine("10",Descr[9],decimal.Zero),
			new FormLine("11",Descr[10],decimal.Zero),
			new FormLine("12",Descr[11],decimal.Zero),
			new FormLine("13",Descr[12],decimal.Zero),
			new FormLine("14",Descr[13],decimal.Zero),
			new FormLine("15",Descr[14],decimal.Zero),
			new FormLine("16",Descr[15],decimal.Zero),
			new FormLine("17",Descr[16],decimal.Zero),
			new FormLine("18",Descr[17],decimal.Zero),
			new FormLine("19",Descr[18],decimal.Zero),
			new FormLine("31",Descr[19],decimal.Zero),
			new FormLine("32",Descr[20],decimal.Zero),
			new FormLine("33",Descr[21],decimal.Zero),
			new FormLine("34",Descr[22],decimal.Zero),
			new FormLine("35",Descr[23],decimal.Zero),
			new FormLine("40",Descr[24],decimal.Zero),
			new FormLine("43",Descr[25],decimal.Zero),
			new FormLine("44",Descr[26],decimal.Zero),
			new FormLine("45",Descr[27],decimal.Zero),
			new FormLine("46",Descr[28],decimal.Zero),
			new FormLine("47",Descr[29],decimal.Zero),
			new FormLine("48",Descr[30],decimal.Zero),
			new FormLine("61",Descr[31],decimal.Zero),
			new FormLine("62",Descr[32],decimal.Zero),
			new FormLine("63",Descr[33],decimal.Zero),
			new FormLine("64",Descr[34],decimal.Zero),
			new FormLine("65",Descr[35],decimal.Zero),
			new FormLine("71",Descr[36],decimal.Zero),
			new FormLine("72",Descr[37],decimal.Zero),
			new FormLine("73",Descr[38],decimal.Zero),
			new FormLine("74",Descr[39],decimal.Zero),
			new FormLine("75",Descr[40],decimal.Zero),
			new FormLine("76",Descr[41],decimal.Zero),
			new FormLine("77",Descr[42],decimal.Zero),
			new FormLine("78",Descr[43],decimal.Zero),
			new FormLine("91",Descr[44],decimal.Zero),
			new FormLine("92",Descr[45],decimal.Zero),
			new FormLine("93",Descr[46],decimal.Zero),
			new FormLine("94",Descr[47],decimal.Zero),
			new FormLine("95",Descr[48],decimal.Zero),
			new FormLine("96",Descr[49],decimal.Zero),
			new FormLine("97",Descr[50],decimal.Zero),
			new FormLine("98",Descr[51],decimal.Zero),
			new FormLine("99",Descr[52],decimal.Zero),
			new FormLine("100",Descr[53],decimal.Zero),
			new FormLine("110",Descr[54],decimal.Zero),
			new FormLine("111",Descr[55],decimal.Zero),
			new FormLine("112",Descr[56],decimal.Zero),
			new FormLine("113",Descr[57],decimal.Zero),
			new FormLine("114",Descr[58],decimal.Zero),
			new FormLine("115",Descr[59],decimal.Zero),
			new FormLine("116",Descr[60],decimal.Zero),
			new FormLine("117",Descr[61],decimal.Zero),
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
        public static readonly ushort L31 = 19;
        public static readonly ushort L32 = 20;
        public static readonly ushort L33 = 21;
        public static readonly ushort L34 = 22;
        public static readonly ushort L35 = 23;
        public static readonly ushort L40 = 24;
        public static readonly ushort L43 = 25;
        public static readonly ushort L44 = 26;
        public static readonly ushort L45 = 27;
        public static readonly ushort L46 = 28;
        public static readonly ushort L47 = 29;
        public static readonly ushort L48 = 30;
        public static readonly ushort L61 = 31;
        public static readonly ushort L62 = 32;
        public static readonly ushort L63 = 33;
        public static readonly ushort L64 = 34;
        public static readonly ushort L65 = 35;
        public static readonly ushort L71 = 36;
        public static readonly ushort L72 = 37;
        public static readonly ushort L73 = 38;
        public static readonly ushort L74 = 39;
        public static readonly ushort L75 = 40;
        public static readonly ushort L76 = 41;
        public static readonly ushort L77 = 42;
        public static readonly ushort L78 = 43;
        public static readonly ushort L91 = 44;
        public static readonly ushort L92 = 45;
        public static readonly ushort L93 = 46;
        public static readonly ushort L94 = 47;
        public static readonly ushort L95 = 48;
        public static readonly ushort L96 = 49;
        public static readonly ushort L97 = 50;
        public static readonly ushort L98 = 51;
        public static readonly ushort L99 = 52;
        public static readonly ushort L100 = 53;
        public static readonly ushort L110 = 54;
        public static readonly ushort L111 = 55;
        public static readonly ushort L112 = 56;
        public static readonly ushort L113 = 57;
        public static readonly ushort L114 = 58;
        public static readonly ushort L115 = 59;
        public static readonly ushort L116 = 60;
        /// <summary>
        /// The last slot, 61, is one less than LineCount.
        /// </summary>
        public static readonly ushort L117 = 61;
		
		public static string[] Descr = new string [] {
			"Single",//(0)
			"Married/RDP filing jointly. (see page 3)",//(1)
			"Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________",//(2)
			"Head of household (with qualifying person). (see page 3)",//(3)
			"Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",//(4)
			"If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7)",//(5)
			"Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...",//(6)
			"Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2",//(7)
			"Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2",//(8)
			"Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________",//(9)
			"Exemption amount: Add line 7 through line 10. Transfer this amount to line 32",//(10)
			"State wages from your Form(s) W-2, box 16",//(11)
			"Enter federal adjusted gross income from federal Form 1040 or Form 1040-SR, line 8b",//(12)
			"California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",//(13)
			"Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",//(14)
			"California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",//(15)
			"California adjusted gross income. Combine line 15 and line 16",//(16)
			"Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",//(17)
			"Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",//(18)
			"Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",//(19)
			"Exemption credits. Enter the amount from line 11. If your federal AGI is more than $194,504, see instructions",//(20)
			"Subtract line 32 from line 31. If less than zero, enter -0-",//(21)
			"Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",//(22)
			"Add line 33 and line 34",//(23)
			"Nonrefundable Child and Dependent Care Expenses Credit see instructions.",//(24)
			"Enter credit name____________________________code no________and amount",//(25)
			"Enter credit name____________________________code no________and amount",//(26)
			"To claim more than two credits, see instructions. Attach Schedule P(540)",//(27)
			"Nonrefundable renter's credit. See instructions",//(28)
			"Add line 40 through line 46. These are your total credits",//(29)
			"Subtract line 47 from line 35. If less than zero, enter -0-",//(30)
			"Alternative minimum tax. Attach Schedule P (540)",//(31)
			"Mental Health Services Tax. See instructions",//(32)
			"Other taxes and credit recapture. See instructions",//(33)
			"Excess Advance Premium Assistance Subsidy (APAS) repayment. See instructions.",//(34)
			"Add line 48, line 61, line 62, line 63, and line 64. This is your total tax",//(35)
			"California income tax withheld. See instructions",//(36)
			"2019 CA estimated tax and other payments. See instructions",//(37)
			"Withholding (Form 592-B and/or 593). See instructions",//(38)
			"Excess SDI (or VPDI) withheld. See instructions",//(39)
			"Earned Income Tax Credit (EITC)",//(40)
			"Young Child Tax Credit (YCTC). See instructions",//(41)
			"Net Premium Assistance Subsidy (PAS) See instructions",//(42)
			"Add lines 71 through 77. These are your total payments. See instructions",//(43)
			"Use Tax. Do not leave blank. See instructions",//(44)
			"Individual Shared Responsibility (ISR) Penalty. See instructions.",//(45)
			"Payments balance. If line 78 is more than line 91, subtract line 91 from line 78",//(46)
			"Use Tax balance. If line 91 is more than line 78, subtract line 78 from line 91",//(47)
			"Payments after Individual Shared Responsibility Penalty. If line 93 is more than line 92,subtract line 92 from line 93.",//(48)
			"Individual Shared Responsibility Penalty Balance. If line 92 is more than line 93, then subtract line 93 from line 92.",//(49)
			"Overpaid tax. If line 95 is more than line 65, subtract line 65 from line 95",//(50)
			"Amount of line 97 you want applied to your 2020 estimated tax",//(51)
			"Overpaid tax available this year. Subtract line 98 from line 97",//(52)
			"Tax due. If line 95 is less than line 65, subtract line 95 from line 65",//(53)
			"Add code 400 through code 429. This is your total contribution",//(54)
			"AMOUNT YOU OWE. Add line 94, line 100, and line 110. See instructions. Do not send cash",//(55)
			"Interest, late return penalties, and late payment penalties",//(56)
			"Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",//(57)
			"Total amount due (see instructions). Enclose, but do not staple, any payment",//(58)
			"REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",//(59)
			"All or the following amount of my refund (line 115) is authorized for direct deposit...",//(60)
			"The remaining amount of my refund (line 115) is authorized for direct deposit...",//(61)
		};

		/// <summary>
		/// Hands the base class the same text as FormId together with the year value. The lines
		/// already exist by then, because C# runs instance field initializers such as mLines before
		/// the base constructor is called.
		/// </summary>
		public Form540() : base("Form540", 2019) {
		}

		/// <summary>
		/// Returns the live array rather than a copy, so code that walks Lines and assigns a
		/// FormLine's Value changes the same data that the lineN properties read.
		/// </summary>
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

		/// <summary>
		/// Parent, Description, Number and Order are declared without override, so they are
		/// reachable through a Form540 reference but not through a CTaxForm one.
		/// </summary>
		public string Parent {
			get { return FormParent; }
		}

		public string Description {
			get { return FormDescr; }
		}

		public string Number {
			get { return FormNumber; }
		}

		public string Order {
			get { return CollationOrder; }
		}

		/// <summary>
		/// Checkbox line: the getter casts Value back to bool, so it relies on the slot still
		/// holding a bool, as it does from creation and after each set through this property.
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

		public bool line6 {
			get { return (bool) mLines[L6].Value; } 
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

		public decimal line18 {
			get { return (decimal) mLines[L18].Value; } 
			set { mLines[L18].Value = value; }
		}

		public decimal line19 {
			get { return (decimal) mLines[L19].Value; } 
			set { mLines[L19].Value = value; }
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

		public decimal line40 {
			get { return (decimal) mLines[L40].Value; } 
			set { mLines[L40].Value = value; }
		}

		public decimal line43 {
			get { return (decimal) mLines[L43].Value; } 
			set { mLines[L43].Value = value; }
		}

		public decimal line44 {
			get { return (decimal) mLines[L44].Value; } 
			set { mLines[L44].Value = value; }
		}

		public decimal line45 {
			get { return (decimal) mLines[L45].Value; } 
			set { mLines[L45].Value = value; }
		}

		public decimal line46 {
			get { return (decimal) mLines[L46].Value; } 
			set { mLines[L46].Value = value; }
		}

		public decimal line47 {
			get { return (decimal) mLines[L47].Value; } 
			set { mLines[L47].Value = value; }
		}

		public decimal line48 {
			get { return (decimal) mLines[L48].Value; } 
			set { mLines[L48].Value = value; }
		}

		public decimal line61 {
			get { return (decimal) mLines[L61].Value; } 
			set { mLines[L61].Value = value; }
		}

		public decimal line62 {
			get { return (decimal) mLines[L62].Value; } 
			set { mLines[L62].Value = value; }
		}

		public decimal line63 {
			get { return (decimal) mLines[L63].Value; } 
			set { mLines[L63].Value = value; }
		}

		public decimal line64 {
			get { return (decimal) mLines[L64].Value; } 
			set { mLines[L64].Value = value; }
		}

		public decimal line65 {
			get { return (decimal) mLines[L65].Value; } 
			set { mLines[L65].Value = value; }
		}

		public decimal line71 {
			get { return (decimal) mLines[L71].Value; } 
			set { mLines[L71].Value = value; }
		}

		public decimal line72 {
			get { return (decimal) mLines[L72].Value; } 
			set { mLines[L72].Value = value; }
		}

		public decimal line73 {
			get { return (decimal) mLines[L73].Value; } 
			set { mLines[L73].Value = value; }
		}

		public decimal line74 {
			get { return (decimal) mLines[L74].Value; } 
			set { mLines[L74].Value = value; }
		}

		public decimal line75 {
			get { return (decimal) mLines[L75].Value; } 
			set { mLines[L75].Value = value; }
		}

		public decimal line76 {
			get { return (decimal) mLines[L76].Value; } 
			set { mLines[L76].Value = value; }
		}

		public decimal line77 {
			get { return (decimal) mLines[L77].Value; } 
			set { mLines[L77].Value = value; }
		}

		public decimal line78 {
			get { return (decimal) mLines[L78].Value; } 
			set { mLines[L78].Value = value; }
		}

		public decimal line91 {
			get { return (decimal) mLines[L91].Value; } 
			set { mLines[L91].Value = value; }
		}

		public decimal line92 {
			get { return (decimal) mLines[L92].Value; } 
			set { mLines[L92].Value = value; }
		}

		public decimal line93 {
			get { return (decimal) mLines[L93].Value; } 
			set { mLines[L93].Value = value; }
		}

		public decimal line94 {
			get { return (decimal) mLines[L94].Value; } 
			set { mLines[L94].Value = value; }
		}

		public decimal line95 {
			get { return (decimal) mLines[L95].Value; } 
			set { mLines[L95].Value = value; }
		}

		public decimal line96 {
			get { return (decimal) mLines[L96].Value; } 
			set { mLines[L96].Value = value; }
		}

		public decimal line97 {
			get { return (decimal) mLines[L97].Value; } 
			set { mLines[L97].Value = value; }
		}

		public decimal line98 {
			get { return (decimal) mLines[L98].Value; } 
			set { mLines[L98].Value = value; }
		}

		public decimal line99 {
			get { return (decimal) mLines[L99].Value; } 
			set { mLines[L99].Value = value; }
		}

		public decimal line100 {
			get { return (decimal) mLines[L100].Value; } 
			set { mLines[L100].Value = value; }
		}

		public decimal line110 {
			get { return (decimal) mLines[L110].Value; } 
			set { mLines[L110].Value = value; }
		}

		public decimal line111 {
			get { return (decimal) mLines[L111].Value; } 
			set { mLines[L111].Value = value; }
		}

		public decimal line112 {
			get { return (decimal) mLines[L112].Value; } 
			set { mLines[L112].Value = value; }
		}

		public decimal line113 {
			get { return (decimal) mLines[L113].Value; } 
			set { mLines[L113].Value = value; }
		}

		public decimal line114 {
			get { return (decimal) mLines[L114].Value; } 
			set { mLines[L114].Value = value; }
		}

		/// <summary>
		/// Holds the refund figure that the two direct-deposit lines, 116 and 117, refer back to.
		/// </summary>
		public decimal line115 {
			get { return (decimal) mLines[L115].Value; } 
			set { mLines[L115].Value = value; }
		}

		public decimal line116 {
			get { return (decimal) mLines[L116].Value; } 
			set { mLines[L116].Value = value; }
		}

		/// <summary>
		/// The last typed accessor, for slot 61; each of the 62 slots in mLines has exactly one
		/// lineN property.
		/// </summary>
		public decimal line117 {
			get { return (decimal) mLines[L117].Value; } 
			set { mLines[L117].Value = value; }
		}

	}

	[Serializable()]
	public class CaEicWorksheet : CTaxForm {
		/// <summary>
		/// Equals the six entries in mLines, Descr and L1 to L6. They are numbered 1 to 6 with no
		/// gaps, so each L value is its line number minus one.
		/// </summary>
		public const int LineCount = 6;	

		public static readonly string FormId = "CaEicWorksheet";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "California Earned Income Tax Credit Worksheet";
		/// <summary>
		/// Shares form number "3514" with the business worksheet below; FormId, FormName and
		/// CollationOrder are what tell the two apart.
		/// </summary>
		public static readonly string FormNumber = "3514";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "";
		public static readonly string CollationOrder = "41";

		private FormLine[] mLines = new FormLine[] {
			new FormLine("1",Descr[0],decimal.Zero),
			new FormLine("2",Descr[1],decimal.Zero),
			new FormLine("3",Descr[2],decimal.Zero),
			new FormLine("4",Descr[3],false),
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
			"Enter your California earned income from form FTB 3514, line 16",//(0)
			"Look up the amount on line 1 in the EITC Table to find the credit. Be sure you use the correct column for the number of qualifying children you have. Enter the credit here",//(1)
			"Enter the amount from federal Form 1040 or 1040-SR, line 8b",//(2)
			"Are the amounts on lines 1 and 3 the same? Yes Skip line 5; and enter the amount from line 2 on line 6. No Go to line 5.",//(3)
			"If you have: No qualifying children, is the amount on line 3 less than $3,290? 1 qualifying child, is the amount on line 3 less than $4,940? 2 or more qualifying children, is the amount on line 3 less than $6,935? Yes Leave line 5 blank; enter the amount from line 2 on line 6. No Look up the amount on line 3 in the EITC Table to find the credit. Be sure you use the correctcolumn for the number of qualifying children you have. Enter the credit here. Look at the amounts on line 5 and line 2, enter the smaller amount on line 6.",//(4)
			"This is your California earned income tax credit. Enter this amount on form FTB 3514, line 17.",//(5)
		};

		/// <summary>
		/// Passes the base class the same text as FormId and the year value; the six lines are
		/// already built by the field initializer.
		/// </summary>
		public CaEicWorksheet() : base("CaEicWorksheet", 2019) {
		}

		/// <summary>
		/// Hands out the live line array, so writes through Lines and through the lineN properties
		/// reach the same FormLine objects.
		/// </summary>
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

		/// <summary>
		/// Not overrides, so they are reached only through a CaEicWorksheet reference.
		/// </summary>
		public string Parent {
			get { return FormParent; }
		}

		public string Description {
			get { return FormDescr; }
		}

		public string Number {
			get { return FormNumber; }
		}

		public string Order {
			get { return CollationOrder; }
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

		/// <summary>
		/// Yes/no line: the getter casts Value back to bool, relying on the slot still holding the
		/// bool it was created with.
		/// </summary>
		public bool line4 {
			get { return (bool) mLines[L4].Value; } 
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

	/// <summary>
	/// Business income worksheet built on the same per-instance line array and slot-index pattern
	/// as the classes above, with five amount lines and no checkboxes.
	/// </summary>
	[Serializable()]
	public class CaEicBusinessWorksheet : CTaxForm {
		/// <summary>
		/// Equals the five entries in mLines, Descr and L1 to L5.
		/// </summary>
		public const int LineCount = 5;	

		public static readonly string FormId = "CaEicBusinessWorksheet";
		public static readonly string FormType = "worksheet";
		/// <summary>
		/// Reuses form number "3514" with the credit worksheet; its CollationOrder, "43", places it
		/// after that worksheet's "41".
		/// </summary>
		public static readonly string FormName = "Worksheet 3 - Business Income or (Loss)";
		public static readonly string FormNumber = "3514";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "";
		public static readonly string CollationOrder = "43";

		private FormLine[] mLines = new FormLine[] {
			new FormLine("1",Descr[0],decimal.Zero),
			new FormLine("2",Descr[1],decimal.Zero),
			new FormLine("3",Descr[2],decimal.Zero),
			new FormLine("4",Descr[3],decimal.Zero),
			new FormLine("5",Descr[4],decimal.Zero),
		};

        public static readonly ushort L1 = 0;
        public static readonly ushort L2 = 1;
        public static readonly ushort L3 = 2;
        public static readonly ushort L4 = 3;
        public static readonly ushort L5 = 4;
		
		public static string[] Descr = new string [] {
			"Business income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 3",//(0)
			"Farm income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 6",//(1)
			"Self-employment earnings from partnerships reported on K-1s. Enter the net pro t (or loss) from federal Schedule K-1 (Form 1065), box 14, code A; and Schedule K-1 (Form 1065-B), box 9, code J1",//(2)
			"Deductible part of self-employment tax. Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 14",//(3)
			"Total business income or (loss). Add line 1, line 2, line 3, and subtract line 4. Enter the amount here and on form FTB 3514, line 18 ",//(4)
		};

		/// <summary>
		/// Sends the base class the FormId text and the year value; nothing else is set up in the
		/// body.
		/// </summary>
		public CaEicBusinessWorksheet() : base("CaEicBusinessWorksheet", 2019) {
		}

		/// <summary>
		/// Returns the same array the lineN properties use, not a copy.
		/// </summary>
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

		/// <summary>
		/// Declared without override, like the matching properties on the other two classes.
		/// </summary>
		public string Parent {
			get { return FormParent; }
		}

		public string Description {
			get { return FormDescr; }
		}

		public string Number {
			get { return FormNumber; }
		}

		public string Order {
			get { return CollationOrder; }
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

	}

}

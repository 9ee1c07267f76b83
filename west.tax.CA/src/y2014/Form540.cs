/*
 * Models one California resident return form as a fixed table of 80 lines, each a FormLine holding
 * a printed line number, a description and a value. Static index constants map the printed line or
 * code numbers to positions in that table, the Descr array supplies the text for each position,
 * and each instance builds its own mLines array from the two when it is created. Typed properties
 * such as line44 read and write mLines through those positions. Lines hands the same array to
 * generic code, so both views see every change. The class only stores values; the arithmetic the
 * descriptions spell out is not done here.
 */
namespace west.tax.state.ca.y2014
{
    using System;

    using west;
    using west.tax;

    /// <summary>
    /// Marked serializable, so a formatter that honours the attribute writes the instance state,
    /// chiefly the mLines table; the static metadata, constants and Descr belong to no instance and
    /// are not written with it.
    /// </summary>
    [Serializable]
    public class Form540 : CTaxForm
    {
		//
		// Metadata members: Form FORM540 specific
		//
		public static readonly string	FormId				= "Form540";
		/// <summary>
		/// FormId, FormType and the other identity strings are static and shared by every instance;
		/// the properties below only return them, so changing one here changes it for every form of
		/// this type.
		/// </summary>
		public static readonly string	FormType			= "form";
		public static readonly string	FormName			= "California Resident Income Tax Return";
		/// <summary>
		/// The printed form number, kept as text; Number returns it as is.
		/// </summary>
		public static readonly string	FormNumber			= "540";
		public static readonly string	FormDescr			= "";
		public static readonly string	FormParent			= "";
        /// <summary>
        /// Kept as a string rather than a number, and Order returns it unchanged.
        /// </summary>
        public static readonly string CollationOrder = "28";

		/// <summary>
		/// Count of positions the index constants cover, 0 through 79, one per FormLine in mLines.
		/// Adding or removing a line means changing this, the constants, Descr and mLines together,
		/// or the positions fall out of step.
		/// </summary>
		public const int LineCount = 80;

		/// <summary>
		/// Name, Type and Id override members of CTaxForm and return the static strings, so code
		/// holding only a CTaxForm reference still gets this form's identity.
		/// </summary>
		public override string				Name						{ get { return FormName; } }
		public override string				Type						{ get { return FormType; } }
		public override string				Id							{ get { return FormId; } }
		/// <summary>
		/// Parent, Description, Number and Order are plain properties, not overrides, so they are
		/// reached through a Form540 reference and not through the base type.
		/// </summary>
		public string				Parent						{ get { return FormParent; } }
		public string				Description					{ get { return FormDescr; } }
		public string				Number						{ get { return FormNumber; } }
		public string				Order						{ get { return CollationOrder; } }

		//
		// Form Lines
		//
		public static readonly UInt16 L1 = 0;
		/// <summary>
		/// Each constant is the position of a printed line in mLines and Descr, not the printed
		/// number itself. Positions run 0 through 79 with no gaps, while printed numbers skip. For
		/// the first nineteen lines the position is simply the number minus one, e.g. L2 is 1.
		/// </summary>
		public static readonly UInt16 L2 = 1;
		public static readonly UInt16 L3 = 2;
		public static readonly UInt16 L4 = 3;
		public static readonly UInt16 L5 = 4;
		public static readonly UInt16 L6 = 5;
		public static readonly UInt16 L7 = 6;
		public static readonly UInt16 L8 = 7;
		public static readonly UInt16 L9 = 8;
		public static readonly UInt16 L10 = 9;
		public static readonly UInt16 L11 = 10;
		public static readonly UInt16 L12 = 11;
		public static readonly UInt16 L13 = 12;
		public static readonly UInt16 L14 = 13;
		public static readonly UInt16 L15 = 14;
		public static readonly UInt16 L16 = 15;
		public static readonly UInt16 L17 = 16;
		public static readonly UInt16 L18 = 17;
		public static readonly UInt16 L19 = 18;
		public static readonly UInt16 L31 = 19;
		public static readonly UInt16 L32 = 20;
		public static readonly UInt16 L33 = 21;
		public static readonly UInt16 L34 = 22;
		public static readonly UInt16 L35 = 23;
		public static readonly UInt16 L40 = 24;
		public static readonly UInt16 L43 = 25;
		public static readonly UInt16 L44 = 26;
		public static readonly UInt16 L45 = 27;
		public static readonly UInt16 L46 = 28;
		public static readonly UInt16 L47 = 29;
		public static readonly UInt16 L48 = 30;
		public static readonly UInt16 L61 = 31;
		public static readonly UInt16 L62 = 32;
		public static readonly UInt16 L63 = 33;
		public static readonly UInt16 L64 = 34;
		/// <summary>
		/// L71 continues directly after L64 at position 35; 65 through 70 have no entry.
		/// </summary>
		public static readonly UInt16 L71 = 35;
		public static readonly UInt16 L72 = 36;
		public static readonly UInt16 L73 = 37;
		public static readonly UInt16 L74 = 38;
		public static readonly UInt16 L75 = 39;
		/// <summary>
		/// L91 at 40 directly follows L75 at 39; 76 through 90 have no entry.
		/// </summary>
		public static readonly UInt16 L91 = 40;
		public static readonly UInt16 L92 = 41;
		public static readonly UInt16 L93 = 42;
		public static readonly UInt16 L94 = 43;
		public static readonly UInt16 L400 = 44;
		public static readonly UInt16 L401 = 45;
		public static readonly UInt16 L402 = 46;
		public static readonly UInt16 L403 = 47;
		public static readonly UInt16 L404 = 48;
		public static readonly UInt16 L405 = 49;
		public static readonly UInt16 L406 = 50;
		public static readonly UInt16 L407 = 51;
		public static readonly UInt16 L408 = 52;
		/// <summary>
		/// There is no code 409, so L410 is 53, right after L408 at 52.
		/// </summary>
		public static readonly UInt16 L410 = 53;
		/// <summary>
		/// There is no code 411 either; L412 takes 54.
		/// </summary>
		public static readonly UInt16 L412 = 54;
		public static readonly UInt16 L413 = 55;
		public static readonly UInt16 L414 = 56;
		public static readonly UInt16 L415 = 57;
		public static readonly UInt16 L416 = 58;
		public static readonly UInt16 L417 = 59;
		public static readonly UInt16 L418 = 60;
		public static readonly UInt16 L419 = 61;
		public static readonly UInt16 L420 = 62;
		public static readonly UInt16 L421 = 63;
		public static readonly UInt16 L422 = 64;
		public static readonly UInt16 L423 = 65;
		public static readonly UInt16 L424 = 66;
		public static readonly UInt16 L425 = 67;
		public static readonly UInt16 L426 = 68;
		public static readonly UInt16 L427 = 69;
		public static readonly UInt16 L428 = 70;
		public static readonly UInt16 L429 = 71;
		public static readonly UInt16 L110 = 72;
		public static readonly UInt16 L111 = 73;
		public static readonly UInt16 L112 = 74;
		public static readonly UInt16 L113 = 75;
		public static readonly UInt16 L114 = 76;
		public static readonly UInt16 L115 = 77;
		public static readonly UInt16 L116 = 78;
		/// <summary>
		/// Last position, 79, which is LineCount minus one; a line appended after it would need
		/// position 80 and a LineCount of 81.
		/// </summary>
		public static readonly UInt16 L117 = 79;
		public static string[] Descr = new  string[] {
			"Single",
			"Married/RDP filing jointly. (see page 3)",
			"Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________",
			"Head of household (with qualifying person). (see page 3)",
			"Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",
			"If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7)",
			"Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...",
			"Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2",
			"Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2",
			"Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________",
			"Exemption amount: Add line 7 through line 10. Transfer this amount to line 32",
			"State wages from your Form(s) W-2, box 16",
			"Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4",
			"California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
			"Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
			"California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
			"California adjusted gross income. Combine line 15 and line 16",
			"Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
			"Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
			"Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
			"Exemption credits. Enter the amount from line 11. If your federal AGI is more than $176,413, see instructions",
			"Subtract line 32 from line 31. If less than zero, enter -0-",
			"Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
			"Add line 33 and line 34",
			"Nonrefundable Child and Dependent Care Expenses Credit see instructions.",
			"Enter credit name____________________________code no________and amount",
			"Enter credit name____________________________code no________and amount",
			"To claim more than two credits, see instructions. Attach Schedule P(540)",
			"Nonrefundable renter's credit. See instructions",
			"Add line 40 and line 43 through line 46. These are your total credits",
			"Subtract line 47 from line 35. If less than zero, enter -0-",
			"Alternative minimum tax. Attach Schedule P (540)",
			"Mental Health Services Tax. See instructions",
			"Other taxes and credit recapture. See instructions",
			"Add line 48, line 61, line 62, and line 63. This is your total tax",
			"California income tax withheld. See instructions",
			"2014 CA estimated tax and other payments. See instructions",
			"Real estate and other withholding. See instructions",
			"Excess SDI (or VPDI) withheld. See instructions",
			"Add line 71, line 72, line 73, and line 74. These are your total payments. See instructions",
			"Overpaid tax. If line 75 is more than line 64, subtract line 64 from line 75",
			"Amount of line 91 you want applied to your 2015 estimated tax",
			"Overpaid tax available this year. Subtract line 92 from line 91",
			"Tax due. If line 75 is less than line 64, subtract line 75 from line 64",
			"California Seniors Special Fund. See instructions",
			"Alzheimer's Disease/Related Disorders Fund",
			"California Fund for Senior Citizens",
			"Rare and Endangered Species Preservation Program",
			"State Children's Trust Fund for the Prevention of Child Abuse",
			"California Breast Cancer Research Fund",
			"California Firefighters' Memorial Fund",
			"Emergency Food For Families Fund",
			"California Peace Officer Memorial Foundation Fund",
			"California Sea Otter Fund",
			"Municipal Shelter Spay-Neuter Fund",
			"California Cancer Research Fund",
			"ALS/Lou Gehrig's Disease Research Fund",
			"Arts Council Fund",
			"California Police Activities League (CALPAL) Fund",
			"California Veterans Homes Fund",
			"Safely Surrendered Baby Fund",
			"Child Victims of Human Trafficking Fund",
			"California YMCA Youth and Government Fund",
			"California Youth Leadership Fund",
			"School Supplies for Homeless Children Fund ",
			"State Parks Protection Fund/Parks Pass Purchase",
			"Protect Our Coast and Oceans Fund",
			"Keep Arts in Schools Fund",
			"American Red Cross, California Chapters Fund",
			"California Senior Legislature Fund",
			"Habitat for Humanity Fund",
			"California Sexual Violence Victim Services Fund",
			"Add code 400 through code 429. This is your total contribution",
			"AMOUNT YOU OWE. Add line 94, line 95, and line 110. See instructions. Do not send cash",
			"Interest, late return penalties, and late payment penalties",
			"Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
			"Total amount due (see instructions). Enclose, but do not staple, any payment",
			"REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
			"All or the following amount of my refund (line 115) is authorized for direct deposit...",
			"The remaining amount of my refund (line 115) is authorized for direct deposit..."
		};
		//
		// Form Line data members
		//
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1",Descr[0], false),
			new FormLine("2",Descr[1], false),
			new FormLine("3",Descr[2], false),
			new FormLine("4",Descr[3], false),
			new FormLine("5",Descr[4], false),
			new FormLine("6",Descr[5], false),
			new FormLine("7",Descr[6], 0M),
			new FormLine("8",Descr[7], 0M),
			new FormLine("9",Descr[8], 0M),
			new FormLine("10",Descr[9], 0M),
			new FormLine("11",Descr[10], 0M),
			new FormLine("12",Descr[11], 0M),
			new FormLine("13",Descr[12], 0M),
			new FormLine("14",Descr[13], 0M),
			new FormLine("15",Descr[14], 0M),
			new FormLine("16",Descr[15], 0M),
			new FormLine("17",Descr[16], 0M),
			new FormLine("18",Descr[17], 0M),
			new FormLine("19",Descr[18], 0M),
			new FormLine("31",Descr[19], 0M),
			new FormLine("32",Descr[20], 0M),
			new FormLine("33",Descr[21], 0M),
			new FormLine("34",Descr[22], 0M),
			new FormLine("35",Descr[23], 0M),
			new FormLine("40",Descr[24], 0M),
			new FormLine("43",Descr[25], 0M),
			new FormLine("44",Descr[26], 0M),
			new FormLine("45",Descr[27], 0M),
			new FormLine("46",Descr[28], 0M),
			new FormLine("47",Descr[29], 0M),
			new FormLine("48",Descr[30], 0M),
			new FormLine("61",Descr[31], 0M),
			new FormLine("62",Descr[32], 0M),
			new FormLine("63",Descr[33], 0M),
			new FormLine("64",Descr[34], 0M),
			new FormLine("71",Descr[35], 0M),
			new FormLine("72",Descr[36], 0M),
			new FormLine("73",Descr[37], 0M),
			new FormLine("74",Descr[38], 0M),
			new FormLine("75",Descr[39], 0M),
			new FormLine("91",Descr[40], 0M),
			new FormLine("92",Descr[41], 0M),
			new FormLine("93",Descr[42], 0M),
			new FormLine("94",Descr[43], 0M),
			new FormLine("400",Descr[44], 0M),
			new FormLine("401",Descr[45], 0M),
			new FormLine("402",Descr[46], 0M),
			new FormLine("403",Descr[47], 0M),
			new FormLine("404",Descr[48], 0M),
			new FormLine("405",Descr[49], 0M),
			new FormLine("406",Descr[50], 0M),
			new FormLine("407",Descr[51], 0M),
			new FormLine("408",Descr[52], 0M),
			new FormLine("410",Descr[53], 0M),
			new FormLine("412",Descr[54], 0M),
			new FormLine("413",Descr[55], 0M),
			new FormLine("414",Descr[56], 0M),
			new FormLine("415",Descr[57], 0M),
			new FormLine("416",Descr[58], 0M),
			new FormLine("417",Descr[59], 0M),
			new FormLine("418",Descr[60], 0M),
			new FormLine("419",Descr[61], 0M),
			new FormLine("420",Descr[62], 0M),
			new FormLine("421",Descr[63], 0M),
			new FormLine("422",Descr[64], 0M),
			new FormLine("423",Descr[65], 0M),
			new FormLine("424",Descr[66], 0M),
			new FormLine("425",Descr[67], 0M),
			new FormLine("426",Descr[68], 0M),
			new FormLine("427",Descr[69], 0M),
			new FormLine("428",Descr[70], 0M),
			new FormLine("429",Descr[71], 0M),
			new FormLine("110",Descr[72], 0M),
			new FormLine("111",Descr[73], 0M),
			new FormLine("112",Descr[74], 0M),
			new FormLine("113",Descr[75], 0M),
			new FormLine("114",Descr[76], 0M),
			new FormLine("115",Descr[77], 0M),
			new FormLine("116",Descr[78], 0M),
			new FormLine("117",Descr[79], 0M),
		};
		/// <summary>
		/// Returns this instance's own mLines array, not a copy, so writes through Lines and
		/// through typed properties such as line44 reach the same FormLine objects.
		/// </summary>
		public override FormLine[]	Lines	{		get {			return	mLines;		}	}

		//
		// Form Lines properties
		//
		public bool line1 { get { return (bool)mLines[1-1].Value; } set { mLines[1-1].Value = value; } }
		public bool line2 { get { return (bool)mLines[2-1].Value; } set { mLines[2-1].Value = value; } }
		public bool line3 { get { return (bool)mLines[3-1].Value; } set { mLines[3-1].Value = value; } }
		public bool line4 { get { return (bool)mLines[4-1].Value; } set { mLines[4-1].Value = value; } }
		public bool line5 { get { return (bool)mLines[5-1].Value; } set { mLines[5-1].Value = value; } }
		public bool line6 { get { return (bool)mLines[6-1].Value; } set { mLines[6-1].Value = value; } }
		public decimal line7 { get { return (decimal)mLines[7-1].Value; } set { mLines[7-1].Value = value; } }
		public decimal line8 { get { return (decimal)mLines[8-1].Value; } set { mLines[8-1].Value = value; } }
		public decimal line9 { get { return (decimal)mLines[9-1].Value; } set { mLines[9-1].Value = value; } }
		public decimal line10 { get { return (decimal)mLines[10-1].Value; } set { mLines[10-1].Value = value; } }
		public decimal line11 { get { return (decimal)mLines[11-1].Value; } set { mLines[11-1].Value = value; } }
		public decimal line12 { get { return (decimal)mLines[12-1].Value; } set { mLines[12-1].Value = value; } }
		public decimal line13 { get { return (decimal)mLines[13-1].Value; } set { mLines[13-1].Value = value; } }
		public decimal line14 { get { return (decimal)mLines[14-1].Value; } set { mLines[14-1].Value = value; } }
		public decimal line15 { get { return (decimal)mLines[15-1].Value; } set { mLines[15-1].Value = value; } }
		public decimal line16 { get { return (decimal)mLines[16-1].Value; } set { mLines[16-1].Value = value; } }
		public decimal line17 { get { return (decimal)mLines[17-1].Value; } set { mLines[17-1].Value = value; } }
		public decimal line18 { get { return (decimal)mLines[18-1].Value; } set { mLines[18-1].Value = value; } }
		public decimal line19 { get { return (decimal)mLines[19-1].Value; } set { mLines[19-1].Value = value; } }
		/// <summary>
		/// From here on each property indexes through its constant: line31 reads mLines[19], the
		/// slot whose FormLine carries the number "31".
		/// </summary>
		public decimal line31 { get { return (decimal)mLines[L31].Value; } set { mLines[L31].Value = value; } }
		public decimal line32 { get { return (decimal)mLines[L32].Value; } set { mLines[L32].Value = value; } }
		public decimal line33 { get { return (decimal)mLines[L33].Value; } set { mLines[L33].Value = value; } }
		public decimal line34 { get { return (decimal)mLines[L34].Value; } set { mLines[L34].Value = value; } }
		public decimal line35 { get { return (decimal)mLines[L35].Value; } set { mLines[L35].Value = value; } }
		public decimal line40 { get { return (decimal)mLines[L40].Value; } set { mLines[L40].Value = value; } }
		/// <summary>
		/// line43 reads mLines[25]; its printed number is 18 above its position, which is why the
		/// minus-one pattern cannot be used here.
		/// </summary>
		public decimal line43 { get { return (decimal)mLines[L43].Value; } set { mLines[L43].Value = value; } }
		public decimal line44 { get { return (decimal)mLines[L44].Value; } set { mLines[L44].Value = value; } }
		public decimal line45 { get { return (decimal)mLines[L45].Value; } set { mLines[L45].Value = value; } }
		public decimal line46 { get { return (decimal)mLines[L46].Value; } set { mLines[L46].Value = value; } }
		public decimal line47 { get { return (decimal)mLines[L47].Value; } set { mLines[L47].Value = value; } }
		public decimal line48 { get { return (decimal)mLines[L48].Value; } set { mLines[L48].Value = value; } }
		public decimal line61 { get { return (decimal)mLines[L61].Value; } set { mLines[L61].Value = value; } }
		public decimal line62 { get { return (decimal)mLines[L62].Value; } set { mLines[L62].Value = value; } }
		public decimal line63 { get { return (decimal)mLines[L63].Value; } set { mLines[L63].Value = value; } }
		public decimal line64 { get { return (decimal)mLines[L64].Value; } set { mLines[L64].Value = value; } }
		public decimal line71 { get { return (decimal)mLines[L71].Value; } set { mLines[L71].Value = value; } }
		public decimal line72 { get { return (decimal)mLines[L72].Value; } set { mLines[L72].Value = value; } }
		public decimal line73 { get { return (decimal)mLines[L73].Value; } set { mLines[L73].Value = value; } }
		public decimal line74 { get { return (decimal)mLines[L74].Value; } set { mLines[L74].Value = value; } }
		public decimal line75 { get { return (decimal)mLines[L75].Value; } set { mLines[L75].Value = value; } }
		/// <summary>
		/// line91 reads mLines[40], directly after line75 at 39, matching the gap in the constants.
		/// </summary>
		public decimal line91 { get { return (decimal)mLines[L91].Value; } set { mLines[L91].Value = value; } }
		public decimal line92 { get { return (decimal)mLines[L92].Value; } set { mLines[L92].Value = value; } }
		public decimal line93 { get { return (decimal)mLines[L93].Value; } set { mLines[L93].Value = value; } }
		public decimal line94 { get { return (decimal)mLines[L94].Value; } set { mLines[L94].Value = value; } }
		/// <summary>
		/// Contribution code properties follow the same pattern; line400 reads mLines[44], the
		/// first of the thirty-slot run that ends with line429 at 71.
		/// </summary>
		public decimal line400 { get { return (decimal)mLines[L400].Value; } set { mLines[L400].Value = value; } }
		public decimal line401 { get { return (decimal)mLines[L401].Value; } set { mLines[L401].Value = value; } }
		public decimal line402 { get { return (decimal)mLines[L402].Value; } set { mLines[L402].Value = value; } }
		public decimal line403 { get { return (decimal)mLines[L403].Value; } set { mLines[L403].Value = value; } }
		public decimal line404 { get { return (decimal)mLines[L404].Value; } set { mLines[L404].Value = value; } }
		public decimal line405 { get { return (decimal)mLines[L405].Value; } set { mLines[L405].Value = value; } }
		public decimal line406 { get { return (decimal)mLines[L406].Value; } set { mLines[L406].Value = value; } }
		public decimal line407 { get { return (decimal)mLines[L407].Value; } set { mLines[L407].Value = value; } }
		public decimal line408 { get { return (decimal)mLines[L408].Value; } set { mLines[L408].Value = value; } }
		public decimal line410 { get { return (decimal)mLines[L410].Value; } set { mLines[L410].Value = value; } }
		public decimal line412 { get { return (decimal)mLines[L412].Value; } set { mLines[L412].Value = value; } }
		public decimal line413 { get { return (decimal)mLines[L413].Value; } set { mLines[L413].Value = value; } }
		public decimal line414 { get { return (decimal)mLines[L414].Value; } set { mLines[L414].Value = value; } }
		public decimal line415 { get { return (decimal)mLines[L415].Value; } set { mLines[L415].Value = value; } }
		public decimal line416 { get { return (decimal)mLines[L416].Value; } set { mLines[L416].Value = value; } }
		public decimal line417 { get { return (decimal)mLines[L417].Value; } set { mLines[L417].Value = value; } }
		public decimal line418 { get { return (decimal)mLines[L418].Value; } set { mLines[L418].Value = value; } }
		public decimal line419 { get { return (decimal)mLines[L419].Value; } set { mLines[L419].Value = value; } }
		public decimal line420 { get { return (decimal)mLines[L420].Value; } set { mLines[L420].Value = value; } }
		public decimal line421 { get { return (decimal)mLines[L421].Value; } set { mLines[L421].Value = value; } }
		public decimal line422 { get { return (decimal)mLines[L422].Value; } set { mLines[L422].Value = value; } }
		public decimal line423 { get { return (decimal)mLines[L423].Value; } set { mLines[L423].Value = value; } }
		public decimal line424 { get { return (decimal)mLines[L424].Value; } set { mLines[L424].Value = value; } }
		public decimal line425 { get { return (decimal)mLines[L425].Value; } set { mLines[L425].Value = value; } }
		public decimal line426 { get { return (decimal)mLines[L426].Value; } set { mLines[L426].Value = value; } }
		public decimal line427 { get { return (decimal)mLines[L427].Value; } set { mLines[L427].Value = value; } }
		public decimal line428 { get { return (decimal)mLines[L428].Value; } set { mLines[L428].Value = value; } }
		public decimal line429 { get { return (decimal)mLines[L429].Value; } set { mLines[L429].Value = value; } }
		/// <summary>
		/// line110 reads mLines[72], after all contribution codes, matching the order of the
		/// constants and of Descr.
		/// </summary>
		public decimal line110 { get { return (decimal)mLines[L110].Value; } set { mLines[L110].Value = value; } }
		public decimal line111 { get { return (decimal)mLines[L111].Value; } set { mLines[L111].Value = value; } }
		public decimal line112 { get { return (decimal)mLines[L112].Value; } set { mLines[L112].Value = value; } }
		public decimal line113 { get { return (decimal)mLines[L113].Value; } set { mLines[L113].Value = value; } }
		public decimal line114 { get { return (decimal)mLines[L114].Value; } set { mLines[L114].Value = value; } }
		public decimal line115 { get { return (decimal)mLines[L115].Value; } set { mLines[L115].Value = value; } }
		public decimal line116 { get { return (decimal)mLines[L116].Value; } set { mLines[L116].Value = value; } }
		/// <summary>
		/// line117 reads the final slot, mLines[79], the highest position LineCount allows.
		/// </summary>
		public decimal line117 { get { return (decimal)mLines[L117].Value; } set { mLines[L117].Value = value; } }

		/// <summary>
		/// Passes FormId and the year 2014 to CTaxForm. Instance field initializers run before the
		/// base constructor, so by the time this body runs the instance already has its own 80
		/// FormLine entries with their starting values, and the empty body needs no further setup.
		/// </summary>
		public Form540() : base(FormId, 2014)
		{
		}

	}
}

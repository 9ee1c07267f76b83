using System;

using west.tax;

namespace west.tax.state.ca.y2011
{
	/// <summary>
	/// For serialization the instance field mLines, with each entry's stored value, is part of the
	/// object's state, while the static constants and Descr are not.
	/// </summary>
	[Serializable]
	public class Form540 : west.tax.CTaxForm
	{
		/// <summary>
		/// Count of entries in mLines and Descr (74); the printed numbers run up to 419 with gaps,
		/// so this is not the highest line number. Keep it equal to both array lengths when a line
		/// is added or removed.
		/// </summary>
		public const int LineCount =74;

		public static readonly string FormId="Form540";
		public static readonly string FormName="California Resident Income Tax Return";
		public static readonly string FormType="form";
		public static readonly string FormDescr="";

		/// <summary>
		/// Registers the form with the base under the same id as FormId and tax year 2011; changing
		/// FormId without this literal would leave the two out of step.
		/// </summary>
		public Form540()
			: base("Form540",2011)
		{
		}

		private FormLine[] mLines=new FormLine[]
		{
			new FormLine("1",Descr[ 0],false),
			new FormLine("2",Descr[ 1],false),
			new FormLine("3",Descr[ 2],false),
			new FormLine("4",Descr[ 3],false),
			new FormLine("5",Descr[ 4],false),
			new FormLine("6",Descr[ 5],false),
			new FormLine("7",Descr[ 6],decimal.Zero),
			new FormLine("8",Descr[ 7],decimal.Zero),
			new FormLine("9",Descr[ 8],decimal.Zero),
			new FormLine("10",Descr[ 9],decimal.Zero),
			new FormLine("11",Descr[ 10],decimal.Zero),
			new FormLine("12",Descr[ 11],decimal.Zero),
			new FormLine("13",Descr[ 12],decimal.Zero),
			new FormLine("14",Descr[ 13],decimal.Zero),
			new FormLine("15",Descr[ 14],decimal.Zero),
			new FormLine("16",Descr[ 15],decimal.Zero),
			new FormLine("17",Descr[ 16],decimal.Zero),
			new FormLine("18",Descr[ 17],decimal.Zero),
			new FormLine("19",Descr[ 18],decimal.Zero),
			new FormLine("31",Descr[ 19],decimal.Zero),
			new FormLine("32",Descr[ 20],decimal.Zero),
			new FormLine("33",Descr[ 21],decimal.Zero),
			new FormLine("34",Descr[ 22],decimal.Zero),
			new FormLine("35",Descr[ 23],decimal.Zero),
			new FormLine("36",Descr[ 24],decimal.Zero),
			new FormLine("40",Descr[ 25],decimal.Zero),
			new FormLine("41",Descr[ 26],decimal.Zero),
			new FormLine("42",Descr[ 27],decimal.Zero),
			new FormLine("43",Descr[ 28],decimal.Zero),
			new FormLine("44",Descr[ 29],decimal.Zero),
			new FormLine("45",Descr[ 30],decimal.Zero),
			new FormLine("46",Descr[ 31],decimal.Zero),
			new FormLine("47",Descr[ 32],decimal.Zero),
			new FormLine("48",Descr[ 33],decimal.Zero),
			new FormLine("61",Descr[ 34],decimal.Zero),
			new FormLine("62",Descr[ 35],decimal.Zero),
			new FormLine("63",Descr[ 36],decimal.Zero),
			new FormLine("64",Descr[ 37],decimal.Zero),
			new FormLine("71",Descr[ 38],decimal.Zero),
			new FormLine("72",Descr[ 39],decimal.Zero),
			new FormLine("73",Descr[ 40],decimal.Zero),
			new FormLine("74",Descr[ 41],decimal.Zero),
			new FormLine("75",Descr[ 42],decimal.Zero),
			new FormLine("91",Descr[ 43],decimal.Zero),
			new FormLine("92",Descr[ 44],decimal.Zero),
			new FormLine("93",Descr[ 45],decimal.Zero),
			new FormLine("94",Descr[ 46],decimal.Zero),
			new FormLine("95",Descr[ 47],decimal.Zero),
			new FormLine("400",Descr[ 48],decimal.Zero),
			new FormLine("401",Descr[ 49],decimal.Zero),
			new FormLine("402",Descr[ 50],decimal.Zero),
			new FormLine("403",Descr[ 51],decimal.Zero),
			new FormLine("404",Descr[ 52],decimal.Zero),
			new FormLine("405",Descr[ 53],decimal.Zero),
			new FormLine("406",Descr[ 54],decimal.Zero),
			new FormLine("407",Descr[ 55],decimal.Zero),
			new FormLine("408",Descr[ 56],decimal.Zero),
			new FormLine("410",Descr[ 57],decimal.Zero),
			new FormLine("412",Descr[ 58],decimal.Zero),
			new FormLine("413",Descr[ 59],decimal.Zero),
			new FormLine("414",Descr[ 60],decimal.Zero),
			new FormLine("415",Descr[ 61],decimal.Zero),
			new FormLine("416",Descr[ 62],decimal.Zero),
			new FormLine("417",Descr[ 63],decimal.Zero),
			new FormLine("418",Descr[ 64],decimal.Zero),
			new FormLine("419",Descr[ 65],decimal.Zero),
			new FormLine("110",Descr[ 66],decimal.Zero),
			new FormLine("111",Descr[ 67],decimal.Zero),
			new FormLine("112",Descr[ 68],decimal.Zero),
			new FormLine("113",Descr[ 69],decimal.Zero),
			new FormLine("114",Descr[ 70],decimal.Zero),
			new FormLine("115",Descr[ 71],decimal.Zero),
			new FormLine("116",Descr[ 72],decimal.Zero),
			new FormLine("117",Descr[ 73],decimal.Zero)
		};
		/// <summary>
		/// Returns the live array rather than a copy, so changing an entry's Value changes what the
		/// typed properties return; a value of the wrong type stored there breaks the matching
		/// getter.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		/// <summary>
		/// Name, Type and Id return the static strings, so every instance reports the same values.
		/// </summary>
		public override string Name   { get { return FormName; } }
		public override string Type   { get { return FormType; } }
		public override string Id     { get { return FormId; } }
		public static readonly ushort L1=0;
		public bool line1 { get{return (bool)mLines[L1].Value;} set{mLines[L1].Value=value;} }
		public static readonly ushort L2=1;
		public bool line2 { get{return (bool)mLines[L2].Value;} set{mLines[L2].Value=value;} }
		public static readonly ushort L3=2;
		public bool line3 { get{return (bool)mLines[L3].Value;} set{mLines[L3].Value=value;} }
		public static readonly ushort L4=3;
		public bool line4 { get{return (bool)mLines[L4].Value;} set{mLines[L4].Value=value;} }
		public static readonly ushort L5=4;
		public bool line5 { get{return (bool)mLines[L5].Value;} set{mLines[L5].Value=value;} }
		public static readonly ushort L6=5;
		public bool line6 { get{return (bool)mLines[L6].Value;} set{mLines[L6].Value=value;} }
		public static readonly ushort L7=6;
		public decimal line7 { get{return (decimal)mLines[L7].Value;} set{mLines[L7].Value=value;} }
		public static readonly ushort L8=7;
		public decimal line8 { get{return (decimal)mLines[L8].Value;} set{mLines[L8].Value=value;} }
		public static readonly ushort L9=8;
		public decimal line9 { get{return (decimal)mLines[L9].Value;} set{mLines[L9].Value=value;} }
		public static readonly ushort L10=9;
		public decimal line10 { get{return (decimal)mLines[L10].Value;} set{mLines[L10].Value=value;} }
		public static readonly ushort L11=10;
		public decimal line11 { get{return (decimal)mLines[L11].Value;} set{mLines[L11].Value=value;} }
		public static readonly ushort L12=11;
		public decimal line12 { get{return (decimal)mLines[L12].Value;} set{mLines[L12].Value=value;} }
		public static readonly ushort L13=12;
		public decimal line13 { get{return (decimal)mLines[L13].Value;} set{mLines[L13].Value=value;} }
		public static readonly ushort L14=13;
		public decimal line14 { get{return (decimal)mLines[L14].Value;} set{mLines[L14].Value=value;} }
		public static readonly ushort L15=14;
		public decimal line15 { get{return (decimal)mLines[L15].Value;} set{mLines[L15].Value=value;} }
		public static readonly ushort L16=15;
		public decimal line16 { get{return (decimal)mLines[L16].Value;} set{mLines[L16].Value=value;} }
		public static readonly ushort L17=16;
		public decimal line17 { get{return (decimal)mLines[L17].Value;} set{mLines[L17].Value=value;} }
		public static readonly ushort L18=17;
		public decimal line18 { get{return (decimal)mLines[L18].Value;} set{mLines[L18].Value=value;} }
		public static readonly ushort L19=18;
		public decimal line19 { get{return (decimal)mLines[L19].Value;} set{mLines[L19].Value=value;} }
		public static readonly ushort L31=19;
		public decimal line31 { get{return (decimal)mLines[L31].Value;} set{mLines[L31].Value=value;} }
		public static readonly ushort L32=20;
		public decimal line32 { get{return (decimal)mLines[L32].Value;} set{mLines[L32].Value=value;} }
		public static readonly ushort L33=21;
		public decimal line33 { get{return (decimal)mLines[L33].Value;} set{mLines[L33].Value=value;} }
		public static readonly ushort L34=22;
		public decimal line34 { get{return (decimal)mLines[L34].Value;} set{mLines[L34].Value=value;} }
		public static readonly ushort L35=23;
		public decimal line35 { get{return (decimal)mLines[L35].Value;} set{mLines[L35].Value=value;} }
		public static readonly ushort L36=24;
		public decimal line36 { get{return (decimal)mLines[L36].Value;} set{mLines[L36].Value=value;} }
		public static readonly ushort L40=25;
		public decimal line40 { get{return (decimal)mLines[L40].Value;} set{mLines[L40].Value=value;} }
		public static readonly ushort L41=26;
		public decimal line41 { get{return (decimal)mLines[L41].Value;} set{mLines[L41].Value=value;} }
		public static readonly ushort L42=27;
		public decimal line42 { get{return (decimal)mLines[L42].Value;} set{mLines[L42].Value=value;} }
		public static readonly ushort L43=28;
		public decimal line43 { get{return (decimal)mLines[L43].Value;} set{mLines[L43].Value=value;} }
		public static readonly ushort L44=29;
		public decimal line44 { get{return (decimal)mLines[L44].Value;} set{mLines[L44].Value=value;} }
		public static readonly ushort L45=30;
		public decimal line45 { get{return (decimal)mLines[L45].Value;} set{mLines[L45].Value=value;} }
		public static readonly ushort L46=31;
		public decimal line46 { get{return (decimal)mLines[L46].Value;} set{mLines[L46].Value=value;} }
		public static readonly ushort L47=32;
		public decimal line47 { get{return (decimal)mLines[L47].Value;} set{mLines[L47].Value=value;} }
		public static readonly ushort L48=33;
		public decimal line48 { get{return (decimal)mLines[L48].Value;} set{mLines[L48].Value=value;} }
		public static readonly ushort L61=34;
		public decimal line61 { get{return (decimal)mLines[L61].Value;} set{mLines[L61].Value=value;} }
		public static readonly ushort L62=35;
		public decimal line62 { get{return (decimal)mLines[L62].Value;} set{mLines[L62].Value=value;} }
		public static readonly ushort L63=36;
		public decimal line63 { get{return (decimal)mLines[L63].Value;} set{mLines[L63].Value=value;} }
		public static readonly ushort L64=37;
		public decimal line64 { get{return (decimal)mLines[L64].Value;} set{mLines[L64].Value=value;} }
		public static readonly ushort L71=38;
		public decimal line71 { get{return (decimal)mLines[L71].Value;} set{mLines[L71].Value=value;} }
		public static readonly ushort L72=39;
		public decimal line72 { get{return (decimal)mLines[L72].Value;} set{mLines[L72].Value=value;} }
		public static readonly ushort L73=40;
		public decimal line73 { get{return (decimal)mLines[L73].Value;} set{mLines[L73].Value=value;} }
		public static readonly ushort L74=41;
		public decimal line74 { get{return (decimal)mLines[L74].Value;} set{mLines[L74].Value=value;} }
		public static readonly ushort L75=42;
		public decimal line75 { get{return (decimal)mLines[L75].Value;} set{mLines[L75].Value=value;} }
		public static readonly ushort L91=43;
		public decimal line91 { get{return (decimal)mLines[L91].Value;} set{mLines[L91].Value=value;} }
		public static readonly ushort L92=44;
		public decimal line92 { get{return (decimal)mLines[L92].Value;} set{mLines[L92].Value=value;} }
		public static readonly ushort L93=45;
		public decimal line93 { get{return (decimal)mLines[L93].Value;} set{mLines[L93].Value=value;} }
		public static readonly ushort L94=46;
		public decimal line94 { get{return (decimal)mLines[L94].Value;} set{mLines[L94].Value=value;} }
		public static readonly ushort L95=47;
		public decimal line95 { get{return (decimal)mLines[L95].Value;} set{mLines[L95].Value=value;} }
		/// <summary>
		/// Codes 400 to 419 are fund contributions held as ordinary decimal lines at indices 48 to
		/// 65; L400 is 48, and L410 is 57 because code 409 has no slot.
		/// </summary>
		public static readonly ushort L400=48;
		public decimal line400 { get{return (decimal)mLines[L400].Value;} set{mLines[L400].Value=value;} }
		public static readonly ushort L401=49;
		public decimal line401 { get{return (decimal)mLines[L401].Value;} set{mLines[L401].Value=value;} }
		public static readonly ushort L402=50;
		public decimal line402 { get{return (decimal)mLines[L402].Value;} set{mLines[L402].Value=value;} }
		public static readonly ushort L403=51;
		public decimal line403 { get{return (decimal)mLines[L403].Value;} set{mLines[L403].Value=value;} }
		public static readonly ushort L404=52;
		public decimal line404 { get{return (decimal)mLines[L404].Value;} set{mLines[L404].Value=value;} }
		public static readonly ushort L405=53;
		public decimal line405 { get{return (decimal)mLines[L405].Value;} set{mLines[L405].Value=value;} }
		public static readonly ushort L406=54;
		public decimal line406 { get{return (decimal)mLines[L406].Value;} set{mLines[L406].Value=value;} }
		public static readonly ushort L407=55;
		public decimal line407 { get{return (decimal)mLines[L407].Value;} set{mLines[L407].Value=value;} }
		public static readonly ushort L408=56;
		public decimal line408 { get{return (decimal)mLines[L408].Value;} set{mLines[L408].Value=value;} }
		public static readonly ushort L410=57;
		public decimal line410 { get{return (decimal)mLines[L410].Value;} set{mLines[L410].Value=value;} }
		public static readonly ushort L412=58;
		public decimal line412 { get{return (decimal)mLines[L412].Value;} set{mLines[L412].Value=value;} }
		public static readonly ushort L413=59;
		public decimal line413 { get{return (decimal)mLines[L413].Value;} set{mLines[L413].Value=value;} }
		public static readonly ushort L414=60;
		public decimal line414 { get{return (decimal)mLines[L414].Value;} set{mLines[L414].Value=value;} }
		public static readonly ushort L415=61;
		public decimal line415 { get{return (decimal)mLines[L415].Value;} set{mLines[L415].Value=value;} }
		public static readonly ushort L416=62;
		public decimal line416 { get{return (decimal)mLines[L416].Value;} set{mLines[L416].Value=value;} }
		public static readonly ushort L417=63;
		public decimal line417 { get{return (decimal)mLines[L417].Value;} set{mLines[L417].Value=value;} }
		public static readonly ushort L418=64;
		public decimal line418 { get{return (decimal)mLines[L418].Value;} set{mLines[L418].Value=value;} }
		public static readonly ushort L419=65;
		public decimal line419 { get{return (decimal)mLines[L419].Value;} set{mLines[L419].Value=value;} }
		public static readonly ushort L110=66;
		public decimal line110 { get{return (decimal)mLines[L110].Value;} set{mLines[L110].Value=value;} }
		public static readonly ushort L111=67;
		public decimal line111 { get{return (decimal)mLines[L111].Value;} set{mLines[L111].Value=value;} }
		public static readonly ushort L112=68;
		public decimal line112 { get{return (decimal)mLines[L112].Value;} set{mLines[L112].Value=value;} }
		public static readonly ushort L113=69;
		public decimal line113 { get{return (decimal)mLines[L113].Value;} set{mLines[L113].Value=value;} }
		public static readonly ushort L114=70;
		public decimal line114 { get{return (decimal)mLines[L114].Value;} set{mLines[L114].Value=value;} }
		public static readonly ushort L115=71;
		public decimal line115 { get{return (decimal)mLines[L115].Value;} set{mLines[L115].Value=value;} }
		public static readonly ushort L116=72;
		public decimal line116 { get{return (decimal)mLines[L116].Value;} set{mLines[L116].Value=value;} }
		/// <summary>
		/// L117 is 73, the last slot, one less than LineCount; a new line appended after it needs
		/// index 74 and a larger LineCount.
		/// </summary>
		public static readonly ushort L117=73;
		public decimal line117 { get{return (decimal)mLines[L117].Value;} set{mLines[L117].Value=value;} }

		/// <summary>
		/// Public static array shared by every instance; entry i is the description for slot i, so
		/// inserting a text shifts every later mLines entry unless both lists change together. Each
		/// FormLine receives its string when the form is constructed, so replacing an entry here
		/// only affects forms created afterwards. The mLines initializer can read it because static
		/// fields are set before any instance exists.
		/// </summary>
		public static string[] Descr=new string[]
		{
			"Single",
			"Married/RDP filing jointly. (see page 3)",
			"Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________",
			"Head of household (with qualifying person). (see page 3)",
			"Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",
			"If someone can claim you (or your spouse/RDP) as a dependent, fill in the circle here (see page 7)",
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
			"Exemption credits. Enter the amount from line 11. If your federal AGI is more than $166,565, see page 10",
			"Subtract line 32 from line 31. If less than zero, enter -0-",
			"Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
			"Add line 33 and line 34",
			"Enter the amount from Side 1, line 35",
			"Nonrefundable Child and Dependent Care Expenses Credit (see page 11). Attach form FTB3506",
			"New jobs credit, amount generated (see page 11)",
			"New jobs credit, amount claimed (see page 11)",
			"Enter credit name____________________________code no________and amount",
			"Enter credit name____________________________code no________and amount",
			"To claim more than two credits (see page 12) Attach Schedule P(540)",
			"Nonrefundable renter's credit (see page 12)",
			"Add line 40 and line 42 through line 46. These are your total credits",
			"Subtract line 47 from line 36. If less than zero, enter -0-",
			"Alternative minimum tax. Attach Schedule P (540)",
			"Mental Health Services Tax (see page 13)",
			"Other taxes and credit recapture (see page 13)",
			"Add line 48, line 61, line 62, and line 63. This is your total tax",
			"California income tax withheld (see page 13)",
			"2011 CA estimated tax and other payments (see page 13)",
			"Real estate and other withholding (see page 13)",
			"Excess SDI (or VPDI) withheld (see page 13)",
			"Add line 71, line 72, line 73, and line 74. These are your total payments (see page 14)",
			"Overpaid tax. If line 75 is more than line 64, subtract line 64 from line 75",
			"Amount of line 91 you want applied to your 2012 estimated tax",
			"Overpaid tax available this year. Subtract line 92 from line 91",
			"Tax due. If line 75 is less than line 64, subtract line 75 from line 64",
			"Use Tax. This is not a total line (see page 14)",
			"California Seniors Special Fund (see page 23)",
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
			"Add code 400 through code 419. This is your total contribution",
			"AMOUNT YOU OWE. Add line 94, line 95, and line 110 (see page 15). Do not send cash",
			"Interest, late return penalties, and late payment penalties",
			"Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
			"Total amount due (see page 16). Enclose, but do not staple, any payment",
			"REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
			"All or the following amount of my refund (line 115) is authorized for direct deposit...",
			"The remaining amount of my refund (line 115) is authorized for direct deposit..."
		};
		#pragma warning restore 0168, 0219, 0414
	}
}

using System;
using west.tax;

#pragma warning disable 0105

namespace west.tax.state.ca.y2017 {
[Serializable()]
public class Form540 : CTaxForm {
  /// <summary>
  /// Shared by every instance. FormId repeats the literal given to the base constructor, so
  /// renaming the form means changing both.
  /// </summary>
  public static readonly string FormId							= "Form540";
  public static readonly string FormType						= "form";
  public static readonly string FormName						= "California Resident Income Tax Return";
  public static readonly string FormNumber						= "540";
  public static readonly string FormDescr						= "";
  public static readonly string FormParent						= "";
  /// <summary>
  /// Stored as text: "32" here sits beside "41" and "42" on the credit worksheets, and compared as
  /// strings these sort the same as numbers only while each keeps two digits.
  /// </summary>
  public static readonly string CollationOrder					= "32";

  /// <summary>
  /// Dense zero-based slots into mLines. For the first 19 printed lines the slot is the line number
  /// minus one, so L19 is 18.
  /// </summary>
  public static readonly ushort L1								= 0;
  public static readonly ushort L2								= 1;
  public static readonly ushort L3								= 2;
  public static readonly ushort L4								= 3;
  public static readonly ushort L5								= 4;
  public static readonly ushort L6								= 5;
  public static readonly ushort L7								= 6;
  public static readonly ushort L8								= 7;
  public static readonly ushort L9								= 8;
  public static readonly ushort L10								= 9;
  public static readonly ushort L11								= 10;
  public static readonly ushort L12								= 11;
  public static readonly ushort L13								= 12;
  public static readonly ushort L14								= 13;
  public static readonly ushort L15								= 14;
  public static readonly ushort L16								= 15;
  public static readonly ushort L17								= 16;
  public static readonly ushort L18								= 17;
  public static readonly ushort L19								= 18;
  public static readonly ushort L31								= 19;
  public static readonly ushort L32								= 20;
  public static readonly ushort L33								= 21;
  public static readonly ushort L34								= 22;
  public static readonly ushort L35								= 23;
  public static readonly ushort L40								= 24;
  public static readonly ushort L43								= 25;
  public static readonly ushort L44								= 26;
  public static readonly ushort L45								= 27;
  public static readonly ushort L46								= 28;
  public static readonly ushort L47								= 29;
  public static readonly ushort L48								= 30;
  public static readonly ushort L61								= 31;
  public static readonly ushort L62								= 32;
  public static readonly ushort L63								= 33;
  public static readonly ushort L64								= 34;
  public static readonly ushort L71								= 35;
  public static readonly ushort L72								= 36;
  public static readonly ushort L73								= 37;
  public static readonly ushort L74								= 38;
  public static readonly ushort L75								= 39;
  public static readonly ushort L76								= 40;
  public static readonly ushort L91								= 41;
  public static readonly ushort L92								= 42;
  public static readonly ushort L93								= 43;
  public static readonly ushort L94								= 44;
  public static readonly ushort L95								= 45;
  public static readonly ushort L96								= 46;
  public static readonly ushort L97								= 47;
  public static readonly ushort L110							= 48;
  public static readonly ushort L111							= 49;
  public static readonly ushort L112							= 50;
  public static readonly ushort L113							= 51;
  public static readonly ushort L114							= 52;
  public static readonly ushort L115							= 53;
  public static readonly ushort L116							= 54;
  public static readonly ushort L117							= 55;
 
  public static				 string[] Descr						= {
    "Single",														// 1
    "Married/RDP filing jointly. (see page 3)",						// 2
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
    "Enter federal adjusted gross income from federal Form 1040 or Form 1040-SR, line 8b",
    "California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
    "Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
    "California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
    "California adjusted gross income. Combine line 15 and line 16",
    "Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
    "Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
    "Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
    "Exemption credits. Enter the amount from line 11. If your federal AGI is more than $178,706, see instructions",
    "Subtract line 32 from line 31. If less than zero, enter -0-",
    "Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
    "Add line 33 and line 34",
    "Nonrefundable Child and Dependent Care Expenses Credit see instructions.",
    "Enter credit name____________________________code no________and amount",
    "Enter credit name____________________________code no________and amount",
    "To claim more than two credits, see instructions. Attach Schedule P(540)",
    "Nonrefundable renter's credit. See instructions",
    "Add line 40 through line 46. These are your total credits",
    "Subtract line 47 from line 35. If less than zero, enter -0-",
    "Alternative minimum tax. Attach Schedule P (540)",
    "Mental Health Services Tax. See instructions",
    "Other taxes and credit recapture. See instructions",
    "Add line 48, line 61, line 62, and line 63. This is your total tax",
    "California income tax withheld. See instructions",
    "2016 CA estimated tax and other payments. See instructions",
    "Real estate and other withholding. See instructions",
    "Excess SDI (or VPDI) withheld. See instructions",
    "Earned Income Tax Credit (EITC)",
    "Add lines 71 through 75. These are your total payments. See instructions",
    "Use Tax. This is not a total line. See instructions",
    "Payments balance. If line 76 is more than line 91, subtract line 91 from line 76",
    "Use Tax balance. If line 91 is more than line 76, subtract line 76 from line 91",
    "Overpaid tax. If line 92 is more than line 64, subtract line 64 from line 92",
    "Amount of line 94 you want applied to your 2017 estimated tax",
    "Overpaid tax available this year. Subtract line 95 from line 94",
    "Tax due. If line 92 is less than line 64, subtract line 92 from line 64",
    "Add code 400 through code 429. This is your total contribution",
    "AMOUNT YOU OWE. Add line 94, line 95, and line 110. See instructions. Do not send cash",
    "Interest, late return penalties, and late payment penalties",
    "Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
    "Total amount due (see instructions). Enclose, but do not staple, any payment",
    "REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
    "All or the following amount of my refund (line 115) is authorized for direct deposit...",
    "The remaining amount of my refund (line 115) is authorized for direct deposit..."
  };

  /// <summary>
  /// One entry per slot, in the same order as the index constants and Descr. The label is the
  /// printed line number as text, so mLines[L31] carries label "31" at index 19. The first six
  /// start as false and the rest as decimal zero, and each start type must match the cast in that
  /// line's accessor.
  /// </summary>
  private FormLine[] mLines = new FormLine[] {
	new FormLine("1",	Descr[0],false),
	new FormLine("2",	Descr[1],false),
	new FormLine("3",	Descr[2],false),
	new FormLine("4",	Descr[3],false),
	new FormLine("5",	Descr[4],false),
	new FormLine("6",	Descr[5],false),
	new FormLine("7",	Descr[6],0.0M),
	new FormLine("8",	Descr[7],0.0M),
	new FormLine("9",	Descr[8],0.0M),
	new FormLine("10",	Descr[9],0.0M),
	new FormLine("11",	Descr[10],0.0M),
	new FormLine("12",	Descr[11],0.0M),
	new FormLine("13",	Descr[12],0.0M),
	new FormLine("14",	Descr[13],0.0M),
	new FormLine("15",	Descr[14],0.0M),
	new FormLine("16",	Descr[15],0.0M),
	new FormLine("17",	Descr[16],0.0M),
	new FormLine("18",	Descr[17],0.0M),
	new FormLine("19",	Descr[18],0.0M),
	new FormLine("31",	Descr[19],0.0M),
	new FormLine("32",	Descr[20],0.0M),
	new FormLine("33",	Descr[21],0.0M),
	new FormLine("34",	Descr[22],0.0M),
	new FormLine("35",	Descr[23],0.0M),
	new FormLine("40",	Descr[24],0.0M),
	new FormLine("43",	Descr[25],0.0M),
	new FormLine("44",	Descr[26],0.0M),
	new FormLine("45",	Descr[27],0.0M),
	new FormLine("46",	Descr[28],0.0M),
	new FormLine("47",	Descr[29],0.0M),
	new FormLine("48",	Descr[30],0.0M),
	new FormLine("61",	Descr[31],0.0M),
	new FormLine("62",	Descr[32],0.0M),
	new FormLine("63",	Descr[33],0.0M),
	new FormLine("64",	Descr[34],0.0M),
	new FormLine("71",	Descr[35],0.0M),
	new FormLine("72",	Descr[36],0.0M),
	new FormLine("73",	Descr[37],0.0M),
	new FormLine("74",	Descr[38],0.0M),
	new FormLine("75",	Descr[39],0.0M),
	new FormLine("76",	Descr[40],0.0M),
	new FormLine("91",	Descr[41],0.0M),
	new FormLine("92",	Descr[42],0.0M),
	new FormLine("93",	Descr[43],0.0M),
	new FormLine("94",	Descr[44],0.0M),
	new FormLine("95",	Descr[45],0.0M),
	new FormLine("96",	Descr[46],0.0M),
	new FormLine("97",	Descr[47],0.0M),
	new FormLine("110",	Descr[48],0.0M),
	new FormLine("111",	Descr[49],0.0M),
	new FormLine("112",	Descr[50],0.0M),
	new FormLine("113",	Descr[51],0.0M),
	new FormLine("114",	Descr[52],0.0M),
	new FormLine("115",	Descr[53],0.0M),
	new FormLine("116",	Descr[54],0.0M),
	new FormLine("117",	Descr[55],0.0M),
  };

  /// <summary>
  /// Fixed by hand at 56, the length of both mLines and Descr. Adding a line means adding a Descr
  /// text, an mLines entry, an index constant for the next free slot and an accessor, and then
  /// raising this count.
  /// </summary>
  public const int LineCount      = 56;

  /// <summary>
  /// C# runs the mLines initializer before this call to the base constructor, so the array is
  /// already filled when CTaxForm's constructor runs.
  /// </summary>
  public Form540() : base("Form540", 2017) { }

  /// <summary>
  /// Returns the same array the line accessors use, not a copy, so edits made through Lines and
  /// through the lineNN properties always agree.
  /// </summary>
  public override FormLine[] Lines				{ get { return mLines; } }
  public override string Name					{ get { return FormName; } }
  public override string Type					{ get { return FormType; } }
  public override string Id						{ get { return FormId; } }

  /// <summary>
  /// These are not overrides, so their bodies are reached only through a reference typed as
  /// Form540.
  /// </summary>
  public string Parent							{ get { return FormParent; } }
  public string Description						{ get { return FormDescr; } }
  public string Number							{ get { return FormNumber; } }
  public string Order							{ get { return CollationOrder; } }

  /// <summary>
  /// The checkbox lines are read back with a bool cast and are independent slots: setting line2 to
  /// true leaves line1 as it was.
  /// </summary>
  public bool line1								{ get { return (bool)(mLines[L1].Value); } set { mLines[L1].Value = value; } }
  public bool line2								{ get { return (bool)(mLines[L2].Value); } set { mLines[L2].Value = value; } }
  public bool line3								{ get { return (bool)(mLines[L3].Value); } set { mLines[L3].Value = value; } }
  public bool line4								{ get { return (bool)(mLines[L4].Value); } set { mLines[L4].Value = value; } }
  public bool line5								{ get { return (bool)(mLines[L5].Value); } set { mLines[L5].Value = value; } }
  public bool line6								{ get { return (bool)(mLines[L6].Value); } set { mLines[L6].Value = value; } }
  /// <summary>
  /// Decimal lines cast Value back to decimal, so they rely on the slot still holding a decimal,
  /// which their setters keep true.
  /// </summary>
  public decimal line7							{ get { return (decimal)(mLines[L7].Value); } set { mLines[L7].Value = value; } }
  public decimal line8							{ get { return (decimal)(mLines[L8].Value); } set { mLines[L8].Value = value; } }
  public decimal line9							{ get { return (decimal)(mLines[L9].Value); } set { mLines[L9].Value = value; } }
  public decimal line10							{ get { return (decimal)(mLines[L10].Value);} set { mLines[L10].Value = value; } }
  public decimal line11							{ get { return (decimal)(mLines[L11].Value); } set { mLines[L11].Value = value; } }
  public decimal line12							{ get { return (decimal)(mLines[L12].Value); } set { mLines[L12].Value = value; } }
  public decimal line13							{ get { return (decimal)(mLines[L13].Value); } set { mLines[L13].Value = value; } }
  public decimal line14							{ get { return (decimal)(mLines[L14].Value); } set { mLines[L14].Value = value; } }
  public decimal line15							{ get { return (decimal)(mLines[L15].Value); } set { mLines[L15].Value = value; } }
  public decimal line16							{ get { return (decimal)(mLines[L16].Value); } set { mLines[L16].Value = value; } }
  public decimal line17							{ get { return (decimal)(mLines[L17].Value); } set { mLines[L17].Value = value; } }
  public decimal line18							{ get { return (decimal)(mLines[L18].Value); } set { mLines[L18].Value = value; } }
  public decimal line19							{ get { return (decimal)(mLines[L19].Value); } set { mLines[L19].Value = value; } }
  public decimal line31							{ get { return (decimal)(mLines[L31].Value); } set { mLines[L31].Value = value; } }
  public decimal line32							{ get { return (decimal)(mLines[L32].Value); } set { mLines[L32].Value = value; } }
  public decimal line33							{ get { return (decimal)(mLines[L33].Value); } set { mLines[L33].Value = value; } }
  public decimal line34							{ get { return (decimal)(mLines[L34].Value); } set { mLines[L34].Value = value; } }
  public decimal line35							{ get { return (decimal)(mLines[L35].Value); } set { mLines[L35].Value = value; } }
  public decimal line40							{ get { return (decimal)(mLines[L40].Value); } set { mLines[L40].Value = value; } }
  public decimal line43							{ get { return (decimal)(mLines[L43].Value); } set { mLines[L43].Value = value; } }
  public decimal line44							{ get { return (decimal)(mLines[L44].Value); } set { mLines[L44].Value = value; } }
  public decimal line45							{ get { return (decimal)(mLines[L45].Value); } set { mLines[L45].Value = value; } }
  public decimal line46							{ get { return (decimal)(mLines[L46].Value); } set { mLines[L46].Value = value; } }
  public decimal line47							{ get { return (decimal)(mLines[L47].Value); } set { mLines[L47].Value = value; } }
  public decimal line48							{ get { return (decimal)(mLines[L48].Value); } set { mLines[L48].Value = value; } }
  public decimal line61							{ get { return (decimal)(mLines[L61].Value); } set { mLines[L61].Value = value; } }
  public decimal line62							{ get { return (decimal)(mLines[L62].Value); } set { mLines[L62].Value = value; } }
  public decimal line63							{ get { return (decimal)(mLines[L63].Value); } set { mLines[L63].Value = value; } }
  public decimal line64							{ get { return (decimal)(mLines[L64].Value); } set { mLines[L64].Value = value; } }
  public decimal line71							{ get { return (decimal)(mLines[L71].Value); } set { mLines[L71].Value = value; } }
  public decimal line72							{ get { return (decimal)(mLines[L72].Value); } set { mLines[L72].Value = value; } }
  public decimal line73							{ get { return (decimal)(mLines[L73].Value); } set { mLines[L73].Value = value; } }
  public decimal line74							{ get { return (decimal)(mLines[L74].Value); } set { mLines[L74].Value = value; } }
  public decimal line75							{ get { return (decimal)(mLines[L75].Value); } set { mLines[L75].Value = value; } }
  public decimal line76							{ get { return (decimal)(mLines[L76].Value); } set { mLines[L76].Value = value; } }
  public decimal line91							{ get { return (decimal)(mLines[L91].Value); } set { mLines[L91].Value = value; } }
  public decimal line92							{ get { return (decimal)(mLines[L92].Value); } set { mLines[L92].Value = value; } }
  public decimal line93							{ get { return (decimal)(mLines[L93].Value); } set { mLines[L93].Value = value; } }
  public decimal line94							{ get { return (decimal)(mLines[L94].Value); } set { mLines[L94].Value = value; } }
  public decimal line95							{ get { return (decimal)(mLines[L95].Value); } set { mLines[L95].Value = value; } }
  public decimal line96							{ get { return (decimal)(mLines[L96].Value); } set { mLines[L96].Value = value; } }
  public decimal line97							{ get { return (decimal)(mLines[L97].Value); } set { mLines[L97].Value = value; } }
  /// <summary>
  /// Lines from 110 onward occupy slots 48 to 55. A new line added after 117 would need slot 56 and
  /// a larger LineCount.
  /// </summary>
  public decimal line110						{ get { return (decimal)(mLines[L110].Value); } set { mLines[L110].Value = value; } }
  public decimal line111						{ get { return (decimal)(mLines[L111].Value); } set { mLines[L111].Value = value; } }
  public decimal line112						{ get { return (decimal)(mLines[L112].Value); } set { mLines[L112].Value = value; } }
  public decimal line113						{ get { return (decimal)(mLines[L113].Value); } set { mLines[L113].Value = value; } }
  public decimal line114						{ get { return (decimal)(mLines[L114].Value); } set { mLines[L114].Value = value; } }
  public decimal line115						{ get { return (decimal)(mLines[L115].Value); } set { mLines[L115].Value = value; } }
  public decimal line116						{ get { return (decimal)(mLines[L116].Value); } set { mLines[L116].Value = value; } }
  public decimal line117						{ get { return (decimal)(mLines[L117].Value); } set { mLines[L117].Value = value; } }
 
}  // Form540
}  // west.tax.state.ca.y2017

using System;
using west.tax;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace west.tax.state.ca.y2010
{
    /// <summary>
    ///  Lines:74
    ///</summary>
    [Serializable]
    public class Form540 : CTaxForm
    { 
        /// <summary>
        /// Equals the number of mLines entries and of L indices; nothing checks this, so a new line
        /// needs an entry, an index and a property.
        /// </summary>
        public const int LineCount = 74;

        /// <summary>
        /// Passes the form id and 2010 to CTaxForm; the mLines field initializer has already run by
        /// the time the base constructor is entered.
        /// </summary>
        public Form540() : base ("Form540", 2010)
        {}
        private FormLine[] mLines = new FormLine [] {
        new FormLine("1", Descr[0],false),
        new FormLine("2", Descr[1],false),
        new FormLine("3", Descr[2],false),
        new FormLine("4", Descr[3],false),
        new FormLine("5", Descr[4],false),
        new FormLine("6", Descr[5],false),
        new FormLine("7", Descr[6],0m),
        new FormLine("8", Descr[7],0m),
        new FormLine("9", Descr[8],0m),
        new FormLine("10", Descr[9],0m),
        new FormLine("11", Descr[10],0m),
        new FormLine("12", Descr[11],0m),
        new FormLine("13", Descr[12],0m),
        new FormLine("14", Descr[13],0m),
        new FormLine("15", Descr[14],0m),
        new FormLine("16", Descr[15],0m),
        new FormLine("17", Descr[16],0m),
        new FormLine("18", Descr[17],0m),
        new FormLine("19", Descr[18],0m),
        new FormLine("31", Descr[19],0m),
        new FormLine("32", Descr[20],0m),
        new FormLine("33", Descr[21],0m),
        new FormLine("34", Descr[22],0m),
        new FormLine("35", Descr[23],0m),
        new FormLine("40", Descr[24],0m),
        new FormLine("41", Descr[25],0m),
        new FormLine("42", Descr[26],0m),
        new FormLine("43", Descr[27],0m),
        new FormLine("44", Descr[28],0m),
        new FormLine("45", Descr[29],0m),
        new FormLine("46", Descr[30],0m),
        new FormLine("47", Descr[31],0m),
        new FormLine("48", Descr[32],0m),
        new FormLine("61", Descr[33],0m),
        new FormLine("62", Descr[34],0m),
        new FormLine("63", Descr[35],0m),
        new FormLine("64", Descr[36],0m),
        new FormLine("71", Descr[37],0m),
        new FormLine("72", Descr[38],0m),
        new FormLine("73", Descr[39],0m),
        new FormLine("74", Descr[40],0m),
        new FormLine("75", Descr[41],0),
        new FormLine("76", Descr[42],0),
        new FormLine("77", Descr[43],0m),
        new FormLine("78", Descr[44],0m),
        new FormLine("79", Descr[45],0m),
        new FormLine("91", Descr[46],0m),
        new FormLine("92", Descr[47],0m),
        new FormLine("93", Descr[48],0m),
        new FormLine("94", Descr[49],0m),
        new FormLine("95", Descr[50],0m),
        new FormLine("400", Descr[51],0m),
        new FormLine("401", Descr[52],0m),
        new FormLine("402", Descr[53],0m),
        new FormLine("403", Descr[54],0m),
        new FormLine("404", Descr[55],0m),
        new FormLine("405", Descr[56],0m),
        new FormLine("406", Descr[57],0m),
        new FormLine("407", Descr[58],0m),
        new FormLine("408", Descr[59],0m),
        new FormLine("410", Descr[60],0m),
        new FormLine("413", Descr[61],0m),
        new FormLine("415", Descr[62],0m),
        new FormLine("416", Descr[63],0m),
        new FormLine("417", Descr[64],0m),
        new FormLine("418", Descr[65],0m),
        new FormLine("110", Descr[66],0m),
        new FormLine("111", Descr[67],0m),
        new FormLine("112", Descr[68],0m),
        new FormLine("113", Descr[69],0m),
        new FormLine("114", Descr[70],0m),
        new FormLine("115", Descr[71],0m),
        new FormLine("116", Descr[72],0m),
        new FormLine("117", Descr[73],0m)};

        /// <summary>
        /// Returns the readable title, while Id returns the short FormId key; for this form the two
        /// differ.
        /// </summary>
        public override string Name
        {
            get { return Form540.FormName; } 
        }

        /// <summary>
        /// Returns the live array, so a caller that edits or replaces an element changes what the
        /// lineN properties return.
        /// </summary>
        public override FormLine[] Lines 
        { 
          get 
          {
             return mLines; 
          } 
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
        /// Each physical line of this verbatim string becomes one of the 74 descriptions, in entry
        /// order. Splitting on CRLF before LF keeps Windows line endings from leaving a carriage
        /// return, and StringSplitOptions.None keeps empty lines, so adding or removing a line here
        /// moves every later description onto the wrong FormLine. Repeated texts, such as the two
        /// social security number prompts, are still separate entries.
        /// </summary>
        public static string[] Descr = @"Single
Married/RDP filing jointly. (see page 3)
Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________
Head of household (with qualifying person). (see page 3)
Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____
If someone can claim you (or your spouse/RDP) as a dependent, fill in the circle here (see page 7)
Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...
Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2
Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2
Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________
Exemption amount: Add line 7 through line 10. Transfer this amount to line 32
State wages from your Form(s) W-2, box 16
Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4
California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.
Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)
California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C
California adjusted gross income. Combine line 15 and line 16
Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...
Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-
Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803
Exemption credits. Enter the amount from line 11. If your federal AGI is more than $162,186, see page 10
Subtract line 32 from line 31. If less than zero, enter -0-
Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A
Add line 33 and line 34
Enter the amount from Side 1, line 35
New jobs credit, amount generated (see page 11)
New jobs credit, amount claimed (see page 11)
Enter credit name____________________________code no________and amount
Enter credit name____________________________code no________and amount
To claim more than two credits (see page 11)
Nonrefundable renter's credit (see page 12)
Add line 42 through line 46. These are your total credits
Subtract line 47 from line 40. If less than zero, enter -0-
Alternative minimum tax. Attach Schedule P (540)
Mental Health Services Tax (see page 12)
Other taxes and credit recapture (see page 13)
Add line 48, line 61, line 62, and line 63. This is your total tax
California income tax withheld (see page 13)
2010 CA estimated tax and other payments (see page 13)
Real estate and other withholding (see page 13)
Excess SDI (or VPDI) withheld (see page 13)
Qualifying person's social security number
Qualifying person's social security number
Enter the amount from form FTB 3506, Part III, line 8
Child and Dependent Care Expenses Credit from form FTB 3506, Part III, line 12
Add line 71, line 72, line 73, line 74, and line 78. These are your total payments (see page 14)
Overpaid tax. If line 79 is more than line 64, subtract line 64 from line 79
Amount of line 91 you want applied to your 2011 estimated tax
Overpaid tax available this year. Subtract line 92 from line 91
Tax due. If line 79 is less than line 64, subtract line 79 from line 64
Use Tax. This is not a total line (see page 14)
California Seniors Special Fund (see page 22)
Alzheimer's Disease/Related Disorders Fund
California Fund for Senior Citizens
Rare and Endangered Species Preservation Program
State Children's Trust Fund for the Prevention of Child Abuse
California Breast Cancer Research Fund
California Firefighters' Memorial Fund
Emergency Food For Families Fund
California Peace Officer Memorial Foundation Fund
California Sea Otter Fund
California Cancer Research Fund
Arts Council Fund
California Police Activities League (CALPAL) Fund
California Veterans Homes Fund
Safely Surrendered Baby Fund
Add code 400 through code 418. This is your total contribution
AMOUNT YOU OWE. Add line 94, line 95, and line 110 (see page 15). Do not send cash
Interest, late return penalties, and late payment penalties
Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached
Total amount due (see page 16). Enclose, but do not staple, any payment
REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)
All or the following amount of my refund (line 115) is authorized for direct deposit...
The remaining amount of my refund (line 115) is authorized for direct deposit...".Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);


/// <summary>
/// Same value as the literal passed to the base constructor.
/// </summary>
public static readonly string FormId = "Form540";
public static readonly string FormName = "California Resident Income Tax Return";
public static readonly string FormType = "form";
public static readonly string FormDescr="";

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
public static readonly ushort L31=19;
public static readonly ushort L32=20;
public static readonly ushort L33=21;
public static readonly ushort L34=22;
public static readonly ushort L35=23;
public static readonly ushort L40=24;
public static readonly ushort L41=25;
public static readonly ushort L42=26;
public static readonly ushort L43=27;
public static readonly ushort L44=28;
public static readonly ushort L45=29;
public static readonly ushort L46=30;
public static readonly ushort L47=31;
public static readonly ushort L48=32;
public static readonly ushort L61=33;
public static readonly ushort L62=34;
public static readonly ushort L63=35;
public static readonly ushort L64=36;
public static readonly ushort L71=37;
public static readonly ushort L72=38;
public static readonly ushort L73=39;
public static readonly ushort L74=40;
public static readonly ushort L75=41;
public static readonly ushort L76=42;
public static readonly ushort L77=43;
public static readonly ushort L78=44;
public static readonly ushort L79=45;
public static readonly ushort L91=46;
public static readonly ushort L92=47;
public static readonly ushort L93=48;
public static readonly ushort L94=49;
public static readonly ushort L95=50;
/// <summary>
/// Contribution codes start at index 51. Because 409, 411, 412 and 414 are absent, L410 is 60 and
/// L413 is 61.
/// </summary>
public static readonly ushort L400=51;
public static readonly ushort L401=52;
public static readonly ushort L402=53;
public static readonly ushort L403=54;
public static readonly ushort L404=55;
public static readonly ushort L405=56;
public static readonly ushort L406=57;
public static readonly ushort L407=58;
public static readonly ushort L408=59;
public static readonly ushort L410=60;
public static readonly ushort L413=61;
public static readonly ushort L415=62;
public static readonly ushort L416=63;
public static readonly ushort L417=64;
public static readonly ushort L418=65;
/// <summary>
/// Codes 110–117 sit after code 418 in mLines, at indices 66–73, even though their labels are
/// smaller.
/// </summary>
public static readonly ushort L110=66;
public static readonly ushort L111=67;
public static readonly ushort L112=68;
public static readonly ushort L113=69;
public static readonly ushort L114=70;
public static readonly ushort L115=71;
public static readonly ushort L116=72;
public static readonly ushort L117=73;

        public bool line1 {
            get { return (bool)mLines[L1].Value;
            } set {mLines[L1].Value =value;}
        }
        public bool line2 {
            get { return (bool)mLines[L2].Value;
            } set {mLines[L2].Value =value;}
        }
        public bool line3 {
            get { return (bool)mLines[L3].Value;
            } set {mLines[L3].Value =value;}
        }
        public bool line4 {
            get { return (bool)mLines[L4].Value;
            } set {mLines[L4].Value =value;}
        }
        public bool line5 {
            get { return (bool)mLines[L5].Value;
            } set {mLines[L5].Value =value;}
        }
        public bool line6 {
            get { return (bool)mLines[L6].Value;
            } set {mLines[L6].Value =value;}
        }
        /// <summary>
        /// Personal exemption count, held as a decimal. Per Descr[6] it is 1 for status 1, 3 or 4
        /// and 2 for status 2 or 5, so line2 true gives 2.
        /// </summary>
        public decimal line7 {
            get { return (decimal)mLines[L7].Value;
            } set {mLines[L7].Value =value;}
        }
        public decimal line8 {
            get { return (decimal)mLines[L8].Value;
            } set {mLines[L8].Value =value;}
        }
        public decimal line9 {
            get { return (decimal)mLines[L9].Value;
            } set {mLines[L9].Value =value;}
        }
        public decimal line10 {
            get { return (decimal)mLines[L10].Value;
            } set {mLines[L10].Value =value;}
        }
        public decimal line11 {
            get { return (decimal)mLines[L11].Value;
            } set {mLines[L11].Value =value;}
        }
        public decimal line12 {
            get { return (decimal)mLines[L12].Value;
            } set {mLines[L12].Value =value;}
        }
        public decimal line13 {
            get { return (decimal)mLines[L13].Value;
            } set {mLines[L13].Value =value;}
        }
        public decimal line14 {
            get { return (decimal)mLines[L14].Value;
            } set {mLines[L14].Value =value;}
        }
        public decimal line15 {
            get { return (decimal)mLines[L15].Value;
            } set {mLines[L15].Value =value;}
        }
        public decimal line16 {
            get { return (decimal)mLines[L16].Value;
            } set {mLines[L16].Value =value;}
        }
        public decimal line17 {
            get { return (decimal)mLines[L17].Value;
            } set {mLines[L17].Value =value;}
        }
        public decimal line18 {
            get { return (decimal)mLines[L18].Value;
            } set {mLines[L18].Value =value;}
        }
        public decimal line19 {
            get { return (decimal)mLines[L19].Value;
            } set {mLines[L19].Value =value;}
        }
        public decimal line31 {
            get { return (decimal)mLines[L31].Value;
            } set {mLines[L31].Value =value;}
        }
        public decimal line32 {
            get { return (decimal)mLines[L32].Value;
            } set {mLines[L32].Value =value;}
        }
        public decimal line33 {
            get { return (decimal)mLines[L33].Value;
            } set {mLines[L33].Value =value;}
        }
        public decimal line34 {
            get { return (decimal)mLines[L34].Value;
            } set {mLines[L34].Value =value;}
        }
        public decimal line35 {
            get { return (decimal)mLines[L35].Value;
            } set {mLines[L35].Value =value;}
        }
        public decimal line40 {
            get { return (decimal)mLines[L40].Value;
            } set {mLines[L40].Value =value;}
        }
        public decimal line41 {
            get { return (decimal)mLines[L41].Value;
            } set {mLines[L41].Value =value;}
        }
        public decimal line42 {
            get { return (decimal)mLines[L42].Value;
            } set {mLines[L42].Value =value;}
        }
        public decimal line43 {
            get { return (decimal)mLines[L43].Value;
            } set {mLines[L43].Value =value;}
        }
        public decimal line44 {
            get { return (decimal)mLines[L44].Value;
            } set {mLines[L44].Value =value;}
        }
        public decimal line45 {
            get { return (decimal)mLines[L45].Value;
            } set {mLines[L45].Value =value;}
        }
        public decimal line46 {
            get { return (decimal)mLines[L46].Value;
            } set {mLines[L46].Value =value;}
        }
        public decimal line47 {
            get { return (decimal)mLines[L47].Value;
            } set {mLines[L47].Value =value;}
        }
        public decimal line48 {
            get { return (decimal)mLines[L48].Value;
            } set {mLines[L48].Value =value;}
        }
        public decimal line61 {
            get { return (decimal)mLines[L61].Value;
            } set {mLines[L61].Value =value;}
        }
        public decimal line62 {
            get { return (decimal)mLines[L62].Value;
            } set {mLines[L62].Value =value;}
        }
        public decimal line63 {
            get { return (decimal)mLines[L63].Value;
            } set {mLines[L63].Value =value;}
        }
        public decimal line64 {
            get { return (decimal)mLines[L64].Value;
            } set {mLines[L64].Value =value;}
        }
        public decimal line71 {
            get { return (decimal)mLines[L71].Value;
            } set {mLines[L71].Value =value;}
        }
        public decimal line72 {
            get { return (decimal)mLines[L72].Value;
            } set {mLines[L72].Value =value;}
        }
        public decimal line73 {
            get { return (decimal)mLines[L73].Value;
            } set {mLines[L73].Value =value;}
        }
        public decimal line74 {
            get { return (decimal)mLines[L74].Value;
            } set {mLines[L74].Value =value;}
        }
        public int line75 {
            get { return (int)mLines[L75].Value;
            } set {mLines[L75].Value =value;}
        }
        public int line76 {
            get { return (int)mLines[L76].Value;
            } set {mLines[L76].Value =value;}
        }
        public decimal line77 {
            get { return (decimal)mLines[L77].Value;
            } set {mLines[L77].Value =value;}
        }
        public decimal line78 {
            get { return (decimal)mLines[L78].Value;
            } set {mLines[L78].Value =value;}
        }
        public decimal line79 {
            get { return (decimal)mLines[L79].Value;
            } set {mLines[L79].Value =value;}
        }
        public decimal line91 {
            get { return (decimal)mLines[L91].Value;
            } set {mLines[L91].Value =value;}
        }
        public decimal line92 {
            get { return (decimal)mLines[L92].Value;
            } set {mLines[L92].Value =value;}
        }
        public decimal line93 {
            get { return (decimal)mLines[L93].Value;
            } set {mLines[L93].Value =value;}
        }
        public decimal line94 {
            get { return (decimal)mLines[L94].Value;
            } set {mLines[L94].Value =value;}
        }
        public decimal line95 {
            get { return (decimal)mLines[L95].Value;
            } set {mLines[L95].Value =value;}
        }
        /// <summary>
        /// First of the contribution codes at indices 51–65, which line110 totals.
        /// </summary>
        public decimal line400 {
            get { return (decimal)mLines[L400].Value;
            } set {mLines[L400].Value =value;}
        }
        public decimal line401 {
            get { return (decimal)mLines[L401].Value;
            } set {mLines[L401].Value =value;}
        }
        public decimal line402 {
            get { return (decimal)mLines[L402].Value;
            } set {mLines[L402].Value =value;}
        }
        public decimal line403 {
            get { return (decimal)mLines[L403].Value;
            } set {mLines[L403].Value =value;}
        }
        public decimal line404 {
            get { return (decimal)mLines[L404].Value;
            } set {mLines[L404].Value =value;}
        }
        public decimal line405 {
            get { return (decimal)mLines[L405].Value;
            } set {mLines[L405].Value =value;}
        }
        public decimal line406 {
            get { return (decimal)mLines[L406].Value;
            } set {mLines[L406].Value =value;}
        }
        public decimal line407 {
            get { return (decimal)mLines[L407].Value;
            } set {mLines[L407].Value =value;}
        }
        public decimal line408 {
            get { return (decimal)mLines[L408].Value;
            } set {mLines[L408].Value =value;}
        }
        public decimal line410 {
            get { return (decimal)mLines[L410].Value;
            } set {mLines[L410].Value =value;}
        }
        public decimal line413 {
            get { return (decimal)mLines[L413].Value;
            } set {mLines[L413].Value =value;}
        }
        public decimal line415 {
            get { return (decimal)mLines[L415].Value;
            } set {mLines[L415].Value =value;}
        }
        public decimal line416 {
            get { return (decimal)mLines[L416].Value;
            } set {mLines[L416].Value =value;}
        }
        public decimal line417 {
            get { return (decimal)mLines[L417].Value;
            } set {mLines[L417].Value =value;}
        }
        public decimal line418 {
            get { return (decimal)mLines[L418].Value;
            } set {mLines[L418].Value =value;}
        }
        /// <summary>
        /// Sum of codes 400 through 418.
        /// </summary>
        public decimal line110 {
            get { return (decimal)mLines[L110].Value;
            } set {mLines[L110].Value =value;}
        }
        public decimal line111 {
            get { return (decimal)mLines[L111].Value;
            } set {mLines[L111].Value =value;}
        }
        public decimal line112 {
            get { return (decimal)mLines[L112].Value;
            } set {mLines[L112].Value =value;}
        }
        public decimal line113 {
            get { return (decimal)mLines[L113].Value;
            } set {mLines[L113].Value =value;}
        }
        public decimal line114 {
            get { return (decimal)mLines[L114].Value;
            } set {mLines[L114].Value =value;}
        }
        public decimal line115 {
            get { return (decimal)mLines[L115].Value;
            } set {mLines[L115].Value =value;}
        }
        public decimal line116 {
            get { return (decimal)mLines[L116].Value;
            } set {mLines[L116].Value =value;}
        }
        public decimal line117 {
            get { return (decimal)mLines[L117].Value;
            } set {mLines[L117].Value =value;}
        }
    }
}

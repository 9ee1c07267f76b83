using System.CodeDom.Compiler;
namespace west.tax.state.ca.y2016 
{
    /// <summary>
    /// California Resident Income Tax Return
    /// Form 540
    /// </summary>
    [System.Serializable]
    public class Form540 : CTaxForm
    {
        /// <summary>
        /// Counts the entries of mLines and Descr. It is 56, not the highest printed line number
        /// (117), because numbers such as 20 to 30 and 36 to 39 have no entry.
        /// </summary>
        public const int LineCount = 56;

        /// <summary>
        /// Same text as the string passed to the base constructor and returned by Id; they are
        /// separate literals, so changing one leaves the other as it was.
        /// </summary>
        public static readonly string FormId              =    "Form540";
        public static readonly string FormType            =    "form";
        public static readonly string FormName            =    "California Resident Income Tax Return";
        public static readonly string FormNumber          =    "540";
        /// <summary>
        /// Both empty; the non-virtual Description and Parent properties return them as they are.
        /// </summary>
        public static readonly string FormDescr           =    "";
        public static readonly string FormParent          =    "";
        public static readonly string CollationOrder      =    "29";

        public static readonly ushort   L1                =    0;
        public static readonly ushort   L2                =    1;
        public static readonly ushort   L3                =    2;
        public static readonly ushort   L4                =    3;
        public static readonly ushort   L5                =    4;
        public static readonly ushort   L6                =    5;
        public static readonly ushort   L7                =    6;
        public static readonly ushort   L8                =    7;
        public static readonly ushort   L9                =    8;
        public static readonly ushort   L10               =    9;
        public static readonly ushort   L11               =    10;
        public static readonly ushort   L12               =    11;
        public static readonly ushort   L13               =    12;
        public static readonly ushort   L14               =    13;
        public static readonly ushort   L15               =    14;
        public static readonly ushort   L16               =    15;
        public static readonly ushort   L17               =    16;
        public static readonly ushort   L18               =    17;
        public static readonly ushort   L19               =    18;
        public static readonly ushort   L31               =    19;
        public static readonly ushort   L32               =    20;
        public static readonly ushort   L33               =    21;
        public static readonly ushort   L34               =    22;
        public static readonly ushort   L35               =    23;
        public static readonly ushort   L40               =    24;
        public static readonly ushort   L43               =    25;
        public static readonly ushort   L44               =    26;
        public static readonly ushort   L45               =    27;
        public static readonly ushort   L46               =    28;
        public static readonly ushort   L47               =    29;
        public static readonly ushort   L48               =    30;
        public static readonly ushort   L61               =    31;
        public static readonly ushort   L62               =    32;
        public static readonly ushort   L63               =    33;
        public static readonly ushort   L64               =    34;
        public static readonly ushort   L71               =    35;
        public static readonly ushort   L72               =    36;
        public static readonly ushort   L73               =    37;
        public static readonly ushort   L74               =    38;
        public static readonly ushort   L75               =    39;
        public static readonly ushort   L76               =    40;
        public static readonly ushort   L91               =    41;
        public static readonly ushort   L92               =    42;
        public static readonly ushort   L93               =    43;
        public static readonly ushort   L94               =    44;
        public static readonly ushort   L95               =    45;
        public static readonly ushort   L96               =    46;
        public static readonly ushort   L97               =    47;
        /// <summary>
        /// L110 = 48 follows L97 = 47, skipping 98 to 109. The final constant, L117 = 55, is the
        /// last array index, one less than LineCount.
        /// </summary>
        public static readonly ushort   L110              =    48;
        public static readonly ushort   L111              =    49;
        public static readonly ushort   L112              =    50;
        public static readonly ushort   L113              =    51;
        public static readonly ushort   L114              =    52;
        public static readonly ushort   L115              =    53;
        public static readonly ushort   L116              =    54;
        public static readonly ushort   L117              =    55;

                
        public static string[] Descr =
        {
        /*   1 */        "Single",
        /*   2 */        "Married/RDP filing jointly. (see page 3)",
        /*   3 */        "Married/RDP filing separately. Enter spouse\u0027s/RDP\u0027s SSN or ITIN above and full name here_________",
        /*   4 */        "Head of household (with qualifying person). (see page 3)",
        /*   5 */        "Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",
        /*   6 */        "If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7)",
        /*   7 */        "Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...",
        /*   8 */        "Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2",
        /*   9 */        "Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2",
        /*  10 */        "Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________",
        /*  11 */        "Exemption amount: Add line 7 through line 10. Transfer this amount to line 32",
        /*  12 */        "State wages from your Form(s) W-2, box 16",
        /*  13 */        "Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4",
        /*  14 */        "California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
        /*  15 */        "Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
        /*  16 */        "California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
        /*  17 */        "California adjusted gross income. Combine line 15 and line 16",
        /*  18 */        "Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
        /*  19 */        "Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
        /*  31 */        "Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
        /*  32 */        "Exemption credits. Enter the amount from line 11. If your federal AGI is more than $178,706, see instructions",
        /*  33 */        "Subtract line 32 from line 31. If less than zero, enter -0-",
        /*  34 */        "Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
        /*  35 */        "Add line 33 and line 34",
        /*  40 */        "Nonrefundable Child and Dependent Care Expenses Credit see instructions.",
        /*  43 */        "Enter credit name____________________________code no________and amount",
        /*  44 */        "Enter credit name____________________________code no________and amount",
        /*  45 */        "To claim more than two credits, see instructions. Attach Schedule P(540)",
        /*  46 */        "Nonrefundable renter\u0027s credit. See instructions",
        /*  47 */        "Add line 40 through line 46. These are your total credits",
        /*  48 */        "Subtract line 47 from line 35. If less than zero, enter -0-",
        /*  61 */        "Alternative minimum tax. Attach Schedule P (540)",
        /*  62 */        "Mental Health Services Tax. See instructions",
        /*  63 */        "Other taxes and credit recapture. See instructions",
        /*  64 */        "Add line 48, line 61, line 62, and line 63. This is your total tax",
        /*  71 */        "California income tax withheld. See instructions",
        /*  72 */        "2015 CA estimated tax and other payments. See instructions",
        /*  73 */        "Real estate and other withholding. See instructions",
        /*  74 */        "Excess SDI (or VPDI) withheld. See instructions",
        /*  75 */        "Earned Income Tax Credit (EITC)",
        /*  76 */        "Add lines 71 through 75. These are your total payments. See instructions",
        /*  91 */        "Use Tax. This is not a total line. See instructions",
        /*  92 */        "Payments balance. If line 76 is more than line 91, subtract line 91 from line 76",
        /*  93 */        "Use Tax balance. If line 91 is more than line 76, subtract line 76 from line 91",
        /*  94 */        "Overpaid tax. If line 92 is more than line 64, subtract line 64 from line 92",
        /*  95 */        "Amount of line 94 you want applied to your 2016 estimated tax",
        /*  96 */        "Overpaid tax available this year. Subtract line 95 from line 94",
        /*  97 */        "Tax due. If line 92 is less than line 64, subtract line 92 from line 64",
        /* 110 */        "Add code 400 through code 429. This is your total contribution",
        /* 111 */        "AMOUNT YOU OWE. Add line 94, line 95, and line 110. See instructions. Do not send cash",
        /* 112 */        "Interest, late return penalties, and late payment penalties",
        /* 113 */        "Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
        /* 114 */        "Total amount due (see instructions). Enclose, but do not staple, any payment",
        /* 115 */        "REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
        /* 116 */        "All or the following amount of my refund (line 115) is authorized for direct deposit...",
        /* 117 */        "The remaining amount of my refund (line 115) is authorized for direct deposit..."
        };                

        private FormLine[] mLines = new FormLine[]
        {
                new FormLine(
                    id          : "1",
                    descr       : Descr[0],
                    value       : false
                ),
                new FormLine(
                    id          : "2",
                    descr       : Descr[1],
                    value       : false
                ),
                new FormLine(
                    id          : "3",
                    descr       : Descr[2],
                    value       : false
                ),
                new FormLine(
                    id          : "4",
                    descr       : Descr[3],
                    value       : false
                ),
                new FormLine(
                    id          : "5",
                    descr       : Descr[4],
                    value       : false
                ),
                new FormLine(
                    id          : "6",
                    descr       : Descr[5],
                    value       : false
                ),
                new FormLine(
                    id          : "7",
                    descr       : Descr[6],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "8",
                    descr       : Descr[7],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "9",
                    descr       : Descr[8],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "10",
                    descr       : Descr[9],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "11",
                    descr       : Descr[10],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "12",
                    descr       : Descr[11],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "13",
                    descr       : Descr[12],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "14",
                    descr       : Descr[13],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "15",
                    descr       : Descr[14],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "16",
                    descr       : Descr[15],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "17",
                    descr       : Descr[16],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "18",
                    descr       : Descr[17],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "19",
                    descr       : Descr[18],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "31",
                    descr       : Descr[19],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "32",
                    descr       : Descr[20],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "33",
                    descr       : Descr[21],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "34",
                    descr       : Descr[22],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "35",
                    descr       : Descr[23],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "40",
                    descr       : Descr[24],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "43",
                    descr       : Descr[25],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "44",
                    descr       : Descr[26],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "45",
                    descr       : Descr[27],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "46",
                    descr       : Descr[28],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "47",
                    descr       : Descr[29],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "48",
                    descr       : Descr[30],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "61",
                    descr       : Descr[31],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "62",
                    descr       : Descr[32],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "63",
                    descr       : Descr[33],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "64",
                    descr       : Descr[34],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "71",
                    descr       : Descr[35],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "72",
                    descr       : Descr[36],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "73",
                    descr       : Descr[37],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "74",
                    descr       : Descr[38],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "75",
                    descr       : Descr[39],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "76",
                    descr       : Descr[40],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "91",
                    descr       : Descr[41],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "92",
                    descr       : Descr[42],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "93",
                    descr       : Descr[43],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "94",
                    descr       : Descr[44],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "95",
                    descr       : Descr[45],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "96",
                    descr       : Descr[46],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "97",
                    descr       : Descr[47],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "110",
                    descr       : Descr[48],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "111",
                    descr       : Descr[49],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "112",
                    descr       : Descr[50],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "113",
                    descr       : Descr[51],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "114",
                    descr       : Descr[52],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "115",
                    descr       : Descr[53],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "116",
                    descr       : Descr[54],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "117",
                    descr       : Descr[55],
                    value       : decimal.Zero
                )
            };

        /// <summary>
        /// Form540 constructor
        /// </summary>
        public Form540() : base("Form540", 2016){}
        /// <summary>
        /// Returns the live array. A value written as Lines[i].Value is the same object the
        /// matching typed getter then casts.
        /// </summary>
        public override FormLine[] Lines {
            get {
                return this.mLines;
            }
        }
        /// <summary>
        /// Name, Type and Id override CTaxForm members and return the static strings above, so
        /// every instance reports the same values.
        /// </summary>
        public override string Name {
            get {
                return FormName;
            }
        }
        public override string Type {
            get {
                return FormType;
            }
        }
    /// <summary>
        /// form Id (const)
        /// </summary>
        /// <value>'Form540'</value>
        public override string Id {
            get {
                return FormId;
            }
        }
        public string Parent {
            get {
                return FormParent;
            }
        }
        public string Description {
            get {
                return FormDescr;
            }
        }
        /// <summary>
        /// Number, like Order below, is a plain property rather than an override, and returns a
        /// fixed string shared by all instances.
        /// </summary>
        public string Number {
            get {
                return FormNumber;
            }
        }
        public string Order {
            get {
                return CollationOrder;
            }
        }
        public bool line1 {
            get {
                return ((bool) this.mLines[L1].Value);
            }
            set {
                this.mLines[L1].Value = ((object) value);
            }
        }
        public bool line2 {
            get {
                return ((bool) this.mLines[L2].Value);
            }
            set {
                this.mLines[L2].Value = ((object) value);
            }
        }
        public bool line3 {
            get {
                return ((bool) this.mLines[L3].Value);
            }
            set {
                this.mLines[L3].Value = ((object) value);
            }
        }
        public bool line4 {
            get {
                return ((bool) this.mLines[L4].Value);
            }
            set {
                this.mLines[L4].Value = ((object) value);
            }
        }
        public bool line5 {
            get {
                return ((bool) this.mLines[L5].Value);
            }
            set {
                this.mLines[L5].Value = ((object) value);
            }
        }
        public bool line6 {
            get {
                return ((bool) this.mLines[L6].Value);
            }
            set {
                this.mLines[L6].Value = ((object) value);
            }
        }
        public decimal line7 {
            get {
                return ((decimal) this.mLines[L7].Value);
            }
            // Stores the count as given; decimal does not limit it to whole or non-negative
            // numbers.
            set {
                this.mLines[L7].Value = ((object) value);
            }
        }
        public decimal line8 {
            get {
                return ((decimal) this.mLines[L8].Value);
            }
            set {
                this.mLines[L8].Value = ((object) value);
            }
        }
        public decimal line9 {
            get {
                return ((decimal) this.mLines[L9].Value);
            }
            set {
                this.mLines[L9].Value = ((object) value);
            }
        }
        public decimal line10 {
            get {
                return ((decimal) this.mLines[L10].Value);
            }
            set {
                this.mLines[L10].Value = ((object) value);
            }
        }
        public decimal line11 {
            get {
                return ((decimal) this.mLines[L11].Value);
            }
            set {
                this.mLines[L11].Value = ((object) value);
            }
        }
        /// <summary>
        /// State wages are recorded here, but no other description refers to this line.
        /// </summary>
        public decimal line12 {
            get {
                return ((decimal) this.mLines[L12].Value);
            }
            set {
                this.mLines[L12].Value = ((object) value);
            }
        }
        public decimal line13 {
            get {
                return ((decimal) this.mLines[L13].Value);
            }
            set {
                this.mLines[L13].Value = ((object) value);
            }
        }
        public decimal line14 {
            get {
                return ((decimal) this.mLines[L14].Value);
            }
            set {
                this.mLines[L14].Value = ((object) value);
            }
        }
        public decimal line15 {
            get {
                return ((decimal) this.mLines[L15].Value);
            }
            set {
                this.mLines[L15].Value = ((object) value);
            }
        }
        public decimal line16 {
            get {
                return ((decimal) this.mLines[L16].Value);
            }
            set {
                this.mLines[L16].Value = ((object) value);
            }
        }
        public decimal line17 {
            get {
                return ((decimal) this.mLines[L17].Value);
            }
            set {
                this.mLines[L17].Value = ((object) value);
            }
        }
        public decimal line18 {
            get {
                return ((decimal) this.mLines[L18].Value);
            }
            set {
                this.mLines[L18].Value = ((object) value);
            }
        }
        public decimal line19 {
            get {
                return ((decimal) this.mLines[L19].Value);
            }
            set {
                this.mLines[L19].Value = ((object) value);
            }
        }
        public decimal line31 {
            get {
                return ((decimal) this.mLines[L31].Value);
            }
            set {
                this.mLines[L31].Value = ((object) value);
            }
        }
        public decimal line32 {
            get {
                return ((decimal) this.mLines[L32].Value);
            }
            set {
                this.mLines[L32].Value = ((object) value);
            }
        }
        public decimal line33 {
            get {
                return ((decimal) this.mLines[L33].Value);
            }
            set {
                this.mLines[L33].Value = ((object) value);
            }
        }
        public decimal line34 {
            get {
                return ((decimal) this.mLines[L34].Value);
            }
            set {
                this.mLines[L34].Value = ((object) value);
            }
        }
        public decimal line35 {
            get {
                return ((decimal) this.mLines[L35].Value);
            }
            set {
                this.mLines[L35].Value = ((object) value);
            }
        }
        public decimal line40 {
            get {
                return ((decimal) this.mLines[L40].Value);
            }
            set {
                this.mLines[L40].Value = ((object) value);
            }
        }
        public decimal line43 {
            get {
                return ((decimal) this.mLines[L43].Value);
            }
            set {
                this.mLines[L43].Value = ((object) value);
            }
        }
        public decimal line44 {
            get {
                return ((decimal) this.mLines[L44].Value);
            }
            set {
                this.mLines[L44].Value = ((object) value);
            }
        }
        public decimal line45 {
            get {
                return ((decimal) this.mLines[L45].Value);
            }
            set {
                this.mLines[L45].Value = ((object) value);
            }
        }
        public decimal line46 {
            get {
                return ((decimal) this.mLines[L46].Value);
            }
            set {
                this.mLines[L46].Value = ((object) value);
            }
        }
        public decimal line47 {
            get {
                return ((decimal) this.mLines[L47].Value);
            }
            set {
                this.mLines[L47].Value = ((object) value);
            }
        }
        public decimal line48 {
            get {
                return ((decimal) this.mLines[L48].Value);
            }
            set {
                this.mLines[L48].Value = ((object) value);
            }
        }
        public decimal line61 {
            get {
                return ((decimal) this.mLines[L61].Value);
            }
            set {
                this.mLines[L61].Value = ((object) value);
            }
        }
        public decimal line62 {
            get {
                return ((decimal) this.mLines[L62].Value);
            }
            set {
                this.mLines[L62].Value = ((object) value);
            }
        }
        public decimal line63 {
            get {
                return ((decimal) this.mLines[L63].Value);
            }
            set {
                this.mLines[L63].Value = ((object) value);
            }
        }
        public decimal line64 {
            get {
                return ((decimal) this.mLines[L64].Value);
            }
            set {
                this.mLines[L64].Value = ((object) value);
            }
        }
        public decimal line71 {
            get {
                return ((decimal) this.mLines[L71].Value);
            }
            set {
                this.mLines[L71].Value = ((object) value);
            }
        }
        public decimal line72 {
            get {
                return ((decimal) this.mLines[L72].Value);
            }
            set {
                this.mLines[L72].Value = ((object) value);
            }
        }
        public decimal line73 {
            get {
                return ((decimal) this.mLines[L73].Value);
            }
            set {
                this.mLines[L73].Value = ((object) value);
            }
        }
        public decimal line74 {
            get {
                return ((decimal) this.mLines[L74].Value);
            }
            set {
                this.mLines[L74].Value = ((object) value);
            }
        }
        /// <summary>
        /// EITC amount. No member of this class reads it from a worksheet object, so it holds
        /// whatever the caller copies in.
        /// </summary>
        public decimal line75 {
            get {
                return ((decimal) this.mLines[L75].Value);
            }
            set {
                this.mLines[L75].Value = ((object) value);
            }
        }
        public decimal line76 {
            get {
                return ((decimal) this.mLines[L76].Value);
            }
            set {
                this.mLines[L76].Value = ((object) value);
            }
        }
        public decimal line91 {
            get {
                return ((decimal) this.mLines[L91].Value);
            }
            set {
                this.mLines[L91].Value = ((object) value);
            }
        }
        public decimal line92 {
            get {
                return ((decimal) this.mLines[L92].Value);
            }
            set {
                this.mLines[L92].Value = ((object) value);
            }
        }
        public decimal line93 {
            get {
                return ((decimal) this.mLines[L93].Value);
            }
            set {
                this.mLines[L93].Value = ((object) value);
            }
        }
        public decimal line94 {
            get {
                return ((decimal) this.mLines[L94].Value);
            }
            set {
                this.mLines[L94].Value = ((object) value);
            }
        }
        public decimal line95 {
            get {
                return ((decimal) this.mLines[L95].Value);
            }
            set {
                this.mLines[L95].Value = ((object) value);
            }
        }
        public decimal line96 {
            get {
                return ((decimal) this.mLines[L96].Value);
            }
            set {
                this.mLines[L96].Value = ((object) value);
            }
        }
        public decimal line97 {
            get {
                return ((decimal) this.mLines[L97].Value);
            }
            set {
                this.mLines[L97].Value = ((object) value);
            }
        }
        public decimal line110 {
            get {
                return ((decimal) this.mLines[L110].Value);
            }
            set {
                this.mLines[L110].Value = ((object) value);
            }
        }
        public decimal line111 {
            get {
                return ((decimal) this.mLines[L111].Value);
            }
            set {
                this.mLines[L111].Value = ((object) value);
            }
        }
        public decimal line112 {
            get {
                return ((decimal) this.mLines[L112].Value);
            }
            set {
                this.mLines[L112].Value = ((object) value);
            }
        }
        /// <summary>
        /// Stores a single amount; the choice between the two attachments named in the description
        /// has no slot.
        /// </summary>
        public decimal line113 {
            get {
                return ((decimal) this.mLines[L113].Value);
            }
            set {
                this.mLines[L113].Value = ((object) value);
            }
        }
        /// <summary>
        /// Total amount due. Like every decimal line it starts at zero and changes only through
        /// this setter or a write through Lines.
        /// </summary>
        public decimal line114 {
            get {
                return ((decimal) this.mLines[L114].Value);
            }
            set {
                this.mLines[L114].Value = ((object) value);
            }
        }
        public decimal line115 {
            get {
                return ((decimal) this.mLines[L115].Value);
            }
            set {
                this.mLines[L115].Value = ((object) value);
            }
        }
        public decimal line116 {
            get {
                return ((decimal) this.mLines[L116].Value);
            }
            set {
                this.mLines[L116].Value = ((object) value);
            }
        }
        /// <summary>
        /// Last slot, index 55 = LineCount - 1. A line added after it needs a new L constant of 56
        /// and a LineCount of 57.
        /// </summary>
        public decimal line117 {
            get {
                return ((decimal) this.mLines[L117].Value);
            }
            set {
                this.mLines[L117].Value = ((object) value);
            }
        }
    }
}

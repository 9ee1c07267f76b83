/*
 * Models the California resident income tax return as 62 FormLine entries in one per-instance
 * array. The array is exposed as a whole through the CTaxForm Lines override and one line at a
 * time through typed lineN properties. The first six entries are bool checkboxes, for the filing
 * status choices and the dependent box, and all the rest are decimal amounts. Printed line numbers
 * skip whole ranges, so each static L constant maps a printed number to a dense array index, and
 * the same index picks that line's label from Descr. The initializer, the label table and the
 * constants must therefore keep the same order. No line is computed here: exemptions, totals,
 * balances and refund figures hold whatever callers store.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using west.tax;

namespace west.tax.state.ca.y2023
{
    [Serializable]
    public class Form540 : CTaxForm
    {
        public const int LineCount = 62;
        /// <summary>
        /// Built for each instance from static data. The type of the third argument sets each
        /// line's value type: false for the six checkboxes and decimal zero for everything else.
        /// The first string is the printed line number, which is how slot 19 is labelled 31 rather
        /// than 20.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[L1], false),
            new FormLine("2", Descr[L2], false),
            new FormLine("3", Descr[L3], false),
            new FormLine("4", Descr[L4], false),
            new FormLine("5", Descr[L5], false),
            new FormLine("6", Descr[L6], false),
            new FormLine("7", Descr[L7], (decimal)0),
            new FormLine("8", Descr[L8], (decimal)0),
            new FormLine("9", Descr[L9], (decimal)0),
            new FormLine("10", Descr[L10], (decimal)0),
            new FormLine("11", Descr[L11], (decimal)0),
            new FormLine("12", Descr[L12], (decimal)0),
            new FormLine("13", Descr[L13], (decimal)0),
            new FormLine("14", Descr[L14], (decimal)0),
            new FormLine("15", Descr[L15], (decimal)0),
            new FormLine("16", Descr[L16], (decimal)0),
            new FormLine("17", Descr[L17], (decimal)0),
            new FormLine("18", Descr[L18], (decimal)0),
            new FormLine("19", Descr[L19], (decimal)0),
            new FormLine("31", Descr[L31], (decimal)0),
            new FormLine("32", Descr[L32], (decimal)0),
            new FormLine("33", Descr[L33], (decimal)0),
            new FormLine("34", Descr[L34], (decimal)0),
            new FormLine("35", Descr[L35], (decimal)0),
            new FormLine("40", Descr[L40], (decimal)0),
            new FormLine("43", Descr[L43], (decimal)0),
            new FormLine("44", Descr[L44], (decimal)0),
            new FormLine("45", Descr[L45], (decimal)0),
            new FormLine("46", Descr[L46], (decimal)0),
            new FormLine("47", Descr[L47], (decimal)0),
            new FormLine("48", Descr[L48], (decimal)0),
            new FormLine("61", Descr[L61], (decimal)0),
            new FormLine("62", Descr[L62], (decimal)0),
            new FormLine("63", Descr[L63], (decimal)0),
            new FormLine("64", Descr[L64], (decimal)0),
            new FormLine("65", Descr[L65], (decimal)0),
            new FormLine("71", Descr[L71], (decimal)0),
            new FormLine("72", Descr[L72], (decimal)0),
            new FormLine("73", Descr[L73], (decimal)0),
            new FormLine("74", Descr[L74], (decimal)0),
            new FormLine("75", Descr[L75], (decimal)0),
            new FormLine("76", Descr[L76], (decimal)0),
            new FormLine("77", Descr[L77], (decimal)0),
            new FormLine("78", Descr[L78], (decimal)0),
            new FormLine("91", Descr[L91], (decimal)0),
            new FormLine("92", Descr[L92], (decimal)0),
            new FormLine("93", Descr[L93], (decimal)0),
            new FormLine("94", Descr[L94], (decimal)0),
            new FormLine("95", Descr[L95], (decimal)0),
            new FormLine("96", Descr[L96], (decimal)0),
            new FormLine("97", Descr[L97], (decimal)0),
            new FormLine("98", Descr[L98], (decimal)0),
            new FormLine("99", Descr[L99], (decimal)0),
            new FormLine("100", Descr[L100], (decimal)0),
            new FormLine("110", Descr[L110], (decimal)0),
            new FormLine("111", Descr[L111], (decimal)0),
            new FormLine("112", Descr[L112], (decimal)0),
            new FormLine("113", Descr[L113], (decimal)0),
            new FormLine("114", Descr[L114], (decimal)0),
            new FormLine("115", Descr[L115], (decimal)0),
            new FormLine("116", Descr[L116], (decimal)0),
            new FormLine("117", Descr[L117], (decimal)0) 
        };
        /// <summary>
        /// These identity strings are shared by all instances and come back unchanged from Id,
        /// Type, Name, Parent, Description, Number and Order.
        /// </summary>
        public static readonly string FormId = "Form540";
        public static readonly string FormType = "form";
        public static readonly string FormName = "California Resident Income Tax Return";
        public static readonly string FormNumber = "540";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        /// <summary>
        /// Kept as text and handed back as is by Order. The two EITC worksheets use 41 and 43.
        /// </summary>
        public static readonly string CollationOrder = "32";
        /// <summary>
        /// For indices 0 to 18 the printed number is the index plus one, so line1 to line19 read
        /// slots 0 to 18 in order.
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
        /// <summary>
        /// Here the printed numbering jumps from 19 to 31 while the index only goes from 18 to 19.
        /// So line31 reads mLines[19], whose FormLine was created with the label "31".
        /// </summary>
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
        /// <summary>
        /// L61 is 31, right after L48 at 30. Adding a printed line anywhere before this point would
        /// shift this index and every later one, together with the matching mLines and Descr
        /// entries.
        /// </summary>
        public static readonly ushort L61 = 31;
        public static readonly ushort L62 = 32;
        public static readonly ushort L63 = 33;
        public static readonly ushort L64 = 34;
        public static readonly ushort L65 = 35;
        /// <summary>
        /// L71 to L78 take indices 36 to 43, eight consecutive slots.
        /// </summary>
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
        /// <summary>
        /// The last group runs from L110 at 54 to L117 at 61. That is the final slot, LineCount
        /// minus one.
        /// </summary>
        public static readonly ushort L110 = 54;
        public static readonly ushort L111 = 55;
        public static readonly ushort L112 = 56;
        public static readonly ushort L113 = 57;
        public static readonly ushort L114 = 58;
        public static readonly ushort L115 = 59;
        public static readonly ushort L116 = 60;
        public static readonly ushort L117 = 61;
        public static string[] Descr = new string[]{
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
            "Enter federal adjusted gross income from federal Form 1040 or Form 1040-SR, line 8b",
            "California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
            "Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
            "California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
            "California adjusted gross income. Combine line 15 and line 16",
            "Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
            "Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
            "Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
            "Exemption credits. Enter the amount from line 11. If your federal AGI is more than $194,504, see instructions",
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
            "Excess Advance Premium Assistance Subsidy (APAS) repayment. See instructions.",
            "Add line 48, line 61, line 62, line 63, and line 64. This is your total tax",
            "California income tax withheld. See instructions",
            "2021 CA estimated tax and other payments. See instructions",
            "Withholding (Form 592-B and/or 593). See instructions",
            "Excess SDI (or VPDI) withheld. See instructions",
            "Earned Income Tax Credit (EITC)",
            "Young Child Tax Credit (YCTC). See instructions",
            "Net Premium Assistance Subsidy (PAS) See instructions",
            "Add lines 71 through 77. These are your total payments. See instructions",
            "Use Tax. Do not leave blank. See instructions",
            "Individual Shared Responsibility (ISR) Penalty. See instructions.",
            "Payments balance. If line 78 is more than line 91, subtract line 91 from line 78",
            "Use Tax balance. If line 91 is more than line 78, subtract line 78 from line 91",
            "Payments after Individual Shared Responsibility Penalty. If line 93 is more than line 92,subtract line 92 from line 93.",
            "Individual Shared Responsibility Penalty Balance. If line 92 is more than line 93, then subtract line 93 from line 92.",
            "Overpaid tax. If line 95 is more than line 65, subtract line 65 from line 95",
            "Amount of line 97 you want applied to your 2022 estimated tax",
            "Overpaid tax available this year. Subtract line 98 from line 97",
            "Tax due. If line 95 is less than line 65, subtract line 95 from line 65",
            "Add code 400 through code 429. This is your total contribution",
            "AMOUNT YOU OWE. Add line 94, line 100, and line 110. See instructions. Do not send cash",
            "Interest, late return penalties, and late payment penalties",
            "Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
            "Total amount due (see instructions). Enclose, but do not staple, any payment",
            "REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
            "All or the following amount of my refund (line 115) is authorized for direct deposit...",
            "The remaining amount of my refund (line 115) is authorized for direct deposit..."
        };
        /// <summary>
        /// Hands out the backing array itself, so a FormLine changed through it is exactly what the
        /// lineN properties read next.
        /// </summary>
        public override FormLine[] Lines
        {
            get { return mLines; }
        }
        /// <summary>
        /// Name, Type and Id override CTaxForm and return the static strings, so every Form540
        /// instance reports the same identity.
        /// </summary>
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
        /// Parent, Description, Number and Order are declared here without override and return
        /// static strings. Parent and Description are empty.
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
        /// line1 to line5 each wrap an independent bool checkbox. Setting one leaves the others as
        /// they were, so a caller choosing a filing status has to clear the rest itself.
        /// </summary>
        public bool line1
        {
            // The cast expects the bool the entry was created with, so a bool is what must be
            // stored in slots 0 to 5 through Lines.
            get { return (bool)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }
        public bool line2
        {
            get { return (bool)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }
        public bool line3
        {
            get { return (bool)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }
        public bool line4
        {
            get { return (bool)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }
        public bool line5
        {
            get { return (bool)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }
        /// <summary>
        /// line6 is the last checkbox and reads slot 5. From line7 onward every property is
        /// decimal.
        /// </summary>
        public bool line6
        {
            get { return (bool)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }
        /// <summary>
        /// line7 to line10 are counts kept as decimals: for example 2 personal, 0 blind, 1 senior
        /// and 1 dependent.
        /// </summary>
        public decimal line7
        {
            get { return (decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }
        public decimal line8
        {
            get { return (decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }
        public decimal line9
        {
            get { return (decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }
        public decimal line10
        {
            get { return (decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }
        public decimal line11
        {
            get { return (decimal)mLines[L11].Value; }
            set { mLines[L11].Value = value; }
        }
        public decimal line12
        {
            get { return (decimal)mLines[L12].Value; }
            set { mLines[L12].Value = value; }
        }
        public decimal line13
        {
            get { return (decimal)mLines[L13].Value; }
            set { mLines[L13].Value = value; }
        }
        public decimal line14
        {
            get { return (decimal)mLines[L14].Value; }
            set { mLines[L14].Value = value; }
        }
        /// <summary>
        /// line15 can hold a negative amount. Its label allows a result below zero, and the decimal
        /// property places no limit on sign.
        /// </summary>
        public decimal line15
        {
            get { return (decimal)mLines[L15].Value; }
            set { mLines[L15].Value = value; }
        }
        public decimal line16
        {
            get { return (decimal)mLines[L16].Value; }
            set { mLines[L16].Value = value; }
        }
        public decimal line17
        {
            get { return (decimal)mLines[L17].Value; }
            set { mLines[L17].Value = value; }
        }
        public decimal line18
        {
            get { return (decimal)mLines[L18].Value; }
            set { mLines[L18].Value = value; }
        }
        /// <summary>
        /// Stored as given. The label's floor at zero is not applied by the setter, so whatever
        /// decimal a caller assigns is returned unchanged.
        /// </summary>
        public decimal line19
        {
            get { return (decimal)mLines[L19].Value; }
            set { mLines[L19].Value = value; }
        }
        public decimal line31
        {
            get { return (decimal)mLines[L31].Value; }
            set { mLines[L31].Value = value; }
        }
        public decimal line32
        {
            get { return (decimal)mLines[L32].Value; }
            set { mLines[L32].Value = value; }
        }
        public decimal line33
        {
            get { return (decimal)mLines[L33].Value; }
            set { mLines[L33].Value = value; }
        }
        public decimal line34
        {
            get { return (decimal)mLines[L34].Value; }
            set { mLines[L34].Value = value; }
        }
        public decimal line35
        {
            get { return (decimal)mLines[L35].Value; }
            set { mLines[L35].Value = value; }
        }
        /// <summary>
        /// line40 reads index 24, and the next property, line43, reads 25. The gap in printed
        /// numbers leaves no empty slots between them.
        /// </summary>
        public decimal line40
        {
            get { return (decimal)mLines[L40].Value; }
            set { mLines[L40].Value = value; }
        }
        public decimal line43
        {
            get { return (decimal)mLines[L43].Value; }
            set { mLines[L43].Value = value; }
        }
        public decimal line44
        {
            get { return (decimal)mLines[L44].Value; }
            set { mLines[L44].Value = value; }
        }
        public decimal line45
        {
            get { return (decimal)mLines[L45].Value; }
            set { mLines[L45].Value = value; }
        }
        public decimal line46
        {
            get { return (decimal)mLines[L46].Value; }
            set { mLines[L46].Value = value; }
        }
        public decimal line47
        {
            get { return (decimal)mLines[L47].Value; }
            set { mLines[L47].Value = value; }
        }
        public decimal line48
        {
            get { return (decimal)mLines[L48].Value; }
            set { mLines[L48].Value = value; }
        }
        public decimal line61
        {
            get { return (decimal)mLines[L61].Value; }
            set { mLines[L61].Value = value; }
        }
        public decimal line62
        {
            get { return (decimal)mLines[L62].Value; }
            set { mLines[L62].Value = value; }
        }
        public decimal line63
        {
            get { return (decimal)mLines[L63].Value; }
            set { mLines[L63].Value = value; }
        }
        public decimal line64
        {
            get { return (decimal)mLines[L64].Value; }
            set { mLines[L64].Value = value; }
        }
        public decimal line65
        {
            get { return (decimal)mLines[L65].Value; }
            set { mLines[L65].Value = value; }
        }
        public decimal line71
        {
            get { return (decimal)mLines[L71].Value; }
            set { mLines[L71].Value = value; }
        }
        public decimal line72
        {
            get { return (decimal)mLines[L72].Value; }
            set { mLines[L72].Value = value; }
        }
        public decimal line73
        {
            get { return (decimal)mLines[L73].Value; }
            set { mLines[L73].Value = value; }
        }
        public decimal line74
        {
            get { return (decimal)mLines[L74].Value; }
            set { mLines[L74].Value = value; }
        }
        public decimal line75
        {
            get { return (decimal)mLines[L75].Value; }
            set { mLines[L75].Value = value; }
        }
        public decimal line76
        {
            get { return (decimal)mLines[L76].Value; }
            set { mLines[L76].Value = value; }
        }
        public decimal line77
        {
            get { return (decimal)mLines[L77].Value; }
            set { mLines[L77].Value = value; }
        }
        public decimal line78
        {
            get { return (decimal)mLines[L78].Value; }
            set { mLines[L78].Value = value; }
        }
        public decimal line91
        {
            get { return (decimal)mLines[L91].Value; }
            set { mLines[L91].Value = value; }
        }
        public decimal line92
        {
            get { return (decimal)mLines[L92].Value; }
            set { mLines[L92].Value = value; }
        }
        public decimal line93
        {
            get { return (decimal)mLines[L93].Value; }
            set { mLines[L93].Value = value; }
        }
        public decimal line94
        {
            get { return (decimal)mLines[L94].Value; }
            set { mLines[L94].Value = value; }
        }
        public decimal line95
        {
            get { return (decimal)mLines[L95].Value; }
            set { mLines[L95].Value = value; }
        }
        public decimal line96
        {
            get { return (decimal)mLines[L96].Value; }
            set { mLines[L96].Value = value; }
        }
        public decimal line97
        {
            get { return (decimal)mLines[L97].Value; }
            set { mLines[L97].Value = value; }
        }
        public decimal line98
        {
            get { return (decimal)mLines[L98].Value; }
            set { mLines[L98].Value = value; }
        }
        public decimal line99
        {
            get { return (decimal)mLines[L99].Value; }
            set { mLines[L99].Value = value; }
        }
        /// <summary>
        /// line100 reads index 53, the end of the ninety group. The next property jumps to line110
        /// at index 54.
        /// </summary>
        public decimal line100
        {
            get { return (decimal)mLines[L100].Value; }
            set { mLines[L100].Value = value; }
        }
        public decimal line110
        {
            get { return (decimal)mLines[L110].Value; }
            set { mLines[L110].Value = value; }
        }
        public decimal line111
        {
            get { return (decimal)mLines[L111].Value; }
            set { mLines[L111].Value = value; }
        }
        public decimal line112
        {
            get { return (decimal)mLines[L112].Value; }
            set { mLines[L112].Value = value; }
        }
        public decimal line113
        {
            get { return (decimal)mLines[L113].Value; }
            set { mLines[L113].Value = value; }
        }
        public decimal line114
        {
            get { return (decimal)mLines[L114].Value; }
            set { mLines[L114].Value = value; }
        }
        public decimal line115
        {
            get { return (decimal)mLines[L115].Value; }
            set { mLines[L115].Value = value; }
        }
        public decimal line116
        {
            get { return (decimal)mLines[L116].Value; }
            set { mLines[L116].Value = value; }
        }
        public decimal line117
        {
            get { return (decimal)mLines[L117].Value; }
            set { mLines[L117].Value = value; }
        }
        /// <summary>
        /// Supplies the identifier that matches FormId, and the year 2023, to CTaxForm. The
        /// 62-entry array is already filled by the field initializer before the base constructor
        /// runs.
        /// </summary>
        public Form540() : base("Form540", 2023) { }
    }
}

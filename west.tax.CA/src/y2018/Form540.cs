/*
 * Holds the 62 entry lines of a state resident income tax return as an array of FormLine entries,
 * each pairing a printed label, the Descr text at the same index and a typed default. The printed
 * labels have gaps, such as 19 to 31 and 100 to 110, while the array slots are dense. The static L
 * constants therefore translate each printed number into its slot, and every lineN property goes
 * through them. No arithmetic happens here; values are only stored and read. Code that fills the
 * form must compute dependent lines in the order the texts give, because later totals read earlier
 * lines.
 */
namespace west.tax.state.ca.y2018
{
    using System;

    /// <summary>
    /// Serialization covers the per-instance mLines array; the static Descr texts and L constants
    /// belong to the type and are not part of the serialized state.
    /// </summary>
    [Serializable]
    public class Form540 : CTaxForm
    {
        /// <summary>
        /// FormId is static, so it is already set when it is handed to the base constructor along
        /// with the year 2018.
        /// </summary>
        public Form540() : base(FormId, 2018) { }

        public static string[] Descr =
        {
            /*  0 */ "Single",
            /*  1 */ "Married/RDP filing jointly. (see page 3)",
            /*  2 */ "Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________",
            /*  3 */ "Head of household (with qualifying person). (see page 3)",
            /*  4 */ "Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",
            /*  5 */ "If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7)",
            /*  6 */ "Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 " +
                        "or 5, enter 2...",
            /*  7 */ "Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually " +
                        "impaired, enter 2",
            /*  8 */ "Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older," +
                        " enter 2",
            /*  9 */ "Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP." +
                        "______________________",
            /* 10 */ "Exemption amount: Add line 7 through line 10. Transfer this amount to line 32",
            /* 11 */ "State wages from your Form(s) W-2, box 16",
            /* 12 */ "Enter federal adjusted gross income from federal Form 1040 or Form 1040-SR, line 8b",
            /* 13 */ "California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
            /* 14 */ "Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
            /* 15 */ "California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
            /* 16 */ "California adjusted gross income. Combine line 15 and line 16",
            /* 17 */ "Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
            /* 18 */ "Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
            /* 19 */ "Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
            /* 20 */ "Exemption credits. Enter the amount from line 11. If your federal AGI is " +
                         "more than $194,504, see instructions",
            /* 21 */ "Subtract line 32 from line 31. If less than zero, enter -0-",
            /* 22 */ "Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
            /* 23 */ "Add line 33 and line 34",
            /* 24 */ "Nonrefundable Child and Dependent Care Expenses Credit see instructions.",
            /* 25 */ "Enter credit name____________________________code no________and amount",
            /* 26 */ "Enter credit name____________________________code no________and amount",
            /* 27 */ "To claim more than two credits, see instructions. Attach Schedule P(540)",
            /* 28 */ "Nonrefundable renter's credit. See instructions",
            /* 29 */ "Add line 40 through line 46. These are your total credits",
            /* 30 */ "Subtract line 47 from line 35. If less than zero, enter -0-",
            /* 31 */ "Alternative minimum tax. Attach Schedule P (540)",
            /* 32 */ "Mental Health Services Tax. See instructions",
            /* 33 */ "Other taxes and credit recapture. See instructions",
            /* 34 */ "Excess Advance Premium Assistance Subsidy (APAS) repayment. See instructions.",
            /* 35 */ "Add line 48, line 61, line 62, line 63, and line 64. This is your total tax",
            /* 36 */ "California income tax withheld. See instructions",
            /* 37 */ "2018 CA estimated tax and other payments. See instructions",
            /* 38 */ "Withholding (Form 592-B and/or 593). See instructions",
            /* 39 */ "Excess SDI (or VPDI) withheld. See instructions",
            /* 40 */ "Earned Income Tax Credit (EITC)",
            /* 41 */ "Young Child Tax Credit (YCTC). See instructions",
            /* 42 */ "Net Premium Assistance Subsidy (PAS) See instructions",
            /* 43 */ "Add lines 71 through 77. These are your total payments. See instructions",
            /* 44 */ "Use Tax. Do not leave blank. See instructions",
            /* 45 */ "Individual Shared Responsibility (ISR) Penalty. See instructions.",
            /* 46 */ "Payments balance. If line 78 is more than line 91, subtract line 91 from line 78",
            /* 47 */ "Use Tax balance. If line 91 is more than line 78, subtract line 78 from line 91",
            /* 48 */ "Payments after Individual Shared Responsibility Penalty. If line 93 is more than " +
                         "line 92,subtract line 92 from line 93.",
            /* 49 */ "Individual Shared Responsibility Penalty Balance. If line 92 is more than line 93, then " +
                         "subtract line 93 from line 92.",
            /* 50 */ "Overpaid tax. If line 95 is more than line 65, subtract line 65 from line 95",
            /* 51 */ "Amount of line 97 you want applied to your 2019 estimated tax",
            /* 52 */ "Overpaid tax available this year. Subtract line 98 from line 97",
            /* 53 */ "Tax due. If line 95 is less than line 65, subtract line 95 from line 65",
            /* 54 */ "Add code 400 through code 429. This is your total contribution",
            /* 55 */ "AMOUNT YOU OWE. Add line 94, line 100, and line 110. See instructions. Do not send cash",
            /* 56 */ "Interest, late return penalties, and late payment penalties",
            /* 57 */ "Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
            /* 58 */ "Total amount due (see instructions). Enclose, but do not staple, any payment",
            /* 59 */ "REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
            /* 60 */ "All or the following amount of my refund (line 115) is authorized for direct deposit...",
            /* 61 */ "The remaining amount of my refund (line 115) is authorized for direct deposit...",
        };

        /// <summary>
        /// Returns the instance's own array rather than a copy, so edits to an element's Value
        /// through Lines are what the typed properties read back.
        /// </summary>
        public override FormLine[] Lines => mLines;

        /// <summary>
        /// Counts slots, not printed labels: the highest label is 117, but Descr and mLines hold 62
        /// entries each, and this value must stay in step with both.
        /// </summary>
        public const int LineCount = 62;

        public static readonly string FormId = "Form540";

        public static readonly string FormType = "form";

        public static readonly string FormName = "California Resident Income Tax Return";

        public static readonly string FormNumber = "540";

        public static readonly string FormDescr = "";

        public static readonly string FormParent = "";

        public static readonly string CollationOrder = "32";

        public override string Name => FormName;

        public override string Type => FormType;

        public override string Id => FormId;

        public string Parent => FormParent;

        public string Description => FormDescr;

        public string Number => FormNumber;

        public string Order => CollationOrder;

        /// <summary>
        /// L1 through L19 equal the printed number minus one, 0 to 18. Past that point the labels
        /// skip, so code must use these constants rather than arithmetic on a label.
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
        /// First gap: label 31 takes slot 19, right after label 19 in slot 18. Inserting a new
        /// label between existing ones would shift every later constant, Descr entry and mLines
        /// entry together.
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
        public static readonly ushort L117 = 61;

        /// <summary>
        /// Slots 0 to 5 start at false and the rest at 0.00M, and each property's cast follows that
        /// type. Each label string must agree with its L constant; slot 19 carries "31" because L31
        /// is 19. Instance field initializers run before the base constructor, so this array exists
        /// when the CTaxForm constructor runs.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[0], false),
            new FormLine("2", Descr[1], false),
            new FormLine("3", Descr[2], false),
            new FormLine("4", Descr[3], false),
            new FormLine("5", Descr[4], false),
            new FormLine("6", Descr[5], false),
            new FormLine("7", Descr[6], 0.00M),
            new FormLine("8", Descr[7], 0.00M),
            new FormLine("9", Descr[8], 0.00M),
            new FormLine("10", Descr[9], 0.00M),
            new FormLine("11", Descr[10], 0.00M),
            new FormLine("12", Descr[11], 0.00M),
            new FormLine("13", Descr[12], 0.00M),
            new FormLine("14", Descr[13], 0.00M),
            new FormLine("15", Descr[14], 0.00M),
            new FormLine("16", Descr[15], 0.00M),
            new FormLine("17", Descr[16], 0.00M),
            new FormLine("18", Descr[17], 0.00M),
            new FormLine("19", Descr[18], 0.00M),
            new FormLine("31", Descr[19], 0.00M),
            new FormLine("32", Descr[20], 0.00M),
            new FormLine("33", Descr[21], 0.00M),
            new FormLine("34", Descr[22], 0.00M),
            new FormLine("35", Descr[23], 0.00M),
            new FormLine("40", Descr[24], 0.00M),
            new FormLine("43", Descr[25], 0.00M),
            new FormLine("44", Descr[26], 0.00M),
            new FormLine("45", Descr[27], 0.00M),
            new FormLine("46", Descr[28], 0.00M),
            new FormLine("47", Descr[29], 0.00M),
            new FormLine("48", Descr[30], 0.00M),
            new FormLine("61", Descr[31], 0.00M),
            new FormLine("62", Descr[32], 0.00M),
            new FormLine("63", Descr[33], 0.00M),
            new FormLine("64", Descr[34], 0.00M),
            new FormLine("65", Descr[35], 0.00M),
            new FormLine("71", Descr[36], 0.00M),
            new FormLine("72", Descr[37], 0.00M),
            new FormLine("73", Descr[38], 0.00M),
            new FormLine("74", Descr[39], 0.00M),
            new FormLine("75", Descr[40], 0.00M),
            new FormLine("76", Descr[41], 0.00M),
            new FormLine("77", Descr[42], 0.00M),
            new FormLine("78", Descr[43], 0.00M),
            new FormLine("91", Descr[44], 0.00M),
            new FormLine("92", Descr[45], 0.00M),
            new FormLine("93", Descr[46], 0.00M),
            new FormLine("94", Descr[47], 0.00M),
            new FormLine("95", Descr[48], 0.00M),
            new FormLine("96", Descr[49], 0.00M),
            new FormLine("97", Descr[50], 0.00M),
            new FormLine("98", Descr[51], 0.00M),
            new FormLine("99", Descr[52], 0.00M),
            new FormLine("100", Descr[53], 0.00M),
            new FormLine("110", Descr[54], 0.00M),
            new FormLine("111", Descr[55], 0.00M),
            new FormLine("112", Descr[56], 0.00M),
            new FormLine("113", Descr[57], 0.00M),
            new FormLine("114", Descr[58], 0.00M),
            new FormLine("115", Descr[59], 0.00M),
            new FormLine("116", Descr[60], 0.00M),
            new FormLine("117", Descr[61], 0.00M),
        };

        public bool line1
        {
            get => (bool)mLines[L1].Value;
            set => mLines[L1].Value = value;
        }

        public bool line2
        {
            get => (bool)mLines[L2].Value;
            set => mLines[L2].Value = value;
        }

        public bool line3
        {
            get => (bool)mLines[L3].Value;
            set => mLines[L3].Value = value;
        }

        public bool line4
        {
            get => (bool)mLines[L4].Value;
            set => mLines[L4].Value = value;
        }

        public bool line5
        {
            get => (bool)mLines[L5].Value;
            set => mLines[L5].Value = value;
        }

        public bool line6
        {
            get => (bool)mLines[L6].Value;
            set => mLines[L6].Value = value;
        }

        public decimal line7
        {
            get => (decimal)mLines[L7].Value;
            set => mLines[L7].Value = value;
        }

        public decimal line8
        {
            get => (decimal)mLines[L8].Value;
            set => mLines[L8].Value = value;
        }

        public decimal line9
        {
            get => (decimal)mLines[L9].Value;
            set => mLines[L9].Value = value;
        }

        public decimal line10
        {
            get => (decimal)mLines[L10].Value;
            set => mLines[L10].Value = value;
        }

        public decimal line11
        {
            get => (decimal)mLines[L11].Value;
            set => mLines[L11].Value = value;
        }

        public decimal line12
        {
            get => (decimal)mLines[L12].Value;
            set => mLines[L12].Value = value;
        }

        public decimal line13
        {
            get => (decimal)mLines[L13].Value;
            set => mLines[L13].Value = value;
        }

        public decimal line14
        {
            get => (decimal)mLines[L14].Value;
            set => mLines[L14].Value = value;
        }

        public decimal line15
        {
            get => (decimal)mLines[L15].Value;
            set => mLines[L15].Value = value;
        }

        public decimal line16
        {
            get => (decimal)mLines[L16].Value;
            set => mLines[L16].Value = value;
        }

        public decimal line17
        {
            get => (decimal)mLines[L17].Value;
            set => mLines[L17].Value = value;
        }

        public decimal line18
        {
            get => (decimal)mLines[L18].Value;
            set => mLines[L18].Value = value;
        }

        public decimal line19
        {
            get => (decimal)mLines[L19].Value;
            set => mLines[L19].Value = value;
        }

        /// <summary>
        /// First property past the label gap: it reads slot 19 through L31, not slot 30.
        /// </summary>
        public decimal line31
        {
            get => (decimal)mLines[L31].Value;
            set => mLines[L31].Value = value;
        }

        public decimal line32
        {
            get => (decimal)mLines[L32].Value;
            set => mLines[L32].Value = value;
        }

        public decimal line33
        {
            get => (decimal)mLines[L33].Value;
            set => mLines[L33].Value = value;
        }

        public decimal line34
        {
            get => (decimal)mLines[L34].Value;
            set => mLines[L34].Value = value;
        }

        public decimal line35
        {
            get => (decimal)mLines[L35].Value;
            set => mLines[L35].Value = value;
        }

        /// <summary>
        /// Sits in slot 24. No labels 41 or 42 exist in this array, so line43 follows directly in
        /// slot 25.
        /// </summary>
        public decimal line40
        {
            get => (decimal)mLines[L40].Value;
            set => mLines[L40].Value = value;
        }

        public decimal line43
        {
            get => (decimal)mLines[L43].Value;
            set => mLines[L43].Value = value;
        }

        public decimal line44
        {
            get => (decimal)mLines[L44].Value;
            set => mLines[L44].Value = value;
        }

        public decimal line45
        {
            get => (decimal)mLines[L45].Value;
            set => mLines[L45].Value = value;
        }

        public decimal line46
        {
            get => (decimal)mLines[L46].Value;
            set => mLines[L46].Value = value;
        }

        public decimal line47
        {
            get => (decimal)mLines[L47].Value;
            set => mLines[L47].Value = value;
        }

        public decimal line48
        {
            get => (decimal)mLines[L48].Value;
            set => mLines[L48].Value = value;
        }

        public decimal line61
        {
            get => (decimal)mLines[L61].Value;
            set => mLines[L61].Value = value;
        }

        public decimal line62
        {
            get => (decimal)mLines[L62].Value;
            set => mLines[L62].Value = value;
        }

        public decimal line63
        {
            get => (decimal)mLines[L63].Value;
            set => mLines[L63].Value = value;
        }

        public decimal line64
        {
            get => (decimal)mLines[L64].Value;
            set => mLines[L64].Value = value;
        }

        public decimal line65
        {
            get => (decimal)mLines[L65].Value;
            set => mLines[L65].Value = value;
        }

        public decimal line71
        {
            get => (decimal)mLines[L71].Value;
            set => mLines[L71].Value = value;
        }

        public decimal line72
        {
            get => (decimal)mLines[L72].Value;
            set => mLines[L72].Value = value;
        }

        public decimal line73
        {
            get => (decimal)mLines[L73].Value;
            set => mLines[L73].Value = value;
        }

        public decimal line74
        {
            get => (decimal)mLines[L74].Value;
            set => mLines[L74].Value = value;
        }

        public decimal line75
        {
            get => (decimal)mLines[L75].Value;
            set => mLines[L75].Value = value;
        }

        public decimal line76
        {
            get => (decimal)mLines[L76].Value;
            set => mLines[L76].Value = value;
        }

        public decimal line77
        {
            get => (decimal)mLines[L77].Value;
            set => mLines[L77].Value = value;
        }

        public decimal line78
        {
            get => (decimal)mLines[L78].Value;
            set => mLines[L78].Value = value;
        }

        public decimal line91
        {
            get => (decimal)mLines[L91].Value;
            set => mLines[L91].Value = value;
        }

        public decimal line92
        {
            get => (decimal)mLines[L92].Value;
            set => mLines[L92].Value = value;
        }

        public decimal line93
        {
            get => (decimal)mLines[L93].Value;
            set => mLines[L93].Value = value;
        }

        public decimal line94
        {
            get => (decimal)mLines[L94].Value;
            set => mLines[L94].Value = value;
        }

        public decimal line95
        {
            get => (decimal)mLines[L95].Value;
            set => mLines[L95].Value = value;
        }

        public decimal line96
        {
            get => (decimal)mLines[L96].Value;
            set => mLines[L96].Value = value;
        }

        public decimal line97
        {
            get => (decimal)mLines[L97].Value;
            set => mLines[L97].Value = value;
        }

        public decimal line98
        {
            get => (decimal)mLines[L98].Value;
            set => mLines[L98].Value = value;
        }

        public decimal line99
        {
            get => (decimal)mLines[L99].Value;
            set => mLines[L99].Value = value;
        }

        public decimal line100
        {
            get => (decimal)mLines[L100].Value;
            set => mLines[L100].Value = value;
        }

        public decimal line110
        {
            get => (decimal)mLines[L110].Value;
            set => mLines[L110].Value = value;
        }

        public decimal line111
        {
            get => (decimal)mLines[L111].Value;
            set => mLines[L111].Value = value;
        }

        public decimal line112
        {
            get => (decimal)mLines[L112].Value;
            set => mLines[L112].Value = value;
        }

        public decimal line113
        {
            get => (decimal)mLines[L113].Value;
            set => mLines[L113].Value = value;
        }

        public decimal line114
        {
            get => (decimal)mLines[L114].Value;
            set => mLines[L114].Value = value;
        }

        public decimal line115
        {
            get => (decimal)mLines[L115].Value;
            set => mLines[L115].Value = value;
        }

        public decimal line116
        {
            get => (decimal)mLines[L116].Value;
            set => mLines[L116].Value = value;
        }

        public decimal line117
        {
            get => (decimal)mLines[L117].Value;
            set => mLines[L117].Value = value;
        }
    }
}

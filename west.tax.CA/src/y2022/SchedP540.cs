using System;
using west.tax;

namespace west.tax.state.ca.y2022 
{
    /// <summary>
    /// Only the instance array mLines is serialized; the identity strings, index constants and
    /// Descr live on the type.
    /// </summary>
    [Serializable]
    public class SchedP540 : CTaxForm
    {
        /// <summary>
        /// These static readonly identity strings are shared by every instance. FormParent holds
        /// "540", which the Parent property returns unchanged.
        /// </summary>
        public static readonly string FormId               = "SchedP540";
        public static readonly string FormType             = "schedule";
        public static readonly string FormName             = "Alternative Minimum Tax and Credit Limitations - Residents";
        public static readonly string FormNumber           = "P";
        public static readonly string FormDescr            = "";
        public static readonly string FormParent           = "540";
        public static readonly string CollationOrder       = "35";

        /// <summary>
        /// Passes the same text as FormId and the year 2022 to CTaxForm, so the literal has to
        /// follow FormId if the class is renamed.
        /// </summary>
        public SchedP540() : base("SchedP540", 2022)
        {
        }

        /// <summary>
        /// Number of lines = 38.
        /// </summary>
        public const int LineCount = 38;
        /// <summary>
        /// Labels run 1-13, then 13a-13l, then 14-26, which is 38 entries and matches LineCount; a
        /// different count would not compile. Every default is 0M, so every slot starts as a boxed
        /// decimal and every accessor below is decimal. Descr is static and is initialised before
        /// this instance initializer reads it, even though it appears later.
        /// </summary>
        private FormLine[] mLines = new FormLine[LineCount]
        {
            new FormLine( "1" , Descr[0] ,  0M),
            new FormLine( "2" , Descr[1] ,  0M),
            new FormLine( "3" , Descr[2] ,  0M),
            new FormLine( "4" , Descr[3] ,  0M),
            new FormLine( "5" , Descr[4] ,  0M),
            new FormLine( "6" , Descr[5] ,  0M),
            new FormLine( "7" , Descr[6] ,  0M),
            new FormLine( "8" , Descr[7] ,  0M),
            new FormLine( "9" , Descr[8] ,  0M),
            new FormLine( "10" , Descr[9] ,  0M),
            new FormLine( "11" , Descr[10] ,  0M),
            new FormLine( "12" , Descr[11] ,  0M),
            new FormLine( "13" , Descr[12] ,  0M),
            new FormLine( "13a" , Descr[13] ,  0M),
            new FormLine( "13b" , Descr[14] ,  0M),
            new FormLine( "13c" , Descr[15] ,  0M),
            new FormLine( "13d" , Descr[16] ,  0M),
            new FormLine( "13e" , Descr[17] ,  0M),
            new FormLine( "13f" , Descr[18] ,  0M),
            new FormLine( "13g" , Descr[19] ,  0M),
            new FormLine( "13h" , Descr[20] ,  0M),
            new FormLine( "13i" , Descr[21] ,  0M),
            new FormLine( "13j" , Descr[22] ,  0M),
            new FormLine( "13k" , Descr[23] ,  0M),
            new FormLine( "13l" , Descr[24] ,  0M),
            new FormLine( "14" , Descr[25] ,  0M),
            new FormLine( "15" , Descr[26] ,  0M),
            new FormLine( "16" , Descr[27] ,  0M),
            new FormLine( "17" , Descr[28] ,  0M),
            new FormLine( "18" , Descr[29] ,  0M),
            new FormLine( "19" , Descr[30] ,  0M),
            new FormLine( "20" , Descr[31] ,  0M),
            new FormLine( "21" , Descr[32] ,  0M),
            new FormLine( "22" , Descr[33] ,  0M),
            new FormLine( "23" , Descr[34] ,  0M),
            new FormLine( "24" , Descr[35] ,  0M),
            new FormLine( "25" , Descr[36] ,  0M),
            new FormLine( "26" , Descr[37] ,  0M),
        };

        public static readonly ushort L1     = 0;
        public static readonly ushort L2     = 1;
        public static readonly ushort L3     = 2;
        public static readonly ushort L4     = 3;
        public static readonly ushort L5     = 4;
        public static readonly ushort L6     = 5;
        public static readonly ushort L7     = 6;
        public static readonly ushort L8     = 7;
        public static readonly ushort L9     = 8;
        public static readonly ushort L10    = 9;
        public static readonly ushort L11    = 10;
        public static readonly ushort L12    = 11;
        public static readonly ushort L13    = 12;
        public static readonly ushort L13a   = 13;
        public static readonly ushort L13b   = 14;
        public static readonly ushort L13c   = 15;
        public static readonly ushort L13d   = 16;
        public static readonly ushort L13e   = 17;
        public static readonly ushort L13f   = 18;
        public static readonly ushort L13g   = 19;
        public static readonly ushort L13h   = 20;
        public static readonly ushort L13i   = 21;
        public static readonly ushort L13j   = 22;
        public static readonly ushort L13k   = 23;
        public static readonly ushort L13l   = 24;
        /// <summary>
        /// Each constant from here on is eleven above its line number, matching the label order in
        /// mLines.
        /// </summary>
        public static readonly ushort L14    = 25;
        public static readonly ushort L15    = 26;
        public static readonly ushort L16    = 27;
        public static readonly ushort L17    = 28;
        public static readonly ushort L18    = 29;
        public static readonly ushort L19    = 30;
        public static readonly ushort L20    = 31;
        public static readonly ushort L21    = 32;
        public static readonly ushort L22    = 33;
        public static readonly ushort L23    = 34;
        public static readonly ushort L24    = 35;
        public static readonly ushort L25    = 36;
        public static readonly ushort L26    = 37;
        /// <summary>
        /// Descr is in the same order as mLines, and entry i is passed to the FormLine at position
        /// i, so a new line must be inserted here at the same position. Rates, thresholds and
        /// instructions in these entries are text only; no code in these classes applies them.
        /// </summary>
        public static string[] Descr = new string[ LineCount ] 
        {
            "If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",
            "Medical and dental expenses. Enter the smaller of Schedule A (Form 1040 or 1040-SR), line 4, or 2½% (.025) of Form 1040 or 1040-SR, line 8b",
            "Personal property taxes and real property taxes. See instructions",
            "Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions",
            "Miscellaneous itemized deductions. See instructions",
            "Refund of personal property taxes and real property taxes. See instructions",
            "Investment interest expense adjustment. See instructions",
            "Post-1986 depreciation. See instructions",
            "Adjusted gain or loss. See instructions",
            "Incentive stock options and California qualified stock options (CQSOs). See instructions",
            "Passive activities adjustment. See instructions",
            "Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",
            "Other adjustment and preferences. Enter the amount, if any, for each item, a through l, and enter the total on line 13. See instructions",
            "Circulation expenditures",
            "Depletion",
            "Installment sales",
            "Intangible drilling costs",
            "Long-term contracts",
            "Loss limitations",
            "Mining costs",
            "Patron's adjustment",
            "Pollution control facilities",
            "Research and experimental",
            "Tax shelter farm activities",
            "Related adjustments",
            "Total Adjustments and Preferences. Combine line 1 through line 13",
            "Enter taxable income from Form 540, line 19. See instructions",
            "Net operating loss (NOL) deductions from Schedule CA (540), Part I, Section B, line 9b1, line 9b2, and line 9b3, column B. Enter as a positive amount." ,
            "AMTI exclusion. See instructions",
            "If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",
            "Combine line 14 through line 18",
            "Alternative minimum tax NOL deduction. See instructions",
            "Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)",
            "Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",
            "Subtract line 22 from line 21. If zero or less, enter -0-",
            "Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",
            "Regular tax before credits from Form 540, line 31",
            "Alternative Minimum Tax. Subtract line 25 from line 24...",
        };

        /// <summary>
        /// Returns mLines itself, so changes made through Lines[i].Value and through the lineN
        /// properties reach the same storage. A value written through Lines must be a decimal for
        /// the matching lineN getter to succeed.
        /// </summary>
        public override FormLine[] Lines 
        {
            get { return mLines; }
        }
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
        /// These four properties are not overrides; they return the static strings unchanged, so
        /// Parent gives "540" and Number gives "P".
        /// </summary>
        public  string Parent 
        {
            get { return FormParent; }
        }
        public  string Description 
        {
            get { return FormDescr; }
        }
        public  string Number 
        {
            get { return FormNumber; }
        }
        public  string Order 
        {
            get { return CollationOrder; }
        }

        /// <summary>
        /// Reads and writes position L1 = 0. Each line property casts the slot's Value to decimal,
        /// so it throws InvalidCastException if anything but a boxed decimal was stored there, such
        /// as an int 0 set through Lines.
        /// </summary>
        public decimal line1
        {
            get {return (decimal)mLines[L1].Value;}
            set {mLines[L1].Value=(decimal)value;}
        }

        public decimal line2
        {
            get {return (decimal)mLines[L2].Value;}
            set {mLines[L2].Value=(decimal)value;}
        }

        public decimal line3
        {
            get {return (decimal)mLines[L3].Value;}
            set {mLines[L3].Value=(decimal)value;}
        }

        public decimal line4
        {
            get {return (decimal)mLines[L4].Value;}
            set {mLines[L4].Value=(decimal)value;}
        }

        public decimal line5
        {
            get {return (decimal)mLines[L5].Value;}
            set {mLines[L5].Value=(decimal)value;}
        }

        public decimal line6
        {
            get {return (decimal)mLines[L6].Value;}
            set {mLines[L6].Value=(decimal)value;}
        }

        public decimal line7
        {
            get {return (decimal)mLines[L7].Value;}
            set {mLines[L7].Value=(decimal)value;}
        }

        public decimal line8
        {
            get {return (decimal)mLines[L8].Value;}
            set {mLines[L8].Value=(decimal)value;}
        }

        public decimal line9
        {
            get {return (decimal)mLines[L9].Value;}
            set {mLines[L9].Value=(decimal)value;}
        }

        public decimal line10
        {
            get {return (decimal)mLines[L10].Value;}
            set {mLines[L10].Value=(decimal)value;}
        }

        public decimal line11
        {
            get {return (decimal)mLines[L11].Value;}
            set {mLines[L11].Value=(decimal)value;}
        }

        public decimal line12
        {
            get {return (decimal)mLines[L12].Value;}
            set {mLines[L12].Value=(decimal)value;}
        }

        /// <summary>
        /// line13 is its own slot at position 12 and is not derived from line13a-line13l; any total
        /// it should hold has to be set by the caller.
        /// </summary>
        public decimal line13
        {
            get {return (decimal)mLines[L13].Value;}
            set {mLines[L13].Value=(decimal)value;}
        }

        /// <summary>
        /// This is the first sub-line, at position 13; the sub-line properties continue through
        /// line13l at position 24.
        /// </summary>
        public decimal line13a
        {
            get {return (decimal)mLines[L13a].Value;}
            set {mLines[L13a].Value=(decimal)value;}
        }

        public decimal line13b
        {
            get {return (decimal)mLines[L13b].Value;}
            set {mLines[L13b].Value=(decimal)value;}
        }

        public decimal line13c
        {
            get {return (decimal)mLines[L13c].Value;}
            set {mLines[L13c].Value=(decimal)value;}
        }

        public decimal line13d
        {
            get {return (decimal)mLines[L13d].Value;}
            set {mLines[L13d].Value=(decimal)value;}
        }

        public decimal line13e
        {
            get {return (decimal)mLines[L13e].Value;}
            set {mLines[L13e].Value=(decimal)value;}
        }

        public decimal line13f
        {
            get {return (decimal)mLines[L13f].Value;}
            set {mLines[L13f].Value=(decimal)value;}
        }

        public decimal line13g
        {
            get {return (decimal)mLines[L13g].Value;}
            set {mLines[L13g].Value=(decimal)value;}
        }

        public decimal line13h
        {
            get {return (decimal)mLines[L13h].Value;}
            set {mLines[L13h].Value=(decimal)value;}
        }

        public decimal line13i
        {
            get {return (decimal)mLines[L13i].Value;}
            set {mLines[L13i].Value=(decimal)value;}
        }

        public decimal line13j
        {
            get {return (decimal)mLines[L13j].Value;}
            set {mLines[L13j].Value=(decimal)value;}
        }

        public decimal line13k
        {
            get {return (decimal)mLines[L13k].Value;}
            set {mLines[L13k].Value=(decimal)value;}
        }

        public decimal line13l
        {
            get {return (decimal)mLines[L13l].Value;}
            set {mLines[L13l].Value=(decimal)value;}
        }

        /// <summary>
        /// From here on each property reads position line number plus 11, so line14 uses index 25.
        /// </summary>
        public decimal line14
        {
            get {return (decimal)mLines[L14].Value;}
            set {mLines[L14].Value=(decimal)value;}
        }

        public decimal line15
        {
            get {return (decimal)mLines[L15].Value;}
            set {mLines[L15].Value=(decimal)value;}
        }

        public decimal line16
        {
            get {return (decimal)mLines[L16].Value;}
            set {mLines[L16].Value=(decimal)value;}
        }

        public decimal line17
        {
            get {return (decimal)mLines[L17].Value;}
            set {mLines[L17].Value=(decimal)value;}
        }

        public decimal line18
        {
            get {return (decimal)mLines[L18].Value;}
            set {mLines[L18].Value=(decimal)value;}
        }

        public decimal line19
        {
            get {return (decimal)mLines[L19].Value;}
            set {mLines[L19].Value=(decimal)value;}
        }

        public decimal line20
        {
            get {return (decimal)mLines[L20].Value;}
            set {mLines[L20].Value=(decimal)value;}
        }

        /// <summary>
        /// line21 reads position 32 (21 + 11), and its Descr entry carries the separate-filing note
        /// as text only.
        /// </summary>
        public decimal line21
        {
            get {return (decimal)mLines[L21].Value;}
            set {mLines[L21].Value=(decimal)value;}
        }

        public decimal line22
        {
            get {return (decimal)mLines[L22].Value;}
            set {mLines[L22].Value=(decimal)value;}
        }

        public decimal line23
        {
            get {return (decimal)mLines[L23].Value;}
            set {mLines[L23].Value=(decimal)value;}
        }

        public decimal line24
        {
            get {return (decimal)mLines[L24].Value;}
            set {mLines[L24].Value=(decimal)value;}
        }

        public decimal line25
        {
            get {return (decimal)mLines[L25].Value;}
            set {mLines[L25].Value=(decimal)value;}
        }

        /// <summary>
        /// This is the last slot, position 37 = LineCount - 1. A further line would need LineCount,
        /// mLines, Descr and a new constant extended together.
        /// </summary>
        public decimal line26
        {
            get {return (decimal)mLines[L26].Value;}
            set {mLines[L26].Value=(decimal)value;}
        }
    }
}

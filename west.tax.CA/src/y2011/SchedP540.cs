namespace west.tax.state.ca.y2011
{
#pragma warning disable CS1591

    using west.tax;
    using System;
    /// <summary>
    /// Serialization carries the per-instance mLines array with the object; the static fields,
    /// Descr among them, belong to the type and are not written out.
    /// </summary>
    [Serializable]
    public class SchedP540 : CTaxForm
    {
        public const int LineCount = 38;
        /// <summary>
        /// Passes the same string that FormId holds, together with the tax year 2011, to the base
        /// class.
        /// </summary>
        public SchedP540() : base(nameof(SchedP540), 2011)
        {
        }
        /// <summary>
        /// A new array is built for every instance, so two schedules never share line values. The
        /// order of entries must match the index fields below exactly. For example, "13c" is the
        /// sixteenth entry, and L13c is 15. Inserting an entry out of place would shift every later
        /// accessor onto the wrong line. Descr is read here by the same indices, so its order must
        /// match too.
        /// </summary>
        private FormLine[] mLines = new FormLine[] {
            new FormLine("1", Descr[L1], Decimal.Zero),
            new FormLine("2", Descr[L2], Decimal.Zero),
            new FormLine("3", Descr[L3], Decimal.Zero),
            new FormLine("4", Descr[L4], Decimal.Zero),
            new FormLine("5", Descr[L5], Decimal.Zero),
            new FormLine("6", Descr[L6], Decimal.Zero),
            new FormLine("7", Descr[L7], Decimal.Zero),
            new FormLine("8", Descr[L8], Decimal.Zero),
            new FormLine("9", Descr[L9], Decimal.Zero),
            new FormLine("10", Descr[L10], Decimal.Zero),
            new FormLine("11", Descr[L11], Decimal.Zero),
            new FormLine("12", Descr[L12], Decimal.Zero),
            new FormLine("13", Descr[L13], Decimal.Zero),
            new FormLine("13a", Descr[L13a], Decimal.Zero),
            new FormLine("13b", Descr[L13b], Decimal.Zero),
            new FormLine("13c", Descr[L13c], Decimal.Zero),
            new FormLine("13d", Descr[L13d], Decimal.Zero),
            new FormLine("13e", Descr[L13e], Decimal.Zero),
            new FormLine("13f", Descr[L13f], Decimal.Zero),
            new FormLine("13g", Descr[L13g], Decimal.Zero),
            new FormLine("13h", Descr[L13h], Decimal.Zero),
            new FormLine("13i", Descr[L13i], Decimal.Zero),
            new FormLine("13j", Descr[L13j], Decimal.Zero),
            new FormLine("13k", Descr[L13k], Decimal.Zero),
            new FormLine("13l", Descr[L13l], Decimal.Zero),
            new FormLine("14", Descr[L14], Decimal.Zero),
            new FormLine("15", Descr[L15], Decimal.Zero),
            new FormLine("16", Descr[L16], Decimal.Zero),
            new FormLine("17", Descr[L17], Decimal.Zero),
            new FormLine("18", Descr[L18], Decimal.Zero),
            new FormLine("19", Descr[L19], Decimal.Zero),
            new FormLine("20", Descr[L20], Decimal.Zero),
            new FormLine("21", Descr[L21], Decimal.Zero),
            new FormLine("22", Descr[L22], Decimal.Zero),
            new FormLine("23", Descr[L23], Decimal.Zero),
            new FormLine("24", Descr[L24], Decimal.Zero),
            new FormLine("25", Descr[L25], Decimal.Zero),
            new FormLine("26", Descr[L26], Decimal.Zero)
        };

        /// <summary>
        /// Produced by nameof, so it stays equal to the class name if the class is renamed, and it
        /// matches the id given to the base constructor.
        /// </summary>
        public static readonly string FormId = nameof(SchedP540);
        /// <summary>
        /// Returned by the Name override; this is the only place the schedule's display title is
        /// defined.
        /// </summary>
        public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
        public static readonly string FormType = "form";
        public static readonly string FormDescr = "";

        /// <summary>
        /// Returns the live array rather than a copy, so a caller that changes a FormLine's Value
        /// through Lines changes the same value the lineN properties read.
        /// </summary>
        public override FormLine[] Lines => mLines;
        public override string Name => FormName;
        public override string Type => FormType;
        public override string Id => FormId;

        // BEGIN: Accessor Properties
        public Decimal line1
        {
            // Reads slot L1, which is index 0, and casts the stored Value to Decimal. Every line
            // is created holding Decimal.Zero, so a fresh instance returns zero here.
            get { return (Decimal)mLines[L1].Value; }
            // Writes straight into the FormLine object held in the array; no rounding, sign check
            // or limit is applied to the value.
            set { mLines[L1].Value = value; }
        }
        public Decimal line2
        {
            get { return (Decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }
        public Decimal line3
        {
            get { return (Decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }
        public Decimal line4
        {
            get { return (Decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }
        public Decimal line5
        {
            get { return (Decimal)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }
        public Decimal line6
        {
            get { return (Decimal)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }
        public Decimal line7
        {
            get { return (Decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }
        public Decimal line8
        {
            get { return (Decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }
        public Decimal line9
        {
            get { return (Decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }
        public Decimal line10
        {
            get { return (Decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }
        public Decimal line11
        {
            get { return (Decimal)mLines[L11].Value; }
            set { mLines[L11].Value = value; }
        }
        public Decimal line12
        {
            get { return (Decimal)mLines[L12].Value; }
            set { mLines[L12].Value = value; }
        }
        public Decimal line13
        {
            get { return (Decimal)mLines[L13].Value; }
            set { mLines[L13].Value = value; }
        }
        public Decimal line13a
        {
            get { return (Decimal)mLines[L13a].Value; }
            set { mLines[L13a].Value = value; }
        }
        public Decimal line13b
        {
            get { return (Decimal)mLines[L13b].Value; }
            set { mLines[L13b].Value = value; }
        }
        public Decimal line13c
        {
            get { return (Decimal)mLines[L13c].Value; }
            set { mLines[L13c].Value = value; }
        }
        public Decimal line13d
        {
            get { return (Decimal)mLines[L13d].Value; }
            set { mLines[L13d].Value = value; }
        }
        public Decimal line13e
        {
            get { return (Decimal)mLines[L13e].Value; }
            set { mLines[L13e].Value = value; }
        }
        public Decimal line13f
        {
            get { return (Decimal)mLines[L13f].Value; }
            set { mLines[L13f].Value = value; }
        }
        public Decimal line13g
        {
            get { return (Decimal)mLines[L13g].Value; }
            set { mLines[L13g].Value = value; }
        }
        public Decimal line13h
        {
            get { return (Decimal)mLines[L13h].Value; }
            set { mLines[L13h].Value = value; }
        }
        public Decimal line13i
        {
            get { return (Decimal)mLines[L13i].Value; }
            set { mLines[L13i].Value = value; }
        }
        public Decimal line13j
        {
            get { return (Decimal)mLines[L13j].Value; }
            set { mLines[L13j].Value = value; }
        }
        public Decimal line13k
        {
            get { return (Decimal)mLines[L13k].Value; }
            set { mLines[L13k].Value = value; }
        }
        public Decimal line13l
        {
            get { return (Decimal)mLines[L13l].Value; }
            set { mLines[L13l].Value = value; }
        }
        public Decimal line14
        {
            get { return (Decimal)mLines[L14].Value; }
            set { mLines[L14].Value = value; }
        }
        public Decimal line15
        {
            get { return (Decimal)mLines[L15].Value; }
            set { mLines[L15].Value = value; }
        }
        public Decimal line16
        {
            get { return (Decimal)mLines[L16].Value; }
            set { mLines[L16].Value = value; }
        }
        public Decimal line17
        {
            get { return (Decimal)mLines[L17].Value; }
            set { mLines[L17].Value = value; }
        }
        public Decimal line18
        {
            get { return (Decimal)mLines[L18].Value; }
            set { mLines[L18].Value = value; }
        }
        public Decimal line19
        {
            get { return (Decimal)mLines[L19].Value; }
            set { mLines[L19].Value = value; }
        }
        public Decimal line20
        {
            get { return (Decimal)mLines[L20].Value; }
            set { mLines[L20].Value = value; }
        }
        public Decimal line21
        {
            get { return (Decimal)mLines[L21].Value; }
            set { mLines[L21].Value = value; }
        }
        public Decimal line22
        {
            get { return (Decimal)mLines[L22].Value; }
            set { mLines[L22].Value = value; }
        }
        public Decimal line23
        {
            get { return (Decimal)mLines[L23].Value; }
            set { mLines[L23].Value = value; }
        }
        public Decimal line24
        {
            get { return (Decimal)mLines[L24].Value; }
            set { mLines[L24].Value = value; }
        }
        public Decimal line25
        {
            get { return (Decimal)mLines[L25].Value; }
            set { mLines[L25].Value = value; }
        }
        public Decimal line26
        {
            get { return (Decimal)mLines[L26].Value; }
            set { mLines[L26].Value = value; }
        }
        // END: Accessor Properties

        // BEGIN: Line Indices
        public static readonly ushort L1 = 0;
        /// <summary>
        /// The indices are static readonly fields rather than constants. They are set once when the
        /// type initializes, and they can be used anywhere an int index is expected, because ushort
        /// widens to int.
        /// </summary>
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
        /// <summary>
        /// The first sub-line starts right after L13. The sub-lines run 13a = 13 through 13l = 24
        /// with no gaps, so each later main line is offset by twelve from its number minus one.
        /// </summary>
        public static readonly ushort L13a = 13;
        public static readonly ushort L13b = 14;
        public static readonly ushort L13c = 15;
        public static readonly ushort L13d = 16;
        public static readonly ushort L13e = 17;
        public static readonly ushort L13f = 18;
        public static readonly ushort L13g = 19;
        public static readonly ushort L13h = 20;
        public static readonly ushort L13i = 21;
        public static readonly ushort L13j = 22;
        public static readonly ushort L13k = 23;
        public static readonly ushort L13l = 24;
        public static readonly ushort L14 = 25;
        public static readonly ushort L15 = 26;
        public static readonly ushort L16 = 27;
        public static readonly ushort L17 = 28;
        public static readonly ushort L18 = 29;
        public static readonly ushort L19 = 30;
        public static readonly ushort L20 = 31;
        public static readonly ushort L21 = 32;
        public static readonly ushort L22 = 33;
        public static readonly ushort L23 = 34;
        public static readonly ushort L24 = 35;
        public static readonly ushort L25 = 36;
        /// <summary>
        /// The last index, 37, is LineCount minus one, which makes it the final slot of mLines.
        /// Descr, declared next, is a public static array indexed by these same fields, with one
        /// description per slot in the same order. Because it is not readonly and is shared by
        /// every instance, replacing an element changes the text that later instances receive when
        /// their mLines is built. The two ruler comments at its head only mark character columns
        /// for measuring how long each description is.
        /// </summary>
        public static readonly ushort L26 = 37;
        // END: Line Indices

        public static String[] Descr = new string[] {
    //            0         1         2         3         4         5         6         7         8         9        10        11        12        13        14        15        16        17        18        19
    //            0123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789
    /* L1  */    "If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",

/* L2  */    "Medical and dental expense. Enter the smaller of Schedule A (Form 1040), line 4, or 2 1/2% (.025) of Form 1040, line 37",

/* L3  */    "Personal property taxes and real property taxes. See instructions",

/* L4  */    "Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions",

/* L5  */    "Miscellaneous itemized deductions. See instructions",

/* L6  */    "Refund of personal property taxes and real property taxes. See instructions",

/* L7  */    "Investment interest expense adjustment. See instructions",

/* L8  */    "Post-1986 depreciation. See instructions",

/* L9  */    "Adjusted gain or loss. See instructions",

/* L10 */    "Incentive stock options and California qualified stock options (CQSOs). See instructions",

/* L11 */    "Passive activities adjustment. See instructions",

/* L12 */    "Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",

/* L13 */    "Other adjustment and preferences. Enter the amount, if any, for each item, a through l, and enter the total on line 13. See instructions",

/* L13a */   "Circulation expenditures",

/* L13b */   "Depletion",

/* L13c */   "Installment sales",

/* L13d */   "Intangible drilling costs",

/* L13e */   "Long-term contracts",

/* L13f */   "Loss limitations",

/* L13g */   "Mining costs",

/* L13h */   "Patron's adjustment",

/* L13i */   "Qualified small business stock",

/* L13j */   "Research and experimental",

/* L13k */   "Tax shelter farm activities",

/* L13l */   "Related adjustments",

/* L14 */    "Total Adjustments and Preferences. Combine line 1 through line 13",

/* L15 */    "Enter taxable income from Form 540, line 19. See instructions",

/* L16 */    "Net operating loss (NOL) deductions from Schedule CA (540), line 21d and line 21e, column B. Enter as a positive amount",

/* L17 */    "AMTI exclusion. See instructions",

/* L18 */    "If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",

/* L19 */    "Combine line 14 through line 18",

/* L20 */    "Alternative minimum tax NOL deduction. See instructions",

/* L21 */    "Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)",

/* L22 */    "Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",

/* L23 */    "Subtract line 22 from line 21. If zero or less, enter -0-",

/* L24 */    "Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",

/* L25 */    "Regular tax before credits from Form 540, line 31",

/* L26 */    "Alternative Minimum Tax. Subtract line 25 from line 24..."

        };
    }
}

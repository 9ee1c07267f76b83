/*
 * Keeps the 2016 California resident alternative minimum tax schedule as 38 decimal FormLine
 * slots, registered with CTaxForm under FormId and the year 2016, with "540" as its parent string.
 * Static ushort constants give each line's position in the slot array, and the Descr table gives
 * each line's text at the same position. Every line property unboxes its slot as decimal and
 * writes values back unchanged. The totals, differences and 7% multiplication described in Descr
 * are not carried out by any member, so each line keeps whatever was last stored.
 */
#region

using System;

#endregion

namespace west.tax.state.ca.y2016
{
    /// <summary>
    /// California Alternative Minimum Tax and Credit Limitations - Residents (Sched P (540))
    /// </summary>
    [Serializable]
    public class SchedP540 : CTaxForm
    {
        #region public data

        /// <summary>
        /// Passed to the base constructor with 2016 and returned by Id, so both always use this
        /// string.
        /// </summary>
        public static readonly string FormId = "SchedP540";
        public static readonly string FormType = "schedule";
        public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
        public static readonly string FormNumber = "P";
        public static readonly string FormDescr = "";
        /// <summary>
        /// Unlike Form3514, whose parent string is empty, this schedule names "540". Parent returns
        /// it unchanged.
        /// </summary>
        public static readonly string FormParent = "540";
        /// <summary>
        /// Text like the other metadata. Order returns "32", which sorts before Form3514's "37"
        /// under either string or numeric comparison.
        /// </summary>
        public static readonly string CollationOrder = "32";

        #endregion

        #region line definitions

        /// <summary>
        /// Must match the 38 entries in both mLines and Descr (indices 0 to 37). Nothing in the
        /// class enforces it, so all three change together.
        /// </summary>
        public const int LineCount = 38;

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
        /// <summary>
        /// From here the printed line numbers and the indices diverge. 13a sits at index 13, and
        /// after the twelve lettered lines L14 is 25, so line n for n of 14 or more sits at n + 11;
        /// for example, L26 = 37.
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
        public static readonly ushort L26 = 37;

        /// <summary>
        /// All 38 slots are seeded with decimal.Zero, so every property here casts to decimal and a
        /// new schedule reads zero on each line. Each instance builds its own array from the static
        /// Descr, which is filled before this initializer runs.
        /// </summary>
        private FormLine[] mLines = new FormLine[]{
            new FormLine("1", Descr[0], decimal.Zero),    // 1
            new FormLine("2", Descr[1], decimal.Zero),    // 2
            new FormLine("3", Descr[2], decimal.Zero),    // 3
            new FormLine("4", Descr[3], decimal.Zero),    // 4
            new FormLine("5", Descr[4], decimal.Zero),    // 5
            new FormLine("6", Descr[5], decimal.Zero),    // 6
            new FormLine("7", Descr[6], decimal.Zero),    // 7
            new FormLine("8", Descr[7], decimal.Zero),    // 8
            new FormLine("9", Descr[8], decimal.Zero),    // 9
            new FormLine("10", Descr[9], decimal.Zero),    // 10
            new FormLine("11", Descr[10], decimal.Zero),    // 11
            new FormLine("12", Descr[11], decimal.Zero),    // 12
            new FormLine("13", Descr[12], decimal.Zero),    // 13
            new FormLine("13a", Descr[13], decimal.Zero),    // 13a
            new FormLine("13b", Descr[14], decimal.Zero),    // 13b
            new FormLine("13c", Descr[15], decimal.Zero),    // 13c
            new FormLine("13d", Descr[16], decimal.Zero),    // 13d
            new FormLine("13e", Descr[17], decimal.Zero),    // 13e
            new FormLine("13f", Descr[18], decimal.Zero),    // 13f
            new FormLine("13g", Descr[19], decimal.Zero),    // 13g
            new FormLine("13h", Descr[20], decimal.Zero),    // 13h
            new FormLine("13i", Descr[21], decimal.Zero),    // 13i
            new FormLine("13j", Descr[22], decimal.Zero),    // 13j
            new FormLine("13k", Descr[23], decimal.Zero),    // 13k
            new FormLine("13l", Descr[24], decimal.Zero),    // 13l
            new FormLine("14", Descr[25], decimal.Zero),    // 14
            new FormLine("15", Descr[26], decimal.Zero),    // 15
            new FormLine("16", Descr[27], decimal.Zero),    // 16
            new FormLine("17", Descr[28], decimal.Zero),    // 17
            new FormLine("18", Descr[29], decimal.Zero),    // 18
            new FormLine("19", Descr[30], decimal.Zero),    // 19
            new FormLine("20", Descr[31], decimal.Zero),    // 20
            new FormLine("21", Descr[32], decimal.Zero),    // 21
            new FormLine("22", Descr[33], decimal.Zero),    // 22
            new FormLine("23", Descr[34], decimal.Zero),    // 23
            new FormLine("24", Descr[35], decimal.Zero),    // 24
            new FormLine("25", Descr[36], decimal.Zero),    // 25
            new FormLine("26", Descr[37], decimal.Zero)   };    // 26

        public static string[] Descr = new string[] {
            "If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",
            "Medical and dental expense. Enter the smaller of Schedule A (Form 1040), line 4, or 2 1/2% (.025) of Form 1040, line 37",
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
            "Net operating loss (NOL) deductions from Schedule CA (540), line 21d and line 21e, column B. Enter as a positive amount",
            "AMTI exclusion. See instructions",
            "If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",
            "Combine line 14 through line 18",
            "Alternative minimum tax NOL deduction. See instructions",
            "Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)",
            "Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",
            "Subtract line 22 from line 21. If zero or less, enter -0-",
            "Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",
            "Regular tax before credits from Form 540, line 31",
            "Alternative Minimum Tax. Subtract line 25 from line 24..."
        };
        #endregion

        /// <summary>
        /// Field initializers have already filled every slot with zero before this runs. The
        /// constructor only passes FormId and 2016 to CTaxForm.
        /// </summary>
        public SchedP540() : base(FormId, 2016)
        {
        }

        /// <summary>
        ///     Lines Property
        /// </summary>
        public override FormLine[] Lines
        {
            // Returns the same array the line properties use, not a copy, so writes through it are
            // seen by every property. A writer must keep decimals in each slot or the casts fail.
            get { return mLines; }
        }

        /// <summary>
        ///     line1 Property
        /// </summary>
        public decimal line1
        {
            // Holds either the standard deduction or the first itemized amount, according to the
            // description; the property does not distinguish the two.
            get { return (decimal) (mLines[L1].Value); }
            set { mLines[L1].Value = value; }
        }

        /// <summary>
        ///     line2 Property
        /// </summary>
        public decimal line2
        {
            get { return (decimal) (mLines[L2].Value); }
            set { mLines[L2].Value = value; }
        }

        /// <summary>
        ///     line3 Property
        /// </summary>
        public decimal line3
        {
            get { return (decimal) (mLines[L3].Value); }
            set { mLines[L3].Value = value; }
        }

        /// <summary>
        ///     line4 Property
        /// </summary>
        public decimal line4
        {
            get { return (decimal) (mLines[L4].Value); }
            set { mLines[L4].Value = value; }
        }

        /// <summary>
        ///     line5 Property
        /// </summary>
        public decimal line5
        {
            get { return (decimal) (mLines[L5].Value); }
            set { mLines[L5].Value = value; }
        }

        /// <summary>
        ///     line6 Property
        /// </summary>
        public decimal line6
        {
            get { return (decimal) (mLines[L6].Value); }
            set { mLines[L6].Value = value; }
        }

        /// <summary>
        ///     line7 Property
        /// </summary>
        public decimal line7
        {
            get { return (decimal) (mLines[L7].Value); }
            set { mLines[L7].Value = value; }
        }

        /// <summary>
        ///     line8 Property
        /// </summary>
        public decimal line8
        {
            get { return (decimal) (mLines[L8].Value); }
            set { mLines[L8].Value = value; }
        }

        /// <summary>
        ///     line9 Property
        /// </summary>
        public decimal line9
        {
            get { return (decimal) (mLines[L9].Value); }
            set { mLines[L9].Value = value; }
        }

        /// <summary>
        ///     line10 Property
        /// </summary>
        public decimal line10
        {
            get { return (decimal) (mLines[L10].Value); }
            set { mLines[L10].Value = value; }
        }

        /// <summary>
        ///     line11 Property
        /// </summary>
        public decimal line11
        {
            get { return (decimal) (mLines[L11].Value); }
            set { mLines[L11].Value = value; }
        }

        /// <summary>
        ///     line12 Property
        /// </summary>
        public decimal line12
        {
            get { return (decimal) (mLines[L12].Value); }
            set { mLines[L12].Value = value; }
        }

        /// <summary>
        ///     line13 Property
        /// </summary>
        public decimal line13
        {
            get { return (decimal) (mLines[L13].Value); }
            set { mLines[L13].Value = value; }
        }

        /// <summary>
        ///     line13a Property
        /// </summary>
        public decimal line13a
        {
            // First of twelve lettered adjustments at indices 13 through 24, each an independent
            // decimal that starts at zero.
            get { return (decimal) (mLines[L13a].Value); }
            set { mLines[L13a].Value = value; }
        }

        /// <summary>
        ///     line13b Property
        /// </summary>
        public decimal line13b
        {
            get { return (decimal) (mLines[L13b].Value); }
            set { mLines[L13b].Value = value; }
        }

        /// <summary>
        ///     line13c Property
        /// </summary>
        public decimal line13c
        {
            get { return (decimal) (mLines[L13c].Value); }
            set { mLines[L13c].Value = value; }
        }

        /// <summary>
        ///     line13d Property
        /// </summary>
        public decimal line13d
        {
            get { return (decimal) (mLines[L13d].Value); }
            set { mLines[L13d].Value = value; }
        }

        /// <summary>
        ///     line13e Property
        /// </summary>
        public decimal line13e
        {
            get { return (decimal) (mLines[L13e].Value); }
            set { mLines[L13e].Value = value; }
        }

        /// <summary>
        ///     line13f Property
        /// </summary>
        public decimal line13f
        {
            get { return (decimal) (mLines[L13f].Value); }
            set { mLines[L13f].Value = value; }
        }

        /// <summary>
        ///     line13g Property
        /// </summary>
        public decimal line13g
        {
            get { return (decimal) (mLines[L13g].Value); }
            set { mLines[L13g].Value = value; }
        }

        /// <summary>
        ///     line13h Property
        /// </summary>
        public decimal line13h
        {
            get { return (decimal) (mLines[L13h].Value); }
            set { mLines[L13h].Value = value; }
        }

        /// <summary>
        ///     line13i Property
        /// </summary>
        public decimal line13i
        {
            get { return (decimal) (mLines[L13i].Value); }
            set { mLines[L13i].Value = value; }
        }

        /// <summary>
        ///     line13j Property
        /// </summary>
        public decimal line13j
        {
            get { return (decimal) (mLines[L13j].Value); }
            set { mLines[L13j].Value = value; }
        }

        /// <summary>
        ///     line13k Property
        /// </summary>
        public decimal line13k
        {
            get { return (decimal) (mLines[L13k].Value); }
            set { mLines[L13k].Value = value; }
        }

        /// <summary>
        ///     line13l Property
        /// </summary>
        public decimal line13l
        {
            get { return (decimal) (mLines[L13l].Value); }
            set { mLines[L13l].Value = value; }
        }

        /// <summary>
        ///     line14 Property
        /// </summary>
        public decimal line14
        {
            get { return (decimal) (mLines[L14].Value); }
            set { mLines[L14].Value = value; }
        }

        /// <summary>
        ///     line15 Property
        /// </summary>
        public decimal line15
        {
            get { return (decimal) (mLines[L15].Value); }
            set { mLines[L15].Value = value; }
        }

        /// <summary>
        ///     line16 Property
        /// </summary>
        public decimal line16
        {
            get { return (decimal) (mLines[L16].Value); }
            set { mLines[L16].Value = value; }
        }

        /// <summary>
        ///     line17 Property
        /// </summary>
        public decimal line17
        {
            get { return (decimal) (mLines[L17].Value); }
            set { mLines[L17].Value = value; }
        }

        /// <summary>
        ///     line18 Property
        /// </summary>
        public decimal line18
        {
            get { return (decimal) (mLines[L18].Value); }
            set { mLines[L18].Value = value; }
        }

        /// <summary>
        ///     line19 Property
        /// </summary>
        public decimal line19
        {
            get { return (decimal) (mLines[L19].Value); }
            set { mLines[L19].Value = value; }
        }

        /// <summary>
        ///     line20 Property
        /// </summary>
        public decimal line20
        {
            get { return (decimal) (mLines[L20].Value); }
            set { mLines[L20].Value = value; }
        }

        /// <summary>
        ///     line21 Property
        /// </summary>
        public decimal line21
        {
            get { return (decimal) (mLines[L21].Value); }
            set { mLines[L21].Value = value; }
        }

        /// <summary>
        ///     line22 Property
        /// </summary>
        public decimal line22
        {
            get { return (decimal) (mLines[L22].Value); }
            set { mLines[L22].Value = value; }
        }

        /// <summary>
        ///     line23 Property
        /// </summary>
        public decimal line23
        {
            // The description floors this line at zero, but the setter stores the decimal
            // unchanged, negatives included.
            get { return (decimal) (mLines[L23].Value); }
            set { mLines[L23].Value = value; }
        }

        /// <summary>
        ///     line24 Property
        /// </summary>
        public decimal line24
        {
            get { return (decimal) (mLines[L24].Value); }
            set { mLines[L24].Value = value; }
        }

        /// <summary>
        ///     line25 Property
        /// </summary>
        public decimal line25
        {
            get { return (decimal) (mLines[L25].Value); }
            set { mLines[L25].Value = value; }
        }

        /// <summary>
        ///     line26 Property
        /// </summary>
        public decimal line26
        {
            get { return (decimal) (mLines[L26].Value); }
            set { mLines[L26].Value = value; }
        }

        /// <summary>
        ///     Form name
        /// </summary>
        public override string Name
        {
            get { return FormName; }
        }

        /// <summary>
        ///     Type name
        /// </summary>
        public override string Type
        {
            get { return FormType; }
        }

        /// <summary>
        /// Overrides CTaxForm like Name and Type, so a call made through a base reference returns
        /// "SchedP540".
        /// </summary>
        public override string Id
        {
            get { return FormId; }
        }

        /// <summary>
        /// The parent id of the form.
        /// </summary>
        public string Parent
        {
            // Not an override, so it is reached only through a SchedP540-typed reference; a call
            // through a CTaxForm reference does not dispatch here.
            get { return FormParent; }
        }

        /// <summary>
        ///     Form desription
        /// </summary>
        public string Description
        {
            get { return FormDescr; }
        }

        /// <summary>
        ///     Form number on federal form or schedule
        ///     or California form or schedule.
        /// </summary>
        public string Number
        {
            get { return FormNumber; }
        }

        /// <summary>
        /// Priority of the form compared to other forms
        /// calculated in each major state partition.
        /// </summary>
        public string Order
        {
            // Returns the text "32"; any numeric ordering by a caller needs that string parsed
            // first.
            get { return CollationOrder; }
        }
    }
}

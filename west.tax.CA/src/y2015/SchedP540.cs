/*
 * Defines the 2015 California Schedule P (540) as a tax form object that holds 38 decimal line
 * values for alternative minimum tax and credit limits. Each line is a FormLine in the mLines
 * array, built from a label, a description text taken from the static Descr array, and a starting
 * value of zero. The static ushort fields L1 through L26 give each line's slot in that array, and
 * the line properties read and write values through those slots. Static string fields carry the
 * form's name, type, parent form and sort key. No line is worked out from other lines here: each
 * value is whatever the caller sets.
 */
using System;
using System.Linq;
using LitJson;

using static System.Math;

namespace west.tax.state.ca.y2015
{
    /// <summary>
    /// Serializable covers instance state, which here is the mLines array; the static metadata,
    /// index fields and Descr texts are not part of an instance and are not serialized with it.
    /// </summary>
    [Serializable]
    public class SchedP540 : CTaxForm
    {
        public const int LineCount = 38;
        /// <summary>
        /// This instance field initializer reads the static Descr array, which is filled before any
        /// instance exists, so Descr[n] is set when each FormLine is built. Entry order must match
        /// the L-index fields: the entry at position n must be the line whose index constant equals
        /// n, or the named properties read and write the wrong line. Every line starts at 0.0M.
        /// </summary>
        FormLine[] mLines =
        {
            new FormLine("1", Descr[0], 0.0M),
            new FormLine("2", Descr[1], 0.0M),
            new FormLine("3", Descr[2], 0.0M),
            new FormLine("4", Descr[3], 0.0M),
            new FormLine("5", Descr[4], 0.0M),
            new FormLine("6", Descr[5], 0.0M),
            new FormLine("7", Descr[6], 0.0M),
            new FormLine("8", Descr[7], 0.0M),
            new FormLine("9", Descr[8], 0.0M),
            new FormLine("10", Descr[9], 0.0M),
            new FormLine("11", Descr[10], 0.0M),
            new FormLine("12", Descr[11], 0.0M),
            new FormLine("13", Descr[12], 0.0M),
            new FormLine("13a", Descr[13], 0.0M),
            new FormLine("13b", Descr[14], 0.0M),
            new FormLine("13c", Descr[15], 0.0M),
            new FormLine("13d", Descr[16], 0.0M),
            new FormLine("13e", Descr[17], 0.0M),
            new FormLine("13f", Descr[18], 0.0M),
            new FormLine("13g", Descr[19], 0.0M),
            new FormLine("13h", Descr[20], 0.0M),
            new FormLine("13i", Descr[21], 0.0M),
            new FormLine("13j", Descr[22], 0.0M),
            new FormLine("13k", Descr[23], 0.0M),
            new FormLine("13l", Descr[24], 0.0M),
            new FormLine("14", Descr[25], 0.0M),
            new FormLine("15", Descr[26], 0.0M),
            new FormLine("16", Descr[27], 0.0M),
            new FormLine("17", Descr[28], 0.0M),
            new FormLine("18", Descr[29], 0.0M),
            new FormLine("19", Descr[30], 0.0M),
            new FormLine("20", Descr[31], 0.0M),
            new FormLine("21", Descr[32], 0.0M),
            new FormLine("22", Descr[33], 0.0M),
            new FormLine("23", Descr[34], 0.0M),
            new FormLine("24", Descr[35], 0.0M),
            new FormLine("25", Descr[36], 0.0M),
            new FormLine("26", Descr[37], 0.0M)
        };
        /// <summary>
        /// Passes the same text as FormId and the tax year 2015 to the base constructor; if the
        /// form id changes, the literal here and FormId should be changed together.
        /// </summary>
        public SchedP540() : base("SchedP540", 2015)
        {
        }
        /// <summary>
        /// Returns the live array rather than a copy, so a caller that changes a FormLine through
        /// Lines changes the same value that the named line properties see.
        /// </summary>
        public override FormLine[] Lines { get { return mLines; } }
        /// <summary>
        /// Name, Type and Id override base members and return the shared static metadata, so every
        /// instance reports the same values.
        /// </summary>
        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }
        /// <summary>
        /// Parent, Description, Number and Order are not overrides; they are reachable only through
        /// a SchedP540 reference, not through the base type.
        /// </summary>
        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }
        /// <summary>
        /// Every line property works the same way: the getter casts the stored Value to Decimal and
        /// the setter stores the decimal at the slot given by the matching L constant, so a
        /// property and Lines[index] always refer to the same FormLine.
        /// </summary>
        public decimal line1 { get { return (Decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
        public decimal line2 { get { return (Decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
        public decimal line3 { get { return (Decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
        public decimal line4 { get { return (Decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
        public decimal line5 { get { return (Decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
        public decimal line6 { get { return (Decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
        public decimal line7 { get { return (Decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
        public decimal line8 { get { return (Decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
        public decimal line9 { get { return (Decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
        public decimal line10 { get { return (Decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
        public decimal line11 { get { return (Decimal)mLines[L11].Value; } set { mLines[L11].Value = value; } }
        public decimal line12 { get { return (Decimal)mLines[L12].Value; } set { mLines[L12].Value = value; } }
        /// <summary>
        /// line13 is stored on its own; setting line13a through line13l does not change it, and
        /// setting it does not change them.
        /// </summary>
        public decimal line13 { get { return (Decimal)mLines[L13].Value; } set { mLines[L13].Value = value; } }
        public decimal line13a { get { return (Decimal)mLines[L13a].Value; } set { mLines[L13a].Value = value; } }
        public decimal line13b { get { return (Decimal)mLines[L13b].Value; } set { mLines[L13b].Value = value; } }
        public decimal line13c { get { return (Decimal)mLines[L13c].Value; } set { mLines[L13c].Value = value; } }
        public decimal line13d { get { return (Decimal)mLines[L13d].Value; } set { mLines[L13d].Value = value; } }
        public decimal line13e { get { return (Decimal)mLines[L13e].Value; } set { mLines[L13e].Value = value; } }
        public decimal line13f { get { return (Decimal)mLines[L13f].Value; } set { mLines[L13f].Value = value; } }
        public decimal line13g { get { return (Decimal)mLines[L13g].Value; } set { mLines[L13g].Value = value; } }
        public decimal line13h { get { return (Decimal)mLines[L13h].Value; } set { mLines[L13h].Value = value; } }
        public decimal line13i { get { return (Decimal)mLines[L13i].Value; } set { mLines[L13i].Value = value; } }
        public decimal line13j { get { return (Decimal)mLines[L13j].Value; } set { mLines[L13j].Value = value; } }
        public decimal line13k { get { return (Decimal)mLines[L13k].Value; } set { mLines[L13k].Value = value; } }
        public decimal line13l { get { return (Decimal)mLines[L13l].Value; } set { mLines[L13l].Value = value; } }
        /// <summary>
        /// For example, line14 maps to L14 = 25, the 26th entry of mLines, whose label is "14".
        /// </summary>
        public decimal line14 { get { return (Decimal)mLines[L14].Value; } set { mLines[L14].Value = value; } }
        public decimal line15 { get { return (Decimal)mLines[L15].Value; } set { mLines[L15].Value = value; } }
        public decimal line16 { get { return (Decimal)mLines[L16].Value; } set { mLines[L16].Value = value; } }
        public decimal line17 { get { return (Decimal)mLines[L17].Value; } set { mLines[L17].Value = value; } }
        public decimal line18 { get { return (Decimal)mLines[L18].Value; } set { mLines[L18].Value = value; } }
        public decimal line19 { get { return (Decimal)mLines[L19].Value; } set { mLines[L19].Value = value; } }
        public decimal line20 { get { return (Decimal)mLines[L20].Value; } set { mLines[L20].Value = value; } }
        public decimal line21 { get { return (Decimal)mLines[L21].Value; } set { mLines[L21].Value = value; } }
        public decimal line22 { get { return (Decimal)mLines[L22].Value; } set { mLines[L22].Value = value; } }
        public decimal line23 { get { return (Decimal)mLines[L23].Value; } set { mLines[L23].Value = value; } }
        public decimal line24 { get { return (Decimal)mLines[L24].Value; } set { mLines[L24].Value = value; } }
        public decimal line25 { get { return (Decimal)mLines[L25].Value; } set { mLines[L25].Value = value; } }
        /// <summary>
        /// The last slot, 37 (L26), is LineCount minus one.
        /// </summary>
        public decimal line26 { get { return (Decimal)mLines[L26].Value; } set { mLines[L26].Value = value; } }
        public static readonly string FormId = "SchedP540";
        public static readonly string FormType = "schedule";
        /// <summary>
        /// FormName is the display title; FormId above is the short key that also appears in the
        /// constructor.
        /// </summary>
        public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
        public static readonly string FormNumber = "P";
        /// <summary>
        /// FormDescr is an empty string, so Description returns empty text for this form.
        /// </summary>
        public static readonly string FormDescr = "";
        /// <summary>
        /// The parent form is "540", the return this schedule attaches to.
        /// </summary>
        public static readonly string FormParent = "540";
        /// <summary>
        /// The sort key is stored as a string, not a number.
        /// </summary>
        public static readonly string CollationOrder = "32";
        /// <summary>
        /// These indices are static readonly rather than const, so they are read at run time from
        /// this class; they are ushort values and are used directly as array subscripts in the line
        /// properties.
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
        /// <summary>
        /// L13a starts the run of lettered sub-lines; the indices stay consecutive through L13l =
        /// 24.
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
        /// <summary>
        /// From here each index is the line number plus 11, for example L20 = 31 and L26 = 37.
        /// </summary>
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
        /// Final index; it must stay below LineCount or the line26 property would fall outside
        /// mLines.
        /// </summary>
        public static readonly ushort L26 = 37;
        public static string[] Descr =
        {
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
    }
}

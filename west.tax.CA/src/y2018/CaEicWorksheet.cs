/*
 * Defines three 2018 California tax forms as data holders derived from CTaxForm: two earned income
 * credit worksheets and an alternative minimum tax schedule. Each class builds its own array of
 * FormLine objects when an instance is created. Each line gets a label and takes its text from the
 * class's static Descr array at the same position. Typed lineN properties read and write those
 * entries through static index fields, so the index fields, the array order and the Descr order
 * must stay aligned. None of the classes computes any line; the arithmetic described in the line
 * texts is left to whatever code fills the properties.
 */
using System.Diagnostics.CodeAnalysis;

namespace west.tax.state.ca.y2018
{
    #region CaEicWorksheet...

    /// <summary>
    /// Silences the code analysis naming rule CA1702 for the token "ca". Marks the class
    /// serializable so an instance, including its line array, can go through the runtime's
    /// serializer; static members such as Descr and the index fields are not part of the serialized
    /// state.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ca")]
    [System.Serializable]
    public class CaEicWorksheet : CTaxForm
    {
        /// <summary>
        /// Must match the number of entries in mLines and in Descr; the six lines here sit at
        /// indexes 0 through 5.
        /// </summary>
        public const int LineCount = 6;
        private FormLine[] mLines =
        {
             new FormLine("1", CaEicWorksheet.Descr[0], 0.0M)
            ,new FormLine("2", CaEicWorksheet.Descr[1], 0.0M)
            ,new FormLine("3", CaEicWorksheet.Descr[2], 0.0M)
            ,new FormLine("4", CaEicWorksheet.Descr[3], false)
            ,new FormLine("5", CaEicWorksheet.Descr[4], 0.0M)
            ,new FormLine("6", CaEicWorksheet.Descr[5], 0.0M)
        };

        #region Public Constructors...
        /// <summary>
        /// Passes the form's identifier and tax year to CTaxForm; the literal repeats FormId, so
        /// renaming one means renaming the other.
        /// </summary>
        public CaEicWorksheet() : base("CaEicWorksheet", 2018) {    }
        #endregion

        #region Overrides...

        #region Public Properties...

        /// <summary>
        /// Hands out the live array, not a copy, so a caller that changes an element changes this
        /// form's values.
        /// </summary>
        public override FormLine[] Lines { get { return this.mLines; } }
        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }
        /// <summary>
        /// These four are not overrides, so they are reachable only through a CaEicWorksheet
        /// reference, not through CTaxForm.
        /// </summary>
        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }
        /// <summary>
        /// Each getter casts the stored Value back to the property's type, so an entry must keep
        /// holding the kind it started with; for example line1 reads mLines[0], whose initial 0.0M
        /// comes back as 0.
        /// </summary>
        public decimal line1 { get { return (decimal)this.mLines[L1].Value; } set { this.mLines[L1].Value = value; } }
        public decimal line2 { get { return (decimal)this.mLines[L2].Value; } set { this.mLines[L2].Value = value; } }
        public decimal line3 { get { return (decimal)this.mLines[L3].Value; } set { this.mLines[L3].Value = value; } }
        public bool line4 { get { return (bool)this.mLines[L4].Value; } set { this.mLines[L4].Value = value; } }
        public decimal line5 { get { return (decimal)this.mLines[L5].Value; } set { this.mLines[L5].Value = value; } }
        public decimal line6 { get { return (decimal)this.mLines[L6].Value; } set { this.mLines[L6].Value = value; } }
        #endregion

        #endregion

        #region Constants...

        /// <summary>
        /// Static readonly strings rather than constants, so they are read at run time; the
        /// overridden Id, Name and Type properties above return these fields.
        /// </summary>
        public static readonly string FormId = "CaEicWorksheet";
        /// <summary>
        /// The trailing comment lists the category words used for FormType.
        /// </summary>
        public static readonly string FormType = "worksheet";     //(from, schedule, worksheet, other, control)];
        public static readonly string FormName = "California Earned Income Tax Credit Worksheet";
        public static readonly string FormNumber = "3514";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        /// <summary>
        /// Held as text, so if compared directly it orders character by character: "41" sorts
        /// before "5" but after "100".
        /// </summary>
        public static readonly string CollationOrder = "41";

        #endregion

        #region Properties...

        public static readonly ushort L1 = 0;
        public static readonly ushort L2 = 1;
        public static readonly ushort L3 = 2;
        public static readonly ushort L4 = 3;
        public static readonly ushort L5 = 4;
        public static readonly ushort L6 = 5;

        #endregion

        #region Line Descriptions

        /// <summary>
        /// Shared by all instances and read by the mLines initializer by position, so entry N
        /// describes line N+1; reordering or inserting text here shifts every later line's
        /// description. The array is public and not readonly, so code elsewhere can replace it or
        /// any of its entries.
        /// </summary>
        public static string[] Descr =
        {
    @"Enter your California earned income from form FTB 3514, line 16",
    @"Look up the amount on line 1 in the EITC Table to find the credit. Be sure you use the correct column for the number of qualifying children you have. Enter the credit here",
    @"Enter the amount from federal Form 1040 or 1040-SR, line 8b",
    @"Are the amounts on lines 1 and 3 the same? Yes Skip line 5; and enter the amount from line 2 on line 6. No Go to line 5.",
    @"If you have: No qualifying children, is the amount on line 3 less than $3,290? 1 qualifying child, is the amount on line 3 less than $4,940? 2 or more qualifying children, is the amount on line 3 less than $6,935? Yes Leave line 5 blank; enter the amount from line 2 on line 6. No Look up the amount on line 3 in the EITC Table to find the credit. Be sure you use the correctcolumn for the number of qualifying children you have. Enter the credit here. Look at the amounts on line 5 and line 2, enter the smaller amount on line 6.",
    @"This is your California earned income tax credit. Enter this amount on form FTB 3514, line 17."
        };

        #endregion    //Line Descriptions...

    }    //end class CaEicWorksheet...
    #endregion    //end CaEicWorksheet...

    #region CaEicBusinessWorksheet...

    /// <summary>
    /// Same attribute pair as the first worksheet: the naming-rule suppression for "ca" and
    /// serializability of the instance state.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ca")]
    [System.Serializable]
    public class CaEicBusinessWorksheet : CTaxForm
    {
        /// <summary>
        /// Five lines, at indexes 0 through 4, one per Descr entry.
        /// </summary>
        public const int LineCount = 5;
        /// <summary>
        /// All five entries start as decimal zero; there is no boolean line here, so every lineN
        /// property below casts to decimal.
        /// </summary>
        private FormLine[] mLines =
        {
             new FormLine("1", CaEicBusinessWorksheet.Descr[0], 0.0M)
            ,new FormLine("2", CaEicBusinessWorksheet.Descr[1], 0.0M)
            ,new FormLine("3", CaEicBusinessWorksheet.Descr[2], 0.0M)
            ,new FormLine("4", CaEicBusinessWorksheet.Descr[3], 0.0M)
            ,new FormLine("5", CaEicBusinessWorksheet.Descr[4], 0.0M)
        };

        #region Public Constructors...
        /// <summary>
        /// The identifier literal matches FormId below and must be kept in step with it.
        /// </summary>
        public CaEicBusinessWorksheet() : base("CaEicBusinessWorksheet", 2018) {    }
        #endregion

        #region Overrides...

        #region Public Properties...

        /// <summary>
        /// Same live array as mLines, so edits made through it show up in the lineN properties.
        /// </summary>
        public override FormLine[] Lines { get { return this.mLines; } }
        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }
        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }
        /// <summary>
        /// Storage only. By its description line5 is line1 + line2 + line3 - line4, for example
        /// 5,000 + 0 + 1,200 - 300 = 5,900. This class never sums them, so line5 holds whatever was
        /// last assigned.
        /// </summary>
        public decimal line1 { get { return (decimal)this.mLines[L1].Value; } set { this.mLines[L1].Value = value; } }
        public decimal line2 { get { return (decimal)this.mLines[L2].Value; } set { this.mLines[L2].Value = value; } }
        public decimal line3 { get { return (decimal)this.mLines[L3].Value; } set { this.mLines[L3].Value = value; } }
        public decimal line4 { get { return (decimal)this.mLines[L4].Value; } set { this.mLines[L4].Value = value; } }
        public decimal line5 { get { return (decimal)this.mLines[L5].Value; } set { this.mLines[L5].Value = value; } }
        #endregion

        #endregion

        #region Constants...

        /// <summary>
        /// Shares FormType "worksheet" and FormNumber "3514" with CaEicWorksheet; FormId, FormName
        /// and CollationOrder are what set the two apart.
        /// </summary>
        public static readonly string FormId = "CaEicBusinessWorksheet";
        public static readonly string FormType = "worksheet";     //(from, schedule, worksheet, other, control)];
        public static readonly string FormName = "Worksheet 3 - Business Income or (Loss)";
        public static readonly string FormNumber = "3514";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        public static readonly string CollationOrder = "43";

        #endregion

        #region Properties...

        /// <summary>
        /// Indexes 0 through 4, each equal to the line number minus one.
        /// </summary>
        public static readonly ushort L1 = 0;
        public static readonly ushort L2 = 1;
        public static readonly ushort L3 = 2;
        public static readonly ushort L4 = 3;
        public static readonly ushort L5 = 4;

        #endregion

        #region Line Descriptions

        public static string[] Descr =
        {
    @"Business income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 3",
    @"Farm income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 6",
    @"Self-employment earnings from partnerships reported on K-1s. Enter the net pro t (or loss) from federal Schedule K-1 (Form 1065), box 14, code A; and Schedule K-1 (Form 1065-B), box 9, code J1",
    @"Deductible part of self-employment tax. Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 14",
    @"Total business income or (loss). Add line 1, line 2, line 3, and subtract line 4. Enter the amount here and on form FTB 3514, line 18 "
        };

        #endregion    //Line Descriptions...

    }    //end class CaEicBusinessWorksheet...
    #endregion    //end CaEicBusinessWorksheet...

    #region SchedP540...

    /// <summary>
    /// Same attribute pair as the two worksheets: naming-rule suppression for "ca" and serializable
    /// instance state.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ca")]
    [System.Serializable]
    public class SchedP540 : CTaxForm
    {
        public const int LineCount = 38;
        /// <summary>
        /// Lines keep form order, so a label is not its index: "13" is at index 12, "13a" at 13 and
        /// "14" at 25. Every entry starts at decimal zero.
        /// </summary>
        private FormLine[] mLines =
        {
             new FormLine("1", SchedP540.Descr[0], 0.0M)
            ,new FormLine("2", SchedP540.Descr[1], 0.0M)
            ,new FormLine("3", SchedP540.Descr[2], 0.0M)
            ,new FormLine("4", SchedP540.Descr[3], 0.0M)
            ,new FormLine("5", SchedP540.Descr[4], 0.0M)
            ,new FormLine("6", SchedP540.Descr[5], 0.0M)
            ,new FormLine("7", SchedP540.Descr[6], 0.0M)
            ,new FormLine("8", SchedP540.Descr[7], 0.0M)
            ,new FormLine("9", SchedP540.Descr[8], 0.0M)
            ,new FormLine("10", SchedP540.Descr[9], 0.0M)
            ,new FormLine("11", SchedP540.Descr[10], 0.0M)
            ,new FormLine("12", SchedP540.Descr[11], 0.0M)
            ,new FormLine("13", SchedP540.Descr[12], 0.0M)
            ,new FormLine("13a", SchedP540.Descr[13], 0.0M)
            ,new FormLine("13b", SchedP540.Descr[14], 0.0M)
            ,new FormLine("13c", SchedP540.Descr[15], 0.0M)
            ,new FormLine("13d", SchedP540.Descr[16], 0.0M)
            ,new FormLine("13e", SchedP540.Descr[17], 0.0M)
            ,new FormLine("13f", SchedP540.Descr[18], 0.0M)
            ,new FormLine("13g", SchedP540.Descr[19], 0.0M)
            ,new FormLine("13h", SchedP540.Descr[20], 0.0M)
            ,new FormLine("13i", SchedP540.Descr[21], 0.0M)
            ,new FormLine("13j", SchedP540.Descr[22], 0.0M)
            ,new FormLine("13k", SchedP540.Descr[23], 0.0M)
            ,new FormLine("13l", SchedP540.Descr[24], 0.0M)
            ,new FormLine("14", SchedP540.Descr[25], 0.0M)
            ,new FormLine("15", SchedP540.Descr[26], 0.0M)
            ,new FormLine("16", SchedP540.Descr[27], 0.0M)
            ,new FormLine("17", SchedP540.Descr[28], 0.0M)
            ,new FormLine("18", SchedP540.Descr[29], 0.0M)
            ,new FormLine("19", SchedP540.Descr[30], 0.0M)
            ,new FormLine("20", SchedP540.Descr[31], 0.0M)
            ,new FormLine("21", SchedP540.Descr[32], 0.0M)
            ,new FormLine("22", SchedP540.Descr[33], 0.0M)
            ,new FormLine("23", SchedP540.Descr[34], 0.0M)
            ,new FormLine("24", SchedP540.Descr[35], 0.0M)
            ,new FormLine("25", SchedP540.Descr[36], 0.0M)
            ,new FormLine("26", SchedP540.Descr[37], 0.0M)
        };

        #region Public Constructors...
        /// <summary>
        /// Passes the identifier, which repeats FormId, and the tax year to CTaxForm.
        /// </summary>
        public SchedP540() : base("SchedP540", 2018) {    }
        #endregion

        #region Overrides...

        #region Public Properties...

        /// <summary>
        /// Returns the array that the 38 properties below read and write.
        /// </summary>
        public override FormLine[] Lines { get { return this.mLines; } }
        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }
        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }
        /// <summary>
        /// Each property goes through its L field rather than a literal index, so the sub-lines
        /// never need counting here even though line14 lives at index 25.
        /// </summary>
        public decimal line1 { get { return (decimal)this.mLines[L1].Value; } set { this.mLines[L1].Value = value; } }
        public decimal line2 { get { return (decimal)this.mLines[L2].Value; } set { this.mLines[L2].Value = value; } }
        public decimal line3 { get { return (decimal)this.mLines[L3].Value; } set { this.mLines[L3].Value = value; } }
        public decimal line4 { get { return (decimal)this.mLines[L4].Value; } set { this.mLines[L4].Value = value; } }
        public decimal line5 { get { return (decimal)this.mLines[L5].Value; } set { this.mLines[L5].Value = value; } }
        public decimal line6 { get { return (decimal)this.mLines[L6].Value; } set { this.mLines[L6].Value = value; } }
        public decimal line7 { get { return (decimal)this.mLines[L7].Value; } set { this.mLines[L7].Value = value; } }
        public decimal line8 { get { return (decimal)this.mLines[L8].Value; } set { this.mLines[L8].Value = value; } }
        public decimal line9 { get { return (decimal)this.mLines[L9].Value; } set { this.mLines[L9].Value = value; } }
        public decimal line10 { get { return (decimal)this.mLines[L10].Value; } set { this.mLines[L10].Value = value; } }
        public decimal line11 { get { return (decimal)this.mLines[L11].Value; } set { this.mLines[L11].Value = value; } }
        public decimal line12 { get { return (decimal)this.mLines[L12].Value; } set { this.mLines[L12].Value = value; } }
        public decimal line13 { get { return (decimal)this.mLines[L13].Value; } set { this.mLines[L13].Value = value; } }
        public decimal line13a { get { return (decimal)this.mLines[L13a].Value; } set { this.mLines[L13a].Value = value; } }
        public decimal line13b { get { return (decimal)this.mLines[L13b].Value; } set { this.mLines[L13b].Value = value; } }
        public decimal line13c { get { return (decimal)this.mLines[L13c].Value; } set { this.mLines[L13c].Value = value; } }
        public decimal line13d { get { return (decimal)this.mLines[L13d].Value; } set { this.mLines[L13d].Value = value; } }
        public decimal line13e { get { return (decimal)this.mLines[L13e].Value; } set { this.mLines[L13e].Value = value; } }
        public decimal line13f { get { return (decimal)this.mLines[L13f].Value; } set { this.mLines[L13f].Value = value; } }
        public decimal line13g { get { return (decimal)this.mLines[L13g].Value; } set { this.mLines[L13g].Value = value; } }
        public decimal line13h { get { return (decimal)this.mLines[L13h].Value; } set { this.mLines[L13h].Value = value; } }
        public decimal line13i { get { return (decimal)this.mLines[L13i].Value; } set { this.mLines[L13i].Value = value; } }
        public decimal line13j { get { return (decimal)this.mLines[L13j].Value; } set { this.mLines[L13j].Value = value; } }
        public decimal line13k { get { return (decimal)this.mLines[L13k].Value; } set { this.mLines[L13k].Value = value; } }
        public decimal line13l { get { return (decimal)this.mLines[L13l].Value; } set { this.mLines[L13l].Value = value; } }
        public decimal line14 { get { return (decimal)this.mLines[L14].Value; } set { this.mLines[L14].Value = value; } }
        public decimal line15 { get { return (decimal)this.mLines[L15].Value; } set { this.mLines[L15].Value = value; } }
        public decimal line16 { get { return (decimal)this.mLines[L16].Value; } set { this.mLines[L16].Value = value; } }
        public decimal line17 { get { return (decimal)this.mLines[L17].Value; } set { this.mLines[L17].Value = value; } }
        public decimal line18 { get { return (decimal)this.mLines[L18].Value; } set { this.mLines[L18].Value = value; } }
        public decimal line19 { get { return (decimal)this.mLines[L19].Value; } set { this.mLines[L19].Value = value; } }
        public decimal line20 { get { return (decimal)this.mLines[L20].Value; } set { this.mLines[L20].Value = value; } }
        public decimal line21 { get { return (decimal)this.mLines[L21].Value; } set { this.mLines[L21].Value = value; } }
        public decimal line22 { get { return (decimal)this.mLines[L22].Value; } set { this.mLines[L22].Value = value; } }
        public decimal line23 { get { return (decimal)this.mLines[L23].Value; } set { this.mLines[L23].Value = value; } }
        public decimal line24 { get { return (decimal)this.mLines[L24].Value; } set { this.mLines[L24].Value = value; } }
        public decimal line25 { get { return (decimal)this.mLines[L25].Value; } set { this.mLines[L25].Value = value; } }
        /// <summary>
        /// The last entry, at index 37 (LineCount - 1). By the descriptions line24 is 7% of line23
        /// and line26 is line24 minus line25, for example 100,000 × 0.07 = 7,000 and 7,000 - 6,500
        /// = 500. The class stores only the result it is given.
        /// </summary>
        public decimal line26 { get { return (decimal)this.mLines[L26].Value; } set { this.mLines[L26].Value = value; } }
        #endregion

        #endregion

        #region Constants...

        public static readonly string FormId = "SchedP540";
        /// <summary>
        /// Unlike the two worksheets, this form has the type "schedule" and names a parent, "540".
        /// </summary>
        public static readonly string FormType = "schedule";     //(from, schedule, worksheet, other, control)];
        public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
        public static readonly string FormNumber = "P";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        public static readonly string CollationOrder = "35";

        #endregion

        #region Properties...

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

        #endregion

        #region Line Descriptions

        public static string[] Descr =
        {
    @"If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",
    @"Medical and dental expenses. Enter the smaller of Schedule A (Form 1040 or 1040-SR), line 4, or 2½% (.025) of Form 1040 or 1040-SR, line 8b",
    @"Personal property taxes and real property taxes. See instructions",
    @"Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions",
    @"Miscellaneous itemized deductions. See instructions",
    @"Refund of personal property taxes and real property taxes. See instructions",
    @"Investment interest expense adjustment. See instructions",
    @"Post-1986 depreciation. See instructions",
    @"Adjusted gain or loss. See instructions",
    @"Incentive stock options and California qualified stock options (CQSOs). See instructions",
    @"Passive activities adjustment. See instructions",
    @"Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",
    @"Other adjustment and preferences. Enter the amount, if any, for each item, a through l, and enter the total on line 13. See instructions",
    @"Circulation expenditures",
    @"Depletion",
    @"Installment sales",
    @"Intangible drilling costs",
    @"Long-term contracts",
    @"Loss limitations",
    @"Mining costs",
    @"Patron's adjustment",
    @"Pollution control facilities",
    @"Research and experimental",
    @"Tax shelter farm activities",
    @"Related adjustments",
    @"Total Adjustments and Preferences. Combine line 1 through line 13",
    @"Enter taxable income from Form 540, line 19. See instructions",
    @"Net operating loss (NOL) deductions from Schedule CA (540), line 21d and line 21e, column B. Enter as a positive amount",
    @"AMTI exclusion. See instructions",
    @"If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",
    @"Combine line 14 through line 18",
    @"Alternative minimum tax NOL deduction. See instructions",
    @"Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)",
    @"Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",
    @"Subtract line 22 from line 21. If zero or less, enter -0-",
    @"Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",
    @"Regular tax before credits from Form 540, line 31",
    @"Alternative Minimum Tax. Subtract line 25 from line 24..."
        };

        #endregion    //Line Descriptions...

    }    //end class SchedP540...
    #endregion    //end SchedP540...

}    //end namespace west.tax.state.ca.y2018...

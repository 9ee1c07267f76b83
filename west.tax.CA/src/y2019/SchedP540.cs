/*
 * Holds the entered values of California Schedule P (540) for tax year 2019 as a fixed list of 38
 * form lines, with no calculation of its own. The static Descr array supplies the text of each
 * line. The instance array mLines pairs a printed line label with that text and a decimal value
 * that starts at zero. The UInt16 index constants name each position in that array. Every lineNN
 * property reads or writes the Value of one array entry through its index constant, so those
 * properties and the inherited Lines view share the same FormLine objects. Descr, the index
 * constants and mLines must stay in the same order and length, since nothing checks that they
 * agree.
 */
using System;

namespace west.tax.state.ca.y2019 {
    /// <summary>
    /// Marks the class for runtime serialization, so instance fields such as mLines are written
    /// with the object, while static members like Descr and the index constants are not and come
    /// from the type itself.
    /// </summary>
    [Serializable]
    public class SchedP540 : CTaxForm {
   		
		/// <summary>
		/// Matches the 38 entries in Descr and mLines and is one past the largest index constant,
		/// L26 = 37. Nothing in this class reads it, so it has to be changed by hand whenever a
		/// line is added or removed.
		/// </summary>
		public const int LineCount = 38;

        /// <summary>
        /// Identity and placement values handed out by the property getters below. Because they are
        /// static readonly rather than const, they are fixed when the type is first initialized and
        /// cannot serve as switch labels or attribute arguments.
        /// </summary>
        public static readonly string FormId = "SchedP540";
        public static readonly string FormType = "schedule";
        public static readonly string FormName = "Alternative Minimum Tax and Credit Limitations - Residents";
        public static readonly string FormNumber = "P";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        public static readonly string CollationOrder = "35";
        /// <summary>
        /// Positions into mLines, and into Descr, for each printed line. The numbers run from 0
        /// through 37 without gaps, and UInt16 converts implicitly to int, so the constants index
        /// the arrays directly.
        /// </summary>
        public static readonly UInt16 L1 = 0;
        public static readonly UInt16 L2 = 1;
        public static readonly UInt16 L3 = 2;
        public static readonly UInt16 L4 = 3;
        public static readonly UInt16 L5 = 4;
        public static readonly UInt16 L6 = 5;
        public static readonly UInt16 L7 = 6;
        public static readonly UInt16 L8 = 7;
        public static readonly UInt16 L9 = 8;
        public static readonly UInt16 L10 = 9;
        public static readonly UInt16 L11 = 10;
        public static readonly UInt16 L12 = 11;
        public static readonly UInt16 L13 = 12;
        public static readonly UInt16 L13a = 13;
        public static readonly UInt16 L13b = 14;
        public static readonly UInt16 L13c = 15;
        public static readonly UInt16 L13d = 16;
        public static readonly UInt16 L13e = 17;
        public static readonly UInt16 L13f = 18;
        public static readonly UInt16 L13g = 19;
        public static readonly UInt16 L13h = 20;
        public static readonly UInt16 L13i = 21;
        public static readonly UInt16 L13j = 22;
        public static readonly UInt16 L13k = 23;
        public static readonly UInt16 L13l = 24;
        public static readonly UInt16 L14 = 25;
        public static readonly UInt16 L15 = 26;
        public static readonly UInt16 L16 = 27;
        public static readonly UInt16 L17 = 28;
        public static readonly UInt16 L18 = 29;
        public static readonly UInt16 L19 = 30;
        public static readonly UInt16 L20 = 31;
        public static readonly UInt16 L21 = 32;
        public static readonly UInt16 L22 = 33;
        public static readonly UInt16 L23 = 34;
        public static readonly UInt16 L24 = 35;
        public static readonly UInt16 L25 = 36;
        public static readonly UInt16 L26 = 37;

        public static String[] Descr = new String[] {
			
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

        /// <summary>
        /// Built per instance, so each schedule gets its own 38 lines, all starting at 0m. Each
        /// entry takes its printed label, its Descr text by position and that opening value. Entry
        /// k must carry the label whose index constant equals k, because the properties reach lines
        /// only through those constants.
        /// </summary>
        private FormLine[] mLines = new FormLine[] {
            new FormLine("1", Descr[0], 0m),
            new FormLine("2", Descr[1], 0m),
            new FormLine("3", Descr[2], 0m),
            new FormLine("4", Descr[3], 0m),
            new FormLine("5", Descr[4], 0m),
            new FormLine("6", Descr[5], 0m),
            new FormLine("7", Descr[6], 0m),
            new FormLine("8", Descr[7], 0m),
            new FormLine("9", Descr[8], 0m),
            new FormLine("10", Descr[9], 0m),
            new FormLine("11", Descr[10], 0m),
            new FormLine("12", Descr[11], 0m),
            new FormLine("13", Descr[12], 0m),
            new FormLine("13a", Descr[13], 0m),
            new FormLine("13b", Descr[14], 0m),
            new FormLine("13c", Descr[15], 0m),
            new FormLine("13d", Descr[16], 0m),
            new FormLine("13e", Descr[17], 0m),
            new FormLine("13f", Descr[18], 0m),
            new FormLine("13g", Descr[19], 0m),
            new FormLine("13h", Descr[20], 0m),
            new FormLine("13i", Descr[21], 0m),
            new FormLine("13j", Descr[22], 0m),
            new FormLine("13k", Descr[23], 0m),
            new FormLine("13l", Descr[24], 0m),
            new FormLine("14", Descr[25], 0m),
            new FormLine("15", Descr[26], 0m),
            new FormLine("16", Descr[27], 0m),
            new FormLine("17", Descr[28], 0m),
            new FormLine("18", Descr[29], 0m),
            new FormLine("19", Descr[30], 0m),
            new FormLine("20", Descr[31], 0m),
            new FormLine("21", Descr[32], 0m),
            new FormLine("22", Descr[33], 0m),
            new FormLine("23", Descr[34], 0m),
            new FormLine("24", Descr[35], 0m),
            new FormLine("25", Descr[36], 0m),
            new FormLine("26", Descr[37], 0m),
        };
        /// <summary>
        /// Passes the form id and the year 2019 to the base as literals. The id repeats the value
        /// of FormId, so renaming one leaves the other unchanged.
        /// </summary>
        public SchedP540() : base("SchedP540", 2019) { }
        /// <summary>
        /// Returns the field itself rather than a copy. Writes made through Lines are therefore
        /// seen by the lineNN properties, and the other way round.
        /// </summary>
        public override FormLine[] Lines {
            get { return mLines; }
        }
        public override String Name {
            get { return FormName; }
        }
        public override String Type {
            get { return FormType; }
        }
        public override String Id {
            get { return FormId; }
        }
        /// <summary>
        /// These four getters are not overrides, so a call made through a CTaxForm-typed reference
        /// does not dispatch to them.
        /// </summary>
        public String Parent {
            get { return FormParent; }
        }
        public String Description {
            get { return FormDescr; }
        }
        public String Number {
            get { return FormNumber; }
        }
        public String Order {
            get { return CollationOrder; }
        }

        /// <summary>
        /// Each lineNN property passes straight through to one FormLine. The getter casts its Value
        /// to decimal, and the setter stores the decimal unchanged, with no rounding, sign check or
        /// limit. Neither accessor touches any other line.
        /// </summary>
        public decimal line1 { 
            get {
                return (decimal)mLines[L1].Value;
            }
            set {
    			mLines[L1].Value = value;
	        }
        }
        public decimal line2 { 
            get {
                return (decimal)mLines[L2].Value;
            }
            set {
    			mLines[L2].Value = value;
	        }
        }
        public decimal line3 { 
            get {
                return (decimal)mLines[L3].Value;
            }
            set {
    			mLines[L3].Value = value;
	        }
        }
        public decimal line4 { 
            get {
                return (decimal)mLines[L4].Value;
            }
            set {
    			mLines[L4].Value = value;
	        }
        }
        public decimal line5 { 
            get {
                return (decimal)mLines[L5].Value;
            }
            set {
    			mLines[L5].Value = value;
	        }
        }
        public decimal line6 { 
            get {
                return (decimal)mLines[L6].Value;
            }
            set {
    			mLines[L6].Value = value;
	        }
        }
        public decimal line7 { 
            get {
                return (decimal)mLines[L7].Value;
            }
            set {
    			mLines[L7].Value = value;
	        }
        }
        public decimal line8 { 
            get {
                return (decimal)mLines[L8].Value;
            }
            set {
    			mLines[L8].Value = value;
	        }
        }
        public decimal line9 { 
            get {
                return (decimal)mLines[L9].Value;
            }
            set {
    			mLines[L9].Value = value;
	        }
        }
        public decimal line10 { 
            get {
                return (decimal)mLines[L10].Value;
            }
            set {
    			mLines[L10].Value = value;
	        }
        }
        public decimal line11 { 
            get {
                return (decimal)mLines[L11].Value;
            }
            set {
    			mLines[L11].Value = value;
	        }
        }
        public decimal line12 { 
            get {
                return (decimal)mLines[L12].Value;
            }
            set {
    			mLines[L12].Value = value;
	        }
        }
        public decimal line13 { 
            get {
                return (decimal)mLines[L13].Value;
            }
            set {
    			mLines[L13].Value = value;
	        }
        }
        /// <summary>
        /// The sub-item properties 13a through 13l follow the same pass-through pattern, each
        /// backed by its own entry at indices 13 to 24.
        /// </summary>
        public decimal line13a { 
            get {
                return (decimal)mLines[L13a].Value;
            }
            set {
    			mLines[L13a].Value = value;
	        }
        }
        public decimal line13b { 
            get {
                return (decimal)mLines[L13b].Value;
            }
            set {
    			mLines[L13b].Value = value;
	        }
        }
        public decimal line13c { 
            get {
                return (decimal)mLines[L13c].Value;
            }
            set {
    			mLines[L13c].Value = value;
	        }
        }
        public decimal line13d { 
            get {
                return (decimal)mLines[L13d].Value;
            }
            set {
    			mLines[L13d].Value = value;
	        }
        }
        public decimal line13e { 
            get {
                return (decimal)mLines[L13e].Value;
            }
            set {
    			mLines[L13e].Value = value;
	        }
        }
        public decimal line13f { 
            get {
                return (decimal)mLines[L13f].Value;
            }
            set {
    			mLines[L13f].Value = value;
	        }
        }
        public decimal line13g { 
            get {
                return (decimal)mLines[L13g].Value;
            }
            set {
    			mLines[L13g].Value = value;
	        }
        }
        public decimal line13h { 
            get {
                return (decimal)mLines[L13h].Value;
            }
            set {
    			mLines[L13h].Value = value;
	        }
        }
        public decimal line13i { 
            get {
                return (decimal)mLines[L13i].Value;
            }
            set {
    			mLines[L13i].Value = value;
	        }
        }
        public decimal line13j { 
            get {
                return (decimal)mLines[L13j].Value;
            }
            set {
    			mLines[L13j].Value = value;
	        }
        }
        public decimal line13k { 
            get {
                return (decimal)mLines[L13k].Value;
            }
            set {
    			mLines[L13k].Value = value;
	        }
        }
        public decimal line13l { 
            get {
                return (decimal)mLines[L13l].Value;
            }
            set {
    			mLines[L13l].Value = value;
	        }
        }
        public decimal line14 { 
            get {
                return (decimal)mLines[L14].Value;
            }
            set {
    			mLines[L14].Value = value;
	        }
        }
        public decimal line15 { 
            get {
                return (decimal)mLines[L15].Value;
            }
            set {
    			mLines[L15].Value = value;
	        }
        }
        public decimal line16 { 
            get {
                return (decimal)mLines[L16].Value;
            }
            set {
    			mLines[L16].Value = value;
	        }
        }
        public decimal line17 { 
            get {
                return (decimal)mLines[L17].Value;
            }
            set {
    			mLines[L17].Value = value;
	        }
        }
        public decimal line18 { 
            get {
                return (decimal)mLines[L18].Value;
            }
            set {
    			mLines[L18].Value = value;
	        }
        }
        public decimal line19 { 
            get {
                return (decimal)mLines[L19].Value;
            }
            set {
    			mLines[L19].Value = value;
	        }
        }
        public decimal line20 { 
            get {
                return (decimal)mLines[L20].Value;
            }
            set {
    			mLines[L20].Value = value;
	        }
        }
        public decimal line21 { 
            get {
                return (decimal)mLines[L21].Value;
            }
            set {
    			mLines[L21].Value = value;
	        }
        }
        public decimal line22 { 
            get {
                return (decimal)mLines[L22].Value;
            }
            set {
    			mLines[L22].Value = value;
	        }
        }
        public decimal line23 { 
            get {
                return (decimal)mLines[L23].Value;
            }
            set {
    			mLines[L23].Value = value;
	        }
        }
        public decimal line24 { 
            get {
                return (decimal)mLines[L24].Value;
            }
            set {
    			mLines[L24].Value = value;
	        }
        }
        public decimal line25 { 
            get {
                return (decimal)mLines[L25].Value;
            }
            set {
    			mLines[L25].Value = value;
	        }
        }
        /// <summary>
        /// Last entry, at index 37. Adding a line after it means extending Descr, mLines, the index
        /// constants and LineCount together.
        /// </summary>
        public decimal line26 { 
            get {
                return (decimal)mLines[L26].Value;
            }
            set {
    			mLines[L26].Value = value;
	        }
        }
    }
}

/*
 * Holds the 2016 California Schedule CA (540) as a fixed table of 95 form lines, each with a
 * label, a description text and a value. UInt16 constants give each line's position. The static
 * Descr array holds the text at that same position. The per-instance mLines array pairs each label
 * with its text and a starting value. The lineXX properties read and write the Value of one mLines
 * entry through its constant, and Lines hands out that same array, so both routes see one shared
 * state. No arithmetic happens in this class: totals such as 22A or 37A hold only what a caller
 * stores.
 */
using System;

using LitJson;


namespace west.tax.state.ca.y2016
{
    /// <summary>
    /// Marked serializable so the per-instance mLines table travels with the object; the metadata
    /// strings, index constants and Descr array are static and belong to the class, not to any one
    /// instance.
    /// </summary>
    [Serializable]
    public class SchedCa540 : CTaxForm
    {
        public SchedCa540() : base("SchedCa540", 2016) { }

        //Fields
        public static readonly String FormId = "SchedCa540";
        /// <summary>
        /// Type returns this value unchanged; editing any of these static strings changes what
        /// every instance reports.
        /// </summary>
        public static readonly String FormType = "schedule";
        /// <summary>
        /// Returned by the Name override.
        /// </summary>
        public static readonly String FormName = "California Adjustments - Residents";
        /// <summary>
        /// Returned by Number; together with FormParent it is how this schedule identifies itself
        /// to code outside the class.
        /// </summary>
        public static readonly String FormNumber = "CA";
        public static readonly String FormDescr = "";
        /// <summary>
        /// Returned by Parent; it links the schedule to Form 540 by id text only, with no reference
        /// to an object.
        /// </summary>
        public static readonly String FormParent = "540";
        /// <summary>
        /// Kept as a string and returned by Order; if callers sort on it as text, ordinal order
        /// puts "31" before "4".
        /// </summary>
        public static readonly String CollationOrder = "31";
        /// <summary>
        /// Must equal the count of index constants, Descr entries and mLines entries. All three run
        /// from 0 to 94, giving 95. It is a literal, not read from an array length, so adding or
        /// removing a line means changing it by hand.
        /// </summary>
        public const int LineCount = 95;

        /// <summary>
        /// Each constant is the position of one line in both Descr and mLines, and property lineXX
        /// reads mLines[LXX]. These are static readonly fields, not const, so each use reads the
        /// field at run time. Inserting a line in the middle means renumbering every constant after
        /// it, plus Descr and mLines, in step.
        /// </summary>
        public static readonly UInt16 L7A = 0;
        public static readonly UInt16 L7B = 1;
        public static readonly UInt16 L7C = 2;
        public static readonly UInt16 L8A = 3;
        public static readonly UInt16 L8B = 4;
        public static readonly UInt16 L8C = 5;
        /// <summary>
        /// L9b is 6 and comes ahead of L9aA through L9aC (7 to 9). Positions follow the array
        /// order, not the alphabetical or printed order of the names, so locate a line by its
        /// constant, never by counting.
        /// </summary>
        public static readonly UInt16 L9b = 6;
        public static readonly UInt16 L9aA = 7;
        public static readonly UInt16 L9aB = 8;
        public static readonly UInt16 L9aC = 9;
        public static readonly UInt16 L10A = 10;
        public static readonly UInt16 L10B = 11;
        public static readonly UInt16 L11A = 12;
        public static readonly UInt16 L11C = 13;
        public static readonly UInt16 L12A = 14;
        public static readonly UInt16 L12B = 15;
        public static readonly UInt16 L12C = 16;
        public static readonly UInt16 L13A = 17;
        public static readonly UInt16 L13B = 18;
        public static readonly UInt16 L13C = 19;
        public static readonly UInt16 L14A = 20;
        public static readonly UInt16 L14B = 21;
        public static readonly UInt16 L14C = 22;
        public static readonly UInt16 L15a = 23;
        public static readonly UInt16 L15bA = 24;
        public static readonly UInt16 L15bB = 25;
        public static readonly UInt16 L15bC = 26;
        public static readonly UInt16 L16a = 27;
        public static readonly UInt16 L16bA = 28;
        public static readonly UInt16 L16bB = 29;
        public static readonly UInt16 L16bC = 30;
        public static readonly UInt16 L17A = 31;
        public static readonly UInt16 L17B = 32;
        public static readonly UInt16 L17C = 33;
        public static readonly UInt16 L18A = 34;
        public static readonly UInt16 L18B = 35;
        public static readonly UInt16 L18C = 36;
        public static readonly UInt16 L19A = 37;
        public static readonly UInt16 L19B = 38;
        public static readonly UInt16 L20a = 39;
        public static readonly UInt16 L20bA = 40;
        public static readonly UInt16 L20bB = 41;
        public static readonly UInt16 L21A = 42;
        public static readonly UInt16 L21eB = 43;
        public static readonly UInt16 L21fB = 44;
        public static readonly UInt16 L21aB = 45;
        public static readonly UInt16 L21aC = 46;
        public static readonly UInt16 L21bB = 47;
        public static readonly UInt16 L21bC = 48;
        public static readonly UInt16 L21cB = 49;
        public static readonly UInt16 L21cC = 50;
        public static readonly UInt16 L21dB = 51;
        public static readonly UInt16 L21dC = 52;
        public static readonly UInt16 L21eC = 53;
        public static readonly UInt16 L21fC = 54;
        public static readonly UInt16 L22A = 55;
        public static readonly UInt16 L22B = 56;
        public static readonly UInt16 L22C = 57;
        public static readonly UInt16 L23A = 58;
        public static readonly UInt16 L23B = 59;
        public static readonly UInt16 L24A = 60;
        public static readonly UInt16 L24B = 61;
        public static readonly UInt16 L24C = 62;
        public static readonly UInt16 L25A = 63;
        public static readonly UInt16 L25B = 64;
        public static readonly UInt16 L26A = 65;
        public static readonly UInt16 L27A = 66;
        public static readonly UInt16 L27B = 67;
        public static readonly UInt16 L28A = 68;
        public static readonly UInt16 L29A = 69;
        public static readonly UInt16 L30A = 70;
        /// <summary>
        /// L31a (71) and L31b (72) come before L31aA and L31aC (73, 74). 72 is the only index whose
        /// entry starts with a string instead of a decimal.
        /// </summary>
        public static readonly UInt16 L31a = 71;
        public static readonly UInt16 L31b = 72;
        public static readonly UInt16 L31aA = 73;
        public static readonly UInt16 L31aC = 74;
        public static readonly UInt16 L32A = 75;
        public static readonly UInt16 L33A = 76;
        public static readonly UInt16 L33C = 77;
        public static readonly UInt16 L34A = 78;
        public static readonly UInt16 L34B = 79;
        public static readonly UInt16 L35A = 80;
        public static readonly UInt16 L35B = 81;
        public static readonly UInt16 L36A = 82;
        public static readonly UInt16 L36B = 83;
        public static readonly UInt16 L36C = 84;
        public static readonly UInt16 L37A = 85;
        public static readonly UInt16 L37B = 86;
        public static readonly UInt16 L37C = 87;
        public static readonly UInt16 L38 = 88;
        public static readonly UInt16 L39 = 89;
        public static readonly UInt16 L40 = 90;
        public static readonly UInt16 L41 = 91;
        public static readonly UInt16 L42 = 92;
        public static readonly UInt16 L43 = 93;
        /// <summary>
        /// The last index; LineCount of 95 is L44 + 1.
        /// </summary>
        public static readonly UInt16 L44 = 94;

        public static string[] Descr = new string[] {
			/* L7A*/ "Wages, salaries, tips, etc. See instructions before making an entry in column B or C",
			/* L7B*/ " ",
			/* L7C*/ " ",
			/* L8A*/ "Taxable interest income",
			/* L8B*/ " ",
			/* L8C*/ " ",
			/* L9b*/ "Ordinary dividends. See instructions.",
			/* L9aA*/ " ",
			/* L9aB*/ " ",
			/* L9aC*/ " ",
			/* L10A*/ "Taxable refunds, credits, offsets of state and local income taxes",
			/* L10B*/ " ",
			/* L11A*/ "Alimony received",
			/* L11C*/ " ",
			/* L12A*/ "Business income or (loss)",
			/* L12B*/ " ",
			/* L12C*/ " ",
			/* L13A*/ "Capital gain or (loss). See instructions",
			/* L13B*/ " ",
			/* L13C*/ " ",
			/* L14A*/ "Other gains or (losses)",
			/* L14B*/ " ",
			/* L14C*/ " ",
			/* L15a*/ "Total IRA distributions. See instructions.",
			/* L15bA*/ " ",
			/* L15bB*/ " ",
			/* L15bC*/ " ",
			/* L16a*/ "Pensions and annuities. See instructions",
			/* L16bA*/ " ",
			/* L16bB*/ " ",
			/* L16bC*/ " ",
			/* L17A*/ "Rental real estate, royalties, partnerships, S corporations, trusts, etc.",
			/* L17B*/ " ",
			/* L17C*/ " ",
			/* L18A*/ "Farm income or (loss)",
			/* L18B*/ " ",
			/* L18C*/ " ",
			/* L19A*/ "Unemployment compensation",
			/* L19B*/ " ",
			/* L20a*/ "Social security benefits",
			/* L20bA*/ " ",
			/* L20bB*/ " ",
			/* L21A*/ "Other income",
			/* L21eB*/ "NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809",
			/* L21fB*/ "Other (describe)",
			/* L21aB*/ " ",
			/* L21aC*/ " ",
			/* L21bB*/ " ",
			/* L21bC*/ " ",
			/* L21cB*/ " ",
			/* L21cC*/ " ",
			/* L21dB*/ " ",
			/* L21dC*/ " ",
			/* L21eC*/ " ",
			/* L21fC*/ " ",
			/* L22A*/ "Total. Combine line 7 through line 21 in column A...",
			/* L22B*/ " ",
			/* L22C*/ " ",
			/* L23A*/ "Educator expenses",
			/* L23B*/ " ",
			/* L24A*/ "Certain business expenses of reservists, performing artists, and fee-basis government officials",
			/* L24B*/ " ",
			/* L24C*/ " ",
			/* L25A*/ "Health savings account deduction",
			/* L25B*/ " ",
			/* L26A*/ "Moving expenses",
			/* L27A*/ "Deductible part of self-employment tax",
			/* L27B*/ " ",
			/* L28A*/ "Self-employed SEP, SIMPLE, and qualified plans",
			/* L29A*/ "Self-employed health insurance deduction",
			/* L30A*/ "Penalty on early withdrawal of savings",
			/* L31a*/ "Alimony paid. ",
			/* L31b*/ "Recipient's SSN ______-____-______   Last name ___________________",
			/* L31aA*/ " ",
			/* L31aC*/ " ",
			/* L32A*/ "IRA deduction",
			/* L33A*/ "Student loan interest deduction",
			/* L33C*/ " ",
			/* L34A*/ "Tuition and fees",
			/* L34B*/ " ",
			/* L35A*/ "Domestic production activities deduction",
			/* L35B*/ " ",
			/* L36A*/ "Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions",
			/* L36B*/ " ",
			/* L36C*/ " ",
			/* L37A*/ "Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions",
			/* L37B*/ " ",
			/* L37C*/ " ",
			/* L38*/ "Federal itemized deductions. Enter the amount from federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28",
			/* L39*/ "Enter total of federal Schedule A (Form 1040), line 5 ...",
			/* L40*/ "Subtract line 39 from line 38",
			/* L41*/ "Other adjustments including California lottery losses. See instructions. Specify_____",
			/* L42*/ "Combine line 40 and line 41",
			/* L43*/ "Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?...",
			/* L44*/ "Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18"};
		
	    

        //Attributes
        public String Parent {
            // Returns the static FormParent. Parent, Description, Number and Order are not
            // declared override, so calls through a CTaxForm reference do not reach them by
            // virtual dispatch.
            get {
                return FormParent;
            }
        }

        /// <summary>
        /// Returns FormDescr as it is; no other text is assembled here.
        /// </summary>
        public String Description {
            get {
                return FormDescr;
            }
        }
        /// <summary>
        /// Returns FormNumber unchanged.
        /// </summary>
        public String Number {
            get {
                return FormNumber;
            }
        }

        /// <summary>
        /// Returns the CollationOrder string, not a number, so any ordering done with it is up to
        /// the caller.
        /// </summary>
        public String Order {
            get {
                return CollationOrder;
            }
        }
        
        /// <summary>
        /// Returns the instance's own array, not a copy. Writing Lines[SchedCa540.L8A].Value has
        /// the same effect as setting line8A. Replacing an element of the returned array also
        /// replaces the line the properties read.
        /// </summary>
        public override FormLine[] Lines { 
            get {
                return this.mLines; 
            }
        }

        /// <summary>
        /// Overrides the base member with the static FormName, so every instance reports the same
        /// name.
        /// </summary>
        public override String Name { 
            get {
                return FormName;
            }
        }
        
        /// <summary>
        /// Overrides the base member with the static FormType.
        /// </summary>
        public override String Type { 
            get {
                return FormType;
            }
        }
        
        /// <summary>
        /// Overrides the base member with FormId, the same text the constructor passes to CTaxForm.
        /// </summary>
        public override String Id { 
            get {
                return FormId;
            }
        }

        /// <summary>
        /// Entry i is built from a label, Descr[i] and a starting value. The label is the
        /// constant's name without its leading L: index 43 gets "21eB" with Descr[43]. The starting
        /// value is a decimal zero except at 72 (31b), which starts as an empty string. Because
        /// this is an instance field initializer, each SchedCa540 builds fresh FormLine objects,
        /// and no two instances share line values.
        /// </summary>
        private FormLine[] mLines = {
			new FormLine("7A", Descr[0], (decimal)0),
			new FormLine("7B", Descr[1], (decimal)0),
			new FormLine("7C", Descr[2], (decimal)0),
			new FormLine("8A", Descr[3], (decimal)0),
			new FormLine("8B", Descr[4], (decimal)0),
			new FormLine("8C", Descr[5], (decimal)0),
			new FormLine("9b", Descr[6], (decimal)0),
			new FormLine("9aA", Descr[7], (decimal)0),
			new FormLine("9aB", Descr[8], (decimal)0),
			new FormLine("9aC", Descr[9], (decimal)0),
			new FormLine("10A", Descr[10], (decimal)0),
			new FormLine("10B", Descr[11], (decimal)0),
			new FormLine("11A", Descr[12], (decimal)0),
			new FormLine("11C", Descr[13], (decimal)0),
			new FormLine("12A", Descr[14], (decimal)0),
			new FormLine("12B", Descr[15], (decimal)0),
			new FormLine("12C", Descr[16], (decimal)0),
			new FormLine("13A", Descr[17], (decimal)0),
			new FormLine("13B", Descr[18], (decimal)0),
			new FormLine("13C", Descr[19], (decimal)0),
			new FormLine("14A", Descr[20], (decimal)0),
			new FormLine("14B", Descr[21], (decimal)0),
			new FormLine("14C", Descr[22], (decimal)0),
			new FormLine("15a", Descr[23], (decimal)0),
			new FormLine("15bA", Descr[24], (decimal)0),
			new FormLine("15bB", Descr[25], (decimal)0),
			new FormLine("15bC", Descr[26], (decimal)0),
			new FormLine("16a", Descr[27], (decimal)0),
			new FormLine("16bA", Descr[28], (decimal)0),
			new FormLine("16bB", Descr[29], (decimal)0),
			new FormLine("16bC", Descr[30], (decimal)0),
			new FormLine("17A", Descr[31], (decimal)0),
			new FormLine("17B", Descr[32], (decimal)0),
			new FormLine("17C", Descr[33], (decimal)0),
			new FormLine("18A", Descr[34], (decimal)0),
			new FormLine("18B", Descr[35], (decimal)0),
			new FormLine("18C", Descr[36], (decimal)0),
			new FormLine("19A", Descr[37], (decimal)0),
			new FormLine("19B", Descr[38], (decimal)0),
			new FormLine("20a", Descr[39], (decimal)0),
			new FormLine("20bA", Descr[40], (decimal)0),
			new FormLine("20bB", Descr[41], (decimal)0),
			new FormLine("21A", Descr[42], (decimal)0),
			new FormLine("21eB", Descr[43], (decimal)0),
			new FormLine("21fB", Descr[44], (decimal)0),
			new FormLine("21aB", Descr[45], (decimal)0),
			new FormLine("21aC", Descr[46], (decimal)0),
			new FormLine("21bB", Descr[47], (decimal)0),
			new FormLine("21bC", Descr[48], (decimal)0),
			new FormLine("21cB", Descr[49], (decimal)0),
			new FormLine("21cC", Descr[50], (decimal)0),
			new FormLine("21dB", Descr[51], (decimal)0),
			new FormLine("21dC", Descr[52], (decimal)0),
			new FormLine("21eC", Descr[53], (decimal)0),
			new FormLine("21fC", Descr[54], (decimal)0),
			new FormLine("22A", Descr[55], (decimal)0),
			new FormLine("22B", Descr[56], (decimal)0),
			new FormLine("22C", Descr[57], (decimal)0),
			new FormLine("23A", Descr[58], (decimal)0),
			new FormLine("23B", Descr[59], (decimal)0),
			new FormLine("24A", Descr[60], (decimal)0),
			new FormLine("24B", Descr[61], (decimal)0),
			new FormLine("24C", Descr[62], (decimal)0),
			new FormLine("25A", Descr[63], (decimal)0),
			new FormLine("25B", Descr[64], (decimal)0),
			new FormLine("26A", Descr[65], (decimal)0),
			new FormLine("27A", Descr[66], (decimal)0),
			new FormLine("27B", Descr[67], (decimal)0),
			new FormLine("28A", Descr[68], (decimal)0),
			new FormLine("29A", Descr[69], (decimal)0),
			new FormLine("30A", Descr[70], (decimal)0),
			new FormLine("31a", Descr[71], (decimal)0),
			new FormLine("31b", Descr[72], ""),
			new FormLine("31aA", Descr[73], (decimal)0),
			new FormLine("31aC", Descr[74], (decimal)0),
			new FormLine("32A", Descr[75], (decimal)0),
			new FormLine("33A", Descr[76], (decimal)0),
			new FormLine("33C", Descr[77], (decimal)0),
			new FormLine("34A", Descr[78], (decimal)0),
			new FormLine("34B", Descr[79], (decimal)0),
			new FormLine("35A", Descr[80], (decimal)0),
			new FormLine("35B", Descr[81], (decimal)0),
			new FormLine("36A", Descr[82], (decimal)0),
			new FormLine("36B", Descr[83], (decimal)0),
			new FormLine("36C", Descr[84], (decimal)0),
			new FormLine("37A", Descr[85], (decimal)0),
			new FormLine("37B", Descr[86], (decimal)0),
			new FormLine("37C", Descr[87], (decimal)0),
			new FormLine("38", Descr[88], (decimal)0),
			new FormLine("39", Descr[89], (decimal)0),
			new FormLine("40", Descr[90], (decimal)0),
			new FormLine("41", Descr[91], (decimal)0),
			new FormLine("42", Descr[92], (decimal)0),
			new FormLine("43", Descr[93], (decimal)0),
			new FormLine("44", Descr[94], (decimal)0)};
        
        // Line Properties
        public decimal line7A {
            // Casts the entry's Value to decimal. This pattern is repeated by every numeric
            // property below, so each such entry is expected to keep holding a decimal.
            get {
                return (decimal)this.mLines[L7A].Value;
            }
            // Stores the decimal in the entry at L7A as given. No rounding or range check is
            // applied, so negatives, for losses, and any scale pass through unchanged.
            set {
                this.mLines[L7A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line7B {
            get {
                return (decimal)this.mLines[L7B].Value;
            }
            set{
                this.mLines[L7B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line7C {
            get {
                return (decimal)this.mLines[L7C].Value;
            }
            set{
                this.mLines[L7C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line8A {
            get {
                return (decimal)this.mLines[L8A].Value;
            }
            set {
                this.mLines[L8A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line8B {
            get {
                return (decimal)this.mLines[L8B].Value;
            }
            set{
                this.mLines[L8B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line8C {
            get {
                return (decimal)this.mLines[L8C].Value;
            }
            set{
                this.mLines[L8C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line9b {
            get {
                return (decimal)this.mLines[L9b].Value;
            }
            set{
                this.mLines[L9b].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line9aA {
            get {
                return (decimal)this.mLines[L9aA].Value;
            }
            set {
                this.mLines[L9aA].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line9aB {
            get {
                return (decimal)this.mLines[L9aB].Value;
            }
            set{
                this.mLines[L9aB].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line9aC {
            get {
                return (decimal)this.mLines[L9aC].Value;
            }
            set{
                this.mLines[L9aC].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line10A {
            get {
                return (decimal)this.mLines[L10A].Value;
            }
            set {
                this.mLines[L10A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line10B {
            get {
                return (decimal)this.mLines[L10B].Value;
            }
            set{
                this.mLines[L10B].Value = (decimal)value;
                return;
            }
        }

        public decimal line11A {
            get {
                return (decimal)this.mLines[L11A].Value;
            }
            set {
                this.mLines[L11A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line11C {
            get {
                return (decimal)this.mLines[L11C].Value;
            }
            set{
                this.mLines[L11C].Value = (decimal)value;
                return;
            }
        }

        public decimal line12A {
            get {
                return (decimal)this.mLines[L12A].Value;
            }
            set {
                this.mLines[L12A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line12B {
            get {
                return (decimal)this.mLines[L12B].Value;
            }
            set{
                this.mLines[L12B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line12C {
            get {
                return (decimal)this.mLines[L12C].Value;
            }
            set{
                this.mLines[L12C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line13A {
            get {
                return (decimal)this.mLines[L13A].Value;
            }
            set {
                this.mLines[L13A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line13B {
            get {
                return (decimal)this.mLines[L13B].Value;
            }
            set{
                this.mLines[L13B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line13C {
            get {
                return (decimal)this.mLines[L13C].Value;
            }
            set{
                this.mLines[L13C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line14A {
            get {
                return (decimal)this.mLines[L14A].Value;
            }
            set {
                this.mLines[L14A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line14B {
            get {
                return (decimal)this.mLines[L14B].Value;
            }
            set{
                this.mLines[L14B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line14C {
            get {
                return (decimal)this.mLines[L14C].Value;
            }
            set{
                this.mLines[L14C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line15a {
            get {
                return (decimal)this.mLines[L15a].Value;
            }
            set {
                this.mLines[L15a].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line15bA {
            get {
                return (decimal)this.mLines[L15bA].Value;
            }
            set{
                this.mLines[L15bA].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line15bB {
            get {
                return (decimal)this.mLines[L15bB].Value;
            }
            set{
                this.mLines[L15bB].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line15bC {
            get {
                return (decimal)this.mLines[L15bC].Value;
            }
            set{
                this.mLines[L15bC].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line16a {
            get {
                return (decimal)this.mLines[L16a].Value;
            }
            set {
                this.mLines[L16a].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line16bA {
            get {
                return (decimal)this.mLines[L16bA].Value;
            }
            set{
                this.mLines[L16bA].Value = (decimal)value;
                return;
            }
        }

        public decimal line16bB {
            get {
                return (decimal)this.mLines[L16bB].Value;
            }
            set{
                this.mLines[L16bB].Value = (decimal)value;
                return;
            }
        }

        public decimal line16bC {
            get {
                return (decimal)this.mLines[L16bC].Value;
            }
            set{
                this.mLines[L16bC].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line17A {
            get {
                return (decimal)this.mLines[L17A].Value;
            }
            set {
                this.mLines[L17A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line17B {
            get {
                return (decimal)this.mLines[L17B].Value;
            }
            set{
                this.mLines[L17B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line17C {
            get {
                return (decimal)this.mLines[L17C].Value;
            }
            set{
                this.mLines[L17C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line18A {
            get {
                return (decimal)this.mLines[L18A].Value;
            }
            set {
                this.mLines[L18A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line18B {
            get {
                return (decimal)this.mLines[L18B].Value;
            }
            set{
                this.mLines[L18B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line18C {
            get {
                return (decimal)this.mLines[L18C].Value;
            }
            set{
                this.mLines[L18C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line19A {
            get {
                return (decimal)this.mLines[L19A].Value;
            }
            set {
                this.mLines[L19A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line19B {
            get {
                return (decimal)this.mLines[L19B].Value;
            }
            set{
                this.mLines[L19B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line20a {
            get {
                return (decimal)this.mLines[L20a].Value;
            }
            set {
                this.mLines[L20a].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line20bA {
            get {
                return (decimal)this.mLines[L20bA].Value;
            }
            set{
                this.mLines[L20bA].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line20bB {
            get {
                return (decimal)this.mLines[L20bB].Value;
            }
            set{
                this.mLines[L20bB].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line21A {
            get {
                return (decimal)this.mLines[L21A].Value;
            }
            set {
                this.mLines[L21A].Value = (decimal)value;
                return;
            }
        }

        /// <summary>
        /// Reads index 43, labelled "21eB". It is one of only two column B entries with their own
        /// wording, in this case the NOL text in Descr[43].
        /// </summary>
        public decimal line21eB {
            get {
                return (decimal)this.mLines[L21eB].Value;
            }
            set{
                this.mLines[L21eB].Value = (decimal)value;
                return;
            }
        }

        /// <summary>
        /// Reads index 44, labelled "21fB", whose description is the "Other (describe)" text; the
        /// described words themselves are not stored, because this entry holds a decimal.
        /// </summary>
        public decimal line21fB {
            get {
                return (decimal)this.mLines[L21fB].Value;
            }
            set{
                this.mLines[L21fB].Value = (decimal)value;
                return;
            }
        }

        /// <summary>
        /// Reads index 45, labelled "21aB". Although "a" comes before "e", this entry is two
        /// positions after 21eB in the table.
        /// </summary>
        public decimal line21aB {
            get {
                return (decimal)this.mLines[L21aB].Value;
            }
            set{
                this.mLines[L21aB].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line21aC {
            get {
                return (decimal)this.mLines[L21aC].Value;
            }
            set{
                this.mLines[L21aC].Value = (decimal)value;
                return;
            }
        }

        public decimal line21bB {
            get {
                return (decimal)this.mLines[L21bB].Value;
            }
            set{
                this.mLines[L21bB].Value = (decimal)value;
                return;
            }
        }

        public decimal line21bC {
            get {
                return (decimal)this.mLines[L21bC].Value;
            }
            set{
                this.mLines[L21bC].Value = (decimal)value;
                return;
            }
        }

        public decimal line21cB {
            get {
                return (decimal)this.mLines[L21cB].Value;
            }
            set{
                this.mLines[L21cB].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line21cC {
            get {
                return (decimal)this.mLines[L21cC].Value;
            }
            set{
                this.mLines[L21cC].Value = (decimal)value;
                return;
            }
        }

        public decimal line21dB {
            get {
                return (decimal)this.mLines[L21dB].Value;
            }
            set{
                this.mLines[L21dB].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line21dC {
            get {
                return (decimal)this.mLines[L21dC].Value;
            }
            set{
                this.mLines[L21dC].Value = (decimal)value;
                return;
            }
        }

        public decimal line21eC {
            get {
                return (decimal)this.mLines[L21eC].Value;
            }
            set{
                this.mLines[L21eC].Value = (decimal)value;
                return;
            }
        }

        public decimal line21fC {
            get {
                return (decimal)this.mLines[L21fC].Value;
            }
            set{
                this.mLines[L21fC].Value = (decimal)value;
                return;
            }
        }

        public decimal line22A {
            get {
                return (decimal)this.mLines[L22A].Value;
            }
            set {
                this.mLines[L22A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line22B {
            get {
                return (decimal)this.mLines[L22B].Value;
            }
            set{
                this.mLines[L22B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line22C {
            get {
                return (decimal)this.mLines[L22C].Value;
            }
            set{
                this.mLines[L22C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line23A {
            get {
                return (decimal)this.mLines[L23A].Value;
            }
            set {
                this.mLines[L23A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line23B {
            get {
                return (decimal)this.mLines[L23B].Value;
            }
            set{
                this.mLines[L23B].Value = (decimal)value;
                return;
            }
        }

        public decimal line24A {
            get {
                return (decimal)this.mLines[L24A].Value;
            }
            set {
                this.mLines[L24A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line24B {
            get {
                return (decimal)this.mLines[L24B].Value;
            }
            set{
                this.mLines[L24B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line24C {
            get {
                return (decimal)this.mLines[L24C].Value;
            }
            set{
                this.mLines[L24C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line25A {
            get {
                return (decimal)this.mLines[L25A].Value;
            }
            set {
                this.mLines[L25A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line25B {
            get {
                return (decimal)this.mLines[L25B].Value;
            }
            set{
                this.mLines[L25B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line26A {
            get {
                return (decimal)this.mLines[L26A].Value;
            }
            set {
                this.mLines[L26A].Value = (decimal)value;
                return;
            }
        }

        public decimal line27A {
            get {
                return (decimal)this.mLines[L27A].Value;
            }
            set {
                this.mLines[L27A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line27B {
            get {
                return (decimal)this.mLines[L27B].Value;
            }
            set{
                this.mLines[L27B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line28A {
            get {
                return (decimal)this.mLines[L28A].Value;
            }
            set {
                this.mLines[L28A].Value = (decimal)value;
                return;
            }
        }

        public decimal line29A {
            get {
                return (decimal)this.mLines[L29A].Value;
            }
            set {
                this.mLines[L29A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line30A {
            get {
                return (decimal)this.mLines[L30A].Value;
            }
            set {
                this.mLines[L30A].Value = (decimal)value;
                return;
            }
        }
        
        /// <summary>
        /// Reads index 71, labelled "31a", which carries the alimony wording; its numeric columns
        /// are the separate entries at 73 and 74.
        /// </summary>
        public decimal line31a {
            get {
                return (decimal)this.mLines[L31a].Value;
            }
            set {
                this.mLines[L31a].Value = (decimal)value;
                return;
            }
        }
        
        /// <summary>
        /// The only text-valued line. It reads and writes the entry at L31b as a String, and on a
        /// new instance it returns the empty string set in mLines. Its description is a fill-in
        /// pattern for the recipient's details, and the value is kept exactly as the caller
        /// supplies it.
        /// </summary>
        public String line31b {
            get {
                return (String)this.mLines[L31b].Value;
            }
            set {
                this.mLines[L31b].Value = (String)value;
                return;
            }
        }
        
        public decimal line31aA {
            get {
                return (decimal)this.mLines[L31aA].Value;
            }
            set{
                this.mLines[L31aA].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line31aC {
            get {
                return (decimal)this.mLines[L31aC].Value;
            }
            set{
                this.mLines[L31aC].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line32A {
            get {
                return (decimal)this.mLines[L32A].Value;
            }
            set {
                this.mLines[L32A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line33A {
            get {
                return (decimal)this.mLines[L33A].Value;
            }
            set {
                this.mLines[L33A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line33C {
            get {
                return (decimal)this.mLines[L33C].Value;
            }
            set{
                this.mLines[L33C].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line34A {
            get {
                return (decimal)this.mLines[L34A].Value;
            }
            set {
                this.mLines[L34A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line34B {
            get {
                return (decimal)this.mLines[L34B].Value;
            }
            set{
                this.mLines[L34B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line35A {
            get {
                return (decimal)this.mLines[L35A].Value;
            }
            set {
                this.mLines[L35A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line35B {
            get {
                return (decimal)this.mLines[L35B].Value;
            }
            set{
                this.mLines[L35B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line36A {
            get {
                return (decimal)this.mLines[L36A].Value;
            }
            set {
                this.mLines[L36A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line36B {
            get {
                return (decimal)this.mLines[L36B].Value;
            }
            set{
                this.mLines[L36B].Value = (decimal)value;
                return;
            }
        }

        public decimal line36C {
            get {
                return (decimal)this.mLines[L36C].Value;
            }
            set{
                this.mLines[L36C].Value = (decimal)value;
                return;
            }
        }

        public decimal line37A {
            get {
                return (decimal)this.mLines[L37A].Value;
            }
            set {
                this.mLines[L37A].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line37B {
            get {
                return (decimal)this.mLines[L37B].Value;
            }
            set{
                this.mLines[L37B].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line37C {
            get {
                return (decimal)this.mLines[L37C].Value;
            }
            set{
                this.mLines[L37C].Value = (decimal)value;
                return;
            }
        }
        
        /// <summary>
        /// Reads index 88, the first of the single-value lines; its text lists the federal Schedule
        /// A lines that feed it.
        /// </summary>
        public decimal line38 {
            get {
                return (decimal)this.mLines[L38].Value;
            }
            set {
                this.mLines[L38].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line39 {
            get {
                return (decimal)this.mLines[L39].Value;
            }
            set {
                this.mLines[L39].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line40 {
            get {
                return (decimal)this.mLines[L40].Value;
            }
            set {
                this.mLines[L40].Value = (decimal)value;
                return;
            }
        }

        /// <summary>
        /// Reads index 91. Its text has a blank for specifying the adjustment, but the entry holds
        /// only a decimal, so any wording goes elsewhere.
        /// </summary>
        public decimal line41 {
            get {
                return (decimal)this.mLines[L41].Value;
            }
            set {
                this.mLines[L41].Value = (decimal)value;
                return;
            }
        }
        
        public decimal line42 {
            get {
                return (decimal)this.mLines[L42].Value;
            }
            set {
                this.mLines[L42].Value = (decimal)value;
                return;
            }
        }
        
        /// <summary>
        /// Its description is a yes/no question about federal AGI, yet the entry is created as
        /// decimal zero and read as a decimal.
        /// </summary>
        public decimal line43 {
            get {
                return (decimal)this.mLines[L43].Value;
            }
            set {
                this.mLines[L43].Value = (decimal)value;
                return;
            }
        }

        public decimal line44 {
            get {
                return (decimal)this.mLines[L44].Value;
            }
            set {
                this.mLines[L44].Value = (decimal)value;
                return;
            }
        }
    }
}

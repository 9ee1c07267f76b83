/*
 * Holds one California resident adjustments schedule for tax year 2015 as an array of FormLine
 * entries, each created with a label, a description and a default value. A static description
 * table and a set of index constants drive the whole class: the same index picks a description
 * when the array is built and picks the array slot in every typed property. Callers can read and
 * write entries through the typed properties or through the array returned by Lines, and both
 * routes reach the same FormLine objects. Static metadata strings describe the form to the rest of
 * the program through the identity properties.
 */
using System;
using System.ComponentModel;


using LitJson;

namespace west.tax.state.ca.y2015
{
    /// <summary>
    /// Instances take part in .NET serialization, which also needs every object they reference,
    /// including the FormLine entries in mLines and the CTaxForm state, to be serializable.
    /// </summary>
    [Serializable]
    public class SchedCa540 : CTaxForm 
    {
        
        /// <summary>
        /// Taken from the class's own name, so renaming the class changes this identifier. It is
        /// also passed to the base constructor and returned by Id.
        /// </summary>
        public static readonly string FormId = typeof(SchedCa540).Name;
        /// <summary>
        /// These metadata strings are exposed through the instance properties further down:
        /// FormType through Type, FormName through Name, FormNumber through Number, FormDescr
        /// through Description, FormParent through Parent and CollationOrder through Order.
        /// </summary>
        public static readonly string FormType = "schedule";
        public static readonly string FormName = "California Adjustments - Residents";
        public static readonly string FormNumber = "CA";
        /// <summary>
        /// An empty string, so Description returns an empty string for this schedule.
        /// </summary>
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        /// <summary>
        /// Held as text rather than a number; Order hands it back unchanged.
        /// </summary>
        public static readonly string CollationOrder = "31";

        /// <summary>
        /// Passes the form identifier and the tax year 2015 to CTaxForm. In C#, instance field
        /// initializers run before the base constructor, so mLines is already filled when
        /// CTaxForm's constructor runs.
        /// </summary>
        public SchedCa540 () : base (FormId, 2015) 
        {
        }

        /// <summary>
        /// Fixes the size of Descr. Because the array creation states this size and also lists its
        /// elements, the compiler rejects the class unless exactly 95 descriptions are given.
        /// Adding or removing an entry therefore means changing this count, the index constants and
        /// mLines together.
        /// </summary>
        public const int LineCount = 95;

        
        /// <summary>
        /// Shared by every instance; position i is the description of the entry whose index
        /// constant equals i. Entries holding a single space are the extra column slots of a form
        /// line whose text sits on its first slot. For example, index 0 holds the wages text, while
        /// indexes 1 and 2, used by 7B and 7C, hold " ".
        /// </summary>
        public static string[] Descr = new
        string[LineCount] {"Wages, salaries, tips, etc. See instructions before making an entry in column B or C"
, " "
, " "
, "Taxable interest income"
, " "
, " "
, "Ordinary dividends. See instructions."
, " "
, " "
, " "
, "Taxable refunds, credits, offsets of state and local income taxes"
, " "
, "Alimony received"
, " "
, "Business income or (loss)"
, " "
, " "
, "Capital gain or (loss). See instructions"
, " "
, " "
, "Other gains or (losses)"
, " "
, " "
, "Total IRA distributions. See instructions."
, " "
, " "
, " "
, "Pensions and annuities. See instructions"
, " "
, " "
, " "
, "Rental real estate, royalties, partnerships, S corporations, trusts, etc."
, " "
, " "
, "Farm income or (loss)"
, " "
, " "
, "Unemployment compensation"
, " "
, "Social security benefits"
, " "
, " "
, "Other income"
, "NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809"
, "Other (describe)"
, " "
, " "
, " "
, " "
, " "
, " "
, " "
, " "
, " "
, " "
, "Total. Combine line 7 through line 21 in column A..."
, " "
, " "
, "Educator expenses"
, " "
, "Certain business expenses of reservists, performing artists, and fee-basis government officials"
, " "
, " "
, "Health savings account deduction"
, " "
, "Moving expenses"
, "Deductible part of self-employment tax"
, " "
, "Self-employed SEP, SIMPLE, and qualified plans"
, "Self-employed health insurance deduction"
, "Penalty on early withdrawal of savings"
, "Alimony paid. "
, "Recipient's SSN ______-____-______   Last name ___________________"
, " "
, " "
, "IRA deduction"
, "Student loan interest deduction"
, " "
, "Tuition and fees"
, " "
, "Domestic production activities deduction"
, " "
, "Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions"
, " "
, " "
, "Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions"
, " "
, " "
, "Federal itemized deductions. Enter the amount from federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28"
, "Enter total of federal Schedule A (Form 1040), line 5 ..."
, "Subtract line 39 from line 38"
, "Other adjustments including California lottery losses. See instructions. Specify_____"
, "Combine line 40 and line 41"
, "Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?..."
, "Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18" }
/// <summary>
/// The table ends at index 94, the description read for line44.
/// </summary>
;



        /// <summary>
        /// Each constant is an index shared by Descr and mLines, running from 0 to 94 with no gaps.
        /// The constants follow the array layout, not the numbering in their names: L9b is 6, ahead
        /// of L9aA at 7, and L21eB and L21fB sit at 43 and 44, ahead of L21aB at 45. A new entry
        /// must go in at the same position in the constants, Descr and mLines.
        /// </summary>
        public static readonly
        ushort L7A = 0
,        L7B = 1
,        L7C = 2
,        L8A = 3
,        L8B = 4
,        L8C = 5
,        L9b = 6
,        L9aA = 7
,        L9aB = 8
,        L9aC = 9
,        L10A = 10
,        L10B = 11
,        L11A = 12
,        L11C = 13
,        L12A = 14
,        L12B = 15
,        L12C = 16
,        L13A = 17
,        L13B = 18
,        L13C = 19
,        L14A = 20
,        L14B = 21
,        L14C = 22
,        L15a = 23
,        L15bA = 24
,        L15bB = 25
,        L15bC = 26
,        L16a = 27
,        L16bA = 28
,        L16bB = 29
,        L16bC = 30
,        L17A = 31
,        L17B = 32
,        L17C = 33
,        L18A = 34
,        L18B = 35
,        L18C = 36
,        L19A = 37
,        L19B = 38
,        L20a = 39
,        L20bA = 40
,        L20bB = 41
,        L21A = 42
,        L21eB = 43
,        L21fB = 44
,        L21aB = 45
,        L21aC = 46
,        L21bB = 47
,        L21bC = 48
,        L21cB = 49
,        L21cC = 50
,        L21dB = 51
,        L21dC = 52
,        L21eC = 53
,        L21fC = 54
,        L22A = 55
,        L22B = 56
,        L22C = 57
,        L23A = 58
,        L23B = 59
,        L24A = 60
,        L24B = 61
,        L24C = 62
,        L25A = 63
,        L25B = 64
,        L26A = 65
,        L27A = 66
,        L27B = 67
,        L28A = 68
,        L29A = 69
,        L30A = 70
,        L31a = 71
,        L31b = 72
,        L31aA = 73
,        L31aC = 74
,        L32A = 75
,        L33A = 76
,        L33C = 77
,        L34A = 78
,        L34B = 79
,        L35A = 80
,        L35B = 81
,        L36A = 82
,        L36B = 83
,        L36C = 84
,        L37A = 85
,        L37B = 86
,        L37C = 87
,        L38 = 88
,        L39 = 89
,        L40 = 90
,        L41 = 91
,        L42 = 92
,        L43 = 93
,        L44 = 94;


        /// <summary>
        /// Built separately for each instance, in the same order as the index constants, so
        /// mLines[k] is the entry whose constant is k. For example, L7A is 0, and the first element
        /// is labelled "7A" and carries Descr[0], the wages text. Every entry starts at 0.00M
        /// except 31b, which starts as an empty string; its description is Descr[72], the recipient
        /// SSN and last-name prompt.
        /// </summary>
        private FormLine[] mLines = new FormLine[]{
                                                      new FormLine ("7A", Descr[L7A], 0.00M),
new FormLine ("7B", Descr[L7B], 0.00M),
new FormLine ("7C", Descr[L7C], 0.00M),
new FormLine ("8A", Descr[L8A], 0.00M),
new FormLine ("8B", Descr[L8B], 0.00M),
new FormLine ("8C", Descr[L8C], 0.00M),
new FormLine ("9b", Descr[L9b], 0.00M),
new FormLine ("9aA", Descr[L9aA], 0.00M),
new FormLine ("9aB", Descr[L9aB], 0.00M),
new FormLine ("9aC", Descr[L9aC], 0.00M),
new FormLine ("10A", Descr[L10A], 0.00M),
new FormLine ("10B", Descr[L10B], 0.00M),
new FormLine ("11A", Descr[L11A], 0.00M),
new FormLine ("11C", Descr[L11C], 0.00M),
new FormLine ("12A", Descr[L12A], 0.00M),
new FormLine ("12B", Descr[L12B], 0.00M),
new FormLine ("12C", Descr[L12C], 0.00M),
new FormLine ("13A", Descr[L13A], 0.00M),
new FormLine ("13B", Descr[L13B], 0.00M),
new FormLine ("13C", Descr[L13C], 0.00M),
new FormLine ("14A", Descr[L14A], 0.00M),
new FormLine ("14B", Descr[L14B], 0.00M),
new FormLine ("14C", Descr[L14C], 0.00M),
new FormLine ("15a", Descr[L15a], 0.00M),
new FormLine ("15bA", Descr[L15bA], 0.00M),
new FormLine ("15bB", Descr[L15bB], 0.00M),
new FormLine ("15bC", Descr[L15bC], 0.00M),
new FormLine ("16a", Descr[L16a], 0.00M),
new FormLine ("16bA", Descr[L16bA], 0.00M),
new FormLine ("16bB", Descr[L16bB], 0.00M),
new FormLine ("16bC", Descr[L16bC], 0.00M),
new FormLine ("17A", Descr[L17A], 0.00M),
new FormLine ("17B", Descr[L17B], 0.00M),
new FormLine ("17C", Descr[L17C], 0.00M),
new FormLine ("18A", Descr[L18A], 0.00M),
new FormLine ("18B", Descr[L18B], 0.00M),
new FormLine ("18C", Descr[L18C], 0.00M),
new FormLine ("19A", Descr[L19A], 0.00M),
new FormLine ("19B", Descr[L19B], 0.00M),
new FormLine ("20a", Descr[L20a], 0.00M),
new FormLine ("20bA", Descr[L20bA], 0.00M),
new FormLine ("20bB", Descr[L20bB], 0.00M),
new FormLine ("21A", Descr[L21A], 0.00M),
new FormLine ("21eB", Descr[L21eB], 0.00M),
new FormLine ("21fB", Descr[L21fB], 0.00M),
new FormLine ("21aB", Descr[L21aB], 0.00M),
new FormLine ("21aC", Descr[L21aC], 0.00M),
new FormLine ("21bB", Descr[L21bB], 0.00M),
new FormLine ("21bC", Descr[L21bC], 0.00M),
new FormLine ("21cB", Descr[L21cB], 0.00M),
new FormLine ("21cC", Descr[L21cC], 0.00M),
new FormLine ("21dB", Descr[L21dB], 0.00M),
new FormLine ("21dC", Descr[L21dC], 0.00M),
new FormLine ("21eC", Descr[L21eC], 0.00M),
new FormLine ("21fC", Descr[L21fC], 0.00M),
new FormLine ("22A", Descr[L22A], 0.00M),
new FormLine ("22B", Descr[L22B], 0.00M),
new FormLine ("22C", Descr[L22C], 0.00M),
new FormLine ("23A", Descr[L23A], 0.00M),
new FormLine ("23B", Descr[L23B], 0.00M),
new FormLine ("24A", Descr[L24A], 0.00M),
new FormLine ("24B", Descr[L24B], 0.00M),
new FormLine ("24C", Descr[L24C], 0.00M),
new FormLine ("25A", Descr[L25A], 0.00M),
new FormLine ("25B", Descr[L25B], 0.00M),
new FormLine ("26A", Descr[L26A], 0.00M),
new FormLine ("27A", Descr[L27A], 0.00M),
new FormLine ("27B", Descr[L27B], 0.00M),
new FormLine ("28A", Descr[L28A], 0.00M),
new FormLine ("29A", Descr[L29A], 0.00M),
new FormLine ("30A", Descr[L30A], 0.00M),
new FormLine ("31a", Descr[L31a], 0.00M),
new FormLine ("31b", Descr[L31b], ""),
new FormLine ("31aA", Descr[L31aA], 0.00M),
new FormLine ("31aC", Descr[L31aC], 0.00M),
new FormLine ("32A", Descr[L32A], 0.00M),
new FormLine ("33A", Descr[L33A], 0.00M),
new FormLine ("33C", Descr[L33C], 0.00M),
new FormLine ("34A", Descr[L34A], 0.00M),
new FormLine ("34B", Descr[L34B], 0.00M),
new FormLine ("35A", Descr[L35A], 0.00M),
new FormLine ("35B", Descr[L35B], 0.00M),
new FormLine ("36A", Descr[L36A], 0.00M),
new FormLine ("36B", Descr[L36B], 0.00M),
new FormLine ("36C", Descr[L36C], 0.00M),
new FormLine ("37A", Descr[L37A], 0.00M),
new FormLine ("37B", Descr[L37B], 0.00M),
new FormLine ("37C", Descr[L37C], 0.00M),
new FormLine ("38", Descr[L38], 0.00M),
new FormLine ("39", Descr[L39], 0.00M),
new FormLine ("40", Descr[L40], 0.00M),
new FormLine ("41", Descr[L41], 0.00M),
new FormLine ("42", Descr[L42], 0.00M),
new FormLine ("43", Descr[L43], 0.00M),
new FormLine ("44", Descr[L44], 0.00M)
};
        
        /// <summary>
        /// Returns the array itself, not a copy. A caller that changes an element's Value through
        /// it changes what the typed properties below report, and the other way round.
        /// </summary>
        public override FormLine[] Lines {
            get {return mLines;}
        }
        
        /// <summary>
        /// Reports FormName to the base class.
        /// </summary>
        public override string Name {
            get {return FormName;}
        }
        
        /// <summary>
        /// Reports FormType, which is "schedule".
        /// </summary>
        public override string Type {
            get {return FormType;}
        }
        
        /// <summary>
        /// Reports FormId, the class name, which is the same value handed to the base constructor.
        /// </summary>
        public override string Id {
            get {return FormId;}
        }
        
        /// <summary>
        /// Declared without override, so this property and the three after it are reached only
        /// through a SchedCa540 reference, not through a CTaxForm one.
        /// </summary>
        public string Parent {
            get {return FormParent;}
        }
        
        /// <summary>
        /// Returns the empty FormDescr.
        /// </summary>
        public string Description {
            get {return FormDescr;}
        }
        
        public string Number {
            get {return FormNumber;}
        }
        
        /// <summary>
        /// Returns the text "31" from CollationOrder.
        /// </summary>
        public string Order {
            get {return CollationOrder;}
        }
        
        /// <summary>
        /// Each typed property below reads and writes the Value of one mLines slot, chosen by its
        /// index constant. The getter's cast expects a decimal, which matches the 0.00M default and
        /// anything written by the setter. For example, L7A is 0, so this reads and writes
        /// mLines[0], the entry labelled "7A".
        /// </summary>
        public decimal line7A {
            get {return (decimal) mLines[L7A].Value;}
            // Writes into the FormLine object held in the array, so the new amount is also visible
            // to anyone holding the array from Lines.
            set { mLines[L7A].Value = value;}
        }
        
        /// <summary>
        /// Uses index 1, whose description is a single space; the B and C column slots rely on the
        /// text on their A slot.
        /// </summary>
        public decimal line7B {
            get {return (decimal) mLines[L7B].Value;}
            set { mLines[L7B].Value = value;}
        }
        
        public decimal line7C {
            get {return (decimal) mLines[L7C].Value;}
            set { mLines[L7C].Value = value;}
        }
        
        public decimal line8A {
            get {return (decimal) mLines[L8A].Value;}
            set { mLines[L8A].Value = value;}
        }
        
        public decimal line8B {
            get {return (decimal) mLines[L8B].Value;}
            set { mLines[L8B].Value = value;}
        }
        
        public decimal line8C {
            get {return (decimal) mLines[L8C].Value;}
            set { mLines[L8C].Value = value;}
        }
        
        /// <summary>
        /// Maps to index 6, which holds the dividends description; the 9aA to 9aC slots follow at 7
        /// to 9.
        /// </summary>
        public decimal line9b {
            get {return (decimal) mLines[L9b].Value;}
            set { mLines[L9b].Value = value;}
        }
        
        public decimal line9aA {
            get {return (decimal) mLines[L9aA].Value;}
            set { mLines[L9aA].Value = value;}
        }
        
        public decimal line9aB {
            get {return (decimal) mLines[L9aB].Value;}
            set { mLines[L9aB].Value = value;}
        }
        
        public decimal line9aC {
            get {return (decimal) mLines[L9aC].Value;}
            set { mLines[L9aC].Value = value;}
        }
        
        public decimal line10A {
            get {return (decimal) mLines[L10A].Value;}
            set { mLines[L10A].Value = value;}
        }
        
        public decimal line10B {
            get {return (decimal) mLines[L10B].Value;}
            set { mLines[L10B].Value = value;}
        }
        
        public decimal line11A {
            get {return (decimal) mLines[L11A].Value;}
            set { mLines[L11A].Value = value;}
        }
        
        public decimal line11C {
            get {return (decimal) mLines[L11C].Value;}
            set { mLines[L11C].Value = value;}
        }
        
        public decimal line12A {
            get {return (decimal) mLines[L12A].Value;}
            set { mLines[L12A].Value = value;}
        }
        
        public decimal line12B {
            get {return (decimal) mLines[L12B].Value;}
            set { mLines[L12B].Value = value;}
        }
        
        public decimal line12C {
            get {return (decimal) mLines[L12C].Value;}
            set { mLines[L12C].Value = value;}
        }
        
        /// <summary>
        /// Index 17, the first of three slots carrying the capital gain text at position 17.
        /// </summary>
        public decimal line13A {
            get {return (decimal) mLines[L13A].Value;}
            set { mLines[L13A].Value = value;}
        }
        
        public decimal line13B {
            get {return (decimal) mLines[L13B].Value;}
            set { mLines[L13B].Value = value;}
        }
        
        public decimal line13C {
            get {return (decimal) mLines[L13C].Value;}
            set { mLines[L13C].Value = value;}
        }
        
        public decimal line14A {
            get {return (decimal) mLines[L14A].Value;}
            set { mLines[L14A].Value = value;}
        }
        
        public decimal line14B {
            get {return (decimal) mLines[L14B].Value;}
            set { mLines[L14B].Value = value;}
        }
        
        public decimal line14C {
            get {return (decimal) mLines[L14C].Value;}
            set { mLines[L14C].Value = value;}
        }
        
        /// <summary>
        /// A single slot at index 23 holding the IRA distributions text; the 15bA to 15bC slots
        /// follow at 24 to 26 with blank descriptions.
        /// </summary>
        public decimal line15a {
            get {return (decimal) mLines[L15a].Value;}
            set { mLines[L15a].Value = value;}
        }
        
        public decimal line15bA {
            get {return (decimal) mLines[L15bA].Value;}
            set { mLines[L15bA].Value = value;}
        }
        
        public decimal line15bB {
            get {return (decimal) mLines[L15bB].Value;}
            set { mLines[L15bB].Value = value;}
        }
        
        public decimal line15bC {
            get {return (decimal) mLines[L15bC].Value;}
            set { mLines[L15bC].Value = value;}
        }
        
        /// <summary>
        /// Index 27, holding the pensions and annuities text, followed by the 16bA to 16bC slots at
        /// 28 to 30.
        /// </summary>
        public decimal line16a {
            get {return (decimal) mLines[L16a].Value;}
            set { mLines[L16a].Value = value;}
        }
        
        public decimal line16bA {
            get {return (decimal) mLines[L16bA].Value;}
            set { mLines[L16bA].Value = value;}
        }
        
        public decimal line16bB {
            get {return (decimal) mLines[L16bB].Value;}
            set { mLines[L16bB].Value = value;}
        }
        
        public decimal line16bC {
            get {return (decimal) mLines[L16bC].Value;}
            set { mLines[L16bC].Value = value;}
        }
        
        public decimal line17A {
            get {return (decimal) mLines[L17A].Value;}
            set { mLines[L17A].Value = value;}
        }
        
        public decimal line17B {
            get {return (decimal) mLines[L17B].Value;}
            set { mLines[L17B].Value = value;}
        }
        
        public decimal line17C {
            get {return (decimal) mLines[L17C].Value;}
            set { mLines[L17C].Value = value;}
        }
        
        public decimal line18A {
            get {return (decimal) mLines[L18A].Value;}
            set { mLines[L18A].Value = value;}
        }
        
        public decimal line18B {
            get {return (decimal) mLines[L18B].Value;}
            set { mLines[L18B].Value = value;}
        }
        
        public decimal line18C {
            get {return (decimal) mLines[L18C].Value;}
            set { mLines[L18C].Value = value;}
        }
        
        public decimal line19A {
            get {return (decimal) mLines[L19A].Value;}
            set { mLines[L19A].Value = value;}
        }
        
        public decimal line19B {
            get {return (decimal) mLines[L19B].Value;}
            set { mLines[L19B].Value = value;}
        }
        
        public decimal line20a {
            get {return (decimal) mLines[L20a].Value;}
            set { mLines[L20a].Value = value;}
        }
        
        public decimal line20bA {
            get {return (decimal) mLines[L20bA].Value;}
            set { mLines[L20bA].Value = value;}
        }
        
        public decimal line20bB {
            get {return (decimal) mLines[L20bB].Value;}
            set { mLines[L20bB].Value = value;}
        }
        
        public decimal line21A {
            get {return (decimal) mLines[L21A].Value;}
            set { mLines[L21A].Value = value;}
        }
        
        /// <summary>
        /// Maps to index 43, whose description is the NOL text, while line21fB below maps to 44,
        /// described as "Other (describe)". Their C-column partners, line21eC and line21fC, sit
        /// later at 53 and 54.
        /// </summary>
        public decimal line21eB {
            get {return (decimal) mLines[L21eB].Value;}
            set { mLines[L21eB].Value = value;}
        }
        
        public decimal line21fB {
            get {return (decimal) mLines[L21fB].Value;}
            set { mLines[L21fB].Value = value;}
        }
        
        /// <summary>
        /// line21aB through line21dC occupy indexes 45 to 52 in pairs of B and C slots, all with
        /// single-space descriptions.
        /// </summary>
        public decimal line21aB {
            get {return (decimal) mLines[L21aB].Value;}
            set { mLines[L21aB].Value = value;}
        }
        
        public decimal line21aC {
            get {return (decimal) mLines[L21aC].Value;}
            set { mLines[L21aC].Value = value;}
        }
        
        public decimal line21bB {
            get {return (decimal) mLines[L21bB].Value;}
            set { mLines[L21bB].Value = value;}
        }
        
        public decimal line21bC {
            get {return (decimal) mLines[L21bC].Value;}
            set { mLines[L21bC].Value = value;}
        }
        
        public decimal line21cB {
            get {return (decimal) mLines[L21cB].Value;}
            set { mLines[L21cB].Value = value;}
        }
        
        public decimal line21cC {
            get {return (decimal) mLines[L21cC].Value;}
            set { mLines[L21cC].Value = value;}
        }
        
        public decimal line21dB {
            get {return (decimal) mLines[L21dB].Value;}
            set { mLines[L21dB].Value = value;}
        }
        
        public decimal line21dC {
            get {return (decimal) mLines[L21dC].Value;}
            set { mLines[L21dC].Value = value;}
        }
        
        /// <summary>
        /// Index 53, placed after the 21a to 21d pairs rather than next to line21eB at 43.
        /// </summary>
        public decimal line21eC {
            get {return (decimal) mLines[L21eC].Value;}
            set { mLines[L21eC].Value = value;}
        }
        
        public decimal line21fC {
            get {return (decimal) mLines[L21fC].Value;}
            set { mLines[L21fC].Value = value;}
        }
        
        /// <summary>
        /// Index 55, the first of three slots carrying the total text that combines the income
        /// lines in column A.
        /// </summary>
        public decimal line22A {
            get {return (decimal) mLines[L22A].Value;}
            set { mLines[L22A].Value = value;}
        }
        
        public decimal line22B {
            get {return (decimal) mLines[L22B].Value;}
            set { mLines[L22B].Value = value;}
        }
        
        public decimal line22C {
            get {return (decimal) mLines[L22C].Value;}
            set { mLines[L22C].Value = value;}
        }
        
        /// <summary>
        /// Index 58, holding the educator expenses text; the adjustments part of the schedule
        /// starts here.
        /// </summary>
        public decimal line23A {
            get {return (decimal) mLines[L23A].Value;}
            set { mLines[L23A].Value = value;}
        }
        
        public decimal line23B {
            get {return (decimal) mLines[L23B].Value;}
            set { mLines[L23B].Value = value;}
        }
        
        public decimal line24A {
            get {return (decimal) mLines[L24A].Value;}
            set { mLines[L24A].Value = value;}
        }
        
        public decimal line24B {
            get {return (decimal) mLines[L24B].Value;}
            set { mLines[L24B].Value = value;}
        }
        
        public decimal line24C {
            get {return (decimal) mLines[L24C].Value;}
            set { mLines[L24C].Value = value;}
        }
        
        public decimal line25A {
            get {return (decimal) mLines[L25A].Value;}
            set { mLines[L25A].Value = value;}
        }
        
        public decimal line25B {
            get {return (decimal) mLines[L25B].Value;}
            set { mLines[L25B].Value = value;}
        }
        
        public decimal line26A {
            get {return (decimal) mLines[L26A].Value;}
            set { mLines[L26A].Value = value;}
        }
        
        public decimal line27A {
            get {return (decimal) mLines[L27A].Value;}
            set { mLines[L27A].Value = value;}
        }
        
        public decimal line27B {
            get {return (decimal) mLines[L27B].Value;}
            set { mLines[L27B].Value = value;}
        }
        
        public decimal line28A {
            get {return (decimal) mLines[L28A].Value;}
            set { mLines[L28A].Value = value;}
        }
        
        public decimal line29A {
            get {return (decimal) mLines[L29A].Value;}
            set { mLines[L29A].Value = value;}
        }
        
        public decimal line30A {
            get {return (decimal) mLines[L30A].Value;}
            set { mLines[L30A].Value = value;}
        }
        
        /// <summary>
        /// Index 71, described by the alimony paid text. The recipient prompt that goes with it is
        /// the string slot at 72.
        /// </summary>
        public decimal line31a {
            get {return (decimal) mLines[L31a].Value;}
            set { mLines[L31a].Value = value;}
        }
        
        /// <summary>
        /// The only text accessor: it casts the slot's Value to string, matching the empty-string
        /// default given at index 72, while the neighbouring slots at 71, 73 and 74 hold decimals.
        /// </summary>
        public string line31b {
            get {return (string) mLines[L31b].Value;}
            set { mLines[L31b].Value = value;}
        }
        
        /// <summary>
        /// line31aA and line31aC live at 73 and 74, after the 31b text slot, not next to line31a at
        /// 71.
        /// </summary>
        public decimal line31aA {
            get {return (decimal) mLines[L31aA].Value;}
            set { mLines[L31aA].Value = value;}
        }
        
        public decimal line31aC {
            get {return (decimal) mLines[L31aC].Value;}
            set { mLines[L31aC].Value = value;}
        }
        
        public decimal line32A {
            get {return (decimal) mLines[L32A].Value;}
            set { mLines[L32A].Value = value;}
        }
        
        public decimal line33A {
            get {return (decimal) mLines[L33A].Value;}
            set { mLines[L33A].Value = value;}
        }
        
        public decimal line33C {
            get {return (decimal) mLines[L33C].Value;}
            set { mLines[L33C].Value = value;}
        }
        
        public decimal line34A {
            get {return (decimal) mLines[L34A].Value;}
            set { mLines[L34A].Value = value;}
        }
        
        public decimal line34B {
            get {return (decimal) mLines[L34B].Value;}
            set { mLines[L34B].Value = value;}
        }
        
        public decimal line35A {
            get {return (decimal) mLines[L35A].Value;}
            set { mLines[L35A].Value = value;}
        }
        
        public decimal line35B {
            get {return (decimal) mLines[L35B].Value;}
            set { mLines[L35B].Value = value;}
        }
        
        /// <summary>
        /// Index 82, whose description is the instruction to add the adjustment lines in all three
        /// columns.
        /// </summary>
        public decimal line36A {
            get {return (decimal) mLines[L36A].Value;}
            set { mLines[L36A].Value = value;}
        }
        
        public decimal line36B {
            get {return (decimal) mLines[L36B].Value;}
            set { mLines[L36B].Value = value;}
        }
        
        public decimal line36C {
            get {return (decimal) mLines[L36C].Value;}
            set { mLines[L36C].Value = value;}
        }
        
        public decimal line37A {
            get {return (decimal) mLines[L37A].Value;}
            set { mLines[L37A].Value = value;}
        }
        
        public decimal line37B {
            get {return (decimal) mLines[L37B].Value;}
            set { mLines[L37B].Value = value;}
        }
        
        public decimal line37C {
            get {return (decimal) mLines[L37C].Value;}
            set { mLines[L37C].Value = value;}
        }
        
        /// <summary>
        /// line38 through line44 are single-column entries at indexes 88 to 94, each with its own
        /// description text.
        /// </summary>
        public decimal line38 {
            get {return (decimal) mLines[L38].Value;}
            set { mLines[L38].Value = value;}
        }
        
        public decimal line39 {
            get {return (decimal) mLines[L39].Value;}
            set { mLines[L39].Value = value;}
        }
        
        public decimal line40 {
            get {return (decimal) mLines[L40].Value;}
            set { mLines[L40].Value = value;}
        }
        
        public decimal line41 {
            get {return (decimal) mLines[L41].Value;}
            set { mLines[L41].Value = value;}
        }
        
        public decimal line42 {
            get {return (decimal) mLines[L42].Value;}
            set { mLines[L42].Value = value;}
        }
        
        public decimal line43 {
            get {return (decimal) mLines[L43].Value;}
            set { mLines[L43].Value = value;}
        }
        
        /// <summary>
        /// Uses index 94, the last slot, equal to LineCount minus one. A constant at or past
        /// LineCount would make Descr's indexer throw IndexOutOfRangeException as soon as mLines is
        /// built.
        /// </summary>
        public decimal line44 {
            get {return (decimal) mLines[L44].Value;}
            set { mLines[L44].Value = value;}
        }
        
    }
}

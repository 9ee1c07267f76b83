/*
 * Stores the 2010 California Schedule CA (540) as one array of 95 FormLine entries, one per form
 * entry, and adds no arithmetic of its own. Each entry is built with its label, the description at
 * the same position in Descr and a starting value of 0.0M, except 31b, which starts as a string.
 * The index constants map each entry to its array position. The typed properties read and write
 * the value at that position, so line7A and Lines[L7A] reach the same FormLine. The CTaxForm
 * overrides expose the array and the fixed name, type and id.
 */
using System;
using west.tax;

namespace west.tax.state.ca.y2010
{
  /// <summary>
  /// Marked serializable so that runtime serializers which honour this attribute can save a whole
  /// form, including the mLines array, which they can only do if FormLine is serializable as well.
  /// </summary>
  [Serializable()]
  public class SchedCa540 : CTaxForm
  {
    /// <summary>
    /// Equals the number of index constants (0 through 94), of Descr strings and of mLines entries,
    /// all 95. Nothing in the shown code checks these against each other, so adding or removing a
    /// form line means updating all four together.
    /// </summary>
    public const int LineCount = 95;
    
    /// <summary>
    /// Name, Type and Id return these four static values. The constructor passes its own
    /// "SchedCa540" literal to the base class rather than FormId, so renaming one does not rename
    /// the other.
    /// </summary>
    public static readonly String FormId = "SchedCa540";
    public static readonly String FormName = "California Adjustments - Residents";
    public static readonly String FormType = "form";
    public static readonly String FormDescr = "";
    public static readonly UInt16 L7A = 0;
    public static readonly UInt16 L7B = 1;
    public static readonly UInt16 L7C = 2;
    public static readonly UInt16 L8A = 3;
    public static readonly UInt16 L8B = 4;
    public static readonly UInt16 L8C = 5;
    /// <summary>
    /// L9b = 6 comes before L9aA = 7, so positions follow this list and not the alphabetical order
    /// of the labels. Code that walks Lines sees 9b ahead of 9aA.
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
    /// <summary>
    /// 15a has no column entries of its own, while 15b has A, B and C. The same split holds for
    /// 16a/16b and 20a/20b.
    /// </summary>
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
    /// <summary>
    /// L21eB = 43 and L21fB = 44 sit ahead of L21aB = 45. Walking Lines in order therefore gives
    /// 21A, 21eB, 21fB, 21aB and so on. Any mapping from labels to positions has to use these
    /// constants rather than assume a sequence.
    /// </summary>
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
    /// <summary>
    /// The C entries for 21e and 21f follow 21dC at 53 and 54, after their B entries at 43 and 44.
    /// The two columns of one sub-line are therefore eleven positions apart here.
    /// </summary>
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
    public static readonly UInt16 L28A = 67;
    public static readonly UInt16 L29A = 68;
    public static readonly UInt16 L29B = 69;
    public static readonly UInt16 L30A = 70;
    public static readonly UInt16 L31a = 71;
    /// <summary>
    /// 31b = 72 is the only text entry. Its FormLine starts with "" instead of 0.0M, and its
    /// property is typed String. It carries Descr[72], the recipient's SSN and last-name prompt.
    /// </summary>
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
    /// <summary>
    /// 36A through 36C and 37A through 37C are totals in their descriptions but are stored like
    /// every other entry, with no sum or difference worked out in this class.
    /// </summary>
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
    public static readonly UInt16 L44 = 94;
    /// <summary>
    /// Holds one description per position, parallel to mLines. For example, Descr[3] is the taxable
    /// interest text used for the 8A entry. Entries that are a single space belong to the other
    /// columns or sub-lines of the labelled entry before them. The array is static, so all
    /// instances read the same strings, and mLines reads it while each instance is built.
    /// </summary>
    public static String[] Descr = {
      "Wages, salaries, tips, etc. See instructions before making an entry in column B or C",
      " ",
      " ",
      "Taxable interest income",
      " ",
      " ",
      "Ordinary dividends. See instructions.",
      " ",
      " ",
      " ",
      "Taxable refunds, credits, offsets of state and local income taxes",
      " ",
      "Alimony received",
      " ",
      "Business income or (loss)",
      " ",
      " ",
      "Capital gain or (loss). See instructions",
      " ",
      " ",
      "Other gains or (losses)",
      " ",
      " ",
      "Total IRA distributions. See instructions.",
      " ",
      " ",
      " ",
      "Pensions and annuities. See instructions",
      " ",
      " ",
      " ",
      "Rental real estate, royalties, partnerships, S corporations, trusts, etc.",
      " ",
      " ",
      "Farm income or (loss)",
      " ",
      " ",
      "Unemployment compensation",
      " ",
      "Social security benefits",
      " ",
      " ",
      "Other income",
      "NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809",
      "Other (describe)",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      " ",
      "Total. Combine line 7 through line 21 in column A...",
      " ",
      " ",
      "Educator expenses",
      " ",
      "Certain business expenses of reservists, performing artists, and fee-basis government officials",
      " ",
      " ",
      "Health savings account deduction",
      " ",
      "Moving expenses",
      "One-half of self-employment tax",
      "Self-employed SEP, SIMPLE, and qualified plans",
      "Self-employed health insurance deduction",
      "Self-employed health insurance deduction",
      " ",
      "Alimony paid. ",
      "Recipient's SSN ______-____-______   Last name ___________________",
      " ",
      " ",
      "IRA deduction",
      "Student loan interest deduction",
      " ",
      "Tuition and fees deduction",
      " ",
      "Domestic production activities deduction",
      " ",
      "Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions",
      " ",
      " ",
      "Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions",
      " ",
      " ",
      "Federal itemized deductions. Add the amounts on federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28",
      "Enter total of federal Schedule A (Form 1040), line 5 ...",
      "Subtract line 39 from line 38",
      "Other adjustments including California lottery losses. See instructions. Specify_____",
      "Combine line 40 and line 41",
      "Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?...",
      "Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18"
    }; 
    
    /// <summary>
    /// C# runs instance field initializers before the base constructor, so mLines is already filled
    /// with fresh FormLine objects when base("SchedCa540", 2010) executes. The overridden Lines
    /// getter would return the full array even if it were used from there.
    /// </summary>
    public SchedCa540() : base( "SchedCa540", 2010 ) { }
    
    /// <summary>
    /// Returns the instance's own array, not a copy. A caller that changes Lines[i].Value changes
    /// what the matching typed property returns, and the reverse also holds.
    /// </summary>
    public override FormLine[] Lines {
      get { return mLines; }
    }
    
    /// <summary>
    /// Returns the static FormName, so every instance reports the same name.
    /// </summary>
    public override string Name { 
      get { return FormName; }
    }
    
    /// <summary>
    /// Returns the static FormType, the same for every instance.
    /// </summary>
    public override string Type {
      get { return FormType; }
    }
    
    /// <summary>
    /// Returns the static FormId, which has the same text as the literal given to the base
    /// constructor.
    /// </summary>
    public override string Id {
      get { return FormId; }
    }
    
    /// <summary>
    /// Every Decimal property follows this pattern: the setter stores the Decimal in the FormLine's
    /// Value, and the getter casts it back. For example, setting line7A = 500M puts 500 into
    /// mLines[0], and Lines[L7A].Value then holds 500. The cast assumes the entry still holds a
    /// Decimal, as it does from its 0.0M start.
    /// </summary>
    public Decimal line7A {
      get { return (Decimal)mLines[L7A].Value; }
      set { mLines[L7A].Value = value; }
    }
    
    public Decimal line7B {
      get { return (Decimal)mLines[L7B].Value; }
      set { mLines[L7B].Value = value; }
    }
    
    public Decimal line7C {
      get { return (Decimal)mLines[L7C].Value; }
      set { mLines[L7C].Value = value; }
    }
    
    public Decimal line8A {
      get { return (Decimal)mLines[L8A].Value; }
      set { mLines[L8A].Value = value; }
    }
    
    public Decimal line8B {
      get { return (Decimal)mLines[L8B].Value; }
      set { mLines[L8B].Value = value; }
    }
    
    public Decimal line8C {
      get { return (Decimal)mLines[L8C].Value; }
      set { mLines[L8C].Value = value; }
    }
    
    /// <summary>
    /// Reads position 6 through L9b, not position 7, which belongs to line9aA, even though the
    /// properties are declared in label order.
    /// </summary>
    public Decimal line9b {
      get { return (Decimal)mLines[L9b].Value; }
      set { mLines[L9b].Value = value; }
    }
    
    public Decimal line9aA {
      get { return (Decimal)mLines[L9aA].Value; }
      set { mLines[L9aA].Value = value; }
    }
    
    public Decimal line9aB {
      get { return (Decimal)mLines[L9aB].Value; }
      set { mLines[L9aB].Value = value; }
    }
    
    public Decimal line9aC {
      get { return (Decimal)mLines[L9aC].Value; }
      set { mLines[L9aC].Value = value; }
    }
    
    public Decimal line10A {
      get { return (Decimal)mLines[L10A].Value; }
      set { mLines[L10A].Value = value; }
    }
    
    public Decimal line10B {
      get { return (Decimal)mLines[L10B].Value; }
      set { mLines[L10B].Value = value; }
    }
    
    public Decimal line11A {
      get { return (Decimal)mLines[L11A].Value; }
      set { mLines[L11A].Value = value; }
    }
    
    public Decimal line11C {
      get { return (Decimal)mLines[L11C].Value; }
      set { mLines[L11C].Value = value; }
    }
    
    public Decimal line12A {
      get { return (Decimal)mLines[L12A].Value; }
      set { mLines[L12A].Value = value; }
    }
    
    public Decimal line12B {
      get { return (Decimal)mLines[L12B].Value; }
      set { mLines[L12B].Value = value; }
    }
    
    public Decimal line12C {
      get { return (Decimal)mLines[L12C].Value; }
      set { mLines[L12C].Value = value; }
    }
    
    public Decimal line13A {
      get { return (Decimal)mLines[L13A].Value; }
      set { mLines[L13A].Value = value; }
    }
    
    public Decimal line13B {
      get { return (Decimal)mLines[L13B].Value; }
      set { mLines[L13B].Value = value; }
    }
    
    public Decimal line13C {
      get { return (Decimal)mLines[L13C].Value; }
      set { mLines[L13C].Value = value; }
    }
    
    public Decimal line14A {
      get { return (Decimal)mLines[L14A].Value; }
      set { mLines[L14A].Value = value; }
    }
    
    public Decimal line14B {
      get { return (Decimal)mLines[L14B].Value; }
      set { mLines[L14B].Value = value; }
    }
    
    public Decimal line14C {
      get { return (Decimal)mLines[L14C].Value; }
      set { mLines[L14C].Value = value; }
    }
    
    public Decimal line15a {
      get { return (Decimal)mLines[L15a].Value; }
      set { mLines[L15a].Value = value; }
    }
    
    public Decimal line15bA {
      get { return (Decimal)mLines[L15bA].Value; }
      set { mLines[L15bA].Value = value; }
    }
    
    public Decimal line15bB {
      get { return (Decimal)mLines[L15bB].Value; }
      set { mLines[L15bB].Value = value; }
    }
    
    public Decimal line15bC {
      get { return (Decimal)mLines[L15bC].Value; }
      set { mLines[L15bC].Value = value; }
    }
    
    public Decimal line16a {
      get { return (Decimal)mLines[L16a].Value; }
      set { mLines[L16a].Value = value; }
    }
    
    public Decimal line16bA {
      get { return (Decimal)mLines[L16bA].Value; }
      set { mLines[L16bA].Value = value; }
    }
    
    public Decimal line16bB {
      get { return (Decimal)mLines[L16bB].Value; }
      set { mLines[L16bB].Value = value; }
    }
    
    public Decimal line16bC {
      get { return (Decimal)mLines[L16bC].Value; }
      set { mLines[L16bC].Value = value; }
    }
    
    public Decimal line17A {
      get { return (Decimal)mLines[L17A].Value; }
      set { mLines[L17A].Value = value; }
    }
    
    public Decimal line17B {
      get { return (Decimal)mLines[L17B].Value; }
      set { mLines[L17B].Value = value; }
    }
    
    public Decimal line17C {
      get { return (Decimal)mLines[L17C].Value; }
      set { mLines[L17C].Value = value; }
    }
    
    public Decimal line18A {
      get { return (Decimal)mLines[L18A].Value; }
      set { mLines[L18A].Value = value; }
    }
    
    public Decimal line18B {
      get { return (Decimal)mLines[L18B].Value; }
      set { mLines[L18B].Value = value; }
    }
    
    public Decimal line18C {
      get { return (Decimal)mLines[L18C].Value; }
      set { mLines[L18C].Value = value; }
    }
    
    public Decimal line19A {
      get { return (Decimal)mLines[L19A].Value; }
      set { mLines[L19A].Value = value; }
    }
    
    public Decimal line19B {
      get { return (Decimal)mLines[L19B].Value; }
      set { mLines[L19B].Value = value; }
    }
    
    public Decimal line20a {
      get { return (Decimal)mLines[L20a].Value; }
      set { mLines[L20a].Value = value; }
    }
    
    public Decimal line20bA {
      get { return (Decimal)mLines[L20bA].Value; }
      set { mLines[L20bA].Value = value; }
    }
    
    public Decimal line20bB {
      get { return (Decimal)mLines[L20bB].Value; }
      set { mLines[L20bB].Value = value; }
    }
    
    /// <summary>
    /// 21A has only one column entry, which pairs with the "Other income" description. The
    /// descriptions at 43 and 44 name the sub-lines "NOL from FTB ..." and "Other (describe)", but
    /// those positions belong to the 21eB and 21fB entries.
    /// </summary>
    public Decimal line21A {
      get { return (Decimal)mLines[L21A].Value; }
      set { mLines[L21A].Value = value; }
    }
    
    /// <summary>
    /// Uses L21eB = 43. Because this property is declared after line21A, the declaration order here
    /// matches the array order for 21eB and 21fB, unlike 21aB to 21dC.
    /// </summary>
    public Decimal line21eB {
      get { return (Decimal)mLines[L21eB].Value; }
      set { mLines[L21eB].Value = value; }
    }
    
    public Decimal line21fB {
      get { return (Decimal)mLines[L21fB].Value; }
      set { mLines[L21fB].Value = value; }
    }
    
    public Decimal line21aB {
      get { return (Decimal)mLines[L21aB].Value; }
      set { mLines[L21aB].Value = value; }
    }
    
    public Decimal line21aC {
      get { return (Decimal)mLines[L21aC].Value; }
      set { mLines[L21aC].Value = value; }
    }
    
    public Decimal line21bB {
      get { return (Decimal)mLines[L21bB].Value; }
      set { mLines[L21bB].Value = value; }
    }
    
    public Decimal line21bC {
      get { return (Decimal)mLines[L21bC].Value; }
      set { mLines[L21bC].Value = value; }
    }
    
    public Decimal line21cB {
      get { return (Decimal)mLines[L21cB].Value; }
      set { mLines[L21cB].Value = value; }
    }
    
    public Decimal line21cC {
      get { return (Decimal)mLines[L21cC].Value; }
      set { mLines[L21cC].Value = value; }
    }
    
    public Decimal line21dB {
      get { return (Decimal)mLines[L21dB].Value; }
      set { mLines[L21dB].Value = value; }
    }
    
    public Decimal line21dC {
      get { return (Decimal)mLines[L21dC].Value; }
      set { mLines[L21dC].Value = value; }
    }
    
    public Decimal line21eC {
      get { return (Decimal)mLines[L21eC].Value; }
      set { mLines[L21eC].Value = value; }
    }
    
    public Decimal line21fC {
      get { return (Decimal)mLines[L21fC].Value; }
      set { mLines[L21fC].Value = value; }
    }
    
    public Decimal line22A {
      get { return (Decimal)mLines[L22A].Value; }
      set { mLines[L22A].Value = value; }
    }
    
    public Decimal line22B {
      get { return (Decimal)mLines[L22B].Value; }
      set { mLines[L22B].Value = value; }
    }
    
    public Decimal line22C {
      get { return (Decimal)mLines[L22C].Value; }
      set { mLines[L22C].Value = value; }
    }
    
    public Decimal line23A {
      get { return (Decimal)mLines[L23A].Value; }
      set { mLines[L23A].Value = value; }
    }
    
    public Decimal line23B {
      get { return (Decimal)mLines[L23B].Value; }
      set { mLines[L23B].Value = value; }
    }
    
    public Decimal line24A {
      get { return (Decimal)mLines[L24A].Value; }
      set { mLines[L24A].Value = value; }
    }
    
    public Decimal line24B {
      get { return (Decimal)mLines[L24B].Value; }
      set { mLines[L24B].Value = value; }
    }
    
    public Decimal line24C {
      get { return (Decimal)mLines[L24C].Value; }
      set { mLines[L24C].Value = value; }
    }
    
    public Decimal line25A {
      get { return (Decimal)mLines[L25A].Value; }
      set { mLines[L25A].Value = value; }
    }
    
    public Decimal line25B {
      get { return (Decimal)mLines[L25B].Value; }
      set { mLines[L25B].Value = value; }
    }
    
    public Decimal line26A {
      get { return (Decimal)mLines[L26A].Value; }
      set { mLines[L26A].Value = value; }
    }
    
    public Decimal line27A {
      get { return (Decimal)mLines[L27A].Value; }
      set { mLines[L27A].Value = value; }
    }
    
    public Decimal line28A {
      get { return (Decimal)mLines[L28A].Value; }
      set { mLines[L28A].Value = value; }
    }
    
    public Decimal line29A {
      get { return (Decimal)mLines[L29A].Value; }
      set { mLines[L29A].Value = value; }
    }
    
    public Decimal line29B {
      get { return (Decimal)mLines[L29B].Value; }
      set { mLines[L29B].Value = value; }
    }
    
    public Decimal line30A {
      get { return (Decimal)mLines[L30A].Value; }
      set { mLines[L30A].Value = value; }
    }
    
    /// <summary>
    /// line31a holds the alimony-paid amount, while line31aA and line31aC hold its column entries
    /// at positions 73 and 74, after the text entry 31b at 72.
    /// </summary>
    public Decimal line31a {
      get { return (Decimal)mLines[L31a].Value; }
      set { mLines[L31a].Value = value; }
    }
    
    /// <summary>
    /// Uses a String cast instead of Decimal, matching the "" the entry starts with. Reading this
    /// entry through a Decimal accessor, or storing a number in it, would break the cast that
    /// expects the other type.
    /// </summary>
    public String line31b {
      get { return (String)mLines[L31b].Value; }
      set { mLines[L31b].Value = value; }
    }
    
    /// <summary>
    /// Sits at position 73, after the 31b text entry, so the three 31 entries run 31a, 31b, 31aA,
    /// 31aC in the array.
    /// </summary>
    public Decimal line31aA {
      get { return (Decimal)mLines[L31aA].Value; }
      set { mLines[L31aA].Value = value; }
    }
    
    public Decimal line31aC {
      get { return (Decimal)mLines[L31aC].Value; }
      set { mLines[L31aC].Value = value; }
    }
    
    public Decimal line32A {
      get { return (Decimal)mLines[L32A].Value; }
      set { mLines[L32A].Value = value; }
    }
    
    public Decimal line33A {
      get { return (Decimal)mLines[L33A].Value; }
      set { mLines[L33A].Value = value; }
    }
    
    public Decimal line33C {
      get { return (Decimal)mLines[L33C].Value; }
      set { mLines[L33C].Value = value; }
    }
    
    public Decimal line34A {
      get { return (Decimal)mLines[L34A].Value; }
      set { mLines[L34A].Value = value; }
    }
    
    public Decimal line34B {
      get { return (Decimal)mLines[L34B].Value; }
      set { mLines[L34B].Value = value; }
    }
    
    public Decimal line35A {
      get { return (Decimal)mLines[L35A].Value; }
      set { mLines[L35A].Value = value; }
    }
    
    public Decimal line35B {
      get { return (Decimal)mLines[L35B].Value; }
      set { mLines[L35B].Value = value; }
    }
    
    public Decimal line36A {
      get { return (Decimal)mLines[L36A].Value; }
      set { mLines[L36A].Value = value; }
    }
    
    public Decimal line36B {
      get { return (Decimal)mLines[L36B].Value; }
      set { mLines[L36B].Value = value; }
    }
    
    public Decimal line36C {
      get { return (Decimal)mLines[L36C].Value; }
      set { mLines[L36C].Value = value; }
    }
    
    public Decimal line37A {
      get { return (Decimal)mLines[L37A].Value; }
      set { mLines[L37A].Value = value; }
    }
    
    public Decimal line37B {
      get { return (Decimal)mLines[L37B].Value; }
      set { mLines[L37B].Value = value; }
    }
    
    public Decimal line37C {
      get { return (Decimal)mLines[L37C].Value; }
      set { mLines[L37C].Value = value; }
    }
    
    /// <summary>
    /// line38 through line44 map to positions 88 to 94, the last seven entries, each with a single
    /// value and no column.
    /// </summary>
    public Decimal line38 {
      get { return (Decimal)mLines[L38].Value; }
      set { mLines[L38].Value = value; }
    }
    
    public Decimal line39 {
      get { return (Decimal)mLines[L39].Value; }
      set { mLines[L39].Value = value; }
    }
    
    public Decimal line40 {
      get { return (Decimal)mLines[L40].Value; }
      set { mLines[L40].Value = value; }
    }
    
    public Decimal line41 {
      get { return (Decimal)mLines[L41].Value; }
      set { mLines[L41].Value = value; }
    }
    
    public Decimal line42 {
      get { return (Decimal)mLines[L42].Value; }
      set { mLines[L42].Value = value; }
    }
    
    /// <summary>
    /// The description of this entry asks a yes-or-no question, but it is stored as a Decimal
    /// starting at 0 like the other amounts, so code reading it gets a number.
    /// </summary>
    public Decimal line43 {
      get { return (Decimal)mLines[L43].Value; }
      set { mLines[L43].Value = value; }
    }
    
    public Decimal line44 {
      get { return (Decimal)mLines[L44].Value; }
      set { mLines[L44].Value = value; }
    }
    
    /// <summary>
    /// Built anew for each instance by the field initializer, so forms never share FormLine
    /// objects. The entries must stay in the same order as the index constants and Descr, because
    /// the properties and descriptions find them by position only. Labels repeat the constant names
    /// without the leading L.
    /// </summary>
    private FormLine[] mLines = {
      new FormLine( "7A", Descr[ 0], 0.0M ),
      new FormLine( "7B", Descr[ 1], 0.0M ),
      new FormLine( "7C", Descr[ 2], 0.0M ),
      new FormLine( "8A", Descr[ 3], 0.0M ),
      new FormLine( "8B", Descr[ 4], 0.0M ),
      new FormLine( "8C", Descr[ 5], 0.0M ),
      new FormLine( "9b", Descr[ 6], 0.0M ),
      new FormLine( "9aA", Descr[ 7], 0.0M ),
      new FormLine( "9aB", Descr[ 8], 0.0M ),
      new FormLine( "9aC", Descr[ 9], 0.0M ),
      new FormLine( "10A", Descr[10], 0.0M ),
      new FormLine( "10B", Descr[11], 0.0M ),
      new FormLine( "11A", Descr[12], 0.0M ),
      new FormLine( "11C", Descr[13], 0.0M ),
      new FormLine( "12A", Descr[14], 0.0M ),
      new FormLine( "12B", Descr[15], 0.0M ),
      new FormLine( "12C", Descr[16], 0.0M ),
      new FormLine( "13A", Descr[17], 0.0M ),
      new FormLine( "13B", Descr[18], 0.0M ),
      new FormLine( "13C", Descr[19], 0.0M ),
      new FormLine( "14A", Descr[20], 0.0M ),
      new FormLine( "14B", Descr[21], 0.0M ),
      new FormLine( "14C", Descr[22], 0.0M ),
      new FormLine( "15a", Descr[23], 0.0M ),
      new FormLine( "15bA", Descr[24], 0.0M ),
      new FormLine( "15bB", Descr[25], 0.0M ),
      new FormLine( "15bC", Descr[26], 0.0M ),
      new FormLine( "16a", Descr[27], 0.0M ),
      new FormLine( "16bA", Descr[28], 0.0M ),
      new FormLine( "16bB", Descr[29], 0.0M ),
      new FormLine( "16bC", Descr[30], 0.0M ),
      new FormLine( "17A", Descr[31], 0.0M ),
      new FormLine( "17B", Descr[32], 0.0M ),
      new FormLine( "17C", Descr[33], 0.0M ),
      new FormLine( "18A", Descr[34], 0.0M ),
      new FormLine( "18B", Descr[35], 0.0M ),
      new FormLine( "18C", Descr[36], 0.0M ),
      new FormLine( "19A", Descr[37], 0.0M ),
      new FormLine( "19B", Descr[38], 0.0M ),
      new FormLine( "20a", Descr[39], 0.0M ),
      new FormLine( "20bA", Descr[40], 0.0M ),
      new FormLine( "20bB", Descr[41], 0.0M ),
      new FormLine( "21A", Descr[42], 0.0M ),
      new FormLine( "21eB", Descr[43], 0.0M ),
      new FormLine( "21fB", Descr[44], 0.0M ),
      new FormLine( "21aB", Descr[45], 0.0M ),
      new FormLine( "21aC", Descr[46], 0.0M ),
      new FormLine( "21bB", Descr[47], 0.0M ),
      new FormLine( "21bC", Descr[48], 0.0M ),
      new FormLine( "21cB", Descr[49], 0.0M ),
      new FormLine( "21cC", Descr[50], 0.0M ),
      new FormLine( "21dB", Descr[51], 0.0M ),
      new FormLine( "21dC", Descr[52], 0.0M ),
      new FormLine( "21eC", Descr[53], 0.0M ),
      new FormLine( "21fC", Descr[54], 0.0M ),
      new FormLine( "22A", Descr[55], 0.0M ),
      new FormLine( "22B", Descr[56], 0.0M ),
      new FormLine( "22C", Descr[57], 0.0M ),
      new FormLine( "23A", Descr[58], 0.0M ),
      new FormLine( "23B", Descr[59], 0.0M ),
      new FormLine( "24A", Descr[60], 0.0M ),
      new FormLine( "24B", Descr[61], 0.0M ),
      new FormLine( "24C", Descr[62], 0.0M ),
      new FormLine( "25A", Descr[63], 0.0M ),
      new FormLine( "25B", Descr[64], 0.0M ),
      new FormLine( "26A", Descr[65], 0.0M ),
      new FormLine( "27A", Descr[66], 0.0M ),
      new FormLine( "28A", Descr[67], 0.0M ),
      new FormLine( "29A", Descr[68], 0.0M ),
      new FormLine( "29B", Descr[69], 0.0M ),
      new FormLine( "30A", Descr[70], 0.0M ),
      new FormLine( "31a", Descr[71], 0.0M ),
      new FormLine( "31b", Descr[72], "" ),
      new FormLine( "31aA", Descr[73], 0.0M ),
      new FormLine( "31aC", Descr[74], 0.0M ),
      new FormLine( "32A", Descr[75], 0.0M ),
      new FormLine( "33A", Descr[76], 0.0M ),
      new FormLine( "33C", Descr[77], 0.0M ),
      new FormLine( "34A", Descr[78], 0.0M ),
      new FormLine( "34B", Descr[79], 0.0M ),
      new FormLine( "35A", Descr[80], 0.0M ),
      new FormLine( "35B", Descr[81], 0.0M ),
      new FormLine( "36A", Descr[82], 0.0M ),
      new FormLine( "36B", Descr[83], 0.0M ),
      new FormLine( "36C", Descr[84], 0.0M ),
      new FormLine( "37A", Descr[85], 0.0M ),
      new FormLine( "37B", Descr[86], 0.0M ),
      new FormLine( "37C", Descr[87], 0.0M ),
      new FormLine( "38", Descr[88], 0.0M ),
      new FormLine( "39", Descr[89], 0.0M ),
      new FormLine( "40", Descr[90], 0.0M ),
      new FormLine( "41", Descr[91], 0.0M ),
      new FormLine( "42", Descr[92], 0.0M ),
      new FormLine( "43", Descr[93], 0.0M ),
      new FormLine( "44", Descr[94], 0.0M )
    };
  }
}

using System;
using System.Xml.Serialization;

using west.tax;

namespace west.tax.state.ca.y2017
{
	/// <summary>
	/// Marks the form for runtime serialization, which captures instance fields such as mLines. The
	/// static tables below belong to the type and are not part of a serialized instance.
	/// </summary>
	[Serializable()]
	public class SchedCa540 : CTaxForm
	{
		/// <summary>
		/// These identity strings are returned by the Id, Type, Name, Parent, Description, Number
		/// and Order properties. The constructor passes its own literal "SchedCa540" to the base
		/// class rather than FormId, so a change to one must be repeated in the other.
		/// </summary>
		public static readonly String FormId = "SchedCa540";
		public static readonly String FormType = "schedule";
		public static readonly String FormName = "California Adjustments - Residents";
		/// <summary>
		/// FormNumber is returned by the Number property, and FormParent by Parent, with no change.
		/// </summary>
		public static readonly String FormNumber = "CA";
		public static readonly String FormDescr = "";
		public static readonly String FormParent = "540";
		/// <summary>
		/// CollationOrder is held as text, not as a number, and Order returns it unchanged.
		/// </summary>
		public static readonly String CollationOrder = "34";
		/// <summary>
		/// Descriptions run in step with mLines: entry i of mLines takes Descr[i], so inserting or
		/// removing one string shifts every later description onto the wrong line. When a line
		/// spans several columns, its text sits on the first column's entry and the other columns
		/// get a single space. For example, Descr[0] holds the wages text used by 7A, while
		/// Descr[1] and Descr[2], used by 7B and 7C, are spaces. The array has 95 strings, indices
		/// 0 to 94.
		/// </summary>
		public static String[] Descr = new string[] { "Wages, salaries, tips, etc. See instructions before making an entry in column B or C", " ", " ", "Taxable interest income", " ", " ", "Ordinary dividends. See instructions.", " ", " ", " ", "Taxable refunds, credits, offsets of state and local income taxes", " ", "Alimony received", " ", "Business income or (loss)", " ", " ", "Capital gain or (loss). See instructions", " ", " ", "Other gains or (losses)", " ", " ", "Total IRA distributions. See instructions.", " ", " ", " ", "Pensions and annuities. See instructions", " ", " ", " ", "Rental real estate, royalties, partnerships, S corporations, trusts, etc.", " ", " ", "Farm income or (loss)", " ", " ", "Unemployment compensation", " ", "Social security benefits", " ", " ", "Other income", "NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809", "Other (describe)", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", "Total. Combine line 7 through line 21 in column A...", " ", " ", "Educator expenses", " ", "Certain business expenses of reservists, performing artists, and fee-basis government officials", " ", " ", "Health savings account deduction", " ", "Moving expenses", "Deductible part of self-employment tax", " ", "Self-employed SEP, SIMPLE, and qualified plans", "Self-employed health insurance deduction", "Penalty on early withdrawal of savings", "Alimony paid. ", "Recipient's SSN ______-____-______   Last name ___________________", " ", " ", "IRA deduction", "Student loan interest deduction", " ", "Tuition and fees", " ", "Domestic production activities deduction", " ", "Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions", " ", " ", "Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions", " ", " ", "Federal itemized deductions. Enter amounts from federal Schedules A (Form 1040), lines 4, 7, 10, 14, 15, and 16.", "Enter total of federal Schedule A (Form 1040), line 5 ...", "Subtract line 39 from line 38", "Other adjustments including California lottery losses. See instructions. Specify_____", "Combine line 40 and line 41", "Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?...", "Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18" };
		/// <summary>
		/// Number of entries in both mLines and Descr. The highest position constant, L44, equals
		/// LineCount - 1 = 94.
		/// </summary>
		public const int LineCount = 95;
		/// <summary>
		/// Array position of each entry. A name is L, then the form's line number, then an optional
		/// lower-case sub-line letter, then an optional upper-case column letter A, B or C. Lines
		/// with no column letter, such as 9b, 15a and 38 to 44, hold a single value. These numbers
		/// must match the order of mLines, which is not strictly alphabetical.
		/// </summary>
		public static readonly ushort L7A = 0;
		public static readonly ushort L7B = 1;
		public static readonly ushort L7C = 2;
		public static readonly ushort L8A = 3;
		public static readonly ushort L8B = 4;
		public static readonly ushort L8C = 5;
		/// <summary>
		/// 9b comes before the 9a columns, so position 6 is 9b and positions 7 to 9 are 9aA, 9aB
		/// and 9aC. mLines follows the same order.
		/// </summary>
		public static readonly ushort L9b = 6;
		public static readonly ushort L9aA = 7;
		public static readonly ushort L9aB = 8;
		public static readonly ushort L9aC = 9;
		public static readonly ushort L10A = 10;
		public static readonly ushort L10B = 11;
		public static readonly ushort L11A = 12;
		public static readonly ushort L11C = 13;
		public static readonly ushort L12A = 14;
		public static readonly ushort L12B = 15;
		public static readonly ushort L12C = 16;
		public static readonly ushort L13A = 17;
		public static readonly ushort L13B = 18;
		public static readonly ushort L13C = 19;
		public static readonly ushort L14A = 20;
		public static readonly ushort L14B = 21;
		public static readonly ushort L14C = 22;
		/// <summary>
		/// 15a and 16a are single amounts carrying the IRA and pension texts. Only their b
		/// sub-lines are split into columns A, B and C.
		/// </summary>
		public static readonly ushort L15a = 23;
		public static readonly ushort L15bA = 24;
		public static readonly ushort L15bB = 25;
		public static readonly ushort L15bC = 26;
		public static readonly ushort L16a = 27;
		public static readonly ushort L16bA = 28;
		public static readonly ushort L16bB = 29;
		public static readonly ushort L16bC = 30;
		public static readonly ushort L17A = 31;
		public static readonly ushort L17B = 32;
		public static readonly ushort L17C = 33;
		public static readonly ushort L18A = 34;
		public static readonly ushort L18B = 35;
		public static readonly ushort L18C = 36;
		public static readonly ushort L19A = 37;
		public static readonly ushort L19B = 38;
		public static readonly ushort L20a = 39;
		public static readonly ushort L20bA = 40;
		public static readonly ushort L20bB = 41;
		public static readonly ushort L21A = 42;
		/// <summary>
		/// 21eB and 21fB sit at 43 and 44, ahead of 21aB. They therefore pick up Descr[43] and
		/// Descr[44], the NOL text and "Other (describe)", and the entries 21aB through 21dC that
		/// follow get spaces. Moving either constant means moving its array element and its
		/// description with it.
		/// </summary>
		public static readonly ushort L21eB = 43;
		public static readonly ushort L21fB = 44;
		public static readonly ushort L21aB = 45;
		public static readonly ushort L21aC = 46;
		public static readonly ushort L21bB = 47;
		public static readonly ushort L21bC = 48;
		public static readonly ushort L21cB = 49;
		public static readonly ushort L21cC = 50;
		public static readonly ushort L21dB = 51;
		public static readonly ushort L21dC = 52;
		public static readonly ushort L21eC = 53;
		public static readonly ushort L21fC = 54;
		public static readonly ushort L22A = 55;
		public static readonly ushort L22B = 56;
		public static readonly ushort L22C = 57;
		public static readonly ushort L23A = 58;
		public static readonly ushort L23B = 59;
		public static readonly ushort L24A = 60;
		public static readonly ushort L24B = 61;
		public static readonly ushort L24C = 62;
		public static readonly ushort L25A = 63;
		public static readonly ushort L25B = 64;
		public static readonly ushort L26A = 65;
		public static readonly ushort L27A = 66;
		public static readonly ushort L27B = 67;
		public static readonly ushort L28A = 68;
		public static readonly ushort L29A = 69;
		public static readonly ushort L30A = 70;
		public static readonly ushort L31a = 71;
		/// <summary>
		/// 31b is the only entry holding text rather than an amount. Its description, Descr[72],
		/// asks for the alimony recipient's SSN and last name, and its property is typed String.
		/// </summary>
		public static readonly ushort L31b = 72;
		public static readonly ushort L31aA = 73;
		public static readonly ushort L31aC = 74;
		public static readonly ushort L32A = 75;
		public static readonly ushort L33A = 76;
		public static readonly ushort L33C = 77;
		public static readonly ushort L34A = 78;
		public static readonly ushort L34B = 79;
		public static readonly ushort L35A = 80;
		public static readonly ushort L35B = 81;
		public static readonly ushort L36A = 82;
		public static readonly ushort L36B = 83;
		public static readonly ushort L36C = 84;
		public static readonly ushort L37A = 85;
		public static readonly ushort L37B = 86;
		public static readonly ushort L37C = 87;
		public static readonly ushort L38 = 88;
		public static readonly ushort L39 = 89;
		public static readonly ushort L40 = 90;
		public static readonly ushort L41 = 91;
		public static readonly ushort L42 = 92;
		public static readonly ushort L43 = 93;
		public static readonly ushort L44 = 94;
		/// <summary>
		/// Per-instance storage for all 95 entries. Each object gets its own array, because
		/// instance field initializers run on every construction, after the static tables are
		/// already set. Each element's position must equal both its L constant and the Descr index
		/// it reads. For example, the element built as new FormLine("9aB", Descr[8], 0) sits at
		/// position 8, which is L9aB.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
		new FormLine("7A", Descr[0], (Decimal)0), 
		new FormLine("7B", Descr[1], (Decimal)0), 
		new FormLine("7C", Descr[2], (Decimal)0), 
		new FormLine("8A", Descr[3], (Decimal)0), 
		new FormLine("8B", Descr[4], (Decimal)0), 
		new FormLine("8C", Descr[5], (Decimal)0), 
		new FormLine("9b", Descr[6], (Decimal)0), 
		new FormLine("9aA", Descr[7], (Decimal)0), 
		new FormLine("9aB", Descr[8], (Decimal)0), 
		new FormLine("9aC", Descr[9], (Decimal)0), 
		new FormLine("10A", Descr[10], (Decimal)0), 
		new FormLine("10B", Descr[11], (Decimal)0), 
		new FormLine("11A", Descr[12], (Decimal)0), 
		new FormLine("11C", Descr[13], (Decimal)0), 
		new FormLine("12A", Descr[14], (Decimal)0), 
		new FormLine("12B", Descr[15], (Decimal)0), 
		new FormLine("12C", Descr[16], (Decimal)0), 
		new FormLine("13A", Descr[17], (Decimal)0), 
		new FormLine("13B", Descr[18], (Decimal)0), 
		new FormLine("13C", Descr[19], (Decimal)0), 
		new FormLine("14A", Descr[20], (Decimal)0), 
		new FormLine("14B", Descr[21], (Decimal)0), 
		new FormLine("14C", Descr[22], (Decimal)0), 
		new FormLine("15a", Descr[23], (Decimal)0), 
		new FormLine("15bA", Descr[24], (Decimal)0), 
		new FormLine("15bB", Descr[25], (Decimal)0), 
		new FormLine("15bC", Descr[26], (Decimal)0), 
		new FormLine("16a", Descr[27], (Decimal)0), 
		new FormLine("16bA", Descr[28], (Decimal)0), 
		new FormLine("16bB", Descr[29], (Decimal)0), 
		new FormLine("16bC", Descr[30], (Decimal)0), 
		new FormLine("17A", Descr[31], (Decimal)0), 
		new FormLine("17B", Descr[32], (Decimal)0), 
		new FormLine("17C", Descr[33], (Decimal)0), 
		new FormLine("18A", Descr[34], (Decimal)0), 
		new FormLine("18B", Descr[35], (Decimal)0), 
		new FormLine("18C", Descr[36], (Decimal)0), 
		new FormLine("19A", Descr[37], (Decimal)0), 
		new FormLine("19B", Descr[38], (Decimal)0), 
		new FormLine("20a", Descr[39], (Decimal)0), 
		new FormLine("20bA", Descr[40], (Decimal)0), 
		new FormLine("20bB", Descr[41], (Decimal)0), 
		new FormLine("21A", Descr[42], (Decimal)0), 
		new FormLine("21eB", Descr[43], (Decimal)0), 
		new FormLine("21fB", Descr[44], (Decimal)0), 
		new FormLine("21aB", Descr[45], (Decimal)0), 
		new FormLine("21aC", Descr[46], (Decimal)0), 
		new FormLine("21bB", Descr[47], (Decimal)0), 
		new FormLine("21bC", Descr[48], (Decimal)0), 
		new FormLine("21cB", Descr[49], (Decimal)0), 
		new FormLine("21cC", Descr[50], (Decimal)0), 
		new FormLine("21dB", Descr[51], (Decimal)0), 
		new FormLine("21dC", Descr[52], (Decimal)0), 
		new FormLine("21eC", Descr[53], (Decimal)0), 
		new FormLine("21fC", Descr[54], (Decimal)0), 
		new FormLine("22A", Descr[55], (Decimal)0), 
		new FormLine("22B", Descr[56], (Decimal)0), 
		new FormLine("22C", Descr[57], (Decimal)0), 
		new FormLine("23A", Descr[58], (Decimal)0), 
		new FormLine("23B", Descr[59], (Decimal)0), 
		new FormLine("24A", Descr[60], (Decimal)0), 
		new FormLine("24B", Descr[61], (Decimal)0), 
		new FormLine("24C", Descr[62], (Decimal)0), 
		new FormLine("25A", Descr[63], (Decimal)0), 
		new FormLine("25B", Descr[64], (Decimal)0), 
		new FormLine("26A", Descr[65], (Decimal)0), 
		new FormLine("27A", Descr[66], (Decimal)0), 
		new FormLine("27B", Descr[67], (Decimal)0), 
		new FormLine("28A", Descr[68], (Decimal)0), 
		new FormLine("29A", Descr[69], (Decimal)0), 
		new FormLine("30A", Descr[70], (Decimal)0), 
		new FormLine("31a", Descr[71], (Decimal)0), 
		new FormLine("31b", Descr[72], ""), 
		new FormLine("31aA", Descr[73], (Decimal)0), 
		new FormLine("31aC", Descr[74], (Decimal)0), 
		new FormLine("32A", Descr[75], (Decimal)0), 
		new FormLine("33A", Descr[76], (Decimal)0), 
		new FormLine("33C", Descr[77], (Decimal)0), 
		new FormLine("34A", Descr[78], (Decimal)0), 
		new FormLine("34B", Descr[79], (Decimal)0), 
		new FormLine("35A", Descr[80], (Decimal)0), 
		new FormLine("35B", Descr[81], (Decimal)0), 
		new FormLine("36A", Descr[82], (Decimal)0), 
		new FormLine("36B", Descr[83], (Decimal)0), 
		new FormLine("36C", Descr[84], (Decimal)0), 
		new FormLine("37A", Descr[85], (Decimal)0), 
		new FormLine("37B", Descr[86], (Decimal)0), 
		new FormLine("37C", Descr[87], (Decimal)0), 
		new FormLine("38", Descr[88], (Decimal)0), 
		new FormLine("39", Descr[89], (Decimal)0), 
		new FormLine("40", Descr[90], (Decimal)0), 
		new FormLine("41", Descr[91], (Decimal)0), 
		new FormLine("42", Descr[92], (Decimal)0), 
		new FormLine("43", Descr[93], (Decimal)0), 
		new FormLine("44", Descr[94], (Decimal)0) 
		};
/// <summary>
/// Passes the form id and tax year 2017 to CTaxForm. C# runs field initializers before calling the
/// base constructor, so mLines is already filled when the base constructor runs.
/// </summary>
public SchedCa540() : base("SchedCa540", (short)2017)
{
}

		/// <summary>
		/// Returns the live array, not a copy. Changing an element's Value through Lines changes
		/// what the typed properties return, and a property setter changes what Lines shows.
		/// </summary>
		public override FormLine[] Lines {
			get { return mLines; }
		}

		/// <summary>
		/// Name, Type and Id override base members and return the static strings unchanged.
		/// </summary>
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
		/// Parent, Description, Number and Order are declared without override, so a call made
		/// through a CTaxForm reference does not reach them. Only a SchedCa540 reference does.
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
		/// Each line property reads and writes its entry by position. The getter casts Value to
		/// Decimal, so it throws if that entry holds something that cannot be cast, such as a
		/// string written through Lines. For example, setting line7A = 1200m stores 1200 in
		/// mLines[0].Value, and line7A then returns 1200.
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
		/// 9b has no column letter and holds one amount, at position 6 ahead of the 9a columns.
		/// </summary>
		public Decimal line9b {
			get { return (Decimal)mLines[L9b].Value; }
			set { mLines[L9b].Value = value; }
		}
		public Decimal line9aA {
			get { return (Decimal)mLines[L9aA].Value; }
			set { mLines[L9aA].Value = value; }
		}
		/// <summary>
		/// Index chain in practice: L9aB is 8, and mLines[8] was built with label "9aB" and
		/// Descr[8]. So line9aB = 150.25m writes to that entry, and reading line9aB returns 150.25.
		/// </summary>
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
		/// 21A carries the "Other income" text. The 21a to 21f entries in columns B and C that
		/// follow hold the sub-line amounts, and only 21eB and 21fB have descriptions of their own.
		/// </summary>
		public Decimal line21A {
			get { return (Decimal)mLines[L21A].Value; }
			set { mLines[L21A].Value = value; }
		}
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
		public Decimal line27B {
			get { return (Decimal)mLines[L27B].Value; }
			set { mLines[L27B].Value = value; }
		}
		public Decimal line28A {
			get { return (Decimal)mLines[L28A].Value; }
			set { mLines[L28A].Value = value; }
		}
		public Decimal line29A {
			get { return (Decimal)mLines[L29A].Value; }
			set { mLines[L29A].Value = value; }
		}
		public Decimal line30A {
			get { return (Decimal)mLines[L30A].Value; }
			set { mLines[L30A].Value = value; }
		}
		/// <summary>
		/// 31a is a single amount tied to the "Alimony paid" text in Descr[71]. The 31aA and 31aC
		/// column entries come after the text entry 31b, at positions 73 and 74.
		/// </summary>
		public Decimal line31a {
			get { return (Decimal)mLines[L31a].Value; }
			set { mLines[L31a].Value = value; }
		}
		/// <summary>
		/// Reads through a String cast rather than Decimal, so it returns the stored text as is and
		/// cannot take part in the amount arithmetic used for other lines.
		/// </summary>
		public String line31b {
			get { return (String)mLines[L31b].Value; }
			set { mLines[L31b].Value = value; }
		}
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
		public Decimal line43 {
			get { return (Decimal)mLines[L43].Value; }
			set { mLines[L43].Value = value; }
		}
		public Decimal line44 {
			get { return (Decimal)mLines[L44].Value; }
			set { mLines[L44].Value = value; }
		}
	}
}

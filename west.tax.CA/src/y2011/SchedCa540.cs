/*
 * Models a California resident adjustments schedule as a fixed table of 96 form lines, each with a
 * line id, a description and a value, and registers it with the base form as year 2011. Static
 * ushort constants give each line's position. That same position is used in the Descr label array
 * and in the per-instance mLines array built from it, so the three must stay in step. Typed
 * properties read and write mLines entries through those constants, while Lines hands out the
 * array itself to code working against the CTaxForm base. The class only stores values and
 * calculates no line from another.
 */
using System;

using west.tax;

namespace west.tax.state.ca.y2011 {
	/// <summary>
	/// Serializable allows runtime serialization of an instance's fields, which carries mLines and
	/// the values in it. The static constants and Descr belong to the type and are not written.
	/// Serialization fails unless the FormLine objects and the CTaxForm base are serializable as
	/// well.
	/// </summary>
	[Serializable()]
	public class SchedCa540 : CTaxForm {
		/// <summary>
		/// Number of lines on the schedule, matching the constants L7A through L44 and the lengths
		/// of Descr and mLines. Neither array is sized from it, so adding or removing a line means
		/// updating all of them by hand.
		/// </summary>
		public const int LineCount = 96;

		/// <summary>
		/// FormId is passed to the base constructor and is also returned by Id, so both report the
		/// same string. As a static readonly field it is set before any instance constructor runs.
		/// </summary>
		public static readonly string FormId = "SchedCa540";
		public static readonly string FormName = "California Adjustments - Residents";
		public static readonly string FormType = "form";
		public static readonly string FormDescr = "";

		public static readonly ushort L7A = 0;
		public static readonly ushort L7B = 1;
		public static readonly ushort L7C = 2;
		public static readonly ushort L8A = 3;
		public static readonly ushort L8B = 4;
		public static readonly ushort L8C = 5;
		/// <summary>
		/// Positions follow the order of the arrays, not the order of the labels: 9b sits at 6,
		/// ahead of 9aA at 7. Lookups go by number only, so any order works as long as each
		/// constant equals the slot holding the line of the same name.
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
		/// 21eB and 21fB sit at 43 and 44, before 21aB at 45, while their C-column partners 21eC
		/// and 21fC come later at 53 and 54. Renumbering one of these constants without moving its
		/// FormLine entry would make its property read another line's slot.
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
		public static readonly ushort L29B = 70;
		public static readonly ushort L30A = 71;
		public static readonly ushort L31a = 72;
		/// <summary>
		/// L31b is the single slot whose FormLine starts with a string value rather than an amount,
		/// and line31b is the only string property.
		/// </summary>
		public static readonly ushort L31b = 73;
		public static readonly ushort L31aA = 74;
		public static readonly ushort L31aC = 75;
		public static readonly ushort L32A = 76;
		public static readonly ushort L33A = 77;
		public static readonly ushort L33C = 78;
		public static readonly ushort L34A = 79;
		public static readonly ushort L34B = 80;
		public static readonly ushort L35A = 81;
		public static readonly ushort L35B = 82;
		public static readonly ushort L36A = 83;
		public static readonly ushort L36B = 84;
		public static readonly ushort L36C = 85;
		public static readonly ushort L37A = 86;
		public static readonly ushort L37B = 87;
		public static readonly ushort L37C = 88;
		/// <summary>
		/// From L38 to L44 each line has one entry with no column letter, giving one slot per line
		/// number at positions 89 to 95.
		/// </summary>
		public static readonly ushort L38 = 89;
		public static readonly ushort L39 = 90;
		public static readonly ushort L40 = 91;
		public static readonly ushort L41 = 92;
		public static readonly ushort L42 = 93;
		public static readonly ushort L43 = 94;
		public static readonly ushort L44 = 95;

		/// <summary>
		/// Holds one label per slot, indexed by the same constants. Its 96 entries must line up
		/// with mLines, which reads Descr[0] through Descr[95] by position. Many B and C entries
		/// are a single space, so a row's wording appears on its first entry. Each new instance
		/// reads this shared static array while its mLines is built.
		/// </summary>
		public static string[] Descr = new string[] {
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
"Deductible part of self-employment tax",
" ",
"Self-employed SEP, SIMPLE, and qualified plans",
"Self-employed health insurance deduction",
"Self-employed health insurance deduction",
"Penalty on early withdrawal of savings",
"Alimony paid. ",
"Recipient's SSN ______-____-______   Last name ___________________",
" ",
" ",
"IRA deduction",
"Student loan interest deduction",
" ",
"Tuition and fees",
" ",
"Domestic production activities deduction",
" ",
"Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions",
" ",
" ",
"Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions",
" ",
" ",
"Federal itemized deductions. Enter the amount from federal Schedule A (Form 1040), line 29",
"Enter total of federal Schedule A (Form 1040), line 5 ...",
"Subtract line 39 from line 38",
"Other adjustments including California lottery losses. See instructions. Specify_____",
"Combine line 40 and line 41",
"Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?...",
"Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18",
};

		/// <summary>
		/// Passes the form id and the year 2011 to CTaxForm. The body is empty because all line
		/// setup happens in the mLines field initializer. C# runs that initializer before the base
		/// constructor call, so the array is already filled when the base constructor starts.
		/// </summary>
		public SchedCa540() : base(FormId, 2011) {

		}

		/// <summary>
		/// Returns the mLines array itself rather than a copy. A FormLine changed through Lines is
		/// therefore seen by the typed properties below, and the reverse.
		/// </summary>
		public override FormLine[] Lines {
			get { return mLines; }
		}

		/// <summary>
		/// Built anew for each instance, so two SchedCa540 objects never share FormLine objects.
		/// Entry i pairs the id text matching constant i with Descr[i] and a starting value: 0m for
		/// each amount slot and an empty string for 31b. Moving an entry means changing its
		/// constant and its Descr label to match.
		/// </summary>
		private FormLine[] mLines = 
		{
	new FormLine("7A", Descr[0], 0m),
	new FormLine("7B", Descr[1], 0m),
	new FormLine("7C", Descr[2], 0m),
	new FormLine("8A", Descr[3], 0m),
	new FormLine("8B", Descr[4], 0m),
	new FormLine("8C", Descr[5], 0m),
	new FormLine("9b", Descr[6], 0m),
	new FormLine("9aA", Descr[7], 0m),
	new FormLine("9aB", Descr[8], 0m),
	new FormLine("9aC", Descr[9], 0m),
	new FormLine("10A", Descr[10], 0m),
	new FormLine("10B", Descr[11], 0m),
	new FormLine("11A", Descr[12], 0m),
	new FormLine("11C", Descr[13], 0m),
	new FormLine("12A", Descr[14], 0m),
	new FormLine("12B", Descr[15], 0m),
	new FormLine("12C", Descr[16], 0m),
	new FormLine("13A", Descr[17], 0m),
	new FormLine("13B", Descr[18], 0m),
	new FormLine("13C", Descr[19], 0m),
	new FormLine("14A", Descr[20], 0m),
	new FormLine("14B", Descr[21], 0m),
	new FormLine("14C", Descr[22], 0m),
	new FormLine("15a", Descr[23], 0m),
	new FormLine("15bA", Descr[24], 0m),
	new FormLine("15bB", Descr[25], 0m),
	new FormLine("15bC", Descr[26], 0m),
	new FormLine("16a", Descr[27], 0m),
	new FormLine("16bA", Descr[28], 0m),
	new FormLine("16bB", Descr[29], 0m),
	new FormLine("16bC", Descr[30], 0m),
	new FormLine("17A", Descr[31], 0m),
	new FormLine("17B", Descr[32], 0m),
	new FormLine("17C", Descr[33], 0m),
	new FormLine("18A", Descr[34], 0m),
	new FormLine("18B", Descr[35], 0m),
	new FormLine("18C", Descr[36], 0m),
	new FormLine("19A", Descr[37], 0m),
	new FormLine("19B", Descr[38], 0m),
	new FormLine("20a", Descr[39], 0m),
	new FormLine("20bA", Descr[40], 0m),
	new FormLine("20bB", Descr[41], 0m),
	new FormLine("21A", Descr[42], 0m),
	new FormLine("21eB", Descr[43], 0m),
	new FormLine("21fB", Descr[44], 0m),
	new FormLine("21aB", Descr[45], 0m),
	new FormLine("21aC", Descr[46], 0m),
	new FormLine("21bB", Descr[47], 0m),
	new FormLine("21bC", Descr[48], 0m),
	new FormLine("21cB", Descr[49], 0m),
	new FormLine("21cC", Descr[50], 0m),
	new FormLine("21dB", Descr[51], 0m),
	new FormLine("21dC", Descr[52], 0m),
	new FormLine("21eC", Descr[53], 0m),
	new FormLine("21fC", Descr[54], 0m),
	new FormLine("22A", Descr[55], 0m),
	new FormLine("22B", Descr[56], 0m),
	new FormLine("22C", Descr[57], 0m),
	new FormLine("23A", Descr[58], 0m),
	new FormLine("23B", Descr[59], 0m),
	new FormLine("24A", Descr[60], 0m),
	new FormLine("24B", Descr[61], 0m),
	new FormLine("24C", Descr[62], 0m),
	new FormLine("25A", Descr[63], 0m),
	new FormLine("25B", Descr[64], 0m),
	new FormLine("26A", Descr[65], 0m),
	new FormLine("27A", Descr[66], 0m),
	new FormLine("27B", Descr[67], 0m),
	new FormLine("28A", Descr[68], 0m),
	new FormLine("29A", Descr[69], 0m),
	new FormLine("29B", Descr[70], 0m),
	new FormLine("30A", Descr[71], 0m),
	new FormLine("31a", Descr[72], 0m),
	new FormLine("31b", Descr[73], ""),
	new FormLine("31aA", Descr[74], 0m),
	new FormLine("31aC", Descr[75], 0m),
	new FormLine("32A", Descr[76], 0m),
	new FormLine("33A", Descr[77], 0m),
	new FormLine("33C", Descr[78], 0m),
	new FormLine("34A", Descr[79], 0m),
	new FormLine("34B", Descr[80], 0m),
	new FormLine("35A", Descr[81], 0m),
	new FormLine("35B", Descr[82], 0m),
	new FormLine("36A", Descr[83], 0m),
	new FormLine("36B", Descr[84], 0m),
	new FormLine("36C", Descr[85], 0m),
	new FormLine("37A", Descr[86], 0m),
	new FormLine("37B", Descr[87], 0m),
	new FormLine("37C", Descr[88], 0m),
	new FormLine("38", Descr[89], 0m),
	new FormLine("39", Descr[90], 0m),
	new FormLine("40", Descr[91], 0m),
	new FormLine("41", Descr[92], 0m),
	new FormLine("42", Descr[93], 0m),
	new FormLine("43", Descr[94], 0m),
	new FormLine("44", Descr[95], 0m),
		};

		/// <summary>
		/// Name, Type and Id return the static strings, so every instance reports the same
		/// identity.
		/// </summary>
		public override string Name {
			get { return FormName; }
		}

		public override string Type {
			get { return FormType; }
		}

		/// <summary>
		/// Returns the same FormId that the constructor gave the base class.
		/// </summary>
		public override string Id {
			get { return FormId; }
		}

		/// <summary>
		/// Each line property indexes mLines by its constant; the setter stores the decimal into
		/// Value and the getter casts it back. The getter's cast works only while the slot holds a
		/// decimal, so a value of another type stored there through Lines makes the getter throw.
		/// Each amount slot is given 0m at construction.
		/// </summary>
		public decimal line7A {
			set {  mLines[L7A].Value = value; }
			get {  return (decimal)mLines[L7A].Value; }
		}

		/// <summary>
		/// Example: line7B uses L7B = 1, so it reads and writes mLines[1], the FormLine created
		/// with id "7B" and Descr[1].
		/// </summary>
		public decimal line7B {
			set {  mLines[L7B].Value = value; }
			get {  return (decimal)mLines[L7B].Value; }
		}

		public decimal line7C {
			set {  mLines[L7C].Value = value; }
			get {  return (decimal)mLines[L7C].Value; }
		}

		public decimal line8A {
			set {  mLines[L8A].Value = value; }
			get {  return (decimal)mLines[L8A].Value; }
		}

		public decimal line8B {
			set {  mLines[L8B].Value = value; }
			get {  return (decimal)mLines[L8B].Value; }
		}

		public decimal line8C {
			set {  mLines[L8C].Value = value; }
			get {  return (decimal)mLines[L8C].Value; }
		}

		/// <summary>
		/// line9b maps to slot 6 through L9b. The constant, not the property's place in the file,
		/// decides which entry it touches.
		/// </summary>
		public decimal line9b {
			set {  mLines[L9b].Value = value; }
			get {  return (decimal)mLines[L9b].Value; }
		}

		public decimal line9aA {
			set {  mLines[L9aA].Value = value; }
			get {  return (decimal)mLines[L9aA].Value; }
		}

		public decimal line9aB {
			set {  mLines[L9aB].Value = value; }
			get {  return (decimal)mLines[L9aB].Value; }
		}

		public decimal line9aC {
			set {  mLines[L9aC].Value = value; }
			get {  return (decimal)mLines[L9aC].Value; }
		}

		public decimal line10A {
			set {  mLines[L10A].Value = value; }
			get {  return (decimal)mLines[L10A].Value; }
		}

		public decimal line10B {
			set {  mLines[L10B].Value = value; }
			get {  return (decimal)mLines[L10B].Value; }
		}

		public decimal line11A {
			set {  mLines[L11A].Value = value; }
			get {  return (decimal)mLines[L11A].Value; }
		}

		public decimal line11C {
			set {  mLines[L11C].Value = value; }
			get {  return (decimal)mLines[L11C].Value; }
		}

		public decimal line12A {
			set {  mLines[L12A].Value = value; }
			get {  return (decimal)mLines[L12A].Value; }
		}

		public decimal line12B {
			set {  mLines[L12B].Value = value; }
			get {  return (decimal)mLines[L12B].Value; }
		}

		public decimal line12C {
			set {  mLines[L12C].Value = value; }
			get {  return (decimal)mLines[L12C].Value; }
		}

		public decimal line13A {
			set {  mLines[L13A].Value = value; }
			get {  return (decimal)mLines[L13A].Value; }
		}

		public decimal line13B {
			set {  mLines[L13B].Value = value; }
			get {  return (decimal)mLines[L13B].Value; }
		}

		public decimal line13C {
			set {  mLines[L13C].Value = value; }
			get {  return (decimal)mLines[L13C].Value; }
		}

		public decimal line14A {
			set {  mLines[L14A].Value = value; }
			get {  return (decimal)mLines[L14A].Value; }
		}

		public decimal line14B {
			set {  mLines[L14B].Value = value; }
			get {  return (decimal)mLines[L14B].Value; }
		}

		public decimal line14C {
			set {  mLines[L14C].Value = value; }
			get {  return (decimal)mLines[L14C].Value; }
		}

		public decimal line15a {
			set {  mLines[L15a].Value = value; }
			get {  return (decimal)mLines[L15a].Value; }
		}

		public decimal line15bA {
			set {  mLines[L15bA].Value = value; }
			get {  return (decimal)mLines[L15bA].Value; }
		}

		public decimal line15bB {
			set {  mLines[L15bB].Value = value; }
			get {  return (decimal)mLines[L15bB].Value; }
		}

		public decimal line15bC {
			set {  mLines[L15bC].Value = value; }
			get {  return (decimal)mLines[L15bC].Value; }
		}

		public decimal line16a {
			set {  mLines[L16a].Value = value; }
			get {  return (decimal)mLines[L16a].Value; }
		}

		public decimal line16bA {
			set {  mLines[L16bA].Value = value; }
			get {  return (decimal)mLines[L16bA].Value; }
		}

		public decimal line16bB {
			set {  mLines[L16bB].Value = value; }
			get {  return (decimal)mLines[L16bB].Value; }
		}

		public decimal line16bC {
			set {  mLines[L16bC].Value = value; }
			get {  return (decimal)mLines[L16bC].Value; }
		}

		public decimal line17A {
			set {  mLines[L17A].Value = value; }
			get {  return (decimal)mLines[L17A].Value; }
		}

		public decimal line17B {
			set {  mLines[L17B].Value = value; }
			get {  return (decimal)mLines[L17B].Value; }
		}

		public decimal line17C {
			set {  mLines[L17C].Value = value; }
			get {  return (decimal)mLines[L17C].Value; }
		}

		public decimal line18A {
			set {  mLines[L18A].Value = value; }
			get {  return (decimal)mLines[L18A].Value; }
		}

		public decimal line18B {
			set {  mLines[L18B].Value = value; }
			get {  return (decimal)mLines[L18B].Value; }
		}

		public decimal line18C {
			set {  mLines[L18C].Value = value; }
			get {  return (decimal)mLines[L18C].Value; }
		}

		public decimal line19A {
			set {  mLines[L19A].Value = value; }
			get {  return (decimal)mLines[L19A].Value; }
		}

		public decimal line19B {
			set {  mLines[L19B].Value = value; }
			get {  return (decimal)mLines[L19B].Value; }
		}

		public decimal line20a {
			set {  mLines[L20a].Value = value; }
			get {  return (decimal)mLines[L20a].Value; }
		}

		public decimal line20bA {
			set {  mLines[L20bA].Value = value; }
			get {  return (decimal)mLines[L20bA].Value; }
		}

		public decimal line20bB {
			set {  mLines[L20bB].Value = value; }
			get {  return (decimal)mLines[L20bB].Value; }
		}

		public decimal line21A {
			set {  mLines[L21A].Value = value; }
			get {  return (decimal)mLines[L21A].Value; }
		}

		public decimal line21eB {
			set {  mLines[L21eB].Value = value; }
			get {  return (decimal)mLines[L21eB].Value; }
		}

		public decimal line21fB {
			set {  mLines[L21fB].Value = value; }
			get {  return (decimal)mLines[L21fB].Value; }
		}

		public decimal line21aB {
			set {  mLines[L21aB].Value = value; }
			get {  return (decimal)mLines[L21aB].Value; }
		}

		public decimal line21aC {
			set {  mLines[L21aC].Value = value; }
			get {  return (decimal)mLines[L21aC].Value; }
		}

		public decimal line21bB {
			set {  mLines[L21bB].Value = value; }
			get {  return (decimal)mLines[L21bB].Value; }
		}

		public decimal line21bC {
			set {  mLines[L21bC].Value = value; }
			get {  return (decimal)mLines[L21bC].Value; }
		}

		public decimal line21cB {
			set {  mLines[L21cB].Value = value; }
			get {  return (decimal)mLines[L21cB].Value; }
		}

		public decimal line21cC {
			set {  mLines[L21cC].Value = value; }
			get {  return (decimal)mLines[L21cC].Value; }
		}

		public decimal line21dB {
			set {  mLines[L21dB].Value = value; }
			get {  return (decimal)mLines[L21dB].Value; }
		}

		public decimal line21dC {
			set {  mLines[L21dC].Value = value; }
			get {  return (decimal)mLines[L21dC].Value; }
		}

		public decimal line21eC {
			set {  mLines[L21eC].Value = value; }
			get {  return (decimal)mLines[L21eC].Value; }
		}

		public decimal line21fC {
			set {  mLines[L21fC].Value = value; }
			get {  return (decimal)mLines[L21fC].Value; }
		}

		/// <summary>
		/// line22A, line22B and line22C are plain stored values. Nothing in this class sums the
		/// lines above into them, so they keep whatever was last assigned, starting at 0m.
		/// </summary>
		public decimal line22A {
			set {  mLines[L22A].Value = value; }
			get {  return (decimal)mLines[L22A].Value; }
		}

		public decimal line22B {
			set {  mLines[L22B].Value = value; }
			get {  return (decimal)mLines[L22B].Value; }
		}

		public decimal line22C {
			set {  mLines[L22C].Value = value; }
			get {  return (decimal)mLines[L22C].Value; }
		}

		public decimal line23A {
			set {  mLines[L23A].Value = value; }
			get {  return (decimal)mLines[L23A].Value; }
		}

		public decimal line23B {
			set {  mLines[L23B].Value = value; }
			get {  return (decimal)mLines[L23B].Value; }
		}

		public decimal line24A {
			set {  mLines[L24A].Value = value; }
			get {  return (decimal)mLines[L24A].Value; }
		}

		public decimal line24B {
			set {  mLines[L24B].Value = value; }
			get {  return (decimal)mLines[L24B].Value; }
		}

		public decimal line24C {
			set {  mLines[L24C].Value = value; }
			get {  return (decimal)mLines[L24C].Value; }
		}

		public decimal line25A {
			set {  mLines[L25A].Value = value; }
			get {  return (decimal)mLines[L25A].Value; }
		}

		public decimal line25B {
			set {  mLines[L25B].Value = value; }
			get {  return (decimal)mLines[L25B].Value; }
		}

		public decimal line26A {
			set {  mLines[L26A].Value = value; }
			get {  return (decimal)mLines[L26A].Value; }
		}

		public decimal line27A {
			set {  mLines[L27A].Value = value; }
			get {  return (decimal)mLines[L27A].Value; }
		}

		public decimal line27B {
			set {  mLines[L27B].Value = value; }
			get {  return (decimal)mLines[L27B].Value; }
		}

		public decimal line28A {
			set {  mLines[L28A].Value = value; }
			get {  return (decimal)mLines[L28A].Value; }
		}

		public decimal line29A {
			set {  mLines[L29A].Value = value; }
			get {  return (decimal)mLines[L29A].Value; }
		}

		public decimal line29B {
			set {  mLines[L29B].Value = value; }
			get {  return (decimal)mLines[L29B].Value; }
		}

		public decimal line30A {
			set {  mLines[L30A].Value = value; }
			get {  return (decimal)mLines[L30A].Value; }
		}

		/// <summary>
		/// line31a at slot 72 is an amount, next to the text entry line31b at slot 73.
		/// </summary>
		public decimal line31a {
			set {  mLines[L31a].Value = value; }
			get {  return (decimal)mLines[L31a].Value; }
		}

		/// <summary>
		/// The only text property: it stores and returns a string, starting as the empty string
		/// given in mLines. Its (string) cast yields null if the slot holds null and throws if a
		/// decimal was stored there through Lines.
		/// </summary>
		public string line31b {
			set {  mLines[L31b].Value = value; }
			get {  return (string)mLines[L31b].Value; }
		}

		public decimal line31aA {
			set {  mLines[L31aA].Value = value; }
			get {  return (decimal)mLines[L31aA].Value; }
		}

		public decimal line31aC {
			set {  mLines[L31aC].Value = value; }
			get {  return (decimal)mLines[L31aC].Value; }
		}

		public decimal line32A {
			set {  mLines[L32A].Value = value; }
			get {  return (decimal)mLines[L32A].Value; }
		}

		public decimal line33A {
			set {  mLines[L33A].Value = value; }
			get {  return (decimal)mLines[L33A].Value; }
		}

		public decimal line33C {
			set {  mLines[L33C].Value = value; }
			get {  return (decimal)mLines[L33C].Value; }
		}

		public decimal line34A {
			set {  mLines[L34A].Value = value; }
			get {  return (decimal)mLines[L34A].Value; }
		}

		public decimal line34B {
			set {  mLines[L34B].Value = value; }
			get {  return (decimal)mLines[L34B].Value; }
		}

		public decimal line35A {
			set {  mLines[L35A].Value = value; }
			get {  return (decimal)mLines[L35A].Value; }
		}

		public decimal line35B {
			set {  mLines[L35B].Value = value; }
			get {  return (decimal)mLines[L35B].Value; }
		}

		public decimal line36A {
			set {  mLines[L36A].Value = value; }
			get {  return (decimal)mLines[L36A].Value; }
		}

		public decimal line36B {
			set {  mLines[L36B].Value = value; }
			get {  return (decimal)mLines[L36B].Value; }
		}

		public decimal line36C {
			set {  mLines[L36C].Value = value; }
			get {  return (decimal)mLines[L36C].Value; }
		}

		public decimal line37A {
			set {  mLines[L37A].Value = value; }
			get {  return (decimal)mLines[L37A].Value; }
		}

		public decimal line37B {
			set {  mLines[L37B].Value = value; }
			get {  return (decimal)mLines[L37B].Value; }
		}

		public decimal line37C {
			set {  mLines[L37C].Value = value; }
			get {  return (decimal)mLines[L37C].Value; }
		}

		/// <summary>
		/// line38 begins the single-column section, reading slot 89.
		/// </summary>
		public decimal line38 {
			set {  mLines[L38].Value = value; }
			get {  return (decimal)mLines[L38].Value; }
		}

		public decimal line39 {
			set {  mLines[L39].Value = value; }
			get {  return (decimal)mLines[L39].Value; }
		}

		public decimal line40 {
			set {  mLines[L40].Value = value; }
			get {  return (decimal)mLines[L40].Value; }
		}

		public decimal line41 {
			set {  mLines[L41].Value = value; }
			get {  return (decimal)mLines[L41].Value; }
		}

		public decimal line42 {
			set {  mLines[L42].Value = value; }
			get {  return (decimal)mLines[L42].Value; }
		}

		public decimal line43 {
			set {  mLines[L43].Value = value; }
			get {  return (decimal)mLines[L43].Value; }
		}

		/// <summary>
		/// line44 uses the last slot, 95, which is LineCount minus 1. A line added after it would
		/// need slot 96, a larger LineCount, and new entries in both Descr and mLines.
		/// </summary>
		public decimal line44 {
			set {  mLines[L44].Value = value; }
			get {  return (decimal)mLines[L44].Value; }
		}

	}
}

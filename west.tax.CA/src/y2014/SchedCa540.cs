/*
 * Holds the 2014 California resident adjustments schedule as a fixed table of 95 form lines, each
 * with a label, a description taken by index from the static Descr array, and a default value.
 * Static ushort constants give each line's position in that table, and the typed line properties
 * read and write the entry at that position, so a line's constant, its array slot and its Descr
 * slot must always agree. Static strings identify the form and are exposed through instance
 * properties, some of which override CTaxForm. Nothing here calculates a value: every line holds
 * only what a caller assigns.
 */
using System;

namespace west.tax.state.ca.y2014
{
	/// <summary>
	/// Marks the type for .NET runtime serialization, which works on instance fields such as mLines
	/// and their current values; the static constants and Descr stay outside the serialized data.
	/// </summary>
	[Serializable]
	public class SchedCa540 : CTaxForm
	{
		/// <summary>
		/// Equals the number of entries in mLines and in Descr (indices 0 through 94). The class
		/// does not check this, so adding or removing a line means changing all three, plus an
		/// index constant and a property.
		/// </summary>
		public const int LineCount = 95;

		/// <summary>
		/// One entry per form line, built when an instance is created. Each entry's position must
		/// equal its L* constant and its Descr index; for example, slot 43 holds label "21eB" with
		/// Descr[43], and L21eB is 43. Descr is static, so it is fully initialized before this
		/// instance field initializer runs, even though it is declared further down. Every value
		/// starts at 0m except 31b, which starts as an empty string and is read back as a string.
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
			new FormLine("30A", Descr[70], 0m),
			new FormLine("31a", Descr[71], 0m),
			new FormLine("31b", Descr[72], ""),
			new FormLine("31aA", Descr[73], 0m),
			new FormLine("31aC", Descr[74], 0m),
			new FormLine("32A", Descr[75], 0m),
			new FormLine("33A", Descr[76], 0m),
			new FormLine("33C", Descr[77], 0m),
			new FormLine("34A", Descr[78], 0m),
			new FormLine("34B", Descr[79], 0m),
			new FormLine("35A", Descr[80], 0m),
			new FormLine("35B", Descr[81], 0m),
			new FormLine("36A", Descr[82], 0m),
			new FormLine("36B", Descr[83], 0m),
			new FormLine("36C", Descr[84], 0m),
			new FormLine("37A", Descr[85], 0m),
			new FormLine("37B", Descr[86], 0m),
			new FormLine("37C", Descr[87], 0m),
			new FormLine("38", Descr[88], 0m),
			new FormLine("39", Descr[89], 0m),
			new FormLine("40", Descr[90], 0m),
			new FormLine("41", Descr[91], 0m),
			new FormLine("42", Descr[92], 0m),
			new FormLine("43", Descr[93], 0m),
			new FormLine("44", Descr[94], 0m)
		};

		/* FORM CONSTANTS */
		public static readonly string FormId = "SchedCa540";
		/// <summary>
		/// These strings are the same for every instance: Type, Name, Id, Parent, Description,
		/// Number and Order return them unchanged.
		/// </summary>
		public static readonly string FormType = "schedule";
		public static readonly string FormName = "California Adjustments - Residents";
		public static readonly string FormNumber = "CA";
		public static readonly string FormDescr = "";
		/// <summary>
		/// The parent is given only as the string "540"; nothing in this class holds a reference to
		/// another form object.
		/// </summary>
		public static readonly string FormParent = "540";
		/// <summary>
		/// Kept as text rather than a number; Order returns it as is.
		/// </summary>
		public static readonly string CollationOrder = "30";

		/// <summary>
		/// Positions of each line in mLines and Descr. They are static readonly rather than const,
		/// so the static initializer sets them once, and the properties below use them as array
		/// subscripts; line7B, for instance, reads mLines[1].
		/// </summary>
		public static readonly ushort L7A = 0;
		public static readonly ushort L7B = 1;
		public static readonly ushort L7C = 2;

		public static readonly ushort L8A = 3;
		public static readonly ushort L8B = 4;
		public static readonly ushort L8C = 5;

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
		/// 15a has no column suffix and sits at slot 23, ahead of its 15bA, 15bB and 15bC entries
		/// at 24 to 26. 16a (slot 27) and 20a (slot 39) follow the same pattern.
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

		/// <summary>
		/// 26A, 28A, 29A and 30A stand alone, with no B or C entries, so each takes a single slot
		/// (65, 68, 69 and 70).
		/// </summary>
		public static readonly ushort L26A = 65;

		public static readonly ushort L27A = 66;
		public static readonly ushort L27B = 67;

		public static readonly ushort L28A = 68;

		public static readonly ushort L29A = 69;

		public static readonly ushort L30A = 70;

		/// <summary>
		/// 31a at slot 71 is an amount. 31b at slot 72 is the only text line in the form and holds
		/// the recipient details that Descr[72] asks for.
		/// </summary>
		public static readonly ushort L31a = 71;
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

		/// <summary>
		/// The last slot, one less than LineCount. A new line added after it would need index 95
		/// and a larger LineCount.
		/// </summary>
		public static readonly ushort L44 = 94;

		/// <summary>
		/// Passes the form id and the tax year 2014 to CTaxForm. In C#, the mLines field
		/// initializer runs before this base constructor call, so the line table is already
		/// populated by the time the base constructor runs.
		/// </summary>
		public SchedCa540() : base( SchedCa540.FormId, 2014 )
		{
		}

		/// <summary>
		/// Returns the live array, not a copy. A value changed through Lines is what the lineXX
		/// properties then read, and the reverse.
		/// </summary>
		public override FormLine[] Lines => this.mLines;

		/// <summary>
		/// Name, Type and Id override CTaxForm members and forward to the static constants.
		/// </summary>
		public override string Name => SchedCa540.FormName;

		public override string Type => SchedCa540.FormType;

		public override string Id => SchedCa540.FormId;

		/// <summary>
		/// Parent, Description, Number and Order are plain properties, not overrides. Description
		/// returns FormDescr, which is the empty string.
		/// </summary>
		public string Parent => SchedCa540.FormParent;

		public string Description => SchedCa540.FormDescr;

		public string Number => SchedCa540.FormNumber;

		public string Order => SchedCa540.CollationOrder;

		/// <summary>
		/// Each line property indexes mLines with its constant and casts the stored value to
		/// decimal. The getter relies on the entry holding a decimal, as every numeric line does
		/// from its 0m default and from this setter.
		/// </summary>
		public decimal line7A { get { return (decimal)mLines[L7A].Value; } set { mLines[L7A].Value = value; } }
		public decimal line7B { get { return (decimal)mLines[L7B].Value; } set { mLines[L7B].Value = value; } }
		public decimal line7C { get { return (decimal)mLines[L7C].Value; } set { mLines[L7C].Value = value; } }
		public decimal line8A { get { return (decimal)mLines[L8A].Value; } set { mLines[L8A].Value = value; } }
		public decimal line8B { get { return (decimal)mLines[L8B].Value; } set { mLines[L8B].Value = value; } }
		public decimal line8C { get { return (decimal)mLines[L8C].Value; } set { mLines[L8C].Value = value; } }
		/// <summary>
		/// line9b maps to slot 6 and so comes before line9aA in the table, matching L9b.
		/// </summary>
		public decimal line9b { get { return (decimal)mLines[L9b].Value; } set { mLines[L9b].Value = value; } }
		public decimal line9aA { get { return (decimal)mLines[L9aA].Value; } set { mLines[L9aA].Value = value; } }
		public decimal line9aB { get { return (decimal)mLines[L9aB].Value; } set { mLines[L9aB].Value = value; } }
		public decimal line9aC { get { return (decimal)mLines[L9aC].Value; } set { mLines[L9aC].Value = value; } }
		public decimal line10A { get { return (decimal)mLines[L10A].Value; } set { mLines[L10A].Value = value; } }
		public decimal line10B { get { return (decimal)mLines[L10B].Value; } set { mLines[L10B].Value = value; } }
		public decimal line11A { get { return (decimal)mLines[L11A].Value; } set { mLines[L11A].Value = value; } }
		public decimal line11C { get { return (decimal)mLines[L11C].Value; } set { mLines[L11C].Value = value; } }
		public decimal line12A { get { return (decimal)mLines[L12A].Value; } set { mLines[L12A].Value = value; } }
		public decimal line12B { get { return (decimal)mLines[L12B].Value; } set { mLines[L12B].Value = value; } }
		public decimal line12C { get { return (decimal)mLines[L12C].Value; } set { mLines[L12C].Value = value; } }
		public decimal line13A { get { return (decimal)mLines[L13A].Value; } set { mLines[L13A].Value = value; } }
		public decimal line13B { get { return (decimal)mLines[L13B].Value; } set { mLines[L13B].Value = value; } }
		public decimal line13C { get { return (decimal)mLines[L13C].Value; } set { mLines[L13C].Value = value; } }
		public decimal line14A { get { return (decimal)mLines[L14A].Value; } set { mLines[L14A].Value = value; } }
		public decimal line14B { get { return (decimal)mLines[L14B].Value; } set { mLines[L14B].Value = value; } }
		public decimal line14C { get { return (decimal)mLines[L14C].Value; } set { mLines[L14C].Value = value; } }
		public decimal line15a { get { return (decimal)mLines[L15a].Value; } set { mLines[L15a].Value = value; } }
		public decimal line15bA { get { return (decimal)mLines[L15bA].Value; } set { mLines[L15bA].Value = value; } }
		public decimal line15bB { get { return (decimal)mLines[L15bB].Value; } set { mLines[L15bB].Value = value; } }
		public decimal line15bC { get { return (decimal)mLines[L15bC].Value; } set { mLines[L15bC].Value = value; } }
		public decimal line16a { get { return (decimal)mLines[L16a].Value; } set { mLines[L16a].Value = value; } }
		public decimal line16bA { get { return (decimal)mLines[L16bA].Value; } set { mLines[L16bA].Value = value; } }
		public decimal line16bB { get { return (decimal)mLines[L16bB].Value; } set { mLines[L16bB].Value = value; } }
		public decimal line16bC { get { return (decimal)mLines[L16bC].Value; } set { mLines[L16bC].Value = value; } }
		public decimal line17A { get { return (decimal)mLines[L17A].Value; } set { mLines[L17A].Value = value; } }
		public decimal line17B { get { return (decimal)mLines[L17B].Value; } set { mLines[L17B].Value = value; } }
		public decimal line17C { get { return (decimal)mLines[L17C].Value; } set { mLines[L17C].Value = value; } }
		public decimal line18A { get { return (decimal)mLines[L18A].Value; } set { mLines[L18A].Value = value; } }
		public decimal line18B { get { return (decimal)mLines[L18B].Value; } set { mLines[L18B].Value = value; } }
		public decimal line18C { get { return (decimal)mLines[L18C].Value; } set { mLines[L18C].Value = value; } }
		public decimal line19A { get { return (decimal)mLines[L19A].Value; } set { mLines[L19A].Value = value; } }
		public decimal line19B { get { return (decimal)mLines[L19B].Value; } set { mLines[L19B].Value = value; } }
		public decimal line20a { get { return (decimal)mLines[L20a].Value; } set { mLines[L20a].Value = value; } }
		public decimal line20bA { get { return (decimal)mLines[L20bA].Value; } set { mLines[L20bA].Value = value; } }
		public decimal line20bB { get { return (decimal)mLines[L20bB].Value; } set { mLines[L20bB].Value = value; } }
		public decimal line21A { get { return (decimal)mLines[L21A].Value; } set { mLines[L21A].Value = value; } }
		public decimal line21eB { get { return (decimal)mLines[L21eB].Value; } set { mLines[L21eB].Value = value; } }
		public decimal line21fB { get { return (decimal)mLines[L21fB].Value; } set { mLines[L21fB].Value = value; } }
		public decimal line21aB { get { return (decimal)mLines[L21aB].Value; } set { mLines[L21aB].Value = value; } }
		public decimal line21aC { get { return (decimal)mLines[L21aC].Value; } set { mLines[L21aC].Value = value; } }
		public decimal line21bB { get { return (decimal)mLines[L21bB].Value; } set { mLines[L21bB].Value = value; } }
		public decimal line21bC { get { return (decimal)mLines[L21bC].Value; } set { mLines[L21bC].Value = value; } }
		public decimal line21cB { get { return (decimal)mLines[L21cB].Value; } set { mLines[L21cB].Value = value; } }
		public decimal line21cC { get { return (decimal)mLines[L21cC].Value; } set { mLines[L21cC].Value = value; } }
		public decimal line21dB { get { return (decimal)mLines[L21dB].Value; } set { mLines[L21dB].Value = value; } }
		public decimal line21dC { get { return (decimal)mLines[L21dC].Value; } set { mLines[L21dC].Value = value; } }
		public decimal line21eC { get { return (decimal)mLines[L21eC].Value; } set { mLines[L21eC].Value = value; } }
		public decimal line21fC { get { return (decimal)mLines[L21fC].Value; } set { mLines[L21fC].Value = value; } }
		public decimal line22A { get { return (decimal)mLines[L22A].Value; } set { mLines[L22A].Value = value; } }
		public decimal line22B { get { return (decimal)mLines[L22B].Value; } set { mLines[L22B].Value = value; } }
		public decimal line22C { get { return (decimal)mLines[L22C].Value; } set { mLines[L22C].Value = value; } }
		public decimal line23A { get { return (decimal)mLines[L23A].Value; } set { mLines[L23A].Value = value; } }
		public decimal line23B { get { return (decimal)mLines[L23B].Value; } set { mLines[L23B].Value = value; } }
		public decimal line24A { get { return (decimal)mLines[L24A].Value; } set { mLines[L24A].Value = value; } }
		public decimal line24B { get { return (decimal)mLines[L24B].Value; } set { mLines[L24B].Value = value; } }
		public decimal line24C { get { return (decimal)mLines[L24C].Value; } set { mLines[L24C].Value = value; } }
		public decimal line25A { get { return (decimal)mLines[L25A].Value; } set { mLines[L25A].Value = value; } }
		public decimal line25B { get { return (decimal)mLines[L25B].Value; } set { mLines[L25B].Value = value; } }
		public decimal line26A { get { return (decimal)mLines[L26A].Value; } set { mLines[L26A].Value = value; } }
		public decimal line27A { get { return (decimal)mLines[L27A].Value; } set { mLines[L27A].Value = value; } }
		public decimal line27B { get { return (decimal)mLines[L27B].Value; } set { mLines[L27B].Value = value; } }
		public decimal line28A { get { return (decimal)mLines[L28A].Value; } set { mLines[L28A].Value = value; } }
		public decimal line29A { get { return (decimal)mLines[L29A].Value; } set { mLines[L29A].Value = value; } }
		public decimal line30A { get { return (decimal)mLines[L30A].Value; } set { mLines[L30A].Value = value; } }
		public decimal line31a { get { return (decimal)mLines[L31a].Value; } set { mLines[L31a].Value = value; } }
		/// <summary>
		/// The only string property. It casts to string to match the empty-string default of slot
		/// 72, so 31b is never read as a decimal.
		/// </summary>
		public string line31b { get { return (string)mLines[L31b].Value; } set { mLines[L31b].Value = value; } }
		public decimal line31aA { get { return (decimal)mLines[L31aA].Value; } set { mLines[L31aA].Value = value; } }
		public decimal line31aC { get { return (decimal)mLines[L31aC].Value; } set { mLines[L31aC].Value = value; } }
		public decimal line32A { get { return (decimal)mLines[L32A].Value; } set { mLines[L32A].Value = value; } }
		public decimal line33A { get { return (decimal)mLines[L33A].Value; } set { mLines[L33A].Value = value; } }
		public decimal line33C { get { return (decimal)mLines[L33C].Value; } set { mLines[L33C].Value = value; } }
		public decimal line34A { get { return (decimal)mLines[L34A].Value; } set { mLines[L34A].Value = value; } }
		public decimal line34B { get { return (decimal)mLines[L34B].Value; } set { mLines[L34B].Value = value; } }
		public decimal line35A { get { return (decimal)mLines[L35A].Value; } set { mLines[L35A].Value = value; } }
		public decimal line35B { get { return (decimal)mLines[L35B].Value; } set { mLines[L35B].Value = value; } }
		public decimal line36A { get { return (decimal)mLines[L36A].Value; } set { mLines[L36A].Value = value; } }
		public decimal line36B { get { return (decimal)mLines[L36B].Value; } set { mLines[L36B].Value = value; } }
		public decimal line36C { get { return (decimal)mLines[L36C].Value; } set { mLines[L36C].Value = value; } }
		public decimal line37A { get { return (decimal)mLines[L37A].Value; } set { mLines[L37A].Value = value; } }
		public decimal line37B { get { return (decimal)mLines[L37B].Value; } set { mLines[L37B].Value = value; } }
		public decimal line37C { get { return (decimal)mLines[L37C].Value; } set { mLines[L37C].Value = value; } }
		public decimal line38 { get { return (decimal)mLines[L38].Value; } set { mLines[L38].Value = value; } }
		public decimal line39 { get { return (decimal)mLines[L39].Value; } set { mLines[L39].Value = value; } }
		public decimal line40 { get { return (decimal)mLines[L40].Value; } set { mLines[L40].Value = value; } }
		public decimal line41 { get { return (decimal)mLines[L41].Value; } set { mLines[L41].Value = value; } }
		public decimal line42 { get { return (decimal)mLines[L42].Value; } set { mLines[L42].Value = value; } }
		public decimal line43 { get { return (decimal)mLines[L43].Value; } set { mLines[L43].Value = value; } }
		public decimal line44 { get { return (decimal)mLines[L44].Value; } set { mLines[L44].Value = value; } }

		// state: factory data used to populate the form with descriptions
		public static string[] Descr =
		{
			/* [00] */ "Wages, salaries, tips, etc. See instructions before making an entry in column B or C",
			/* [01] */ " ",
			/* [02] */ " ",
			/* [03] */ "Taxable interest income",
			/* [04] */ " ",
			/* [05] */ " ",
			/* [06] */ "Ordinary dividends. See instructions.",
			/* [07] */ " ",
			/* [08] */ " ",
			/* [09] */ " ",
			/* [10] */ "Taxable refunds, credits, offsets of state and local income taxes",
			/* [11] */ " ",
			/* [12] */ "Alimony received",
			/* [13] */ " ",
			/* [14] */ "Business income or (loss)",
			/* [15] */ " ",
			/* [16] */ " ",
			/* [17] */ "Capital gain or (loss). See instructions",
			/* [18] */ " ",
			/* [19] */ " ",
			/* [20] */ "Other gains or (losses)",
			/* [21] */ " ",
			/* [22] */ " ",
			/* [23] */ "Total IRA distributions. See instructions.",
			/* [24] */ " ",
			/* [25] */ " ",
			/* [26] */ " ",
			/* [27] */ "Pensions and annuities. See instructions",
			/* [28] */ " ",
			/* [29] */ " ",
			/* [30] */ " ",
			/* [31] */ "Rental real estate, royalties, partnerships, S corporations, trusts, etc.",
			/* [32] */ " ",
			/* [33] */ " ",
			/* [34] */ "Farm income or (loss)",
			/* [35] */ " ",
			/* [36] */ " ",
			/* [37] */ "Unemployment compensation",
			/* [38] */ " ",
			/* [39] */ "Social security benefits",
			/* [40] */ " ",
			/* [41] */ " ",
			/* [42] */ "Other income",
			/* [43] */ "NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809",
			/* [44] */ "Other (describe)",
			/* [45] */ " ",
			/* [46] */ " ",
			/* [47] */ " ",
			/* [48] */ " ",
			/* [49] */ " ",
			/* [50] */ " ",
			/* [51] */ " ",
			/* [52] */ " ",
			/* [53] */ " ",
			/* [54] */ " ",
			/* [55] */ "Total. Combine line 7 through line 21 in column A...",
			/* [56] */ " ",
			/* [57] */ " ",
			/* [58] */ "Educator expenses",
			/* [59] */ " ",
			/* [60] */ "Certain business expenses of reservists, performing artists, and fee-basis government officials",
			/* [61] */ " ",
			/* [62] */ " ",
			/* [63] */ "Health savings account deduction",
			/* [64] */ " ",
			/* [65] */ "Moving expenses",
			/* [66] */ "Deductible part of self-employment tax",
			/* [67] */ " ",
			/* [68] */ "Self-employed SEP, SIMPLE, and qualified plans",
			/* [69] */ "Self-employed health insurance deduction",
			/* [70] */ "Penalty on early withdrawal of savings",
			/* [71] */ "Alimony paid. ",
			/* [72] */ "Recipient's SSN ______-____-______   Last name ___________________",
			/* [73] */ " ",
			/* [74] */ " ",
			/* [75] */ "IRA deduction",
			/* [76] */ "Student loan interest deduction",
			/* [77] */ " ",
			/* [78] */ "Tuition and fees",
			/* [79] */ " ",
			/* [80] */ "Domestic production activities deduction",
			/* [81] */ " ",
			/* [82] */ "Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions",
			/* [83] */ " ",
			/* [84] */ " ",
			/* [85] */ "Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions",
			/* [86] */ " ",
			/* [87] */ " ",
			/* [88] */ "Federal itemized deductions. Enter the amount from federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28",
			/* [89] */ "Enter total of federal Schedule A (Form 1040), line 5 ...",
			/* [90] */ "Subtract line 39 from line 38",
			/* [91] */ "Other adjustments including California lottery losses. See instructions. Specify_____",
			/* [92] */ "Combine line 40 and line 41",
			/* [93] */ "Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?...",
			/* [94] */ "Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18"
		};
	}
}

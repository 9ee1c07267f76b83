/*
 * Models the California Filing Status Adjustments Worksheet as a flat table of 180 decimal form
 * lines, in 36 groups of five: a heading slot, then Taxpayer One, Taxpayer Two, Adjustments and
 * Adjusted Federal Amounts columns. Static index constants map each line and column to a slot. The
 * static Descr array supplies each slot's text, and the per-instance mLines array pairs a label,
 * that text and a zero starting value. Typed lineN properties read and write the same FormLine
 * objects that Lines hands to CTaxForm code. Nothing is calculated here; every value, summary
 * lines included, is only stored.
 */
using System;
using System.Xml.Serialization;

using west.tax;
using west.support.state.ca;
using System.Linq;


namespace west.tax.state.ca.y2009
{
	/// <summary>
	/// Marked serializable, so runtime serialization carries the instance state, which here is the
	/// mLines array. The static constants, Descr and the form name strings belong to the type and
	/// are not part of that state. The class overrides Name, Type and Lines from CTaxForm. Code
	/// holding only a CTaxForm reference reaches the values through Lines, because the lineN
	/// properties are declared on this class alone.
	/// </summary>
	[Serializable()]
	public class CaliforniaFilingStatusAdjustmentsWorksheet : CTaxForm
	{
		/// <summary>
		/// Returned by the Name override; FormType below is returned by the Type override. Being
		/// static readonly, each is set once for the type and shared by every instance.
		/// </summary>
		public static readonly String FormName = "California Filing Status Adjustments Worksheet";
		public static readonly String FormType = "worksheet";
		public static readonly String FormDescr = "";

		/// <summary>
		/// Size of Descr, and by convention of mLines: 36 line groups times five entries gives 180.
		/// Descr is declared as new String[LineCount] with an initializer, so the compiler rejects
		/// the file if the initializer's count differs from this constant. mLines has no declared
		/// size, so its count is kept equal only by hand. Adding a group means raising this by five
		/// and adding five descriptions and five FormLine entries.
		/// </summary>
		public const int LineCount = 180;

		/// <summary>
		/// Index constants into Descr and mLines. Each group holds five consecutive slots. The bare
		/// line number is the heading slot at 5 × the group's position, followed by A at +1
		/// (Taxpayer One), B at +2 (Taxpayer Two), C at +3 (Adjustments) and D at +4 (Adjusted
		/// Federal Amounts). They are static readonly rather than const, so they cannot appear in
		/// switch case labels or attribute arguments. As UInt16 values they widen implicitly to int
		/// when used as array indexes.
		/// </summary>
		public static readonly UInt16 L7 = 0;
		public static readonly UInt16 L7A = 1;
		public static readonly UInt16 L7B = 2;
		public static readonly UInt16 L7C = 3;
		public static readonly UInt16 L7D = 4;
		public static readonly UInt16 L8 = 5;
		public static readonly UInt16 L8A = 6;
		public static readonly UInt16 L8B = 7;
		public static readonly UInt16 L8C = 8;
		public static readonly UInt16 L8D = 9;
		public static readonly UInt16 L9 = 10;
		public static readonly UInt16 L9A = 11;
		public static readonly UInt16 L9B = 12;
		public static readonly UInt16 L9C = 13;
		public static readonly UInt16 L9D = 14;
		public static readonly UInt16 L9a = 15;
		public static readonly UInt16 L9aA = 16;
		public static readonly UInt16 L9aB = 17;
		public static readonly UInt16 L9aC = 18;
		public static readonly UInt16 L9aD = 19;
		public static readonly UInt16 L10 = 20;
		public static readonly UInt16 L10A = 21;
		public static readonly UInt16 L10B = 22;
		public static readonly UInt16 L10C = 23;
		public static readonly UInt16 L10D = 24;
		public static readonly UInt16 L11 = 25;
		public static readonly UInt16 L11A = 26;
		public static readonly UInt16 L11B = 27;
		public static readonly UInt16 L11C = 28;
		public static readonly UInt16 L11D = 29;
		public static readonly UInt16 L12 = 30;
		public static readonly UInt16 L12A = 31;
		public static readonly UInt16 L12B = 32;
		public static readonly UInt16 L12C = 33;
		public static readonly UInt16 L12D = 34;
		public static readonly UInt16 L13 = 35;
		public static readonly UInt16 L13A = 36;
		public static readonly UInt16 L13B = 37;
		public static readonly UInt16 L13C = 38;
		public static readonly UInt16 L13D = 39;
		public static readonly UInt16 L14 = 40;
		public static readonly UInt16 L14A = 41;
		public static readonly UInt16 L14B = 42;
		public static readonly UInt16 L14C = 43;
		public static readonly UInt16 L14D = 44;
		public static readonly UInt16 L15 = 45;
		public static readonly UInt16 L15A = 46;
		public static readonly UInt16 L15B = 47;
		public static readonly UInt16 L15C = 48;
		public static readonly UInt16 L15D = 49;
		public static readonly UInt16 L15b = 50;
		public static readonly UInt16 L15bA = 51;
		public static readonly UInt16 L15bB = 52;
		public static readonly UInt16 L15bC = 53;
		public static readonly UInt16 L15bD = 54;
		public static readonly UInt16 L16 = 55;
		public static readonly UInt16 L16A = 56;
		public static readonly UInt16 L16B = 57;
		public static readonly UInt16 L16C = 58;
		public static readonly UInt16 L16D = 59;
		public static readonly UInt16 L16b = 60;
		public static readonly UInt16 L16bA = 61;
		public static readonly UInt16 L16bB = 62;
		public static readonly UInt16 L16bC = 63;
		public static readonly UInt16 L16bD = 64;
		public static readonly UInt16 L17 = 65;
		public static readonly UInt16 L17A = 66;
		public static readonly UInt16 L17B = 67;
		public static readonly UInt16 L17C = 68;
		public static readonly UInt16 L17D = 69;
		public static readonly UInt16 L18 = 70;
		public static readonly UInt16 L18A = 71;
		public static readonly UInt16 L18B = 72;
		public static readonly UInt16 L18C = 73;
		public static readonly UInt16 L18D = 74;
		public static readonly UInt16 L19 = 75;
		public static readonly UInt16 L19A = 76;
		public static readonly UInt16 L19B = 77;
		public static readonly UInt16 L19C = 78;
		public static readonly UInt16 L19D = 79;
		public static readonly UInt16 L20 = 80;
		public static readonly UInt16 L20A = 81;
		public static readonly UInt16 L20B = 82;
		public static readonly UInt16 L20C = 83;
		public static readonly UInt16 L20D = 84;
		/// <summary>
		/// Worked example of the layout. Seventeen groups precede 20b (7, 8, 9, 9a, 10 to 15, 15b,
		/// 16, 16b, 17 to 20), so L20b = 17 × 5 = 85. L20bC, its Adjustments column, is 85 + 3 =
		/// 88.
		/// </summary>
		public static readonly UInt16 L20b = 85;
		public static readonly UInt16 L20bA = 86;
		public static readonly UInt16 L20bB = 87;
		public static readonly UInt16 L20bC = 88;
		public static readonly UInt16 L20bD = 89;
		public static readonly UInt16 L21 = 90;
		public static readonly UInt16 L21A = 91;
		public static readonly UInt16 L21B = 92;
		public static readonly UInt16 L21C = 93;
		public static readonly UInt16 L21D = 94;
		public static readonly UInt16 L22 = 95;
		public static readonly UInt16 L22A = 96;
		public static readonly UInt16 L22B = 97;
		public static readonly UInt16 L22C = 98;
		public static readonly UInt16 L22D = 99;
		public static readonly UInt16 L23 = 100;
		public static readonly UInt16 L23A = 101;
		public static readonly UInt16 L23B = 102;
		public static readonly UInt16 L23C = 103;
		public static readonly UInt16 L23D = 104;
		public static readonly UInt16 L24 = 105;
		public static readonly UInt16 L24A = 106;
		public static readonly UInt16 L24B = 107;
		public static readonly UInt16 L24C = 108;
		public static readonly UInt16 L24D = 109;
		public static readonly UInt16 L25 = 110;
		public static readonly UInt16 L25A = 111;
		public static readonly UInt16 L25B = 112;
		public static readonly UInt16 L25C = 113;
		public static readonly UInt16 L25D = 114;
		public static readonly UInt16 L26 = 115;
		public static readonly UInt16 L26A = 116;
		public static readonly UInt16 L26B = 117;
		public static readonly UInt16 L26C = 118;
		public static readonly UInt16 L26D = 119;
		public static readonly UInt16 L27 = 120;
		public static readonly UInt16 L27A = 121;
		public static readonly UInt16 L27B = 122;
		public static readonly UInt16 L27C = 123;
		public static readonly UInt16 L27D = 124;
		public static readonly UInt16 L28 = 125;
		public static readonly UInt16 L28A = 126;
		public static readonly UInt16 L28B = 127;
		public static readonly UInt16 L28C = 128;
		public static readonly UInt16 L28D = 129;
		public static readonly UInt16 L29 = 130;
		public static readonly UInt16 L29A = 131;
		public static readonly UInt16 L29B = 132;
		public static readonly UInt16 L29C = 133;
		public static readonly UInt16 L29D = 134;
		public static readonly UInt16 L30 = 135;
		public static readonly UInt16 L30A = 136;
		public static readonly UInt16 L30B = 137;
		public static readonly UInt16 L30C = 138;
		public static readonly UInt16 L30D = 139;
		public static readonly UInt16 L31 = 140;
		public static readonly UInt16 L31A = 141;
		public static readonly UInt16 L31B = 142;
		public static readonly UInt16 L31C = 143;
		public static readonly UInt16 L31D = 144;
		public static readonly UInt16 L32 = 145;
		public static readonly UInt16 L32A = 146;
		public static readonly UInt16 L32B = 147;
		public static readonly UInt16 L32C = 148;
		public static readonly UInt16 L32D = 149;
		public static readonly UInt16 L33 = 150;
		public static readonly UInt16 L33A = 151;
		public static readonly UInt16 L33B = 152;
		public static readonly UInt16 L33C = 153;
		public static readonly UInt16 L33D = 154;
		public static readonly UInt16 L34 = 155;
		public static readonly UInt16 L34A = 156;
		public static readonly UInt16 L34B = 157;
		public static readonly UInt16 L34C = 158;
		public static readonly UInt16 L34D = 159;
		public static readonly UInt16 L35 = 160;
		public static readonly UInt16 L35A = 161;
		public static readonly UInt16 L35B = 162;
		public static readonly UInt16 L35C = 163;
		public static readonly UInt16 L35D = 164;
		public static readonly UInt16 L36 = 165;
		public static readonly UInt16 L36A = 166;
		public static readonly UInt16 L36B = 167;
		public static readonly UInt16 L36C = 168;
		public static readonly UInt16 L36D = 169;
		public static readonly UInt16 L37 = 170;
		public static readonly UInt16 L37A = 171;
		public static readonly UInt16 L37B = 172;
		public static readonly UInt16 L37C = 173;
		public static readonly UInt16 L37D = 174;
		public static readonly UInt16 L38 = 175;
		public static readonly UInt16 L38A = 176;
		public static readonly UInt16 L38B = 177;
		public static readonly UInt16 L38C = 178;
		public static readonly UInt16 L38D = 179;

		/// <summary>
		/// Description text for each slot, indexed by the same constants. Heading slots carry the
		/// worksheet wording for the line, and every A, B, C and D slot repeats the same four
		/// column names. The array is static, so one copy is shared by all instances. Static
		/// initialization finishes before the first instance is built, so the mLines initializer of
		/// any worksheet always reads a filled Descr.
		/// </summary>
		public static String[] Descr = new String[LineCount]
		{
			"Wages, salaries, tips, etc", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Taxable interest income", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Ordinary dividends.", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Taxable refunds, credits, offsets of state and local income taxes", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Alimony received", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Business income or (loss)", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Capital gain or (loss)", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Other gains or (losses)", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"IRA distributions.", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"pensions and annuities", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Rental real estate, royalties, partnerships, S corporations, trusts, etc", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Farm income or (loss)", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Unemployment compensation in excess of $2,400 per recipient", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Social security benefits.", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Other income", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Total. Combine line 7 through line 21 in column D.", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Educator expenses", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Certain business expenses of reservists, performing artists, and fee-basis government officials", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Health savings account deduction", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Moving expenses", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"One-half of self-employment tax", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Self-employed SEP, SIMPLE, and qualified plans", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Self-employed health insurance deduction", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Penalty on early withdrawal of savings", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Alimony paid", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"IRA deduction", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Student loan interest deduction", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Tuition and fees deduction", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Domestic production activities deduction", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Add line 23 through line 35 in column D", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts", 
			"Federal itemized deductions. Add the amounts on each taxpayer\'s federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)", 
			"Taxpayer One", 
			"Taxpayer Two", 
			"Adjustments", 
			"Adjusted Federal Amounts"
		};

		/// <summary>
		/// Per-instance storage for every value on the worksheet. The field initializer runs for
		/// each new object, so each worksheet gets its own 180 FormLine objects starting at
		/// Decimal.Zero. Entry order must match the index constants. The entry at position i takes
		/// Descr[i] and a label equal to the constant name without its leading L; for example,
		/// position 88 is labeled "20bC", matching L20bC. The Descr indexes here are written out by
		/// hand, so inserting a line means renumbering every later entry.
		/// </summary>
		FormLine[] mLines = new FormLine[] 
		{
			new FormLine("7", Descr[0], Decimal.Zero), 
			new FormLine("7A", Descr[1], Decimal.Zero), 
			new FormLine("7B", Descr[2], Decimal.Zero), 
			new FormLine("7C", Descr[3], Decimal.Zero), 
			new FormLine("7D", Descr[4], Decimal.Zero), 
			new FormLine("8", Descr[5], Decimal.Zero), 
			new FormLine("8A", Descr[6], Decimal.Zero), 
			new FormLine("8B", Descr[7], Decimal.Zero), 
			new FormLine("8C", Descr[8], Decimal.Zero), 
			new FormLine("8D", Descr[9], Decimal.Zero), 
			new FormLine("9", Descr[10], Decimal.Zero), 
			new FormLine("9A", Descr[11], Decimal.Zero), 
			new FormLine("9B", Descr[12], Decimal.Zero), 
			new FormLine("9C", Descr[13], Decimal.Zero), 
			new FormLine("9D", Descr[14], Decimal.Zero), 
			new FormLine("9a", Descr[15], Decimal.Zero), 
			new FormLine("9aA", Descr[16], Decimal.Zero), 
			new FormLine("9aB", Descr[17], Decimal.Zero), 
			new FormLine("9aC", Descr[18], Decimal.Zero), 
			new FormLine("9aD", Descr[19], Decimal.Zero), 
			new FormLine("10", Descr[20], Decimal.Zero), 
			new FormLine("10A", Descr[21], Decimal.Zero), 
			new FormLine("10B", Descr[22], Decimal.Zero), 
			new FormLine("10C", Descr[23], Decimal.Zero), 
			new FormLine("10D", Descr[24], Decimal.Zero), 
			new FormLine("11", Descr[25], Decimal.Zero), 
			new FormLine("11A", Descr[26], Decimal.Zero), 
			new FormLine("11B", Descr[27], Decimal.Zero), 
			new FormLine("11C", Descr[28], Decimal.Zero), 
			new FormLine("11D", Descr[29], Decimal.Zero), 
			new FormLine("12", Descr[30], Decimal.Zero), 
			new FormLine("12A", Descr[31], Decimal.Zero), 
			new FormLine("12B", Descr[32], Decimal.Zero), 
			new FormLine("12C", Descr[33], Decimal.Zero), 
			new FormLine("12D", Descr[34], Decimal.Zero), 
			new FormLine("13", Descr[35], Decimal.Zero), 
			new FormLine("13A", Descr[36], Decimal.Zero), 
			new FormLine("13B", Descr[37], Decimal.Zero), 
			new FormLine("13C", Descr[38], Decimal.Zero), 
			new FormLine("13D", Descr[39], Decimal.Zero), 
			new FormLine("14", Descr[40], Decimal.Zero), 
			new FormLine("14A", Descr[41], Decimal.Zero), 
			new FormLine("14B", Descr[42], Decimal.Zero), 
			new FormLine("14C", Descr[43], Decimal.Zero), 
			new FormLine("14D", Descr[44], Decimal.Zero), 
			new FormLine("15", Descr[45], Decimal.Zero), 
			new FormLine("15A", Descr[46], Decimal.Zero), 
			new FormLine("15B", Descr[47], Decimal.Zero), 
			new FormLine("15C", Descr[48], Decimal.Zero), 
			new FormLine("15D", Descr[49], Decimal.Zero), 
			new FormLine("15b", Descr[50], Decimal.Zero), 
			new FormLine("15bA", Descr[51], Decimal.Zero), 
			new FormLine("15bB", Descr[52], Decimal.Zero), 
			new FormLine("15bC", Descr[53], Decimal.Zero), 
			new FormLine("15bD", Descr[54], Decimal.Zero), 
			new FormLine("16", Descr[55], Decimal.Zero), 
			new FormLine("16A", Descr[56], Decimal.Zero), 
			new FormLine("16B", Descr[57], Decimal.Zero), 
			new FormLine("16C", Descr[58], Decimal.Zero), 
			new FormLine("16D", Descr[59], Decimal.Zero), 
			new FormLine("16b", Descr[60], Decimal.Zero), 
			new FormLine("16bA", Descr[61], Decimal.Zero), 
			new FormLine("16bB", Descr[62], Decimal.Zero), 
			new FormLine("16bC", Descr[63], Decimal.Zero), 
			new FormLine("16bD", Descr[64], Decimal.Zero), 
			new FormLine("17", Descr[65], Decimal.Zero), 
			new FormLine("17A", Descr[66], Decimal.Zero), 
			new FormLine("17B", Descr[67], Decimal.Zero), 
			new FormLine("17C", Descr[68], Decimal.Zero), 
			new FormLine("17D", Descr[69], Decimal.Zero), 
			new FormLine("18", Descr[70], Decimal.Zero), 
			new FormLine("18A", Descr[71], Decimal.Zero), 
			new FormLine("18B", Descr[72], Decimal.Zero), 
			new FormLine("18C", Descr[73], Decimal.Zero), 
			new FormLine("18D", Descr[74], Decimal.Zero), 
			new FormLine("19", Descr[75], Decimal.Zero), 
			new FormLine("19A", Descr[76], Decimal.Zero), 
			new FormLine("19B", Descr[77], Decimal.Zero), 
			new FormLine("19C", Descr[78], Decimal.Zero), 
			new FormLine("19D", Descr[79], Decimal.Zero), 
			new FormLine("20", Descr[80], Decimal.Zero), 
			new FormLine("20A", Descr[81], Decimal.Zero), 
			new FormLine("20B", Descr[82], Decimal.Zero), 
			new FormLine("20C", Descr[83], Decimal.Zero), 
			new FormLine("20D", Descr[84], Decimal.Zero), 
			new FormLine("20b", Descr[85], Decimal.Zero), 
			new FormLine("20bA", Descr[86], Decimal.Zero), 
			new FormLine("20bB", Descr[87], Decimal.Zero), 
			new FormLine("20bC", Descr[88], Decimal.Zero), 
			new FormLine("20bD", Descr[89], Decimal.Zero), 
			new FormLine("21", Descr[90], Decimal.Zero), 
			new FormLine("21A", Descr[91], Decimal.Zero), 
			new FormLine("21B", Descr[92], Decimal.Zero), 
			new FormLine("21C", Descr[93], Decimal.Zero), 
			new FormLine("21D", Descr[94], Decimal.Zero), 
			new FormLine("22", Descr[95], Decimal.Zero), 
			new FormLine("22A", Descr[96], Decimal.Zero), 
			new FormLine("22B", Descr[97], Decimal.Zero), 
			new FormLine("22C", Descr[98], Decimal.Zero), 
			new FormLine("22D", Descr[99], Decimal.Zero), 
			new FormLine("23", Descr[100], Decimal.Zero), 
			new FormLine("23A", Descr[101], Decimal.Zero), 
			new FormLine("23B", Descr[102], Decimal.Zero), 
			new FormLine("23C", Descr[103], Decimal.Zero), 
			new FormLine("23D", Descr[104], Decimal.Zero), 
			new FormLine("24", Descr[105], Decimal.Zero), 
			new FormLine("24A", Descr[106], Decimal.Zero), 
			new FormLine("24B", Descr[107], Decimal.Zero), 
			new FormLine("24C", Descr[108], Decimal.Zero), 
			new FormLine("24D", Descr[109], Decimal.Zero), 
			new FormLine("25", Descr[110], Decimal.Zero), 
			new FormLine("25A", Descr[111], Decimal.Zero), 
			new FormLine("25B", Descr[112], Decimal.Zero), 
			new FormLine("25C", Descr[113], Decimal.Zero), 
			new FormLine("25D", Descr[114], Decimal.Zero), 
			new FormLine("26", Descr[115], Decimal.Zero), 
			new FormLine("26A", Descr[116], Decimal.Zero), 
			new FormLine("26B", Descr[117], Decimal.Zero), 
			new FormLine("26C", Descr[118], Decimal.Zero), 
			new FormLine("26D", Descr[119], Decimal.Zero), 
			new FormLine("27", Descr[120], Decimal.Zero), 
			new FormLine("27A", Descr[121], Decimal.Zero), 
			new FormLine("27B", Descr[122], Decimal.Zero), 
			new FormLine("27C", Descr[123], Decimal.Zero), 
			new FormLine("27D", Descr[124], Decimal.Zero), 
			new FormLine("28", Descr[125], Decimal.Zero), 
			new FormLine("28A", Descr[126], Decimal.Zero), 
			new FormLine("28B", Descr[127], Decimal.Zero), 
			new FormLine("28C", Descr[128], Decimal.Zero), 
			new FormLine("28D", Descr[129], Decimal.Zero), 
			new FormLine("29", Descr[130], Decimal.Zero), 
			new FormLine("29A", Descr[131], Decimal.Zero), 
			new FormLine("29B", Descr[132], Decimal.Zero), 
			new FormLine("29C", Descr[133], Decimal.Zero), 
			new FormLine("29D", Descr[134], Decimal.Zero), 
			new FormLine("30", Descr[135], Decimal.Zero), 
			new FormLine("30A", Descr[136], Decimal.Zero), 
			new FormLine("30B", Descr[137], Decimal.Zero), 
			new FormLine("30C", Descr[138], Decimal.Zero), 
			new FormLine("30D", Descr[139], Decimal.Zero), 
			new FormLine("31", Descr[140], Decimal.Zero), 
			new FormLine("31A", Descr[141], Decimal.Zero), 
			new FormLine("31B", Descr[142], Decimal.Zero), 
			new FormLine("31C", Descr[143], Decimal.Zero), 
			new FormLine("31D", Descr[144], Decimal.Zero), 
			new FormLine("32", Descr[145], Decimal.Zero), 
			new FormLine("32A", Descr[146], Decimal.Zero), 
			new FormLine("32B", Descr[147], Decimal.Zero), 
			new FormLine("32C", Descr[148], Decimal.Zero), 
			new FormLine("32D", Descr[149], Decimal.Zero), 
			new FormLine("33", Descr[150], Decimal.Zero), 
			new FormLine("33A", Descr[151], Decimal.Zero), 
			new FormLine("33B", Descr[152], Decimal.Zero), 
			new FormLine("33C", Descr[153], Decimal.Zero), 
			new FormLine("33D", Descr[154], Decimal.Zero), 
			new FormLine("34", Descr[155], Decimal.Zero), 
			new FormLine("34A", Descr[156], Decimal.Zero), 
			new FormLine("34B", Descr[157], Decimal.Zero), 
			new FormLine("34C", Descr[158], Decimal.Zero), 
			new FormLine("34D", Descr[159], Decimal.Zero), 
			new FormLine("35", Descr[160], Decimal.Zero), 
			new FormLine("35A", Descr[161], Decimal.Zero), 
			new FormLine("35B", Descr[162], Decimal.Zero), 
			new FormLine("35C", Descr[163], Decimal.Zero), 
			new FormLine("35D", Descr[164], Decimal.Zero), 
			new FormLine("36", Descr[165], Decimal.Zero), 
			new FormLine("36A", Descr[166], Decimal.Zero), 
			new FormLine("36B", Descr[167], Decimal.Zero), 
			new FormLine("36C", Descr[168], Decimal.Zero), 
			new FormLine("36D", Descr[169], Decimal.Zero), 
			new FormLine("37", Descr[170], Decimal.Zero), 
			new FormLine("37A", Descr[171], Decimal.Zero), 
			new FormLine("37B", Descr[172], Decimal.Zero), 
			new FormLine("37C", Descr[173], Decimal.Zero), 
			new FormLine("37D", Descr[174], Decimal.Zero), 
			new FormLine("38", Descr[175], Decimal.Zero), 
			new FormLine("38A", Descr[176], Decimal.Zero), 
			new FormLine("38B", Descr[177], Decimal.Zero), 
			new FormLine("38C", Descr[178], Decimal.Zero), 
			new FormLine("38D", Descr[179], Decimal.Zero)
		};

		/// <summary>
		/// Passes 2009 to CTaxForm, the same number that names the y2009 namespace. In C#, instance
		/// field initializers run before the base constructor call. mLines is therefore already
		/// filled if CTaxForm's constructor reads the Lines override.
		/// </summary>
		public CaliforniaFilingStatusAdjustmentsWorksheet()
			: base(2009)
		{}

		/// <summary>
		/// Reports the static FormName, so every instance returns the same name string.
		/// </summary>
		public override string Name
		{
			get { return FormName; }
		}

		/// <summary>
		/// Reports the static FormType, shared by all instances.
		/// </summary>
		public override string Type
		{
			get { return FormType; }
		}

		/// <summary>
		/// Returns the mLines array itself, not a copy. A caller that changes a FormLine through
		/// Lines changes the same value the lineN properties read, and the reverse. Replacing an
		/// element of the returned array would detach it from those properties' view only if the
		/// caller then kept the old object, since the properties always index into this same array.
		/// </summary>
		public override FormLine[] Lines
		{
			get { return this.mLines; }
		}

		/// <summary>
		///   Wages, salaries, tips, etc
		///   
		///   //Starting at $7, we need four items per line for taxpayer #1. taxpayer #2, 
		///   //Adjutment, and Adjusted Fed.
		/// </summary>
		public decimal 
			line7 {
			// Every lineN accessor pair has this shape. The getter casts the stored Value to
			// decimal. The setter assigns into the existing FormLine rather than replacing it, so
			// the label and description set up in mLines stay attached.
			get {return (decimal)this.mLines[L7].Value;}
			set {this.mLines[L7].Value = value;}
		}
		public decimal 
			line7A {
			get {return (decimal)this.mLines[L7A].Value;}
			set {this.mLines[L7A].Value = value;}
		}
		public decimal 
			line7B {
			get {return (decimal)this.mLines[L7B].Value;}
			set {this.mLines[L7B].Value = value;}
		}
		public decimal 
			line7C {
			get {return (decimal)this.mLines[L7C].Value;}
			set {this.mLines[L7C].Value = value;}
		}
		public decimal 
			line7D {
			get {return (decimal)this.mLines[L7D].Value;}
			set {this.mLines[L7D].Value = value;}
		}
		public decimal 
			line8 {
			get {return (decimal)this.mLines[L8].Value;}
			set {this.mLines[L8].Value = value;}
		}
		public decimal 
			line8A {
			get {return (decimal)this.mLines[L8A].Value;}
			set {this.mLines[L8A].Value = value;}
		}
		public decimal 
			line8B {
			get {return (decimal)this.mLines[L8B].Value;}
			set {this.mLines[L8B].Value = value;}
		}
		public decimal 
			line8C {
			get {return (decimal)this.mLines[L8C].Value;}
			set {this.mLines[L8C].Value = value;}
		}
		public decimal 
			line8D {
			get {return (decimal)this.mLines[L8D].Value;}
			set {this.mLines[L8D].Value = value;}
		}
		public decimal 
			line9 {
			get {return (decimal)this.mLines[L9].Value;}
			set {this.mLines[L9].Value = value;}
		}
		public decimal 
			line9A {
			get {return (decimal)this.mLines[L9A].Value;}
			set {this.mLines[L9A].Value = value;}
		}
		public decimal 
			line9B {
			get {return (decimal)this.mLines[L9B].Value;}
			set {this.mLines[L9B].Value = value;}
		}
		public decimal 
			line9C {
			get {return (decimal)this.mLines[L9C].Value;}
			set {this.mLines[L9C].Value = value;}
		}
		public decimal 
			line9D {
			get {return (decimal)this.mLines[L9D].Value;}
			set {this.mLines[L9D].Value = value;}
		}
		public decimal 
			line9a {
			get {return (decimal)this.mLines[L9a].Value;}
			set {this.mLines[L9a].Value = value;}
		}
		public decimal 
			line9aA {
			get {return (decimal)this.mLines[L9aA].Value;}
			set {this.mLines[L9aA].Value = value;}
		}
		public decimal 
			line9aB {
			get {return (decimal)this.mLines[L9aB].Value;}
			set {this.mLines[L9aB].Value = value;}
		}
		public decimal 
			line9aC {
			get {return (decimal)this.mLines[L9aC].Value;}
			set {this.mLines[L9aC].Value = value;}
		}
		public decimal 
			line9aD {
			get {return (decimal)this.mLines[L9aD].Value;}
			set {this.mLines[L9aD].Value = value;}
		}
		public decimal 
			line10 {
			get {return (decimal)this.mLines[L10].Value;}
			set {this.mLines[L10].Value = value;}
		}
		public decimal 
			line10A {
			get {return (decimal)this.mLines[L10A].Value;}
			set {this.mLines[L10A].Value = value;}
		}
		public decimal 
			line10B {
			get {return (decimal)this.mLines[L10B].Value;}
			set {this.mLines[L10B].Value = value;}
		}
		public decimal 
			line10C {
			get {return (decimal)this.mLines[L10C].Value;}
			set {this.mLines[L10C].Value = value;}
		}
		public decimal 
			line10D {
			get {return (decimal)this.mLines[L10D].Value;}
			set {this.mLines[L10D].Value = value;}
		}
		public decimal 
			line11 {
			get {return (decimal)this.mLines[L11].Value;}
			set {this.mLines[L11].Value = value;}
		}
		public decimal 
			line11A {
			get {return (decimal)this.mLines[L11A].Value;}
			set {this.mLines[L11A].Value = value;}
		}
		public decimal 
			line11B {
			get {return (decimal)this.mLines[L11B].Value;}
			set {this.mLines[L11B].Value = value;}
		}
		public decimal 
			line11C {
			get {return (decimal)this.mLines[L11C].Value;}
			set {this.mLines[L11C].Value = value;}
		}
		public decimal 
			line11D {
			get {return (decimal)this.mLines[L11D].Value;}
			set {this.mLines[L11D].Value = value;}
		}
		public decimal 
			line12 {
			get {return (decimal)this.mLines[L12].Value;}
			set {this.mLines[L12].Value = value;}
		}
		public decimal 
			line12A {
			get {return (decimal)this.mLines[L12A].Value;}
			set {this.mLines[L12A].Value = value;}
		}
		public decimal 
			line12B {
			get {return (decimal)this.mLines[L12B].Value;}
			set {this.mLines[L12B].Value = value;}
		}
		public decimal 
			line12C {
			get {return (decimal)this.mLines[L12C].Value;}
			set {this.mLines[L12C].Value = value;}
		}
		public decimal 
			line12D {
			get {return (decimal)this.mLines[L12D].Value;}
			set {this.mLines[L12D].Value = value;}
		}
		public decimal 
			line13 {
			get {return (decimal)this.mLines[L13].Value;}
			set {this.mLines[L13].Value = value;}
		}
		public decimal 
			line13A {
			get {return (decimal)this.mLines[L13A].Value;}
			set {this.mLines[L13A].Value = value;}
		}
		public decimal 
			line13B {
			get {return (decimal)this.mLines[L13B].Value;}
			set {this.mLines[L13B].Value = value;}
		}
		public decimal 
			line13C {
			get {return (decimal)this.mLines[L13C].Value;}
			set {this.mLines[L13C].Value = value;}
		}
		public decimal 
			line13D {
			get {return (decimal)this.mLines[L13D].Value;}
			set {this.mLines[L13D].Value = value;}
		}
		public decimal 
			line14 {
			get {return (decimal)this.mLines[L14].Value;}
			set {this.mLines[L14].Value = value;}
		}
		public decimal 
			line14A {
			get {return (decimal)this.mLines[L14A].Value;}
			set {this.mLines[L14A].Value = value;}
		}
		public decimal 
			line14B {
			get {return (decimal)this.mLines[L14B].Value;}
			set {this.mLines[L14B].Value = value;}
		}
		public decimal 
			line14C {
			get {return (decimal)this.mLines[L14C].Value;}
			set {this.mLines[L14C].Value = value;}
		}
		public decimal 
			line14D {
			get {return (decimal)this.mLines[L14D].Value;}
			set {this.mLines[L14D].Value = value;}
		}
		public decimal 
			line15 {
			get {return (decimal)this.mLines[L15].Value;}
			set {this.mLines[L15].Value = value;}
		}
		public decimal 
			line15A {
			get {return (decimal)this.mLines[L15A].Value;}
			set {this.mLines[L15A].Value = value;}
		}
		public decimal 
			line15B {
			get {return (decimal)this.mLines[L15B].Value;}
			set {this.mLines[L15B].Value = value;}
		}
		public decimal 
			line15C {
			get {return (decimal)this.mLines[L15C].Value;}
			set {this.mLines[L15C].Value = value;}
		}
		public decimal 
			line15D {
			get {return (decimal)this.mLines[L15D].Value;}
			set {this.mLines[L15D].Value = value;}
		}
		public decimal 
			line15b {
			get {return (decimal)this.mLines[L15b].Value;}
			set {this.mLines[L15b].Value = value;}
		}
		public decimal 
			line15bA {
			get {return (decimal)this.mLines[L15bA].Value;}
			set {this.mLines[L15bA].Value = value;}
		}
		public decimal 
			line15bB {
			get {return (decimal)this.mLines[L15bB].Value;}
			set {this.mLines[L15bB].Value = value;}
		}
		public decimal 
			line15bC {
			get {return (decimal)this.mLines[L15bC].Value;}
			set {this.mLines[L15bC].Value = value;}
		}
		public decimal 
			line15bD {
			get {return (decimal)this.mLines[L15bD].Value;}
			set {this.mLines[L15bD].Value = value;}
		}
		public decimal 
			line16 {
			get {return (decimal)this.mLines[L16].Value;}
			set {this.mLines[L16].Value = value;}
		}
		public decimal 
			line16A {
			get {return (decimal)this.mLines[L16A].Value;}
			set {this.mLines[L16A].Value = value;}
		}
		public decimal 
			line16B {
			get {return (decimal)this.mLines[L16B].Value;}
			set {this.mLines[L16B].Value = value;}
		}
		public decimal 
			line16C {
			get {return (decimal)this.mLines[L16C].Value;}
			set {this.mLines[L16C].Value = value;}
		}
		public decimal 
			line16D {
			get {return (decimal)this.mLines[L16D].Value;}
			set {this.mLines[L16D].Value = value;}
		}
		public decimal 
			line16b {
			get {return (decimal)this.mLines[L16b].Value;}
			set {this.mLines[L16b].Value = value;}
		}
		public decimal 
			line16bA {
			get {return (decimal)this.mLines[L16bA].Value;}
			set {this.mLines[L16bA].Value = value;}
		}
		public decimal 
			line16bB {
			get {return (decimal)this.mLines[L16bB].Value;}
			set {this.mLines[L16bB].Value = value;}
		}
		public decimal 
			line16bC {
			get {return (decimal)this.mLines[L16bC].Value;}
			set {this.mLines[L16bC].Value = value;}
		}
		public decimal 
			line16bD {
			get {return (decimal)this.mLines[L16bD].Value;}
			set {this.mLines[L16bD].Value = value;}
		}
		public decimal 
			line17 {
			get {return (decimal)this.mLines[L17].Value;}
			set {this.mLines[L17].Value = value;}
		}
		public decimal 
			line17A {
			get {return (decimal)this.mLines[L17A].Value;}
			set {this.mLines[L17A].Value = value;}
		}
		public decimal 
			line17B {
			get {return (decimal)this.mLines[L17B].Value;}
			set {this.mLines[L17B].Value = value;}
		}
		public decimal 
			line17C {
			get {return (decimal)this.mLines[L17C].Value;}
			set {this.mLines[L17C].Value = value;}
		}
		public decimal 
			line17D {
			get {return (decimal)this.mLines[L17D].Value;}
			set {this.mLines[L17D].Value = value;}
		}
		public decimal 
			line18 {
			get {return (decimal)this.mLines[L18].Value;}
			set {this.mLines[L18].Value = value;}
		}
		public decimal 
			line18A {
			get {return (decimal)this.mLines[L18A].Value;}
			set {this.mLines[L18A].Value = value;}
		}
		public decimal 
			line18B {
			get {return (decimal)this.mLines[L18B].Value;}
			set {this.mLines[L18B].Value = value;}
		}
		public decimal 
			line18C {
			get {return (decimal)this.mLines[L18C].Value;}
			set {this.mLines[L18C].Value = value;}
		}
		public decimal 
			line18D {
			get {return (decimal)this.mLines[L18D].Value;}
			set {this.mLines[L18D].Value = value;}
		}
		public decimal 
			line19 {
			get {return (decimal)this.mLines[L19].Value;}
			set {this.mLines[L19].Value = value;}
		}
		public decimal 
			line19A {
			get {return (decimal)this.mLines[L19A].Value;}
			set {this.mLines[L19A].Value = value;}
		}
		public decimal 
			line19B {
			get {return (decimal)this.mLines[L19B].Value;}
			set {this.mLines[L19B].Value = value;}
		}
		public decimal 
			line19C {
			get {return (decimal)this.mLines[L19C].Value;}
			set {this.mLines[L19C].Value = value;}
		}
		public decimal 
			line19D {
			get {return (decimal)this.mLines[L19D].Value;}
			set {this.mLines[L19D].Value = value;}
		}
		public decimal 
			line20 {
			get {return (decimal)this.mLines[L20].Value;}
			set {this.mLines[L20].Value = value;}
		}
		public decimal 
			line20A {
			get {return (decimal)this.mLines[L20A].Value;}
			set {this.mLines[L20A].Value = value;}
		}
		public decimal 
			line20B {
			get {return (decimal)this.mLines[L20B].Value;}
			set {this.mLines[L20B].Value = value;}
		}
		public decimal 
			line20C {
			get {return (decimal)this.mLines[L20C].Value;}
			set {this.mLines[L20C].Value = value;}
		}
		public decimal 
			line20D {
			get {return (decimal)this.mLines[L20D].Value;}
			set {this.mLines[L20D].Value = value;}
		}
		public decimal 
			line20b {
			get {return (decimal)this.mLines[L20b].Value;}
			set {this.mLines[L20b].Value = value;}
		}
		public decimal 
			line20bA {
			get {return (decimal)this.mLines[L20bA].Value;}
			set {this.mLines[L20bA].Value = value;}
		}
		public decimal 
			line20bB {
			get {return (decimal)this.mLines[L20bB].Value;}
			set {this.mLines[L20bB].Value = value;}
		}
		public decimal 
			line20bC {
			get {return (decimal)this.mLines[L20bC].Value;}
			set {this.mLines[L20bC].Value = value;}
		}
		public decimal 
			line20bD {
			get {return (decimal)this.mLines[L20bD].Value;}
			set {this.mLines[L20bD].Value = value;}
		}
		public decimal 
			line21 {
			get {return (decimal)this.mLines[L21].Value;}
			set {this.mLines[L21].Value = value;}
		}
		public decimal 
			line21A {
			get {return (decimal)this.mLines[L21A].Value;}
			set {this.mLines[L21A].Value = value;}
		}
		public decimal 
			line21B {
			get {return (decimal)this.mLines[L21B].Value;}
			set {this.mLines[L21B].Value = value;}
		}
		public decimal 
			line21C {
			get {return (decimal)this.mLines[L21C].Value;}
			set {this.mLines[L21C].Value = value;}
		}
		public decimal 
			line21D {
			get {return (decimal)this.mLines[L21D].Value;}
			set {this.mLines[L21D].Value = value;}
		}
		public decimal 
			line22 {
			get {return (decimal)this.mLines[L22].Value;}
			set {this.mLines[L22].Value = value;}
		}
		public decimal 
			line22A {
			get {return (decimal)this.mLines[L22A].Value;}
			set {this.mLines[L22A].Value = value;}
		}
		public decimal 
			line22B {
			get {return (decimal)this.mLines[L22B].Value;}
			set {this.mLines[L22B].Value = value;}
		}
		public decimal 
			line22C {
			get {return (decimal)this.mLines[L22C].Value;}
			set {this.mLines[L22C].Value = value;}
		}
		public decimal 
			line22D {
			get {return (decimal)this.mLines[L22D].Value;}
			set {this.mLines[L22D].Value = value;}
		}
		public decimal 
			line23 {
			get {return (decimal)this.mLines[L23].Value;}
			set {this.mLines[L23].Value = value;}
		}
		public decimal 
			line23A {
			get {return (decimal)this.mLines[L23A].Value;}
			set {this.mLines[L23A].Value = value;}
		}
		public decimal 
			line23B {
			get {return (decimal)this.mLines[L23B].Value;}
			set {this.mLines[L23B].Value = value;}
		}
		public decimal 
			line23C {
			get {return (decimal)this.mLines[L23C].Value;}
			set {this.mLines[L23C].Value = value;}
		}
		public decimal 
			line23D {
			get {return (decimal)this.mLines[L23D].Value;}
			set {this.mLines[L23D].Value = value;}
		}
		public decimal 
			line24 {
			get {return (decimal)this.mLines[L24].Value;}
			set {this.mLines[L24].Value = value;}
		}
		public decimal 
			line24A {
			get {return (decimal)this.mLines[L24A].Value;}
			set {this.mLines[L24A].Value = value;}
		}
		public decimal 
			line24B {
			get {return (decimal)this.mLines[L24B].Value;}
			set {this.mLines[L24B].Value = value;}
		}
		public decimal 
			line24C {
			get {return (decimal)this.mLines[L24C].Value;}
			set {this.mLines[L24C].Value = value;}
		}
		public decimal 
			line24D {
			get {return (decimal)this.mLines[L24D].Value;}
			set {this.mLines[L24D].Value = value;}
		}
		public decimal 
			line25 {
			get {return (decimal)this.mLines[L25].Value;}
			set {this.mLines[L25].Value = value;}
		}
		public decimal 
			line25A {
			get {return (decimal)this.mLines[L25A].Value;}
			set {this.mLines[L25A].Value = value;}
		}
		public decimal 
			line25B {
			get {return (decimal)this.mLines[L25B].Value;}
			set {this.mLines[L25B].Value = value;}
		}
		public decimal 
			line25C {
			get {return (decimal)this.mLines[L25C].Value;}
			set {this.mLines[L25C].Value = value;}
		}
		public decimal 
			line25D {
			get {return (decimal)this.mLines[L25D].Value;}
			set {this.mLines[L25D].Value = value;}
		}
		public decimal 
			line26 {
			get {return (decimal)this.mLines[L26].Value;}
			set {this.mLines[L26].Value = value;}
		}
		public decimal 
			line26A {
			get {return (decimal)this.mLines[L26A].Value;}
			set {this.mLines[L26A].Value = value;}
		}
		public decimal 
			line26B {
			get {return (decimal)this.mLines[L26B].Value;}
			set {this.mLines[L26B].Value = value;}
		}
		public decimal 
			line26C {
			get {return (decimal)this.mLines[L26C].Value;}
			set {this.mLines[L26C].Value = value;}
		}
		public decimal 
			line26D {
			get {return (decimal)this.mLines[L26D].Value;}
			set {this.mLines[L26D].Value = value;}
		}
		public decimal 
			line27 {
			get {return (decimal)this.mLines[L27].Value;}
			set {this.mLines[L27].Value = value;}
		}
		public decimal 
			line27A {
			get {return (decimal)this.mLines[L27A].Value;}
			set {this.mLines[L27A].Value = value;}
		}
		public decimal 
			line27B {
			get {return (decimal)this.mLines[L27B].Value;}
			set {this.mLines[L27B].Value = value;}
		}
		public decimal 
			line27C {
			get {return (decimal)this.mLines[L27C].Value;}
			set {this.mLines[L27C].Value = value;}
		}
		public decimal 
			line27D {
			get {return (decimal)this.mLines[L27D].Value;}
			set {this.mLines[L27D].Value = value;}
		}
		public decimal 
			line28 {
			get {return (decimal)this.mLines[L28].Value;}
			set {this.mLines[L28].Value = value;}
		}
		public decimal 
			line28A {
			get {return (decimal)this.mLines[L28A].Value;}
			set {this.mLines[L28A].Value = value;}
		}
		public decimal 
			line28B {
			get {return (decimal)this.mLines[L28B].Value;}
			set {this.mLines[L28B].Value = value;}
		}
		public decimal 
			line28C {
			get {return (decimal)this.mLines[L28C].Value;}
			set {this.mLines[L28C].Value = value;}
		}
		public decimal 
			line28D {
			get {return (decimal)this.mLines[L28D].Value;}
			set {this.mLines[L28D].Value = value;}
		}
		public decimal 
			line29 {
			get {return (decimal)this.mLines[L29].Value;}
			set {this.mLines[L29].Value = value;}
		}
		public decimal 
			line29A {
			get {return (decimal)this.mLines[L29A].Value;}
			set {this.mLines[L29A].Value = value;}
		}
		public decimal 
			line29B {
			get {return (decimal)this.mLines[L29B].Value;}
			set {this.mLines[L29B].Value = value;}
		}
		public decimal 
			line29C {
			get {return (decimal)this.mLines[L29C].Value;}
			set {this.mLines[L29C].Value = value;}
		}
		public decimal 
			line29D {
			get {return (decimal)this.mLines[L29D].Value;}
			set {this.mLines[L29D].Value = value;}
		}
		public decimal 
			line30 {
			get {return (decimal)this.mLines[L30].Value;}
			set {this.mLines[L30].Value = value;}
		}
		public decimal 
			line30A {
			get {return (decimal)this.mLines[L30A].Value;}
			set {this.mLines[L30A].Value = value;}
		}
		public decimal 
			line30B {
			get {return (decimal)this.mLines[L30B].Value;}
			set {this.mLines[L30B].Value = value;}
		}
		public decimal 
			line30C {
			get {return (decimal)this.mLines[L30C].Value;}
			set {this.mLines[L30C].Value = value;}
		}
		public decimal 
			line30D {
			get {return (decimal)this.mLines[L30D].Value;}
			set {this.mLines[L30D].Value = value;}
		}
		public decimal 
			line31 {
			get {return (decimal)this.mLines[L31].Value;}
			set {this.mLines[L31].Value = value;}
		}
		public decimal 
			line31A {
			get {return (decimal)this.mLines[L31A].Value;}
			set {this.mLines[L31A].Value = value;}
		}
		public decimal 
			line31B {
			get {return (decimal)this.mLines[L31B].Value;}
			set {this.mLines[L31B].Value = value;}
		}
		public decimal 
			line31C {
			get {return (decimal)this.mLines[L31C].Value;}
			set {this.mLines[L31C].Value = value;}
		}
		public decimal 
			line31D {
			get {return (decimal)this.mLines[L31D].Value;}
			set {this.mLines[L31D].Value = value;}
		}
		public decimal 
			line32 {
			get {return (decimal)this.mLines[L32].Value;}
			set {this.mLines[L32].Value = value;}
		}
		public decimal 
			line32A {
			get {return (decimal)this.mLines[L32A].Value;}
			set {this.mLines[L32A].Value = value;}
		}
		public decimal 
			line32B {
			get {return (decimal)this.mLines[L32B].Value;}
			set {this.mLines[L32B].Value = value;}
		}
		public decimal 
			line32C {
			get {return (decimal)this.mLines[L32C].Value;}
			set {this.mLines[L32C].Value = value;}
		}
		public decimal 
			line32D {
			get {return (decimal)this.mLines[L32D].Value;}
			set {this.mLines[L32D].Value = value;}
		}
		public decimal 
			line33 {
			get {return (decimal)this.mLines[L33].Value;}
			set {this.mLines[L33].Value = value;}
		}
		public decimal 
			line33A {
			get {return (decimal)this.mLines[L33A].Value;}
			set {this.mLines[L33A].Value = value;}
		}
		public decimal 
			line33B {
			get {return (decimal)this.mLines[L33B].Value;}
			set {this.mLines[L33B].Value = value;}
		}
		public decimal 
			line33C {
			get {return (decimal)this.mLines[L33C].Value;}
			set {this.mLines[L33C].Value = value;}
		}
		public decimal 
			line33D {
			get {return (decimal)this.mLines[L33D].Value;}
			set {this.mLines[L33D].Value = value;}
		}
		public decimal 
			line34 {
			get {return (decimal)this.mLines[L34].Value;}
			set {this.mLines[L34].Value = value;}
		}
		public decimal 
			line34A {
			get {return (decimal)this.mLines[L34A].Value;}
			set {this.mLines[L34A].Value = value;}
		}
		public decimal 
			line34B {
			get {return (decimal)this.mLines[L34B].Value;}
			set {this.mLines[L34B].Value = value;}
		}
		public decimal 
			line34C {
			get {return (decimal)this.mLines[L34C].Value;}
			set {this.mLines[L34C].Value = value;}
		}
		public decimal 
			line34D {
			get {return (decimal)this.mLines[L34D].Value;}
			set {this.mLines[L34D].Value = value;}
		}
		public decimal 
			line35 {
			get {return (decimal)this.mLines[L35].Value;}
			set {this.mLines[L35].Value = value;}
		}
		public decimal 
			line35A {
			get {return (decimal)this.mLines[L35A].Value;}
			set {this.mLines[L35A].Value = value;}
		}
		public decimal 
			line35B {
			get {return (decimal)this.mLines[L35B].Value;}
			set {this.mLines[L35B].Value = value;}
		}
		public decimal 
			line35C {
			get {return (decimal)this.mLines[L35C].Value;}
			set {this.mLines[L35C].Value = value;}
		}
		public decimal 
			line35D {
			get {return (decimal)this.mLines[L35D].Value;}
			set {this.mLines[L35D].Value = value;}
		}
		public decimal 
			line36 {
			get {return (decimal)this.mLines[L36].Value;}
			set {this.mLines[L36].Value = value;}
		}
		public decimal 
			line36A {
			get {return (decimal)this.mLines[L36A].Value;}
			set {this.mLines[L36A].Value = value;}
		}
		public decimal 
			line36B {
			get {return (decimal)this.mLines[L36B].Value;}
			set {this.mLines[L36B].Value = value;}
		}
		public decimal 
			line36C {
			get {return (decimal)this.mLines[L36C].Value;}
			set {this.mLines[L36C].Value = value;}
		}
		public decimal 
			line36D {
			get {return (decimal)this.mLines[L36D].Value;}
			set {this.mLines[L36D].Value = value;}
		}
		public decimal 
			line37 {
			get {return (decimal)this.mLines[L37].Value;}
			set {this.mLines[L37].Value = value;}
		}
		public decimal 
			line37A {
			get {return (decimal)this.mLines[L37A].Value;}
			set {this.mLines[L37A].Value = value;}
		}
		public decimal 
			line37B {
			get {return (decimal)this.mLines[L37B].Value;}
			set {this.mLines[L37B].Value = value;}
		}
		public decimal 
			line37C {
			get {return (decimal)this.mLines[L37C].Value;}
			set {this.mLines[L37C].Value = value;}
		}
		public decimal 
			line37D {
			get {return (decimal)this.mLines[L37D].Value;}
			set {this.mLines[L37D].Value = value;}
		}
		public decimal 
			line38 {
			get {return (decimal)this.mLines[L38].Value;}
			set {this.mLines[L38].Value = value;}
		}
		public decimal 
			line38A {
			get {return (decimal)this.mLines[L38A].Value;}
			set {this.mLines[L38A].Value = value;}
		}
		public decimal 
			line38B {
			get {return (decimal)this.mLines[L38B].Value;}
			set {this.mLines[L38B].Value = value;}
		}
		public decimal 
			line38C {
			get {return (decimal)this.mLines[L38C].Value;}
			set {this.mLines[L38C].Value = value;}
		}
		public decimal 
			line38D {
			get {return (decimal)this.mLines[L38D].Value;}
			set {this.mLines[L38D].Value = value;}
		}
	}
}

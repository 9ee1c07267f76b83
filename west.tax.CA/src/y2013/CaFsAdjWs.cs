/*
 * Holds one set of values for a 185-entry California worksheet for tax year 2013, which splits
 * federal income and adjustment amounts between two taxpayers. Each numbered line is a group of
 * five entries in fixed order: a header entry, then Taxpayer One, Taxpayer Two, Adjustments and
 * Adjusted Federal Amounts. Static ushort constants give each entry's position in a per-instance
 * FormLine array, and one decimal property per entry reads and writes that element's Value. The
 * static Descr array repeats the labels by the same positions. No arithmetic happens here, so
 * totals hold only what callers store, and the constants, Descr and mLines must stay aligned index
 * for index.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace west.tax.state.ca.y2013 {
	/// <summary>
	/// Class <c>CaFsAdjWs</c> models the California filing status adjustments worksheet.
	/// </summary>
	[Serializable()]
	public class CaFsAdjWs: CTaxForm {

		/// <summary>
		/// Equals 37 line groups times 5 entries. It matches the length of Descr, the length of
		/// mLines and the highest index L38D (184) plus one. Nothing in the class checks this, so
		/// adding a group means raising this count by 5 as well as editing the constants and both
		/// arrays.
		/// </summary>
		public const int LineCount = 185;

		/// <summary>
		/// The new modifier hides an inherited static member of the same name, so CaFsAdjWs.FormId
		/// yields this string while the Id override below returns it through the instance. The text
		/// matches the name passed to the base constructor.
		/// </summary>
		new public static readonly string FormId          = "CaFsAdjWs";
		/// <summary>
		/// Returned unchanged by the Type override.
		/// </summary>
		public static readonly string FormType        = "worksheet";
		/// <summary>
		/// Returned unchanged by the Name override.
		/// </summary>
		public static readonly string FormName        = "California Filing Status Adjustments Worksheet";
		/// <summary>
		/// Exposed through the Number property. It is held as text, not as an integer.
		/// </summary>
		public static readonly string FormNumber      = "540";
		/// <summary>
		/// Exposed through the Description property.
		/// </summary>
		public static readonly string FormDescr       = "";
		/// <summary>
		/// Exposed through the Parent property.
		/// </summary>
		public static readonly string FormParent      = "";
		/// <summary>
		/// Exposed through the Order property as a string, not a number.
		/// </summary>
		public static readonly string CollationOrder  = "30";

		/// <summary>
		/// These are static readonly fields rather than const, so their values are fixed at type
		/// initialization and cannot serve as case labels in a switch. Each group of five starts at
		/// a multiple of 5: the header is at the base, A at +1 (Taxpayer One), B at +2 (Taxpayer
		/// Two), C at +3 (Adjustments) and D at +4 (Adjusted Federal Amounts).
		/// </summary>
		public static readonly ushort	L7	= 0;
		public static readonly ushort	L7A	= 1;
		public static readonly ushort	L7B	= 2;
		public static readonly ushort	L7C	= 3;
		public static readonly ushort	L7D	= 4;
		public static readonly ushort	L8	= 5;
		public static readonly ushort	L8A	= 6;
		public static readonly ushort	L8B	= 7;
		public static readonly ushort	L8C	= 8;
		public static readonly ushort	L8D	= 9;
		public static readonly ushort	L8a	= 10;
		public static readonly ushort	L8aA	= 11;
		public static readonly ushort	L8aB	= 12;
		public static readonly ushort	L8aC	= 13;
		public static readonly ushort	L8aD	= 14;
		public static readonly ushort	L9	= 15;
		public static readonly ushort	L9A	= 16;
		public static readonly ushort	L9B	= 17;
		public static readonly ushort	L9C	= 18;
		public static readonly ushort	L9D	= 19;
		/// <summary>
		/// The second lettered group, 9a, adds another 5-entry shift to everything after it.
		/// </summary>
		public static readonly ushort	L9a	= 20;
		public static readonly ushort	L9aA	= 21;
		public static readonly ushort	L9aB	= 22;
		public static readonly ushort	L9aC	= 23;
		public static readonly ushort	L9aD	= 24;
		public static readonly ushort	L10	= 25;
		public static readonly ushort	L10A	= 26;
		public static readonly ushort	L10B	= 27;
		public static readonly ushort	L10C	= 28;
		public static readonly ushort	L10D	= 29;
		public static readonly ushort	L11	= 30;
		public static readonly ushort	L11A	= 31;
		public static readonly ushort	L11B	= 32;
		public static readonly ushort	L11C	= 33;
		public static readonly ushort	L11D	= 34;
		public static readonly ushort	L12	= 35;
		public static readonly ushort	L12A	= 36;
		public static readonly ushort	L12B	= 37;
		public static readonly ushort	L12C	= 38;
		public static readonly ushort	L12D	= 39;
		public static readonly ushort	L13	= 40;
		public static readonly ushort	L13A	= 41;
		public static readonly ushort	L13B	= 42;
		public static readonly ushort	L13C	= 43;
		public static readonly ushort	L13D	= 44;
		public static readonly ushort	L14	= 45;
		public static readonly ushort	L14A	= 46;
		public static readonly ushort	L14B	= 47;
		public static readonly ushort	L14C	= 48;
		public static readonly ushort	L14D	= 49;
		public static readonly ushort	L15	= 50;
		public static readonly ushort	L15A	= 51;
		public static readonly ushort	L15B	= 52;
		public static readonly ushort	L15C	= 53;
		public static readonly ushort	L15D	= 54;
		public static readonly ushort	L15b	= 55;
		public static readonly ushort	L15bA	= 56;
		public static readonly ushort	L15bB	= 57;
		public static readonly ushort	L15bC	= 58;
		public static readonly ushort	L15bD	= 59;
		public static readonly ushort	L16	= 60;
		public static readonly ushort	L16A	= 61;
		public static readonly ushort	L16B	= 62;
		public static readonly ushort	L16C	= 63;
		public static readonly ushort	L16D	= 64;
		public static readonly ushort	L16b	= 65;
		public static readonly ushort	L16bA	= 66;
		public static readonly ushort	L16bB	= 67;
		public static readonly ushort	L16bC	= 68;
		public static readonly ushort	L16bD	= 69;
		public static readonly ushort	L17	= 70;
		public static readonly ushort	L17A	= 71;
		public static readonly ushort	L17B	= 72;
		public static readonly ushort	L17C	= 73;
		public static readonly ushort	L17D	= 74;
		public static readonly ushort	L18	= 75;
		public static readonly ushort	L18A	= 76;
		public static readonly ushort	L18B	= 77;
		public static readonly ushort	L18C	= 78;
		public static readonly ushort	L18D	= 79;
		public static readonly ushort	L19	= 80;
		public static readonly ushort	L19A	= 81;
		public static readonly ushort	L19B	= 82;
		public static readonly ushort	L19C	= 83;
		public static readonly ushort	L19D	= 84;
		public static readonly ushort	L20	= 85;
		public static readonly ushort	L20A	= 86;
		public static readonly ushort	L20B	= 87;
		public static readonly ushort	L20C	= 88;
		public static readonly ushort	L20D	= 89;
		public static readonly ushort	L20b	= 90;
		public static readonly ushort	L20bA	= 91;
		public static readonly ushort	L20bB	= 92;
		public static readonly ushort	L20bC	= 93;
		public static readonly ushort	L20bD	= 94;
		public static readonly ushort	L21	= 95;
		public static readonly ushort	L21A	= 96;
		public static readonly ushort	L21B	= 97;
		public static readonly ushort	L21C	= 98;
		public static readonly ushort	L21D	= 99;
		public static readonly ushort	L22	= 100;
		public static readonly ushort	L22A	= 101;
		public static readonly ushort	L22B	= 102;
		public static readonly ushort	L22C	= 103;
		public static readonly ushort	L22D	= 104;
		public static readonly ushort	L23	= 105;
		public static readonly ushort	L23A	= 106;
		public static readonly ushort	L23B	= 107;
		public static readonly ushort	L23C	= 108;
		public static readonly ushort	L23D	= 109;
		public static readonly ushort	L24	= 110;
		public static readonly ushort	L24A	= 111;
		public static readonly ushort	L24B	= 112;
		public static readonly ushort	L24C	= 113;
		public static readonly ushort	L24D	= 114;
		public static readonly ushort	L25	= 115;
		public static readonly ushort	L25A	= 116;
		public static readonly ushort	L25B	= 117;
		public static readonly ushort	L25C	= 118;
		public static readonly ushort	L25D	= 119;
		public static readonly ushort	L26	= 120;
		public static readonly ushort	L26A	= 121;
		public static readonly ushort	L26B	= 122;
		public static readonly ushort	L26C	= 123;
		public static readonly ushort	L26D	= 124;
		public static readonly ushort	L27	= 125;
		public static readonly ushort	L27A	= 126;
		public static readonly ushort	L27B	= 127;
		public static readonly ushort	L27C	= 128;
		public static readonly ushort	L27D	= 129;
		public static readonly ushort	L28	= 130;
		public static readonly ushort	L28A	= 131;
		public static readonly ushort	L28B	= 132;
		public static readonly ushort	L28C	= 133;
		public static readonly ushort	L28D	= 134;
		public static readonly ushort	L29	= 135;
		public static readonly ushort	L29A	= 136;
		public static readonly ushort	L29B	= 137;
		public static readonly ushort	L29C	= 138;
		public static readonly ushort	L29D	= 139;
		public static readonly ushort	L30	= 140;
		public static readonly ushort	L30A	= 141;
		public static readonly ushort	L30B	= 142;
		public static readonly ushort	L30C	= 143;
		public static readonly ushort	L30D	= 144;
		public static readonly ushort	L31	= 145;
		public static readonly ushort	L31A	= 146;
		public static readonly ushort	L31B	= 147;
		public static readonly ushort	L31C	= 148;
		public static readonly ushort	L31D	= 149;
		public static readonly ushort	L32	= 150;
		public static readonly ushort	L32A	= 151;
		public static readonly ushort	L32B	= 152;
		public static readonly ushort	L32C	= 153;
		public static readonly ushort	L32D	= 154;
		public static readonly ushort	L33	= 155;
		public static readonly ushort	L33A	= 156;
		public static readonly ushort	L33B	= 157;
		public static readonly ushort	L33C	= 158;
		public static readonly ushort	L33D	= 159;
		public static readonly ushort	L34	= 160;
		public static readonly ushort	L34A	= 161;
		public static readonly ushort	L34B	= 162;
		public static readonly ushort	L34C	= 163;
		public static readonly ushort	L34D	= 164;
		public static readonly ushort	L35	= 165;
		public static readonly ushort	L35A	= 166;
		public static readonly ushort	L35B	= 167;
		public static readonly ushort	L35C	= 168;
		public static readonly ushort	L35D	= 169;
		public static readonly ushort	L36	= 170;
		public static readonly ushort	L36A	= 171;
		public static readonly ushort	L36B	= 172;
		public static readonly ushort	L36C	= 173;
		public static readonly ushort	L36D	= 174;
		public static readonly ushort	L37	= 175;
		public static readonly ushort	L37A	= 176;
		public static readonly ushort	L37B	= 177;
		public static readonly ushort	L37C	= 178;
		public static readonly ushort	L37D	= 179;
		/// <summary>
		/// The last group starts at (38 - 7) * 5 + 25 = 180, so its D entry, 184, is the last valid
		/// index.
		/// </summary>
		public static readonly ushort	L38	= 180;
		public static readonly ushort	L38A	= 181;
		public static readonly ushort	L38B	= 182;
		public static readonly ushort	L38C	= 183;
		public static readonly ushort	L38D	= 184;
		/// <summary>
		/// A single static array shared by every instance, indexed by the same constants as mLines.
		/// For example, Descr[L15b] is the empty label at 55. Each text repeats the label passed to
		/// the FormLine at the same position. Because the two are separate literals, a label edited
		/// in one place is not changed in the other.
		/// </summary>
		public static string[] Descr = {
			/* 0 */	"Wages, salaries, tips, etc...",
			/* 1 */	"Taxpayer One",
			/* 2 */	"Taxpayer Two",
			/* 3 */	"Adjustments",
			/* 4 */	"Adjusted Federal Amounts",
			/* 5 */	"Taxable interest",
			/* 6 */	"Taxpayer One",
			/* 7 */	"Taxpayer Two",
			/* 8 */	"Adjustments",
			/* 9 */	"Adjusted Federal Amounts",
			/* 10 */	"",
			/* 11 */	"Taxpayer One",
			/* 12 */	"Taxpayer Two",
			/* 13 */	"Adjustments",
			/* 14 */	"Adjusted Federal Amounts",
			/* 15 */	"Ordinary dividends.",
			/* 16 */	"Taxpayer One",
			/* 17 */	"Taxpayer Two",
			/* 18 */	"Adjustments",
			/* 19 */	"Adjusted Federal Amounts",
			/* 20 */	"",
			/* 21 */	"Taxpayer One",
			/* 22 */	"Taxpayer Two",
			/* 23 */	"Adjustments",
			/* 24 */	"Adjusted Federal Amounts",
			/* 25 */	"Taxable refunds, credits, offsets of state and local income taxes",
			/* 26 */	"Taxpayer One",
			/* 27 */	"Taxpayer Two",
			/* 28 */	"Adjustments",
			/* 29 */	"Adjusted Federal Amounts",
			/* 30 */	"Alimony received",
			/* 31 */	"Taxpayer One",
			/* 32 */	"Taxpayer Two",
			/* 33 */	"Adjustments",
			/* 34 */	"Adjusted Federal Amounts",
			/* 35 */	"Business income or (loss)",
			/* 36 */	"Taxpayer One",
			/* 37 */	"Taxpayer Two",
			/* 38 */	"Adjustments",
			/* 39 */	"Adjusted Federal Amounts",
			/* 40 */	"Capital gain or (loss)",
			/* 41 */	"Taxpayer One",
			/* 42 */	"Taxpayer Two",
			/* 43 */	"Adjustments",
			/* 44 */	"Adjusted Federal Amounts",
			/* 45 */	"Other gains or (losses)",
			/* 46 */	"Taxpayer One",
			/* 47 */	"Taxpayer Two",
			/* 48 */	"Adjustments",
			/* 49 */	"Adjusted Federal Amounts",
			/* 50 */	"IRA distributions.",
			/* 51 */	"Taxpayer One",
			/* 52 */	"Taxpayer Two",
			/* 53 */	"Adjustments",
			/* 54 */	"Adjusted Federal Amounts",
			/* 55 */	"",
			/* 56 */	"Taxpayer One",
			/* 57 */	"Taxpayer Two",
			/* 58 */	"Adjustments",
			/* 59 */	"Adjusted Federal Amounts",
			/* 60 */	"Pensions and annuities.",
			/* 61 */	"Taxpayer One",
			/* 62 */	"Taxpayer Two",
			/* 63 */	"Adjustments",
			/* 64 */	"Adjusted Federal Amounts",
			/* 65 */	"",
			/* 66 */	"Taxpayer One",
			/* 67 */	"Taxpayer Two",
			/* 68 */	"Adjustments",
			/* 69 */	"Adjusted Federal Amounts",
			/* 70 */	"Rental real estate, royalties, partnerships, S corporations, trusts, etc",
			/* 71 */	"Taxpayer One",
			/* 72 */	"Taxpayer Two",
			/* 73 */	"Adjustments",
			/* 74 */	"Adjusted Federal Amounts",
			/* 75 */	"Farm income or (loss)",
			/* 76 */	"Taxpayer One",
			/* 77 */	"Taxpayer Two",
			/* 78 */	"Adjustments",
			/* 79 */	"Adjusted Federal Amounts",
			/* 80 */	"Unemployment compensation",
			/* 81 */	"Taxpayer One",
			/* 82 */	"Taxpayer Two",
			/* 83 */	"Adjustments",
			/* 84 */	"Adjusted Federal Amounts",
			/* 85 */	"Social security benefits.",
			/* 86 */	"Taxpayer One",
			/* 87 */	"Taxpayer Two",
			/* 88 */	"Adjustments",
			/* 89 */	"Adjusted Federal Amounts",
			/* 90 */	"",
			/* 91 */	"Taxpayer One",
			/* 92 */	"Taxpayer Two",
			/* 93 */	"Adjustments",
			/* 94 */	"Adjusted Federal Amounts",
			/* 95 */	"Other income",
			/* 96 */	"Taxpayer One",
			/* 97 */	"Taxpayer Two",
			/* 98 */	"Adjustments",
			/* 99 */	"Adjusted Federal Amounts",
			/* 100 */	"Total. Combine line 7 through line 21 in column D.",
			/* 101 */	"Taxpayer One",
			/* 102 */	"Taxpayer Two",
			/* 103 */	"Adjustments",
			/* 104 */	"Adjusted Federal Amounts",
			/* 105 */	"Educator expenses. CAUTION: See instructions",
			/* 106 */	"Taxpayer One",
			/* 107 */	"Taxpayer Two",
			/* 108 */	"Adjustments",
			/* 109 */	"Adjusted Federal Amounts",
			/* 110 */	"Certain business expenses of reservists, performing artists, and fee-basis government officials",
			/* 111 */	"Taxpayer One",
			/* 112 */	"Taxpayer Two",
			/* 113 */	"Adjustments",
			/* 114 */	"Adjusted Federal Amounts",
			/* 115 */	"Health savings account deduction",
			/* 116 */	"Taxpayer One",
			/* 117 */	"Taxpayer Two",
			/* 118 */	"Adjustments",
			/* 119 */	"Adjusted Federal Amounts",
			/* 120 */	"Moving expenses",
			/* 121 */	"Taxpayer One",
			/* 122 */	"Taxpayer Two",
			/* 123 */	"Adjustments",
			/* 124 */	"Adjusted Federal Amounts",
			/* 125 */	"One-half of self-employment tax",
			/* 126 */	"Taxpayer One",
			/* 127 */	"Taxpayer Two",
			/* 128 */	"Adjustments",
			/* 129 */	"Adjusted Federal Amounts",
			/* 130 */	"Self-employed SEP, SIMPLE, and qualified plans",
			/* 131 */	"Taxpayer One",
			/* 132 */	"Taxpayer Two",
			/* 133 */	"Adjustments",
			/* 134 */	"Adjusted Federal Amounts",
			/* 135 */	"Self-employed health insurance deduction",
			/* 136 */	"Taxpayer One",
			/* 137 */	"Taxpayer Two",
			/* 138 */	"Adjustments",
			/* 139 */	"Adjusted Federal Amounts",
			/* 140 */	"Penalty on early withdrawal of savings",
			/* 141 */	"Taxpayer One",
			/* 142 */	"Taxpayer Two",
			/* 143 */	"Adjustments",
			/* 144 */	"Adjusted Federal Amounts",
			/* 145 */	"Alimony paid",
			/* 146 */	"Taxpayer One",
			/* 147 */	"Taxpayer Two",
			/* 148 */	"Adjustments",
			/* 149 */	"Adjusted Federal Amounts",
			/* 150 */	"IRA deduction",
			/* 151 */	"Taxpayer One",
			/* 152 */	"Taxpayer Two",
			/* 153 */	"Adjustments",
			/* 154 */	"Adjusted Federal Amounts",
			/* 155 */	"Student loan interest deduction",
			/* 156 */	"Taxpayer One",
			/* 157 */	"Taxpayer Two",
			/* 158 */	"Adjustments",
			/* 159 */	"Adjusted Federal Amounts",
			/* 160 */	"Tuition and fees deduction. CAUTION: See instructions",
			/* 161 */	"Taxpayer One",
			/* 162 */	"Taxpayer Two",
			/* 163 */	"Adjustments",
			/* 164 */	"Adjusted Federal Amounts",
			/* 165 */	"Domestic production activities deduction",
			/* 166 */	"Taxpayer One",
			/* 167 */	"Taxpayer Two",
			/* 168 */	"Adjustments",
			/* 169 */	"Adjusted Federal Amounts",
			/* 170 */	"Add line 23 through line 35 in column D",
			/* 171 */	"Taxpayer One",
			/* 172 */	"Taxpayer Two",
			/* 173 */	"Adjustments",
			/* 174 */	"Adjusted Federal Amounts",
			/* 175 */	"Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13",
			/* 176 */	"Taxpayer One",
			/* 177 */	"Taxpayer Two",
			/* 178 */	"Adjustments",
			/* 179 */	"Adjusted Federal Amounts",
			/* 180 */	"Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)",
			/* 181 */	"Taxpayer One",
			/* 182 */	"Taxpayer Two",
			/* 183 */	"Adjustments",
			/* 184 */	"Adjusted Federal Amounts"		};
		/// <summary>
		/// A separate array per worksheet instance, so two worksheet objects never share line
		/// values. Every entry starts at 0.0M and carries a code string made of the constant's name
		/// without the leading L, plus the same label as Descr. Positions must follow the constant
		/// table exactly, because each property indexes this array through those constants.
		/// </summary>
		private FormLine[] mLines = new FormLine[] {
			new FormLine("7","Wages, salaries, tips, etc...", 0.0M),
		new FormLine("7A","Taxpayer One", 0.0M),
		new FormLine("7B","Taxpayer Two", 0.0M),
		new FormLine("7C","Adjustments", 0.0M),
		new FormLine("7D","Adjusted Federal Amounts", 0.0M),
		new FormLine("8","Taxable interest", 0.0M),
		new FormLine("8A","Taxpayer One", 0.0M),
		new FormLine("8B","Taxpayer Two", 0.0M),
		new FormLine("8C","Adjustments", 0.0M),
		new FormLine("8D","Adjusted Federal Amounts", 0.0M),
		new FormLine("8a","", 0.0M),
		new FormLine("8aA","Taxpayer One", 0.0M),
		new FormLine("8aB","Taxpayer Two", 0.0M),
		new FormLine("8aC","Adjustments", 0.0M),
		new FormLine("8aD","Adjusted Federal Amounts", 0.0M),
		new FormLine("9","Ordinary dividends.", 0.0M),
		new FormLine("9A","Taxpayer One", 0.0M),
		new FormLine("9B","Taxpayer Two", 0.0M),
		new FormLine("9C","Adjustments", 0.0M),
		new FormLine("9D","Adjusted Federal Amounts", 0.0M),
		new FormLine("9a","", 0.0M),
		new FormLine("9aA","Taxpayer One", 0.0M),
		new FormLine("9aB","Taxpayer Two", 0.0M),
		new FormLine("9aC","Adjustments", 0.0M),
		new FormLine("9aD","Adjusted Federal Amounts", 0.0M),
		new FormLine("10","Taxable refunds, credits, offsets of state and local income taxes", 0.0M),
		new FormLine("10A","Taxpayer One", 0.0M),
		new FormLine("10B","Taxpayer Two", 0.0M),
		new FormLine("10C","Adjustments", 0.0M),
		new FormLine("10D","Adjusted Federal Amounts", 0.0M),
		new FormLine("11","Alimony received", 0.0M),
		new FormLine("11A","Taxpayer One", 0.0M),
		new FormLine("11B","Taxpayer Two", 0.0M),
		new FormLine("11C","Adjustments", 0.0M),
		new FormLine("11D","Adjusted Federal Amounts", 0.0M),
		new FormLine("12","Business income or (loss)", 0.0M),
		new FormLine("12A","Taxpayer One", 0.0M),
		new FormLine("12B","Taxpayer Two", 0.0M),
		new FormLine("12C","Adjustments", 0.0M),
		new FormLine("12D","Adjusted Federal Amounts", 0.0M),
		new FormLine("13","Capital gain or (loss)", 0.0M),
		new FormLine("13A","Taxpayer One", 0.0M),
		new FormLine("13B","Taxpayer Two", 0.0M),
		new FormLine("13C","Adjustments", 0.0M),
		new FormLine("13D","Adjusted Federal Amounts", 0.0M),
		new FormLine("14","Other gains or (losses)", 0.0M),
		new FormLine("14A","Taxpayer One", 0.0M),
		new FormLine("14B","Taxpayer Two", 0.0M),
		new FormLine("14C","Adjustments", 0.0M),
		new FormLine("14D","Adjusted Federal Amounts", 0.0M),
		new FormLine("15","IRA distributions.", 0.0M),
		new FormLine("15A","Taxpayer One", 0.0M),
		new FormLine("15B","Taxpayer Two", 0.0M),
		new FormLine("15C","Adjustments", 0.0M),
		new FormLine("15D","Adjusted Federal Amounts", 0.0M),
		new FormLine("15b","", 0.0M),
		new FormLine("15bA","Taxpayer One", 0.0M),
		new FormLine("15bB","Taxpayer Two", 0.0M),
		new FormLine("15bC","Adjustments", 0.0M),
		new FormLine("15bD","Adjusted Federal Amounts", 0.0M),
		new FormLine("16","Pensions and annuities.", 0.0M),
		new FormLine("16A","Taxpayer One", 0.0M),
		new FormLine("16B","Taxpayer Two", 0.0M),
		new FormLine("16C","Adjustments", 0.0M),
		new FormLine("16D","Adjusted Federal Amounts", 0.0M),
		new FormLine("16b","", 0.0M),
		new FormLine("16bA","Taxpayer One", 0.0M),
		new FormLine("16bB","Taxpayer Two", 0.0M),
		new FormLine("16bC","Adjustments", 0.0M),
		new FormLine("16bD","Adjusted Federal Amounts", 0.0M),
		new FormLine("17","Rental real estate, royalties, partnerships, S corporations, trusts, etc", 0.0M),
		new FormLine("17A","Taxpayer One", 0.0M),
		new FormLine("17B","Taxpayer Two", 0.0M),
		new FormLine("17C","Adjustments", 0.0M),
		new FormLine("17D","Adjusted Federal Amounts", 0.0M),
		new FormLine("18","Farm income or (loss)", 0.0M),
		new FormLine("18A","Taxpayer One", 0.0M),
		new FormLine("18B","Taxpayer Two", 0.0M),
		new FormLine("18C","Adjustments", 0.0M),
		new FormLine("18D","Adjusted Federal Amounts", 0.0M),
		new FormLine("19","Unemployment compensation", 0.0M),
		new FormLine("19A","Taxpayer One", 0.0M),
		new FormLine("19B","Taxpayer Two", 0.0M),
		new FormLine("19C","Adjustments", 0.0M),
		new FormLine("19D","Adjusted Federal Amounts", 0.0M),
		new FormLine("20","Social security benefits.", 0.0M),
		new FormLine("20A","Taxpayer One", 0.0M),
		new FormLine("20B","Taxpayer Two", 0.0M),
		new FormLine("20C","Adjustments", 0.0M),
		new FormLine("20D","Adjusted Federal Amounts", 0.0M),
		new FormLine("20b","", 0.0M),
		new FormLine("20bA","Taxpayer One", 0.0M),
		new FormLine("20bB","Taxpayer Two", 0.0M),
		new FormLine("20bC","Adjustments", 0.0M),
		new FormLine("20bD","Adjusted Federal Amounts", 0.0M),
		new FormLine("21","Other income", 0.0M),
		new FormLine("21A","Taxpayer One", 0.0M),
		new FormLine("21B","Taxpayer Two", 0.0M),
		new FormLine("21C","Adjustments", 0.0M),
		new FormLine("21D","Adjusted Federal Amounts", 0.0M),
		new FormLine("22","Total. Combine line 7 through line 21 in column D.", 0.0M),
		new FormLine("22A","Taxpayer One", 0.0M),
		new FormLine("22B","Taxpayer Two", 0.0M),
		new FormLine("22C","Adjustments", 0.0M),
		new FormLine("22D","Adjusted Federal Amounts", 0.0M),
		new FormLine("23","Educator expenses. CAUTION: See instructions", 0.0M),
		new FormLine("23A","Taxpayer One", 0.0M),
		new FormLine("23B","Taxpayer Two", 0.0M),
		new FormLine("23C","Adjustments", 0.0M),
		new FormLine("23D","Adjusted Federal Amounts", 0.0M),
		new FormLine("24","Certain business expenses of reservists, performing artists, and fee-basis government officials", 0.0M),
		new FormLine("24A","Taxpayer One", 0.0M),
		new FormLine("24B","Taxpayer Two", 0.0M),
		new FormLine("24C","Adjustments", 0.0M),
		new FormLine("24D","Adjusted Federal Amounts", 0.0M),
		new FormLine("25","Health savings account deduction", 0.0M),
		new FormLine("25A","Taxpayer One", 0.0M),
		new FormLine("25B","Taxpayer Two", 0.0M),
		new FormLine("25C","Adjustments", 0.0M),
		new FormLine("25D","Adjusted Federal Amounts", 0.0M),
		new FormLine("26","Moving expenses", 0.0M),
		new FormLine("26A","Taxpayer One", 0.0M),
		new FormLine("26B","Taxpayer Two", 0.0M),
		new FormLine("26C","Adjustments", 0.0M),
		new FormLine("26D","Adjusted Federal Amounts", 0.0M),
		new FormLine("27","One-half of self-employment tax", 0.0M),
		new FormLine("27A","Taxpayer One", 0.0M),
		new FormLine("27B","Taxpayer Two", 0.0M),
		new FormLine("27C","Adjustments", 0.0M),
		new FormLine("27D","Adjusted Federal Amounts", 0.0M),
		new FormLine("28","Self-employed SEP, SIMPLE, and qualified plans", 0.0M),
		new FormLine("28A","Taxpayer One", 0.0M),
		new FormLine("28B","Taxpayer Two", 0.0M),
		new FormLine("28C","Adjustments", 0.0M),
		new FormLine("28D","Adjusted Federal Amounts", 0.0M),
		new FormLine("29","Self-employed health insurance deduction", 0.0M),
		new FormLine("29A","Taxpayer One", 0.0M),
		new FormLine("29B","Taxpayer Two", 0.0M),
		new FormLine("29C","Adjustments", 0.0M),
		new FormLine("29D","Adjusted Federal Amounts", 0.0M),
		new FormLine("30","Penalty on early withdrawal of savings", 0.0M),
		new FormLine("30A","Taxpayer One", 0.0M),
		new FormLine("30B","Taxpayer Two", 0.0M),
		new FormLine("30C","Adjustments", 0.0M),
		new FormLine("30D","Adjusted Federal Amounts", 0.0M),
		new FormLine("31","Alimony paid", 0.0M),
		new FormLine("31A","Taxpayer One", 0.0M),
		new FormLine("31B","Taxpayer Two", 0.0M),
		new FormLine("31C","Adjustments", 0.0M),
		new FormLine("31D","Adjusted Federal Amounts", 0.0M),
		new FormLine("32","IRA deduction", 0.0M),
		new FormLine("32A","Taxpayer One", 0.0M),
		new FormLine("32B","Taxpayer Two", 0.0M),
		new FormLine("32C","Adjustments", 0.0M),
		new FormLine("32D","Adjusted Federal Amounts", 0.0M),
		new FormLine("33","Student loan interest deduction", 0.0M),
		new FormLine("33A","Taxpayer One", 0.0M),
		new FormLine("33B","Taxpayer Two", 0.0M),
		new FormLine("33C","Adjustments", 0.0M),
		new FormLine("33D","Adjusted Federal Amounts", 0.0M),
		new FormLine("34","Tuition and fees deduction. CAUTION: See instructions", 0.0M),
		new FormLine("34A","Taxpayer One", 0.0M),
		new FormLine("34B","Taxpayer Two", 0.0M),
		new FormLine("34C","Adjustments", 0.0M),
		new FormLine("34D","Adjusted Federal Amounts", 0.0M),
		new FormLine("35","Domestic production activities deduction", 0.0M),
		new FormLine("35A","Taxpayer One", 0.0M),
		new FormLine("35B","Taxpayer Two", 0.0M),
		new FormLine("35C","Adjustments", 0.0M),
		new FormLine("35D","Adjusted Federal Amounts", 0.0M),
		new FormLine("36","Add line 23 through line 35 in column D", 0.0M),
		new FormLine("36A","Taxpayer One", 0.0M),
		new FormLine("36B","Taxpayer Two", 0.0M),
		new FormLine("36C","Adjustments", 0.0M),
		new FormLine("36D","Adjusted Federal Amounts", 0.0M),
		new FormLine("37","Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13", 0.0M),
		new FormLine("37A","Taxpayer One", 0.0M),
		new FormLine("37B","Taxpayer Two", 0.0M),
		new FormLine("37C","Adjustments", 0.0M),
		new FormLine("37D","Adjusted Federal Amounts", 0.0M),
		new FormLine("38","Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)", 0.0M),
		new FormLine("38A","Taxpayer One", 0.0M),
		new FormLine("38B","Taxpayer Two", 0.0M),
		new FormLine("38C","Adjustments", 0.0M),
		new FormLine("38D","Adjusted Federal Amounts", 0.0M)		};

		/// <summary>
		/// Passes the form name and the year, as a short, to CTaxForm. The field initializer for
		/// mLines has already run at this point, so all 185 lines exist and are zero before any
		/// property is used.
		/// </summary>
		public CaFsAdjWs():base("CaFsAdjWs",(short)2013) {}

		/// <summary>
		/// Returns the instance's own array rather than a copy, so changes a caller makes to its
		/// elements are the same values the line properties read and write.
		/// </summary>
		override public FormLine[] Lines => mLines;
		/// <summary>
		/// Supplies the static display name through the inherited abstract or virtual member, so
		/// code holding a CTaxForm reference gets this worksheet's name.
		/// </summary>
		override public string Name => FormName;
		/// <summary>
		/// Reports the kind of form from the static FormType string.
		/// </summary>
		override public string Type => FormType;
		/// <summary>
		/// Returns the hiding static FormId, so the instance identifier and the constructor's name
		/// argument agree.
		/// </summary>
		override public string Id => FormId;

		/// <summary>
		/// Unlike the four overrides above, this and the next three properties are declared only on
		/// this class. They are reachable through a CaFsAdjWs reference, not through a CTaxForm
		/// one.
		/// </summary>
		public string Parent => FormParent;

		/// <summary>
		/// Exposes the static FormDescr string as it stands.
		/// </summary>
		public string Description => FormDescr;

		/// <summary>
		/// Exposes the form number, kept as text.
		/// </summary>
		public string Number => FormNumber;

		/// <summary>
		/// Exposes the collation value as text, so any sorting that uses it compares strings unless
		/// the value is parsed first.
		/// </summary>
		public string Order => CollationOrder;

		/// <summary>
		/// Every line property follows the same pattern. The getter reads Value from the FormLine
		/// at the fixed index and casts it to decimal, and the setter writes straight into that
		/// same element. Nothing is rounded, validated or recomputed, and a read returns exactly
		/// the last value written, or 0.0M from the initializer.
		/// </summary>
		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}
		public decimal line7A {
			get { return (decimal)mLines[L7A].Value; }
			set { mLines[L7A].Value = value; }
		}
		public decimal line7B {
			get { return (decimal)mLines[L7B].Value; }
			set { mLines[L7B].Value = value; }
		}
		public decimal line7C {
			get { return (decimal)mLines[L7C].Value; }
			set { mLines[L7C].Value = value; }
		}
		public decimal line7D {
			get { return (decimal)mLines[L7D].Value; }
			set { mLines[L7D].Value = value; }
		}
		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}
		public decimal line8A {
			get { return (decimal)mLines[L8A].Value; }
			set { mLines[L8A].Value = value; }
		}
		public decimal line8B {
			get { return (decimal)mLines[L8B].Value; }
			set { mLines[L8B].Value = value; }
		}
		public decimal line8C {
			get { return (decimal)mLines[L8C].Value; }
			set { mLines[L8C].Value = value; }
		}
		public decimal line8D {
			get { return (decimal)mLines[L8D].Value; }
			set { mLines[L8D].Value = value; }
		}
		public decimal line8a {
			get { return (decimal)mLines[L8a].Value; }
			set { mLines[L8a].Value = value; }
		}
		public decimal line8aA {
			get { return (decimal)mLines[L8aA].Value; }
			set { mLines[L8aA].Value = value; }
		}
		public decimal line8aB {
			get { return (decimal)mLines[L8aB].Value; }
			set { mLines[L8aB].Value = value; }
		}
		public decimal line8aC {
			get { return (decimal)mLines[L8aC].Value; }
			set { mLines[L8aC].Value = value; }
		}
		public decimal line8aD {
			get { return (decimal)mLines[L8aD].Value; }
			set { mLines[L8aD].Value = value; }
		}
		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}
		public decimal line9A {
			get { return (decimal)mLines[L9A].Value; }
			set { mLines[L9A].Value = value; }
		}
		public decimal line9B {
			get { return (decimal)mLines[L9B].Value; }
			set { mLines[L9B].Value = value; }
		}
		public decimal line9C {
			get { return (decimal)mLines[L9C].Value; }
			set { mLines[L9C].Value = value; }
		}
		public decimal line9D {
			get { return (decimal)mLines[L9D].Value; }
			set { mLines[L9D].Value = value; }
		}
		/// <summary>
		/// The 9a group's header at index 20. It is paired with line9A at 16, following the same
		/// lowercase and uppercase distinction as 8a.
		/// </summary>
		public decimal line9a {
			get { return (decimal)mLines[L9a].Value; }
			set { mLines[L9a].Value = value; }
		}
		public decimal line9aA {
			get { return (decimal)mLines[L9aA].Value; }
			set { mLines[L9aA].Value = value; }
		}
		public decimal line9aB {
			get { return (decimal)mLines[L9aB].Value; }
			set { mLines[L9aB].Value = value; }
		}
		public decimal line9aC {
			get { return (decimal)mLines[L9aC].Value; }
			set { mLines[L9aC].Value = value; }
		}
		public decimal line9aD {
			get { return (decimal)mLines[L9aD].Value; }
			set { mLines[L9aD].Value = value; }
		}
		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
		public decimal line10A {
			get { return (decimal)mLines[L10A].Value; }
			set { mLines[L10A].Value = value; }
		}
		public decimal line10B {
			get { return (decimal)mLines[L10B].Value; }
			set { mLines[L10B].Value = value; }
		}
		public decimal line10C {
			get { return (decimal)mLines[L10C].Value; }
			set { mLines[L10C].Value = value; }
		}
		public decimal line10D {
			get { return (decimal)mLines[L10D].Value; }
			set { mLines[L10D].Value = value; }
		}
		public decimal line11 {
			get { return (decimal)mLines[L11].Value; }
			set { mLines[L11].Value = value; }
		}
		public decimal line11A {
			get { return (decimal)mLines[L11A].Value; }
			set { mLines[L11A].Value = value; }
		}
		public decimal line11B {
			get { return (decimal)mLines[L11B].Value; }
			set { mLines[L11B].Value = value; }
		}
		public decimal line11C {
			get { return (decimal)mLines[L11C].Value; }
			set { mLines[L11C].Value = value; }
		}
		public decimal line11D {
			get { return (decimal)mLines[L11D].Value; }
			set { mLines[L11D].Value = value; }
		}
		public decimal line12 {
			get { return (decimal)mLines[L12].Value; }
			set { mLines[L12].Value = value; }
		}
		public decimal line12A {
			get { return (decimal)mLines[L12A].Value; }
			set { mLines[L12A].Value = value; }
		}
		public decimal line12B {
			get { return (decimal)mLines[L12B].Value; }
			set { mLines[L12B].Value = value; }
		}
		public decimal line12C {
			get { return (decimal)mLines[L12C].Value; }
			set { mLines[L12C].Value = value; }
		}
		public decimal line12D {
			get { return (decimal)mLines[L12D].Value; }
			set { mLines[L12D].Value = value; }
		}
		public decimal line13 {
			get { return (decimal)mLines[L13].Value; }
			set { mLines[L13].Value = value; }
		}
		public decimal line13A {
			get { return (decimal)mLines[L13A].Value; }
			set { mLines[L13A].Value = value; }
		}
		public decimal line13B {
			get { return (decimal)mLines[L13B].Value; }
			set { mLines[L13B].Value = value; }
		}
		public decimal line13C {
			get { return (decimal)mLines[L13C].Value; }
			set { mLines[L13C].Value = value; }
		}
		public decimal line13D {
			get { return (decimal)mLines[L13D].Value; }
			set { mLines[L13D].Value = value; }
		}
		public decimal line14 {
			get { return (decimal)mLines[L14].Value; }
			set { mLines[L14].Value = value; }
		}
		public decimal line14A {
			get { return (decimal)mLines[L14A].Value; }
			set { mLines[L14A].Value = value; }
		}
		public decimal line14B {
			get { return (decimal)mLines[L14B].Value; }
			set { mLines[L14B].Value = value; }
		}
		public decimal line14C {
			get { return (decimal)mLines[L14C].Value; }
			set { mLines[L14C].Value = value; }
		}
		public decimal line14D {
			get { return (decimal)mLines[L14D].Value; }
			set { mLines[L14D].Value = value; }
		}
		public decimal line15 {
			get { return (decimal)mLines[L15].Value; }
			set { mLines[L15].Value = value; }
		}
		public decimal line15A {
			get { return (decimal)mLines[L15A].Value; }
			set { mLines[L15A].Value = value; }
		}
		public decimal line15B {
			get { return (decimal)mLines[L15B].Value; }
			set { mLines[L15B].Value = value; }
		}
		public decimal line15C {
			get { return (decimal)mLines[L15C].Value; }
			set { mLines[L15C].Value = value; }
		}
		public decimal line15D {
			get { return (decimal)mLines[L15D].Value; }
			set { mLines[L15D].Value = value; }
		}
		/// <summary>
		/// The 15b header at 55, whose label is empty in both arrays. Its columns 15bA to 15bD
		/// occupy 56 to 59.
		/// </summary>
		public decimal line15b {
			get { return (decimal)mLines[L15b].Value; }
			set { mLines[L15b].Value = value; }
		}
		public decimal line15bA {
			get { return (decimal)mLines[L15bA].Value; }
			set { mLines[L15bA].Value = value; }
		}
		public decimal line15bB {
			get { return (decimal)mLines[L15bB].Value; }
			set { mLines[L15bB].Value = value; }
		}
		public decimal line15bC {
			get { return (decimal)mLines[L15bC].Value; }
			set { mLines[L15bC].Value = value; }
		}
		public decimal line15bD {
			get { return (decimal)mLines[L15bD].Value; }
			set { mLines[L15bD].Value = value; }
		}
		public decimal line16 {
			get { return (decimal)mLines[L16].Value; }
			set { mLines[L16].Value = value; }
		}
		public decimal line16A {
			get { return (decimal)mLines[L16A].Value; }
			set { mLines[L16A].Value = value; }
		}
		public decimal line16B {
			get { return (decimal)mLines[L16B].Value; }
			set { mLines[L16B].Value = value; }
		}
		public decimal line16C {
			get { return (decimal)mLines[L16C].Value; }
			set { mLines[L16C].Value = value; }
		}
		public decimal line16D {
			get { return (decimal)mLines[L16D].Value; }
			set { mLines[L16D].Value = value; }
		}
		/// <summary>
		/// The 16b header at 65, matching the L16b constant and the empty-labeled FormLine at that
		/// position.
		/// </summary>
		public decimal line16b {
			get { return (decimal)mLines[L16b].Value; }
			set { mLines[L16b].Value = value; }
		}
		public decimal line16bA {
			get { return (decimal)mLines[L16bA].Value; }
			set { mLines[L16bA].Value = value; }
		}
		public decimal line16bB {
			get { return (decimal)mLines[L16bB].Value; }
			set { mLines[L16bB].Value = value; }
		}
		public decimal line16bC {
			get { return (decimal)mLines[L16bC].Value; }
			set { mLines[L16bC].Value = value; }
		}
		public decimal line16bD {
			get { return (decimal)mLines[L16bD].Value; }
			set { mLines[L16bD].Value = value; }
		}
		public decimal line17 {
			get { return (decimal)mLines[L17].Value; }
			set { mLines[L17].Value = value; }
		}
		public decimal line17A {
			get { return (decimal)mLines[L17A].Value; }
			set { mLines[L17A].Value = value; }
		}
		public decimal line17B {
			get { return (decimal)mLines[L17B].Value; }
			set { mLines[L17B].Value = value; }
		}
		public decimal line17C {
			get { return (decimal)mLines[L17C].Value; }
			set { mLines[L17C].Value = value; }
		}
		public decimal line17D {
			get { return (decimal)mLines[L17D].Value; }
			set { mLines[L17D].Value = value; }
		}
		public decimal line18 {
			get { return (decimal)mLines[L18].Value; }
			set { mLines[L18].Value = value; }
		}
		public decimal line18A {
			get { return (decimal)mLines[L18A].Value; }
			set { mLines[L18A].Value = value; }
		}
		public decimal line18B {
			get { return (decimal)mLines[L18B].Value; }
			set { mLines[L18B].Value = value; }
		}
		public decimal line18C {
			get { return (decimal)mLines[L18C].Value; }
			set { mLines[L18C].Value = value; }
		}
		public decimal line18D {
			get { return (decimal)mLines[L18D].Value; }
			set { mLines[L18D].Value = value; }
		}
		public decimal line19 {
			get { return (decimal)mLines[L19].Value; }
			set { mLines[L19].Value = value; }
		}
		public decimal line19A {
			get { return (decimal)mLines[L19A].Value; }
			set { mLines[L19A].Value = value; }
		}
		public decimal line19B {
			get { return (decimal)mLines[L19B].Value; }
			set { mLines[L19B].Value = value; }
		}
		public decimal line19C {
			get { return (decimal)mLines[L19C].Value; }
			set { mLines[L19C].Value = value; }
		}
		public decimal line19D {
			get { return (decimal)mLines[L19D].Value; }
			set { mLines[L19D].Value = value; }
		}
		public decimal line20 {
			get { return (decimal)mLines[L20].Value; }
			set { mLines[L20].Value = value; }
		}
		public decimal line20A {
			get { return (decimal)mLines[L20A].Value; }
			set { mLines[L20A].Value = value; }
		}
		public decimal line20B {
			get { return (decimal)mLines[L20B].Value; }
			set { mLines[L20B].Value = value; }
		}
		public decimal line20C {
			get { return (decimal)mLines[L20C].Value; }
			set { mLines[L20C].Value = value; }
		}
		public decimal line20D {
			get { return (decimal)mLines[L20D].Value; }
			set { mLines[L20D].Value = value; }
		}
		public decimal line20b {
			get { return (decimal)mLines[L20b].Value; }
			set { mLines[L20b].Value = value; }
		}
		public decimal line20bA {
			get { return (decimal)mLines[L20bA].Value; }
			set { mLines[L20bA].Value = value; }
		}
		public decimal line20bB {
			get { return (decimal)mLines[L20bB].Value; }
			set { mLines[L20bB].Value = value; }
		}
		public decimal line20bC {
			get { return (decimal)mLines[L20bC].Value; }
			set { mLines[L20bC].Value = value; }
		}
		public decimal line20bD {
			get { return (decimal)mLines[L20bD].Value; }
			set { mLines[L20bD].Value = value; }
		}
		public decimal line21 {
			get { return (decimal)mLines[L21].Value; }
			set { mLines[L21].Value = value; }
		}
		public decimal line21A {
			get { return (decimal)mLines[L21A].Value; }
			set { mLines[L21A].Value = value; }
		}
		public decimal line21B {
			get { return (decimal)mLines[L21B].Value; }
			set { mLines[L21B].Value = value; }
		}
		public decimal line21C {
			get { return (decimal)mLines[L21C].Value; }
			set { mLines[L21C].Value = value; }
		}
		public decimal line21D {
			get { return (decimal)mLines[L21D].Value; }
			set { mLines[L21D].Value = value; }
		}
		public decimal line22 {
			get { return (decimal)mLines[L22].Value; }
			set { mLines[L22].Value = value; }
		}
		public decimal line22A {
			get { return (decimal)mLines[L22A].Value; }
			set { mLines[L22A].Value = value; }
		}
		public decimal line22B {
			get { return (decimal)mLines[L22B].Value; }
			set { mLines[L22B].Value = value; }
		}
		public decimal line22C {
			get { return (decimal)mLines[L22C].Value; }
			set { mLines[L22C].Value = value; }
		}
		public decimal line22D {
			get { return (decimal)mLines[L22D].Value; }
			set { mLines[L22D].Value = value; }
		}
		public decimal line23 {
			get { return (decimal)mLines[L23].Value; }
			set { mLines[L23].Value = value; }
		}
		public decimal line23A {
			get { return (decimal)mLines[L23A].Value; }
			set { mLines[L23A].Value = value; }
		}
		public decimal line23B {
			get { return (decimal)mLines[L23B].Value; }
			set { mLines[L23B].Value = value; }
		}
		public decimal line23C {
			get { return (decimal)mLines[L23C].Value; }
			set { mLines[L23C].Value = value; }
		}
		public decimal line23D {
			get { return (decimal)mLines[L23D].Value; }
			set { mLines[L23D].Value = value; }
		}
		public decimal line24 {
			get { return (decimal)mLines[L24].Value; }
			set { mLines[L24].Value = value; }
		}
		public decimal line24A {
			get { return (decimal)mLines[L24A].Value; }
			set { mLines[L24A].Value = value; }
		}
		public decimal line24B {
			get { return (decimal)mLines[L24B].Value; }
			set { mLines[L24B].Value = value; }
		}
		public decimal line24C {
			get { return (decimal)mLines[L24C].Value; }
			set { mLines[L24C].Value = value; }
		}
		public decimal line24D {
			get { return (decimal)mLines[L24D].Value; }
			set { mLines[L24D].Value = value; }
		}
		public decimal line25 {
			get { return (decimal)mLines[L25].Value; }
			set { mLines[L25].Value = value; }
		}
		public decimal line25A {
			get { return (decimal)mLines[L25A].Value; }
			set { mLines[L25A].Value = value; }
		}
		public decimal line25B {
			get { return (decimal)mLines[L25B].Value; }
			set { mLines[L25B].Value = value; }
		}
		public decimal line25C {
			get { return (decimal)mLines[L25C].Value; }
			set { mLines[L25C].Value = value; }
		}
		public decimal line25D {
			get { return (decimal)mLines[L25D].Value; }
			set { mLines[L25D].Value = value; }
		}
		public decimal line26 {
			get { return (decimal)mLines[L26].Value; }
			set { mLines[L26].Value = value; }
		}
		public decimal line26A {
			get { return (decimal)mLines[L26A].Value; }
			set { mLines[L26A].Value = value; }
		}
		public decimal line26B {
			get { return (decimal)mLines[L26B].Value; }
			set { mLines[L26B].Value = value; }
		}
		public decimal line26C {
			get { return (decimal)mLines[L26C].Value; }
			set { mLines[L26C].Value = value; }
		}
		public decimal line26D {
			get { return (decimal)mLines[L26D].Value; }
			set { mLines[L26D].Value = value; }
		}
		public decimal line27 {
			get { return (decimal)mLines[L27].Value; }
			set { mLines[L27].Value = value; }
		}
		public decimal line27A {
			get { return (decimal)mLines[L27A].Value; }
			set { mLines[L27A].Value = value; }
		}
		public decimal line27B {
			get { return (decimal)mLines[L27B].Value; }
			set { mLines[L27B].Value = value; }
		}
		public decimal line27C {
			get { return (decimal)mLines[L27C].Value; }
			set { mLines[L27C].Value = value; }
		}
		public decimal line27D {
			get { return (decimal)mLines[L27D].Value; }
			set { mLines[L27D].Value = value; }
		}
		public decimal line28 {
			get { return (decimal)mLines[L28].Value; }
			set { mLines[L28].Value = value; }
		}
		public decimal line28A {
			get { return (decimal)mLines[L28A].Value; }
			set { mLines[L28A].Value = value; }
		}
		public decimal line28B {
			get { return (decimal)mLines[L28B].Value; }
			set { mLines[L28B].Value = value; }
		}
		public decimal line28C {
			get { return (decimal)mLines[L28C].Value; }
			set { mLines[L28C].Value = value; }
		}
		public decimal line28D {
			get { return (decimal)mLines[L28D].Value; }
			set { mLines[L28D].Value = value; }
		}
		public decimal line29 {
			get { return (decimal)mLines[L29].Value; }
			set { mLines[L29].Value = value; }
		}
		public decimal line29A {
			get { return (decimal)mLines[L29A].Value; }
			set { mLines[L29A].Value = value; }
		}
		public decimal line29B {
			get { return (decimal)mLines[L29B].Value; }
			set { mLines[L29B].Value = value; }
		}
		public decimal line29C {
			get { return (decimal)mLines[L29C].Value; }
			set { mLines[L29C].Value = value; }
		}
		public decimal line29D {
			get { return (decimal)mLines[L29D].Value; }
			set { mLines[L29D].Value = value; }
		}
		public decimal line30 {
			get { return (decimal)mLines[L30].Value; }
			set { mLines[L30].Value = value; }
		}
		public decimal line30A {
			get { return (decimal)mLines[L30A].Value; }
			set { mLines[L30A].Value = value; }
		}
		public decimal line30B {
			get { return (decimal)mLines[L30B].Value; }
			set { mLines[L30B].Value = value; }
		}
		public decimal line30C {
			get { return (decimal)mLines[L30C].Value; }
			set { mLines[L30C].Value = value; }
		}
		public decimal line30D {
			get { return (decimal)mLines[L30D].Value; }
			set { mLines[L30D].Value = value; }
		}
		public decimal line31 {
			get { return (decimal)mLines[L31].Value; }
			set { mLines[L31].Value = value; }
		}
		public decimal line31A {
			get { return (decimal)mLines[L31A].Value; }
			set { mLines[L31A].Value = value; }
		}
		public decimal line31B {
			get { return (decimal)mLines[L31B].Value; }
			set { mLines[L31B].Value = value; }
		}
		public decimal line31C {
			get { return (decimal)mLines[L31C].Value; }
			set { mLines[L31C].Value = value; }
		}
		public decimal line31D {
			get { return (decimal)mLines[L31D].Value; }
			set { mLines[L31D].Value = value; }
		}
		public decimal line32 {
			get { return (decimal)mLines[L32].Value; }
			set { mLines[L32].Value = value; }
		}
		public decimal line32A {
			get { return (decimal)mLines[L32A].Value; }
			set { mLines[L32A].Value = value; }
		}
		public decimal line32B {
			get { return (decimal)mLines[L32B].Value; }
			set { mLines[L32B].Value = value; }
		}
		public decimal line32C {
			get { return (decimal)mLines[L32C].Value; }
			set { mLines[L32C].Value = value; }
		}
		public decimal line32D {
			get { return (decimal)mLines[L32D].Value; }
			set { mLines[L32D].Value = value; }
		}
		public decimal line33 {
			get { return (decimal)mLines[L33].Value; }
			set { mLines[L33].Value = value; }
		}
		public decimal line33A {
			get { return (decimal)mLines[L33A].Value; }
			set { mLines[L33A].Value = value; }
		}
		public decimal line33B {
			get { return (decimal)mLines[L33B].Value; }
			set { mLines[L33B].Value = value; }
		}
		public decimal line33C {
			get { return (decimal)mLines[L33C].Value; }
			set { mLines[L33C].Value = value; }
		}
		public decimal line33D {
			get { return (decimal)mLines[L33D].Value; }
			set { mLines[L33D].Value = value; }
		}
		public decimal line34 {
			get { return (decimal)mLines[L34].Value; }
			set { mLines[L34].Value = value; }
		}
		public decimal line34A {
			get { return (decimal)mLines[L34A].Value; }
			set { mLines[L34A].Value = value; }
		}
		public decimal line34B {
			get { return (decimal)mLines[L34B].Value; }
			set { mLines[L34B].Value = value; }
		}
		public decimal line34C {
			get { return (decimal)mLines[L34C].Value; }
			set { mLines[L34C].Value = value; }
		}
		public decimal line34D {
			get { return (decimal)mLines[L34D].Value; }
			set { mLines[L34D].Value = value; }
		}
		public decimal line35 {
			get { return (decimal)mLines[L35].Value; }
			set { mLines[L35].Value = value; }
		}
		public decimal line35A {
			get { return (decimal)mLines[L35A].Value; }
			set { mLines[L35A].Value = value; }
		}
		public decimal line35B {
			get { return (decimal)mLines[L35B].Value; }
			set { mLines[L35B].Value = value; }
		}
		public decimal line35C {
			get { return (decimal)mLines[L35C].Value; }
			set { mLines[L35C].Value = value; }
		}
		public decimal line35D {
			get { return (decimal)mLines[L35D].Value; }
			set { mLines[L35D].Value = value; }
		}
		public decimal line36 {
			get { return (decimal)mLines[L36].Value; }
			set { mLines[L36].Value = value; }
		}
		public decimal line36A {
			get { return (decimal)mLines[L36A].Value; }
			set { mLines[L36A].Value = value; }
		}
		public decimal line36B {
			get { return (decimal)mLines[L36B].Value; }
			set { mLines[L36B].Value = value; }
		}
		public decimal line36C {
			get { return (decimal)mLines[L36C].Value; }
			set { mLines[L36C].Value = value; }
		}
		public decimal line36D {
			get { return (decimal)mLines[L36D].Value; }
			set { mLines[L36D].Value = value; }
		}
		public decimal line37 {
			get { return (decimal)mLines[L37].Value; }
			set { mLines[L37].Value = value; }
		}
		public decimal line37A {
			get { return (decimal)mLines[L37A].Value; }
			set { mLines[L37A].Value = value; }
		}
		public decimal line37B {
			get { return (decimal)mLines[L37B].Value; }
			set { mLines[L37B].Value = value; }
		}
		public decimal line37C {
			get { return (decimal)mLines[L37C].Value; }
			set { mLines[L37C].Value = value; }
		}
		public decimal line37D {
			get { return (decimal)mLines[L37D].Value; }
			set { mLines[L37D].Value = value; }
		}
		public decimal line38 {
			get { return (decimal)mLines[L38].Value; }
			set { mLines[L38].Value = value; }
		}
		public decimal line38A {
			get { return (decimal)mLines[L38A].Value; }
			set { mLines[L38A].Value = value; }
		}
		public decimal line38B {
			get { return (decimal)mLines[L38B].Value; }
			set { mLines[L38B].Value = value; }
		}
		public decimal line38C {
			get { return (decimal)mLines[L38C].Value; }
			set { mLines[L38C].Value = value; }
		}
		/// <summary>
		/// The last entry, index 184 (LineCount minus one). A group added after this one would need
		/// indices 185 to 189, five more Descr strings, five more FormLine entries, and LineCount
		/// raised to 190.
		/// </summary>
		public decimal line38D {
			get { return (decimal)mLines[L38D].Value; }
			set { mLines[L38D].Value = value; }
		}
	}
}

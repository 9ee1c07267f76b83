/*
 * Holds a worksheet of 185 decimal entries as a flat array of FormLine objects. Each entry is
 * created with a short label, the description at the same position in Descr, and a starting value
 * of 0. The rows come in blocks of five: a base row followed by columns A, B, C and D. Every base
 * label from "7" to "38", and each sub-row "8a", "9a", "15b", "16b" and "20b", therefore occupies
 * five consecutive slots. The static ushort constants give the slot of every entry, and each named
 * decimal property reads or writes the Value of the FormLine at that slot through mLines, the same
 * array that Lines returns.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Linq;

namespace west.tax.state.ca.y2012
{
    /// <summary>
    /// A CTaxForm whose whole per-instance state is the one mLines array. The [Serializable]
    /// attribute makes runtime serialization cover instance fields such as mLines, but not static
    /// members such as Descr, the identity strings or the slot constants.
    /// </summary>
    [Serializable]
    public class CaFsAdjWs : CTaxForm
    {
        /// <summary>
        /// Passes the same literal as FormId and the year 2012 to the CTaxForm constructor. In C#,
        /// instance field initializers run before the base constructor call, so mLines already
        /// holds all 185 entries if the base constructor reads the overridden Lines.
        /// </summary>
        public CaFsAdjWs()
            : base("CaFsAdjWs", 2012)
        {
        }

        /// <summary>
        /// The number of entries in both mLines and Descr, so valid slots run from 0 to 184, the
        /// value of L38D. To add a row, grow both arrays and raise this count together; nothing
        /// here checks that the three agree.
        /// </summary>
        public const int LineCount = 185;	
		
		#region Fields 
		/// <summary>
		/// Built once per instance in slot order. Entry i carries the label that matches constant
		/// Li's name and the description Descr[i]; for example, slot 104 is FormLine("22D",
		/// Descr[104], 0m). Descr is static, so it is filled before any instance exists. If entries
		/// are reordered here without renumbering the constants, the properties would read the
		/// wrong row.
		/// </summary>
		private FormLine[] mLines = new FormLine[] { new FormLine("7",Descr[0],0m),new FormLine("7A",Descr[1],0m),new FormLine("7B",Descr[2],0m),new FormLine("7C",Descr[3],0m),new FormLine("7D",Descr[4],0m),new FormLine("8",Descr[5],0m),new FormLine("8A",Descr[6],0m),new FormLine("8B",Descr[7],0m),new FormLine("8C",Descr[8],0m),new FormLine("8D",Descr[9],0m),new FormLine("8a",Descr[10],0m),new FormLine("8aA",Descr[11],0m),new FormLine("8aB",Descr[12],0m),new FormLine("8aC",Descr[13],0m),new FormLine("8aD",Descr[14],0m),new FormLine("9",Descr[15],0m),new FormLine("9A",Descr[16],0m),new FormLine("9B",Descr[17],0m),new FormLine("9C",Descr[18],0m),new FormLine("9D",Descr[19],0m),new FormLine("9a",Descr[20],0m),new FormLine("9aA",Descr[21],0m),new FormLine("9aB",Descr[22],0m),new FormLine("9aC",Descr[23],0m),new FormLine("9aD",Descr[24],0m),new FormLine("10",Descr[25],0m),new FormLine("10A",Descr[26],0m),new FormLine("10B",Descr[27],0m),new FormLine("10C",Descr[28],0m),new FormLine("10D",Descr[29],0m),new FormLine("11",Descr[30],0m),new FormLine("11A",Descr[31],0m),new FormLine("11B",Descr[32],0m),new FormLine("11C",Descr[33],0m),new FormLine("11D",Descr[34],0m),new FormLine("12",Descr[35],0m),new FormLine("12A",Descr[36],0m),new FormLine("12B",Descr[37],0m),new FormLine("12C",Descr[38],0m),new FormLine("12D",Descr[39],0m),new FormLine("13",Descr[40],0m),new FormLine("13A",Descr[41],0m),new FormLine("13B",Descr[42],0m),new FormLine("13C",Descr[43],0m),new FormLine("13D",Descr[44],0m),new FormLine("14",Descr[45],0m),new FormLine("14A",Descr[46],0m),new FormLine("14B",Descr[47],0m),new FormLine("14C",Descr[48],0m),new FormLine("14D",Descr[49],0m),new FormLine("15",Descr[50],0m),new FormLine("15A",Descr[51],0m),new FormLine("15B",Descr[52],0m),new FormLine("15C",Descr[53],0m),new FormLine("15D",Descr[54],0m),new FormLine("15b",Descr[55],0m),new FormLine("15bA",Descr[56],0m),new FormLine("15bB",Descr[57],0m),new FormLine("15bC",Descr[58],0m),new FormLine("15bD",Descr[59],0m),new FormLine("16",Descr[60],0m),new FormLine("16A",Descr[61],0m),new FormLine("16B",Descr[62],0m),new FormLine("16C",Descr[63],0m),new FormLine("16D",Descr[64],0m),new FormLine("16b",Descr[65],0m),new FormLine("16bA",Descr[66],0m),new FormLine("16bB",Descr[67],0m),new FormLine("16bC",Descr[68],0m),new FormLine("16bD",Descr[69],0m),new FormLine("17",Descr[70],0m),new FormLine("17A",Descr[71],0m),new FormLine("17B",Descr[72],0m),new FormLine("17C",Descr[73],0m),new FormLine("17D",Descr[74],0m),new FormLine("18",Descr[75],0m),new FormLine("18A",Descr[76],0m),new FormLine("18B",Descr[77],0m),new FormLine("18C",Descr[78],0m),new FormLine("18D",Descr[79],0m),new FormLine("19",Descr[80],0m),new FormLine("19A",Descr[81],0m),new FormLine("19B",Descr[82],0m),new FormLine("19C",Descr[83],0m),new FormLine("19D",Descr[84],0m),new FormLine("20",Descr[85],0m),new FormLine("20A",Descr[86],0m),new FormLine("20B",Descr[87],0m),new FormLine("20C",Descr[88],0m),new FormLine("20D",Descr[89],0m),new FormLine("20b",Descr[90],0m),new FormLine("20bA",Descr[91],0m),new FormLine("20bB",Descr[92],0m),new FormLine("20bC",Descr[93],0m),new FormLine("20bD",Descr[94],0m),new FormLine("21",Descr[95],0m),new FormLine("21A",Descr[96],0m),new FormLine("21B",Descr[97],0m),new FormLine("21C",Descr[98],0m),new FormLine("21D",Descr[99],0m),new FormLine("22",Descr[100],0m),new FormLine("22A",Descr[101],0m),new FormLine("22B",Descr[102],0m),new FormLine("22C",Descr[103],0m),new FormLine("22D",Descr[104],0m),new FormLine("23",Descr[105],0m),new FormLine("23A",Descr[106],0m),new FormLine("23B",Descr[107],0m),new FormLine("23C",Descr[108],0m),new FormLine("23D",Descr[109],0m),new FormLine("24",Descr[110],0m),new FormLine("24A",Descr[111],0m),new FormLine("24B",Descr[112],0m),new FormLine("24C",Descr[113],0m),new FormLine("24D",Descr[114],0m),new FormLine("25",Descr[115],0m),new FormLine("25A",Descr[116],0m),new FormLine("25B",Descr[117],0m),new FormLine("25C",Descr[118],0m),new FormLine("25D",Descr[119],0m),new FormLine("26",Descr[120],0m),new FormLine("26A",Descr[121],0m),new FormLine("26B",Descr[122],0m),new FormLine("26C",Descr[123],0m),new FormLine("26D",Descr[124],0m),new FormLine("27",Descr[125],0m),new FormLine("27A",Descr[126],0m),new FormLine("27B",Descr[127],0m),new FormLine("27C",Descr[128],0m),new FormLine("27D",Descr[129],0m),new FormLine("28",Descr[130],0m),new FormLine("28A",Descr[131],0m),new FormLine("28B",Descr[132],0m),new FormLine("28C",Descr[133],0m),new FormLine("28D",Descr[134],0m),new FormLine("29",Descr[135],0m),new FormLine("29A",Descr[136],0m),new FormLine("29B",Descr[137],0m),new FormLine("29C",Descr[138],0m),new FormLine("29D",Descr[139],0m),new FormLine("30",Descr[140],0m),new FormLine("30A",Descr[141],0m),new FormLine("30B",Descr[142],0m),new FormLine("30C",Descr[143],0m),new FormLine("30D",Descr[144],0m),new FormLine("31",Descr[145],0m),new FormLine("31A",Descr[146],0m),new FormLine("31B",Descr[147],0m),new FormLine("31C",Descr[148],0m),new FormLine("31D",Descr[149],0m),new FormLine("32",Descr[150],0m),new FormLine("32A",Descr[151],0m),new FormLine("32B",Descr[152],0m),new FormLine("32C",Descr[153],0m),new FormLine("32D",Descr[154],0m),new FormLine("33",Descr[155],0m),new FormLine("33A",Descr[156],0m),new FormLine("33B",Descr[157],0m),new FormLine("33C",Descr[158],0m),new FormLine("33D",Descr[159],0m),new FormLine("34",Descr[160],0m),new FormLine("34A",Descr[161],0m),new FormLine("34B",Descr[162],0m),new FormLine("34C",Descr[163],0m),new FormLine("34D",Descr[164],0m),new FormLine("35",Descr[165],0m),new FormLine("35A",Descr[166],0m),new FormLine("35B",Descr[167],0m),new FormLine("35C",Descr[168],0m),new FormLine("35D",Descr[169],0m),new FormLine("36",Descr[170],0m),new FormLine("36A",Descr[171],0m),new FormLine("36B",Descr[172],0m),new FormLine("36C",Descr[173],0m),new FormLine("36D",Descr[174],0m),new FormLine("37",Descr[175],0m),new FormLine("37A",Descr[176],0m),new FormLine("37B",Descr[177],0m),new FormLine("37C",Descr[178],0m),new FormLine("37D",Descr[179],0m),new FormLine("38",Descr[180],0m),new FormLine("38A",Descr[181],0m),new FormLine("38B",Descr[182],0m),new FormLine("38C",Descr[183],0m),new FormLine("38D",Descr[184],0m) };
		#endregion

		#region Identity
		/// <summary>
		/// Identity strings shared by every instance. FormId repeats the literal passed to the base
		/// constructor, so changing one without the other makes Id differ from the name the base
		/// class received.
		/// </summary>
		public static readonly string FormId = "CaFsAdjWs";
		public static readonly string FormName = "California Filing Status Adjustments Worksheet";
		public static readonly string FormType = "form";
		public static readonly string FormDescr = "";
		/// <summary>
		/// Returns the mLines array itself, not a copy, so a caller's changes to its elements show
		/// up in the line properties below, and the other way round.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		/// <summary>
		/// Name, Type and Id hand back the static strings above, so all instances report the same
		/// identity regardless of the values they hold.
		/// </summary>
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }
		
		#endregion

		#region Line Definitions
        /// <summary>
        /// Slot numbers into mLines, five per block: a base row at 5k and its A, B, C and D columns
        /// at 5k+1 to 5k+4, where k counts blocks in order. For row 7, k is 0, so L7D is 4; for row
        /// 22, k is 20, so L22 is 100 and L22D is 104. They are static readonly, not const, and
        /// each ushort widens implicitly to the int an array index needs.
        /// </summary>
        public static readonly ushort L7 = 0;
        public static readonly ushort L7A = 1;
        public static readonly ushort L7B = 2;
        public static readonly ushort L7C = 3;
        public static readonly ushort L7D = 4;
        public static readonly ushort L8 = 5;
        public static readonly ushort L8A = 6;
        public static readonly ushort L8B = 7;
        public static readonly ushort L8C = 8;
        public static readonly ushort L8D = 9;
        /// <summary>
        /// Sub-row "8a" takes its own block, slots 10 to 14, which pushes row 9 to 15. Each sub-row
        /// shifts every later slot by five, so inserting or removing one means renumbering
        /// everything after it, along with mLines and Descr.
        /// </summary>
        public static readonly ushort L8a = 10;
        public static readonly ushort L8aA = 11;
        public static readonly ushort L8aB = 12;
        public static readonly ushort L8aC = 13;
        public static readonly ushort L8aD = 14;
        public static readonly ushort L9 = 15;
        public static readonly ushort L9A = 16;
        public static readonly ushort L9B = 17;
        public static readonly ushort L9C = 18;
        public static readonly ushort L9D = 19;
        public static readonly ushort L9a = 20;
        public static readonly ushort L9aA = 21;
        public static readonly ushort L9aB = 22;
        public static readonly ushort L9aC = 23;
        public static readonly ushort L9aD = 24;
        public static readonly ushort L10 = 25;
        public static readonly ushort L10A = 26;
        public static readonly ushort L10B = 27;
        public static readonly ushort L10C = 28;
        public static readonly ushort L10D = 29;
        public static readonly ushort L11 = 30;
        public static readonly ushort L11A = 31;
        public static readonly ushort L11B = 32;
        public static readonly ushort L11C = 33;
        public static readonly ushort L11D = 34;
        public static readonly ushort L12 = 35;
        public static readonly ushort L12A = 36;
        public static readonly ushort L12B = 37;
        public static readonly ushort L12C = 38;
        public static readonly ushort L12D = 39;
        public static readonly ushort L13 = 40;
        public static readonly ushort L13A = 41;
        public static readonly ushort L13B = 42;
        public static readonly ushort L13C = 43;
        public static readonly ushort L13D = 44;
        public static readonly ushort L14 = 45;
        public static readonly ushort L14A = 46;
        public static readonly ushort L14B = 47;
        public static readonly ushort L14C = 48;
        public static readonly ushort L14D = 49;
        public static readonly ushort L15 = 50;
        public static readonly ushort L15A = 51;
        public static readonly ushort L15B = 52;
        public static readonly ushort L15C = 53;
        public static readonly ushort L15D = 54;
        public static readonly ushort L15b = 55;
        public static readonly ushort L15bA = 56;
        public static readonly ushort L15bB = 57;
        public static readonly ushort L15bC = 58;
        public static readonly ushort L15bD = 59;
        public static readonly ushort L16 = 60;
        public static readonly ushort L16A = 61;
        public static readonly ushort L16B = 62;
        public static readonly ushort L16C = 63;
        public static readonly ushort L16D = 64;
        public static readonly ushort L16b = 65;
        public static readonly ushort L16bA = 66;
        public static readonly ushort L16bB = 67;
        public static readonly ushort L16bC = 68;
        public static readonly ushort L16bD = 69;
        public static readonly ushort L17 = 70;
        public static readonly ushort L17A = 71;
        public static readonly ushort L17B = 72;
        public static readonly ushort L17C = 73;
        public static readonly ushort L17D = 74;
        public static readonly ushort L18 = 75;
        public static readonly ushort L18A = 76;
        public static readonly ushort L18B = 77;
        public static readonly ushort L18C = 78;
        public static readonly ushort L18D = 79;
        public static readonly ushort L19 = 80;
        public static readonly ushort L19A = 81;
        public static readonly ushort L19B = 82;
        public static readonly ushort L19C = 83;
        public static readonly ushort L19D = 84;
        public static readonly ushort L20 = 85;
        public static readonly ushort L20A = 86;
        public static readonly ushort L20B = 87;
        public static readonly ushort L20C = 88;
        public static readonly ushort L20D = 89;
        public static readonly ushort L20b = 90;
        public static readonly ushort L20bA = 91;
        public static readonly ushort L20bB = 92;
        public static readonly ushort L20bC = 93;
        public static readonly ushort L20bD = 94;
        public static readonly ushort L21 = 95;
        public static readonly ushort L21A = 96;
        public static readonly ushort L21B = 97;
        public static readonly ushort L21C = 98;
        public static readonly ushort L21D = 99;
        /// <summary>
        /// Row 22 starts at 100: twenty-one blocks (rows 7 to 21 plus five sub-rows) precede it,
        /// and 21 × 5 = 105 would be wrong, because rows 7 to 21 are fifteen base rows, and 15 + 5
        /// = 20 blocks gives 20 × 5 = 100.
        /// </summary>
        public static readonly ushort L22 = 100;
        public static readonly ushort L22A = 101;
        public static readonly ushort L22B = 102;
        public static readonly ushort L22C = 103;
        public static readonly ushort L22D = 104;
        public static readonly ushort L23 = 105;
        public static readonly ushort L23A = 106;
        public static readonly ushort L23B = 107;
        public static readonly ushort L23C = 108;
        public static readonly ushort L23D = 109;
        public static readonly ushort L24 = 110;
        public static readonly ushort L24A = 111;
        public static readonly ushort L24B = 112;
        public static readonly ushort L24C = 113;
        public static readonly ushort L24D = 114;
        public static readonly ushort L25 = 115;
        public static readonly ushort L25A = 116;
        public static readonly ushort L25B = 117;
        public static readonly ushort L25C = 118;
        public static readonly ushort L25D = 119;
        public static readonly ushort L26 = 120;
        public static readonly ushort L26A = 121;
        public static readonly ushort L26B = 122;
        public static readonly ushort L26C = 123;
        public static readonly ushort L26D = 124;
        public static readonly ushort L27 = 125;
        public static readonly ushort L27A = 126;
        public static readonly ushort L27B = 127;
        public static readonly ushort L27C = 128;
        public static readonly ushort L27D = 129;
        public static readonly ushort L28 = 130;
        public static readonly ushort L28A = 131;
        public static readonly ushort L28B = 132;
        public static readonly ushort L28C = 133;
        public static readonly ushort L28D = 134;
        public static readonly ushort L29 = 135;
        public static readonly ushort L29A = 136;
        public static readonly ushort L29B = 137;
        public static readonly ushort L29C = 138;
        public static readonly ushort L29D = 139;
        public static readonly ushort L30 = 140;
        public static readonly ushort L30A = 141;
        public static readonly ushort L30B = 142;
        public static readonly ushort L30C = 143;
        public static readonly ushort L30D = 144;
        public static readonly ushort L31 = 145;
        public static readonly ushort L31A = 146;
        public static readonly ushort L31B = 147;
        public static readonly ushort L31C = 148;
        public static readonly ushort L31D = 149;
        public static readonly ushort L32 = 150;
        public static readonly ushort L32A = 151;
        public static readonly ushort L32B = 152;
        public static readonly ushort L32C = 153;
        public static readonly ushort L32D = 154;
        public static readonly ushort L33 = 155;
        public static readonly ushort L33A = 156;
        public static readonly ushort L33B = 157;
        public static readonly ushort L33C = 158;
        public static readonly ushort L33D = 159;
        public static readonly ushort L34 = 160;
        public static readonly ushort L34A = 161;
        public static readonly ushort L34B = 162;
        public static readonly ushort L34C = 163;
        public static readonly ushort L34D = 164;
        public static readonly ushort L35 = 165;
        public static readonly ushort L35A = 166;
        public static readonly ushort L35B = 167;
        public static readonly ushort L35C = 168;
        public static readonly ushort L35D = 169;
        public static readonly ushort L36 = 170;
        public static readonly ushort L36A = 171;
        public static readonly ushort L36B = 172;
        public static readonly ushort L36C = 173;
        public static readonly ushort L36D = 174;
        public static readonly ushort L37 = 175;
        public static readonly ushort L37A = 176;
        public static readonly ushort L37B = 177;
        public static readonly ushort L37C = 178;
        public static readonly ushort L37D = 179;
        /// <summary>
        /// The last block: L38D is 184, one less than LineCount, and any index past it is outside
        /// mLines.
        /// </summary>
        public static readonly ushort L38 = 180;
        public static readonly ushort L38A = 181;
        public static readonly ushort L38B = 182;
        public static readonly ushort L38C = 183;
        public static readonly ushort L38D = 184;
		#endregion
						
		#region Properties
				
		/// <summary>
		/// Each property reads mLines[slot].Value through a decimal cast and writes the given
		/// decimal straight back, with no rounding, range check or dependence on other rows. This
		/// one uses slot 0, the row described as "Wages, salaries, tips, etc...".
		/// </summary>
		public decimal line7
		{
			get{ return (decimal)mLines[L7].Value; }
			set{ mLines[L7].Value = value; }			
		}				
		
		/// <summary>
		/// Column A; like column B next, it holds one taxpayer's amount. Descr gives "Taxpayer One"
		/// at offset 1 and "Taxpayer Two" at offset 2 of every block, so slots 1 and 2 here.
		/// </summary>
		public decimal line7A
		{
			get{ return (decimal)mLines[L7A].Value; }
			set{ mLines[L7A].Value = value; }			
		}				
		
		public decimal line7B
		{
			get{ return (decimal)mLines[L7B].Value; }
			set{ mLines[L7B].Value = value; }			
		}				
		
		/// <summary>
		/// Column C, slot 3, is labelled "Adjustments", and column D, slot 4, "Adjusted Federal
		/// Amounts". Nothing here derives D from A, B and C: after storing 7A = 40000, 7B = 30000
		/// and 7C = 1000, line7D still reads 0 until a caller sets it.
		/// </summary>
		public decimal line7C
		{
			get{ return (decimal)mLines[L7C].Value; }
			set{ mLines[L7C].Value = value; }			
		}				
		
		public decimal line7D
		{
			get{ return (decimal)mLines[L7D].Value; }
			set{ mLines[L7D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 8, slots 5 to 9, described as taxable interest; column D of this block is
		/// 9, which follows 5k+4 with k = 1.
		/// </summary>
		public decimal line8
		{
			get{ return (decimal)mLines[L8].Value; }
			set{ mLines[L8].Value = value; }			
		}				
		
		public decimal line8A
		{
			get{ return (decimal)mLines[L8A].Value; }
			set{ mLines[L8A].Value = value; }			
		}				
		
		public decimal line8B
		{
			get{ return (decimal)mLines[L8B].Value; }
			set{ mLines[L8B].Value = value; }			
		}				
		
		public decimal line8C
		{
			get{ return (decimal)mLines[L8C].Value; }
			set{ mLines[L8C].Value = value; }			
		}				
		
		public decimal line8D
		{
			get{ return (decimal)mLines[L8D].Value; }
			set{ mLines[L8D].Value = value; }			
		}				
		
		/// <summary>
		/// Sub-row of row 8, slots 10 to 14. It has its own base-slot property and the same four
		/// columns, so callers address it exactly like a numbered row.
		/// </summary>
		public decimal line8a
		{
			get{ return (decimal)mLines[L8a].Value; }
			set{ mLines[L8a].Value = value; }			
		}				
		
		public decimal line8aA
		{
			get{ return (decimal)mLines[L8aA].Value; }
			set{ mLines[L8aA].Value = value; }			
		}				
		
		public decimal line8aB
		{
			get{ return (decimal)mLines[L8aB].Value; }
			set{ mLines[L8aB].Value = value; }			
		}				
		
		public decimal line8aC
		{
			get{ return (decimal)mLines[L8aC].Value; }
			set{ mLines[L8aC].Value = value; }			
		}				
		
		public decimal line8aD
		{
			get{ return (decimal)mLines[L8aD].Value; }
			set{ mLines[L8aD].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 9, ordinary dividends, at slots 15 to 19, already shifted five places by
		/// the 8a sub-row ahead of it.
		/// </summary>
		public decimal line9
		{
			get{ return (decimal)mLines[L9].Value; }
			set{ mLines[L9].Value = value; }			
		}				
		
		public decimal line9A
		{
			get{ return (decimal)mLines[L9A].Value; }
			set{ mLines[L9A].Value = value; }			
		}				
		
		public decimal line9B
		{
			get{ return (decimal)mLines[L9B].Value; }
			set{ mLines[L9B].Value = value; }			
		}				
		
		public decimal line9C
		{
			get{ return (decimal)mLines[L9C].Value; }
			set{ mLines[L9C].Value = value; }			
		}				
		
		public decimal line9D
		{
			get{ return (decimal)mLines[L9D].Value; }
			set{ mLines[L9D].Value = value; }			
		}				
		
		/// <summary>
		/// Sub-row of row 9, slots 20 to 24. After it, row 10 starts at 25, having been pushed two
		/// blocks along by the two sub-rows so far.
		/// </summary>
		public decimal line9a
		{
			get{ return (decimal)mLines[L9a].Value; }
			set{ mLines[L9a].Value = value; }			
		}				
		
		public decimal line9aA
		{
			get{ return (decimal)mLines[L9aA].Value; }
			set{ mLines[L9aA].Value = value; }			
		}				
		
		public decimal line9aB
		{
			get{ return (decimal)mLines[L9aB].Value; }
			set{ mLines[L9aB].Value = value; }			
		}				
		
		public decimal line9aC
		{
			get{ return (decimal)mLines[L9aC].Value; }
			set{ mLines[L9aC].Value = value; }			
		}				
		
		public decimal line9aD
		{
			get{ return (decimal)mLines[L9aD].Value; }
			set{ mLines[L9aD].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 10, slots 25 to 29, described as taxable refunds, credits or offsets of
		/// state and local income taxes.
		/// </summary>
		public decimal line10
		{
			get{ return (decimal)mLines[L10].Value; }
			set{ mLines[L10].Value = value; }			
		}				
		
		public decimal line10A
		{
			get{ return (decimal)mLines[L10A].Value; }
			set{ mLines[L10A].Value = value; }			
		}				
		
		public decimal line10B
		{
			get{ return (decimal)mLines[L10B].Value; }
			set{ mLines[L10B].Value = value; }			
		}				
		
		public decimal line10C
		{
			get{ return (decimal)mLines[L10C].Value; }
			set{ mLines[L10C].Value = value; }			
		}				
		
		public decimal line10D
		{
			get{ return (decimal)mLines[L10D].Value; }
			set{ mLines[L10D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 11, alimony received, slots 30 to 34.
		/// </summary>
		public decimal line11
		{
			get{ return (decimal)mLines[L11].Value; }
			set{ mLines[L11].Value = value; }			
		}				
		
		public decimal line11A
		{
			get{ return (decimal)mLines[L11A].Value; }
			set{ mLines[L11A].Value = value; }			
		}				
		
		public decimal line11B
		{
			get{ return (decimal)mLines[L11B].Value; }
			set{ mLines[L11B].Value = value; }			
		}				
		
		public decimal line11C
		{
			get{ return (decimal)mLines[L11C].Value; }
			set{ mLines[L11C].Value = value; }			
		}				
		
		public decimal line11D
		{
			get{ return (decimal)mLines[L11D].Value; }
			set{ mLines[L11D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 12, business income or loss, slots 35 to 39. The property itself does not
		/// reject negative decimals, so a loss passes through the setter unchanged.
		/// </summary>
		public decimal line12
		{
			get{ return (decimal)mLines[L12].Value; }
			set{ mLines[L12].Value = value; }			
		}				
		
		public decimal line12A
		{
			get{ return (decimal)mLines[L12A].Value; }
			set{ mLines[L12A].Value = value; }			
		}				
		
		public decimal line12B
		{
			get{ return (decimal)mLines[L12B].Value; }
			set{ mLines[L12B].Value = value; }			
		}				
		
		public decimal line12C
		{
			get{ return (decimal)mLines[L12C].Value; }
			set{ mLines[L12C].Value = value; }			
		}				
		
		public decimal line12D
		{
			get{ return (decimal)mLines[L12D].Value; }
			set{ mLines[L12D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 13, capital gain or loss, slots 40 to 44. As with the other gain-or-loss
		/// rows, the sign is whatever the caller stores.
		/// </summary>
		public decimal line13
		{
			get{ return (decimal)mLines[L13].Value; }
			set{ mLines[L13].Value = value; }			
		}				
		
		public decimal line13A
		{
			get{ return (decimal)mLines[L13A].Value; }
			set{ mLines[L13A].Value = value; }			
		}				
		
		public decimal line13B
		{
			get{ return (decimal)mLines[L13B].Value; }
			set{ mLines[L13B].Value = value; }			
		}				
		
		public decimal line13C
		{
			get{ return (decimal)mLines[L13C].Value; }
			set{ mLines[L13C].Value = value; }			
		}				
		
		public decimal line13D
		{
			get{ return (decimal)mLines[L13D].Value; }
			set{ mLines[L13D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 14, other gains or losses, slots 45 to 49.
		/// </summary>
		public decimal line14
		{
			get{ return (decimal)mLines[L14].Value; }
			set{ mLines[L14].Value = value; }			
		}				
		
		public decimal line14A
		{
			get{ return (decimal)mLines[L14A].Value; }
			set{ mLines[L14A].Value = value; }			
		}				
		
		public decimal line14B
		{
			get{ return (decimal)mLines[L14B].Value; }
			set{ mLines[L14B].Value = value; }			
		}				
		
		public decimal line14C
		{
			get{ return (decimal)mLines[L14C].Value; }
			set{ mLines[L14C].Value = value; }			
		}				
		
		public decimal line14D
		{
			get{ return (decimal)mLines[L14D].Value; }
			set{ mLines[L14D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 15, IRA distributions, slots 50 to 54; its sub-row 15b follows directly at
		/// 55.
		/// </summary>
		public decimal line15
		{
			get{ return (decimal)mLines[L15].Value; }
			set{ mLines[L15].Value = value; }			
		}				
		
		public decimal line15A
		{
			get{ return (decimal)mLines[L15A].Value; }
			set{ mLines[L15A].Value = value; }			
		}				
		
		public decimal line15B
		{
			get{ return (decimal)mLines[L15B].Value; }
			set{ mLines[L15B].Value = value; }			
		}				
		
		public decimal line15C
		{
			get{ return (decimal)mLines[L15C].Value; }
			set{ mLines[L15C].Value = value; }			
		}				
		
		public decimal line15D
		{
			get{ return (decimal)mLines[L15D].Value; }
			set{ mLines[L15D].Value = value; }			
		}				
		
		/// <summary>
		/// Sub-row of row 15, slots 55 to 59, a third five-slot shift for everything after it.
		/// </summary>
		public decimal line15b
		{
			get{ return (decimal)mLines[L15b].Value; }
			set{ mLines[L15b].Value = value; }			
		}				
		
		public decimal line15bA
		{
			get{ return (decimal)mLines[L15bA].Value; }
			set{ mLines[L15bA].Value = value; }			
		}				
		
		public decimal line15bB
		{
			get{ return (decimal)mLines[L15bB].Value; }
			set{ mLines[L15bB].Value = value; }			
		}				
		
		public decimal line15bC
		{
			get{ return (decimal)mLines[L15bC].Value; }
			set{ mLines[L15bC].Value = value; }			
		}				
		
		public decimal line15bD
		{
			get{ return (decimal)mLines[L15bD].Value; }
			set{ mLines[L15bD].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 16, pensions and annuities, slots 60 to 64; sub-row 16b follows at 65.
		/// </summary>
		public decimal line16
		{
			get{ return (decimal)mLines[L16].Value; }
			set{ mLines[L16].Value = value; }			
		}				
		
		public decimal line16A
		{
			get{ return (decimal)mLines[L16A].Value; }
			set{ mLines[L16A].Value = value; }			
		}				
		
		public decimal line16B
		{
			get{ return (decimal)mLines[L16B].Value; }
			set{ mLines[L16B].Value = value; }			
		}				
		
		public decimal line16C
		{
			get{ return (decimal)mLines[L16C].Value; }
			set{ mLines[L16C].Value = value; }			
		}				
		
		public decimal line16D
		{
			get{ return (decimal)mLines[L16D].Value; }
			set{ mLines[L16D].Value = value; }			
		}				
		
		/// <summary>
		/// Sub-row of row 16, slots 65 to 69.
		/// </summary>
		public decimal line16b
		{
			get{ return (decimal)mLines[L16b].Value; }
			set{ mLines[L16b].Value = value; }			
		}				
		
		public decimal line16bA
		{
			get{ return (decimal)mLines[L16bA].Value; }
			set{ mLines[L16bA].Value = value; }			
		}				
		
		public decimal line16bB
		{
			get{ return (decimal)mLines[L16bB].Value; }
			set{ mLines[L16bB].Value = value; }			
		}				
		
		public decimal line16bC
		{
			get{ return (decimal)mLines[L16bC].Value; }
			set{ mLines[L16bC].Value = value; }			
		}				
		
		public decimal line16bD
		{
			get{ return (decimal)mLines[L16bD].Value; }
			set{ mLines[L16bD].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 17, slots 70 to 74, described as rental real estate, royalties,
		/// partnerships, S corporations and trusts.
		/// </summary>
		public decimal line17
		{
			get{ return (decimal)mLines[L17].Value; }
			set{ mLines[L17].Value = value; }			
		}				
		
		public decimal line17A
		{
			get{ return (decimal)mLines[L17A].Value; }
			set{ mLines[L17A].Value = value; }			
		}				
		
		public decimal line17B
		{
			get{ return (decimal)mLines[L17B].Value; }
			set{ mLines[L17B].Value = value; }			
		}				
		
		public decimal line17C
		{
			get{ return (decimal)mLines[L17C].Value; }
			set{ mLines[L17C].Value = value; }			
		}				
		
		public decimal line17D
		{
			get{ return (decimal)mLines[L17D].Value; }
			set{ mLines[L17D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 18, farm income or loss, slots 75 to 79.
		/// </summary>
		public decimal line18
		{
			get{ return (decimal)mLines[L18].Value; }
			set{ mLines[L18].Value = value; }			
		}				
		
		public decimal line18A
		{
			get{ return (decimal)mLines[L18A].Value; }
			set{ mLines[L18A].Value = value; }			
		}				
		
		public decimal line18B
		{
			get{ return (decimal)mLines[L18B].Value; }
			set{ mLines[L18B].Value = value; }			
		}				
		
		public decimal line18C
		{
			get{ return (decimal)mLines[L18C].Value; }
			set{ mLines[L18C].Value = value; }			
		}				
		
		public decimal line18D
		{
			get{ return (decimal)mLines[L18D].Value; }
			set{ mLines[L18D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 19, unemployment compensation, slots 80 to 84.
		/// </summary>
		public decimal line19
		{
			get{ return (decimal)mLines[L19].Value; }
			set{ mLines[L19].Value = value; }			
		}				
		
		public decimal line19A
		{
			get{ return (decimal)mLines[L19A].Value; }
			set{ mLines[L19A].Value = value; }			
		}				
		
		public decimal line19B
		{
			get{ return (decimal)mLines[L19B].Value; }
			set{ mLines[L19B].Value = value; }			
		}				
		
		public decimal line19C
		{
			get{ return (decimal)mLines[L19C].Value; }
			set{ mLines[L19C].Value = value; }			
		}				
		
		public decimal line19D
		{
			get{ return (decimal)mLines[L19D].Value; }
			set{ mLines[L19D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 20, social security benefits, slots 85 to 89; sub-row 20b follows at 90.
		/// </summary>
		public decimal line20
		{
			get{ return (decimal)mLines[L20].Value; }
			set{ mLines[L20].Value = value; }			
		}				
		
		public decimal line20A
		{
			get{ return (decimal)mLines[L20A].Value; }
			set{ mLines[L20A].Value = value; }			
		}				
		
		public decimal line20B
		{
			get{ return (decimal)mLines[L20B].Value; }
			set{ mLines[L20B].Value = value; }			
		}				
		
		public decimal line20C
		{
			get{ return (decimal)mLines[L20C].Value; }
			set{ mLines[L20C].Value = value; }			
		}				
		
		public decimal line20D
		{
			get{ return (decimal)mLines[L20D].Value; }
			set{ mLines[L20D].Value = value; }			
		}				
		
		/// <summary>
		/// Sub-row of row 20, slots 90 to 94. It is the last sub-row, so every later block keeps
		/// the plain spacing of five per row number.
		/// </summary>
		public decimal line20b
		{
			get{ return (decimal)mLines[L20b].Value; }
			set{ mLines[L20b].Value = value; }			
		}				
		
		public decimal line20bA
		{
			get{ return (decimal)mLines[L20bA].Value; }
			set{ mLines[L20bA].Value = value; }			
		}				
		
		public decimal line20bB
		{
			get{ return (decimal)mLines[L20bB].Value; }
			set{ mLines[L20bB].Value = value; }			
		}				
		
		public decimal line20bC
		{
			get{ return (decimal)mLines[L20bC].Value; }
			set{ mLines[L20bC].Value = value; }			
		}				
		
		public decimal line20bD
		{
			get{ return (decimal)mLines[L20bD].Value; }
			set{ mLines[L20bD].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 21, other income, slots 95 to 99. It is the last of the rows that the row
		/// 22 description tells the reader to combine.
		/// </summary>
		public decimal line21
		{
			get{ return (decimal)mLines[L21].Value; }
			set{ mLines[L21].Value = value; }			
		}				
		
		public decimal line21A
		{
			get{ return (decimal)mLines[L21A].Value; }
			set{ mLines[L21A].Value = value; }			
		}				
		
		public decimal line21B
		{
			get{ return (decimal)mLines[L21B].Value; }
			set{ mLines[L21B].Value = value; }			
		}				
		
		public decimal line21C
		{
			get{ return (decimal)mLines[L21C].Value; }
			set{ mLines[L21C].Value = value; }			
		}				
		
		public decimal line21D
		{
			get{ return (decimal)mLines[L21D].Value; }
			set{ mLines[L21D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 22, slots 100 to 104, described as the combined total of rows 7 to 21 in
		/// column D. That sum is not formed here: if 7D = 70000 and 8D = 500 are the only entries,
		/// line22D still reads 0 until a caller stores 70500.
		/// </summary>
		public decimal line22
		{
			get{ return (decimal)mLines[L22].Value; }
			set{ mLines[L22].Value = value; }			
		}				
		
		public decimal line22A
		{
			get{ return (decimal)mLines[L22A].Value; }
			set{ mLines[L22A].Value = value; }			
		}				
		
		public decimal line22B
		{
			get{ return (decimal)mLines[L22B].Value; }
			set{ mLines[L22B].Value = value; }			
		}				
		
		public decimal line22C
		{
			get{ return (decimal)mLines[L22C].Value; }
			set{ mLines[L22C].Value = value; }			
		}				
		
		public decimal line22D
		{
			get{ return (decimal)mLines[L22D].Value; }
			set{ mLines[L22D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 23, educator expenses, slots 105 to 109; the first of the rows that row
		/// 36's description adds up.
		/// </summary>
		public decimal line23
		{
			get{ return (decimal)mLines[L23].Value; }
			set{ mLines[L23].Value = value; }			
		}				
		
		public decimal line23A
		{
			get{ return (decimal)mLines[L23A].Value; }
			set{ mLines[L23A].Value = value; }			
		}				
		
		public decimal line23B
		{
			get{ return (decimal)mLines[L23B].Value; }
			set{ mLines[L23B].Value = value; }			
		}				
		
		public decimal line23C
		{
			get{ return (decimal)mLines[L23C].Value; }
			set{ mLines[L23C].Value = value; }			
		}				
		
		public decimal line23D
		{
			get{ return (decimal)mLines[L23D].Value; }
			set{ mLines[L23D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 24, slots 110 to 114, described as certain business expenses of
		/// reservists, performing artists and fee-basis government officials.
		/// </summary>
		public decimal line24
		{
			get{ return (decimal)mLines[L24].Value; }
			set{ mLines[L24].Value = value; }			
		}				
		
		public decimal line24A
		{
			get{ return (decimal)mLines[L24A].Value; }
			set{ mLines[L24A].Value = value; }			
		}				
		
		public decimal line24B
		{
			get{ return (decimal)mLines[L24B].Value; }
			set{ mLines[L24B].Value = value; }			
		}				
		
		public decimal line24C
		{
			get{ return (decimal)mLines[L24C].Value; }
			set{ mLines[L24C].Value = value; }			
		}				
		
		public decimal line24D
		{
			get{ return (decimal)mLines[L24D].Value; }
			set{ mLines[L24D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 25, health savings account deduction, slots 115 to 119.
		/// </summary>
		public decimal line25
		{
			get{ return (decimal)mLines[L25].Value; }
			set{ mLines[L25].Value = value; }			
		}				
		
		public decimal line25A
		{
			get{ return (decimal)mLines[L25A].Value; }
			set{ mLines[L25A].Value = value; }			
		}				
		
		public decimal line25B
		{
			get{ return (decimal)mLines[L25B].Value; }
			set{ mLines[L25B].Value = value; }			
		}				
		
		public decimal line25C
		{
			get{ return (decimal)mLines[L25C].Value; }
			set{ mLines[L25C].Value = value; }			
		}				
		
		public decimal line25D
		{
			get{ return (decimal)mLines[L25D].Value; }
			set{ mLines[L25D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 26, moving expenses, slots 120 to 124.
		/// </summary>
		public decimal line26
		{
			get{ return (decimal)mLines[L26].Value; }
			set{ mLines[L26].Value = value; }			
		}				
		
		public decimal line26A
		{
			get{ return (decimal)mLines[L26A].Value; }
			set{ mLines[L26A].Value = value; }			
		}				
		
		public decimal line26B
		{
			get{ return (decimal)mLines[L26B].Value; }
			set{ mLines[L26B].Value = value; }			
		}				
		
		public decimal line26C
		{
			get{ return (decimal)mLines[L26C].Value; }
			set{ mLines[L26C].Value = value; }			
		}				
		
		public decimal line26D
		{
			get{ return (decimal)mLines[L26D].Value; }
			set{ mLines[L26D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 27, one-half of self-employment tax, slots 125 to 129.
		/// </summary>
		public decimal line27
		{
			get{ return (decimal)mLines[L27].Value; }
			set{ mLines[L27].Value = value; }			
		}				
		
		public decimal line27A
		{
			get{ return (decimal)mLines[L27A].Value; }
			set{ mLines[L27A].Value = value; }			
		}				
		
		public decimal line27B
		{
			get{ return (decimal)mLines[L27B].Value; }
			set{ mLines[L27B].Value = value; }			
		}				
		
		public decimal line27C
		{
			get{ return (decimal)mLines[L27C].Value; }
			set{ mLines[L27C].Value = value; }			
		}				
		
		public decimal line27D
		{
			get{ return (decimal)mLines[L27D].Value; }
			set{ mLines[L27D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 28, self-employed SEP, SIMPLE and qualified plans, slots 130 to 134.
		/// </summary>
		public decimal line28
		{
			get{ return (decimal)mLines[L28].Value; }
			set{ mLines[L28].Value = value; }			
		}				
		
		public decimal line28A
		{
			get{ return (decimal)mLines[L28A].Value; }
			set{ mLines[L28A].Value = value; }			
		}				
		
		public decimal line28B
		{
			get{ return (decimal)mLines[L28B].Value; }
			set{ mLines[L28B].Value = value; }			
		}				
		
		public decimal line28C
		{
			get{ return (decimal)mLines[L28C].Value; }
			set{ mLines[L28C].Value = value; }			
		}				
		
		public decimal line28D
		{
			get{ return (decimal)mLines[L28D].Value; }
			set{ mLines[L28D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 29, self-employed health insurance deduction, slots 135 to 139.
		/// </summary>
		public decimal line29
		{
			get{ return (decimal)mLines[L29].Value; }
			set{ mLines[L29].Value = value; }			
		}				
		
		public decimal line29A
		{
			get{ return (decimal)mLines[L29A].Value; }
			set{ mLines[L29A].Value = value; }			
		}				
		
		public decimal line29B
		{
			get{ return (decimal)mLines[L29B].Value; }
			set{ mLines[L29B].Value = value; }			
		}				
		
		public decimal line29C
		{
			get{ return (decimal)mLines[L29C].Value; }
			set{ mLines[L29C].Value = value; }			
		}				
		
		public decimal line29D
		{
			get{ return (decimal)mLines[L29D].Value; }
			set{ mLines[L29D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 30, penalty on early withdrawal of savings, slots 140 to 144.
		/// </summary>
		public decimal line30
		{
			get{ return (decimal)mLines[L30].Value; }
			set{ mLines[L30].Value = value; }			
		}				
		
		public decimal line30A
		{
			get{ return (decimal)mLines[L30A].Value; }
			set{ mLines[L30A].Value = value; }			
		}				
		
		public decimal line30B
		{
			get{ return (decimal)mLines[L30B].Value; }
			set{ mLines[L30B].Value = value; }			
		}				
		
		public decimal line30C
		{
			get{ return (decimal)mLines[L30C].Value; }
			set{ mLines[L30C].Value = value; }			
		}				
		
		public decimal line30D
		{
			get{ return (decimal)mLines[L30D].Value; }
			set{ mLines[L30D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 31, alimony paid, slots 145 to 149; it is kept apart from alimony received
		/// in row 11 at slots 30 to 34.
		/// </summary>
		public decimal line31
		{
			get{ return (decimal)mLines[L31].Value; }
			set{ mLines[L31].Value = value; }			
		}				
		
		public decimal line31A
		{
			get{ return (decimal)mLines[L31A].Value; }
			set{ mLines[L31A].Value = value; }			
		}				
		
		public decimal line31B
		{
			get{ return (decimal)mLines[L31B].Value; }
			set{ mLines[L31B].Value = value; }			
		}				
		
		public decimal line31C
		{
			get{ return (decimal)mLines[L31C].Value; }
			set{ mLines[L31C].Value = value; }			
		}				
		
		public decimal line31D
		{
			get{ return (decimal)mLines[L31D].Value; }
			set{ mLines[L31D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 32, IRA deduction, slots 150 to 154; it is separate from the IRA
		/// distributions block at 50 to 54.
		/// </summary>
		public decimal line32
		{
			get{ return (decimal)mLines[L32].Value; }
			set{ mLines[L32].Value = value; }			
		}				
		
		public decimal line32A
		{
			get{ return (decimal)mLines[L32A].Value; }
			set{ mLines[L32A].Value = value; }			
		}				
		
		public decimal line32B
		{
			get{ return (decimal)mLines[L32B].Value; }
			set{ mLines[L32B].Value = value; }			
		}				
		
		public decimal line32C
		{
			get{ return (decimal)mLines[L32C].Value; }
			set{ mLines[L32C].Value = value; }			
		}				
		
		public decimal line32D
		{
			get{ return (decimal)mLines[L32D].Value; }
			set{ mLines[L32D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 33, student loan interest deduction, slots 155 to 159.
		/// </summary>
		public decimal line33
		{
			get{ return (decimal)mLines[L33].Value; }
			set{ mLines[L33].Value = value; }			
		}				
		
		public decimal line33A
		{
			get{ return (decimal)mLines[L33A].Value; }
			set{ mLines[L33A].Value = value; }			
		}				
		
		public decimal line33B
		{
			get{ return (decimal)mLines[L33B].Value; }
			set{ mLines[L33B].Value = value; }			
		}				
		
		public decimal line33C
		{
			get{ return (decimal)mLines[L33C].Value; }
			set{ mLines[L33C].Value = value; }			
		}				
		
		public decimal line33D
		{
			get{ return (decimal)mLines[L33D].Value; }
			set{ mLines[L33D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 34, tuition and fees deduction, slots 160 to 164.
		/// </summary>
		public decimal line34
		{
			get{ return (decimal)mLines[L34].Value; }
			set{ mLines[L34].Value = value; }			
		}				
		
		public decimal line34A
		{
			get{ return (decimal)mLines[L34A].Value; }
			set{ mLines[L34A].Value = value; }			
		}				
		
		public decimal line34B
		{
			get{ return (decimal)mLines[L34B].Value; }
			set{ mLines[L34B].Value = value; }			
		}				
		
		public decimal line34C
		{
			get{ return (decimal)mLines[L34C].Value; }
			set{ mLines[L34C].Value = value; }			
		}				
		
		public decimal line34D
		{
			get{ return (decimal)mLines[L34D].Value; }
			set{ mLines[L34D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 35, domestic production activities deduction, slots 165 to 169; the last
		/// row that row 36's description adds up.
		/// </summary>
		public decimal line35
		{
			get{ return (decimal)mLines[L35].Value; }
			set{ mLines[L35].Value = value; }			
		}				
		
		public decimal line35A
		{
			get{ return (decimal)mLines[L35A].Value; }
			set{ mLines[L35A].Value = value; }			
		}				
		
		public decimal line35B
		{
			get{ return (decimal)mLines[L35B].Value; }
			set{ mLines[L35B].Value = value; }			
		}				
		
		public decimal line35C
		{
			get{ return (decimal)mLines[L35C].Value; }
			set{ mLines[L35C].Value = value; }			
		}				
		
		public decimal line35D
		{
			get{ return (decimal)mLines[L35D].Value; }
			set{ mLines[L35D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 36, slots 170 to 174, described as the sum of rows 23 through 35 in column
		/// D. As with row 22, a caller must compute and store it; for example, 23D = 250 and 26D =
		/// 2750 call for line36D = 3000.
		/// </summary>
		public decimal line36
		{
			get{ return (decimal)mLines[L36].Value; }
			set{ mLines[L36].Value = value; }			
		}				
		
		public decimal line36A
		{
			get{ return (decimal)mLines[L36A].Value; }
			set{ mLines[L36A].Value = value; }			
		}				
		
		public decimal line36B
		{
			get{ return (decimal)mLines[L36B].Value; }
			set{ mLines[L36B].Value = value; }			
		}				
		
		public decimal line36C
		{
			get{ return (decimal)mLines[L36C].Value; }
			set{ mLines[L36C].Value = value; }			
		}				
		
		public decimal line36D
		{
			get{ return (decimal)mLines[L36D].Value; }
			set{ mLines[L36D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 37, slots 175 to 179, described as row 22 minus row 36 in column D. With
		/// 22D = 50000 and 36D = 3000 the intended entry is 47000, but line37D reads only what a
		/// caller stored.
		/// </summary>
		public decimal line37
		{
			get{ return (decimal)mLines[L37].Value; }
			set{ mLines[L37].Value = value; }			
		}				
		
		public decimal line37A
		{
			get{ return (decimal)mLines[L37A].Value; }
			set{ mLines[L37A].Value = value; }			
		}				
		
		public decimal line37B
		{
			get{ return (decimal)mLines[L37B].Value; }
			set{ mLines[L37B].Value = value; }			
		}				
		
		public decimal line37C
		{
			get{ return (decimal)mLines[L37C].Value; }
			set{ mLines[L37C].Value = value; }			
		}				
		
		public decimal line37D
		{
			get{ return (decimal)mLines[L37D].Value; }
			set{ mLines[L37D].Value = value; }			
		}				
		
		/// <summary>
		/// Block for row 38, federal itemized deductions, slots 180 to 184; the final block, ending
		/// at the last valid index of mLines.
		/// </summary>
		public decimal line38
		{
			get{ return (decimal)mLines[L38].Value; }
			set{ mLines[L38].Value = value; }			
		}				
		
		public decimal line38A
		{
			get{ return (decimal)mLines[L38A].Value; }
			set{ mLines[L38A].Value = value; }			
		}				
		
		public decimal line38B
		{
			get{ return (decimal)mLines[L38B].Value; }
			set{ mLines[L38B].Value = value; }			
		}				
		
		public decimal line38C
		{
			get{ return (decimal)mLines[L38C].Value; }
			set{ mLines[L38C].Value = value; }			
		}				
		
		public decimal line38D
		{
			get{ return (decimal)mLines[L38D].Value; }
			set{ mLines[L38D].Value = value; }			
		}				
		#endregion
		
		#region Descriptions
		/// <summary>
		/// Parallel to mLines: entry i describes slot i, with 185 strings in the same block-of-five
		/// order. A static initializer fills it before the first instance is constructed. Each
		/// FormLine receives the string reference at construction, so assigning a new string to an
		/// element later changes only instances built afterwards.
		/// </summary>
		public static string[] Descr = new string[] {"Wages, salaries, tips, etc...","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Taxable interest","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Ordinary dividends.","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Taxable refunds, credits, offsets of state and local income taxes","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Alimony received","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Business income or (loss)","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Capital gain or (loss)","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Other gains or (losses)","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","IRA distributions.","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Pensions and annuities.","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Rental real estate, royalties, partnerships, S corporations, trusts, etc","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Farm income or (loss)","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Unemployment compensation","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Social security benefits.","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Other income","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Total. Combine line 7 through line 21 in column D.","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Educator expenses. CAUTION: See instructions","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Certain business expenses of reservists, performing artists, and fee-basis government officials","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Health savings account deduction","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Moving expenses","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","One-half of self-employment tax","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Self-employed SEP, SIMPLE, and qualified plans","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Self-employed health insurance deduction","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Penalty on early withdrawal of savings","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Alimony paid","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","IRA deduction","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Student loan interest deduction","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Tuition and fees deduction. CAUTION: See instructions","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Domestic production activities deduction","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Add line 23 through line 35 in column D","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts","Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)","Taxpayer One","Taxpayer Two","Adjustments","Adjusted Federal Amounts"};
		#endregion		
	}
}

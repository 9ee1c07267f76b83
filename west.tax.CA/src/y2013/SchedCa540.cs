/*
 * Defines the 2013 California resident adjustments schedule as a tax form with 95 lines, each held
 * as a FormLine in one private array. The data path is one shared array, read and written in three
 * ways. The array's position order is fixed by the static index constants. Each line's label text
 * comes from the static Descr table. The typed lineXX properties read and write array entries
 * through those indices, and the Lines override hands the same array to the rest of the program.
 * No calculation happens here: values go in and come out exactly as callers set them, and every
 * amount line starts at zero until something writes to it. Because the array, the index constants
 * and Descr all rely on matching positions, adding or removing a line means editing all three at
 * the same position.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;

using west.tax;
using west.tax.state.ca.y2013;

namespace west.tax.state.ca.y2013
{
	/// <summary>
	/// Only instance fields such as mLines take part in runtime serialization; the static metadata
	/// strings, the index constants and Descr are not stored with an instance. They are rebuilt
	/// from the type itself.
	/// </summary>
	[Serializable()]
	public class SchedCa540 : CTaxForm
	{
	#region data
		/// <summary>
		/// Equals the number of entries in mLines, in Descr and in the index constants (0 through
		/// 94). Nothing in this class checks that they agree, so a changed line count has to be
		/// updated here by hand.
		/// </summary>
		public const int LineCount = 95;
		/// <summary>
		/// FormId holds the same text the constructor passes to the base class. The Id override
		/// also returns it.
		/// </summary>
		public static readonly string FormId = "SchedCa540";
		public static readonly string FormType = "schedule";
		public static readonly string FormName = "California Adjustments - Residents";
		/// <summary>
		/// Number, Parent and Order are kept as strings, so CollationOrder "34" compares as text,
		/// not as a number, wherever it is used.
		/// </summary>
		public static readonly string FormNumber = "Ca";
		/// <summary>
		/// Because this is empty, the Description property always returns an empty string.
		/// </summary>
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "540";
		public static readonly string CollationOrder = "34";

		/// <summary>
		/// Each instance builds its own array, so two schedules never share line values. Descr is
		/// static, so it is already filled when this instance initializer runs, even though it is
		/// declared further down. Each entry pairs a label with Descr at the same position and a
		/// starting value. All lines start at Decimal.Zero except "31b", which starts as an empty
		/// string because it holds text rather than an amount.
		/// </summary>
		private FormLine[] mLines = new FormLine[] 
		{
			new FormLine("7A", Descr[0], Decimal.Zero),
			new FormLine("7B", Descr[1], Decimal.Zero),
			new FormLine("7C", Descr[2], Decimal.Zero),
			new FormLine("8A", Descr[3], Decimal.Zero),
			new FormLine("8B", Descr[4], Decimal.Zero),
			new FormLine("8C", Descr[5], Decimal.Zero),
			new FormLine("9b", Descr[6], Decimal.Zero),
			new FormLine("9aA", Descr[7], Decimal.Zero),
			new FormLine("9aB", Descr[8], Decimal.Zero),
			new FormLine("9aC", Descr[9], Decimal.Zero),
			new FormLine("10A", Descr[10], Decimal.Zero),
			new FormLine("10B", Descr[11], Decimal.Zero),
			new FormLine("11A", Descr[12], Decimal.Zero),
			new FormLine("11C", Descr[13], Decimal.Zero),
			new FormLine("12A", Descr[14], Decimal.Zero),
			new FormLine("12B", Descr[15], Decimal.Zero),
			new FormLine("12C", Descr[16], Decimal.Zero),
			new FormLine("13A", Descr[17], Decimal.Zero),
			new FormLine("13B", Descr[18], Decimal.Zero),
			new FormLine("13C", Descr[19], Decimal.Zero),
			new FormLine("14A", Descr[20], Decimal.Zero),
			new FormLine("14B", Descr[21], Decimal.Zero),
			new FormLine("14C", Descr[22], Decimal.Zero),
			new FormLine("15a", Descr[23], Decimal.Zero),
			new FormLine("15bA", Descr[24], Decimal.Zero),
			new FormLine("15bB", Descr[25], Decimal.Zero),
			new FormLine("15bC", Descr[26], Decimal.Zero),
			new FormLine("16a", Descr[27], Decimal.Zero),
			new FormLine("16bA", Descr[28], Decimal.Zero),
			new FormLine("16bB", Descr[29], Decimal.Zero),
			new FormLine("16bC", Descr[30], Decimal.Zero),
			new FormLine("17A", Descr[31], Decimal.Zero),
			new FormLine("17B", Descr[32], Decimal.Zero),
			new FormLine("17C", Descr[33], Decimal.Zero),
			new FormLine("18A", Descr[34], Decimal.Zero),
			new FormLine("18B", Descr[35], Decimal.Zero),
			new FormLine("18C", Descr[36], Decimal.Zero),
			new FormLine("19A", Descr[37], Decimal.Zero),
			new FormLine("19B", Descr[38], Decimal.Zero),
			new FormLine("20a", Descr[39], Decimal.Zero),
			new FormLine("20bA", Descr[40], Decimal.Zero),
			new FormLine("20bB", Descr[41], Decimal.Zero),
			new FormLine("21A", Descr[42], Decimal.Zero),
			new FormLine("21eB", Descr[43], Decimal.Zero),
			new FormLine("21fB", Descr[44], Decimal.Zero),
			new FormLine("21aB", Descr[45], Decimal.Zero),
			new FormLine("21aC", Descr[46], Decimal.Zero),
			new FormLine("21bB", Descr[47], Decimal.Zero),
			new FormLine("21bC", Descr[48], Decimal.Zero),
			new FormLine("21cB", Descr[49], Decimal.Zero),
			new FormLine("21cC", Descr[50], Decimal.Zero),
			new FormLine("21dB", Descr[51], Decimal.Zero),
			new FormLine("21dC", Descr[52], Decimal.Zero),
			new FormLine("21eC", Descr[53], Decimal.Zero),
			new FormLine("21fC", Descr[54], Decimal.Zero),
			new FormLine("22A", Descr[55], Decimal.Zero),
			new FormLine("22B", Descr[56], Decimal.Zero),
			new FormLine("22C", Descr[57], Decimal.Zero),
			new FormLine("23A", Descr[58], Decimal.Zero),
			new FormLine("23B", Descr[59], Decimal.Zero),
			new FormLine("24A", Descr[60], Decimal.Zero),
			new FormLine("24B", Descr[61], Decimal.Zero),
			new FormLine("24C", Descr[62], Decimal.Zero),
			new FormLine("25A", Descr[63], Decimal.Zero),
			new FormLine("25B", Descr[64], Decimal.Zero),
			new FormLine("26A", Descr[65], Decimal.Zero),
			new FormLine("27A", Descr[66], Decimal.Zero),
			new FormLine("27B", Descr[67], Decimal.Zero),
			new FormLine("28A", Descr[68], Decimal.Zero),
			new FormLine("29A", Descr[69], Decimal.Zero),
			new FormLine("30A", Descr[70], Decimal.Zero),
			new FormLine("31a", Descr[71], Decimal.Zero),
			new FormLine("31b", Descr[72], ""),
			new FormLine("31aA", Descr[73], Decimal.Zero),
			new FormLine("31aC", Descr[74], Decimal.Zero),
			new FormLine("32A", Descr[75], Decimal.Zero),
			new FormLine("33A", Descr[76], Decimal.Zero),
			new FormLine("33C", Descr[77], Decimal.Zero),
			new FormLine("34A", Descr[78], Decimal.Zero),
			new FormLine("34B", Descr[79], Decimal.Zero),
			new FormLine("35A", Descr[80], Decimal.Zero),
			new FormLine("35B", Descr[81], Decimal.Zero),
			new FormLine("36A", Descr[82], Decimal.Zero),
			new FormLine("36B", Descr[83], Decimal.Zero),
			new FormLine("36C", Descr[84], Decimal.Zero),
			new FormLine("37A", Descr[85], Decimal.Zero),
			new FormLine("37B", Descr[86], Decimal.Zero),
			new FormLine("37C", Descr[87], Decimal.Zero),
			new FormLine("38", Descr[88], Decimal.Zero),
			new FormLine("39", Descr[89], Decimal.Zero),
			new FormLine("40", Descr[90], Decimal.Zero),
			new FormLine("41", Descr[91], Decimal.Zero),
			new FormLine("42", Descr[92], Decimal.Zero),
			new FormLine("43", Descr[93], Decimal.Zero),
			new FormLine("44", Descr[94], Decimal.Zero)
		};

		/// <summary>
		/// Each constant is the array position of the line whose label it echoes, so L7C = 2
		/// selects the third entry, labelled "7C". The numbers follow array order, not label order.
		/// For example, L21eB = 43 and L21fB = 44 come before L21aB = 45, because "21eB" and "21fB"
		/// sit ahead of "21aB" in mLines. These are static readonly fields rather than consts, so
		/// other code reads them at run time.
		/// </summary>
		public static readonly ushort
			L7A    = 0,
			L7B    = 1,
			L7C    = 2,
			L8A    = 3,
			L8B    = 4,
			L8C    = 5,
			L9b    = 6,
			L9aA   = 7,
			L9aB   = 8,
			L9aC   = 9,
			L10A   = 10,
			L10B   = 11,
			L11A   = 12,
			L11C   = 13,
			L12A   = 14,
			L12B   = 15,
			L12C   = 16,
			L13A   = 17,
			L13B   = 18,
			L13C   = 19,
			L14A   = 20,
			L14B   = 21,
			L14C   = 22,
			L15a   = 23,
			L15bA  = 24,
			L15bB  = 25,
			L15bC  = 26,
			L16a   = 27,
			L16bA  = 28,
			L16bB  = 29,
			L16bC  = 30,
			L17A   = 31,
			L17B   = 32,
			L17C   = 33,
			L18A   = 34,
			L18B   = 35,
			L18C   = 36,
			L19A   = 37,
			L19B   = 38,
			L20a   = 39,
			L20bA  = 40,
			L20bB  = 41,
			L21A   = 42,
			L21eB  = 43,
			L21fB  = 44,
			L21aB  = 45,
			L21aC  = 46,
			L21bB  = 47,
			L21bC  = 48,
			L21cB  = 49,
			L21cC  = 50,
			L21dB  = 51,
			L21dC  = 52,
			L21eC  = 53,
			L21fC  = 54,
			L22A   = 55,
			L22B   = 56,
			L22C   = 57,
			L23A   = 58,
			L23B   = 59,
			L24A   = 60,
			L24B   = 61,
			L24C   = 62,
			L25A   = 63,
			L25B   = 64,
			L26A   = 65,
			L27A   = 66,
			L27B   = 67,
			L28A   = 68,
			L29A   = 69,
			L30A   = 70,
			L31a   = 71,
			L31b   = 72,
			L31aA  = 73,
			L31aC  = 74,
			L32A   = 75,
			L33A   = 76,
			L33C   = 77,
			L34A   = 78,
			L34B   = 79,
			L35A   = 80,
			L35B   = 81,
			L36A   = 82,
			L36B   = 83,
			L36C   = 84,
			L37A   = 85,
			L37B   = 86,
			L37C   = 87,
			L38    = 88,
			L39    = 89,
			L40    = 90,
			L41    = 91,
			L42    = 92,
			L43    = 93,
			L44    = 94;
		#endregion data

		#region construction
		/// <summary>
		/// Passes the same form id as FormId and the year 2013, which matches the y2013 namespace.
		/// The line array is already built by the field initializer when this runs.
		/// </summary>
		public SchedCa540() : base("SchedCa540", 2013) {}
		#endregion construction

		/// <summary>
		/// Returns the live array, not a copy. Values written through it are the same values the
		/// lineXX properties read, and the other way round.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }
		#region properties
		/// <summary>
		/// Name, Type and Id override base members. Parent, Description, Number and Order are plain
		/// properties, so they are only reachable through a SchedCa540 reference, not through a
		/// CTaxForm one.
		/// </summary>
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }
		public string Parent { get { return FormParent; } }
		public string Description { get { return FormDescr; } }
		public string Number { get { return FormNumber; } }
		public string Order { get { return CollationOrder; } }

		/// <summary>
		/// Every amount property below follows this pattern: the getter casts the stored value to
		/// decimal and the setter writes straight into the shared FormLine. The cast depends on the
		/// line still holding a decimal. That holds for every line seeded with Decimal.Zero as long
		/// as it is written only through these properties.
		/// </summary>
		public decimal line7A
		{        
			// A freshly built schedule returns 0 here, because the entry was seeded with
			// Decimal.Zero.
			get { return (decimal)mLines[L7A].Value; } 
			// Changes the FormLine object inside mLines, so the new value is also visible to any
			// code that already took the array from Lines.
			set { mLines[L7A].Value  = value; }
		}
		public decimal line7B
		{        
			get { return (decimal)mLines[L7B].Value; } 
			set { mLines[L7B].Value  = value; }
		}
		public decimal line7C
		{        
			get { return (decimal)mLines[L7C].Value; } 
			set { mLines[L7C].Value  = value; }
		}
		public decimal line8A
		{        
			get { return (decimal)mLines[L8A].Value; } 
			set { mLines[L8A].Value  = value; }
		}
		public decimal line8B
		{        
			get { return (decimal)mLines[L8B].Value; } 
			set { mLines[L8B].Value  = value; }
		}
		public decimal line8C
		{        
			get { return (decimal)mLines[L8C].Value; } 
			set { mLines[L8C].Value  = value; }
		}
		public decimal line9b
		{        
			get { return (decimal)mLines[L9b].Value; } 
			set { mLines[L9b].Value  = value; }
		}
		public decimal line9aA
		{        
			get { return (decimal)mLines[L9aA].Value; } 
			set { mLines[L9aA].Value  = value; }
		}
		public decimal line9aB
		{        
			get { return (decimal)mLines[L9aB].Value; } 
			set { mLines[L9aB].Value  = value; }
		}
		public decimal line9aC
		{        
			get { return (decimal)mLines[L9aC].Value; } 
			set { mLines[L9aC].Value  = value; }
		}
		public decimal line10A
		{        
			get { return (decimal)mLines[L10A].Value; } 
			set { mLines[L10A].Value  = value; }
		}
		public decimal line10B
		{        
			get { return (decimal)mLines[L10B].Value; } 
			set { mLines[L10B].Value  = value; }
		}
		public decimal line11A
		{        
			get { return (decimal)mLines[L11A].Value; } 
			set { mLines[L11A].Value  = value; }
		}
		public decimal line11C
		{        
			get { return (decimal)mLines[L11C].Value; } 
			set { mLines[L11C].Value  = value; }
		}
		public decimal line12A
		{        
			get { return (decimal)mLines[L12A].Value; } 
			set { mLines[L12A].Value  = value; }
		}
		public decimal line12B
		{        
			get { return (decimal)mLines[L12B].Value; } 
			set { mLines[L12B].Value  = value; }
		}
		public decimal line12C
		{        
			get { return (decimal)mLines[L12C].Value; } 
			set { mLines[L12C].Value  = value; }
		}
		public decimal line13A
		{        
			get { return (decimal)mLines[L13A].Value; } 
			set { mLines[L13A].Value  = value; }
		}
		public decimal line13B
		{        
			get { return (decimal)mLines[L13B].Value; } 
			set { mLines[L13B].Value  = value; }
		}
		public decimal line13C
		{        
			get { return (decimal)mLines[L13C].Value; } 
			set { mLines[L13C].Value  = value; }
		}
		public decimal line14A
		{        
			get { return (decimal)mLines[L14A].Value; } 
			set { mLines[L14A].Value  = value; }
		}
		public decimal line14B
		{        
			get { return (decimal)mLines[L14B].Value; } 
			set { mLines[L14B].Value  = value; }
		}
		public decimal line14C
		{        
			get { return (decimal)mLines[L14C].Value; } 
			set { mLines[L14C].Value  = value; }
		}
		public decimal line15a
		{        
			get { return (decimal)mLines[L15a].Value; } 
			set { mLines[L15a].Value  = value; }
		}
		public decimal line15bA
		{        
			get { return (decimal)mLines[L15bA].Value; } 
			set { mLines[L15bA].Value  = value; }
		}
		public decimal line15bB
		{        
			get { return (decimal)mLines[L15bB].Value; } 
			set { mLines[L15bB].Value  = value; }
		}
		public decimal line15bC
		{        
			get { return (decimal)mLines[L15bC].Value; } 
			set { mLines[L15bC].Value  = value; }
		}
		public decimal line16a
		{        
			get { return (decimal)mLines[L16a].Value; } 
			set { mLines[L16a].Value  = value; }
		}
		public decimal line16bA
		{        
			get { return (decimal)mLines[L16bA].Value; } 
			set { mLines[L16bA].Value  = value; }
		}
		public decimal line16bB
		{        
			get { return (decimal)mLines[L16bB].Value; } 
			set { mLines[L16bB].Value  = value; }
		}
		public decimal line16bC
		{        
			get { return (decimal)mLines[L16bC].Value; } 
			set { mLines[L16bC].Value  = value; }
		}
		public decimal line17A
		{        
			get { return (decimal)mLines[L17A].Value; } 
			set { mLines[L17A].Value  = value; }
		}
		public decimal line17B
		{        
			get { return (decimal)mLines[L17B].Value; } 
			set { mLines[L17B].Value  = value; }
		}
		public decimal line17C
		{        
			get { return (decimal)mLines[L17C].Value; } 
			set { mLines[L17C].Value  = value; }
		}
		public decimal line18A
		{        
			get { return (decimal)mLines[L18A].Value; } 
			set { mLines[L18A].Value  = value; }
		}
		public decimal line18B
		{        
			get { return (decimal)mLines[L18B].Value; } 
			set { mLines[L18B].Value  = value; }
		}
		public decimal line18C
		{        
			get { return (decimal)mLines[L18C].Value; } 
			set { mLines[L18C].Value  = value; }
		}
		public decimal line19A
		{        
			get { return (decimal)mLines[L19A].Value; } 
			set { mLines[L19A].Value  = value; }
		}
		public decimal line19B
		{        
			get { return (decimal)mLines[L19B].Value; } 
			set { mLines[L19B].Value  = value; }
		}
		public decimal line20a
		{        
			get { return (decimal)mLines[L20a].Value; } 
			set { mLines[L20a].Value  = value; }
		}
		public decimal line20bA
		{        
			get { return (decimal)mLines[L20bA].Value; } 
			set { mLines[L20bA].Value  = value; }
		}
		public decimal line20bB
		{        
			get { return (decimal)mLines[L20bB].Value; } 
			set { mLines[L20bB].Value  = value; }
		}
		public decimal line21A
		{        
			get { return (decimal)mLines[L21A].Value; } 
			set { mLines[L21A].Value  = value; }
		}
		/// <summary>
		/// Index 43 is paired with Descr[43], the NOL text, because of where "21eB" sits in the
		/// array. Moving this entry would change both its index and its description.
		/// </summary>
		public decimal line21eB
		{        
			get { return (decimal)mLines[L21eB].Value; } 
			set { mLines[L21eB].Value  = value; }
		}
		public decimal line21fB
		{        
			get { return (decimal)mLines[L21fB].Value; } 
			set { mLines[L21fB].Value  = value; }
		}
		public decimal line21aB
		{        
			get { return (decimal)mLines[L21aB].Value; } 
			set { mLines[L21aB].Value  = value; }
		}
		public decimal line21aC
		{        
			get { return (decimal)mLines[L21aC].Value; } 
			set { mLines[L21aC].Value  = value; }
		}
		public decimal line21bB
		{        
			get { return (decimal)mLines[L21bB].Value; } 
			set { mLines[L21bB].Value  = value; }
		}
		public decimal line21bC
		{        
			get { return (decimal)mLines[L21bC].Value; } 
			set { mLines[L21bC].Value  = value; }
		}
		public decimal line21cB
		{        
			get { return (decimal)mLines[L21cB].Value; } 
			set { mLines[L21cB].Value  = value; }
		}
		public decimal line21cC
		{        
			get { return (decimal)mLines[L21cC].Value; } 
			set { mLines[L21cC].Value  = value; }
		}
		public decimal line21dB
		{        
			get { return (decimal)mLines[L21dB].Value; } 
			set { mLines[L21dB].Value  = value; }
		}
		public decimal line21dC
		{        
			get { return (decimal)mLines[L21dC].Value; } 
			set { mLines[L21dC].Value  = value; }
		}
		public decimal line21eC
		{        
			get { return (decimal)mLines[L21eC].Value; } 
			set { mLines[L21eC].Value  = value; }
		}
		public decimal line21fC
		{        
			get { return (decimal)mLines[L21fC].Value; } 
			set { mLines[L21fC].Value  = value; }
		}
		public decimal line22A
		{        
			get { return (decimal)mLines[L22A].Value; } 
			set { mLines[L22A].Value  = value; }
		}
		public decimal line22B
		{        
			get { return (decimal)mLines[L22B].Value; } 
			set { mLines[L22B].Value  = value; }
		}
		public decimal line22C
		{        
			get { return (decimal)mLines[L22C].Value; } 
			set { mLines[L22C].Value  = value; }
		}
		public decimal line23A
		{        
			get { return (decimal)mLines[L23A].Value; } 
			set { mLines[L23A].Value  = value; }
		}
		public decimal line23B
		{        
			get { return (decimal)mLines[L23B].Value; } 
			set { mLines[L23B].Value  = value; }
		}
		public decimal line24A
		{        
			get { return (decimal)mLines[L24A].Value; } 
			set { mLines[L24A].Value  = value; }
		}
		public decimal line24B
		{        
			get { return (decimal)mLines[L24B].Value; } 
			set { mLines[L24B].Value  = value; }
		}
		public decimal line24C
		{        
			get { return (decimal)mLines[L24C].Value; } 
			set { mLines[L24C].Value  = value; }
		}
		public decimal line25A
		{        
			get { return (decimal)mLines[L25A].Value; } 
			set { mLines[L25A].Value  = value; }
		}
		public decimal line25B
		{        
			get { return (decimal)mLines[L25B].Value; } 
			set { mLines[L25B].Value  = value; }
		}
		public decimal line26A
		{        
			get { return (decimal)mLines[L26A].Value; } 
			set { mLines[L26A].Value  = value; }
		}
		public decimal line27A
		{        
			get { return (decimal)mLines[L27A].Value; } 
			set { mLines[L27A].Value  = value; }
		}
		public decimal line27B
		{        
			get { return (decimal)mLines[L27B].Value; } 
			set { mLines[L27B].Value  = value; }
		}
		public decimal line28A
		{        
			get { return (decimal)mLines[L28A].Value; } 
			set { mLines[L28A].Value  = value; }
		}
		public decimal line29A
		{        
			get { return (decimal)mLines[L29A].Value; } 
			set { mLines[L29A].Value  = value; }
		}
		public decimal line30A
		{        
			get { return (decimal)mLines[L30A].Value; } 
			set { mLines[L30A].Value  = value; }
		}
		public decimal line31a
		{        
			get { return (decimal)mLines[L31a].Value; } 
			set { mLines[L31a].Value  = value; }
		}
		/// <summary>
		/// This is the only text-valued line. It was seeded with an empty string and paired with
		/// the recipient identification text in Descr[72]. Its getter casts to string, so a new
		/// schedule returns "" rather than null.
		/// </summary>
		public string line31b
		{        
			get { return (string)mLines[L31b].Value; } 
			set { mLines[L31b].Value  = value; }
		}
		/// <summary>
		/// 31aA and 31aC follow 31b in the array, at indices 73 and 74. There is no 31aB entry, so
		/// no column-B value exists for this line.
		/// </summary>
		public decimal line31aA
		{        
			get { return (decimal)mLines[L31aA].Value; } 
			set { mLines[L31aA].Value  = value; }
		}
		public decimal line31aC
		{        
			get { return (decimal)mLines[L31aC].Value; } 
			set { mLines[L31aC].Value  = value; }
		}
		public decimal line32A
		{        
			get { return (decimal)mLines[L32A].Value; } 
			set { mLines[L32A].Value  = value; }
		}
		public decimal line33A
		{        
			get { return (decimal)mLines[L33A].Value; } 
			set { mLines[L33A].Value  = value; }
		}
		public decimal line33C
		{        
			get { return (decimal)mLines[L33C].Value; } 
			set { mLines[L33C].Value  = value; }
		}
		public decimal line34A
		{        
			get { return (decimal)mLines[L34A].Value; } 
			set { mLines[L34A].Value  = value; }
		}
		public decimal line34B
		{        
			get { return (decimal)mLines[L34B].Value; } 
			set { mLines[L34B].Value  = value; }
		}
		public decimal line35A
		{        
			get { return (decimal)mLines[L35A].Value; } 
			set { mLines[L35A].Value  = value; }
		}
		public decimal line35B
		{        
			get { return (decimal)mLines[L35B].Value; } 
			set { mLines[L35B].Value  = value; }
		}
		public decimal line36A
		{        
			get { return (decimal)mLines[L36A].Value; } 
			set { mLines[L36A].Value  = value; }
		}
		public decimal line36B
		{        
			get { return (decimal)mLines[L36B].Value; } 
			set { mLines[L36B].Value  = value; }
		}
		public decimal line36C
		{        
			get { return (decimal)mLines[L36C].Value; } 
			set { mLines[L36C].Value  = value; }
		}
		public decimal line37A
		{        
			get { return (decimal)mLines[L37A].Value; } 
			set { mLines[L37A].Value  = value; }
		}
		public decimal line37B
		{        
			get { return (decimal)mLines[L37B].Value; } 
			set { mLines[L37B].Value  = value; }
		}
		public decimal line37C
		{        
			get { return (decimal)mLines[L37C].Value; } 
			set { mLines[L37C].Value  = value; }
		}
		public decimal line38
		{        
			get { return (decimal)mLines[L38].Value; } 
			set { mLines[L38].Value  = value; }
		}
		public decimal line39
		{        
			get { return (decimal)mLines[L39].Value; } 
			set { mLines[L39].Value  = value; }
		}
		public decimal line40
		{        
			get { return (decimal)mLines[L40].Value; } 
			set { mLines[L40].Value  = value; }
		}
		public decimal line41
		{        
			get { return (decimal)mLines[L41].Value; } 
			set { mLines[L41].Value  = value; }
		}

		public decimal line42
		{        
			get { return (decimal)mLines[L42].Value; } 
			set { mLines[L42].Value  = value; }
		}
		public decimal line43
		{        
			get { return (decimal)mLines[L43].Value; } 
			set { mLines[L43].Value  = value; }
		}
		/// <summary>
		/// L44 = 94 is the last index, one less than LineCount. Any line added after it must take
		/// index 95 and raise LineCount to match.
		/// </summary>
		public decimal line44
		{        
			get { return (decimal)mLines[L44].Value; } 
			set { mLines[L44].Value  = value; }
		}
		#endregion properties
		/// <summary>
		/// Descriptions are matched to lines by position. Several groups use a lone space for their
		/// later column entries: 7A gets the wages text at index 0, while 7B and 7C get " " at 1
		/// and 2. The trailing comma before the closing brace is allowed in C# and adds no entry,
		/// so the table still has 95 strings. The field is public and not readonly. Each FormLine
		/// receives its string at construction, so changing an entry afterwards affects only
		/// schedules created later, not existing ones.
		/// </summary>
		public static string[] Descr = new string[] {
 "Wages, salaries, tips, etc. See instructions before making an entry in column B or C"
 ," "
 ," "
 ,"Taxable interest income"
 ," "
 ," "
 ,"Ordinary dividends. See instructions."
 ," "
 ," "
 ," "
 ,"Taxable refunds, credits, offsets of state and local income taxes"
 ," "
 ,"Alimony received"
 ," "
 ,"Business income or (loss)"
 ," "
 ," "
 ,"Capital gain or (loss). See instructions"
 ," "
 ," "
 ,"Other gains or (losses)"
 ," "
 ," "
 ,"Total IRA distributions. See instructions."
 ," "
 ," "
 ," "
 ,"Pensions and annuities. See instructions"
 ," "
 ," "
 ," "
 ,"Rental real estate, royalties, partnerships, S corporations, trusts, etc."
 ," "
 ," "
 ,"Farm income or (loss)"
 ," "
 ," "
 ,"Unemployment compensation"
 ," "
 ,"Social security benefits"
 ," "
 ," "
 ,"Other income"
 ,"NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809"
 ,"Other (describe)"
 ," "
 ," "
 ," "
 ," "
 ," "
 ," "
 ," "
 ," "
 ," "
 ," "
 ,"Total. Combine line 7 through line 21 in column A..."
 ," "
 ," "
 ,"Educator expenses"
 ," "
 ,"Certain business expenses of reservists, performing artists, and fee-basis government officials"
 ," "
 ," "
 ,"Health savings account deduction"
 ," "
 ,"Moving expenses"
 ,"Deductible part of self-employment tax"
 ," "
 ,"Self-employed SEP, SIMPLE, and qualified plans"
 ,"Self-employed health insurance deduction"
 ,"Penalty on early withdrawal of savings"
 ,"Alimony paid. "
 ,"Recipient's SSN ______-____-______   Last name ___________________"
 ," "
 ," "
 ,"IRA deduction"
 ,"Student loan interest deduction"
 ," "
 ,"Tuition and fees"
 ," "
 ,"Domestic production activities deduction"
 ," "
 ,"Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions"
 ," "
 ," "
 ,"Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions"
 ," "
 ," "
 ,"Federal itemized deductions. Enter the amount from federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28"
 ,"Enter total of federal Schedule A (Form 1040), line 5 ..."
 ,"Subtract line 39 from line 38"
 ,"Other adjustments including California lottery losses. See instructions. Specify_____"
 ,"Combine line 40 and line 41"
 ,"Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?..."
 ,"Enter the larger of the amount on line 43 or your standard deduction listed below...Transfer the amount on line 44 to Form 540, line 18"
	,};
	}
}

/*
 * Holds the six amounts of California's 2010 alternative minimum taxable income worksheet as
 * FormLine entries and exposes each one as a decimal property. The class stores values only and
 * computes nothing. Whatever fills it applies the steps written in Descr. Each index constant
 * selects both a description and the matching slot in _Lines, so the constants, Descr and _Lines
 * must stay in the same order.
 */
using System;

namespace west.tax.state.ca.y2010 {
	[Serializable]
		public class AmtiWs : CTaxForm {
			public AmtiWs() : base("AmtiWs", 2010) {
			}

			public static readonly string FormId = "AmtiWs";

			public static readonly string FormName = "Alternative minimum taxable income";

			public static readonly string FormType = "form";

			public static readonly string FormDescr = "";

			/// <summary>
			/// Zero-based indices shared by Descr and _Lines; line "1" therefore sits at array
			/// position 0.
			/// </summary>
			public static readonly UInt16 L1 = 0;
			public static readonly UInt16 L2 = 1;
			public static readonly UInt16 L3 = 2;
			public static readonly UInt16 L4 = 3;
			public static readonly UInt16 L5 = 4;
			public static readonly UInt16 L6 = 5;

			/// <summary>
			/// Equals the number of entries in Descr and _Lines, so adding a worksheet line means
			/// updating all three together.
			/// </summary>
			public const int LineCount = 6;

			public override FormLine[] Lines =>
				_Lines;

			public override string Name =>
				FormName;

			public override string Type =>
				FormType;

			public override string Id =>
				FormId;

			/// <summary>
			/// Descr is static, so its text is shared by every instance; the _Lines initializer
			/// reads it through the index constants.
			/// </summary>
			public static string[] Descr = {
			"Enter the amount from Schedule P (540), Part I, line 21",
			"Maximum exemption amount",
			"Subtract line 2 from line 1",
			"Multiply line 3 by 25% (.25)",
			"Enter the smaller of line 4 or $40,007",
			"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
		   };

			/// <summary>
			/// Each instance gets its own array, with every value starting at 0m. Static fields are
			/// initialized before instance ones, so Descr is filled by the time this runs.
			/// </summary>
			private FormLine[] _Lines = new FormLine[] {
				new FormLine("1",
						 Descr[(int)L1], 0m),
				new FormLine("2",
						 Descr[(int)L2], 0m),
				new FormLine("3",
						 Descr[(int)L3], 0m),
				new FormLine("4",
						 Descr[(int)L4], 0m),
				new FormLine("5",
						 Descr[(int)L5], 0m),
				new FormLine("6",
						 Descr[(int)L6], 0m),
			};

			/// <summary>
			/// Each property reads and writes the same FormLine slot that Lines returns, so a
			/// change made through either one is seen by the other.
			/// </summary>
			public decimal line1 {
				get {
					return (decimal)_Lines[(int)L1].Value;
				}
				set {
					_Lines[(int)L1].Value = value;
				}
			}
			public decimal line2 {
				get {
					return (decimal)_Lines[(int)L2].Value;
				}
				set {
					_Lines[(int)L2].Value = value;
				}
			}
			public decimal line3 {
				get {
					return (decimal)_Lines[(int)L3].Value;
				}
				set {
					_Lines[(int)L3].Value = value;
				}
			}
			public decimal line4 {
				get {
					return (decimal)_Lines[(int)L4].Value;
				}
				set {
					_Lines[(int)L4].Value = value;
				}
			}
			public decimal line5 {
				get {
					return (decimal)_Lines[(int)L5].Value;
				}
				set {
					_Lines[(int)L5].Value = value;
				}
			}
			public decimal line6 {
				get {
					return (decimal)_Lines[(int)L6].Value;
				}
				set {
					_Lines[(int)L6].Value = value;
				}
			}
		}
}

	/*
	 * Holds one filled-in copy of a ten-line California 2009 alternative-minimum-tax worksheet.
	 * Each line's amount lives in a FormLine array. The generic Lines view and the typed
	 * line1–line10 properties share that array. The L constants map a line to its slot, and Descr
	 * supplies each line's instruction text. Nothing here computes a line, so callers set every
	 * amount in the order the text describes.
	 */
	using System;

	namespace west.tax.state.ca.y2009
	{
		[Serializable]
		public class AMTWorksheet : CTaxForm
		{
			/// <summary>
			/// Matches the ten entries in mLines and Descr, so any change to the line count must
			/// touch all three together.
			/// </summary>
			public const int LineCount = 10;

			public static readonly string FormName = "AMT";

			public static readonly string FormType = "worksheet";

			public static readonly string FormDescr = "";
			
			/// <summary>
			/// Each instance gets its own array with every amount starting at zero. Reading Descr
			/// here works even though it is declared below, because static initializers finish
			/// before any instance initializer runs.
			/// </summary>
			private west.tax.FormLine[] mLines = new west.tax.FormLine[]{
new west.tax.FormLine( "1", Descr[0], 0.0M),
new west.tax.FormLine( "2", Descr[1], 0.0M),
new west.tax.FormLine( "3", Descr[2], 0.0M),
new west.tax.FormLine( "4", Descr[3], 0.0M),
new west.tax.FormLine( "5", Descr[4], 0.0M),
new west.tax.FormLine( "6", Descr[5], 0.0M),
new west.tax.FormLine( "7", Descr[6], 0.0M),
new west.tax.FormLine( "8", Descr[7], 0.0M),
new west.tax.FormLine( "9", Descr[8], 0.0M),
new west.tax.FormLine("10", Descr[9], 0.0M)
			};
			public AMTWorksheet() : base(2009) {}
			
			/// <summary>
			/// Returns the live array, not a copy, so edits made through it also show in
			/// line1–line10, and the reverse.
			/// </summary>
			public override west.tax.FormLine[] Lines
			{
				get
				{
					return mLines;
				}
			}
			
			public override string Name
			{
				get
				{
					return FormName;
				}
			}
			
			public override string Type
			{
				get
				{
					return FormType;
				}
			}

			/// <summary>
			/// Line N sits at index N − 1, so L10 is 9.
			/// </summary>
			public static readonly ushort L1 = 0;
public static readonly ushort L2 = 1;
public static readonly ushort L3 = 2;
public static readonly ushort L4 = 3;
public static readonly ushort L5 = 4;
public static readonly ushort L6 = 5;
public static readonly ushort L7 = 6;
public static readonly ushort L8 = 7;
public static readonly ushort L9 = 8;
public static readonly ushort L10 = 9;
			
			/// <summary>
			/// Each lineN getter casts the stored Value back to decimal, and its setter writes the
			/// same FormLine that Lines exposes.
			/// </summary>
			public decimal line1
			{
				get
				{
					return (decimal)mLines[L1].Value;
				}
				set
				{
					mLines[L1].Value = value;
				}
			}
public decimal line2
			{
				get
				{
					return (decimal)mLines[L2].Value;
				}
				set
				{
					mLines[L2].Value = value;
				}
			}
public decimal line3
			{
				get
				{
					return (decimal)mLines[L3].Value;
				}
				set
				{
					mLines[L3].Value = value;
				}
			}
public decimal line4
			{
				get
				{
					return (decimal)mLines[L4].Value;
				}
				set
				{
					mLines[L4].Value = value;
				}
			}
public decimal line5
			{
				get
				{
					return (decimal)mLines[L5].Value;
				}
				set
				{
					mLines[L5].Value = value;
				}
			}
public decimal line6
			{
				get
				{
					return (decimal)mLines[L6].Value;
				}
				set
				{
					mLines[L6].Value = value;
				}
			}
public decimal line7
			{
				get
				{
					return (decimal)mLines[L7].Value;
				}
				set
				{
					mLines[L7].Value = value;
				}
			}
public decimal line8
			{
				get
				{
					return (decimal)mLines[L8].Value;
				}
				set
				{
					mLines[L8].Value = value;
				}
			}
public decimal line9
			{
				get
				{
					return (decimal)mLines[L9].Value;
				}
				set
				{
					mLines[L9].Value = value;
				}
			}
public decimal line10
			{
				get
				{
					return (decimal)mLines[L10].Value;
				}
				set
				{
					mLines[L10].Value = value;
				}
			}
			
			public static string[] Descr = new string[]{
"Enter $59,114 if single or head of household; $78,817 if married/RDP filing jointly or qualifying widow(er)...",
"Enter your AMTI from Schedule P (540), Part I, line 21",
"Enter $221,674 if single or head of household; $295,564 if married/RDP filing jointly or qualifying widow(er)...",
"Subtract line 3 from line 2. If zero or less, enter -0-",
"Multiply line 4 by 25% (.25)",
"Subtract line 5 from line 1. If zero or less, enter -0-...",
"Child's minimum exemption amount...$6,700",
"Enter the child's earned income, if any. Refer to the instructions for federal Form 6251 for more information",
"Add line 7 and line 8.",
"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22"
			};
		}
	}

	/*
	 * Holds one filled-in copy of a ten-line California 2009 itemized-deduction worksheet. A
	 * per-instance FormLine array is seeded from Descr. It is exposed whole through Lines and one
	 * line at a time through line1–line10, with the L constants picking the slot. The class only
	 * stores amounts, and the arithmetic the text describes is left to callers.
	 */
	using System;

	namespace west.tax.state.ca.y2009
	{
		/// <summary>
		/// Serializable keeps the line amounts with the instance. The static Descr text and the L
		/// indices are not part of the serialized state.
		/// </summary>
		[Serializable]
		public class ItemizedDeductionWorksheet : CTaxForm
		{
			public const int LineCount = 10;

			public static readonly string FormName = "Itemized Deduction Worksheet";

			public static readonly string FormType = "worksheet";

			public static readonly string FormDescr = "";
			
			/// <summary>
			/// Each worksheet gets its own ten zeroed lines, so two instances never share amounts.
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
			/// <summary>
			/// Passes the year 2009 up to CTaxForm, in step with the y2009 namespace.
			/// </summary>
			public ItemizedDeductionWorksheet() : base(2009) {}
			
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
			/// The getter casts the stored Value to decimal, and the setter writes the same
			/// FormLine that Lines hands out.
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
"Amount from Schedule CA (540), line 42",
"Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28",
"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
"Multiply line 3 by 80% (.80)",
"Amount from Form 540, line 13",
"Enter the amount shown above for your filing status",
"Subtract line 6 from line 5",
"Multiply line 7 by 6% (.06)",
"Compare line 4 and line 8. Enter the smaller amount here",
"Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43"
			};
		}
	}

/*
 * Holds the eleven lines of a California 2018 alternative minimum tax worksheet as FormLine
 * entries that each start at zero. It exposes them both as the Lines array and as typed line1 to
 * line6 properties. The class does no arithmetic: whatever fills it writes each line itself. The
 * static identifiers, FormName above all, are what the tax package uses as this worksheet's key.
 */
namespace west.tax.state.ca.y2018
{
	using System;
	using west.util;

	
	// Alternative Minimum Tax Worksheet
	[Serializable]
	public class AmtiWs : CTaxForm
	{
		public static readonly string FormId = "AmtiWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Alternative Minimum Tax Worksheet";
		public static readonly string FormNumber = "P";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "540";
		public static readonly string CollationOrder = "37";
		public static string[] Descr = new string[] {
			"Enter the amount from Schedule P (540), Part I, line 21",
			"Maximum exemption amount",
			"Subtract line 2 from line 1",
			"Multiply line 3 by 25% (.25)",
			"Enter the smaller of line 4 or $43,250",
			"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount",
		};
		/// <summary>
		/// Zero-based slots in mLines: line1 reads slot 0, whose label is "1". These indexes and
		/// the order of mLines must change together, or a property reads a neighboring line.
		/// </summary>
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;
		public const int LineCount = 6;
		/// <summary>
		/// Built for each instance from Descr when the worksheet is created. Later changes to the
		/// public, non-readonly Descr array only reach worksheets created afterward.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1", Descr[0], 0.0m),
			new FormLine("2", Descr[1], 0.0m),
			new FormLine("3", Descr[2], 0.0m),
			new FormLine("4", Descr[3], 0.0m),
			new FormLine("5", Descr[4], 0.0m),
			new FormLine("6", Descr[5], 0.0m),
		};
		public AmtiWs() : base("AmtiWs", 2018)
		{		
		}
		/// <summary>
		/// Returns the same array the line properties use, so a value written through either one
		/// shows through the other.
		/// </summary>
		public override FormLine[] Lines => mLines;
		public override string Name => FormName;
		public override string Type => FormType;
		public override string Id => FormId;
		public string Parent => FormParent;
		public string Description => FormDescr;
		public string Number => FormNumber;
		public string Order => CollationOrder;

		/// <summary>
		/// The getter casts the stored Value to decimal and the setter writes it back. Setting
		/// line1 leaves line3 and line6 as they were until they are written too.
		/// </summary>
		public decimal line1
		{
			get
			{
				return ((Decimal) mLines[L1].Value);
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
				return ((Decimal) mLines[L2].Value);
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
				return ((Decimal) mLines[L3].Value);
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
				return ((Decimal) mLines[L4].Value);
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
				return ((Decimal) mLines[L5].Value);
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
				return ((Decimal) mLines[L6].Value);
			}
			set
			{
				mLines[L6].Value = value;
			}
		}
		
	}
}

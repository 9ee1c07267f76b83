using System;
using System.Linq;
using west.tax;
using static System.Math;

namespace west.tax.state.ca.y2012
{
	[Serializable]
	public class AmtiWs: CTaxForm
	{
		public AmtiWs():
			base( "AmtiWs", 2012 )
		{
		}

		#region static info

		/// <summary>
		/// Matches the six Descr entries and the six FormLine objects in mLines.
		/// </summary>
		public const int LineCount = 6;

		public static readonly string FormId = "AmtiWs";
		public static readonly string FormName = "Alternative minimum taxable income";
		public static readonly string FormType = "form";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Zero-based indexes into both mLines and Descr; for example, L1 is 0, so line1 reads
		/// mLines[0], the line labeled "1".
		/// </summary>
		public static readonly UInt16 L1 = 0;
		public static readonly UInt16 L2 = 1;
		public static readonly UInt16 L3 = 2;
		public static readonly UInt16 L4 = 3;
		public static readonly UInt16 L5 = 4;
		public static readonly UInt16 L6 = 5;

		public static string[] Descr = new string[]
		{
/*L1*/			"Enter the amount from Schedule P (540), Part I, line 21",
/*L2*/			"Maximum exemption amount",
/*L3*/			"Subtract line 2 from line 1",
/*L4*/			"Multiply line 3 by 25% (.25)",
/*L5*/			"Enter the smaller of line 4 or $41,612",
/*L6*/			"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount",
		};

		#endregion

		#region fields

		/// <summary>
		/// Indexes Descr from 0 to 5, so Descr must keep at least six entries or constructing the
		/// form throws.
		/// </summary>
		FormLine[] mLines =
			new FormLine[]
			{
				new FormLine("1", Descr[0], decimal.Zero),
				new FormLine("2", Descr[1], decimal.Zero),
				new FormLine("3", Descr[2], decimal.Zero),
				new FormLine("4", Descr[3], decimal.Zero),
				new FormLine("5", Descr[4], decimal.Zero),
				new FormLine("6", Descr[5], decimal.Zero),
			};

		#endregion

		#region properties

		/// <summary>
		/// Returns the array itself, so values set through Lines show up in line1 to line6 and the
		/// reverse.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }

		public override string Name { get { return FormName; } }

		public override string Type { get { return FormType; } }

		public override string Id { get { return FormId; } }

		public decimal line1
		{
			get{ return (decimal)mLines[L1].Value; }
			set{ mLines[L1].Value = value; }
		}
		public decimal line2
		{
			get{ return (decimal)mLines[L2].Value; }
			set{ mLines[L2].Value = value; }
		}
		public decimal line3
		{
			get{ return (decimal)mLines[L3].Value; }
			set{ mLines[L3].Value = value; }
		}
		public decimal line4
		{
			get{ return (decimal)mLines[L4].Value; }
			set{ mLines[L4].Value = value; }
		}
		public decimal line5
		{
			get{ return (decimal)mLines[L5].Value; }
			set{ mLines[L5].Value = value; }
		}
		public decimal line6
		{
			get{ return (decimal)mLines[L6].Value; }
			set{ mLines[L6].Value = value; }
		}

		#endregion
	}
}

/*
 * Holds the ten values of the California AMT exemption worksheet as an array of decimal lines.
 * Each line is paired with its printed instruction from Descr. Each lineN property reads and
 * writes one slot of that array by index, and Lines returns the same array, so both routes work on
 * the same FormLine objects. The class only stores values; the arithmetic the labels describe is
 * set from outside through the properties.
 */
using System;

namespace west.tax.state.ca.y2022
{
	[Serializable]
	public class AmtExemptWs: CTaxForm
	{
		public static readonly string FormId = "AmtExemptWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Form Exemption Worksheet";
		public static readonly string FormNumber = "P";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "540";
		public static readonly string CollationOrder = "38";

		public override FormLine[] Lines { get { return mLines; } }
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }
		public string Parent { get { return FormParent; } }
		public string Description { get { return FormDescr; } }
		public string Number { get { return FormNumber; } }
		public string Order { get { return CollationOrder; } }

		/// <summary>
		/// Matches the number of entries in mLines and Descr, so adding a line means changing all
		/// three together and adding a new Ln index.
		/// </summary>
		public const int LineCount = 10;
		/// <summary>
		/// This instance initializer reads the static Descr array, which is built before any
		/// constructor runs, so every label exists when the lines are created. Every line starts as
		/// decimal zero, which the lineN getters cast back to decimal.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine ("1", Descr[ 0], (decimal)0),
			new FormLine ("2", Descr[ 1], (decimal)0),
			new FormLine ("3", Descr[ 2], (decimal)0),
			new FormLine ("4", Descr[ 3], (decimal)0),
			new FormLine ("5", Descr[ 4], (decimal)0),
			new FormLine ("6", Descr[ 5], (decimal)0),
			new FormLine ("7", Descr[ 6], (decimal)0),
			new FormLine ("8", Descr[ 7], (decimal)0),
			new FormLine ("9", Descr[ 8], (decimal)0),
			new FormLine ("10", Descr[ 9], (decimal)0)
		};

		/// <summary>
		/// Each Ln index is the zero-based slot in mLines, one less than the printed line number,
		/// so line1 reads slot 0 and line10 reads slot 9.
		/// </summary>
		public static readonly ushort L1 = 0;
		public decimal line1
		{
			get { return (decimal) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public static readonly ushort L2 = 1;
		public decimal line2
		{
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public static readonly ushort L3 = 2;
		public decimal line3
		{
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public static readonly ushort L4 = 3;
		public decimal line4
		{
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public static readonly ushort L5 = 4;
		public decimal line5
		{
			get { return (decimal) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public static readonly ushort L6 = 5;
		public decimal line6
		{
			get { return (decimal) mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public static readonly ushort L7 = 6;
		public decimal line7
		{
			get { return (decimal) mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public static readonly ushort L8 = 7;
		public decimal line8
		{
			get { return (decimal) mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public static readonly ushort L9 = 8;
		public decimal line9
		{
			get { return (decimal) mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public static readonly ushort L10 = 9;
		public decimal line10
		{
			get { return (decimal) mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		/// <summary>
		/// Passes the same identifier as FormId and the worksheet's year to CTaxForm; nothing else
		/// is set up, so every line stays zero until assigned.
		/// </summary>
		public AmtExemptWs(): base ("AmtExemptWs", 2022)
		{
		}

		public static string [] Descr = new string [] {
			"Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately",
			"Enter your AMTI from Schedule P (540), Part I, line 21",
			"Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately",
			"Subtract line 3 from line 2. If zero or less, enter -0-",
			"Multiply line 4 by 25% (.25)",
			"Subtract line 5 from line 1. If zero or less, enter -0-...",
			"Minimum exemption amount for certain children under age 24...$7,250",
			"Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
			"Add line 7 and line 8.",
			"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22"
		};
	}
}

/*
 * Holds the six values of California's alternative minimum tax worksheet as FormLine entries, each
 * labelled with its line number and the matching Descr text. The properties line1 to line6 read
 * and write those entries through the L1 to L6 indices. The static constants supply the identity
 * that Name, Type and Id return. The class only stores values; the arithmetic spelled out in Descr
 * is done by the code that sets the lines.
 */
namespace west.tax.state.ca.y2019
{
	using System;

	/// <summary>
	/// California Alternative Minimum Tax Worksheet
	/// </summary>
	[Serializable]
	public class AmtiWs : CTaxForm
	{
		public const int LineCount = 6;
		/// <summary>
		/// This instance initializer reads the static Descr array, which is already filled because
		/// static initializers run before any instance is built. LineCount, this array, Descr and
		/// the L constants must keep the same length and order when a line is added.
		/// </summary>
		private FormLine[] mLines = new FormLine[]{new FormLine("1", Descr[0], 0m), new FormLine("2", Descr[1], 0m), new FormLine("3", Descr[2], 0m), new FormLine("4", Descr[3], 0m), new FormLine("5", Descr[4], 0m), new FormLine("6", Descr[5], 0m)};

		public static readonly string FormId = "AmtiWs";

		public static readonly string FormType = "worksheet";

		public static readonly string FormName = "Alternative Minimum Tax Worksheet";

		public static readonly string FormNumber = "P";

		public static readonly string FormDescr = "";

		public static readonly string FormParent = "540";

		public static readonly string CollationOrder = "37";

		/// <summary>
		/// By this text, line1 100,000 and line2 40,000 give line3 60,000, line4 15,000, line5
		/// 15,000 (the smaller of 15,000 and 43,250) and line6 115,000.
		/// </summary>
		public static string[] Descr = new string[]{"Enter the amount from Schedule P (540), Part I, line 21", "Maximum exemption amount", "Subtract line 2 from line 1", "Multiply line 3 by 25% (.25)", "Enter the smaller of line 4 or $43,250", "Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, " + "line 21, with this amount"};

		public static readonly ushort L1 = 0;

		public static readonly ushort L2 = 1;

		public static readonly ushort L3 = 2;

		public static readonly ushort L4 = 3;

		public static readonly ushort L5 = 4;

		public static readonly ushort L6 = 5;

		/// <summary>
		/// Passes CTaxForm the same id as FormId, along with the tax year.
		/// </summary>
		public AmtiWs()
			: base("AmtiWs", 2019)
		{
		}

		public override FormLine[] Lines
		{
			get
			{
				return this.mLines;
			}
		}

		public override string Name
		{
			get
			{
				return AmtiWs.FormName;
			}
		}

		public override string Type
		{
			get
			{
				return AmtiWs.FormType;
			}
		}

		public override string Id
		{
			get
			{
				return AmtiWs.FormId;
			}
		}

		/// <summary>
		/// Parent, Description, Number and Order are not overrides, so they are reached only
		/// through a reference typed as AmtiWs.
		/// </summary>
		public string Parent
		{
			get
			{
				return AmtiWs.FormParent;
			}
		}

		public string Description
		{
			get
			{
				return AmtiWs.FormDescr;
			}
		}

		public string Number
		{
			get
			{
				return AmtiWs.FormNumber;
			}
		}

		/// <summary>
		/// Get the document collation order for this form
		/// </summary>
		public string Order
		{
			get
			{
				return AmtiWs.CollationOrder;
			}
		}

		/// <summary>
		/// Each lineN property indexes mLines with its L constant and casts the stored Value to
		/// decimal.
		/// </summary>
		public decimal line1
		{
			get
			{
				return (decimal)this.mLines[(int)AmtiWs.L1].Value;
			}

			set
			{
				this.mLines[(int)AmtiWs.L1].Value = value;
			}
		}

		public decimal line2
		{
			get
			{
				return (decimal)this.mLines[(int)AmtiWs.L2].Value;
			}

			set
			{
				this.mLines[(int)AmtiWs.L2].Value = value;
			}
		}

		public decimal line3
		{
			get
			{
				return (decimal)this.mLines[(int)AmtiWs.L3].Value;
			}

			set
			{
				this.mLines[(int)AmtiWs.L3].Value = value;
			}
		}

		public decimal line4
		{
			get
			{
				return (decimal)this.mLines[(int)AmtiWs.L4].Value;
			}

			set
			{
				this.mLines[(int)AmtiWs.L4].Value = value;
			}
		}

		public decimal line5
		{
			get
			{
				return (decimal)this.mLines[(int)AmtiWs.L5].Value;
			}

			set
			{
				this.mLines[(int)AmtiWs.L5].Value = value;
			}
		}

		public decimal line6
		{
			get
			{
				return (decimal)this.mLines[(int)AmtiWs.L6].Value;
			}

			set
			{
				this.mLines[(int)AmtiWs.L6].Value = value;
			}
		}
	}
}

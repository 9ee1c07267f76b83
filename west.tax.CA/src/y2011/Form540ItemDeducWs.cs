/*
 * Stores the ten amounts of a 2011 California itemized-deductions worksheet as FormLine objects
 * and exposes them in two ways. One is the Lines array the CTaxForm base type works with; the
 * other is the typed line1 through line10 properties. Each property reads or writes the Value of
 * one array slot picked by an L index, so both views share the same storage. Nothing here computes
 * a line: callers set the values and read them back.
 */
using System;

namespace west.tax.state.ca.y2011
{
	/// <summary>
	/// Form 540: CA State Income Tax Form Itemized Deductions Worksheet
	/// </summary>
	[Serializable]
	public class Form540ItemDeducWs : CTaxForm
	{
		/// <summary>
		/// FormId goes to the base constructor and is also what Id returns, so both report the same
		/// identifier.
		/// </summary>
		public static readonly string FormId = "Form540ItemDeducWs";
		public static readonly string FormName = "Itemized Deductions Worksheet";
		public static readonly string FormType = "form";
		public static readonly string FormDescr = "";

		/// <summary>
		/// Form Line count.
		/// </summary>
		public const int LineCount = 10;

		/// <summary>
		/// These are zero-based indices into the line array: worksheet line N sits at index N-1, so
		/// L1 is 0 and L10 is 9.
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
		/// Descr[i] becomes the text of line i+1 when each form instance builds its lines. Those
		/// strings are taken at construction, so reassigning an entry later only affects forms
		/// created afterwards. LineCount, Descr and the line array each hold ten entries, and
		/// nothing in the code keeps them in step.
		/// </summary>
		public static String[] Descr = new[]
		{
			"Amount from Schedule CA (540), line 42",
			"Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28",
			"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
			"Multiply line 3 by 80% (.80)",
			"Amount from Form 540, line 13",
			"Enter the amount shown above for your filing status",
			"Subtract line 6 from line 5...",
			"Multiply line 7 by 6% (.06)",
			"Compare line 4 and line 8. Enter the smaller amount here",
			"Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43"
		};

		/// <summary>
		/// This forms Calculation lines. NOTE Array Size allocation sized to exact size as an optimization.
		/// </summary>
		private FormLine[] mLines = new FormLine[]
		{
			new FormLine("1", Descr[0], decimal.Zero),
			new FormLine("2", Descr[1], decimal.Zero),
			new FormLine("3", Descr[2], decimal.Zero),
			new FormLine("4", Descr[3], decimal.Zero),
			new FormLine("5", Descr[4], decimal.Zero),
			new FormLine("6", Descr[5], decimal.Zero),
			new FormLine("7", Descr[6], decimal.Zero),
			new FormLine("8", Descr[7], decimal.Zero),
			new FormLine("9", Descr[8], decimal.Zero),
			new FormLine("10", Descr[9], decimal.Zero)
		};

		/// <summary>
		/// Passes the tax year 2011 to the base; the lines already exist at zero because the field
		/// initializer runs per instance before this body.
		/// </summary>
		public Form540ItemDeducWs()
			: base(FormId, 2011)
		{
		}

		/// <summary>
		/// This forms Calculation lines.
		/// </summary>
		/// <value></value>
		public override FormLine[] Lines
		{
			// Returns the instance's own array rather than a copy, so writes through Lines are
			// what the lineN properties later read.
			get { return mLines; }
		}

		public override string Name
		{
			get { return FormName; }
		}

		public override string Type
		{
			get { return FormType; }
		}

		public override string Id
		{
			get { return FormId; }
		}

		public decimal line1
		{
			// Casts the stored Value to decimal; on a fresh form this returns 0, since every line
			// starts at decimal.Zero.
			get { return (decimal) this.mLines[Form540ItemDeducWs.L1].Value; }
			set { this.mLines[Form540ItemDeducWs.L1].Value = value; }
		}

		public decimal line2
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L2].Value; }
			set { this.mLines[Form540ItemDeducWs.L2].Value = value; }
		}

		public decimal line3
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L3].Value; }
			set { this.mLines[Form540ItemDeducWs.L3].Value = value; }
		}

		public decimal line4
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L4].Value; }
			set { this.mLines[Form540ItemDeducWs.L4].Value = value; }
		}

		public decimal line5
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L5].Value; }
			set { this.mLines[Form540ItemDeducWs.L5].Value = value; }
		}

		public decimal line6
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L6].Value; }
			set { this.mLines[Form540ItemDeducWs.L6].Value = value; }
		}

		public decimal line7
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L7].Value; }
			set { this.mLines[Form540ItemDeducWs.L7].Value = value; }
		}

		public decimal line8
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L8].Value; }
			set { this.mLines[Form540ItemDeducWs.L8].Value = value; }
		}

		public decimal line9
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L9].Value; }
			set { this.mLines[Form540ItemDeducWs.L9].Value = value; }
		}

		public decimal line10
		{
			get { return (decimal) this.mLines[Form540ItemDeducWs.L10].Value; }
			set { this.mLines[Form540ItemDeducWs.L10].Value = value; }
		}
	} // Form_540.
} // Namespace.

/*
 * Holds the ten decimal entries of a 2019 California itemized deductions worksheet as FormLine
 * objects in one array, and exposes each through a lineN property and all of them through Lines.
 * Each property reaches its entry through a static index L1 to L10, and each entry's label comes
 * from the same position in Descr. Every line starts at decimal zero; the class only stores values
 * and does not work out one line from another.
 */
namespace west.tax.state.ca.y2019
{
	using System;

	[Serializable]
	public class Form540ItemDeducWs : west.tax.CTaxForm
	{
		/// <summary>
		/// Must equal the lengths of mLines and Descr.
		/// </summary>
		public const int LineCount = 10;

		/// <summary>
		/// Each entry takes Descr[i] as the label for line i+1. All entries are created with
		/// decimal.Zero, which matches the decimal casts in the line properties.
		/// </summary>
		private west.tax.FormLine[] mLines = new west.tax.FormLine[] {
			new west.tax.FormLine("1", Descr[0], decimal.Zero),
			new west.tax.FormLine("2", Descr[1], decimal.Zero),
			new west.tax.FormLine("3", Descr[2], decimal.Zero),
			new west.tax.FormLine("4", Descr[3], decimal.Zero),
			new west.tax.FormLine("5", Descr[4], decimal.Zero),
			new west.tax.FormLine("6", Descr[5], decimal.Zero),
			new west.tax.FormLine("7", Descr[6], decimal.Zero),
			new west.tax.FormLine("8", Descr[7], decimal.Zero),
			new west.tax.FormLine("9", Descr[8], decimal.Zero),
			new west.tax.FormLine("10", Descr[9], decimal.Zero)
		};

		/// <summary>
		/// Hands the form id and the year 2019 to the base class.
		/// </summary>
		public Form540ItemDeducWs() : base("Form540ItemDeducWs", 2019) {
		}

		/// <summary>
		/// Gives out the live array, so edits made through Lines and through the lineN properties
		/// touch the same entries.
		/// </summary>
		public override west.tax.FormLine[] Lines {
			get { return mLines; }
		}

		public override string Name {
			get { return FormName; }
		}

		public override string Type {
			get { return FormType; }
		}

		public override string Id {
			get { return FormId; }
		}

		public string Parent {
			get { return FormParent; }
		}

		public string Description {
			get { return FormDescr; }
		}

		public string Number {
			get { return FormNumber; }
		}

		public string Order {
			get { return CollationOrder; }
		}

		/// <summary>
		/// Reads mLines[L1], which is index 0, and casts it to decimal; the setter writes into the
		/// same entry.
		/// </summary>
		public decimal line1 {
			get { return (decimal)mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}

		public decimal line2 {
			get { return (decimal)mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}

		public decimal line3 {
			get { return (decimal)mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}

		public decimal line4 {
			get { return (decimal)mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}

		public decimal line5 {
			get { return (decimal)mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}

		public decimal line6 {
			get { return (decimal)mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}

		public decimal line7 {
			get { return (decimal)mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}

		public decimal line8 {
			get { return (decimal)mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}

		public decimal line9 {
			get { return (decimal)mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}

		public decimal line10 {
			get { return (decimal)mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}

		public static readonly string FormId = "Form540ItemDeducWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Itemized Deductions Worksheet";
		public static readonly string FormNumber = "540";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "";
		public static readonly string CollationOrder = "33";

		/// <summary>
		/// Zero-based indexes into mLines, each Ln being n-1; reorder these only together with the
		/// array.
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

		public static string[] Descr = new string[] {
			"Amount from Schedule CA (540), line 42",
			"Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16",
			"Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
			"Multiply line 3 by 80% (.80)",
			"Amount from Form 540, line 13",
			"Enter the amount shown above for your filing status",
			"Subtract line 6 from line 5...",
			"Multiply line 7 by 6% (.06)",
			"Compare line 4 and line 8. Enter the smaller amount here",
			"Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43"
		};
	}

}

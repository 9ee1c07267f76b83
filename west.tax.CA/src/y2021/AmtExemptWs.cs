/*
 * Holds the ten values of a worksheet as an array of FormLine entries, each built from a matching
 * description string, with every entry starting at decimal zero. Each public lineN property reads
 * or writes one array slot through an index constant. The class computes nothing: whatever fills
 * the lines must apply the arithmetic that the descriptions state. The static strings give the
 * form's identity to the base class and to the read-only properties.
 */
using System;

namespace west.tax.state.ca.y2021
{
  /// <summary>
  /// AmtExemptWs Form class
  /// </summary>
	[Serializable]
	public class AmtExemptWs : CTaxForm
	{
		/// <summary>
		/// FormId is also passed to the CTaxForm constructor, so it is the value both the base
		/// class and the Id property see.
		/// </summary>
		public static readonly string FormId = "AmtExemptWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Form Exemption Worksheet";
		public static readonly string FormNumber = "P";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "540";
		public static readonly string CollationOrder = "38";
		/// <summary>
		/// LineCount matches the ten entries in mLines; the index constants are zero-based, so each
		/// Ln equals n − 1.
		/// </summary>
		public const int LineCount = 10;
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
		/// Entry i describes worksheet line i + 1 and is read into mLines[i] when each instance is
		/// built, so reordering this array would attach text to the wrong line.
		/// </summary>
		public static string[] Descr = new string[] {
			"Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately",
			"Enter your AMTI from Schedule P (540), Part I, line 21",
			"Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately",
			"Subtract line 3 from line 2. If zero or less, enter -0-",
			"Multiply line 4 by 25% (.25)",
			"Subtract line 5 from line 1. If zero or less, enter -0-...",
			"Minimum exemption amount for certain children under age 24...$7,250",
			"Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
			"Add line 7 and line 8.",
			"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22",
		};

		/// <summary>
		/// Every entry starts as a boxed Decimal.Zero, the type the decimal getters unbox; a value
		/// of any other type stored in a slot makes that getter throw InvalidCastException.
		/// </summary>
		private FormLine[] mLines = {
    	new FormLine("1", Descr[0],  Decimal.Zero),
    	new FormLine("2", Descr[1],  Decimal.Zero),
    	new FormLine("3", Descr[2],  Decimal.Zero),
    	new FormLine("4", Descr[3],  Decimal.Zero),
    	new FormLine("5", Descr[4],  Decimal.Zero),
    	new FormLine("6", Descr[5],  Decimal.Zero),
    	new FormLine("7", Descr[6],  Decimal.Zero),
    	new FormLine("8", Descr[7],  Decimal.Zero),
    	new FormLine("9", Descr[8],  Decimal.Zero),
    	new FormLine("10", Descr[9],  Decimal.Zero),
    };

		/// <summary>
		/// Passes the form id and the tax year 2021 to CTaxForm.
		/// </summary>
		public AmtExemptWs() : base(FormId, 2021)
		{
		}

		/// <summary>
		/// Returns the backing array itself, so changes made through Lines and through the lineN
		/// properties act on the same values.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }

				/// <summary>
		/// Gets the form name.
		/// </summary>
		/// <value>
		/// The form name.
		/// </value>
		public override string Name { get {return FormName; }
		}

		/// <summary>
		/// Gets the type of the form.
		/// </summary>
		/// <value>
		/// The type of the form.
		/// </value>
		public override string Type {get {return FormType;}}
		public override string Id { get {return FormId;}}
		public string Parent {get {return FormParent;}}
		public string Description {get {return FormDescr;}}
		public string Number {get {return FormNumber;}}
		public string Order { get {return CollationOrder;}}

		//
		// AmtExemptWs Properties
		//
		public decimal line1
		{
			get { return (decimal) mLines[L1].Value; }
			set { mLines[L1].Value = value; }
		}
		public decimal line2
		{
			get { return (decimal) mLines[L2].Value; }
			set { mLines[L2].Value = value; }
		}
		public decimal line3
		{
			get { return (decimal) mLines[L3].Value; }
			set { mLines[L3].Value = value; }
		}
		public decimal line4
		{
			get { return (decimal) mLines[L4].Value; }
			set { mLines[L4].Value = value; }
		}
		public decimal line5
		{
			get { return (decimal) mLines[L5].Value; }
			set { mLines[L5].Value = value; }
		}
		public decimal line6
		{
			get { return (decimal) mLines[L6].Value; }
			set { mLines[L6].Value = value; }
		}
		public decimal line7
		{
			get { return (decimal) mLines[L7].Value; }
			set { mLines[L7].Value = value; }
		}
		public decimal line8
		{
			get { return (decimal) mLines[L8].Value; }
			set { mLines[L8].Value = value; }
		}
		public decimal line9
		{
			get { return (decimal) mLines[L9].Value; }
			set { mLines[L9].Value = value; }
		}
		public decimal line10
		{
			get { return (decimal) mLines[L10].Value; }
			set { mLines[L10].Value = value; }
		}
	}
}

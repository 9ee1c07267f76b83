using west.tax;
using System;

namespace west.tax.state.ca.y2019
{
	/// <summary>
	/// This worksheet computes the minimum-tax exemption that is carried to Schedule P (540). Its
	/// parent form is "540".
	/// </summary>
	[Serializable]
	public class AmtExemptWs : CTaxForm
	{
		public AmtExemptWs() : base("AmtExemptWs",2019){}
		
		public static readonly string FormId = "AmtExemptWs";
		public static readonly string FormType = "worksheet";
		public static readonly string FormName = "Form Exemption Worksheet";
		/// <summary>
		/// The form number is the single letter "P", not a numeric form number.
		/// </summary>
		public static readonly string FormNumber = "P";
		public static readonly string FormDescr = "";
		public static readonly string FormParent = "540";
		public static readonly string CollationOrder = "38";

		/// <summary>
		/// Lines 1 and 3 are fixed amounts that depend on filing status. For a single filer they
		/// are $64,878 and $243,288.
		/// </summary>
		public static readonly ushort L1 = 0;	// Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately
		public static readonly ushort L2 = 1;	// Enter your AMTI from Schedule P (540), Part I, line 21
		public static readonly ushort L3 = 2;	// Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately
		/// <summary>
		/// Lines 4 to 6 phase out the exemption by 25 cents for each dollar of AMTI over line 3.
		/// For example, a single filer with AMTI of $263,288 gets line 4 = $20,000, line 5 = $5,000
		/// and line 6 = $64,878 − $5,000 = $59,878. When line 5 is larger than line 1, line 6 is
		/// floored at 0.
		/// </summary>
		public static readonly ushort L4 = 3;	// Subtract line 3 from line 2. If zero or less, enter -0-
		public static readonly ushort L5 = 4;	// Multiply line 4 by 25% (.25)
		public static readonly ushort L6 = 5;	// Subtract line 5 from line 1. If zero or less, enter -0-...
		/// <summary>
		/// Lines 7 to 10 cap the exemption for certain children at $7,250 plus earned income. For
		/// example, earned income of $3,000 gives line 9 = $10,250, and line 10 is the smaller of
		/// that and line 6.
		/// </summary>
		public static readonly ushort L7 = 6;	// Minimum exemption amount for certain children under age 24...$7,250
		public static readonly ushort L8 = 7;	// Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information
		public static readonly ushort L9 = 8;	// Add line 7 and line 8.
		public static readonly ushort L10 = 9;	// Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22

		/// <summary>
		/// LineCount must match the 10 entries in mLines and Descr. The indices L1 through L10 run
		/// from 0 to 9 in that same order.
		/// </summary>
		public const int LineCount = 10;
		/// <summary>
		/// Every line starts at Decimal.Zero, which matches the decimal accessors below. An entry's
		/// position in this array is its index constant.
		/// </summary>
		FormLine[] mLines = new FormLine[]{
			new FormLine("1",Descr[0],Decimal.Zero),
			new FormLine("2",Descr[1],Decimal.Zero),
			new FormLine("3",Descr[2],Decimal.Zero),
			new FormLine("4",Descr[3],Decimal.Zero),
			new FormLine("5",Descr[4],Decimal.Zero),
			new FormLine("6",Descr[5],Decimal.Zero),
			new FormLine("7",Descr[6],Decimal.Zero),
			new FormLine("8",Descr[7],Decimal.Zero),
			new FormLine("9",Descr[8],Decimal.Zero),
			new FormLine("10",Descr[9],Decimal.Zero),
		};

		/// <summary>
		/// The order here matches the index constants, so Descr[i] describes line i + 1.
		/// </summary>
		public static string[] Descr = new string[]{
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
		/// This returns the live array, so edits made through it are visible through line1 to
		/// line10.
		/// </summary>
		public override FormLine[] Lines { get { return mLines; } }

		public override string Name{
			get{ return FormName; }
		}

		public override string Type{
			get{ return FormType; }
		}

		public override string Id{
			get{ return FormId; }
		}

		public string Parent{
			get{ return FormParent; }
		}

		public string Description{
			get{ return FormDescr; }
		}

		public string Number{
			get{ return FormNumber; }
		}

		public string Order{
			get{ return CollationOrder; }
		}

		public decimal line1{
			get{ return(decimal)mLines[L1].Value; }
			set{ mLines[L1].Value=value; }
		}

		public decimal line2{
			get{ return(decimal)mLines[L2].Value; }
			set{ mLines[L2].Value=value; }
		}

		public decimal line3{
			get{ return(decimal)mLines[L3].Value; }
			set{ mLines[L3].Value=value; }
		}

		public decimal line4{
			get{ return(decimal)mLines[L4].Value; }
			set{ mLines[L4].Value=value; }
		}

		public decimal line5{
			get{ return(decimal)mLines[L5].Value; }
			set{ mLines[L5].Value=value; }
		}

		public decimal line6{
			get{ return(decimal)mLines[L6].Value; }
			set{ mLines[L6].Value=value; }
		}

		public decimal line7{
			get{ return(decimal)mLines[L7].Value; }
			set{ mLines[L7].Value=value; }
		}

		public decimal line8{
			get{ return(decimal)mLines[L8].Value; }
			set{ mLines[L8].Value=value; }
		}

		public decimal line9{
			get{ return(decimal)mLines[L9].Value; }
			set{ mLines[L9].Value=value; }
		}

		public decimal line10{
			get{ return(decimal)mLines[L10].Value; }
			set{ mLines[L10].Value=value; }
		}
	}
}

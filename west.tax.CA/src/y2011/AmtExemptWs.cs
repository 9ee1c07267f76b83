/*
 * Holds the ten amounts of a California exemption worksheet as an array of FormLine entries, each
 * reached through a decimal property and a static index constant. The class does no arithmetic:
 * callers fill line1 to line10, and the Descr texts carry the worksheet's instructions for how the
 * lines relate. Lines hands out the same array the properties use, so writes through either path
 * land in the same storage.
 */
using System;

using west.tax;

namespace west.tax.state.ca.y2011
{
	[Serializable]
	public class AmtExemptWs : west.tax.CTaxForm
	{
		/// <summary>
		/// Must equal the number of entries in mLines and Descr (10 here); adding a line means
		/// updating all three, plus a new index constant and property.
		/// </summary>
		public const int LineCount =10;

		public static readonly string FormId="AmtExemptWs";
		public static readonly string FormName="Exemption Worksheet";
		public static readonly string FormType="form";
		public static readonly string FormDescr="";

		/// <summary>
		/// Passes the form id and tax year 2011 to the CTaxForm base; the literal repeats FormId
		/// and has to be kept equal to it by hand.
		/// </summary>
		public AmtExemptWs()
			: base("AmtExemptWs",2011)
		{
		}

		/// <summary>
		/// Each entry starts at decimal.Zero, which fixes the boxed type the properties unbox; the
		/// label is the printed line number and the description is Descr at the same position.
		/// </summary>
		private FormLine[] mLines=new FormLine[]
		{
			new FormLine("1",Descr[ 0],decimal.Zero),
			new FormLine("2",Descr[ 1],decimal.Zero),
			new FormLine("3",Descr[ 2],decimal.Zero),
			new FormLine("4",Descr[ 3],decimal.Zero),
			new FormLine("5",Descr[ 4],decimal.Zero),
			new FormLine("6",Descr[ 5],decimal.Zero),
			new FormLine("7",Descr[ 6],decimal.Zero),
			new FormLine("8",Descr[ 7],decimal.Zero),
			new FormLine("9",Descr[ 8],decimal.Zero),
			new FormLine("10",Descr[ 9],decimal.Zero)
		};
		public override FormLine[] Lines { get { return mLines; } }
		public override string Name   { get { return FormName; } }
		public override string Type   { get { return FormType; } }
		public override string Id     { get { return FormId; } }
		public static readonly ushort L1=0;
		/// <summary>
		/// The getter unboxes with a decimal cast, so if Value was replaced through Lines with
		/// another type, such as an int, it throws InvalidCastException.
		/// </summary>
		public decimal line1 { get{return (decimal)mLines[L1].Value;} set{mLines[L1].Value=value;} }
		public static readonly ushort L2=1;
		public decimal line2 { get{return (decimal)mLines[L2].Value;} set{mLines[L2].Value=value;} }
		public static readonly ushort L3=2;
		public decimal line3 { get{return (decimal)mLines[L3].Value;} set{mLines[L3].Value=value;} }
		public static readonly ushort L4=3;
		public decimal line4 { get{return (decimal)mLines[L4].Value;} set{mLines[L4].Value=value;} }
		public static readonly ushort L5=4;
		public decimal line5 { get{return (decimal)mLines[L5].Value;} set{mLines[L5].Value=value;} }
		public static readonly ushort L6=5;
		public decimal line6 { get{return (decimal)mLines[L6].Value;} set{mLines[L6].Value=value;} }
		public static readonly ushort L7=6;
		public decimal line7 { get{return (decimal)mLines[L7].Value;} set{mLines[L7].Value=value;} }
		public static readonly ushort L8=7;
		public decimal line8 { get{return (decimal)mLines[L8].Value;} set{mLines[L8].Value=value;} }
		public static readonly ushort L9=8;
		public decimal line9 { get{return (decimal)mLines[L9].Value;} set{mLines[L9].Value=value;} }
		public static readonly ushort L10=9;
		public decimal line10 { get{return (decimal)mLines[L10].Value;} set{mLines[L10].Value=value;} }

		/// <summary>
		/// Entry i describes slot i; the mLines instance initializer can read it because static
		/// fields are initialised before any instance is built.
		/// </summary>
		public static string[] Descr=new string[]
		{
			"Enter $61,256 if single or head of household; $81,673 if married/RDP filing jointly or qualifying widow(er)...",
			"Enter your AMTI from Schedule P (540), Part I, line 21",
			"Enter $229,708 if single or head of household; $306,276 if married/RDP filing jointly or qualifying widow(er)...",
			"Subtract line 3 from line 2. If zero or less, enter -0-",
			"Multiply line 4 by 25% (.25)",
			"Subtract line 5 from line 1. If zero or less, enter -0-...",
			"Minimum exemption amountfor certain children under age 24...$6,800",
			"Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
			"Add line 7 and line 8.",
			"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22"
		};
		#pragma warning restore 0168, 0219, 0414
	}
}

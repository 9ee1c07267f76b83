using System;
using west.tax;
using west.support.state.ca;

namespace west.tax.state.ca.y2009 {
	[Serializable]
	public class AMTIWorksheet : CTaxForm {
		/// <summary>
		/// Matches the entry count of mLines and Descr, which is six.
		/// </summary>
		public const int LineCount=6;

		#region FORM DEFINITION
		public static readonly string FormName = "AMTI";
		public static readonly string FormType = "worksheet";
		public static readonly string FormDescr = "";

		/// <summary>
		/// These are zero-based positions, so form line N sits at index N-1 in both mLines and
		/// Descr.
		/// </summary>
		public static readonly UInt16 L1 = 0;
		public static readonly UInt16 L2 = 1;
		public static readonly UInt16 L3 = 2;
		public static readonly UInt16 L4 = 3;
		public static readonly UInt16 L5 = 4;
		public static readonly UInt16 L6 = 5;
		#endregion

		/// <summary>
		/// Every entry starts as a boxed decimal zero, and its position must agree with the
		/// matching L constant and Descr entry.
		/// </summary>
		private FormLine[] mLines = new FormLine[] {
			new FormLine( "1", Descr[L1], (decimal) 0.00 ) ,  // 1 Enter the amount from Schedule P (540), Part I, line 21
			new FormLine( "2", Descr[L2], (decimal) 0.00 ) ,  // 2 Maximum exemption amount
			new FormLine( "3", Descr[L3], (decimal) 0.00 ) ,  // 3 Subtract line 2 from line 1
			new FormLine( "4", Descr[L4], (decimal) 0.00 ) ,  // 4 Multiply line 3 by 25% (.25)
			new FormLine( "5", Descr[L5], (decimal) 0.00 ) ,  // 5 Enter the smaller of line 4 or $39,407
			new FormLine( "6", Descr[L6], (decimal) 0.00 ) ,  // 6 Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount
		};

		/// <summary>
		/// Static fields are initialized before any instance constructor runs, so the mLines
		/// initializer can read these labels.
		/// </summary>
		public static string[] Descr = new string[] {
			"Enter the amount from Schedule P (540), Part I, line 21",
			"Maximum exemption amount",
			"Subtract line 2 from line 1",
			"Multiply line 3 by 25% (.25)",
			"Enter the smaller of line 4 or $39,407",
			"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
		};


		#region CONSTRUCTOR
		/// <summary>
		/// Fixes the tax year at 2009 for the base form.
		/// </summary>
		public AMTIWorksheet() : base(2009) {
		}
		#endregion

		#region ITAXFORM IMPLEMENTATION
		public override FormLine[] Lines {
			get { return mLines; }
		}
		public override string Name {
			get { return FormName; }
		}
		public override string Type {
			get { return FormType; }
		}
		#endregion

		#region ACCESSORS
		#region WORKSHEET
		/// <summary>
		/// The cast unboxes Value. It throws InvalidCastException if anything other than a decimal
		/// was stored there.
		/// </summary>
		public Decimal line1 { get {
			return (Decimal) mLines[L1].Value;
		} set {
			mLines[L1].Value = value;
		} }
		public Decimal line2 { get {
			return (Decimal) mLines[L2].Value;
		} set {
			mLines[L2].Value = value;
		} }
		public Decimal line3 { get {
			return (Decimal) mLines[L3].Value;
		} set {
			mLines[L3].Value = value;
		} }
		public Decimal line4 { get {
			return (Decimal) mLines[L4].Value;
		} set {
			mLines[L4].Value = value;
		} }
		public Decimal line5 { get {
			return (Decimal) mLines[L5].Value;
		} set {
			mLines[L5].Value = value;
		} }
		public Decimal line6 { get {
			return (Decimal) mLines[L6].Value;
		} set {
			mLines[L6].Value = value;
		} }
		#endregion
		#endregion
	}
}

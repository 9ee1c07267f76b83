/*
 * Defines two 2015 California worksheets as fixed arrays of numbered lines, and a state tax
 * package that creates the 2015 California forms on demand and derives tax totals from them. Each
 * worksheet keeps its line values in a per-instance FormLine array. Static index constants map the
 * typed lineN properties onto that array. The package seeds its form table with one null entry per
 * form name. A typed property fills each entry through getForm on first access and caches the
 * instance in a field. Tax summaries such as IncomeTax, Amt and EffectiveTaxRate read Form 540
 * lines at the time they are called.
 */
using System;
using System.Collections.Generic;

using west.tax;
using west.tax.state;

namespace west.tax.state.ca.y2015 {

	/// <summary>
	/// Eleven-line worksheet whose static metadata identifies it, and whose lineN properties read
	/// and write the matching FormLine in mLines.
	/// </summary>
	[Serializable]
	public class StudentLoanWS: CTaxForm {

	public static readonly string FormId = "StudentLoanWS";
	public static readonly string FormType = "worksheet";
	public static readonly string FormName = "Student Loan Interest Deduction Worksheet";
	public static readonly string FormNumber = "CA";
	public static readonly string FormDescr = "";
	public static readonly string FormParent = "540";
	public static readonly string CollationOrder = "36";
	/// <summary>
	/// Entry k is the text for line k+1; mLines takes its descriptions from here by position.
	/// Static initializers run before any instance exists, so the array is filled before mLines is
	/// built.
	/// </summary>
	public new static string[] Descr = new string[] {
				"Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California",
				"Enter the total interest you paid in 2015 on qualified student loans but not more than $2,500 here",
				"From Form 1040, add line 33 (student loan interest deduction) to line 37 (AGI). Enter the result here",
				"Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)",
				"Subtract line 4 from line 3",
				"Enter the amount shown below for your filing status...",
				"Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5",
				"Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ",
				"Multiply line 2 by line 8",
				"Student loan interest deduction. Subtract line 9 from line 2.",
				"Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C."
								};

	/// <summary>
	/// Matches the length of Descr and mLines, but nothing in the class checks it.
	/// </summary>
	public const int LineCount = 11;

	/// <summary>
	/// Zero-based array indexes: L1 = 0 selects the line labelled "1", and L11 = 10 selects line
	/// "11".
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
	public static readonly ushort L11 = 10;

	/// <summary>
	/// Each worksheet instance gets its own array, and every line starts at value 0.
	/// </summary>
	private FormLine[] mLines = new FormLine[] {
		new FormLine ("1", Descr[0], 0),
		new FormLine ("2", Descr[1], 0),
		new FormLine ("3", Descr[2], 0),
		new FormLine ("4", Descr[3], 0),
		new FormLine ("5", Descr[4], 0),
		new FormLine ("6", Descr[5], 0),
		new FormLine ("7", Descr[6], 0),
		new FormLine ("8", Descr[7], 0),
		new FormLine ("9", Descr[8], 0),
		new FormLine ("10", Descr[9], 0),
		new FormLine ("11", Descr[10], 0)
	};

	/// <summary>
	/// The name passed to the base matches FormId, and the year is fixed at 2015.
	/// </summary>
	public StudentLoanWS() : base("StudentLoanWS", 2015) {

	}

	#region FormProperties
	/// <summary>
	/// Returns the backing array itself rather than a copy. Values written through Lines are
	/// therefore the same ones the lineN properties read.
	/// </summary>
	public override FormLine[] Lines {
			get {
				return mLines;
			}
	}
	public override string Name {
			get {
				return FormName;
			}
	}

	public override string Type
	{
			get
			{
				return FormType;
			}
	}

	public override string Id
	{
			get
			{
				return FormId;
			}
	}

	/// <summary>
	/// Declared without override, so code holding the form as a CTaxForm does not reach this
	/// property; the same applies to Description, Number and Order.
	/// </summary>
	public string Parent
	{
			get
			{
				return FormParent;
			}
	}

	public string Description
	{
			get
			{
				return FormDescr;
			}
	}
	public string Number
	{
			get
			{
				return FormNumber;
			}
	}
	public string Order
	{
			get
			{
				return CollationOrder;
			}
	}
	#endregion //FormProperties

	#region LineProperties
		/// <summary>
		/// The getter casts Value to decimal and the setter stores a decimal. The cast works only
		/// while Value holds something convertible to decimal.
		/// </summary>
		public decimal line1 {
			get {
			return (decimal)mLines[L1].Value;
			}
			set {
				mLines[L1].Value = value;
			}
		}
		public decimal line2 {
			get {
			return (decimal)mLines[L2].Value;
			}
			set {
				mLines[L2].Value = value;
			}
		}
		public decimal line3 {
			get {
			return (decimal)mLines[L3].Value;
			}
			set {
				mLines[L3].Value = value;
			}
		}
		public decimal line4 {
			get {
			return (decimal)mLines[L4].Value;
			}
			set {
				mLines[L4].Value = value;
			}
		}
		public decimal line5 {
			get {
			return (decimal)mLines[L5].Value;
			}
			set {
				mLines[L5].Value = value;
			}
		}
		public decimal line6 {
			get {
			return (decimal)mLines[L6].Value;
			}
			set {
				mLines[L6].Value = value;
			}
		}
		public decimal line7 {
			get {
			return (decimal)mLines[L7].Value;
			}
			set {
				mLines[L7].Value = value;
			}
		}
		public decimal line8 {
			get {
			return (decimal)mLines[L8].Value;
			}
			set {
				mLines[L8].Value = value;
			}
		}
		public decimal line9 {
			get {
			return (decimal)mLines[L9].Value;
			}
			set {
				mLines[L9].Value = value;
			}
		}
		public decimal line10 {
			get {
			return (decimal)mLines[L10].Value;
			}
			set {
				mLines[L10].Value = value;
			}
		}
		public decimal line11 {
			get {
			return (decimal)mLines[L11].Value;
			}
			set {
				mLines[L11].Value = value;
			}
		}
		#endregion //LineProperties

	}
	/// <summary>
	/// Six-line worksheet built on the same pattern as StudentLoanWS, with its own metadata,
	/// descriptions and index constants.
	/// </summary>
	[Serializable]
	public class AmtiWs: CTaxForm {

	public static readonly string FormId = "AmtiWs";
	public static readonly string FormType = "worksheet";
	public static readonly string FormName = "Alternative Minimum Tax Worksheet";
	public static readonly string FormNumber = "P";
	public static readonly string FormDescr = "";
	public static readonly string FormParent = "540";
	public static readonly string CollationOrder = "34";
	/// <summary>
	/// Entry k describes line k+1, and mLines reads these entries by position.
	/// </summary>
	public new static string[] Descr = new string[] {
				"Enter the amount from Schedule P (540), Part I, line 21",
				"Maximum exemption amount",
				"Subtract line 2 from line 1",
				"Multiply line 3 by 25% (.25)",
				"Enter the smaller of line 4 or $43,250",
				"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
								};

	public const int LineCount = 6;

	public static readonly ushort L1 = 0;
	public static readonly ushort L2 = 1;
	public static readonly ushort L3 = 2;
	public static readonly ushort L4 = 3;
	public static readonly ushort L5 = 4;
	public static readonly ushort L6 = 5;

	/// <summary>
	/// Per-instance line storage, with every line starting at 0.
	/// </summary>
	private FormLine[] mLines = new FormLine[] {
		new FormLine ("1", Descr[0], 0),
		new FormLine ("2", Descr[1], 0),
		new FormLine ("3", Descr[2], 0),
		new FormLine ("4", Descr[3], 0),
		new FormLine ("5", Descr[4], 0),
		new FormLine ("6", Descr[5], 0)
	};

	/// <summary>
	/// The base receives the same id as FormId, together with the fixed year 2015.
	/// </summary>
	public AmtiWs() : base("AmtiWs", 2015) {

	}

	#region FormProperties
	public override FormLine[] Lines {
			get {
				return mLines;
			}
	}
	public override string Name {
			get {
				return FormName;
			}
	}

	public override string Type
	{
			get
			{
				return FormType;
			}
	}

	public override string Id
	{
			get
			{
				return FormId;
			}
	}

	public string Parent
	{
			get
			{
				return FormParent;
			}
	}

	public string Description
	{
			get
			{
				return FormDescr;
			}
	}
	public string Number
	{
			get
			{
				return FormNumber;
			}
	}
	public string Order
	{
			get
			{
				return CollationOrder;
			}
	}
	#endregion //FormProperties

	#region LineProperties
		/// <summary>
		/// Reads and writes mLines[L1], and the other lineN properties do the same at their own
		/// index; the getter uses the same decimal cast as the student loan worksheet.
		/// </summary>
		public decimal line1 {
			get {
			return (decimal)mLines[L1].Value;
			}
			set {
				mLines[L1].Value = value;
			}
		}
		public decimal line2 {
			get {
			return (decimal)mLines[L2].Value;
			}
			set {
				mLines[L2].Value = value;
			}
		}
		public decimal line3 {
			get {
			return (decimal)mLines[L3].Value;
			}
			set {
				mLines[L3].Value = value;
			}
		}
		public decimal line4 {
			get {
			return (decimal)mLines[L4].Value;
			}
			set {
				mLines[L4].Value = value;
			}
		}
		public decimal line5 {
			get {
			return (decimal)mLines[L5].Value;
			}
			set {
				mLines[L5].Value = value;
			}
		}
		public decimal line6 {
			get {
			return (decimal)mLines[L6].Value;
			}
			set {
				mLines[L6].Value = value;
			}
		}
		#endregion //LineProperties

	}

	/// <summary>
	/// California package: holds the form table entries, lazily built form instances, filer
	/// choices, and totals computed from Form 540.
	/// </summary>
	[Serializable]
	public class TaxPackage : west.tax.state.StateTaxPackage {
		/// <summary>
		/// Defaults to 0 until a caller sets it; nothing in this class computes it.
		/// </summary>
		protected decimal mStandardDeduction;

		protected decimal mItemizedDeduction = 0.0M;

		protected bool mItemized = false;
		protected bool mQualifiesForJchhCredit = false;
		protected bool mQualifiesForRentCredit = false;

		protected int mPersonalExemptions;
		/// <summary>
		/// Caches for the typed form properties; each stays null until its property is first read.
		/// </summary>
		private Form540ItemDeducWs mF540ItemDeducWs;
		private CaEicInvestmentWorksheet mCaEicInvestmentWs;
		private Form540 mF540;
		private Form3514 mF3514;
		private CaEicWorksheet mCaEicWs;
		private AmtExemptWs mAmtExemptWs;
		private SchedP540 mSchedP540;
		private SchedCa540 mSchedCa540;
		private CaFsAdjWs mCaFsAdjWs;
		private StudentLoanWS mStudentLoanWS;
		private AmtiWs mAmtiWs;

		/// <summary>
		/// Registers every form name with a null value, so getForm can later fill the slot. The
		/// names match FormNames. The CAEITC entry is a lambda that reads F540.line75 only when
		/// invoked. That call creates Form540 if it does not yet exist.
		/// </summary>
		public TaxPackage(int year) : base(Jurisdiction.CA, year, 2015) {
		mForms[Form540.FormName] = null;
		mForms[Form540ItemDeducWs.FormName] = null;
		mForms[SchedCa540.FormName] = null;
		mForms[SchedP540.FormName] = null;
		mForms[CaFsAdjWs.FormName] = null;
		mForms[AmtiWs.FormName] = null;
		mForms[AmtExemptWs.FormName] = null;
		mForms[StudentLoanWS.FormName] = null;
		mForms[Form3514.FormName] = null;
		mForms[CaEicWorksheet.FormName] = null;
		mForms[CaEicInvestmentWorksheet.FormName] = null;
		mFormLineMap = new Dictionary<string, System.Func<decimal>> {
			{ "CAEITC", (() => { return F540.line75; }) }
		};
		}
		/// <summary>
		/// First read calls getForm, which reuses an existing table entry or creates and stores a
		/// new form. Later reads return the cached field, even if the table entry is replaced
		/// afterwards. The other form properties below follow the same pattern.
		/// </summary>
		public Form540ItemDeducWs F540ItemDeducWs {
			get {
			if (mF540ItemDeducWs == null) {
				return mF540ItemDeducWs = getForm<Form540ItemDeducWs> (Form540ItemDeducWs.FormName);
			}
			return mF540ItemDeducWs;
			}
		}
		public CaEicInvestmentWorksheet CaEicInvestmentWs {
			get {
			if (mCaEicInvestmentWs == null) {
				return mCaEicInvestmentWs = getForm<CaEicInvestmentWorksheet> (CaEicInvestmentWorksheet.FormName);
			}
			return mCaEicInvestmentWs;
			}
		}
		public Form540 F540 {
			get {
			if (mF540 == null) {
				return mF540 = getForm<Form540> (Form540.FormName);
			}
			return mF540;
			}
		}
		public Form3514 F3514 {
			get {
			if (mF3514 == null) {
				return mF3514 = getForm<Form3514> (Form3514.FormName);
			}
			return mF3514;
			}
		}
		public CaEicWorksheet CaEicWs {
			get {
			if (mCaEicWs == null) {
				return mCaEicWs = getForm<CaEicWorksheet> (CaEicWorksheet.FormName);
			}
			return mCaEicWs;
			}
		}
		public AmtExemptWs AmtExemptWs {
			get {
			if (mAmtExemptWs == null) {
				return mAmtExemptWs = getForm<AmtExemptWs> (AmtExemptWs.FormName);
			}
			return mAmtExemptWs;
			}
		}
		public SchedP540 SchedP540 {
			get {
			if (mSchedP540 == null) {
				return mSchedP540 = getForm<SchedP540> (SchedP540.FormName);
			}
			return mSchedP540;
			}
		}
		public SchedCa540 SchedCa540 {
			get {
			if (mSchedCa540 == null) {
				return mSchedCa540 = getForm<SchedCa540> (SchedCa540.FormName);
			}
			return mSchedCa540;
			}
		}
		public CaFsAdjWs CaFsAdjWs {
			get {
			if (mCaFsAdjWs == null) {
				return mCaFsAdjWs = getForm<CaFsAdjWs> (CaFsAdjWs.FormName);
			}
			return mCaFsAdjWs;
			}
		}
		public StudentLoanWS StudentLoanWS {
			get {
			if (mStudentLoanWS == null) {
				return mStudentLoanWS = getForm<StudentLoanWS> (StudentLoanWS.FormName);
			}
			return mStudentLoanWS;
			}
		}
		public AmtiWs AmtiWs {
			get {
			if (mAmtiWs == null) {
				return mAmtiWs = getForm<AmtiWs> (AmtiWs.FormName);
			}
			return mAmtiWs;
			}
		}

		public override bool UsingAmt {
			get {
				return Amt > 0m;
			}
		}
		public decimal StandardDeduction {
			get {
				return mStandardDeduction;
			}
			set {
				mStandardDeduction = value;
			}
		}
		public override decimal IncomeTax {
			get {
				return (decimal)Multiplier * this.F540.line64;
			}
		}
		public override decimal IncomeTaxDue {
			get {
				return (decimal)Multiplier * this.F540.line97;
			}
		}
		public decimal ItemizedDeduction {
			get {
				return mItemizedDeduction;
			}
			set {
				mItemizedDeduction = value;
			}
		}
		public decimal Amt {
			get {
				return F540.line61;
			}
		}
		public bool Itemized {
			get {
				return mItemized;
			}
			set {
				mItemized = value;
			}
		}
		public bool QualifiesForJchhCredit {
			get {
				return mQualifiesForJchhCredit;
			}
			set {
				mQualifiesForJchhCredit = value;
			}
		}
		public bool QualifiesForRentCredit {
			get {
				return mQualifiesForRentCredit;
			}
			set {
				mQualifiesForRentCredit = value;
			}
		}
		public int PersonalExemptions {
			get {
				return mPersonalExemptions;
			}
			set {
				mPersonalExemptions = value;
			}
		}

		/// <summary>
		/// Sum of income tax due plus the filer's and spouse's CASDI amounts.
		/// </summary>
		public override decimal TaxLiability {
			get {
				return (this.IncomeTaxDue + this.CasdiOwed + this.SpouseCasdiOwed);
			}
		}
		/// <summary>
		/// Wage taxes here consist only of CASDI for each person.
		/// </summary>
		public override decimal WageTaxes {
			get {
				return (this.PrimaryWageTaxes + this.SpouseWageTaxes);
			}
		}
		public override decimal PrimaryWageTaxes {
			get {
				return (this.CasdiOwed);
			}
		}
		public override decimal SpouseWageTaxes {
			get {
				return (this.SpouseCasdiOwed);
			}
		}
		public override decimal EffectiveTaxRate {
			get {
				if (F540.line17 <= .1M) {
					return .1M;
				}
				return ((this.IncomeTax) / F540.line17);
			}
		}

		/// <summary>
		/// Returns 0 for every credit name, known or not.
		/// </summary>
		public override decimal GetCredit(string creditName) {
			return 0.0M;
		}

		/// <summary>
		/// Writes the base details first, then two extra properties. Math.Round on a decimal rounds
		/// half to even, so 1234.50 becomes 1234 and 1235.50 becomes 1236.
		/// </summary>
		public override void getCustomComputationDetails(LitJson.JsonWriter w) {
			base.getCustomComputationDetails(w);
			w.WriteProperty("incomeTax", Math.Round(IncomeTaxDue));
			w.WriteProperty("casdi", Math.Round(WageTaxes));
		}
		/// <summary>
		/// Builds a new list on each call; its names and order match the entries registered in the
		/// constructor.
		/// </summary>
		public override System.Collections.Generic.List<string> FormNames {
			get {
				return new List<string> {
					Form540.FormName,
					Form540ItemDeducWs.FormName,
					SchedCa540.FormName,
					SchedP540.FormName,
					CaFsAdjWs.FormName,
					AmtiWs.FormName,
					AmtExemptWs.FormName,
					StudentLoanWS.FormName,
					Form3514.FormName,
					CaEicWorksheet.FormName,
					CaEicInvestmentWorksheet.FormName
				};
			}
		}
		/// <summary>
		/// Casts the stored entry to T, and the cast throws InvalidCastException if a different
		/// form type is stored under that name. A null entry is replaced by a new T and written
		/// back, so later calls for the same name return that same instance.
		/// </summary>
		private T getForm<T>(string name) where T: CTaxForm, new() {
			T result = (T) mForms[name];
			if (result == null) {
				mForms[name] = result = new T();
			}
			return result;
		}

}
}

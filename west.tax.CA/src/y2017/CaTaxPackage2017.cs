/*
 * Models a 2017 California state return as a set of tax forms, and defines two of those forms: a
 * student loan interest worksheet and an alternative minimum tax income worksheet. Each worksheet
 * keeps its lines in a per-instance FormLine array, reached through zero-based index constants and
 * typed decimal properties; neither worksheet does any arithmetic. The package registers every
 * form name with a null placeholder, creates each form only when its property is first read, and
 * then keeps that instance in a private field. Summary figures such as income tax, AMT, earned
 * income credit and effective rate are read straight from Form540 lines, so those lines must
 * already hold values when the figures are read.
 */
using System;
using System.Collections.Generic;
using west.util;
using LitJson;

namespace west.tax.state.ca.y2017
{

	/// <summary>
	/// Holds the eleven lines of the student loan interest worksheet along with static metadata;
	/// the formulas live only in the Descr text and must be applied by whoever sets the lines.
	/// </summary>
	[Serializable()]
	public class StudentLoanWS : west.tax.CTaxForm
	{
		/// <summary>
		/// Sizes mLines and must equal the number of Descr entries and L constants, so the last
		/// valid index is L11 = 10.
		/// </summary>
		public const int LineCount = 11;

   public static readonly string FormId = "StudentLoanWS";
public static readonly string FormType = "worksheet";
public static readonly string FormName = "Student Loan Interest Deduction Worksheet";
public static readonly string FormNumber = "CA";
public static readonly string FormDescr = "";
public static readonly string FormParent = "540";
public static readonly string CollationOrder = "39";
/// <summary>
/// Zero-based indices into mLines, so worksheet line n is stored at n - 1; for example, L8 = 7
/// holds the decimal ratio line.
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
/// Each entry is read when an instance builds its mLines, in line order. Because the array is
/// static and writable, a changed entry affects only the forms constructed afterwards.
/// </summary>
public static string[] Descr = {
    "Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California",
    "Enter the total interest you paid in 2017 on qualified student loans but not more than $2,500 here",
    "Add federal Schedule 1 (Form 1040 or 1040-SR), line 20 (student loan interest deduction) to federal Form 1040 or 1040-SR, line 8b (AGI). Enter the result here",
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
		/// Each instance gets its own array; the labels are the printed line numbers "1" to "11",
		/// and every value starts at 0M.
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount]
		{
		 new FormLine("1", Descr[0], 0M),
		 new FormLine("2", Descr[1], 0M),
		 new FormLine("3", Descr[2], 0M),
		 new FormLine("4", Descr[3], 0M),
		 new FormLine("5", Descr[4], 0M),
		 new FormLine("6", Descr[5], 0M),
		 new FormLine("7", Descr[6], 0M),
		 new FormLine("8", Descr[7], 0M),
		 new FormLine("9", Descr[8], 0M),
		 new FormLine("10", Descr[9], 0M),
		 new FormLine("11", Descr[10], 0M)
		};

			
		/// <summary>
		/// Passes the form id and the fixed tax year 2017 to the base form.
		/// </summary>
		public StudentLoanWS() : base(FormId, (short)2017) 
		{
		}
		
		/// <summary>
		/// Returns the live array rather than a copy, so writing to an element's Value changes this
		/// worksheet.
		/// </summary>
		public override FormLine[] Lines
		{
			get { return mLines; }
		}
		
		public override string Name
		{
			get { return StudentLoanWS.FormName; }
		}

		public override string Type
		{
			get { return StudentLoanWS.FormType; }
		}

		public override string Id
		{
			get { return StudentLoanWS.FormId; }
		}

		public string Parent
		{
			get { return StudentLoanWS.FormParent; }
		}

		public string Description
		{
			get { return StudentLoanWS.FormDescr; }
		}

		public string Number
		{
			get { return StudentLoanWS.FormNumber; }
		}
		
		public string Order
		{
			get { return StudentLoanWS.CollationOrder; }
		}

        public decimal line1
        {
            set { this.mLines[(int)L1].Value = value; }
            get { return (decimal)this.mLines[(int)L1].Value; }
        }
        public decimal line2
        {
            set { this.mLines[(int)L2].Value = value; }
            get { return (decimal)this.mLines[(int)L2].Value; }
        }
        public decimal line3
        {
            set { this.mLines[(int)L3].Value = value; }
            get { return (decimal)this.mLines[(int)L3].Value; }
        }
        public decimal line4
        {
            set { this.mLines[(int)L4].Value = value; }
            get { return (decimal)this.mLines[(int)L4].Value; }
        }
        public decimal line5
        {
            set { this.mLines[(int)L5].Value = value; }
            get { return (decimal)this.mLines[(int)L5].Value; }
        }
        public decimal line6
        {
            set { this.mLines[(int)L6].Value = value; }
            get { return (decimal)this.mLines[(int)L6].Value; }
        }
        public decimal line7
        {
            set { this.mLines[(int)L7].Value = value; }
            get { return (decimal)this.mLines[(int)L7].Value; }
        }
        public decimal line8
        {
            set { this.mLines[(int)L8].Value = value; }
            get { return (decimal)this.mLines[(int)L8].Value; }
        }
        public decimal line9
        {
            set { this.mLines[(int)L9].Value = value; }
            get { return (decimal)this.mLines[(int)L9].Value; }
        }
        public decimal line10
        {
            set { this.mLines[(int)L10].Value = value; }
            get { return (decimal)this.mLines[(int)L10].Value; }
        }
        public decimal line11
        {
            set { this.mLines[(int)L11].Value = value; }
            get { return (decimal)this.mLines[(int)L11].Value; }
        }

	}

	/// <summary>
	/// Holds the six lines of the alternative minimum tax income worksheet, using the same layout
	/// as StudentLoanWS: a FormLine array, zero-based constants and decimal accessors.
	/// </summary>
	[Serializable()]
	public class AmtiWs : west.tax.CTaxForm
	{
		/// <summary>
		/// Must match the six Descr entries and the constants L1 = 0 through L6 = 5.
		/// </summary>
		public const int LineCount = 6;

   public static readonly string FormId = "AmtiWs";
public static readonly string FormType = "worksheet";
public static readonly string FormName = "Alternative Minimum Tax Worksheet";
public static readonly string FormNumber = "P";
public static readonly string FormDescr = "";
public static readonly string FormParent = "540";
public static readonly string CollationOrder = "37";
public static readonly ushort L1 = 0;
public static readonly ushort L2 = 1;
public static readonly ushort L3 = 2;
public static readonly ushort L4 = 3;
public static readonly ushort L5 = 4;
public static readonly ushort L6 = 5;
/// <summary>
/// Per this text, line1 = 200,000 and line2 = 100,000 give line3 = 100,000, line4 = 25,000, line5 =
/// min(25,000, 43,250) = 25,000 and line6 = 225,000. The caller must store each step.
/// </summary>
public static string[] Descr = {
    "Enter the amount from Schedule P (540), Part I, line 21",
    "Maximum exemption amount",
    "Subtract line 2 from line 1",
    "Multiply line 3 by 25% (.25)",
    "Enter the smaller of line 4 or $43,250",
    "Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
    };
								
		/// <summary>
		/// Every line starts at 0M; labels are the printed numbers "1" to "6".
		/// </summary>
		private FormLine[] mLines = new FormLine[LineCount]
		{
		 new FormLine("1", Descr[0], 0M),
		 new FormLine("2", Descr[1], 0M),
		 new FormLine("3", Descr[2], 0M),
		 new FormLine("4", Descr[3], 0M),
		 new FormLine("5", Descr[4], 0M),
		 new FormLine("6", Descr[5], 0M)
		};

			
		/// <summary>
		/// Registers this worksheet under its FormId for the fixed year 2017.
		/// </summary>
		public AmtiWs() : base(FormId, (short)2017) 
		{
		}
		
		public override FormLine[] Lines
		{
			get { return mLines; }
		}
		
		public override string Name
		{
			get { return AmtiWs.FormName; }
		}

		public override string Type
		{
			get { return AmtiWs.FormType; }
		}

		public override string Id
		{
			get { return AmtiWs.FormId; }
		}

		public string Parent
		{
			get { return AmtiWs.FormParent; }
		}

		public string Description
		{
			get { return AmtiWs.FormDescr; }
		}

		public string Number
		{
			get { return AmtiWs.FormNumber; }
		}
		
		public string Order
		{
			get { return AmtiWs.CollationOrder; }
		}

        /// <summary>
        /// Plain reads and writes of the FormLine values; setting line1 does not update any later
        /// line.
        /// </summary>
        public decimal line1
        {
            set { this.mLines[(int)L1].Value = value; }
            get { return (decimal)this.mLines[(int)L1].Value; }
        }
        public decimal line2
        {
            set { this.mLines[(int)L2].Value = value; }
            get { return (decimal)this.mLines[(int)L2].Value; }
        }
        public decimal line3
        {
            set { this.mLines[(int)L3].Value = value; }
            get { return (decimal)this.mLines[(int)L3].Value; }
        }
        public decimal line4
        {
            set { this.mLines[(int)L4].Value = value; }
            get { return (decimal)this.mLines[(int)L4].Value; }
        }
        public decimal line5
        {
            set { this.mLines[(int)L5].Value = value; }
            get { return (decimal)this.mLines[(int)L5].Value; }
        }
        public decimal line6
        {
            set { this.mLines[(int)L6].Value = value; }
            get { return (decimal)this.mLines[(int)L6].Value; }
        }

	}

    /// <summary>
    /// Ties the California forms together for one return; all of its computed properties read
    /// Form540 lines or base-class values.
    /// </summary>
    [Serializable()]
    public class CaTaxPackage2017 : StateTaxPackage
    {

        /// <summary>
        /// These six fields only store whatever is set through their properties; no calculation in
        /// this class reads them.
        /// </summary>
        protected decimal mStandardDeduction = 0M;
        protected decimal mItemizedDeduction = 0M;
        protected bool mItemized = false;
        protected bool mQualifiesForJchhCredit = false;
        protected bool mQualifiesForRentCredit = false;
        protected int mPersonalExemptions = 0;
        
        /// <summary>
        /// The caller's year goes to the base, together with CA and the fixed 2017. Each form key
        /// is registered with null, so getForm finds an entry and creates the form only on demand.
        /// </summary>
        public CaTaxPackage2017(int year) : base(Jurisdiction.CA, year, 2017)
        {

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
            mForms[CaEicBusinessWorksheet.FormName] = null;
            mFormLineMap = new Dictionary<string, System.Func<decimal>>()
            {
		 {"CAEITC", () => F540.line75}
            };
        }
        #region forms
        /// <summary>
        /// Each form property follows one pattern: the private field caches the instance returned
        /// by getForm on first read, and later reads return that same object even if the mForms
        /// entry is replaced afterwards.
        /// </summary>
        private AmtiWs mAmtiWs = null;
        public AmtiWs AmtiWs
        {
            get
            {
                return mAmtiWs ?? (mAmtiWs = this.getForm<AmtiWs>(AmtiWs.FormName));
            }
        }
        private CaEicInvestmentWorksheet mCaEicInvestmentWs = null;
        public CaEicInvestmentWorksheet CaEicInvestmentWs
        {
            get
            {
                return mCaEicInvestmentWs ?? (mCaEicInvestmentWs = this.getForm<CaEicInvestmentWorksheet>(CaEicInvestmentWorksheet.FormName));
            }
        }
        /// <summary>
        /// Form540 is the source for IncomeTax, IncomeTaxDue, Amt, EffectiveTaxRate,
        /// EarnedIncomeCredit and the CAEITC map entry, so reading any of them creates this form.
        /// </summary>
        private Form540 mF540 = null;
        public Form540 F540
        {
            get
            {
                return mF540 ?? (mF540 = this.getForm<Form540>(Form540.FormName));
            }
        }
        private Form3514 mF3514 = null;
        public Form3514 F3514
        {
            get
            {
                return mF3514 ?? (mF3514 = this.getForm<Form3514>(Form3514.FormName));
            }
        }
        private CaEicWorksheet mCaEicWs = null;
        public CaEicWorksheet CaEicWs
        {
            get
            {
                return mCaEicWs ?? (mCaEicWs = this.getForm<CaEicWorksheet>(CaEicWorksheet.FormName));
            }
        }
        private AmtExemptWs mAmtExemptWs = null;
        public AmtExemptWs AmtExemptWs
        {
            get
            {
                return mAmtExemptWs ?? (mAmtExemptWs = this.getForm<AmtExemptWs>(AmtExemptWs.FormName));
            }
        }
        private Form540ItemDeducWs mF540ItemDeducWs = null;
        public Form540ItemDeducWs F540ItemDeducWs
        {
            get
            {
                return mF540ItemDeducWs ?? (mF540ItemDeducWs = this.getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName));
            }
        }
        private SchedCa540 mSchedCa540 = null;
        public SchedCa540 SchedCa540
        {
            get
            {
                return mSchedCa540 ?? (mSchedCa540 = this.getForm<SchedCa540>(SchedCa540.FormName));
            }
        }
        private CaFsAdjWs mCaFsAdjWs = null;
        public CaFsAdjWs CaFsAdjWs
        {
            get
            {
                return mCaFsAdjWs ?? (mCaFsAdjWs = this.getForm<CaFsAdjWs>(CaFsAdjWs.FormName));
            }
        }
        private StudentLoanWS mStudentLoanWS = null;
        public StudentLoanWS StudentLoanWS
        {
            get
            {
                return mStudentLoanWS ?? (mStudentLoanWS = this.getForm<StudentLoanWS>(StudentLoanWS.FormName));
            }
        }
        private SchedP540 mSchedP540 = null;
        public SchedP540 SchedP540
        {
            get
            {
                return mSchedP540 ?? (mSchedP540 = this.getForm<SchedP540>(SchedP540.FormName));
            }
        }
        private CaEicBusinessWorksheet mCaEicBusinessWs = null;
        public CaEicBusinessWorksheet CaEicBusinessWs
        {
            get
            {
                return mCaEicBusinessWs ?? (mCaEicBusinessWs = this.getForm<CaEicBusinessWorksheet>(CaEicBusinessWorksheet.FormName));
            }
        }
        #endregion

        public override bool UsingAmt
        {
            get { return Amt > 0; }
        }
        public decimal StandardDeduction
        {
            get { return mStandardDeduction; }
            set { this.mStandardDeduction = value; }
        }
        public override decimal IncomeTax
        {
            get { return (decimal)Multiplier * F540.line64; }
        }
        public override decimal IncomeTaxDue
        {
            get { return (decimal)Multiplier * F540.line97; }
        }
        public decimal ItemizedDeduction
        {
            get { return mItemizedDeduction; }
            set { this.mItemizedDeduction = value; }
        }
        public decimal Amt
        {
            get { return F540.line61; }
        }
        public bool Itemized
        {
            get { return mItemized; }
            set { this.mItemized = value; }
        }
        public bool QualifiesForJchhCredit
        {
            get { return mQualifiesForJchhCredit; }
            set { this.mQualifiesForJchhCredit = value; }
        }
        public bool QualifiesForRentCredit
        {
            get { return mQualifiesForRentCredit; }
            set { this.mQualifiesForRentCredit = value; }
        }
        public int PersonalExemptions
        {
            get { return mPersonalExemptions; }
            set { this.mPersonalExemptions = value; }
        }
        /// <summary>
        /// Adds the scaled tax due to both CASDI amounts, so a return with 1,000 due and 300 plus
        /// 200 of CASDI gives 1,500.
        /// </summary>
        public override decimal TaxLiability
        {
            get { return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed; }
        }
        /// <summary>
        /// Both wage tax parts come only from CASDI amounts supplied by the base class.
        /// </summary>
        public override decimal WageTaxes
        {
            get { return PrimaryWageTaxes + SpouseWageTaxes; }
        }
        public override decimal PrimaryWageTaxes
        {
            get { return CasdiOwed; }
        }
        public override decimal SpouseWageTaxes
        {
            get { return SpouseCasdiOwed; }
        }
        public override decimal EffectiveTaxRate
        {
            get { return F540.line17 > 0.1M ? IncomeTax / F540.line17 : 0.1M; }
        }
        public virtual decimal EarnedIncomeCredit
        {
            get { return F540.line75; }
        }
        /// <summary>
        /// Credits are not resolved by name in this class, so every name yields 0; the earned
        /// income credit is read through EarnedIncomeCredit or the CAEITC entry instead.
        /// </summary>
        public override decimal GetCredit(string creditName)
        {
            return 0;
        }
		/// <summary>
		/// The base properties are written first, then this class adds two rounded figures; decimal
		/// Math.Round defaults to rounding halves to even, so 1,234.5 becomes 1,234.
		/// </summary>
		public override void getCustomComputationDetails(JsonWriter w)
		{
			base.getCustomComputationDetails(w);
			w.WriteProperty("incomeTax", System.Math.Round(IncomeTaxDue));
			// The "casdi" property carries WageTaxes, the sum of the primary and spouse CASDI
			// amounts.
			w.WriteProperty("casdi", System.Math.Round(WageTaxes));
		}
		
		/// <summary>
		/// Builds a new list on each call, in the same order the constructor registers the forms,
		/// so callers may change it without affecting the package.
		/// </summary>
		public override List<string> FormNames
        {
            get
            {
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
CaEicInvestmentWorksheet.FormName,
CaEicBusinessWorksheet.FormName
                 };
            }
        }

        /// <summary>
        /// Casts the stored entry to T; an entry of another form type throws InvalidCastException.
        /// A null entry is replaced by a new T built with its parameterless constructor, and that
        /// instance is stored back so later calls return it.
        /// </summary>
        private T getForm<T>(string name) where T : west.tax.CTaxForm, new()
        {
            T result = (T)mForms[name];
            if (result == null) mForms[name] = result = new T();
            return result;
        }


}

}

using System;
using System.Collections.Generic;
using LitJson;
using west.tax.state.ca.y2013;
using west.tax.state;



namespace west.tax.state.ca.y2013 {
    [Serializable]
    public class TaxPackage : StateTaxPackage {
        /// <summary>
        /// The deduction amounts, flags and exemption count are only stored here and exposed
        /// through plain properties; nothing in this class computes them.
        /// </summary>
        protected decimal mStandardDeduction = 0.0M;
        protected decimal mItemizedDeduction = 0.0M;
        protected bool mItemized;
        protected bool mQualifiesForJchhCredit;
        protected bool mQualifiesForRentCredit;
        protected int mPersonalExemptions;

        /// <summary>
        /// Setting each key to null gives getForm an entry to find and fill lazily; the names match
        /// FormNames in the same order.
        /// </summary>
        public TaxPackage(int year) : base(Jurisdiction.CA, year, 2013) {
            mForms[Form540.FormName] = null;
            mForms[Form540ItemDeducWs.FormName] = null;
            mForms[CaFsAdjWs.FormName] = null;
            mForms[SchedP540.FormName] = null;
            mForms[AmtiWs.FormName] = null;
            mForms[AmtExemptWs.FormName] = null;
            mForms[SchedCa540.FormName] = null;
            mForms[StudentLoanWS.FormName] = null;
        }

        private Form540ItemDeducWs mF540ItemDeducWs = null;
        /// <summary>
        /// After the first read, the cached field is returned without consulting mForms again; the
        /// other form properties below follow the same pattern.
        /// </summary>
        public Form540ItemDeducWs F540ItemDeducWs { get {
            if (null == mF540ItemDeducWs) {
                return mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName);
            }
            return mF540ItemDeducWs;
        } }
        private Form540 mF540 = null;
        public Form540 F540 { get {
            if (null == mF540) {
                return mF540 = getForm<Form540>(Form540.FormName);
            }
            return mF540;
        } }
        private AmtExemptWs mAmtExemptWs = null;
        public AmtExemptWs AmtExemptWs { get {
            if (null == mAmtExemptWs) {
                return mAmtExemptWs = getForm<AmtExemptWs>(AmtExemptWs.FormName);
            }
            return mAmtExemptWs;
        } }
        private SchedP540 mSchedP540 = null;
        public SchedP540 SchedP540 { get {
            if (null == mSchedP540) {
                return mSchedP540 = getForm<SchedP540>(SchedP540.FormName);
            }
            return mSchedP540;
        } }
        private SchedCa540 mSchedCa540 = null;
        public SchedCa540 SchedCa540 { get {
            if (null == mSchedCa540) {
                return mSchedCa540 = getForm<SchedCa540>(SchedCa540.FormName);
            }
            return mSchedCa540;
        } }
        private CaFsAdjWs mCaFsAdjWs = null;
        public CaFsAdjWs CaFsAdjWs { get {
            if (null == mCaFsAdjWs) {
                return mCaFsAdjWs = getForm<CaFsAdjWs>(CaFsAdjWs.FormName);
            }
            return mCaFsAdjWs;
        } }
        private StudentLoanWS mStudentLoanWS = null;
        public StudentLoanWS StudentLoanWS { get {
            if (null == mStudentLoanWS) {
                return mStudentLoanWS = getForm<StudentLoanWS>(StudentLoanWS.FormName);
            }
            return mStudentLoanWS;
        } }
        private AmtiWs mAmtiWs = null;
        public AmtiWs AmtiWs { get {
            if (null == mAmtiWs) {
                return mAmtiWs = getForm<AmtiWs>(AmtiWs.FormName);
            }
            return mAmtiWs;
        } }

        public override bool UsingAmt { get { return Amt > 0.0M; } }

        public decimal StandardDeduction { get { return mStandardDeduction; } set { mStandardDeduction = value; } }

        /// <summary>
        /// Both income tax figures scale a Form 540 line by the inherited Multiplier.
        /// </summary>
        public override decimal IncomeTax { get { return (decimal)this.Multiplier * F540.line64; } }

        public override decimal IncomeTaxDue { get { return (decimal)this.Multiplier * F540.line94; } }

        public decimal ItemizedDeduction { get { return mItemizedDeduction; } set { mItemizedDeduction = value; } }

        public decimal Amt { get { return F540.line61; } }

        public bool Itemized { get { return mItemized; } set { mItemized = value; } }

        public bool QualifiesForJchhCredit { get { return mQualifiesForJchhCredit; } set { mQualifiesForJchhCredit = value; } }

        public bool QualifiesForRentCredit { get { return mQualifiesForRentCredit; } set { mQualifiesForRentCredit = value; } }

        public int PersonalExemptions { get { return mPersonalExemptions; } set { mPersonalExemptions = value; } }

        /*
         * Total tax liability: income tax due plus the primary and spouse CASDI owed
         */
        public override decimal TaxLiability { get { return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed; } }

        /// <summary>
        /// Adds the primary and spouse CASDI amounts, the same two terms TaxLiability adds to
        /// income tax due.
        /// </summary>
        public override decimal WageTaxes { get {
                return PrimaryWageTaxes + SpouseWageTaxes;
            } }

        public override decimal PrimaryWageTaxes { get { return CasdiOwed; } }
        public override decimal SpouseWageTaxes { get { return SpouseCasdiOwed; } }

        /*
         *  Effective Tax Rate
         */
        public override decimal EffectiveTaxRate { get { return (F540.line17 > 0.0M) ? F540.line64 / F540.line17 : 0.0M; } }

        public override decimal GetCredit(string creditName) {
            return 0;
        }

        /// <summary>
        /// Math.Round on a decimal rounds midpoints to the nearest even whole number, so 1,234.50
        /// is written as 1,234 and 1,235.50 as 1,236.
        /// </summary>
        public override void getCustomComputationDetails(JsonWriter w) {
            base.getCustomComputationDetails(w);
            w.WriteProperty("incomeTax", Math.Round(IncomeTaxDue));
            w.WriteProperty("casdi", Math.Round(WageTaxes));
        }

        /// <summary>
        /// A new list is built on every call, in the same order in which the constructor registers
        /// the forms.
        /// </summary>
        public override List<String> FormNames { get {
                return new List<string>() {
                    Form540.FormName
					,Form540ItemDeducWs.FormName
					,CaFsAdjWs.FormName
					,SchedP540.FormName
					,AmtiWs.FormName
					,AmtExemptWs.FormName
					,SchedCa540.FormName
					,StudentLoanWS.FormName
                };
            } }

        /// <summary>
        /// Returns the form stored under name, creating and storing a new T when the entry is null.
        /// The cast requires any stored form to be a T; otherwise it throws an
        /// InvalidCastException.
        /// </summary>
        private T getForm<T>(string name) where T : CTaxForm, new() {
            T form = (T)mForms[name];
            if (null == form) {
                mForms[name] = form = new T();
            }
            return form;
        }
    }
}

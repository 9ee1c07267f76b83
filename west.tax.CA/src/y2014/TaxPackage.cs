using System;
using System.Collections.Generic;
using LitJson;

namespace west.tax.state.ca.y2014
{
    [Serializable]
    public class TaxPackage : state.StateTaxPackage
    {
        /// <summary>
        /// Plain stored values that nothing in this class computes, so they hold only what callers
        /// set, or false and 0 by default.
        /// </summary>
        protected Decimal mStandardDeduction;
        protected Decimal mItemizedDeduction;
        protected Boolean mItemized;
        protected Boolean mQualifiesForJchhCredit;
        protected Boolean mQualifiesForRentCredit;
        protected int mPersonalExemptions;

        /// <summary>
        /// Caches filled on first property access; each one refers to the same object stored in
        /// mForms under that form's name.
        /// </summary>
        private Form540ItemDeducWs mF540ItemDeducWs;
        private Form540 mF540;
        private AmtExemptWs mAmtExemptWs;
		private SchedP540 mSchedP540;
        private SchedCa540 mSchedCa540;
        private CaFsAdjWs mCaFsAdjWs;
        private StudentLoanWS mStudentLoanWS;
        private AmtiWs mAmtiWs;

        public TaxPackage(int year)
            : base(Jurisdiction.CA, year, 2014)
        {
            // Seeds each key with null so that getForm finds the name and treats null as not yet
            // built. These names must match the ones in FormNames and in the properties.
            mForms[Form540.FormName] = null;
            mForms[Form540ItemDeducWs.FormName] = null;

            mForms[SchedCa540.FormName] = null;
            mForms[SchedP540.FormName] = null;
            mForms[CaFsAdjWs.FormName] = null;
            mForms[AmtiWs.FormName] = null;
            mForms[AmtExemptWs.FormName] = null;
            mForms[StudentLoanWS.FormName] = null;
        }

        public Form540ItemDeducWs F540ItemDeducWs
        {
            get
            {
                // The ?? assigns the cache only while it is null, so the first read calls getForm
                // and later reads skip the map lookup.
                return mF540ItemDeducWs ?? (mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName));
            }
        }

        public Form540 F540
        {
            get
            {
                return mF540 ?? (mF540 = getForm<Form540>(Form540.FormName));
            }
        }

        public AmtExemptWs AmtExemptWs
        {
            get
            {
                return mAmtExemptWs ?? (mAmtExemptWs = getForm<AmtExemptWs>(AmtExemptWs.FormName));
            }
        }

        public SchedP540 SchedP540
        {
            get
            {
                return mSchedP540 ?? (mSchedP540 = getForm<SchedP540>(SchedP540.FormName));
            }
        }

        public SchedCa540 SchedCa540
        {
            get
            {
                return mSchedCa540 ?? (mSchedCa540 = getForm<SchedCa540>(SchedCa540.FormName));
            }
        }

        public CaFsAdjWs CaFsAdjWs
        {
            get
            {
                return mCaFsAdjWs ?? (mCaFsAdjWs = getForm<CaFsAdjWs>(CaFsAdjWs.FormName));
            }
        }

        public StudentLoanWS StudentLoanWS
        {
            get
            {
                return mStudentLoanWS ?? (mStudentLoanWS = getForm<StudentLoanWS>(StudentLoanWS.FormName));
            }
        }

        public AmtiWs AmtiWs
        {
            get
            {
                return mAmtiWs ?? (mAmtiWs = getForm<AmtiWs>(AmtiWs.FormName));
            }
        }

        public override Boolean UsingAmt
        {
            get
            {
                return Amt > 0m;
            }
        }

        public Decimal StandardDeduction
        {
            get { return mStandardDeduction; }
            set { mStandardDeduction = value; }
        }

        public override Decimal IncomeTax
        {
            get { return (Decimal)(Multiplier) * F540.line64; }
        }

        public override Decimal IncomeTaxDue
        {
            get { return (Decimal)(Multiplier) * F540.line94; }
        }

        public Decimal ItemizedDeduction
        {
            get { return mItemizedDeduction; }
            set { mItemizedDeduction = value; }
        }

        public Decimal Amt
        {
            get { return F540.line61; }
        }

        public Boolean Itemized
        {
            get { return mItemized; }
            set { mItemized = value; }
        }

        public Boolean QualifiesForJchhCredit
        {
            get { return mQualifiesForJchhCredit; }
            set { mQualifiesForJchhCredit = value; }
        }

        public Boolean QualifiesForRentCredit
        {
            get { return mQualifiesForRentCredit; }
            set { mQualifiesForRentCredit = value; }
        }

        public int PersonalExemptions
        {
            get { return mPersonalExemptions; }
            set { mPersonalExemptions = value; }
        }

        public override Decimal TaxLiability
        {
            // WageTaxes adds these same two CASDI amounts, so this always equals IncomeTaxDue plus
            // WageTaxes.
            get { return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed; }
        }

        public override Decimal WageTaxes
        {
            get { return PrimaryWageTaxes + SpouseWageTaxes; }
        }

        public override Decimal PrimaryWageTaxes
        {
            get { return CasdiOwed; }
        }

        public override Decimal SpouseWageTaxes
        {
            get { return SpouseCasdiOwed; }
        }

        public override Decimal EffectiveTaxRate
        {
            get { return F540.line17 > 0.0m ? IncomeTax / F540.line17 : 0.0m; }
        }

        public override Decimal GetCredit(String creditName)
        {
            // Returns 0 for every credit name, including null.
            return 0.0m;
        }

        public override void getCustomComputationDetails(JsonWriter w)
        {
            // Writes the base properties first, then the two amounts. Math.Round on a decimal
            // rounds halves to even, so 1234.5 is written as 1234 and 1235.5 as 1236.
            base.getCustomComputationDetails(w);
            w.WriteProperty("incomeTax", Math.Round(IncomeTaxDue)); 
            w.WriteProperty("casdi", Math.Round(WageTaxes));
        }

        public override List<string> FormNames
        {
            get
            {
                // Builds a new list on every read, in the same order the constructor registers the
                // forms, so changes a caller makes to it do not affect the package.
                return new List<string>() 
                { 
                    Form540.FormName,
                    Form540ItemDeducWs.FormName,
                    SchedCa540.FormName,
                    SchedP540.FormName,
                    CaFsAdjWs.FormName,
                    AmtiWs.FormName,
                    AmtExemptWs.FormName,
                    StudentLoanWS.FormName
				};
            }
        }

        private T getForm<T>(String name) where T : CTaxForm, new()
        {
            // The cast throws InvalidCastException if the entry holds a different form type. A
            // null entry is replaced by a new T, which is stored back under the same name so later
            // lookups return it.
            T form = (T)mForms[name];

            if (form == null)
            {
                mForms[name] = form = new T();
            }

            return form;
        }
    }
}

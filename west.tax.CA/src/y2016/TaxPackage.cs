/*
 * Gathers the California forms and worksheets of one return and derives the summary figures the
 * base package reports from Form 540 lines. The constructor registers each form's name in mForms
 * with a null value. Typed accessors such as F540 call getForm on first use, which builds the form
 * and stores it both in mForms and in a private cache field. Tax, liability, AMT use and effective
 * rate are all read live from F540 lines. The CAEITC entry in mFormLineMap reads F540 the same
 * way, through a deferred lambda.
 */
using LitJson;
using west.tax;
using west.tax.state;
using west.util;
using System;
using System.Collections.Generic;

namespace west.tax.state.ca.y2016
{
    [Serializable]
    public class TaxPackage : StateTaxPackage
    {
        /// <summary>
        /// Plain stored values exposed through the setters below; nothing in this class computes
        /// them, so callers must set them.
        /// </summary>
        protected decimal mStandardDeduction;
        protected decimal mItemizedDeduction;
        protected bool mItemized;
        protected bool mQualifiesForJchhCredit;
        protected bool mQualifiesForRentCredit;
        protected int mPersonalExemptions;

        /// <summary>
        /// Passes Jurisdiction.CA to the base together with both the requested year and 2016.
        /// </summary>
        public TaxPackage(int year) : base(Jurisdiction.CA, year, 2016)
        {
            // Null entries list the forms under their names without building them; getForm treats
            // a null value as not yet created and fills it in.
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

            // The lambda reads F540.line75 only when invoked, so looking up CAEITC builds Form 540
            // at that moment if it does not exist yet.
            mFormLineMap = new Dictionary<string, System.Func<decimal>>
            {
                { "CAEITC", () => F540.line75 }
            };
        }

        private Form540ItemDeducWs mF540ItemDeducWs = null;
        public Form540ItemDeducWs F540ItemDeducWs
        {
            get
            {
                // Once cached, the field is returned without consulting mForms again; every
                // accessor below follows the same pattern.
                if (mF540ItemDeducWs != null) return mF540ItemDeducWs;
                return mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName);
            }
        }
        private CaEicInvestmentWorksheet mCaEicInvestmentWs = null;
        public CaEicInvestmentWorksheet CaEicInvestmentWs
        {
            get
            {
                if (mCaEicInvestmentWs != null) return mCaEicInvestmentWs;
                return mCaEicInvestmentWs = getForm<CaEicInvestmentWorksheet>(CaEicInvestmentWorksheet.FormName);
            }
        }
        private Form540 mF540 = null;
        public Form540 F540
        {
            get
            {
                if (mF540 != null) return mF540;
                return mF540 = getForm<Form540>(Form540.FormName);
            }
        }
        private Form3514 mF3514 = null;
        public Form3514 F3514
        {
            get
            {
                if (mF3514 != null) return mF3514;
                return mF3514 = getForm<Form3514>(Form3514.FormName);
            }
        }
        private CaEicWorksheet mCaEicWs = null;
        public CaEicWorksheet CaEicWs
        {
            get
            {
                if (mCaEicWs != null) return mCaEicWs;
                return mCaEicWs = getForm<CaEicWorksheet>(CaEicWorksheet.FormName);
            }
        }
        private AmtExemptWs mAmtExemptWs = null;
        public AmtExemptWs AmtExemptWs
        {
            get
            {
                if (mAmtExemptWs != null) return mAmtExemptWs;
                return mAmtExemptWs = getForm<AmtExemptWs>(AmtExemptWs.FormName);
            }
        }
        private SchedP540 mSchedP540 = null;
        public SchedP540 SchedP540
        {
            get
            {
                if (mSchedP540 != null) return mSchedP540;
                return mSchedP540 = getForm<SchedP540>(SchedP540.FormName);
            }
        }
        private SchedCa540 mSchedCa540 = null;
        public SchedCa540 SchedCa540
        {
            get
            {
                if (mSchedCa540 != null) return mSchedCa540;
                return mSchedCa540 = getForm<SchedCa540>(SchedCa540.FormName);
            }
        }
        private CaFsAdjWs mCaFsAdjWs = null;
        public CaFsAdjWs CaFsAdjWs
        {
            get
            {
                if (mCaFsAdjWs != null) return mCaFsAdjWs;
                return mCaFsAdjWs = getForm<CaFsAdjWs>(CaFsAdjWs.FormName);
            }
        }
        private StudentLoanWS mStudentLoanWS = null;
        public StudentLoanWS StudentLoanWS
        {
            get
            {
                if (mStudentLoanWS != null) return mStudentLoanWS;
                return mStudentLoanWS = getForm<StudentLoanWS>(StudentLoanWS.FormName);
            }
        }
        private AmtiWs mAmtiWs = null;
        public AmtiWs AmtiWs
        {
            get
            {
                if (mAmtiWs != null) return mAmtiWs;
                return mAmtiWs = getForm<AmtiWs>(AmtiWs.FormName);
            }
        }
        /// <summary>
        /// True only when F540.line61 is above zero; zero or a negative value counts as no AMT.
        /// </summary>
        public override bool UsingAmt { get { return Amt > 0; } }

        public decimal StandardDeduction { get { return mStandardDeduction; } set { mStandardDeduction = value; } }
        /// <summary>
        /// Both tax figures scale the Form 540 amount by Multiplier: with Multiplier 1 and line64 =
        /// 3,000, IncomeTax is 3,000.
        /// </summary>
        public override decimal IncomeTax { get { return (decimal)Multiplier * F540.line64; } }
        public override decimal IncomeTaxDue { get { return (decimal)Multiplier * F540.line97; } }
        public decimal ItemizedDeduction { get { return mItemizedDeduction; } set { mItemizedDeduction = value; } }
        public decimal Amt { get { return F540.line61; } }

        public bool Itemized { get { return mItemized; } set { mItemized = value; } }

        public bool QualifiesForJchhCredit { get { return mQualifiesForJchhCredit; } set { mQualifiesForJchhCredit = value; } }

        public bool QualifiesForRentCredit { get { return mQualifiesForRentCredit; } set { mQualifiesForRentCredit = value; } }

        public int PersonalExemptions { get { return mPersonalExemptions; } set { mPersonalExemptions = value; } }

        public override decimal TaxLiability
        {
            get
            {
                // Adds the Form 540 tax due to both CASDI amounts: 3,000 + 900 + 0 gives 3,900
                // when SpouseCasdiOwed is 0.
                return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed;
            }
        }

        public override decimal WageTaxes
        {
            get
            {
                return PrimaryWageTaxes + SpouseWageTaxes;
            }
        }

        public override decimal PrimaryWageTaxes { get { return CasdiOwed; } }

        public override decimal SpouseWageTaxes { get { return SpouseCasdiOwed; } }

        public override decimal EffectiveTaxRate
        {
            get
            {
                // Guards the division: when line17 is zero or negative the rate is 0. IncomeTax of
                // 3,000 over a line17 of 60,000 gives 0.05.
                return F540.line17 > 0.0m ? IncomeTax / F540.line17 : 0.0m;
            }
        }

        public override decimal GetCredit(string creditName)
        {
            return 0;
        }

        public override void getCustomComputationDetails(JsonWriter w)
        {
            // Base details are written first. Both amounts use Math.Round's default to-even
            // rounding for decimals, so 1,234.5 becomes 1,234. The casdi value covers primary and
            // spouse together.
            base.getCustomComputationDetails(w);
            w.WriteProperty("incomeTax", System.Math.Round(IncomeTaxDue));
            w.WriteProperty("casdi", System.Math.Round(WageTaxes));
        }

        public override List<string> FormNames
        {
            get
            {
                // Builds a new list on each call, in the same order the constructor registers the
                // forms.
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
        /// The cast throws InvalidCastException if the entry holds a form of another type. When the
        /// entry is null, it creates T through the new() constraint and writes it back. Every later
        /// getForm call, and any reader of mForms, then sees the same instance.
        /// </summary>
        private T getForm<T>(string name) where T : west.tax.CTaxForm, new()
        {
            var form = (T)mForms[name];
            if (form == null) mForms[name] = form = new T();
            return form;
        }
    }
}

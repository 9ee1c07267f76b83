/*
 * Builds the 2007 California return as a set of form objects. The TaxPackageBase constructor
 * stores one instance of each form in mForms under that form's FormName. TaxPackage's typed
 * accessors cast those entries back, and the tax figures read from Form540 line fields. Total
 * liability adds income tax to primary and spouse CasdiOwed. The JSON details add rounded income
 * tax and wage taxes after the base details.
 */
using System;
using west.tax.us;
using west.tax.state;

namespace west.tax.state.ca.y2007
{
    [Serializable()]
    public class TaxPackage : TaxPackageBase
    {
        // instance variables
        protected decimal mStandardDeduction;
        /// <summary>
        /// These backing fields are only set and read through the properties below. Nothing in this
        /// class derives them, so callers must assign them before use.
        /// </summary>
        protected decimal mItemizedDeduction;
        protected bool mItemized;
        protected bool mQualifiesForJchhCredit;
        protected bool mQualifiesForRentCredit;
        protected int mPersonalExemptions;

        /// <summary>
        /// The year is forwarded to TaxPackageBase, which also fixes the jurisdiction and registers
        /// the forms.
        /// </summary>
        public TaxPackage(int year) : base(year)
        {
        }

        public override bool UsingAmt
        {
            get
            {
                // True only when line31 is positive; zero or a negative value gives false.
                return (F540.line31 > 0);
            }
        }

        public decimal StandardDeduction
        {
            get
            {
                return this.mStandardDeduction;
            }
            set
            {
                mStandardDeduction = value;
            }
        }

        public override decimal IncomeTax
        {
            get
            {
                // Multiplier is cast to decimal and scales line48; for example, a Multiplier of
                // 0.5 and a line48 of 1000 give 500.
                return (decimal)Multiplier * F540.line48;
            }
        }

        public override decimal IncomeTaxDue
        {
            get
            {
                // Uses the same expression as IncomeTax, so the two values are always equal.
                return (decimal)Multiplier * F540.line48;
            }
        }

        public decimal ItemizedDeduction
        {
            get
            {
                return this.mItemizedDeduction;
            }
            set
            {
                mItemizedDeduction = value;
            }
        }

        public bool Itemized
        {
            get
            {
                return this.mItemized;
            }
            set
            {
                mItemized = value;
            }
        }

        public bool QualifiesForJchhCredit
        {
            get
            {
                return this.mQualifiesForJchhCredit;
            }
            set
            {
                mQualifiesForJchhCredit = value;
            }
        }

        public bool QualifiesForRentCredit
        {
            get
            {
                return this.mQualifiesForRentCredit;
            }
            set
            {
                this.mQualifiesForRentCredit = value;
            }
        }

        public int PersonalExemptions
        {
            get
            {
                return this.mPersonalExemptions;
            }
            set
            {
                mPersonalExemptions = value;
            }
        }

        public Form540 F540
        {
            get
            {
                // Each accessor casts the entry that the base constructor stored under that form's
                // FormName. If an entry of a different type were stored there, the cast would
                // throw.
                return (Form540)mForms[Form540.FormName];
            }
        }

        public Sched540Ca S540Ca
        {
            get
            {
                return (Sched540Ca)mForms[Sched540Ca.FormName];
            }
        }

        public Sched540P S540P
        {
            get
            {
                return (Sched540P)mForms[Sched540P.FormName];
            }
        }

        public Sched540CaItemDedWs F540ItemDeductWs
        {
            get
            {
                return (Sched540CaItemDedWs)mForms[Sched540CaItemDedWs.FormName];
            }
        }

        public Sched540PAmtiWs F540AmtiWs
        {
            get
            {
                return (Sched540PAmtiWs)mForms[Sched540PAmtiWs.FormName];
            }
        }

        public Sched540PAmtWs F540PAmtWs
        {
            get
            {
                return (Sched540PAmtWs)mForms[Sched540PAmtWs.FormName];
            }
        }

        /// <summary>
        /// For example, an income tax of 1200 plus 300 and 250 of CasdiOwed and SpouseCasdiOwed
        /// gives 1750.
        /// </summary>
        public override decimal TaxLiability => IncomeTax + CasdiOwed + SpouseCasdiOwed;

        public override decimal WageTaxes => PrimaryWageTaxes + SpouseWageTaxes;

        public override decimal PrimaryWageTaxes => CasdiOwed;

        public override decimal SpouseWageTaxes => SpouseCasdiOwed;

        public override decimal GetCredit(string creditName)
        {
            // No named cases exist, so any name, null included, reaches default and yields zero.
            switch(creditName)
            {
                default: return decimal.Zero;
            }
        }

        public override void getCustomComputationDetails(LitJson.JsonWriter w)
        {
            base.getCustomComputationDetails(w);
            // Math.Round on a decimal rounds to the nearest whole number with ties to even, so
            // 1234.5 writes 1234 and 1235.5 writes 1236.
            w.WriteProperty("incomeTax", Math.Round(IncomeTaxDue));
            w.WriteProperty("casdi", Math.Round(WageTaxes));
        }
    }

    [Serializable()]
    public abstract class TaxPackageBase : StateTaxPackage
    {
        /// <summary>
        /// The base receives CA and the fixed 2007 along with the caller's year.
        /// </summary>
        public TaxPackageBase(int year) : base(Jurisdiction.CA, year, 2007) 
        {
            // The typed accessors in TaxPackage depend on every one of these entries being present
            // under these keys.
            mForms[Sched540PAmtiWs.FormName] = new Sched540PAmtiWs();
            mForms[Sched540PAmtWs.FormName] = new Sched540PAmtWs();
            mForms[Sched540CaItemDedWs.FormName] = new Sched540CaItemDedWs();
            mForms[Sched540P.FormName] = new Sched540P();
            mForms[Form540.FormName] = new Form540();
            mForms[Sched540Ca.FormName] = new Sched540Ca();
            mForms[Form540RdpWs.FormName] = new Form540RdpWs();
        }
    }
}

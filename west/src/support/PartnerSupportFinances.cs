/*
 * Holds one partner's figures for a support calculation: incomes, child and spousal support owed
 * and due, hardship and guideline deductions, and tax results. Beyond a few derived properties it
 * does no calculation itself; callers fill the fields and read them back. Tax figures live in a
 * TaxLiability struct, so they are copied on every get and set.
 */
using System;
using west.tax;

namespace west.support {
    [Serializable]
    public class PartnerSupportFinances : IPartnerFinances, ICloneable {
        private Partner mPartner;
        /// <summary>
        /// Created eagerly, so Paycheck is not null on a new instance unless it is reassigned.
        /// </summary>
        private Paycheck mPaycheck = new Paycheck();
        private decimal mGni;
        private decimal mSsGni;
        private decimal mCsGni;
        private decimal mCsOwed;
        private decimal mCsDue;
        private decimal mSsOwed;
        private decimal mSsDue;
        /// <summary>
        /// A struct field, so it exists without construction and starts with every value at zero.
        /// </summary>
        private TaxLiability mTaxLiability;
        private decimal mHardshipDeduction;
        private decimal mMaxHardshipDeduction;
        private decimal mUsedHardshipDeduction;
        private decimal mUsedStaticGuidelineDeduction;
        private double mHardshipValue;
        private MasterTaxPackage mTaxPackage;
        // If true, the system will calculate hardship deductions... if false, it'll use user provided data
        private bool mUseCalculatedHardship = true;

        public PartnerSupportFinances(Partner p) {
            mPartner = p;
            // Without these lines both ratios would stay 0. TaxLiability's PayrollTaxes setter
            // multiplies investment-income Medicare by TaxableIncomeRatio, so a 0 ratio would zero
            // that amount.
            mTaxLiability.TaxableIncomeRatio = 1m;
            mTaxLiability.StateTaxableIncomeRatio = 1m;
        }

        public Partner Partner {
            get { return mPartner; }

            set { mPartner = value; }
        }

        public decimal Gni {
            get { return mGni; }

            set { mGni = value; }
        }

        public decimal SsGni {
            get { return mSsGni; }

            set { mSsGni = value; }
        }

        public decimal CsGni {
            get { return mCsGni; }

            set { mCsGni = value; }
        }

        public decimal CsOwed {
            get { return mCsOwed; }

            set { mCsOwed = value; }
        }
        public decimal CsAllocated { get; set; }

        /// <summary>
        /// Should be set to the child support that gets actually paid (provided receiving parent files taxes)
        /// </summary>
        public decimal CsDue {
            get { return mCsDue; }

            set { mCsDue = value; }
        }

        public decimal SsOwed {
            get { return mSsOwed; }

            set { mSsOwed = value; }
        }

        public decimal SsDue {
            get { return mSsDue; }

            set { mSsDue = value; }
        }

        /// <summary>
        /// Returns a copy of the struct. To change one field, get the value, modify it and assign
        /// it back.
        /// </summary>
        public TaxLiability TaxLiability {
            get { return mTaxLiability; }

            set { mTaxLiability = value; }
        }

        public Paycheck Paycheck {
            get { return mPaycheck; }

            set { mPaycheck = value; }
        }

        public decimal HardshipDeduction {
            get { return mHardshipDeduction; }

            set { mHardshipDeduction = value; }
        }

        public double HardshipValue {
            get { return mHardshipValue; }

            set { mHardshipValue = value; }
        }

        /// HardshipDeduction that is allowed by the state's laws
        public decimal MaxHardshipDeduction {
            get { return mMaxHardshipDeduction; }

            set { mMaxHardshipDeduction = value; }
        }

        /// <summary>
        /// Hardship deduction actually used in calculations (also depends on how restrictive
        /// the case file is and if 'use calculated' is on or off.
        /// </summary>
        public decimal UsedHardshipDeduction {
            get { return mUsedHardshipDeduction; }

            set { mUsedHardshipDeduction = value; }
        }

        public decimal UsedStaticGuidelineDeduction {
            get { return mUsedStaticGuidelineDeduction; }

            set { mUsedStaticGuidelineDeduction = value; }
        }

        /// <summary>
        ///  The tax package (calculations object) which handles the details of income tax calculations for
        ///  this specific Tax Case.
        /// </summary>
        public MasterTaxPackage TaxPackage {
            get { return mTaxPackage; }
            set { mTaxPackage = value; }
        }
        public bool UseCalculatedHardship {
            get { return mUseCalculatedHardship; }
            set { mUseCalculatedHardship = value; }
        }

        /// <summary>
        ///  Hardship Deduction + Static Guideline Deduction
        /// </summary>
        public decimal UsedGuidelineDeduction {
            get { return mUsedStaticGuidelineDeduction + mUsedHardshipDeduction; }
        }

        /// <summary>
        /// With calculated hardship on, the state maximum is used as is. Otherwise the user's
        /// figure is capped by it: a maximum of 500 with 800 entered gives 500, and with 300
        /// entered gives 300.
        /// </summary>
        public decimal AllowedHardshipDeduction {
            get {
                if (UseCalculatedHardship) {
                    return MaxHardshipDeduction;
                }
                return Math.Min(MaxHardshipDeduction, HardshipDeduction);
            }
        }

        /// <summary>
        /// Shallow copy: the TaxLiability struct and decimal fields are copied, while Partner,
        /// Paycheck and TaxPackage stay shared with the original.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }

        /// <summary>
        /// Dereferences Partner and TaxPackage, so both must be set or a NullReferenceException
        /// follows.
        /// </summary>
        public string PrintProperties() {
            return $"PartnerSupportFinance -> \nmPartner.Id : {mPartner.Id}, HardshipDeduction : {HardshipDeduction}, HardshipValue : {HardshipValue}," +
                   $" MaxHardshipDeduction : {MaxHardshipDeduction}, UsedStaticGuidelineDeduction : {UsedStaticGuidelineDeduction}," +
                   $" UsedStaticGuidelineDeduction : {UsedStaticGuidelineDeduction}, TaxPackage : {TaxPackage.PrintProperties()}, UseCalculatedHardship :" +
                   $" {UseCalculatedHardship}, UsedGuidelineDeduction : {UsedGuidelineDeduction}, AllowedHardshipDeduction : {AllowedHardshipDeduction}";
        }
    }
}

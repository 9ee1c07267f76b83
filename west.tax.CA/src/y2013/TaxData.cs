/*
 * Holds one fixed set of California figures as decimal constants, rate schedules and per-status
 * lookup tables, exposed through the read-write properties of an ITaxData implementation. The
 * protected constructor fills the fields, relying on field initializers to have already created
 * the four dictionaries. GetInstance creates one instance on its first call and returns that same
 * object afterwards. Because the instance is shared and every property has a public setter, a
 * change made through one caller is seen by all later callers of GetInstance.
 */
using System.Collections.Generic;
using west.tax.us;
using west.tax;

namespace west.tax.state.ca.y2013 {
    /// <summary>
    /// The constructor is protected, so outside code gets an object through GetInstance or through
    /// a derived class.
    /// </summary>
    public class TaxData : ITaxData {
        /// <summary>
        /// Null until GetInstance first runs; after that it holds the object that GetInstance
        /// returns on every call.
        /// </summary>
        protected static TaxData mTaxDataInstance;
        protected decimal mJchhCredit;
        protected decimal mExemptAllow;
        protected decimal mEstDeductionPerAllow;
        protected decimal mCasdiCap;
        protected decimal mDependentDeduction;
        protected decimal mCasdiRate;
        protected decimal mDependentExemption;
        /// <summary>
        /// Built from four brackets in the constructor and kept apart from the per-status schedules
        /// held in FilingStatusData.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;
        protected decimal mAmtRate;

        /// <summary>
        /// Each property reads and writes its backing field directly with no checks, so a setter
        /// can replace a single value or a whole dictionary, including with null.
        /// </summary>
        public decimal JchhCredit { get { return this.mJchhCredit; } set { this.mJchhCredit = value; } }
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get { return this.mFilingStatusData; } set { this.mFilingStatusData = value; } }
        public decimal ExemptAllow { get { return this.mExemptAllow; } set { this.mExemptAllow = value; } }
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get { return this.mWhStandardDeduction; } set { this.mWhStandardDeduction = value; } }
        public decimal EstDeductionPerAllow { get { return this.mEstDeductionPerAllow; } set { this.mEstDeductionPerAllow = value; } }
        public decimal CasdiCap { get { return this.mCasdiCap; } set { this.mCasdiCap = value; } }
        public Jurisdiction State { get { return this.mState; } set { this.mState = value; } }
        public Dictionary<WitholdingCategory, decimal> LowIncExempt { get { return this.mLowIncExempt; } set { this.mLowIncExempt = value; } }
        public decimal DependentDeduction { get { return this.mDependentDeduction; } set { this.mDependentDeduction = value; } }
        public decimal CasdiRate { get { return this.mCasdiRate; } set { this.mCasdiRate = value; } }
        public decimal DependentExemption { get { return this.mDependentExemption; } set { this.mDependentExemption = value; } }
        public TaxRateSchedule CdccWorksheet { get { return this.mCdccWorksheet; } set { this.mCdccWorksheet = value; } }
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get { return this.mWithholdingTables; } set { this.mWithholdingTables = value; } }
        public decimal AmtRate { get { return this.mAmtRate; } set { this.mAmtRate = value; } }

        /// <summary>
        /// These initializers run before the constructor body, which is why the constructor can
        /// write keys into the dictionaries without creating them first.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        /// <summary>
        /// Set to Jurisdiction.CA here; the constructor never assigns it.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

        protected TaxData() {
            // Rates are stored as fractions, so CasdiRate 0.01M means one percent and AmtRate
            // 0.07M means seven percent; the other values are plain amounts.
            this.mEstDeductionPerAllow = 83.0M;
            this.mExemptAllow = 9.53M;
            this.mJchhCredit = 417.0M;
            this.mDependentExemption = 326.0M;
            this.mCasdiCap = 100880.0M;
            this.mCasdiRate = 0.01M;
            this.mDependentDeduction = 1000.0M;
            this.mAmtRate = 0.07M;
            // The first value of each bracket rises from 0, while the second falls from 0.5 to 0
            // at the last entry.
            this.mCdccWorksheet = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0M, 0.5M),
                    new Bracket(40000.0M, 0.43M),
                    new Bracket(70000.0M, 0.34M),
                    new Bracket(100000.0M, 0.0M)
                    });

            // Only these four categories get keys. The Married2 and HeadOfHousehold figures are
            // double the Single and Married1 ones (640 = 2 × 320, 2128 = 2 × 1064). Reading any
            // other category through the indexer throws KeyNotFoundException.
            this.WhStandardDeduction[WitholdingCategory.Single] = 320.0M;
            this.LowIncExempt[WitholdingCategory.Single] = 1064.0M;
            this.WhStandardDeduction[WitholdingCategory.Married1] = 320.0M;
            this.LowIncExempt[WitholdingCategory.Married1] = 1064.0M;
            this.WhStandardDeduction[WitholdingCategory.Married2] = 640.0M;
            this.LowIncExempt[WitholdingCategory.Married2] = 2128.0M;
            this.WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 640.0M;
            this.LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2128.0M;
            // Tax Data
            this.WithholdingTables[FilingStatus.Single] = new TaxRateSchedule( new Bracket[] {
new Bracket(0.0M,0.011M),

new Bracket(622.0M,0.022M),

new Bracket(1474.0M,0.044M),

new Bracket(2324.0M,0.066M),

new Bracket(3228.0M,0.088M),

new Bracket(4078.0M,0.1023M),

new Bracket(20834.0M,0.1133M),

new Bracket(25000.0M,0.1243M),

new Bracket(41666.0M,0.1353M),

new Bracket(83334.0M,0.1463M)
});

// Like the Single table above, each withholding schedule starts at 0, with thresholds and rates
// that rise together from 0.011 upward.
this.WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule( new Bracket[] {
new Bracket(0.0M,0.011M),

new Bracket(1244.0M,0.022M),

new Bracket(2946.0M,0.044M),

new Bracket(3798.0M,0.066M),

new Bracket(4700.0M,0.088M),

new Bracket(5552.0M,0.1023M),

new Bracket(28334.0M,0.1133M),

new Bracket(34000.0M,0.1243M),

new Bracket(56666.0M,0.1353M),

new Bracket(83334.0M,0.1463M)
});

// Withholding schedules exist only for Single, HeadOfHousehold and MarriedFilingJoint. Indexing
// WithholdingTables with MarriedFilingSeparate or SurvivingSpouse throws KeyNotFoundException,
// while TryGetValue returns false for them.
this.WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule( new Bracket[] {
new Bracket(0.0M,0.011M),

new Bracket(1244.0M,0.022M),

new Bracket(2948.0M,0.044M),

new Bracket(4648.0M,0.066M),

new Bracket(6456.0M,0.088M),

new Bracket(8156.0M,0.1023M),

new Bracket(41668.0M,0.1133M),

new Bracket(50000.0M,0.1243M),

new Bracket(83334.0M,0.1463M)
});

            // Each FilingStatusData entry bundles the amounts for one status with its own
            // income-tax schedule. Single and MarriedFilingSeparate carry the same schedule and
            // deduction figures and differ only in the two AMT amounts.
            this.FilingStatusData[FilingStatus.Single] = new FilingStatusData() {
                AmtExemptionPhaseout = 238051.0M,
                AmtExemption = 63481.0M,
                ItemizedDeductionPhaseout = 172615.0M,
                RentersCreditCap = 36955.0M,
                RentersCredit = 60.0M,
                StandardDeduction = 3906.0M,
                PersonalExemption = 106.0M,
                ExemptionPhaseout = 172615.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0M, 0.01M),
                    new Bracket(7582.0M, 0.02M),
                    new Bracket(17976.0M, 0.04M),
                    new Bracket(28371.0M, 0.06M),
                    new Bracket(39384.0M, 0.08M),
                    new Bracket(49774.0M, 0.093M),
                    new Bracket(254250.0M, 0.103M),
                    new Bracket(305100.0M, 0.113M),
                    new Bracket(508500.0M, 0.123M)
                })
            };
            this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData() {
                AmtExemptionPhaseout = 158700.0M,
                AmtExemption = 42319.0M,
                ItemizedDeductionPhaseout = 172615.0M,
                RentersCreditCap = 36955.0M,
                RentersCredit = 60.0M,
                StandardDeduction = 3906.0M,
                PersonalExemption = 106.0M,
                ExemptionPhaseout = 172615.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0M, 0.01M),
                    new Bracket(7582.0M, 0.02M),
                    new Bracket(17976.0M, 0.04M),
                    new Bracket(28371.0M, 0.06M),
                    new Bracket(39384.0M, 0.08M),
                    new Bracket(49774.0M, 0.093M),
                    new Bracket(254250.0M, 0.103M),
                    new Bracket(305100.0M, 0.113M),
                    new Bracket(508500.0M, 0.123M)
                })
            };
            // The joint amounts are largely double the Single ones: StandardDeduction 7812 = 2 ×
            // 3906, PersonalExemption 212 = 2 × 106, and the second bracket threshold 15164 = 2 ×
            // 7582.
            this.FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData() {
                AmtExemptionPhaseout = 317401.0M,
                AmtExemption = 84640.0M,
                ItemizedDeductionPhaseout = 345235.0M,
                RentersCreditCap = 73910.0M,
                RentersCredit = 120.0M,
                StandardDeduction = 7812.0M,
                PersonalExemption = 212.0M,
                ExemptionPhaseout = 345235.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0M, 0.01M),
                    new Bracket(15164.0M, 0.02M),
                    new Bracket(35952.0M, 0.04M),
                    new Bracket(56742.0M, 0.06M),
                    new Bracket(78768.0M, 0.08M),
                    new Bracket(99548.0M, 0.093M),
                    new Bracket(508500.0M, 0.103M),
                    new Bracket(610200.0M, 0.113M),
                    new Bracket(1017000.0M, 0.123M)
                })
            };
            // HeadOfHousehold mixes the two: its StandardDeduction and renters figures match the
            // joint entry, while its PersonalExemption and AMT amounts match Single. It also has
            // brackets of its own.
            this.FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData() {
                AmtExemptionPhaseout = 238051.0M,
                AmtExemption = 63481.0M,
                ItemizedDeductionPhaseout = 258927.0M,
                RentersCreditCap = 73910.0M,
                RentersCredit = 120.0M,
                StandardDeduction = 7812.0M,
                PersonalExemption = 106.0M,
                ExemptionPhaseout = 258927.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0M, 0.01M),
                    new Bracket(15174.0M, 0.02M),
                    new Bracket(35952.0M, 0.04M),
                    new Bracket(46346.0M, 0.06M),
                    new Bracket(57359.0M, 0.08M),
                    new Bracket(67751.0M, 0.093M),
                    new Bracket(345780.0M, 0.103M),
                    new Bracket(414936.0M, 0.113M),
                    new Bracket(691560.0M, 0.123M)
                })
            };
            // SurvivingSpouse gets no figures of its own and takes the joint entry as built above,
            // so any edit to the joint figures must also hold for surviving spouses.
            this.FilingStatusData[FilingStatus.SurvivingSpouse] = this.FilingStatusData[FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// Returns the shared instance, building it through the protected constructor only when
        /// none exists yet. Every later call returns the same object, carrying any changes made
        /// through its setters.
        /// </summary>
        public static TaxData GetInstance() {
            // Construction waits until the first request, so no figures are allocated unless some
            // caller asks for them.
            if (TaxData.mTaxDataInstance == null) {
                TaxData.mTaxDataInstance = new TaxData();
            }
            return TaxData.mTaxDataInstance;
        }
    }
}

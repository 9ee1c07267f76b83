/*
 * Holds one fixed set of California tax figures (rates, caps, credit formulas, withholding
 * brackets and income schedules per filing status), which the protected constructor builds in a
 * single pass and GetInstance hands out as one shared object. Each figure sits in a protected
 * field behind a public get/set property, so callers can overwrite single values or whole
 * dictionaries. Because every GetInstance call returns the same object, such changes reach all
 * later readers. The dictionaries are keyed by FilingStatus, WitholdingCategory or an int, and
 * reading a key the constructor never set through the indexer throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;

using west.tax.us;

namespace west.tax.state.ca.y2015
{
    /// <summary>
    /// Every figure is set in the protected constructor below; outside code reaches it through
    /// GetInstance, while subclasses may call the constructor themselves.
    /// </summary>
    public class TaxData2016e : ITaxData
    {
        /// <summary>
        /// Starts null and is filled by the first GetInstance call; being static, the one object is
        /// shared by every caller, so a setter used anywhere changes what all later readers see.
        /// </summary>
        protected static TaxData2016e mTaxDataInstance;

        //
        // State specific values
        //
        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        protected decimal mJchhCredit;

        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        /// <summary>
        /// Created empty by the field initializer, which runs before the constructor body, so the
        /// constructor can assign entries by indexer; replacing the dictionary through the setter
        /// drops all of those entries at once.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

        public decimal ExemptAllow
        {
            get { return mExemptAllow; }
            set { mExemptAllow = value; }
        }

        protected decimal mExemptAllow;

        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        /// <summary>
        /// Filled per WitholdingCategory in the constructor, which gives the same four categories
        /// an entry here and in LowIncExempt; a category without an entry makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

        public decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }

        protected decimal mEstDeductionPerAllow;

        public decimal EitcInvestmentCap
        {
            get { return mEitcInvestmentCap; }
            set { mEitcInvestmentCap = value; }
        }

        protected decimal mEitcInvestmentCap;

        public Dictionary<int, CreditFormula> EitcFormulas
        {
            get { return mEitcFormulas; }
            set { mEitcFormulas = value; }
        }

        /// <summary>
        /// The dictionary from this initializer is discarded, because the constructor assigns a new
        /// one with keys 0 to 3; any other key, such as 4, throws on lookup through the indexer.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();

        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }

        /// <summary>
        /// The constructor sets this to 106742 and CasdiRate to 0.009; their product is 106742 *
        /// 0.009 = 960.678.
        /// </summary>
        protected decimal mCasdiCap;

        //
        // From ITaxData
        // 
        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

        /// <summary>
        /// Set to CA by the initializer; the constructor leaves it unchanged, so it only differs if
        /// a caller uses the setter.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;

        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        /// <summary>
        /// Same lifecycle as WhStandardDeduction: empty at first, then given the same four
        /// categories by the constructor.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        protected decimal mDependentDeduction;

        public decimal CasdiRate
        {
            get { return mCasdiRate; }
            set { mCasdiRate = value; }
        }

        protected decimal mCasdiRate;

        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        protected decimal mDependentExemption;

        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        /// <summary>
        /// Has no initializer, so it stays null until the constructor assigns the four-bracket
        /// schedule.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;

        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }

        /// <summary>
        /// Keyed by FilingStatus, unlike the WitholdingCategory keys of the withholding deduction
        /// dictionaries, so callers index the two kinds with different enums.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

        public decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

        protected decimal mAmtRate;

        /// <summary>
        /// Builds every figure in one pass; being protected, new instances come only from
        /// GetInstance or from a subclass.
        /// </summary>
        protected TaxData2016e()
        {
            // The scalar figures come first; their order does not matter, since none is computed
            // from another.
            mEstDeductionPerAllow          = 83.0M;
            mExemptAllow                   = 9.99M;
            mJchhCredit                    = 440.0M;
            mDependentExemption            = 344.0M;
            mCasdiCap                      = 106742.0M;
            mCasdiRate                     = 0.009M;
            mDependentDeduction            = 1050.0M;
            mAmtRate                       = 0.07M;
            mEitcInvestmentCap             = 3471.0M;
            // All four formulas set PhaseInRate equal to PhaseOutRate and IncomeBase equal to
            // StartPhaseOut, with AdjustmentRate 0.85 and BracketSize 50. PhaseInRate times
            // IncomeBase gives 0.45 * 7081 = 3186.45 for key 3 and 0.0765 * 3359 = 256.9635 for
            // key 0.
            mEitcFormulas = new Dictionary<int, CreditFormula>
            {
                { 3, new CreditFormula { PhaseInRate = 0.45M, PhaseOutRate = 0.45M, IncomeBase = 7081.0M, StartPhaseOut = 7081.0M, AdjustmentRate = 0.85M, BracketSize = 50 } },
                { 2, new CreditFormula { PhaseInRate = 0.40M, PhaseOutRate = 0.40M, IncomeBase = 7081.0M, StartPhaseOut = 7081.0M, AdjustmentRate = 0.85M, BracketSize = 50 } },
                { 1, new CreditFormula { PhaseInRate = 0.34M, PhaseOutRate = 0.34M, IncomeBase = 5044.0M, StartPhaseOut = 5044.0M, AdjustmentRate = 0.85M, BracketSize = 50 } },
                { 0, new CreditFormula { PhaseInRate = 0.0765M, PhaseOutRate = 0.0765M, IncomeBase = 3359.0M, StartPhaseOut = 3359.0M, AdjustmentRate = 0.85M, BracketSize = 50 } },
            };

            // The first Bracket argument rises (0, 40000, 70000, 100000) while the rate falls from
            // 0.5 to 0.0, the reverse of the withholding and income schedules, whose rates rise
            // with the bound.
            mCdccWorksheet = new TaxRateSchedule(
                new Bracket(0, 0.5m),
                new Bracket(40000, 0.43m),
                new Bracket(70000, 0.34m),
                new Bracket(100000, 0.0m));

            // Indexer assignment adds the key or overwrites it, so setting a category twice keeps
            // the last value rather than throwing as Add would.
            WhStandardDeduction[WitholdingCategory.Married1] = 337.0M;
            LowIncExempt[WitholdingCategory.Married1] = 1118.0M;
            WhStandardDeduction[WitholdingCategory.Single] = 337.0M;
            LowIncExempt[WitholdingCategory.Single] = 1118.0M;
            // HeadOfHousehold and Married2 use exactly twice the Single and Married1 figures: 674 = 2 * 337, and 2237
            // is about 2 * 1118.
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 674.0M;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2237.0M;
            WhStandardDeduction[WitholdingCategory.Married2] = 674.0M;
            LowIncExempt[WitholdingCategory.Married2] = 2237.0M;

            // The first Bracket arguments rise within each withholding table. In
            // MarriedFilingJoint the first eight bounds are twice those of Single, for example
            // 1308 = 2 * 654 and 43872 = 2 * 21936, while Single and HeadOfHousehold share the top
            // bound 83334.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(
                new Bracket(  0.0M, 0.011M),
                new Bracket(654.0M, 0.022M),
                new Bracket(1550.0M, 0.044M),
                new Bracket(2448.0M, 0.066M),
                new Bracket(3398.0M, 0.088M),
                new Bracket(4294.0M, 0.1023M),
                new Bracket(21936.0M, 0.1133M),
                new Bracket(26322.0M, 0.1243M),
                new Bracket(43870.0M, 0.1353M),
                new Bracket(83334.0M, 0.1463M));

            // This table has ten brackets reaching 14.63%, like Single and HeadOfHousehold.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
                new Bracket(  0.0M, 0.011M),
                new Bracket(1308.0M, 0.022M),
                new Bracket(3100.0M, 0.044M),
                new Bracket(4896.0M, 0.066M),
                new Bracket(6796.0M, 0.088M),
                new Bracket(8588.0M, 0.1023M),
                new Bracket(43872.0M, 0.1133M),
                new Bracket(52644.0M, 0.1243M),
                new Bracket(83334.0M, 0.1353M),
                new Bracket(87740.0M, 0.1463M));

            // No table is set for MarriedFilingSeparate or SurvivingSpouse, so looking up those statuses in
            // WithholdingTables throws.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
                new Bracket(0.0M,      0.011M),
                new Bracket(1310.0M,   0.022M),
                new Bracket(3102.0M,   0.044M),
                new Bracket(3998.0M,   0.066M),
                new Bracket(4948.0M,   0.088M),
                new Bracket(5846.0M,   0.1023M),
                new Bracket(29832.0M,  0.1133M),
                new Bracket(35798.0M,  0.1243M),
                new Bracket(59664.0M,  0.1353M),
                new Bracket(83334.0M,  0.1463M));

            // Ca tax schedule  
            FilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                AmtExemptionPhaseout = 251626.0M,
                AmtExemption         = 67101.0M,
                IncomeTaxSchedule    = new TaxRateSchedule(
                    new Bracket(0.0M,      0.0100m),
                    new Bracket(8015.0M,   0.0200m),
                    new Bracket(19001.0M,  0.0400m),
                    new Bracket(29989.0M,  0.0600m),
                    new Bracket(41629.0M,  0.0800m),
                    new Bracket(52612.0M,  0.0930m),
                    new Bracket(268750.0M, 0.1030m),
                    new Bracket(322499.0M, 0.1130m),
                    new Bracket(537498.0M, 0.1230m)),
                // threshold of itemized deductions begin to phase out
                ItemizedDeductionPhaseout = 182459.0M,
                RentersCreditCap    = 39062.0M,
                RentersCredit       = 60.0M,
                StandardDeduction   = 4129.0M,
                PersonalExemption   = 111.0M,
                ExemptionPhaseout   = 182459.0M
            };

            // MarriedFilingSeparate differs from Single only in the AMT exemption and its phase-out; every
            // bracket, credit and deduction value matches Single.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                AmtExemptionPhaseout = 167749.0M,
                AmtExemption         = 44732.0M,
                IncomeTaxSchedule = new TaxRateSchedule(
                    new Bracket(0.0M,      0.0100m),
                    new Bracket(8015.0M,   0.0200m),
                    new Bracket(19001.0M,  0.0400m),
                    new Bracket(29989.0M,  0.0600m),
                    new Bracket(41629.0M,  0.0800m),
                    new Bracket(52612.0M,  0.0930m),
                    new Bracket(268750.0M, 0.1030m),
                    new Bracket(322499.0M, 0.1130m),
                    new Bracket(537498.0M, 0.1230m)),
                // threshold of itemized deductions begin to phase out
                ItemizedDeductionPhaseout = 182459.0M,
                RentersCreditCap    = 39062.0M,
                RentersCredit       = 60.0M,
                StandardDeduction   = 4129.0M,
                PersonalExemption   = 111.0M,
                ExemptionPhaseout   = 182459.0M
            };

            // MarriedFilingJoint bracket bounds are about twice the Single ones, for example 8015 * 2 =
            // 16030, but the top bound 1074996 is 537498 * 2.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtExemptionPhaseout = 335502.0M,
                AmtExemption         = 89467.0M,
                IncomeTaxSchedule = new TaxRateSchedule(
                    new Bracket(0.0M,        0.0100m),
                    new Bracket(16030.0M,    0.0200m),
                    new Bracket(38002.0M,    0.0400m),
                    new Bracket(59978.0M,    0.0600m),
                    new Bracket(83258.0M,    0.0800m),
                    new Bracket(105224.0M,   0.0930m),
                    new Bracket(537500.0M,   0.1030m),
                    new Bracket(644998.0M,   0.1130m),
                    new Bracket(1074996.0M,  0.1230m)),
                // threshold of itemized deductions begin to phase out
                ItemizedDeductionPhaseout = 364923.0M,
                RentersCreditCap    = 78125.0M,
                RentersCredit       = 120.0M,
                StandardDeduction   = 8258.0M,
                PersonalExemption   = 222.0M,
                ExemptionPhaseout   = 364923.0M
            };

            // HeadOfHousehold takes the AMT figures and PersonalExemption of Single, and the
            // renter's credit and StandardDeduction of MarriedFilingJoint.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtExemptionPhaseout = 251626.0M,
                AmtExemption         = 67101.0M,
                IncomeTaxSchedule = new TaxRateSchedule(
                    new Bracket(0.0M,       0.0100m),
                    new Bracket(16040.0M,   0.0200m),
                    new Bracket(38003.0M,   0.0400m),
                    new Bracket(48990.0M,   0.0600m),
                    new Bracket(60630.0M,   0.0800m),
                    new Bracket(71615.0M,   0.0930m),
                    new Bracket(365499.0M,  0.1030m),
                    new Bracket(438599.0M,  0.1130m),
                    new Bracket(730997.0M,  0.1230m)),
                // threshold of itemized deductions begin to phase out
                ItemizedDeductionPhaseout = 273692.0M,
                RentersCreditCap    = 78125.0M,
                RentersCredit       = 120.0M,
                StandardDeduction   = 8258.0M,
                PersonalExemption   = 111.0M,
                ExemptionPhaseout   = 273692.0M
            };

            // SurvivingSpouse gets the MarriedFilingJoint entry itself, not a copy, so a change made through
            // either key shows under both.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// Returns the one shared instance and builds it on the first call; because the constructor
        /// does all the setup, that first call carries the full cost.
        /// </summary>
        public static TaxData2016e GetInstance()
        {
            // Null only before the first call, since nothing here resets the field; later calls
            // skip construction and see any values changed through the setters.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2016e();
            }
            return mTaxDataInstance;
        }
    }
}

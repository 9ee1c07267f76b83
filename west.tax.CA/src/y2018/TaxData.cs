/*
 * Holds California's 2018 tax parameters: values that vary by filing status go in FilingStatusData
 * objects, and shared amounts, rates, schedules and withholding tables go in TaxData. TaxData's
 * protected constructor fills every value, and GetInstance hands out one lazily created instance.
 * Per-status values are looked up in the FilingStatusData dictionary keyed by FilingStatus, while
 * withholding deductions and exemptions are keyed by WitholdingCategory. Every property has a
 * public setter and the dictionaries are returned by reference, so any change made through the
 * shared instance is seen by every later caller of GetInstance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using west.tax.us;


namespace west.tax.state.ca.y2018
{
    /// <summary>
    /// California filing-status-specific parameters.
    /// </summary>
    public class FilingStatusData
    {
        /// <summary>
        /// In every status TaxData sets up, this holds the same amount as ItemizedDeductionPhaseout
        /// (194,504 for Single and MarriedFilingSeparate, 389,013 for MarriedFilingJoint, 291,760
        /// for HeadOfHousehold).
        /// </summary>
        protected decimal mExemptionPhaseout;

        protected TaxRateSchedule mIncomeTaxSchedule;

        protected decimal mAmtExemption;

        /// <summary>
        /// TaxData pairs this with RentersCreditCap: 60 with a cap of 41,641 for Single and
        /// MarriedFilingSeparate, and 120 with a cap of 83,282 for MarriedFilingJoint and
        /// HeadOfHousehold.
        /// </summary>
        protected decimal mRentersCredit;

        /// <summary>
        /// Set beside AmtExemption. MarriedFilingSeparate is the only status whose pair (178,822
        /// and 47,685) differs from both the Single and MarriedFilingJoint pairs.
        /// </summary>
        protected decimal mAmtExemptionPhaseout;

        protected decimal mStandardDeduction;

        protected decimal mRentersCreditCap;

        protected decimal mItemizedDeductionPhaseout;

        protected decimal mPersonalExemption;

        /// <summary>
        /// California adjusted income phase-out for personal exemption credits.
        /// </summary>
        public decimal ExemptionPhaseout
        {
            get
            {
                return mExemptionPhaseout;
            }

            set
            {
                mExemptionPhaseout = value;
            }
        }

        /// <summary>
        /// Income tax rate schedule.
        /// </summary>
        public TaxRateSchedule IncomeTaxSchedule
        {
            get
            {
                return mIncomeTaxSchedule;
            }

            set
            {
                mIncomeTaxSchedule = value;
            }
        }

        /// <summary>
        /// Alternative minimum tax exemption.
        /// </summary>
        public decimal AmtExemption
        {
            get
            {
                return mAmtExemption;
            }

            set
            {
                mAmtExemption = value;
            }
        }

        public decimal RentersCredit
        {
            get
            {
                return mRentersCredit;
            }

            set
            {
                mRentersCredit = value;
            }
        }

        /// <summary>
        /// Alternative Minimum Tax exemption phase-out.
        /// </summary>
        public decimal AmtExemptionPhaseout
        {
            get
            {
                return mAmtExemptionPhaseout;
            }

            set
            {
                mAmtExemptionPhaseout = value;
            }
        }

        /// <summary>
        /// Standard deduction.
        /// </summary>
        public decimal StandardDeduction
        {
            get
            {
                return mStandardDeduction;
            }

            set
            {
                mStandardDeduction = value;
            }
        }

        public decimal RentersCreditCap
        {
            get
            {
                return mRentersCreditCap;
            }

            set
            {
                mRentersCreditCap = value;
            }
        }

        /// <summary>
        /// AGI level at which the itemized deduction begins to be phased-out.
        /// </summary>
        public decimal ItemizedDeductionPhaseout
        {
            get
            {
                return mItemizedDeductionPhaseout;
            }

            set
            {
                mItemizedDeductionPhaseout = value;
            }
        }

        /// <summary>
        /// California personal exemption amount.
        /// </summary>
        public decimal PersonalExemption
        {
            get
            {
                return mPersonalExemption;
            }

            set
            {
                mPersonalExemption = value;
            }
        }
    }

    public class TaxData : ITaxData
    {
        /// <summary>
        /// TaxData is a singleton, no need to ever create another object
        /// </summary>
        protected static TaxData mTaxDataInstance;

        protected decimal mJchhCredit;

        /// <summary>
        /// The constructor fills five keys, and SurvivingSpouse holds the same object as
        /// MarriedFilingJoint. A status with no entry makes the Dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

        protected decimal mExemptAllow;

        /// <summary>
        /// Filled for four categories: Married1 gets the same amounts as Single (353 here, 1,171 in
        /// mLowIncExempt), and Married2 the same as HeadOfHousehold (706 and 2,341).
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

        protected decimal mEstDeductionPerAllow;

        protected decimal mEitcInvestmentCap;

        /// <summary>
        /// The empty dictionary created here is replaced by the one the constructor builds.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();

        protected decimal mCasdiCap;

        /// <summary>
        /// The constructor does not touch this, so it stays CA unless a caller sets State.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;

        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

        protected decimal mDependentDeduction;

        protected decimal mCasdiRate;

        protected decimal mDependentExemption;

        /// <summary>
        /// The rate steps down from 0.5 at zero through 0.43 at 40,000 and 0.34 at 70,000, and is 0
        /// from 100,000 up.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;

        /// <summary>
        /// Only Single, HeadOfHousehold and MarriedFilingJoint get tables; an indexer lookup for
        /// MarriedFilingSeparate or SurvivingSpouse throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

        protected decimal mAmtRate;

        /// <summary>
        /// Protected, so outside code gets the object through GetInstance. The steps below may run
        /// in any order, except the SurvivingSpouse entry, which must come after MarriedFilingJoint
        /// is stored.
        /// </summary>
        protected TaxData()
        {
            mEstDeductionPerAllow = 83m;
            mExemptAllow = 10.45m;
            mJchhCredit = 462;
            mDependentExemption = 367m;
            mCasdiCap = 114967m;
            mCasdiRate = .01m;
            mDependentDeduction = 1050m;
            mAmtRate = 0.07m;
            mEitcInvestmentCap = 3700m;
            // Brackets are listed in ascending order of their first argument, each paired with the
            // rate as a fraction.
            mCdccWorksheet = new TaxRateSchedule(new Bracket(0, 0.5m), new Bracket(40000, 0.43m), new Bracket(70000, 0.34m), new Bracket(100000, 0));
            // Keys run from 0 to 3. In each formula PhaseInRate equals PhaseOutRate and
            // StartPhaseOut equals IncomeBase, while AdjustmentRate (0.85) and BracketSize (50)
            // are the same in all four.
            mEitcFormulas = new Dictionary<int, CreditFormula>(){
            { 3, new CreditFormula{PhaseInRate= .45m, PhaseOutRate=0.45m, IncomeBase = 7547m, StartPhaseOut=7547, AdjustmentRate=0.85m, BracketSize=50}},
            { 2, new CreditFormula{PhaseInRate= .40m, PhaseOutRate=0.40m, IncomeBase = 7547m, StartPhaseOut=7547, AdjustmentRate=0.85m, BracketSize=50}},
            { 1, new CreditFormula{PhaseInRate= .34m, PhaseOutRate=0.34m, IncomeBase = 5376m, StartPhaseOut=5376, AdjustmentRate=0.85m, BracketSize=50}},
            { 0, new CreditFormula{PhaseInRate= .0765m, PhaseOutRate=0.0765m, IncomeBase = 3580m, StartPhaseOut=3580, AdjustmentRate=0.85m, BracketSize=50}}
        };
            // Each withholding category gets both a standard deduction and a low-income exemption;
            // a category left out here would throw on lookup in either dictionary.
            mWhStandardDeduction[WitholdingCategory.Single] = 353m;
            mLowIncExempt[WitholdingCategory.Single] = 1171.0m;
            mWhStandardDeduction[WitholdingCategory.Married1] = 353m;
            mLowIncExempt[WitholdingCategory.Married1] = 1171.0m;
            mWhStandardDeduction[WitholdingCategory.Married2] = 706m;
            mLowIncExempt[WitholdingCategory.Married2] = 2341.0m;
            mWhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 706m;
            mLowIncExempt[WitholdingCategory.HeadOfHousehold] = 2341.0m;
            // Ten brackets with ascending thresholds. Single and HeadOfHousehold share the 833,340
            // start of the top 0.1463 rate, while MarriedFilingJoint's starts at 919,120.
            mWithholdingTables[FilingStatus.Single] = new TaxRateSchedule(
                new Bracket(0, 0.011m),
                new Bracket(6_860, 0.022m),
                new Bracket(16_240, 0.044m),
                new Bracket(25_640, 0.066m),
                new Bracket(35_600, 0.088m),
                new Bracket(44_980, 0.1023m),
                new Bracket(229_780, 0.1133m),
                new Bracket(275_740, 0.1243m),
                new Bracket(459_560, 0.1353m),
                new Bracket(833_340, 0.1463m)
                );

            mWithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
                new Bracket(0.000m, 0.011m),
                new Bracket(13_720, 0.022m),
                new Bracket(32_500, 0.044m),
                new Bracket(41_880, 0.066m),
                new Bracket(51_840, 0.088m),
                new Bracket(61_240, 0.1023m),
                new Bracket(312_500, 0.1133m),
                new Bracket(375_000, 0.1243m),
                new Bracket(625_000, 0.1353m),
                new Bracket(833_340, 0.1463m)
                );

            mWithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
                new Bracket(0.000m, 0.011m),
                new Bracket(13_720, 0.022m),
                new Bracket(32_480, 0.044m),
                new Bracket(51_280, 0.066m),
                new Bracket(71_200, 0.088m),
                new Bracket(89_960, 0.1023m),
                new Bracket(459_560, 0.1133m),
                new Bracket(551_480, 0.1243m),
                new Bracket(833_340, 0.1353m),
                new Bracket(919_120, 0.1463m)
                );

            // In this constructor, FilingStatusData followed by an index refers to the dictionary
            // property, while new FilingStatusData builds the class of the same name.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                AmtExemptionPhaseout = 268_237m,
                AmtExemption = 71_531m,
                ItemizedDeductionPhaseout = 194_504m,
                RentersCreditCap = 41_641m,
                RentersCredit = 60m,
                StandardDeduction = 4_401m,
                PersonalExemption = 118m,
                ExemptionPhaseout = 194_504m,
                IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.000m, 0.010m),
                new Bracket(8_544, 0.020m),
                new Bracket(20_255, 0.040m),
                new Bracket(31_969, 0.060m),
                new Bracket(44_377, 0.080m),
                new Bracket(56_085, 0.093m),
                new Bracket(286_492, 0.103m),
                new Bracket(343_788, 0.113m),
                new Bracket(572_980, 0.123m)
                )
            };
            // Matches Single in every field except the AMT pair: 178,822 and 47,685 in place of
            // 268,237 and 71,531.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                AmtExemptionPhaseout = 178_822m,
                AmtExemption = 47_685m,
                ItemizedDeductionPhaseout = 194_504m,
                RentersCreditCap = 41_641m,
                RentersCredit = 60m,
                StandardDeduction = 4_401m,
                PersonalExemption = 118m,
                ExemptionPhaseout = 194_504m,
                IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.000m, 0.010m),
                new Bracket(8_544, 0.020m),
                new Bracket(20_255, 0.040m),
                new Bracket(31_969, 0.060m),
                new Bracket(44_377, 0.080m),
                new Bracket(56_085, 0.093m),
                new Bracket(286_492, 0.103m),
                new Bracket(343_788, 0.113m),
                new Bracket(572_980, 0.123m)
                )
            };
            // Most amounts are exactly twice Single's: standard deduction 8,802 = 2 × 4,401,
            // personal exemption 236 = 2 × 118, renters credit 120 and cap 83,282. Each bracket
            // threshold doubles too (17,088 = 2 × 8,544, up to 1,145,960 = 2 × 572,980). The
            // phase-out 389,013 is not an exact double of 194,504.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtExemptionPhaseout = 357_650m,
                AmtExemption = 95_373m,
                ItemizedDeductionPhaseout = 389_013m,
                RentersCreditCap = 83_282m,
                RentersCredit = 120,
                StandardDeduction = 8_802m,
                PersonalExemption = 236m,
                ExemptionPhaseout = 389_013m,
                IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.000m, 0.010m),
                new Bracket(17_088, 0.020m),
                new Bracket(40_510, 0.040m),
                new Bracket(63_938, 0.060m),
                new Bracket(88_754, 0.080m),
                new Bracket(112_170, 0.093m),
                new Bracket(572_984, 0.103m),
                new Bracket(687_576, 0.113m),
                new Bracket(1_145_960, 0.123m)
                )
            };
            // Takes MarriedFilingJoint's standard deduction and renters amounts but Single's
            // personal exemption and AMT values, with its own bracket thresholds and phase-out of
            // 291,760.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtExemptionPhaseout = 268_237m,
                AmtExemption = 71_531m,
                ItemizedDeductionPhaseout = 291_760m,
                RentersCreditCap = 83_282m,
                RentersCredit = 120m,
                StandardDeduction = 8_802m,
                PersonalExemption = 118m,
                ExemptionPhaseout = 291_760m,
                IncomeTaxSchedule = new TaxRateSchedule(
                new Bracket(0.000m, 0.010m),
                new Bracket(17_099, 0.020m),
                new Bracket(40_512, 0.040m),
                new Bracket(52_224, 0.060m),
                new Bracket(64_632, 0.080m),
                new Bracket(76_343, 0.093m),
                new Bracket(389_627, 0.103m),
                new Bracket(467_553, 0.113m),
                new Bracket(779_253, 0.123m)
                )
            };
            // Stores a reference to the same object, not a copy, so a change to either status's
            // values shows in both.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// The first call runs the constructor and stores the result; every later call returns that
        /// stored object.
        /// </summary>
        public static TaxData GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }

            return mTaxDataInstance;
        }

        public decimal JchhCredit
        {
            get
            {
                return mJchhCredit;
            }

            set
            {
                mJchhCredit = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole dictionary, so a new one needs every status a caller will
        /// look up, including SurvivingSpouse.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get
            {
                return mFilingStatusData;
            }

            set
            {
                mFilingStatusData = value;
            }
        }

        public decimal ExemptAllow
        {
            get
            {
                return mExemptAllow;
            }

            set
            {
                mExemptAllow = value;
            }
        }

        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get
            {
                return mWhStandardDeduction;
            }

            set
            {
                mWhStandardDeduction = value;
            }
        }

        public decimal EstDeductionPerAllow
        {
            get
            {
                return mEstDeductionPerAllow;
            }

            set
            {
                mEstDeductionPerAllow = value;
            }
        }

        public decimal EitcInvestmentCap
        {
            get
            {
                return mEitcInvestmentCap;
            }

            set
            {
                mEitcInvestmentCap = value;
            }
        }

        public Dictionary<int, CreditFormula> EitcFormulas
        {
            get
            {
                return mEitcFormulas;
            }

            set
            {
                mEitcFormulas = value;
            }
        }

        public decimal CasdiCap
        {
            get
            {
                return mCasdiCap;
            }

            set
            {
                mCasdiCap = value;
            }
        }

        /// <summary>
        /// Property state
        /// </summary>
        public Jurisdiction State
        {
            get
            {
                return mState;
            }

            set
            {
                mState = value;
            }
        }

        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get
            {
                return mLowIncExempt;
            }

            set
            {
                mLowIncExempt = value;
            }
        }

        public decimal DependentDeduction
        {
            get
            {
                return mDependentDeduction;
            }

            set
            {
                mDependentDeduction = value;
            }
        }

        public decimal CasdiRate
        {
            get
            {
                return mCasdiRate;
            }

            set
            {
                mCasdiRate = value;
            }
        }

        public decimal DependentExemption
        {
            get
            {
                return mDependentExemption;
            }

            set
            {
                mDependentExemption = value;
            }
        }

        public TaxRateSchedule CdccWorksheet
        {
            get
            {
                return mCdccWorksheet;
            }

            set
            {
                mCdccWorksheet = value;
            }
        }

        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get
            {
                return mWithholdingTables;
            }

            set
            {
                mWithholdingTables = value;
            }
        }

        public decimal AmtRate
        {
            get
            {
                return mAmtRate;
            }

            set
            {
                mAmtRate = value;
            }
        }
    }
}

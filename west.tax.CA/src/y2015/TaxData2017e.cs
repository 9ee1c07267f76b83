/*
 * Holds one fixed set of California tax values in a lazily created singleton: a protected
 * constructor fills every scalar, dictionary and rate schedule, and GetInstance builds the object
 * on its first call and returns that same object afterwards. Values are grouped three ways: by
 * us.FilingStatus for return figures and withholding tables, by WitholdingCategory for withholding
 * deductions and exemptions, and by an int key for the credit formulas. Every property has a
 * public setter and the dictionaries are handed out directly, so a change made by any caller is
 * seen by every later user of the instance.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using west.tax;

namespace west.tax.state.ca.y2015
{
    public class TaxData2017e : ITaxData
    {
        /// <summary>
        /// Stays null until the first GetInstance call; after that it holds the only object
        /// GetInstance ever returns.
        /// </summary>
        protected static TaxData2017e mTaxDataInstance;

        protected decimal mJchhCredit;
        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        /// <summary>
        /// Filled in the constructor for five statuses: Single, MarriedFilingSeparate,
        /// MarriedFilingJoint, HeadOfHousehold and SurvivingSpouse; reading any other status with
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<us.FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<us.FilingStatus, FilingStatusData>();
        public Dictionary<us.FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        protected decimal mExemptAllow;
        public decimal ExemptAllow
        {
            get { return mExemptAllow; }
            set { mExemptAllow = value; }
        }

        /// <summary>
        /// Keyed by the four withholding categories set in the constructor: Married2 and
        /// HeadOfHousehold get 691, Single and Married1 get 345.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        protected decimal mEstDeductionPerAllow;
        public decimal EstDeductionPerAllow {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }

        protected decimal mEitcInvestmentCap;
        public decimal EitcInvestmentCap {
            get { return mEitcInvestmentCap; }
            set { mEitcInvestmentCap = value; }
        }

        /// <summary>
        /// The constructor replaces this empty dictionary with one keyed 0 through 3, and reading
        /// any other key with the indexer throws KeyNotFoundException. All four formulas share
        /// AdjustmentRate 0.85 and BracketSize 50, and in each one PhaseInRate equals PhaseOutRate
        /// and IncomeBase equals StartPhaseOut. Only the rates and bases change with the key, for
        /// example 0.45 at key 3 against 0.0765 at key 0.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
        public Dictionary<int, CreditFormula> EitcFormulas
        {
            get { return mEitcFormulas; }
            set { mEitcFormulas = value; }
        }

        protected decimal mCasdiCap;
        public decimal CasdiCap {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }

        /// <summary>
        /// Defaults to CA here and is not set again in the constructor.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State {
            get { return mState; }
            set { mState = value; }
        }

        /// <summary>
        /// Set alongside WhStandardDeduction for the same four categories: 1146 for Single and
        /// Married1, and 2293 for Married2 and HeadOfHousehold.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        protected decimal mDependentDeduction;
        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        protected decimal mCasdiRate;
        public decimal CasdiRate
        {
            get { return mCasdiRate; }
            set { mCasdiRate = value; }
        }

        /// <summary>
        /// Separate from DependentDeduction, which is 1076; the constructor sets this one from the
        /// int literal 353, which converts implicitly to decimal.
        /// </summary>
        protected decimal mDependentExemption;
        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        /// <summary>
        /// Built in the constructor from four brackets whose values fall as the amounts rise: 0.50
        /// from 0, 0.43 from 40000, 0.34 from 70000, and 0.00 from 100000.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        /// <summary>
        /// Only Single, HeadOfHousehold and MarriedFilingJoint get a table, so reading
        /// MarriedFilingSeparate or SurvivingSpouse with the indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<us.FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<us.FilingStatus, TaxRateSchedule>();
        public Dictionary<us.FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }

        protected decimal mAmtRate;
        public decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

        /// <summary>
        /// Protected, so outside code reaches the data only through GetInstance, while a derived
        /// class can still build its own object. Each field below is assigned once here.
        /// </summary>
        protected TaxData2017e()
        {
            //pub17/B
            mEstDeductionPerAllow = 85.0M;
            //pub17/C
            mExemptAllow = 10.24M;
            //pub17/CM, developmental disabilitites
            mJchhCredit = 451M;
            //pub17/E
            mDependentExemption = 353;
            //pub17/U
            mCasdiCap = 109421.0M;
            // Set under the same pub17/U note as mCasdiCap and written as a decimal fraction, like
            // the bracket rates below.
            mCasdiRate = .0090M;
            //pub17/U
            mDependentDeduction = 1076.0M;
            //2015 instructions, line38, 6a based on http://ftb.ca.gov/forms/misc/400VTW.pdf
            mAmtRate = 0.07M;
            //pub17/V
            mEitcInvestmentCap = 3558.0M;
            //from pub17/V
            mCdccWorksheet = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.50M), new Bracket(40000.0M, 0.43M), new Bracket(70000.0M, 0.34M), new Bracket(100000.0M, 0.00M) });
            //from pub17/V
            mEitcFormulas = new Dictionary<int, CreditFormula>() {
                { 3, new CreditFormula() { PhaseInRate = 0.45M, PhaseOutRate = 0.45M, IncomeBase = 7258.7331M, StartPhaseOut = 7258.7331M, AdjustmentRate = 0.85M, BracketSize = 50M } },
                { 2, new CreditFormula() { PhaseInRate = 0.4M, PhaseOutRate = 0.4M, IncomeBase = 7258.7331M, StartPhaseOut = 7258.7331M, AdjustmentRate = 0.85M, BracketSize = 50M } },
                { 1, new CreditFormula() { PhaseInRate = 0.34M, PhaseOutRate = 0.34M, IncomeBase = 5170.6044M, StartPhaseOut = 5170.6044M, AdjustmentRate = 0.85M, BracketSize = 50M } },
                { 0, new CreditFormula() { PhaseInRate = 0.0765M, PhaseOutRate = 0.0765M, IncomeBase = 3443.3109M, StartPhaseOut = 3443.3109M, AdjustmentRate = 0.85M, BracketSize = 50M } },
            };

            //2015 form 592/MTWHTS
            WhStandardDeduction[WitholdingCategory.Single] = 345.0M;
            LowIncExempt[WitholdingCategory.Single] = 1146.0M;

            // Married1 repeats the Single pair exactly.
            WhStandardDeduction[WitholdingCategory.Married1] = 345.0M;
            LowIncExempt[WitholdingCategory.Married1] = 1146.0M;

            // Married2 and HeadOfHousehold use the larger pair, 691 and 2293, which are close to
            // double 345 and 1146 but not exact doubles.
            WhStandardDeduction[WitholdingCategory.Married2] = 691.0M;
            LowIncExempt[WitholdingCategory.Married2] = 2293.0M;

            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 691.0M;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2293.0M;

            // This table and the HeadOfHousehold one below each have ten ascending amounts, with
            // values running from 0.011 to 0.1463, and both tables end at 854260.
            WithholdingTables[us.FilingStatus.Single] = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.011M), new Bracket(6700.0M, 0.022M), new Bracket(15890.0M, 0.044M), new Bracket(25090.0M, 0.066M), new Bracket(34830.0M, 0.088M), new Bracket(44020.0M, 0.1023M), new Bracket(224870.0M, 0.1133M), new Bracket(269830.0M, 0.1243M), new Bracket(449710.0M, 0.1353M), new Bracket(854260.0M, 0.1463M) });
            // Uses the same ten values in the same order as Single; only the amounts differ, and
            // the two tables meet again at 854260 for 0.1463.
            WithholdingTables[us.FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.011M), new Bracket(13430.0M, 0.022M), new Bracket(31800.0M, 0.044M), new Bracket(40980.0M, 0.066M), new Bracket(50720.0M, 0.088M), new Bracket(59930.0M, 0.1023M), new Bracket(305810.0M, 0.1133M), new Bracket(366970.0M, 0.1243M), new Bracket(611620.0M, 0.1353M), new Bracket(854260.0M, 0.1463M) });
            // This table has ten brackets, like Single and Head, and its rate of 0.1353 starts at
            // 854260.
            WithholdingTables[us.FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.011M), new Bracket(13410.0M, 0.022M), new Bracket(31780.0M, 0.044M), new Bracket(50190.0M, 0.066M), new Bracket(69670.0M, 0.088M), new Bracket(88040.0M, 0.1023M), new Bracket(449730.0M, 0.1133M), new Bracket(539650.0M, 0.1243M), new Bracket(854260.0M, 0.1353M), new Bracket(899420.0M, 0.1463M) });

            //Instructions – California Resident Income Tax Returns & 540 Booklet
            FilingStatusData[us.FilingStatus.Single] = new FilingStatusData {
                    AmtExemptionPhaseout = 257942.0M,
                    AmtExemption = 68785.0M,
                    ItemizedDeductionPhaseout = 187039.0M,
                    RentersCreditCap = 40042.0M,
                    RentersCredit = 60,
                    StandardDeduction = 4233.0M,
                    PersonalExemption = 114.0M,
                    ExemptionPhaseout = 187039.0M,
                    IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.01M), new Bracket(8200.00M, 0.02M), new Bracket(19475.0M, 0.04M), new Bracket(30725.0M, 0.06M), new Bracket(42650.0M, 0.08M), new Bracket(53925.0M, 0.093M), new Bracket(275475.0M, 0.103M), new Bracket(330575.0M, 0.113M), new Bracket(550975.0M, 0.123M) }),
            };
            // Uses the same income tax schedule and the same deduction, exemption and renters
            // figures as Single; only the two AMT amounts differ, 171959 and 45855 against 257942
            // and 68785.
            FilingStatusData[us.FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                AmtExemptionPhaseout = 171959.0M,
                AmtExemption = 45855.0M,
                ItemizedDeductionPhaseout = 187039.0M,
                RentersCreditCap = 40042.0M,
                RentersCredit = 60,
                StandardDeduction = 4233.0M,
                PersonalExemption = 114.0M,
                ExemptionPhaseout = 187039.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.01M), new Bracket(8200.00M, 0.02M), new Bracket(19475.0M, 0.04M), new Bracket(30725.0M, 0.06M), new Bracket(42650.0M, 0.08M), new Bracket(53925.0M, 0.093M), new Bracket(275475.0M, 0.103M), new Bracket(330575.0M, 0.113M), new Bracket(550975.0M, 0.123M) }),
            };
            // Amounts here are roughly double the Single ones. PersonalExemption 228 and
            // RentersCredit 120 are exactly 2 × 114 and 2 × 60, while others, such as
            // StandardDeduction 8465 against 4233, are not exact doubles.
            FilingStatusData[us.FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtExemptionPhaseout = 343923.0M,
                AmtExemption = 91713.0M,
                ItemizedDeductionPhaseout = 374083.0M,
                RentersCreditCap = 80086.0M,
                RentersCredit = 120.0M,
                StandardDeduction = 8465.0M,
                PersonalExemption = 228.0M,
                ExemptionPhaseout = 374083.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.01M), new Bracket(16425.00M, 0.02M), new Bracket(38950.0M, 0.04M), new Bracket(61475.0M, 0.06M), new Bracket(85325.0M, 0.08M), new Bracket(107850.0M, 0.093M), new Bracket(550975.0M, 0.103M), new Bracket(661175.0M, 0.113M), new Bracket(1101975.0M, 0.123M) }),
            };
            // Mixes the other statuses. The AMT amounts and PersonalExemption match Single, while
            // StandardDeduction and the renters figures match MarriedFilingJoint. Its phaseouts of
            // 280562 fall between those two, and its schedule's first two amounts match
            // MarriedFilingJoint, with the later ones lower.
            FilingStatusData[us.FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtExemptionPhaseout = 257942.0M,
                AmtExemption = 68785.0M,
                ItemizedDeductionPhaseout = 280562.0M,
                RentersCreditCap = 80086.0M,
                RentersCredit = 120.0M,
                StandardDeduction = 8465.0M,
                PersonalExemption = 114.0M,
                ExemptionPhaseout = 280562.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.01M), new Bracket(16425.00M, 0.02M), new Bracket(38950.0M, 0.04M), new Bracket(50200.0M, 0.06M), new Bracket(62150.0M, 0.08M), new Bracket(73400.0M, 0.093M), new Bracket(374650.0M, 0.103M), new Bracket(449600.0M, 0.113M), new Bracket(749325.0M, 0.123M) }),
            };

            // SurvivingSpouse takes the MarriedFilingJoint entry rather than getting its own, so
            // this line must run after that entry is set; moved above it, the indexer read would
            // throw KeyNotFoundException.
            FilingStatusData[us.FilingStatus.SurvivingSpouse] = FilingStatusData[us.FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// The null check is the only guard, and nothing in the class resets mTaxDataInstance, so
        /// the constructor's values are built once and later changes come only through the setters.
        /// </summary>
        public static TaxData2017e GetInstance()
        {
            if(mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2017e();
            }

            return mTaxDataInstance;
        }
    }
}

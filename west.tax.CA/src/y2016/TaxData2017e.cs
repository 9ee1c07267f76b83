/*
 * Holds one set of tax constants for Jurisdiction.CA: per-filing-status amounts and income tax
 * schedules, withholding amounts and tables, credit formulas keyed by an int, and several flat
 * amounts and rates. GetInstance builds one shared instance lazily, and the protected constructor
 * fills its fields with fixed literal values in a single pass. Each instance field has a public
 * getter and setter, and the dictionaries are handed out by reference, so a change made by one
 * caller is seen by every later caller of GetInstance. No value is computed from another; related
 * figures are written out separately in each table.
 */
using System;
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2016
{
    /// <summary>
    /// GetInstance hands out one shared object. The protected constructor stops code outside this
    /// class and its subclasses from creating others, though a subclass still can.
    /// </summary>
    public class TaxData2017e : ITaxData
    {
        /// <summary>
        /// Starts null and is set on the first GetInstance call. Because it is protected, a
        /// subclass can also reach and replace it.
        /// </summary>
        protected static TaxData2017e mTaxDataInstance;

        protected decimal mJchhCredit;
        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        /// <summary>
        /// The constructor adds entries for five FilingStatus keys. Reading any other status
        /// through the Dictionary indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// The getter returns the live dictionary, so edits to its entries reach every user of the
        /// shared instance. The setter swaps in a whole new dictionary without touching the old
        /// one.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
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
        /// The constructor fills this for four WitholdingCategory keys: Single, Married1, Married2
        /// and HeadOfHousehold. Each gets a matching LowIncExempt entry set on the line next to it.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        protected decimal mEstDeductionPerAllow;
        public decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }


        protected decimal mEitcInvestmentCap;
        public decimal EitcInvestmentCap
        {
            get { return mEitcInvestmentCap; }
            set { mEitcInvestmentCap = value; }
        }

        /// <summary>
        /// Keys run from 0 to 3, and no entry exists outside that range. In each of the four
        /// formulas PhaseInRate equals PhaseOutRate and IncomeBase equals StartPhaseOut.
        /// AdjustmentRate 0.85 and BracketSize 50 are the same in all of them.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
        public Dictionary<int, CreditFormula> EitcFormulas
        {
            get { return mEitcFormulas; }
            set { mEitcFormulas = value; }
        }

        protected decimal mCasdiCap;
        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }

        /// <summary>
        /// The field initializer presets this to Jurisdiction.CA, and the constructor does not set
        /// it again.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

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

        protected decimal mDependentExemption;
        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }


        /// <summary>
        /// The constructor sets this to a schedule of four brackets.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;
        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        /// <summary>
        /// Only three keys are added; the constructor comments name them.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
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
        /// The constructor writes through the WhStandardDeduction, LowIncExempt, WithholdingTables
        /// and FilingStatusData properties, which at this point return the dictionaries made by the
        /// field initializers. It assigns with the indexer, so if a key is written twice, the later
        /// value wins. The SurvivingSpouse line reads the MarriedFilingJoint entry, so it must stay
        /// after that entry is added, or the read throws KeyNotFoundException.
        /// </summary>
        protected TaxData2017e()
        {
            mEstDeductionPerAllow = 83M;
            mExemptAllow = 10.18M;
            mJchhCredit = 451;
            mDependentExemption = 353;
            mCasdiCap = 110902;
            mCasdiRate = 0.009M;
            mDependentDeduction = 1076;
            mAmtRate = 0.07M;
            mEitcInvestmentCap = 3558;
            // Brackets are listed with rising first arguments: 0, 40000, 70000, 100000. Their
            // rates fall from 0.5 to 0.43, then 0.34, and finally 0 in the last bracket.
            mCdccWorksheet = new TaxRateSchedule(new Bracket[] {
                new Bracket(0,.5M),
                new Bracket(40000, .43M),
                new Bracket(70000, .34M),
                new Bracket(100000, 0M),
            });
            // This replaces the empty dictionary from the field initializer with a new one. Its
            // collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException during construction.
            mEitcFormulas = new Dictionary<int, CreditFormula>
            {
                {3, new CreditFormula
                { 
                    PhaseInRate = 0.45M,
                    PhaseOutRate = 0.45M,
                    IncomeBase = 7258.7331M, 
                    StartPhaseOut = 7258.7331M, 
                    AdjustmentRate = 0.85M, 
                    BracketSize = 50M,
                } },
                { 2, new CreditFormula
                { 
                    PhaseInRate = 0.4M,
                    PhaseOutRate = 0.4M,
                    IncomeBase = 7258.7331M, 
                    StartPhaseOut = 7258.7331M, 
                    AdjustmentRate = 0.85M, 
                    BracketSize = 50M,
                } },
                { 1, new CreditFormula
                { 
                    PhaseInRate = 0.34M,
                    PhaseOutRate = 0.34M,
                    IncomeBase = 5170.6044M, 
                    StartPhaseOut = 5170.6044M, 
                    AdjustmentRate = 0.85M, 
                    BracketSize = 50M,
                } },
                { 0, new CreditFormula
                { 
                    PhaseInRate = 0.0765M,
                    PhaseOutRate = 0.0765M,
                    IncomeBase = 3443.3109M, 
                    StartPhaseOut = 3443.3109M, 
                    AdjustmentRate = 0.85M, 
                    BracketSize = 50M,
                } }
            };
            // Single and Married1 get the same pair of values, 344 and 1141.
            WhStandardDeduction[WitholdingCategory.Single] = 344;
            LowIncExempt[WitholdingCategory.Single] = 1141;
            WhStandardDeduction[WitholdingCategory.Married1] = 344;
            LowIncExempt[WitholdingCategory.Married1] = 1141;
            // MarriedFilingJoint and HeadOfHousehold get twice the Single deduction (688 = 2 × 344). Their low-income
            // exemption is 2281 rather than exactly 2 × 1141 = 2282.
            WhStandardDeduction[WitholdingCategory.Married2] = 688;
            LowIncExempt[WitholdingCategory.Married2] = 2281;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 688;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2281;

            // Single starts the top rate at 83334, which is the same bound the MarriedFilingJoint table uses
            // for its own top rate.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0M, 0.011M),
                new Bracket(668, 0.022M),
                new Bracket(1584, 0.044M),
                new Bracket(2500, 0.066M),
                new Bracket(3470, 0.088M),
                new Bracket(4384, 0.1023M),
                new Bracket(22396, 0.1133M),
                new Bracket(26874, 0.1243M),
                new Bracket(44792, 0.1353M),
                new Bracket(83334, 0.1463M)
            });
            // Only Single, HeadOfHousehold and MarriedFilingJoint get withholding tables. A lookup for
            // MarriedFilingSeparate or SurvivingSpouse finds no entry.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0M, 0.011M),
                new Bracket(1336, 0.022M),
                new Bracket(3166, 0.044M),
                new Bracket(4082, 0.066M),
                new Bracket(5052, 0.088M),
                new Bracket(5968, 0.1023M),
                new Bracket(30458, 0.1133M),
                new Bracket(36550, 0.1243M),
                new Bracket(60916, 0.1353M),
                new Bracket(83334, 0.1463M)
            });
            // This table has ten brackets and reaches 0.1463, like the other two tables.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0M, 0.011M),
                new Bracket(1336, 0.022M),
                new Bracket(3168, 0.044M),
                new Bracket(5000, 0.066M),
                new Bracket(6940, 0.088M),
                new Bracket(8768, 0.1023M),
                new Bracket(44792, 0.1133M),
                new Bracket(53748, 0.1243M),
                new Bracket(83334, 0.1353M),
                new Bracket(89584, 0.1463M)
            });
            // Each of the four FilingStatusData objects below gets its own TaxRateSchedule, even
            // where Single and MarriedFilingSeparate list identical brackets, so changing one
            // object leaves the other unchanged. In every entry ItemizedDeductionPhaseout equals
            // ExemptionPhaseout, for example 187039 for Single. Some MarriedFilingJoint amounts
            // are exactly twice Single's: PersonalExemption 228 = 2 × 114 and RentersCredit 120 =
            // 2 × 60. Others are not: StandardDeduction 8465 is one less than 2 × 4233 = 8466, and
            // RentersCreditCap 80086 is two more than 2 × 40042 = 80084.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                AmtExemptionPhaseout = 257942M,
                AmtExemption = 68785M,
                ItemizedDeductionPhaseout = 187039M,
                RentersCreditCap = 40042M,
                RentersCredit = 60,
                StandardDeduction = 4233,
                PersonalExemption = 114,
                ExemptionPhaseout = 187039,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0M, 0.01M),
                    new Bracket(8200, 0.02M),
                    new Bracket(19475, 0.04M),
                    new Bracket(30725, 0.06M),
                    new Bracket(42650, 0.08M),
                    new Bracket(53925, 0.093M),
                    new Bracket(275475, 0.103M),
                    new Bracket(330575, 0.113M),
                    new Bracket(550975, 0.123M)
                  })
            };
            // MarriedFilingSeparate has the same brackets and amounts as Single except the AMT figures,
            // 45855 and 171959, which are about two thirds of Single's.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                AmtExemptionPhaseout = 171959,
                AmtExemption = 45855,
                ItemizedDeductionPhaseout = 187039,
                RentersCreditCap = 40042,
                RentersCredit = 60,
                StandardDeduction = 4233,
                PersonalExemption = 114,
                ExemptionPhaseout = 187039,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0M, 0.01M),
                    new Bracket(8200, 0.02M),
                    new Bracket(19475, 0.04M),
                    new Bracket(30725, 0.06M),
                    new Bracket(42650, 0.08M),
                    new Bracket(53925, 0.093M),
                    new Bracket(275475, 0.103M),
                    new Bracket(330575, 0.113M),
                    new Bracket(550975, 0.123M)
                  })
            };
            // MarriedFilingJoint bounds are roughly double Single's, for example 8200 to 16425 and 19475 to
            // 38950, but not exactly double, so this schedule can't be derived by scaling Single.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtExemptionPhaseout = 343923M,
                AmtExemption = 91713M,
                ItemizedDeductionPhaseout = 374083M,
                RentersCreditCap = 80086M,
                RentersCredit = 120,
                StandardDeduction = 8465,
                PersonalExemption = 228,
                ExemptionPhaseout = 374083,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0M, 0.01M),
                    new Bracket(16425, 0.02M),
                    new Bracket(38950, 0.04M),
                    new Bracket(61475, 0.06M),
                    new Bracket(85325, 0.08M),
                    new Bracket(107850, 0.093M),
                    new Bracket(550975, 0.103M),
                    new Bracket(661175, 0.113M),
                    new Bracket(1101975, 0.123M)
                  })
            };
            // HeadOfHousehold uses the MarriedFilingJoint 2% and 4% bounds, its own bounds above those, and
            // the Single AMT figures.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtExemptionPhaseout = 257942,
                AmtExemption = 68785,
                ItemizedDeductionPhaseout = 280562,
                RentersCreditCap = 80086,
                RentersCredit = 120,
                StandardDeduction = 8465,
                PersonalExemption = 114,
                ExemptionPhaseout = 280562,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0M, 0.01M),
                    new Bracket(16425, 0.02M),
                    new Bracket(38950, 0.04M),
                    new Bracket(50200, 0.06M),
                    new Bracket(62150, 0.08M),
                    new Bracket(73400, 0.093M),
                    new Bracket(374650, 0.103M),
                    new Bracket(449600, 0.113M),
                    new Bracket(749325, 0.123M)
                  })
            };
            // SurvivingSpouse shares the same FilingStatusData object as MarriedFilingJoint, not a copy, so a change
            // made through either key is seen through both.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// The first call finds the field null and runs the constructor. Later calls find it set
        /// and return the same object, so values changed through the setters stay changed for every
        /// caller afterwards.
        /// </summary>
        public static TaxData2017e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2017e();
            }
            return mTaxDataInstance;
        }
    }

}

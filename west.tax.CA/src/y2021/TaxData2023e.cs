/*
 * Holds one year's figures in a single lazily created instance that all callers share. The
 * protected constructor runs after the base TaxData constructor and then sets the scalar amounts.
 * It swaps in new EITC formula dictionaries and writes chosen keys of the inherited withholding
 * and filing-status tables, while unnamed keys keep the base values. The SurvivingSpouse entry
 * copies from the joint key, so that statement depends on coming after the joint assignment.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2021
{
    /// <summary>
    /// 2023 figures for the 2023 estimated calculator, which keeps the 2021 rules. The constructor
    /// starts from the 2021 data and replaces every indexed amount with the FTB and EDD figures
    /// published for 2023.
    /// </summary>
    public class TaxData2023e : TaxData
    {
        /// <summary>
        /// The cache is per class: it starts null and is filled by the first GetInstance call. It
        /// is independent of the cache fields that other year classes or the base keep.
        /// </summary>
        protected static TaxData2023e mTaxData2023eInstance;

        /// <summary>
        /// Builds the instance on the first call and returns that same object afterwards.
        /// </summary>
        public static new TaxData2023e GetInstance()
        {
            // Because of new, this method hides the base GetInstance instead of overriding it.
            // Only calls made through the TaxData2023e type run this check and construct the 2023
            // figures.
            if (mTaxData2023eInstance == null)
            {
                mTaxData2023eInstance = new TaxData2023e();
            }
            return mTaxData2023eInstance;
        }

        /// <summary>
        /// Outside code can get these figures only from GetInstance, because the constructor is
        /// protected. Each assignment overrides the value the base constructor stored, and each
        /// indexer write changes just the one key it names.
        /// </summary>
        protected TaxData2023e()
        {
            mEstDeductionPerAllow = 83m;
            mExemptAllow = 12.83m;
            mJchhCredit = 573m;
            mDependentExemption = 446m;
            mCasdiCap = 153164m;
            // 0.009m is a fraction, that is 0.9 percent. mPhaseoutIncrement is 21.66m, so not
            // every amount in this block is a whole number.
            mCasdiRate = 0.009m;
            mDependentDeduction = 1250m;
            mEitcInvestmentCap = 4525m;
            mLirAdjustment = 2056m;
            mTentativeCredit = 1117m;
            mPhaseoutThreshold = 25775m;
            mPhaseoutIncrement = 21.66m;
            mPhaseoutStep = 100m;

            // This map replaces the base dictionary entirely, leaving exactly keys 0 to 3. Within
            // each entry the two rates match and IncomeBase equals StartPhaseOut. Keys 3 and 2
            // share the base 9232.36151904 and differ only in rate, and every entry carries
            // EitcFixedPhasedOutAt 30950.
            mEitcFormulas = new Dictionary<int, CreditFormula>()
            {
                { 3, new CreditFormula() { PhaseInRate = .45m, PhaseOutRate = .45m, IncomeBase = 9232.36151904m, StartPhaseOut = 9232.36151904m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30950m } },
                { 2, new CreditFormula() { PhaseInRate = .40m, PhaseOutRate = .40m, IncomeBase = 9232.36151904m, StartPhaseOut = 9232.36151904m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30950m } },
                { 1, new CreditFormula() { PhaseInRate = .34m, PhaseOutRate = .34m, IncomeBase = 6576.8918801m, StartPhaseOut = 6576.8918801m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30950m } },
                { 0, new CreditFormula() { PhaseInRate = .0765m, PhaseOutRate = .0765m, IncomeBase = 4379.54321048m, StartPhaseOut = 4379.54321048m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30950m } },
            };

            // These entries keep the four keys and the shared AdjustmentRate, BracketSize and
            // cutoff, but the out rate differs from the in rate (key 0 uses .0543 in and .01081
            // out). The income bases are whole dollars.
            mEitcAlternateFormulas = new Dictionary<int, CreditFormula>()
            {
                { 3, new CreditFormula() { PhaseInRate = .0415m, PhaseOutRate = .0501m, IncomeBase = 16928m, StartPhaseOut = 16928m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30950m } },
                { 2, new CreditFormula() { PhaseInRate = .042m, PhaseOutRate = .04939m, IncomeBase = 16726m, StartPhaseOut = 16726m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30950m } },
                { 1, new CreditFormula() { PhaseInRate = .0633m, PhaseOutRate = .03539m, IncomeBase = 11098m, StartPhaseOut = 11098m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30950m } },
                { 0, new CreditFormula() { PhaseInRate = .0543m, PhaseOutRate = .01081m, IncomeBase = 5140m, StartPhaseOut = 5140m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30950m } },
            };

            // There are two tiers of amounts. Single and Married1 take 434 and 1438, while
            // Married2 and HeadOfHousehold take 867 and 2875, roughly double.
            WhStandardDeduction[WitholdingCategory.Single] = 434.00m;
            LowIncExempt[WitholdingCategory.Single] = 1438.00m;
            WhStandardDeduction[WitholdingCategory.Married1] = 434.00m;
            LowIncExempt[WitholdingCategory.Married1] = 1438.00m;
            WhStandardDeduction[WitholdingCategory.Married2] = 867.00m;
            LowIncExempt[WitholdingCategory.Married2] = 2875.00m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 867.00m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2875.00m;

            // Each Bracket is a starting amount paired with a rate, in ascending order from zero.
            // Just three filing statuses get a withholding table here; any other status key keeps
            // the base's value.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0.00m,0.011m)
                ,new Bracket(842.00m,0.022m)
                ,new Bracket(1996.00m,0.044m)
                ,new Bracket(3150.00m,0.066m)
                ,new Bracket(4372.00m,0.088m)
                ,new Bracket(5524.00m,0.1023m)
                ,new Bracket(28220.00m,0.1133m)
                ,new Bracket(33864.00m,0.1243m)
                ,new Bracket(56440.00m,0.1353m)
                ,new Bracket(83334.00m,0.1463m)
            });
            // Head of household shares 1684 with the joint table but uses 3990 where the joint
            // table has 3992. Its top start, 83334, is the same as Single's.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0.00m,0.011m)
                ,new Bracket(1684.00m,0.022m)
                ,new Bracket(3990.00m,0.044m)
                ,new Bracket(5144.00m,0.066m)
                ,new Bracket(6366.00m,0.088m)
                ,new Bracket(7520.00m,0.1023m)
                ,new Bracket(38378.00m,0.1133m)
                ,new Bracket(46054.00m,0.1243m)
                ,new Bracket(76758.00m,0.1353m)
                ,new Bracket(83334.00m,0.1463m)
            });
            // The starts through 67728 are exactly double the Single ones (842 × 2 = 1684, 33864 ×
            // 2 = 67728). This table then inserts 83334 at 0.1353 and starts 0.1463 at 112880,
            // which is double Single's 56440.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0.00m,0.011m)
                ,new Bracket(1684.00m,0.022m)
                ,new Bracket(3992.00m,0.044m)
                ,new Bracket(6300.00m,0.066m)
                ,new Bracket(8744.00m,0.088m)
                ,new Bracket(11048.00m,0.1023m)
                ,new Bracket(56440.00m,0.1133m)
                ,new Bracket(67728.00m,0.1243m)
                ,new Bracket(83334.00m,0.1353m)
                ,new Bracket(112880.00m,0.1463m)
            });

            FilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 326891.00m,
                AmtExemption = 87171.00m,
                ItemizedDeductionPhaseout = 237035.00m,
                RentersCreditCap = 50746.00m,
                RentersCredit = 60.00m,
                StandardDeduction = 5363.00m,
                PersonalExemption = 144.00m,
                ExemptionPhaseout = 237035.00m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m,0.01m)
                    ,new Bracket(10412.00m,0.02m)
                    ,new Bracket(24684.00m,0.04m)
                    ,new Bracket(38959.00m,0.06m)
                    ,new Bracket(54081.00m,0.08m)
                    ,new Bracket(68350.00m,0.093m)
                    ,new Bracket(349137.00m,0.103m)
                    ,new Bracket(418961.00m,0.113m)
                    ,new Bracket(698271.00m,0.123m)
                })
            };
            // The separate-filer figures equal Single's apart from the lower AMT amounts. Its
            // 58111 exemption is half the joint 116229, rounded down.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 217924.00m,
                AmtExemption = 58111.00m,
                ItemizedDeductionPhaseout = 237035.00m,
                RentersCreditCap = 50746.00m,
                RentersCredit = 60.00m,
                StandardDeduction = 5363.00m,
                PersonalExemption = 144.00m,
                ExemptionPhaseout = 237035.00m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m,0.01m)
                    ,new Bracket(10412.00m,0.02m)
                    ,new Bracket(24684.00m,0.04m)
                    ,new Bracket(38959.00m,0.06m)
                    ,new Bracket(54081.00m,0.08m)
                    ,new Bracket(68350.00m,0.093m)
                    ,new Bracket(349137.00m,0.103m)
                    ,new Bracket(418961.00m,0.113m)
                    ,new Bracket(698271.00m,0.123m)
                })
            };
            // Every joint bracket start, the standard deduction and the renter's amounts are
            // exactly twice Single's (10412 × 2 = 20824, 5363 × 2 = 10726). The personal exemption
            // is 289 rather than 2 × 144 = 288, and the phaseout and AMT amounts are set
            // independently.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 435855.00m,
                AmtExemption = 116229.00m,
                ItemizedDeductionPhaseout = 474075.00m,
                RentersCreditCap = 101492.00m,
                RentersCredit = 120.00m,
                StandardDeduction = 10726.00m,
                PersonalExemption = 289.00m,
                ExemptionPhaseout = 474075.00m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m,0.01m)
                    ,new Bracket(20824.00m,0.02m)
                    ,new Bracket(49368.00m,0.04m)
                    ,new Bracket(77918.00m,0.06m)
                    ,new Bracket(108162.00m,0.08m)
                    ,new Bracket(136700.00m,0.093m)
                    ,new Bracket(698274.00m,0.103m)
                    ,new Bracket(837922.00m,0.113m)
                    ,new Bracket(1396542.00m,0.123m)
                })
            };
            // The standard deduction and renter's amounts are copied from the joint status, the
            // personal exemption and AMT figures from Single. The brackets are unique to head of
            // household.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 326891.00m,
                AmtExemption = 87171.00m,
                ItemizedDeductionPhaseout = 355558.00m,
                RentersCreditCap = 101492.00m,
                RentersCredit = 120.00m,
                StandardDeduction = 10726.00m,
                PersonalExemption = 144.00m,
                ExemptionPhaseout = 355558.00m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m,0.01m)
                    ,new Bracket(20839.00m,0.02m)
                    ,new Bracket(49371.00m,0.04m)
                    ,new Bracket(63644.00m,0.06m)
                    ,new Bracket(78765.00m,0.08m)
                    ,new Bracket(93037.00m,0.093m)
                    ,new Bracket(474824.00m,0.103m)
                    ,new Bracket(569790.00m,0.113m)
                    ,new Bracket(949749.00m,0.123m)
                })
            };
            // Since this reads the MarriedFilingJoint entry, it has to run after that entry is
            // assigned. Placed earlier, it would pick up the base's entry for that key instead.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }
    }
}

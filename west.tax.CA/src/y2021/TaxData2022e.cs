/*
 * Supplies one year's figures through a single instance that is built on first use, so every
 * caller shares the same dictionaries and tables. The protected constructor runs after the base
 * TaxData constructor. It then overwrites the scalar amounts, replaces both EITC formula
 * dictionaries outright, and writes named entries into the withholding and filing-status tables
 * that the base holds. Keys it does not name keep whatever the base left. The SurvivingSpouse
 * entry is read from the joint entry, so that assignment comes last.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2021
{
    /// <summary>
    /// 2022 figures for the 2022 estimated calculator, which keeps the 2021 rules. The constructor
    /// starts from the 2021 data and replaces every indexed amount with the FTB and EDD figures
    /// published for 2022.
    /// </summary>
    public class TaxData2022e : TaxData
    {
        /// <summary>
        /// This cache belongs to this class alone. It stays null until GetInstance first runs and
        /// is separate from any cached instance kept by the base or by other year classes.
        /// </summary>
        protected static TaxData2022e mTaxData2022eInstance;

        /// <summary>
        /// Builds the instance on the first call and returns that same object afterwards.
        /// </summary>
        public static new TaxData2022e GetInstance()
        {
            // GetInstance is declared with new, so it hides the base static method rather than
            // overriding it. A call written as TaxData.GetInstance() never reaches this code, so
            // callers must name TaxData2022e to get these figures.
            if (mTaxData2022eInstance == null)
            {
                mTaxData2022eInstance = new TaxData2022e();
            }
            return mTaxData2022eInstance;
        }

        /// <summary>
        /// The constructor is protected, so outside code reaches these figures only through
        /// GetInstance. Values set here replace what the base constructor set, and the indexer
        /// writes below touch only the keys they name.
        /// </summary>
        protected TaxData2022e()
        {
            mEstDeductionPerAllow = 83m;
            mExemptAllow = 11.83m;
            mJchhCredit = 556m;
            mDependentExemption = 433m;
            mCasdiCap = 145600m;
            // Rates are stored as decimal fractions: 0.011m means 1.1 percent. The bracket rates
            // below use the same form, for example 0.1463m for 14.63 percent.
            mCasdiRate = 0.011m;
            mDependentDeduction = 1150m;
            mEitcInvestmentCap = 4389m;
            mLirAdjustment = 1915m;
            mTentativeCredit = 1083m;
            mPhaseoutThreshold = 25000m;
            mPhaseoutIncrement = 20m;
            mPhaseoutStep = 100m;

            // A new dictionary replaces the base one, so this year's map holds exactly keys 0 to
            // 3. In each entry PhaseInRate equals PhaseOutRate and IncomeBase equals
            // StartPhaseOut. Keys 3 and 2 share the base 8954.76384 and differ only in rate, and
            // the fractional bases are kept at full decimal precision.
            mEitcFormulas = new Dictionary<int, CreditFormula>()
            {
                { 3, new CreditFormula() { PhaseInRate = .45m, PhaseOutRate = .45m, IncomeBase = 8954.76384m, StartPhaseOut = 8954.76384m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30000m } },
                { 2, new CreditFormula() { PhaseInRate = .40m, PhaseOutRate = .40m, IncomeBase = 8954.76384m, StartPhaseOut = 8954.76384m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30000m } },
                { 1, new CreditFormula() { PhaseInRate = .34m, PhaseOutRate = .34m, IncomeBase = 6379.138584m, StartPhaseOut = 6379.138584m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30000m } },
                { 0, new CreditFormula() { PhaseInRate = .0765m, PhaseOutRate = .0765m, IncomeBase = 4247.859564m, StartPhaseOut = 4247.859564m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30000m } },
            };

            // These entries use the same four keys and the same AdjustmentRate, BracketSize and
            // EitcFixedPhasedOutAt as mEitcFormulas. Here, though, the in and out rates differ
            // (key 3 uses .0415 in and .05017 out), and the income bases are whole dollars.
            mEitcAlternateFormulas = new Dictionary<int, CreditFormula>()
            {
                { 3, new CreditFormula() { PhaseInRate = .0415m, PhaseOutRate = .05017m, IncomeBase = 16419m, StartPhaseOut = 16419m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30000m } },
                { 2, new CreditFormula() { PhaseInRate = .042m, PhaseOutRate = .04946m, IncomeBase = 16223m, StartPhaseOut = 16223m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30000m } },
                { 1, new CreditFormula() { PhaseInRate = .0633m, PhaseOutRate = .03542m, IncomeBase = 10764m, StartPhaseOut = 10764m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30000m } },
                { 0, new CreditFormula() { PhaseInRate = .0543m, PhaseOutRate = .01082m, IncomeBase = 4985m, StartPhaseOut = 4985m, AdjustmentRate = .85m, BracketSize = 50.00m, EitcFixedPhasedOutAt = 30000m } },
            };

            // The categories fall into two tiers. Single and Married1 share one pair of amounts,
            // while Married2 and HeadOfHousehold share a larger pair of about double (801 against
            // 400, 2653 against 1326).
            WhStandardDeduction[WitholdingCategory.Single] = 400.00m;
            LowIncExempt[WitholdingCategory.Single] = 1326.00m;
            WhStandardDeduction[WitholdingCategory.Married1] = 400.00m;
            LowIncExempt[WitholdingCategory.Married1] = 1326.00m;
            WhStandardDeduction[WitholdingCategory.Married2] = 801.00m;
            LowIncExempt[WitholdingCategory.Married2] = 2653.00m;
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 801.00m;
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2653.00m;

            // Each Bracket pairs a starting amount with a rate, with the starts ascending from
            // 0.00m. Only the Single, HeadOfHousehold and MarriedFilingJoint tables are written
            // here; other statuses keep whatever the base holds under their keys.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0.00m,0.011m)
                ,new Bracket(778.00m,0.022m)
                ,new Bracket(1842.00m,0.044m)
                ,new Bracket(2908.00m,0.066m)
                ,new Bracket(4036.00m,0.088m)
                ,new Bracket(5102.00m,0.1023m)
                ,new Bracket(26058.00m,0.1133m)
                ,new Bracket(31268.00m,0.1243m)
                ,new Bracket(52114.00m,0.1353m)
                ,new Bracket(83334.00m,0.1463m)
            });
            // The head-of-household starts match the joint table for 1556 and 3684 and then
            // diverge. Its last start, 83334, equals the last start of the Single table.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0.00m,0.011m)
                ,new Bracket(1556.00m,0.022m)
                ,new Bracket(3684.00m,0.044m)
                ,new Bracket(4750.00m,0.066m)
                ,new Bracket(5878.00m,0.088m)
                ,new Bracket(6944.00m,0.1023m)
                ,new Bracket(35438.00m,0.1133m)
                ,new Bracket(42526.00m,0.1243m)
                ,new Bracket(70876.00m,0.1353m)
                ,new Bracket(83334.00m,0.1463m)
            });
            // The starts up to 62536 are exactly twice the Single ones (778 × 2 = 1556, 31268 × 2
            // = 62536). This table then places 83334 at 0.1353 and moves the 0.1463 rate up to
            // 104228, which is twice Single's 52114.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0.00m,0.011m)
                ,new Bracket(1556.00m,0.022m)
                ,new Bracket(3684.00m,0.044m)
                ,new Bracket(5816.00m,0.066m)
                ,new Bracket(8072.00m,0.088m)
                ,new Bracket(10204.00m,0.1023m)
                ,new Bracket(52116.00m,0.1133m)
                ,new Bracket(62536.00m,0.1243m)
                ,new Bracket(83334.00m,0.1353m)
                ,new Bracket(104228.00m,0.1463m)
            });

            FilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 317062.00m,
                AmtExemption = 84550.00m,
                ItemizedDeductionPhaseout = 229908.00m,
                RentersCreditCap = 49220.00m,
                RentersCredit = 60.00m,
                StandardDeduction = 5202.00m,
                PersonalExemption = 140.00m,
                ExemptionPhaseout = 229908.00m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m,0.01m)
                    ,new Bracket(10099.00m,0.02m)
                    ,new Bracket(23942.00m,0.04m)
                    ,new Bracket(37788.00m,0.06m)
                    ,new Bracket(52455.00m,0.08m)
                    ,new Bracket(66295.00m,0.093m)
                    ,new Bracket(338639.00m,0.103m)
                    ,new Bracket(406364.00m,0.113m)
                    ,new Bracket(677275.00m,0.123m)
                })
            };
            // Married filing separately repeats the Single schedule and amounts except for the AMT
            // figures. Those are lower, and its 56364 exemption is exactly half the joint 112734.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 211371.00m,
                AmtExemption = 56364.00m,
                ItemizedDeductionPhaseout = 229908.00m,
                RentersCreditCap = 49220.00m,
                RentersCredit = 60.00m,
                StandardDeduction = 5202.00m,
                PersonalExemption = 140.00m,
                ExemptionPhaseout = 229908.00m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m,0.01m)
                    ,new Bracket(10099.00m,0.02m)
                    ,new Bracket(23942.00m,0.04m)
                    ,new Bracket(37788.00m,0.06m)
                    ,new Bracket(52455.00m,0.08m)
                    ,new Bracket(66295.00m,0.093m)
                    ,new Bracket(338639.00m,0.103m)
                    ,new Bracket(406364.00m,0.113m)
                    ,new Bracket(677275.00m,0.123m)
                })
            };
            // The joint bracket starts, standard deduction, personal exemption and both renter's
            // amounts are exactly twice Single's (10099 × 2 = 20198, 5202 × 2 = 10404). The
            // phaseouts and AMT amounts are set on their own rather than doubled.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 422750.00m,
                AmtExemption = 112734.00m,
                ItemizedDeductionPhaseout = 459821.00m,
                RentersCreditCap = 98440.00m,
                RentersCredit = 120.00m,
                StandardDeduction = 10404.00m,
                PersonalExemption = 280.00m,
                ExemptionPhaseout = 459821.00m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m,0.01m)
                    ,new Bracket(20198.00m,0.02m)
                    ,new Bracket(47884.00m,0.04m)
                    ,new Bracket(75576.00m,0.06m)
                    ,new Bracket(104910.00m,0.08m)
                    ,new Bracket(132590.00m,0.093m)
                    ,new Bracket(677278.00m,0.103m)
                    ,new Bracket(812728.00m,0.113m)
                    ,new Bracket(1354550.00m,0.123m)
                })
            };
            // Head of household mixes sources. Its standard deduction and renter's amounts equal
            // the joint ones, its personal exemption and AMT figures equal Single's, and its
            // bracket starts are its own.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 317062.00m,
                AmtExemption = 84550.00m,
                ItemizedDeductionPhaseout = 344867.00m,
                RentersCreditCap = 98440.00m,
                RentersCredit = 120.00m,
                StandardDeduction = 10404.00m,
                PersonalExemption = 140.00m,
                ExemptionPhaseout = 344867.00m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m,0.01m)
                    ,new Bracket(20212.00m,0.02m)
                    ,new Bracket(47887.00m,0.04m)
                    ,new Bracket(61730.00m,0.06m)
                    ,new Bracket(76397.00m,0.08m)
                    ,new Bracket(90240.00m,0.093m)
                    ,new Bracket(460547.00m,0.103m)
                    ,new Bracket(552658.00m,0.113m)
                    ,new Bracket(921095.00m,0.123m)
                })
            };
            // This line reads the joint entry, so it must stay after that assignment. If it were
            // moved earlier, it would take whatever the base constructor left under
            // MarriedFilingJoint.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }
    }
}

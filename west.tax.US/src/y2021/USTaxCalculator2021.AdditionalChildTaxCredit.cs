using System;
using west.tax;

namespace west.tax.us.y2021
{
    public partial class USTaxCalculator2021 : USTaxCalculatorBase
    {

        // 
        // credit classes and methods
        //

        private decimal CalcCtcAdditionalCreditFor2021()
        {
            CtcAc2021 ctc = ustp.CtcAc2021;
            // Clearing first keeps values from an earlier run out of lines left unset below, such
            // as line6 when income is at or under the limit.
            ctc.Clear();
            ctc.Used = true;

            // Count qualified children under age 6
            int childrenUnder6 = GetQualifiedChildrenUnderSix();
            ctc.line1 = childrenUnder6 * Data.CTCAddUnderSix;
            
            // Count qualified children over age 6
            ctc.line2 = (ustp.EffectiveCtcCount - childrenUnder6) * Data.CTCAdd;
            ctc.line3 = ctc.line1 + ctc.line2;

            ctc.line4 = ustp.F1040.line8b;
            ctc.line5 = GetAgiLimit();

            if (ctc.line4 > ctc.line5)
            {
                ctc.line6 = ctc.line4 - ctc.line5;
            }

            // The excess is divided by the tier size and passed through RoundUp at step 1.0, and
            // each resulting tier costs one Data.CTCAddLimitReduction.
            decimal p972less1CF = west.util.Math.RoundUp(ctc.line6 / Data.CTCAddLimitTier, 1.0m);
            ctc.line7 = p972less1CF * Data.CTCAddLimitReduction;
            // The credit cannot go below zero: line3 of 4000 against line7 of 5000 gives line8 of
            // 0.
            if (ctc.line3 > ctc.line7)
            {
                ctc.line8 = ctc.line3 - ctc.line7;
            }
            else
            {
                ctc.line8 = 0.00M;
            }
            return ctc.line8;
        }

        private int GetQualifiedChildrenUnderSix()
        {
            int count = 0;
            // Counts every dependent that passes IsChildQualifiedForCredit, which tests age
            // against MaxCreditAgeForCtc.
            foreach (Child kid in payer.Dependents.Values)
            {
                if (IsChildQualifiedForCredit(kid))
                {
                    count++;
                }
            }
            return count;
        }

        private bool IsChildQualifiedForCredit(Child kid)
        {
            int age = kid.GetAgeAsOf(LastDayOfTaxYear);

            bool eligibleForCredit = age < MaxCreditAgeForCtc;

            // Omitted children and any negative age are rejected before the other checks.
            if (kid.Omit || age < 0)
            {
                return false;
            }

            return eligibleForCredit && IsAdditionalCreditAvailable(kid, age);
        }

        private bool IsAdditionalCreditAvailable(Child kid, int age)
        {
            // kids must be eligible for a dependency exemption
            bool kidIsExempt = settings.ReceivesExemption(kid);

            // Both branches need the same two tests: the child receives the exemption, and
            // resolveCreditOption accepts the child's EnableChildTaxCredit setting together with
            // the age test.
            if (settings.IsCustodianOf(kid))
            {
                if(resolveCreditOption(ChildSettings[kid].EnableChildTaxCredit, age < MaxCreditAgeForCtc)
                    && kidIsExempt)  // and receiver of exemption
                {
                    return true;
                }
            }
            else if (kidIsExempt && resolveCreditOption(ChildSettings[kid].EnableChildTaxCredit, age < MaxCreditAgeForCtc))
            {
                return true;
            }
            return false;
        }

        private decimal GetAgiLimit()
        {
            switch (settings.FilingStatus)
            {
                case FilingStatus.Single:
                    return Data.CTCAddLimit;
                case FilingStatus.MarriedFilingJoint:
                    return Data.CTCAddLimitMFJ;
                case FilingStatus.HeadOfHousehold:
                    return Data.CTCAddLimitHH;
            }
            // Any other filing status falls back to the single limit.
            return Data.CTCAddLimit;
        }

    }
}

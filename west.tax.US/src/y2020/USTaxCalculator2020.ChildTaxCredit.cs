/*
 * Fills a child tax credit worksheet, keeping each value on its line, and returns the allowed
 * credit. Per-child and other-dependent amounts, plus an extra 2021 amount under the rescue plan
 * flag, are cut by 5% of income above the filing-status phaseout, then capped by tax left after
 * the Schedule 3 range L1 to L4.
 */
using System;
using System.Linq;
using west.tax;

namespace west.tax.us.y2020
{
    public partial class USTaxCalculator2020 : USTaxCalculatorBase
    {       
        protected virtual decimal calcCtc()
        {            
            var status = Data.FilingStatusData[settings.FilingStatus];
            dynamic ctcws = FormCtcWsFactory();
            var f1040 = ustp.F1040;
            ctcws.Clear();
            ctcws.Used = true;
            ctcws.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
            ctcws.line2 = (ustp.EffectiveDependentCount - ustp.EffectiveCtcCount) * 500m;
            
            if (IsPartOfRescuePlan) {
                ctcws.line1a = CalcCtcAdditionalCreditFor2021();
                ctcws.line1b = ctcws.line1 + ctcws.line1a;
                ctcws.line3 = ctcws.line1b + ctcws.line2;
            } else { 
                ctcws.line3 = ctcws.line1 + ctcws.line2;
            }

            ctcws.line4 = f1040.line8b;
            ctcws.line5 = status.CtcPhaseout;

            if (ctcws.line4 > ctcws.line5) {
                var dthreshold = ctcws.line4 - ctcws.line5;
                ctcws.line6 = west.util.Math.RoundUp(dthreshold, 1000);
                // For example, a rounded excess of 3,000 gives a reduction of 150.
                ctcws.line7 = ctcws.line6 * 0.05m;
            }

            ctcws.line8 = NotLessThanZero(ctcws.line3 - ctcws.line7);

            ctcws.line9 = f1040.line12b;
            ctcws.line10 = ustp.Sched3.SumRangeDec((int)Sched3.L1, (int)Sched3.L4);

            if (Math.Round(ctcws.line9) <= Math.Round(ctcws.line10))
            {
                return Decimal.Zero;
            }
            
            ctcws.line11 = ctcws.line9 - ctcws.line10;
            return ctcws.line12 = Math.Min(ctcws.line8, ctcws.line11);
        }
    }
}

using System;
using west.util;

namespace west.tax.us.y2021 {
    public partial class USTaxCalculator2021 : USTaxCalculatorBase {
        protected virtual decimal calcCtc() {
            FilingStatusData ustFilingStatus = Data.FilingStatusData[settings.FilingStatus];
            
            dynamic Form8812Ws = FormCtcWsFactory();
            Form1040 form1040 = ustp.F1040;

            // Rescue Act additional credit is added on separate lines
            Form8812Ws.Clear();
            Form8812Ws.Used = true;
            Form8812Ws.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
            Form8812Ws.line2 = (ustp.EffectiveDependentCount - ustp.EffectiveCtcCount) * 500m;
            if (IsPartOfRescuePlan) {
                decimal ctcAdditionalCredit = CalcCtcAdditionalCreditFor2021();
                Form8812Ws.line1a = ctcAdditionalCredit;
                Form8812Ws.line1b = Form8812Ws.line1 + Form8812Ws.line1a;
                Form8812Ws.line3 = Form8812Ws.line1b + Form8812Ws.line2;
            } else {
                Form8812Ws.line3 = Form8812Ws.line1 + Form8812Ws.line2;
            }

            Form8812Ws.line4 = form1040.line8b;
            Form8812Ws.line5 = ustFilingStatus.CtcPhaseout;

            if (Form8812Ws.line4 > Form8812Ws.line5) { // Do you have income above the phase-out?
                // Example: an excess of 2,300 rounds up to 3,000, so line7 becomes 150.
                Form8812Ws.line6 = west.util.Math.RoundUp(Form8812Ws.line4 - Form8812Ws.line5, 1000); // Round Up to next multiple of 1000
                Form8812Ws.line7 = Form8812Ws.line6*.05m;
            }

            Form8812Ws.line8 = NotLessThanZero(Form8812Ws.line3 - Form8812Ws.line7);

            Form8812Ws.line9 = form1040.line12b;
            Form8812Ws.line10 = ustp.Sched3.SumRangeDec((int)Sched3.L1, (int)Sched3.L4);

            // When both amounts match after rounding to whole units, the method returns 0 without
            // filling line11 or line12.
            if (System.Math.Round(Form8812Ws.line9) == System.Math.Round(Form8812Ws.line10))
                return 0;

            // Difference
            Form8812Ws.line11 = NotLessThanZero(Form8812Ws.line9 - Form8812Ws.line10);
            return Form8812Ws.line12 = System.Math.Min(Form8812Ws.line8, Form8812Ws.line11);
        }


    }

}

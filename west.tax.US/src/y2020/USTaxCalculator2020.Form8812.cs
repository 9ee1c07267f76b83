namespace west.tax.us.y2020 {
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using LitJson;
    using System.IO;
    using west.tax;

    /// <FormPage formName="Misc." formSource="File 6251.cs" />
    /// <FormPage formName="Misc." formSource="File 8812.cs" />
    public partial class USTaxCalculator2020 : USTaxCalculatorBase {
        /// <FormPage formName="Misc." formSource="File 8812.cs" tagged="true"/>
        protected virtual decimal calcForm8812() {
            dynamic data = Data.FilingStatusData[this.settings.FilingStatus];
            var scheds = Form8812Factory();

            var ctcws = FormCtcWsFactory();

            var f1040 = ustp.F1040;
            var pub972 = ustp.Pub972;
            var sched2 = ustp.Sched2;
            var sched3 = ustp.Sched3;
            if (pub972.Used) {
                scheds.line1 = pub972.line8;
            } else {
                scheds.line1 = ctcws.line8;
            }
            scheds.Used = true;
            scheds.line2 = ustp.CTC;
            scheds.line3 = scheds.line1 - scheds.line2;
            // Part I is Child Tax Credit, Part II id Additional Child Tax Credit
            if (scheds.line3 <= 0m) {
                scheds.line3 = 0m;
                return 0m;
            }
            if (IsPartOfRescuePlan) {
                scheds.line4 = ctcws.line1b;
                scheds.line5 = Math.Min(scheds.line3, scheds.line4);
                scheds.line15 = scheds.line14 = scheds.line5;
                return scheds.line15;
            }
            // With no effective children this cap is zero and the method returns zero.
            scheds.line4 = ustp.EffectiveCtcCount * Data.RefundableCTC;
            if (scheds.line4 <= 0m) {
                return 0m;
            }
            scheds.line5 = Math.Min(scheds.line3, scheds.line4);
            decimal nonTaxableCombatPay = this.payer.NonTaxableCombatPay;
            // Earned income comes from the Pub 972 worksheet, then the EIC worksheets when EIC is
            // positive, then that worksheet again for self-employment, and otherwise from taxable
            // wages.
            if (pub972.Used) {
                scheds.line6a = calcPub972TaxableEarnedIncomeWs();
            } else if (ustp.EIC > 0) {
                // IRS Instructions were updated with a warning to use if taxable, but at a minimum would be included in both worksheets.
                // Some tax software seemed to not provide any options to the user to include one way or the other.
                var eicwsb = ustp.EicWsB;
                var nt = ustp.EicQualWs;
                decimal eicNti = 0;
                if (eicwsb.Used) {
                    eicNti = eicwsb.line4b;
                } else {
                    eicNti = nt.line5_1_9;
                }
                // Combat pay is added here only when the setting is off.
                if (!this.settings.IncludeNonTaxableCombatPayForEic) {
                    eicNti += nonTaxableCombatPay;
                }
                scheds.line6a = eicNti;
            } else if (payer.SelfEmployedIncome > 0) {
                scheds.line6a = calcPub972TaxableEarnedIncomeWs();
            } else {
                var taxableEarnedIncome = payer.TaxableWages;
                if (!this.settings.IncludeNonTaxableCombatPayForEic) {
                    taxableEarnedIncome += nonTaxableCombatPay;
                }
                scheds.line6a = taxableEarnedIncome;
            }
            scheds.line6b = nonTaxableCombatPay;
            var ctcRefundThreshhold = Data.CtcRefundThreshhold;
            if (scheds.line6a > ctcRefundThreshhold) {
                scheds.line7 = scheds.line6a - ctcRefundThreshhold;
                scheds.line8 = scheds.line7 * (decimal).15;
            } else {
                scheds.line7 = scheds.line8 = 0m;
            }
            if (ustp.EffectiveCtcCount < 3) {
                if (scheds.line8 == 0m) {
                    return scheds.line15 = 0m;
                } else {
                    return scheds.line15 = this.settings.IncludeRefundableCtc ? Math.Min(scheds.line8, scheds.line5) : 0m;
                }
            } else if (scheds.line8 >= scheds.line5) {
                return scheds.line15 = this.settings.IncludeRefundableCtc ? scheds.line5 : 0m;
            } else {
                scheds.line9 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
                scheds.line10 = ustp.Sched1.line14 + sched2.line5;
                scheds.line11 = scheds.line9 + scheds.line10;
                scheds.line12 = f1040.line18a + sched3.line11;
                // According to comments on a blog, instructions on page 35 under Step 7 line 12 change if taxpayer has exclusions
                scheds.line13 = NotLessThanZero(scheds.line11 - scheds.line12);
                scheds.line14 = Math.Max(scheds.line8, scheds.line13);
            }
            scheds.line15 = this.settings.IncludeRefundableCtc ? Math.Min(scheds.line5, scheds.line14) : 0m;
            return scheds.line15;
        }
    }
}

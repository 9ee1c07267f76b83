/*
 * Computes the 2021 Form 8812 child tax credit figures by filling a dynamic form object line by
 * line and returning the refundable (additional) credit. It reads results already stored on ustp
 * (Pub 972 or the CTC worksheet, EIC worksheets, payroll taxes, Schedules 1–3 and Form 1040), so
 * those must be calculated before this runs.
 */
using System;

using static west.tax.us.FilingStatus;

namespace west.tax.us.y2021 {
	public partial class USTaxCalculator2021 :
		USTaxCalculatorBase {

		protected virtual decimal calcForm8812() {

			dynamic filingStatus = Data.FilingStatusData[settings.FilingStatus];

			dynamic form8812 = this.Form8812Factory();
			dynamic ctcws = this.FormCtcWsFactory();

			var f1040 = ustp.F1040;
			var pub972 = ustp.Pub972;
			var sched2 = ustp.Sched2;
			var sched3 = ustp.Sched3;

			if (pub972.Used) {
				form8812.line1 = pub972.line8;
			} else {
				form8812.line1 = ctcws.line8;
			}

			form8812.Used = true;
			form8812.line2 = ustp.CTC;
			form8812.line3 = form8812.line1 - form8812.line2;

			if (form8812.line3 <= decimal.Zero) {
				form8812.line3 = decimal.Zero;
				return decimal.Zero;
			}

			//
			// Everything below is Additional Child Tax Credit
			//

			if (IsPartOfRescuePlan) {
				form8812.line4 = ctcws.line1b;
				form8812.line5 = Math.Min(form8812.line3, form8812.line4);
				form8812.line15 = form8812.line14 = form8812.line5;
				return form8812.line15;
			}

			// Per-child cap: for example, 2 effective children times RefundableCTC.
			form8812.line4 = ustp.EffectiveCtcCount * this.Data.RefundableCTC;
			if (form8812.line4 <= 0) {
				return decimal.Zero;
			}

			form8812.line5 = Math.Min(form8812.line3, form8812.line4);

			var nonTaxableCombatPay = payer.NonTaxableCombatPay;

			if (pub972.Used) {
				form8812.line6a = calcPub972TaxableEarnedIncomeWs();
			}

			else if (ustp.EIC > decimal.Zero) {

				var eicWsB = ustp.EicWsB;
				var eicQualWs = ustp.EicQualWs;

				decimal earnedIncome;

				if (eicWsB.Used) {
					earnedIncome = eicWsB.line4b;
				} else {
					earnedIncome = eicQualWs.line5_1_9;
				}

				// With the setting off, nontaxable combat pay is added to earned income.
				if (!settings.IncludeNonTaxableCombatPayForEic)
					earnedIncome += nonTaxableCombatPay;

				form8812.line6a = earnedIncome;
			}

			else if (payer.SelfEmployedIncome > decimal.Zero) {
				form8812.line6a = calcPub972TaxableEarnedIncomeWs();

			} else {
				decimal earnedIncome = payer.TaxableWages;

				if (!settings.IncludeNonTaxableCombatPayForEic)
					earnedIncome += nonTaxableCombatPay;

				form8812.line6a = earnedIncome;
			}

			form8812.line6b = nonTaxableCombatPay;
			var ctcRefundThreshold = Data.CtcRefundThreshhold;

			if (form8812.line6a > ctcRefundThreshold) {
				form8812.line7 = form8812.line6a - ctcRefundThreshold;
				form8812.line8 = form8812.line7 * 0.15m;
			} else {
				form8812.line7 = form8812.line8 = decimal.Zero;
			}

			if (ustp.EffectiveCtcCount < 3) {
				if (form8812.line8 == decimal.Zero) {
					return form8812.line15 = decimal.Zero;
				} else { 
					return form8812.line15 = settings.IncludeRefundableCtc ? Math.Min(form8812.line5, form8812.line8) : decimal.Zero;
				}
			}

			//
			// Everything below is for persons with at least 3 children
			//

			if (form8812.line8 >= form8812.line5) {
				return form8812.line15 = settings.IncludeRefundableCtc ? form8812.line5 : decimal.Zero;
			}

			form8812.line9 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
			form8812.line10 = ustp.Sched1.line14 + sched2.line5;
			form8812.line11 = form8812.line9 + form8812.line10;
			form8812.line12 = f1040.line18a + sched3.line11;
			form8812.line13 = NotLessThanZero(form8812.line11 - form8812.line12);
			form8812.line14 = Math.Max(form8812.line8, form8812.line13);

			if (settings.IncludeRefundableCtc) {
				form8812.line15 = Math.Min(form8812.line5, form8812.line14);
			} else {
				form8812.line15 = decimal.Zero;
			}
			return form8812.line15;
		}
	}
}

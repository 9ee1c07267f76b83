using System.Collections.Generic;
using west.tax;
using NUnit.Framework;
using west.support;

namespace west.tax.us.Test
{
    [TestFixture]
    public class UsTaxCalculator2018Test
    {
        [Test]
        public void Instantiation2018Test()
        {
            // This checks only that the parameterless constructor runs.
            Assert.NotNull(new y2018.USTaxCalculator2018());
        }

        [Test]
        public void Calculate2018Test()
        {
            var supportCase = new SupportCase(2018);
            var masterTaxPackage = new MasterTaxPackage();
            var taxPayer = new TaxPayerBase();
            var setting = new PartnerSettings();
            setting.SupportCase = supportCase;

            var calculator = new y2018.USTaxCalculator2018(
                                 masterTaxPackage,
                                 taxPayer,
                                 setting,
                                 null)
            {
                payer =
                {
                    Wages = 50000
                }
            };
            calculator.Calculate();

            Assert.IsTrue(calculator.UsTaxPackage.FederalTaxOwed > 0);
        }

        [Test]
        public void NiiSaltLimitation2018Test()
        {
            // This test builds a 2019 case even though it drives the 2018 calculators.
            var supportCase = new SupportCase(2019);
            var masterTaxPackage = new MasterTaxPackage();
            var taxPayer = new TaxPayerBase();
            var setting = new PartnerSettings();
            setting.SupportCase = supportCase;
            var childSettings = new Dictionary<Child, IChildSettings>();

            var stateCalculator = new state.ca.y2018.TaxCalculator2018(masterTaxPackage, taxPayer, setting, childSettings);
            var calculator = new y2018.USTaxCalculator2018(
                masterTaxPackage,
                taxPayer,
                setting,
                childSettings,
                stateCalculator);
            var child = setting.SupportCase.PrimaryRelationship.AddChild();
            setting.SupportCase.ChildSettings[child].Custodian = setting.SupportCase.PrimaryRelationship.Partner1;

            calculator.payer.Wages = 500000;
            calculator.payer.QualifiedDividends = 500000;
            calculator.payer.PropertyTax = 100000;
            calculator.Calculate();

            // The line value is read but never asserted; the test checks only that Calculate and
            // the cast do not throw.
            var nii = (decimal)calculator.UsTaxPackage.Forms[y2018.Form8960.FormName].Lines[y2018.Form8960.L9b].Value;
        }

        [Test]
        public void ActcAmount2018Test()
        {
            var supportCase = new SupportCase(2019);
            var masterTaxPackage = new MasterTaxPackage();
            var taxPayer = new TaxPayerBase();
            var setting = new PartnerSettings();
            setting.SupportCase = supportCase;
            var childSettings = new Dictionary<Child, IChildSettings>();

            var calculator = new y2018.USTaxCalculator2018(
                masterTaxPackage,
                taxPayer,
                setting,
                childSettings,
                null);
            // Wages are set to the threshold of the 12% bracket for the current filing status.
            var income = calculator.Data.FilingStatusData[calculator.settings.FilingStatus].IncomeTaxSchedule.getBracket(.12m).IncomeThreshold;
            calculator.payer.Wages = income;
            var child = setting.SupportCase.PrimaryRelationship.AddChild();
            setting.SupportCase.ChildSettings[child].Custodian = setting.SupportCase.PrimaryRelationship.Partner1;
            setting.IncludeCtc = true;
            setting.ExemptionCountMethod = ExemptionCountMethod.User;
            setting.UserExemptions.Dependent = 1;
            setting.UserExemptions.CtcKids = 1;

            calculator.Calculate();

            // With one qualifying child at this income, the two credit parts together are 15% of
            // the wages over 2500 in whole dollars: (9525 - 2500) x 0.15 = 1053.75, so 1054.
            Assert.AreEqual(1054m, calculator.ustp.AdditionalChildTaxCredit + calculator.ustp.CTC);
        }

        [Test]
        public void Estimated2018SingleZeroRateGainsStopAtSingleBreakpoint()
        {
            // A single filer with only qualified dividends and taxable income between 38,600 and
            // 77,200 has 38,600 taxed at 0% on the worksheet (line 11).
            var setting = new PartnerSettings { SupportCase = new SupportCase(2018), FilingStatus = FilingStatus.Single };
            var calculator = new y2016.USTaxCalculator2018Estimated(new MasterTaxPackage(),
                new TaxPayerBase { QualifiedDividends = 70000 }, setting, new Dictionary<Child, IChildSettings>(), null);
            calculator.Calculate();

            Assert.AreEqual(38600m, calculator.ustp.DivCgWs.line11);
        }

        [Test]
        public void QbidTest10()
        {
            var supportCase = new SupportCase(2018);
            var masterTaxPackage = new MasterTaxPackage();
            var taxPayer = new TaxPayerBase();
            var setting = new PartnerSettings();
            setting.SupportCase = supportCase;
            var childSettings = new Dictionary<Child, IChildSettings>();

            var stateCalculator = new state.ca.y2018.TaxCalculator2018(masterTaxPackage, taxPayer, setting, childSettings);
            var calculator = new y2018.USTaxCalculator2018(
                masterTaxPackage,
                taxPayer,
                setting,
                childSettings,
                stateCalculator);
            var child = setting.SupportCase.PrimaryRelationship.AddChild();
            setting.SupportCase.ChildSettings[child].Custodian = setting.SupportCase.PrimaryRelationship.Partner1;
            calculator.payer.Wages = 100000;
            calculator.payer.LongTermCapitalGain = 500000;
            // This test has no assertion. It passes as long as Calculate finishes with one
            // business deduction worksheet.
            calculator.payer.QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction
            {
                BusinessName = "ABC Towing",
                BusinessWages = 30000,
                QualifiedBusinessIncome = 100000
            });

            calculator.Calculate();
        }
    }
}

/*
 * Tests the 2019 federal calculator on its own and alongside the 2019 California calculator. Most
 * tests build USTaxCalculator2019 from a support case, a master package, a payer, partner
 * settings, a child-settings map and an optional companion calculator. The last two instead use a
 * MasterTaxCalculator and read P1's package. Children are added to the primary relationship after
 * the calculators exist and get Partner1 as custodian, and the credit tests also choose the user
 * count method with counts in UserExemptions. Results are read either from UsTaxPackage's form
 * map, keyed by form name, or from the typed ustp package.
 */
using NUnit.Framework;
using System.Collections.Generic;

using west.tax.state.ca.y2019;
using west.tax.us.y2019;

namespace west.tax.us.Test
{
    [TestFixture]
    public class UsTaxCalculator2019Test
    {
        [Test]
        public void Instantiation2019Test()
        {
            // This only checks that the parameterless constructor yields an object.
            Assert.NotNull(new west.tax.us.y2019.USTaxCalculator2019());
        }

        [Test]
        public void Calculate2019Test()
        {
            west.support.SupportCase supportCase = new west.support.SupportCase(2019);
            west.tax.MasterTaxPackage taxPackage = new west.tax.MasterTaxPackage();
            west.tax.TaxPayerBase taxPayer = new TaxPayerBase();
            west.support.PartnerSettings partnerSettings = new west.support.PartnerSettings { SupportCase = supportCase };
            // This test passes no child settings and no companion calculator.
            Dictionary<Child, west.support.IChildSettings> childSettings = null;
            TaxCalculator taxCalculator = null;
            // The nested initializer sets Wages on the payer object the calculator already holds
            // rather than replacing that object.
            USTaxCalculator2019 calculator = new west.tax.us.y2019.USTaxCalculator2019(taxPackage, taxPayer, partnerSettings, childSettings, taxCalculator)
            {
                payer = { Wages = 50000 }
            };

            calculator.Calculate();
            Assert.IsTrue(calculator.UsTaxPackage.FederalTaxOwed > 0);
        }

        [Test]
        public void NiiSaltLimitation2019Test()
        {
            west.support.SupportCase supportCase = new west.support.SupportCase(2019);
            MasterTaxPackage taxPackage = new west.tax.MasterTaxPackage
            {
                StateTaxPackage = new CaTaxPackage2019(2019)
            };
            west.tax.TaxPayerBase taxpayer = new west.tax.TaxPayerBase();
            west.support.PartnerSettings partnerSettings = new west.support.PartnerSettings { SupportCase = supportCase };
            Dictionary<Child, west.support.IChildSettings> childSettings = new Dictionary<Child, west.support.IChildSettings>();
            // The California calculator shares the package, payer, settings and child map, and it
            // is handed to the federal calculator as its fifth argument.
            TaxCalculator ctc = new west.tax.state.ca.y2019.TaxCalculator2019(taxPackage, taxpayer, partnerSettings, childSettings);
            USTaxCalculator2019 calculator = new west.tax.us.y2019.USTaxCalculator2019(taxPackage, taxpayer, partnerSettings, childSettings, ctc);
            // The child is added after both calculators are built, and Partner1 is made its
            // custodian.
            Child child = partnerSettings.SupportCase.PrimaryRelationship.AddChild();
            partnerSettings.SupportCase.ChildSettings[child].Custodian = partnerSettings.SupportCase.PrimaryRelationship.Partner1;

            calculator.payer.Wages = 500000;
            calculator.payer.QualifiedDividends = 500000;
            calculator.payer.PropertyTax = 100000;
            calculator.Calculate();

            decimal SaltBeforeNiiAdjustment = (decimal)calculator.UsTaxPackage.Forms[Form8960.FormName].Lines[(int)Form8960.L9b].Value;
            Assert.AreEqual(500000m, calculator.ustp.F8960.line8);
        }

        [Test]
        public void ActcAmount2019Test()
        {
            west.support.SupportCase supportCase = new west.support.SupportCase(2019);
            MasterTaxPackage taxPackage = new west.tax.MasterTaxPackage();
            west.tax.TaxPayerBase taxpayer = new west.tax.TaxPayerBase();
            west.support.PartnerSettings partnerSettings = new west.support.PartnerSettings { SupportCase = supportCase };
            Dictionary<Child, west.support.IChildSettings> childSettings = new Dictionary<Child, west.support.IChildSettings>();
            USTaxCalculator2019 calculator = new west.tax.us.y2019.USTaxCalculator2019(taxPackage, taxpayer, partnerSettings, childSettings,  null);
            // Wages are set to the income at which the 12% bracket begins for the filing status in
            // the calculator's settings.
            decimal refundableThreshold = calculator.Data.FilingStatusData[calculator.settings.FilingStatus].IncomeTaxSchedule.getBracket(.12m).IncomeThreshold;

               calculator.payer.Wages = refundableThreshold;
            Child child = partnerSettings.SupportCase.PrimaryRelationship.AddChild();
            partnerSettings.SupportCase.ChildSettings[child].Custodian = partnerSettings.SupportCase.PrimaryRelationship.Partner1;
            partnerSettings.IncludeCtc = true;
            // The user count method is chosen, with one dependent and one credit child entered in
            // UserExemptions.
            partnerSettings.ExemptionCountMethod = ExemptionCountMethod.User;
            partnerSettings.UserExemptions.Dependent = 1;
            partnerSettings.UserExemptions.CtcKids = 1;

            calculator.Calculate();
            // 1,080 is 15% of 7,200, the earned income above 2,500 when the bracket starts at
            // 9,700. Summing both credits keeps the split between them out of the test.
            Assert.AreEqual(1080m, calculator.ustp.AdditionalChildTaxCredit + calculator.ustp.CTC);
        }

        [Test]
        public void ActcTurnedOffThreeChildren2019Test()
        {
            west.support.SupportCase supportCase = new west.support.SupportCase(2019);
            west.support.PartnerSettings partnerSettings = new west.support.PartnerSettings { SupportCase = supportCase };
            USTaxCalculator2019 calculator = new USTaxCalculator2019(new MasterTaxPackage(), new west.tax.TaxPayerBase(), partnerSettings, new Dictionary<Child, west.support.IChildSettings>(), null);
            // This case has 30,000 of wages with three user-counted credit children and the
            // refundable part switched off.
            calculator.payer.Wages = 30000m;
            Child child = partnerSettings.SupportCase.PrimaryRelationship.AddChild();
            partnerSettings.SupportCase.ChildSettings[child].Custodian = partnerSettings.SupportCase.PrimaryRelationship.Partner1;
            partnerSettings.IncludeCtc = true;
            partnerSettings.IncludeRefundableCtc = false;
            partnerSettings.ExemptionCountMethod = ExemptionCountMethod.User;
            partnerSettings.UserExemptions.Dependent = 3;
            partnerSettings.UserExemptions.CtcKids = 3;

            calculator.Calculate();
            // The 15% amount covers the unused credit of three children, yet with the refundable
            // credit turned off none of it is refundable.
            Assert.AreEqual(0m, calculator.ustp.AdditionalChildTaxCredit);
        }
        [Test]
        public void QbidTest10()
        {
            west.support.SupportCase supportCase = new west.support.SupportCase(2019);
            MasterTaxPackage taxPackage = new west.tax.MasterTaxPackage()
            {
                StateTaxPackage = new CaTaxPackage2019(2019)
            };
            west.tax.TaxPayerBase taxpayer = new west.tax.TaxPayerBase();
            west.support.PartnerSettings partnerSettings = new west.support.PartnerSettings { SupportCase = supportCase };
            Dictionary<Child, west.support.IChildSettings> childSettings = new Dictionary<Child, west.support.IChildSettings>();
            TaxCalculator stateCalculator = new west.tax.state.ca.y2019.TaxCalculator2019(taxPackage, taxpayer, partnerSettings, childSettings);
            USTaxCalculator2019 calculator = new west.tax.us.y2019.USTaxCalculator2019(taxPackage, taxpayer, partnerSettings, childSettings, stateCalculator);
            Child child1 = partnerSettings.SupportCase.PrimaryRelationship.AddChild();
            partnerSettings.SupportCase.ChildSettings[child1].Custodian = partnerSettings.SupportCase.PrimaryRelationship.Partner1;
           
            calculator.payer.Wages = 100000;
            calculator.payer.LongTermCapitalGain = 500000;
            // One business worksheet is added, with 100,000 of qualified income and 30,000 of
            // business wages, on top of 100,000 of wages and 500,000 of long-term gain.
            calculator.payer.QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction
            {
                BusinessName = "ABC Towing",
                BusinessWages = 30000,
                QualifiedBusinessIncome = 100000
            });
        
            // No assertion follows, so the test passes when the calculation completes without an
            // exception.
            calculator.Calculate();

           }

        /// <summary>
        /// A qualifying widow(er) files with the joint standard deduction, 24,400 in 2019.
        /// </summary>
        [Test]
        public void SurvivingSpouse2019Test()
        {
            // A parameterless MasterTaxCalculator comes with its own support case, whose year is
            // set to 2019 here.
            var mtc = new west.support.util.MasterTaxCalculator();
            mtc.SupportCase.Year = 2019;
            mtc.SupportCase.P1.Wages = 60000;
            ((west.support.PartnerSettings)mtc.SupportCase.P1Settings).FilingStatus = FilingStatus.SurvivingSpouse;
            // The filing status was set through a cast of P1Settings to PartnerSettings.
            // Calculate's result is indexed by partner, and the cast to TaxPackage2019 exposes
            // StandardDeduction.
            var package = (TaxPackage2019)mtc.Calculate()[mtc.SupportCase.P1].UsTaxPackage;
            Assert.AreEqual(24400m, package.StandardDeduction);
        }

        /// <summary>
        /// A single filer's 2019 student loan interest deduction phases out between 70,000 and
        /// 85,000 of modified AGI, so none is left at 100,000.
        /// </summary>
        [Test]
        public void StudentLoanInterestPhaseOut2019Test()
        {
            var mtc = new west.support.util.MasterTaxCalculator();
            mtc.SupportCase.Year = 2019;
            mtc.SupportCase.P1.Wages = 100000;
            // The case has 2,000 of interest at 100,000 of wages, above the top of the phase-out
            // range.
            mtc.SupportCase.P1.StudentLoanInterest = 2000;
            var package = (TaxPackage2019)mtc.Calculate()[mtc.SupportCase.P1].UsTaxPackage;
            // The allowed deduction is read from line20 of Schedule 1.
            Assert.AreEqual(0m, package.Sched1.line20);
        }
    }
}

/*
 * Tests 2020-era federal results in two ways: by building USTaxCalculator2020 directly from a
 * master package, payer and settings, and by running a taxes-only CaseModel over a SupportCase and
 * reading forms out of its results. SetUp rebuilds every shared field before each test, so no test
 * sees another's changes. Several tests write a value through a SupportCaseComposite wrapper or a
 * settings object, run Calculate, and then check that the value reads back from each place it was
 * written.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using west.tax;
using west.support;
using west.util;

namespace west.tax.us.Test

{
    [TestFixture]
    public class UsTaxCalculator2020Test
    {
        /// <summary>
        /// Built for 2020 in SetUp; tests that need a case for their own year argument create one
        /// and replace it.
        /// </summary>
        private SupportCase supportCase;
        private CaseModel caseModel;
        private MasterTaxPackage masterTaxPackage;
        private TaxPayerBase taxPayer;
        private PartnerSettings setting;
        private y2020.TaxPackage2020 taxPackage2020;
        private state.StateTaxSettings stateSettings;

        /// <summary>
        /// NUnit runs this before every test, so each test starts from new objects.
        /// </summary>
        [SetUp]
        public void CreateDependents()
        {
            supportCase = new SupportCase(2020);
            caseModel = CaseModel.GetTaxesOnlyModel();
            masterTaxPackage = new MasterTaxPackage();
            taxPayer = new TaxPayerBase();
            setting = new PartnerSettings();
            taxPackage2020 = new y2020.TaxPackage2020();
            stateSettings = new state.StateTaxSettings();
        }

        [Test]
        public void Instantiation2020Test()
        {
            // The parameterless constructor must succeed with no package, payer or settings
            // supplied.
            Assert.NotNull(new y2020.USTaxCalculator2020());
        }

        [Test]
        public void Calculate2020Test()
        {
            // The settings are linked to the 2020 case before the calculator is built from them.
            setting.SupportCase = supportCase;

            // The nested initializer sets Wages on the payer object the calculator already holds
            // rather than replacing it. Child settings are passed as null and no state calculator
            // is given.
            var calculator = new y2020.USTaxCalculator2020(
                this.masterTaxPackage,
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

            // With 50,000 of wages and nothing else entered, federal tax owed must be above zero.
            Assert.IsTrue(calculator.UsTaxPackage.FederalTaxOwed > 0);
        }

        [Test]
        public void NiiSaltLimitation2020Test()
        {
            // A 2020 California package is placed in the master package before the state
            // calculator is built over it.
            masterTaxPackage.StateTaxPackage = new state.ca.y2020.CaTaxPackage2020(2020);
            setting.SupportCase = supportCase;
            var childSettings = new Dictionary<Child, IChildSettings>();

            var stateCalculator = new state.ca.y2020.TaxCalculator2020(masterTaxPackage, taxPayer, setting, childSettings);
            var calculator = new y2020.USTaxCalculator2020(
                this.masterTaxPackage,
                taxPayer,
                setting,
                childSettings,
                stateCalculator);
            // The child is added to the case the settings point at after both calculators are
            // built but before Calculate runs.
            var child = setting.SupportCase.PrimaryRelationship.AddChild();
            setting.SupportCase.ChildSettings[child].Custodian = setting.SupportCase.PrimaryRelationship.Partner1;

            calculator.payer.Wages = 500000;
            calculator.payer.QualifiedDividends = 500000;
            calculator.payer.PropertyTax = 100000;
            calculator.Calculate();

            Assert.AreEqual(500000m, calculator.ustp.F8960.line8);
        }

        [Test]
        public void ActcAmount2020Test()
        {
            setting.SupportCase = supportCase;
            var childSettings = new Dictionary<Child, IChildSettings>();

            var calculator = new y2020.USTaxCalculator2020(
                this.masterTaxPackage,
                taxPayer,
                setting,
                childSettings,
                null);
            // Wages are set to the income at which the 12% bracket starts for the settings' filing
            // status.
            var income = calculator.Data.FilingStatusData[calculator.settings.FilingStatus].IncomeTaxSchedule.getBracket(.12m).IncomeThreshold;
            calculator.payer.Wages = income;
            var child = setting.SupportCase.PrimaryRelationship.AddChild();
            setting.SupportCase.ChildSettings[child].Custodian = setting.SupportCase.PrimaryRelationship.Partner1;
            setting.IncludeCtc = true;
            // With the user method, the dependent and child-tax-credit counts are taken from the
            // numbers given here rather than counted from the case.
            setting.ExemptionCountMethod = ExemptionCountMethod.User;
            setting.UserExemptions.Dependent = 1;
            setting.UserExemptions.CtcKids = 1;

            calculator.Calculate();

            // The sum of both credits is asserted, so the test holds however the 1,106 divides
            // between the nonrefundable and the additional (refundable) credit.
            Assert.AreEqual(1106m, calculator.ustp.AdditionalChildTaxCredit + calculator.ustp.CTC);
        }

        [Test]
        public void QbidTest()
        {
            masterTaxPackage.StateTaxPackage = new state.ca.y2020.CaTaxPackage2020(2020);
            setting.SupportCase = supportCase;
            var childSettings = new Dictionary<Child, IChildSettings>();

            var stateCalculator = new state.ca.y2020.TaxCalculator2020(masterTaxPackage, taxPayer, setting, childSettings);
            var calculator = new y2020.USTaxCalculator2020(
                this.masterTaxPackage,
                taxPayer,
                setting,
                childSettings,
                stateCalculator);
            var child = setting.SupportCase.PrimaryRelationship.AddChild();
            setting.SupportCase.ChildSettings[child].Custodian = setting.SupportCase.PrimaryRelationship.Partner1;
            calculator.payer.Wages = 100000;
            calculator.payer.LongTermCapitalGain = 500000;
            // One qualified business with 100,000 of qualified income and 30,000 of business
            // wages; the name is free text.
            calculator.payer.QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction
            {
                BusinessName = "ABC Towing",
                BusinessWages = 30000,
                QualifiedBusinessIncome = 100000
            });

            // There is no assertion, so the test passes as long as Calculate completes without
            // throwing.
            calculator.Calculate();
        }

        [Test]
        [TestCase(2020, 250)]
        public void CalculateEducatorExpenseCapped_FilingStatusSingle_Test(int year, decimal expected)
        {
            supportCase = new SupportCase(year);
            caseModel.SupportCase = supportCase;

            caseModel.SupportCase.P1.Wages = 50000;
            caseModel.SupportCase.P1.EducatorExpenses = 300m;

            caseModel.Calculate();
            Assert.AreEqual(((y2020.Sched1)(caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms[y2020.Sched1.FormName])).line10, expected);
        }

        [Test]
        [TestCase(2020, 250)]
        [TestCase(2021, 250)]
        [TestCase(2022, 252.764902127)]
        public void CalculateEducatorExpense_FilingStatusSingle_Test(int year, decimal expected)
        {

            // The case used is the one SetUp built for 2020.
            caseModel.SupportCase = supportCase;

            caseModel.SupportCase.P1.Wages = 5000;
            caseModel.SupportCase.P1.EducatorExpenses = 200m;

            caseModel.Calculate();
            Assert.AreEqual(((y2020.Sched1)(caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms[y2020.Sched1.FormName])).line10, caseModel.SupportCase.P1.EducatorExpenses);
        }

        [Test]
        [TestCase(2020, 500)]
        [TestCase(2021, 500)]
        [TestCase(2022, 500)]
        public void CalculateEducatorExpenseCapped_FilingMFJ_Test(int year, decimal expected)
        {
            caseModel.SupportCase = supportCase;

            caseModel.SupportCase.P1.Wages = 5000;
            caseModel.SupportCase.P1.EducatorExpenses = 600m;
       
            var p1Settings = caseModel.SupportCase.P1Settings;
            var p2Settings = caseModel.SupportCase.P2Settings;

            // Filing status is held on each partner's settings, so both are set to joint.
            p1Settings.FilingStatus =  FilingStatus.MarriedFilingJoint;
            p2Settings.FilingStatus =  FilingStatus.MarriedFilingJoint;

            caseModel.Calculate();
            Assert.AreEqual(((y2020.Sched1)(caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms[y2020.Sched1.FormName])).line10, expected);
        }

        [Test]
        [TestCase(2020, 500)]
        [TestCase(2021, 500)]
        [TestCase(2022, 500)]
        public void CalculateEducatorExpense_FilingMFJ_Test(int year, decimal expected)
        {

            caseModel.SupportCase = supportCase;

            caseModel.SupportCase.P1.Wages = 5000;
            caseModel.SupportCase.P1.EducatorExpenses = 400m;
         
            var p1Settings = caseModel.SupportCase.P1Settings;
            var p2Settings = caseModel.SupportCase.P2Settings;

            p1Settings.FilingStatus =  FilingStatus.MarriedFilingJoint;
            p2Settings.FilingStatus =  FilingStatus.MarriedFilingJoint;


            caseModel.Calculate();
            Assert.AreEqual(((y2020.Sched1)(caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms[y2020.Sched1.FormName])).line10, caseModel.SupportCase.P1.EducatorExpenses);
        }

        [Test]
        [TestCase(2020, 0)]
        public void Calculate_SeparatedButQualifiedForFedEITCStatus_Test(int year, double expected)
        {
            supportCase = new SupportCase(year);
            caseModel.SupportCase = supportCase;
            // The composite wraps this same case, and P1's EITC flag is set through it.
            var sc = new SupportCaseComposite(this.supportCase);

            caseModel.SupportCase.P1.Wages = 5000;
            caseModel.SupportCase.P1Settings.FilingStatus =  FilingStatus.MarriedFilingSeparate;
            sc.p1.SeparatedButQualifiedForFedEITCStatus = true;

            caseModel.Calculate();
            Assert.AreEqual(((y2020.EicQualWs)(caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms[y2020.EicQualWs.FormName])).line5_1_9, expected);
            Assert.IsTrue(sc.p1.SeparatedButQualifiedForFedEITCStatus);
            // The flag must read back true on the composite's partner while the primary
            // relationship's own flag stays false.
            Assert.IsFalse(supportCase.PrimaryRelationship.SeparatedButQualifiedForFedEITCStatus);
        }

        [Test]
        [TestCase(2020, 1000)]
        [TestCase(2021, 1000)]
        public void CustomStateTaxAmountTest(int year, decimal expected)
        {
            // The same 1,000 is written to five holders: the package, the composite's settings and
            // partner, and the separate state settings, plus one read back from the case.
            supportCase = new SupportCase(year);
            caseModel.SupportCase = supportCase;
            var sc = new SupportCaseComposite(this.supportCase);
            caseModel.SupportCase.P1.Wages = 5000;
            var p1Settings = caseModel.SupportCase.P1Settings;
            taxPackage2020.CustomStateTaxAmount = 1000m;
            sc.P1Settings.CustomStateTaxAmount = 1000m;
            sc.p1.CustomStateTaxAmount = 1000m;
            stateSettings.CustomStateTaxAmount = 1000m;
            

            caseModel.Calculate();
            // p1Settings is only read from the case and never written here, so this passes only if
            // the value set through the composite reaches the case's P1 settings.
            Assert.AreEqual(expected,p1Settings.CustomStateTaxAmount);
            Assert.AreEqual(expected,taxPackage2020.CustomStateTaxAmount);
            Assert.AreEqual(expected,sc.P1Settings.CustomStateTaxAmount);
            Assert.AreEqual(expected,sc.p1.CustomStateTaxAmount);
            Assert.AreEqual(expected,stateSettings.CustomStateTaxAmount);
        }

        [Test]
        [TestCase(2020, "CA")]
        [TestCase(2021, "CA")]
        [TestCase(2021, "5")]
        public void TaxReturnFiledStateTest(int year, String input)
        {
            // Every case, including the input "5", expects "CA" back on both the composite's
            // settings and its partner after Calculate.
            var actual = "CA";
            supportCase = new SupportCase(year);
            caseModel.SupportCase = supportCase;
            var sc = new SupportCaseComposite(this.supportCase);
            caseModel.SupportCase.P1.Wages = 5000;
            sc.P1Settings.TaxReturnFiledState = input;
       
            caseModel.Calculate();
            Assert.AreEqual(actual, sc.P1Settings.TaxReturnFiledState);
            Assert.AreEqual(actual, sc.p1.TaxReturnFiledState);
        }

        [Test]
        [TestCase(2020, 1, 0)]
        [TestCase(2020, 1, 500)]
        public void StateTaxMultiplierTest(int year, double multiplier, decimal customAmount)
        {
            supportCase = new SupportCase(year);
            caseModel.SupportCase = supportCase;
            var sc = new SupportCaseComposite(this.supportCase);
            caseModel.SupportCase.P1.Wages = 5000;
            // Covers a custom state tax amount of both 0 and 500 with a multiplier of 1.
            sc.p1.CustomStateTaxAmount = customAmount;
            sc.p1.StateTaxMultiplier = multiplier;
            stateSettings.StateTaxMultiplier = multiplier;
        
            caseModel.Calculate();
            // The multiplier must read back unchanged on the composite's partner and on the
            // separate state settings.
            Assert.AreEqual(multiplier, sc.p1.StateTaxMultiplier);
            Assert.AreEqual(multiplier, stateSettings.StateTaxMultiplier);
            
        }
    }
}

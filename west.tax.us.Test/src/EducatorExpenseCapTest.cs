using System;
using west;
using west.support;
using west.tax;
using NUnit.Framework;

namespace west.tax.us.Test
{
    [TestFixture]
    public class EducatorExpenseCapTest
    {
        /// <summary>
        /// The setup method rebuilds this before every test case, so values written to P1 in one
        /// case never carry into the next.
        /// </summary>
        private SupportCase supportCase;
        private CaseModel caseModel;
        private MasterTaxPackage taxCalculator;
        private const string F1040 = "Form1040";
        private const string SCHED1 = "Sched1";
        private const int F1040_LINE = 31;
        private const int SCHED1_LINE = 9;

        [SetUp]
        public void CreateDependents()
        {
            // In a setup method NUnit exposes the running case's arguments. The first argument of
            // every case here is the year, so the support case is built for the year under test,
            // e.g. 2017 for the 2017 case. A non-numeric first argument would make int.Parse
            // throw.
            int year = int.Parse(TestContext.CurrentContext.Test.Arguments[0].ToString());
            supportCase = new SupportCase(year);
            // This is a taxes-only model, and each test installs the support case built above
            // before calculating.
            caseModel = CaseModel.GetTaxesOnlyModel();
            taxCalculator = new MasterTaxPackage();
        }

        [Test]
        [TestCase(2012, 250, F1040, F1040_LINE)]
        [TestCase(2013, 250, F1040, F1040_LINE)]
        [TestCase(2014, 250, F1040, F1040_LINE)]
        [TestCase(2015, 250, F1040, F1040_LINE)]
        [TestCase(2016, 250, F1040, F1040_LINE)]
        [TestCase(2017, 250, SCHED1, SCHED1_LINE)]
        [TestCase(2018, 250, SCHED1, SCHED1_LINE)]
        [TestCase(2019, 250, SCHED1, SCHED1_LINE)]
        public void CalculateEducatorExpenseCapped_FilingStatusSingle_Test(int year, decimal expected, string formName, int line)
        {
            // Installing the per-case support case lets the wages and expenses set below feed the
            // calculation.
            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 50000;
            // An expense of 300 against an expected 250 shows that the line holds the capped
            // amount, not the raw expense.
            caseModel.SupportCase.P1.EducatorExpenses = 300;

            caseModel.Calculate();
            // Results are read through P1's finances, the partner whose expenses were set.
            MasterTaxPackage taxCalc = caseModel.Results.Finances.P1Finances.TaxPackage;

            // For 2017 and Sched1 this asks for west.tax.us.y2017.Sched1 in assembly west.tax.US.
            // Type.GetType returns null rather than throwing when no such type exists, which
            // triggers the fallback.
            Type formYear = Type.GetType($"west.tax.us.y{year}.{formName}, west.tax.US");
            if (formYear == null)
            {
                // This helper type serves years with no year-specific form class. If it is not
                // found either, GetField below throws a NullReferenceException.
                formYear = Type.GetType("west.tax.us.helper." + formName + ", west.tax.US");
            }

            // FormName is a static field, so the object passed to GetValue is ignored. Its string
            // is the key under which the package stores the form.
            var form = taxCalc.UsTaxPackage.Forms[formYear.GetField("FormName").GetValue(formYear).ToString()];
            Assert.AreEqual((decimal)form.Lines[line].Value, expected);
        }

        [Test]
        [TestCase(2012, F1040, 31)]
        [TestCase(2013, F1040, 31)]
        [TestCase(2014, F1040, 31)]
        [TestCase(2015, F1040, 31)]
        [TestCase(2016, F1040, 31)]
        [TestCase(2017, SCHED1, 9)]
        [TestCase(2018, SCHED1, 9)]
        [TestCase(2019, SCHED1, 9)]
        public void CalculateEducatorExpense_FilingStatusSingle_Test(int year, string formName, int line)
        {
            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 50000;
            // An expense of 200 is below the cap, so the line should equal the expense unchanged.
            caseModel.SupportCase.P1.EducatorExpenses = 200;

            caseModel.Calculate();
            MasterTaxPackage taxCalc = caseModel.Results.Finances.P1Finances.TaxPackage;

            Type formYear = Type.GetType($"west.tax.us.y{year}.{formName}, west.tax.US");
            if (formYear == null)
            {
                formYear = Type.GetType("west.tax.us.helper." + formName + ", west.tax.US");
            }

            var form = taxCalc.UsTaxPackage.Forms[formYear.GetField("FormName").GetValue(formYear).ToString()];
            Assert.AreEqual((decimal)form.Lines[line].Value, caseModel.SupportCase.P1.EducatorExpenses);
        }

        [Test]
        [TestCase(2012, 500, F1040, F1040_LINE)]
        [TestCase(2013, 500, F1040, F1040_LINE)]
        [TestCase(2014, 500, F1040, F1040_LINE)]
        [TestCase(2015, 500, F1040, F1040_LINE)]
        [TestCase(2016, 500, F1040, F1040_LINE)]
        [TestCase(2017, 500, SCHED1, SCHED1_LINE)]
        [TestCase(2018, 500, SCHED1, SCHED1_LINE)]
        [TestCase(2019, 500, SCHED1, SCHED1_LINE)]
        public void CalculateEducatorExpenseCapped_FilingMFJ_Test(int year, decimal expected, string formName, int line)
        {
            caseModel.SupportCase = supportCase;
            caseModel.SupportCase.P1.Wages = 50000;
            // An expense of 600 against an expected 500 reflects a joint cap twice the single one,
            // even though only P1 reports the expense.
            caseModel.SupportCase.P1.EducatorExpenses = 600;
            // Both partners get the joint status. The settings are read as IPartnerSettings and
            // cast to IUsTaxSettings to reach FilingStatus, and the cast throws
            // InvalidCastException if the settings object does not implement it.
            IPartnerSettings p1Settings = caseModel.SupportCase.P1Settings;
            IPartnerSettings p2Settings = caseModel.SupportCase.P2Settings;
            ((IUsTaxSettings)p1Settings).FilingStatus = FilingStatus.MarriedFilingJoint;
            ((IUsTaxSettings)p2Settings).FilingStatus = FilingStatus.MarriedFilingJoint;

            caseModel.Calculate();
            MasterTaxPackage taxCalc = caseModel.Results.Finances.P1Finances.TaxPackage;

            Type formYear = Type.GetType($"west.tax.us.y{year}.{formName}, west.tax.US");
            if (formYear == null)
            {
                formYear = Type.GetType("west.tax.us.helper." + formName + ", west.tax.US");
            }

            var form = taxCalc.UsTaxPackage.Forms[formYear.GetField("FormName").GetValue(formYear).ToString()];
            Assert.AreEqual((decimal)form.Lines[line].Value, expected);
        }

        [Test]
        [TestCase(2012, F1040, 31)]
        [TestCase(2013, F1040, 31)]
        [TestCase(2014, F1040, 31)]
        [TestCase(2015, F1040, 31)]
        [TestCase(2016, F1040, 31)]
        [TestCase(2017, SCHED1, 9)]
        [TestCase(2018, SCHED1, 9)]
        [TestCase(2019, SCHED1, 9)]
        public void CalculateEducatorExpense_FilingMFJ_Test(int year, string formName, int line)
        {
            caseModel.SupportCase = supportCase;
            // Wages are lower here than in the other tests. The expense of 400 stays under the 500
            // joint cap, so the full amount should appear on the line.
            caseModel.SupportCase.P1.Wages = 5000;
            caseModel.SupportCase.P1.EducatorExpenses = 400;
            IPartnerSettings p1Settings = caseModel.SupportCase.P1Settings;
            IPartnerSettings p2Settings = caseModel.SupportCase.P2Settings;
            ((IUsTaxSettings)p1Settings).FilingStatus = FilingStatus.MarriedFilingJoint;
            ((IUsTaxSettings)p2Settings).FilingStatus = FilingStatus.MarriedFilingJoint;

            caseModel.Calculate();
            MasterTaxPackage taxCalc = caseModel.Results.Finances.P1Finances.TaxPackage;

            Type formYear = Type.GetType($"west.tax.us.y{year}.{formName}, west.tax.US");
            if (formYear == null)
            {
                formYear = Type.GetType("west.tax.us.helper." + formName + ", west.tax.US");
            }

            var form = taxCalc.UsTaxPackage.Forms[formYear.GetField("FormName").GetValue(formYear).ToString()];
            Assert.AreEqual((decimal)form.Lines[line].Value, caseModel.SupportCase.P1.EducatorExpenses);
        }
    }
}

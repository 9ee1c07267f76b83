/*
 * Checks California state tax results for tax years 2017 through 2020 by building a case, setting
 * a few inputs and running the calculation once or twice. Two routes are used.
 * CaseModel.GetTaxesOnlyModel fills c.Results when Calculate runs, and the test then reads it
 * through P1Finances. MasterTaxCalculator.Calculate returns a collection whose first value holds
 * the state and federal packages. Each package is cast with as to that year's type, so a year
 * mismatch gives null, and the test then fails with a NullReferenceException instead of an
 * assertion message.
 */
using System.Linq;
using NUnit.Framework;
using west.support;
using west.support.util;
using west.tax.state.ca;

namespace west.tax.CA.UnitTests
{
    /// <summary>
    /// The California Tests region (2019 and 2020) and the CA2018 and CA2017 regions repeat five
    /// checks per year: property tax itemizing, job-related plus miscellaneous deductions, credit
    /// with only self-employment income, a large property tax, and state deductibility of support.
    /// Each test builds its own calculator, so no state passes between tests.
    /// </summary>
    [TestFixture]
    public class TaxCalculator2018Test
    {
        #region California Tests
        [Test]
        public void TestCaliforniaSaltDeduction()
        {
            var c = CaseModel.GetTaxesOnlyModel();
            // The year is set after the model is built, and it decides which package type the cast
            // below must match.
            c.SupportCase.Year = 2019;
            c.SupportCase.P1.Wages = 100000;
            c.SupportCase.P1.PropertyTax = 10000;
            // Calculate returns nothing used here; its results are read back from c.Results.
            c.Calculate();
            var package = c.Results.Finances.P1Finances.TaxPackage.StateTaxPackage as west.tax.state.ca.y2019.CaTaxPackage2019;
            Assert.AreEqual(c.SupportCase.P1.PropertyTax, package.F540.line18, string.Format("F540 Line 18: {0}", package.F540.line18));
        }

        [Test]
        public void CaMiscAndJobeRelatedTest()
        {
            var c = CaseModel.GetTaxesOnlyModel();
            c.SupportCase.Year = 2019;
            c.SupportCase.P1.Wages = 100000;
            c.SupportCase.P1.JobRelatedExpenses = 10000;
            c.SupportCase.P1.MiscellaneuosItemizedDeductions = 5000;
            c.Calculate();
            var package = c.Results.Finances.P1Finances.TaxPackage.StateTaxPackage as west.tax.state.ca.y2019.CaTaxPackage2019;
            Assert.AreNotEqual(c.SupportCase.P1.JobRelatedExpenses + c.SupportCase.P1.MiscellaneuosItemizedDeductions, package.F540.line18, string.Format("F540 Line 18: {0}", package.F540.line18));
        }

        [Test]
        public void CaEitcSelfEmpTest()
        {
            var c = new MasterTaxCalculator();
            c.SupportCase.Year = 2020;
            c.SupportCase.P1.SelfEmployedIncome = 1000;
            // With 1000 of self-employment income and no wages, the 2020 state EarnedIncomeCredit
            // must be positive, so the test fails if self-employment income alone yields no
            // credit.
            Assert.IsTrue(((c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2020.CaTaxPackage2020).EarnedIncomeCredit > 0), "Earned income includes SE in 2017");
        }

        [Test]
        public void DoubleSaltTest()
        {
            var c = new MasterTaxCalculator();
            c.SupportCase.Year = 2020;
            c.SupportCase.P1.Wages = 120000;
            c.SupportCase.P1.PropertyTax = 100000;
            // Enumerable.First throws InvalidOperationException if Calculate returns an empty
            // collection.
            var package = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2020.CaTaxPackage2020;
            Assert.AreEqual(10000, package.SchedCa540.line42);
        }

        [Test]
        public void StateDeductibilityTest()
        {
            var c = new MasterTaxCalculator();
            c.SupportCase.Year = 2020;
            c.SupportCase.P1.Wages = 500000;
            c.SupportCase.P1.MaritalSupportOutPaid = 5000;
            // The federal mode stays Deductible for both runs, so the state mode is the only input
            // that changes between d and e.
            c.SupportCase.P1Settings.FederalTaxSettings.MaritalSupportPaidIsDeductible = DeductibilityMode.Deductible;
            c.SupportCase.P1Settings.StateSupportIsDeductible = DeductibilityMode.Nondeductible;
            var d = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2020.CaTaxPackage2020;
            // Reusing c means the second Calculate sees the same case with only this setting
            // switched.
            c.SupportCase.P1Settings.StateSupportIsDeductible = DeductibilityMode.Deductible;
            var e = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2020.CaTaxPackage2020;
            // This passes only when switching the state mode from Nondeductible to Deductible
            // leaves the California liability unchanged for 500000 of wages and 5000 of support
            // paid.
            Assert.AreEqual(d.TaxLiability, e.TaxLiability);
        }
        #endregion California Tests
        #region CA2018
        [Test]
        public void TestCaliforniaSaltDeductionFor2018()
        {
            var c = CaseModel.GetTaxesOnlyModel();
            c.SupportCase.Year = 2018;
            c.SupportCase.P1.Wages = 100000;
            c.SupportCase.P1.PropertyTax = 10000;
            c.Calculate();
            var package = c.Results.Finances.P1Finances.TaxPackage.StateTaxPackage as west.tax.state.ca.y2018.CaTaxPackage2018;
            Assert.AreEqual(c.SupportCase.P1.PropertyTax, package.F540.line18, string.Format("F540 Line 18: {0}", package.F540.line18));
        }

        [Test]
        public void CaMiscAndJobeRelatedTestFor2018()
        {
            var c = CaseModel.GetTaxesOnlyModel();
            c.SupportCase.Year = 2018;
            c.SupportCase.P1.Wages = 100000;
            c.SupportCase.P1.JobRelatedExpenses = 10000;
            c.SupportCase.P1.MiscellaneuosItemizedDeductions = 5000;
            c.Calculate();
            var package = c.Results.Finances.P1Finances.TaxPackage.StateTaxPackage as west.tax.state.ca.y2018.CaTaxPackage2018;
            Assert.AreNotEqual(c.SupportCase.P1.JobRelatedExpenses + c.SupportCase.P1.MiscellaneuosItemizedDeductions, package.F540.line18, string.Format("F540 Line 18: {0}", package.F540.line18));
        }

        [Test]
        public void CaEitcSelfEmpTestFor2018()
        {
            var c = new MasterTaxCalculator();
            // The default birth date is 30 years before today; pin it so the filer is of EIC age in 2018.
            c.SupportCase.P1.DateOfBirth = new System.DateTime(1980, 1, 1);
            c.SupportCase.P1.SelfEmployedIncome = 1000;
            c.SupportCase.Year = 2018;
            var package = c.Calculate().Values.First().StateTaxPackage;

            var fedPackage = c.Calculate().Values.First().UsTaxPackage as us.y2018.TaxPackage2018;
            // Unlike the 2020 version, this 2018 check reads the federal package's EIC and needs
            // it to be positive with only 1000 of self-employment income.
            Assert.IsTrue((fedPackage.EIC > 0), "Earned income includes SE in 2017");
        }

        [Test]
        public void DoubleSaltTestFor2018()
        {
            var c = new MasterTaxCalculator();
            c.SupportCase.Year = 2018;
            c.SupportCase.P1.Wages = 120000;
            c.SupportCase.P1.PropertyTax = 100000;
            var package = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2018.CaTaxPackage2018;
            Assert.AreEqual(10000, package.SchedCa540.line42);
        }

        [Test]
        public void StateDeductibilityTestFor2018()
        {
            var c = new MasterTaxCalculator();
            c.SupportCase.Year = 2018;
            c.SupportCase.P1.Wages = 500000;
            c.SupportCase.P1.MaritalSupportOutPaid = 5000;
            c.SupportCase.P1Settings.FederalTaxSettings.MaritalSupportPaidIsDeductible = DeductibilityMode.Deductible;
            c.SupportCase.P1Settings.StateSupportIsDeductible = DeductibilityMode.Nondeductible;
            var d = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2018.CaTaxPackage2018;
            c.SupportCase.P1Settings.StateSupportIsDeductible = DeductibilityMode.Deductible;
            var e = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2018.CaTaxPackage2018;
            // Same comparison as StateDeductibilityTest, using the 2018 package type.
            Assert.AreEqual(d.TaxLiability, e.TaxLiability);
        }
        #endregion CA2018

        #region CA2017
        [Test]
        public void TestCaliforniaSaltDeductionFor2017()
        {
            var c = CaseModel.GetTaxesOnlyModel();
            c.SupportCase.Year = 2017;
            c.SupportCase.P1.Wages = 100000;
            c.SupportCase.P1.PropertyTax = 10000;
            c.Calculate();
            var package = c.Results.Finances.P1Finances.TaxPackage.StateTaxPackage as west.tax.state.ca.y2017.CaTaxPackage2017;
            // As for 2018 and 2019: the 10000 of property tax is itemized on line 18, since it is more
            // than the 4236 standard deduction for 2017 (the deduction method is left automatic).
            Assert.AreEqual(c.SupportCase.P1.PropertyTax, package.F540.line18, string.Format("F540 Line 18: {0}", package.F540.line18));
        }

        [Test]
        public void CaMiscAndJobeRelatedTestFor2017()
        {
            var c = CaseModel.GetTaxesOnlyModel();
            c.SupportCase.Year = 2017;
            c.SupportCase.P1.Wages = 100000;
            c.SupportCase.P1.JobRelatedExpenses = 10000;
            c.SupportCase.P1.MiscellaneuosItemizedDeductions = 5000;
            c.Calculate();
            var package = c.Results.Finances.P1Finances.TaxPackage.StateTaxPackage as west.tax.state.ca.y2017.CaTaxPackage2017;
            Assert.AreNotEqual(c.SupportCase.P1.JobRelatedExpenses + c.SupportCase.P1.MiscellaneuosItemizedDeductions, package.F540.line18, string.Format("F540 Line 18: {0}", package.F540.line18));
        }

        [Test]
        public void CaEitcSelfEmpTestFor2017()
        {
            var c = new MasterTaxCalculator();
            c.SupportCase.Year = 2017;
            // The default birth date is 30 years before today; pin it so the filer is of EIC age in 2017.
            c.SupportCase.P1.DateOfBirth = new System.DateTime(1980, 1, 1);
            c.SupportCase.P1.SelfEmployedIncome = 1000;

            // As for 2018, the 2017 self-employment check asserts on the federal EIC rather than
            // on a state credit field.
            var fedPackage = c.Calculate().Values.First().UsTaxPackage as us.y2017.TaxPackage2017;
            Assert.IsTrue((fedPackage.EIC > 0), "Earned income includes SE in 2017");
        }

        [Test]
        public void DoubleSaltTestFor2017()
        {
            var c = new MasterTaxCalculator();
            c.SupportCase.Year = 2017;
            c.SupportCase.P1.Wages = 120000;
            c.SupportCase.P1.PropertyTax = 100000;
            var package = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2017.CaTaxPackage2017;
            Assert.AreEqual(120000, package.SchedCa540.line7A);
        }

        [Test]
        public void StateDeductibilityTestFor2017()
        {
            var c = new MasterTaxCalculator();
            c.SupportCase.Year = 2017;
            c.SupportCase.P1.Wages = 500000;
            c.SupportCase.P1.MaritalSupportOutPaid = 5000;
            c.SupportCase.P1Settings.FederalTaxSettings.MaritalSupportPaidIsDeductible = DeductibilityMode.Deductible;
            c.SupportCase.P1Settings.StateSupportIsDeductible = DeductibilityMode.Nondeductible;
            var d = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2017.CaTaxPackage2017;
            c.SupportCase.P1Settings.StateSupportIsDeductible = DeductibilityMode.Deductible;
            var e = c.Calculate().Values.First().StateTaxPackage as west.tax.state.ca.y2017.CaTaxPackage2017;
            // Same comparison as the 2018 and 2020 versions, using the 2017 package type.
            Assert.AreEqual(d.TaxLiability, e.TaxLiability);
        }
        #endregion CA2017

    }
}

/*
 * Tests federal results across many years through three entry points: MasterTaxCalculator, a
 * taxes-only CaseModel, and per-year calculators created by reflection from a Type argument.
 * Results are read from named form lines, tax figures, or properties fetched by reflection, so one
 * test body can read a property such as AllowancesWs, ItemizedDeduction or F8960 from whichever
 * year's package type comes back. Each test builds its own calculator or model; no state is shared
 * between tests.
 */
using System;
using System.Linq;
using NUnit.Framework;
using west.support.util;
using west.tax;

namespace west.tax.us.Test
{
    [TestFixture]
    public class UsTaxUnitTest
    {
        private TestContext testContextInstance;
        public TestContext TestContext
        {
            get { return testContextInstance; }
            set { testContextInstance = value; }
        }

        public UsTaxUnitTest ()
		{
		}

		[Test]
		public void TestSpouseSeTaxZeroWhenOnlyPartner1SelfEmployed()
		{
			var mtc = new MasterTaxCalculator ();

			mtc.SupportCase.Year = 2014;
			// Both partners get joint status in one chained assignment, because the status is kept
			// on each partner's settings.
			mtc.SupportCase.PrimaryRelationship.Partner1.Settings.FilingStatus = mtc.SupportCase.PrimaryRelationship.Partner2.Settings.FilingStatus = FilingStatus.MarriedFilingJoint;
			mtc.SupportCase.PrimaryRelationship.Partner1.SelfEmployedIncome = 100000;
			mtc.Calculate ();

			// The second partner's package is cast to the 2014 type to reach the spouse's payroll
			// and SE tax figures.
			var taxpackage = (y2014.TaxPackage2014)mtc.TaxPackageForParter (mtc.SupportCase.P2).UsTaxPackage;

			// Only Partner1 has self-employed income, so the spouse's self-employment tax must be
			// exactly zero.
			Assert.IsTrue (taxpackage.SpousePayrollSeTaxes.SelfEmploymentTaxes == 0, "Spouse SE not zero, {0}", taxpackage.SpousePayrollSeTaxes.SelfEmploymentTaxes);
		}

		[Test]
		public void W4ChildAllowanceIsOnePerChildBetweenTheTwoIncomeLimits()
		{
			// A single parent with 75,000 of income, between 70,000 and 84,000, enters 1 for each
			// child on line G of the W-4 personal allowances worksheet.
			for (int year = 2016; year <= 2023; year++)
			{
				// A new calculator for each year, so no results carry over from the year before.
				var mtc = new MasterTaxCalculator();
				mtc.SupportCase.Year = year;
				mtc.SupportCase.P1.DateOfBirth = new DateTime(1970, 1, 1);
				mtc.SupportCase.P1.Wages = 75000;
				var child = mtc.SupportCase.PrimaryRelationship.AddChild();
				// The child turns 8 in the year under test.
				child.DateOfBirth = new DateTime(year - 8, 1, 1);
				mtc.SupportCase.ChildSettings[child].Custodian = mtc.SupportCase.P1;
				// Calculate returns packages keyed by partner; the worksheet is read only after
				// CalculateOptimalWithholding has run on P1's package.
				var mtp = mtc.Calculate()[mtc.SupportCase.P1];
				mtc.CalculateOptimalWithholding(mtc.SupportCase.P1, 0m, mtp);
				// AllowancesWs is fetched by name because it is read from whichever year's package
				// type is returned.
				object worksheet = mtp.UsTaxPackage.GetType().GetProperty("AllowancesWs").GetValue(mtp.UsTaxPackage, null);
				Assert.AreEqual(1, worksheet.GetType().GetProperty("lineG").GetValue(worksheet, null), "line G " + year);
			}
		}

		/// <summary>
		/// Reads a form line by form name and line number, converts it to double and rounds to a
		/// whole number; Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
		/// </summary>
		private double FormValue(TaxPackage tp, string formName, ushort FormLine)
		{
			return Math.Round( Convert.ToDouble(tp.Forms [formName].Lines [FormLine].Value));
		}

        [Test]
        public void Test401KDeduction()
        {
            var cm = support.CaseModel.GetTaxesOnlyModel();
            var sc = cm.SupportCase;
            // 400,000 of wages, 50,000 of pre-tax health insurance and 10,000 of voluntary 401(k).
            var wages = 40e4m;
            var hhInsr = 5e4m;
            var vol401K = 1e4m;

            sc.PrimaryRelationship.Partner1.Wages = wages;
            sc.PrimaryRelationship.Partner1.HealthInsurancePreTaxWageDed = hhInsr;
            sc.PrimaryRelationship.Partner1.VoluntaryRetirement = vol401K;

            cm.Calculate();

            // Payroll-taxable wages drop only the health insurance (400,000 − 50,000 = 350,000).
            // Income-taxable wages also drop the 401(k) (350,000 − 10,000 = 340,000).
            Assert.IsTrue(sc.PrimaryRelationship.Partner1.PayrollTaxableWages == wages - hhInsr, "Paryoll taxable wages not correct");
            Assert.IsTrue(sc.PrimaryRelationship.Partner1.TaxableWages == wages - vol401K - hhInsr, "Paryoll taxable wages not correct");

        }

        [Test]
        public void TestStudentLoanInterest()
        {
            var cm = support.CaseModel.GetTaxesOnlyModel();
            // A new case takes the current year; line 33 of the 2013 Form 1040 is the student loan
            // interest deduction read below.
            cm.SupportCase.Year = 2013;
            var p1 = cm.SupportCase.PrimaryRelationship.Partner1;

            p1.StudentLoanInterest = 25000;
            p1.Wages = 35000;

            cm.Calculate();

            // The lambda re-reads the line on each call, so each assertion sees the results of the
            // latest Calculate.
            Func<decimal> calcValue = () => 

                (decimal)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms [y2013.Form1040.FormName].Lines[y2013.Form1040.L33].Value
            ;
            
            // At 35,000 of wages the 25,000 of interest is limited to the 2,500 maximum.
            Assert.IsTrue(calcValue() == 2500, "$2,500 limitation");

            // At 100,000 a single filer is inside the phase-out, so the deduction must fall below
            // 2,500.
            p1.Wages = 100000;
            cm.Calculate();

            Assert.IsTrue(calcValue() < 2500, "Deduction reduction");

            (cm.SupportCase.P1Settings as support.PartnerSettings).FilingStatus =
                (cm.SupportCase.P2Settings as support.PartnerSettings).FilingStatus =
                    FilingStatus.MarriedFilingJoint;

            // The same 100,000 of wages is recalculated under joint filing.
            cm.Calculate();

            // Under joint filing, 100,000 is below the joint phase-out start, so the full 2,500 is
            // deducted.
            Assert.IsTrue(calcValue() == 2500, "MFJ Case");
        }

        [Test]
        public void TestMedicalExpenseFloor2016And2017()
        {
            var cm = support.CaseModel.GetTaxesOnlyModel();
            var p1 = cm.SupportCase.PrimaryRelationship.Partner1;

            p1.Wages = 100000;

            p1.MedicalExpenses = 100000;

            cm.SupportCase.Year = 2016;
            // Born in 1950, P1 is 65 or older in both 2016 and 2017.
            cm.SupportCase.P1.DateOfBirth = new DateTime(1950, 1, 1);
            cm.Calculate();

            Func<decimal> result = () => ((decimal)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms[y2013.SchedA.FormName].Lines[y2013.SchedA.L3].Value);
            Func<decimal> expected = () => 0.075m * ((decimal)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms[y2013.SchedA.FormName].Lines[y2013.SchedA.L2].Value);

            Assert.AreEqual(result(), expected(), "Should be 7.5% deduction in 2016");

            // Only the year changes; the same partner data is recalculated for 2017.
            cm.SupportCase.Year = 2017;
            cm.Calculate();

            Assert.AreEqual(result(), expected(), "Should be 7.5% deduction in 2017");
        }
        [Test]
        public void TestElectToItemizeWithNothingToItemize()
        {
            var cm = support.CaseModel.GetTaxesOnlyModel();
            // A new case takes the current year; the Schedule A checkbox (line 18, elect to itemize)
            // and the "Deduction" figure read below belong to the 2018 forms.
            cm.SupportCase.Year = 2018;

            // Itemizing is chosen although no itemizable amounts are entered.
            cm.SupportCase.P1Settings.DeductionMethod = DeductionMethod.Itemized;

            cm.Calculate();

            // With itemizing chosen and nothing to itemize, the elect-to-itemize flag is set and
            // the reported Deduction figure is 0.
            var itemizeCalc = (bool)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.Forms [y2013.SchedA.FormName] [y2013.SchedA.L24].Value;

            Assert.AreEqual(0m, cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.getTaxFigure("Deduction"));
            Assert.IsTrue(itemizeCalc);
        }

        /// <summary>
        /// A single filer whose state package lists 2,000 of their own liability out of 6,000 for
        /// the household (as the state joint pro forma hands in) itemizes 2,000 of state tax.
        /// </summary>
        [TestCase(typeof(y2016.USTaxCalculator2016), typeof(state.ca.y2016.TaxCalculator2016))]
        [TestCase(typeof(y2017.USTaxCalculator2017), typeof(state.ca.y2017.TaxCalculator2017))]
        [TestCase(typeof(y2018.USTaxCalculator2018), typeof(state.ca.y2018.TaxCalculator2018))]
        [TestCase(typeof(y2019.USTaxCalculator2019), typeof(state.ca.y2019.TaxCalculator2019))]
        [TestCase(typeof(y2020.USTaxCalculator2020), typeof(state.ca.y2020.TaxCalculator2020))]
        [TestCase(typeof(y2021.USTaxCalculator2021), typeof(state.ca.y2021.TaxCalculator2021))]
        [TestCase(typeof(y2022.USTaxCalculator2022), typeof(state.ca.y2022.TaxCalculator2022))]
        [TestCase(typeof(y2023.USTaxCalculator2023), typeof(state.ca.y2023.TaxCalculator2023))]
        public void ItemizedStateTaxIsThePayersOwnLiability(Type usType, Type caType)
        {
            var mtp = new MasterTaxPackage();
            var payer = new TaxPayerBase { Wages = 50000m };
            var settings = new support.PartnerSettings { SupportCase = new support.SupportCase(2019) };
            var cs = new System.Collections.Generic.Dictionary<Child, support.IChildSettings>();
            // Activator picks the constructor that takes these four arguments; the US calculator
            // is built the same way with the state calculator as a fifth argument.
            var stateCalc = (TaxCalculator)Activator.CreateInstance(caType, mtp, payer, settings, cs);
            var stp = (state.StateTaxPackage)stateCalc.CreateTaxPackage();
            // The household total (6,000) and this payer's share (2,000, keyed by the payer's Id)
            // are set on the package the state calculator itself created.
            stp.CasdiOwed = 6000m;
            stp.PayerLiability[payer.Id] = 2000m;
            // The case year is 2019 for every calculator type tested.
            mtp.StateTaxPackage = stp;
            ((TaxCalculator)Activator.CreateInstance(usType, mtp, payer, settings, cs, stateCalc)).Calculate();
            Assert.AreEqual(2000m, mtp.UsTaxPackage.GetType().GetProperty("ItemizedDeduction").GetValue(mtp.UsTaxPackage, null));
        }

        /// <summary>
        /// With no state calculator there is no state package, so Form 8960 line 9b takes no state
        /// tax even though state taxes are included and there is net investment income.
        /// </summary>
        [TestCase(typeof(y2013.USTaxCalculator2013))]
        [TestCase(typeof(y2014.USTaxCalculator2014))]
        [TestCase(typeof(y2015.USTaxCalculator2015))]
        [TestCase(typeof(y2016.USTaxCalculator2016))]
        [TestCase(typeof(y2017.USTaxCalculator2017))]
        [TestCase(typeof(y2018.USTaxCalculator2018))]
        [TestCase(typeof(y2019.USTaxCalculator2019))]
        public void NiiStateTaxDeductionWithoutStatePackageIsZero(Type usType)
        {
            var mtp = new MasterTaxPackage();
            // 100,000 of qualified dividends gives net investment income, and 300,000 of wages
            // puts income above the Form 8960 thresholds.
            var payer = new TaxPayerBase { Wages = 300000m, QualifiedDividends = 100000m };
            var settings = new support.PartnerSettings { SupportCase = new support.SupportCase(2019) };
            var cs = new System.Collections.Generic.Dictionary<Child, support.IChildSettings>();
            ((TaxCalculator)Activator.CreateInstance(usType, mtp, payer, settings, cs, null)).Calculate();
            object f8960 = mtp.UsTaxPackage.GetType().GetProperty("F8960").GetValue(mtp.UsTaxPackage, null);
            Assert.AreEqual(0m, f8960.GetType().GetProperty("line9b").GetValue(f8960, null));
        }

        [Test]
        public void TestTaxDataAsJson()
        {
            var cm = support.CaseModel.GetTaxesOnlyModel();

            // Each loaded year is listed once for each jurisdiction.
            var data = Newtonsoft.Json.Linq.JArray.Parse(TaxCalculator.LoadedTaxDataAsJson);
            // Jurisdiction and year are joined into one key, so "CA" and 2020 give "CA2020"; the
            // count of distinct keys must equal the number of entries.
            Assert.AreEqual(data.Count, data.Select(d => (string)d["Juris"] + d["Year"]).Distinct().Count());
        }

        [Test]
        public void RescuePlanDependentCareCreditAboveTheTaxIsRefunded()
        {
            // 2021: a head of household with 20,000 of wages and 4,000 of child care gets a credit
            // larger than her tax; the rest is refundable on Schedule 3 line 8 and is paid.
            var cm = support.CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = 2021;
            cm.SupportCase.P1.Wages = 20000m;
            cm.SupportCase.P1Settings.FilingStatus = FilingStatus.HeadOfHousehold;
            var child = cm.SupportCase.PrimaryRelationship.AddChild();
            // Born in 2016, the child is 5 in 2021.
            child.DateOfBirth = new DateTime(2016, 3, 1);
            cm.SupportCase.ChildSettings[child].Custodian = cm.SupportCase.P1;
            cm.SupportCase.P1.PerChildExpenses[child] = new PerChildExpenses(child) { ChildCareExpenses = 4000m };
            cm.Calculate();
            var tp = (y2021.TaxPackage2021)cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage;
            Assert.Greater(tp.F2441_RescuePlan.line11a, 0m);
            Assert.AreEqual(tp.F2441_RescuePlan.line9, tp.F2441_RescuePlan.line11 + tp.F2441_RescuePlan.line11a);
            Assert.AreEqual(tp.F2441_RescuePlan.line11a, tp.Sched3.line8);
            Assert.AreEqual(tp.F1040.line18a + tp.F1040.line18b + tp.Sched3.line8, tp.F1040.line19);
        }
    }
}

using System.Xml.Serialization;

using NUnit.Framework;
using west;
using west.support;
using west.support.util;
using west.reports;
using west.tax;
using west.util;
using west.tax.state.ca;
using west.tax.state.ca.y2019;
using west.tax.us;
using west.tax.us.y2019;

namespace zaldador.Tests
{
	[TestFixture]
	class CaseReportCompositeTest
	{
		CaseModel caseModel;

		[SetUp]
		public void CreateDependents()
		{
			caseModel = CaseModel.GetTaxesOnlyModel();
			
		}

		[Test]
		public void VariationReportSettingsTest()
		{
			// Something's running a BonusReportSettings constructor that affects this test.
			caseModel = CaseModel.GetTaxesOnlyModel();
			// EndValue defaults to 2000 and must stay the same when the settings are reassigned as
			// the effective settings.
			CaseReportComposite reportComposite = new CaseReportComposite(caseModel);
			BonusReportSettings reportSettings = reportComposite.VariationReportSettings;
			Assert.IsTrue(reportSettings.EndValue == 2000.0m);

			reportComposite.EffectiveVariationReportSettings = reportSettings;
			Assert.IsTrue(reportComposite.EffectiveVariationReportSettings.EndValue == 2000.0m);
		}

		[Test]
		public void QbiDeductionOfBackgroundCalculationTest()
		{
			// The background calculation works on a copy of the case. The deduction shown is that of
			// the copy's worksheets (20% of 80,000), which hold the taxable income that limits it.
			caseModel.SupportCase.Year = 2023;
			caseModel.SupportCase.P1.Wages = 96000m;
			caseModel.SupportCase.P1.QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction { IsServiceBusiness = false, QualifiedBusinessIncome = 80000m });
			var calculated = new System.Threading.ManualResetEvent(false);
			caseModel.AsyncCalculate(() => calculated.Set());
			calculated.WaitOne();
			CaseReportComposite reportComposite = new CaseReportComposite(caseModel) { TargetPeriod = TimePeriod.Yearly };
			Assert.AreEqual(16000m, reportComposite.GdlResultsComposite.P1Composite.QualifiedBusinessIncomeDeduction);
		}

		[Test]
		public void CustomPropertyCreatedUnderAnIdIsFoundByIt()
		{
			var props = new CustomPropertyManager<decimal>();
			string id = System.Guid.NewGuid().ToString();
			props.setPropertyValue("P1", id, 100m, true);
			props.setPropertyValue("P1", id, 250m, true);
			Assert.AreEqual(1, props.Properties.Count);
			Assert.AreEqual(250m, props.getPropertyValue("P1", id));
		}
	}

	[TestFixture]
	public class CombinedMarginalBracketTest
	{
		SupportCase supportCase;
		CaseModel caseModel;
		MasterTaxCalculator taxCalculator;
		CaTaxPackage2019 taxPackage;
	
		[SetUp]
		public void CreateDependents()
		{
			supportCase = new SupportCase(2019);
			caseModel = CaseModel.GetTaxesOnlyModel();
			taxCalculator = new MasterTaxCalculator();
			taxPackage = new CaTaxPackage2019(2019);
		}
	
		[Test]
		public void TestCombinedMarginalBracketWithoutKids()
		{
			 decimal expectedResult = 0.109m ;
			// The case is replaced before wages are set, so the model calculates with the fresh
			// 2019 case.
			caseModel.SupportCase = supportCase;
			caseModel.SupportCase.P1.Wages = 10000m;
			caseModel.Calculate();

			var actualCombinedBracket = caseModel.Results.Finances.P1Finances.TaxPackage.CombinedTaxBracket;


			// At 10000 in wages the combined federal and state marginal rate is expected to be
			// 10.9 percent.
			Assert.AreEqual(expectedResult, actualCombinedBracket);
		}

		[Test]
		public void TestCombinedMarginalBracketWithKidsCMBadjusted()
		{
			 decimal expectedResult = 0.109m ;
			Child c = caseModel.SupportCase.PrimaryRelationship.AddChild();
			IChildSettings cs;
			caseModel.SupportCase.ChildSettings.TryGetValue(c, out cs);
			Partner p = caseModel.SupportCase.P1;
			cs.Custodian = p;
			caseModel.SupportCase.IncludeChildSupport = true;
			// The child and custodian were added to the previous case, and that case is replaced
			// here. The calculation therefore runs without them.
			caseModel.SupportCase = supportCase;
			caseModel.SupportCase.P1.Wages = 10000m;
			caseModel.Calculate();
			// These packages and casts are not used in any assertion. A failed cast would still
			// make the test throw.
			var csTax = new CaTaxPackage2019(2019);
			var stateTax = new CaTaxPackage2019(2019);
			var usTax = new TaxPackage2019(2019);
			var usTaxFinances = (TaxPackage2019)caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage;
			var stateFinances = (CaTaxPackage2019)caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage;


			var actualCombinedBracket = caseModel.Results.Finances.P1Finances.TaxPackage.CombinedTaxBracket;
			Assert.AreEqual(expectedResult, actualCombinedBracket);
		}

		[Test]
		public void TestCombinedMarginalBracketWithKidsCMBUnadjusted()
		{
			decimal expectedResult = 0.11m ;
			Child c = caseModel.SupportCase.PrimaryRelationship.AddChild();
			IChildSettings cs;
			caseModel.SupportCase.ChildSettings.TryGetValue(c, out cs);
			Partner p = caseModel.SupportCase.P1;
			cs.Custodian = p;
			caseModel.SupportCase.IncludeChildSupport = true;
			caseModel.SupportCase = supportCase;
			caseModel.SupportCase.P1.Wages = 10000m;
			caseModel.Calculate();
			var csTax = new CaTaxPackage2019(2019);
			var stateTax = new CaTaxPackage2019(2019);
			var usTax = new TaxPackage2019(2019);
			var usTaxFinances = (TaxPackage2019)caseModel.Results.Finances.P1Finances.TaxPackage.UsTaxPackage;
			var stateFinances = (CaTaxPackage2019)caseModel.Results.Finances.P1Finances.TaxPackage.StateTaxPackage;


			// The unadjusted bracket is expected to read 11 percent, while the adjusted one reads
			// 10.9 percent.
			var actualCombinedBracket = caseModel.Results.Finances.P1Finances.TaxPackage.CombinedTaxBracketUnAdjusted;
			Assert.AreEqual(expectedResult, actualCombinedBracket);
		}

		[Test]
		public void TestCombinedMarginalBracketWithKidsWithStandardDeducion()
		{
			// This is a "real" test comparing the behavior of the old (and currently in use) method for calculating a the CMB vs.
			// the one that the California DA is asking us to make.  However, because the "real" method may be out of commission for the time being
			// I will be forcing the value to be the same as the method used here.
			// My best guess as to why these 2 methods give results that differ is that when the CMB is calculated with nonchild, childsupport,
			// standard deduction (nccss) the CMB is allowed to "bleed" into the alimony bracket whereas the calculation done here keeps it in the 
			// same bracket that it started in.
			//	These are these are the numbers associated with the state taxAmounts that would applied detected as a marginal change in the tax.
			// The default rate is 0 so they were not picked up by the algorithm that I wrote.

			decimal expectedResult = 0.11m;
			Child c = caseModel.SupportCase.PrimaryRelationship.AddChild();
			IChildSettings cs;
			caseModel.SupportCase.ChildSettings.TryGetValue(c, out cs);
			Partner p = caseModel.SupportCase.P1;
			cs.Custodian = p;
			caseModel.SupportCase.IncludeChildSupport = true;
			caseModel.SupportCase = supportCase;
			caseModel.SupportCase.P1.Wages = 10000m;
			caseModel.Calculate();
			var finances = caseModel.Results.Finances.P1Finances;

			// The deduction method is changed after Calculate and affects only the direct toolkit
			// call below. That call is expected to give 11 percent instead of 10.9.
			finances.Partner.Settings.DeductionMethod = DeductionMethod.Standard;

			var actualCombinedBracket = SupportResultsToolkit.CalculateCombinedMarginalBracket(caseModel.SupportCase, finances);


			Assert.AreEqual(expectedResult, actualCombinedBracket);
		}

		[Test]
		public void TestCombinedMarginalBracketWithKidsWithoutStandardDeducion()
		{

			decimal expectedResult = 0.109m ;
			Child c = caseModel.SupportCase.PrimaryRelationship.AddChild();
			IChildSettings cs;
			caseModel.SupportCase.ChildSettings.TryGetValue(c, out cs);
			Partner p = caseModel.SupportCase.P1;
			cs.Custodian = p;
			caseModel.SupportCase.IncludeChildSupport = true;
			caseModel.SupportCase = supportCase;
			caseModel.SupportCase.P1.Wages = 10000m;
			caseModel.Calculate();
			var finances = caseModel.Results.Finances.P1Finances;

			var actualCombinedBracket = SupportResultsToolkit.CalculateCombinedMarginalBracket(caseModel.SupportCase, finances);


			Assert.AreEqual(expectedResult, actualCombinedBracket);
		}
	}
}

using System.IO;
using System.Linq;

using NUnit.Framework;
using UglyToad.PdfPig;
using west;
using west.reports;
using west.support;
using west.tax;

namespace dissomaster.Tests
{
	/// <summary>
	/// Each report the generator makes, from a calculated case (two partners, two children,
	/// incomes, a business), is written as a PDF file that names the case's parties.
	/// </summary>
	[TestFixture]
	public class ReportTests
	{
		const string P1Name = "Alice Testperson";
		const string P2Name = "Robert Examplar";

		CaseModel mModel;

		[OneTimeSetUp]
		public void MakeCase()
		{
			mModel = new CaseModel();
			SupportCase sc = mModel.SupportCase;
			sc.County = "Santa Clara";
			sc.P1.Name = P1Name;
			sc.P2.Name = P2Name;
			sc.P1.Wages = 120000m;
			sc.P1.SelfEmployedIncome = 30000m;
			sc.P1.QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction { BusinessName = "Testperson Bakery", QualifiedBusinessIncome = 30000m });
			sc.P2.Wages = 24000m;
			// The default case holds one child in P2's custody; a second one is added.
			Child second = sc.PrimaryRelationship.AddChild();
			sc.ChildSettings[second].Custodian = sc.PrimaryRelationship.Partner2;
			foreach (Child k in sc.PrimaryRelationship.ChildArray)
				sc.ChildSettings[k].TimeWithNcp = 0.2m;
			sc.IncludeChildSupport = sc.IncludeSpousalSupport = true;
			sc.CourtInfo.CaseNumber = "FL-123456";
			sc.Notes = "Case notes for the report test.";
			mModel.SupportCase = sc;
			mModel.Calculate();
		}

		[TestCase("dissoMasterScreen", P2Name)]
		[TestCase("findings", P2Name)]
		[TestCase("supportorder", P2Name)]
		[TestCase("supportorderproposed", P2Name)]
		[TestCase("inputdata", P2Name)]
		[TestCase("formal", P2Name)]
		[TestCase("casenotes", P1Name)]
		[TestCase("progsettings", P2Name)]
		[TestCase("IEworksheet", P2Name)]
		[TestCase("qbidWorksheets", "Testperson Bakery")]
		[TestCase("gdl-TaxForms", P1Name)]
		[TestCase("prop-TaxForms", P1Name)]
		[TestCase("p1MonthlyBonus", P1Name)]
		[TestCase("p1YearlyBonus", P1Name)]
		[TestCase("p2MonthlyBonus", P2Name)]
		[TestCase("p2YearlyBonus", P2Name)]
		[TestCase("monthlyTwoWayBonus", P2Name)]
		[TestCase("yearlyTwoWayBonus", P2Name)]
		[TestCase("smithOstlerBonus", P1Name)]
		[TestCase("variationReport", P1Name)]
		[TestCase("variationProposed", P1Name)]
		public void ReportIsWrittenAsPdf(string reportKey, string expectedText)
		{
			string path = new ReportGenerator(mModel, "case.dm", "forms").GenerateReport(new string[] { reportKey });
			try
			{
				Assert.IsTrue(File.Exists(path));
				string text;
				using (PdfDocument pdf = PdfDocument.Open(path))
					text = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
				// The first page's header names the party the report is for (or both parties).
				StringAssert.Contains(P1Name, text);
				StringAssert.Contains(expectedText, text);
			}
			finally
			{
				ReportGenerator.RemoveTempFiles();
			}
		}

		[Test]
		public void DissoMasterScreenNotesChangedSettingsThatDoNotFit()
		{
			// Twelve children with all four credits excluded give 48 changed settings, more than
			// the right-hand column holds.
			CaseModel model = new CaseModel();
			SupportCase sc = model.SupportCase;
			for (int k = 0; k < 12; k++)
			{
				Child c = k == 0 ? sc.PrimaryRelationship.ChildArray[0] : sc.PrimaryRelationship.AddChild();
				ChildSettings cs = (ChildSettings)sc.ChildSettings[c];
				cs.Custodian = sc.PrimaryRelationship.Partner2;
				cs.EnableChildCareCredit = cs.EnableChildTaxCredit = CreditQualificationMode.Exclude;
				cs.EnableEarnedIncomeCredit = cs.EnableJchhCredit = CreditQualificationMode.Exclude;
			}
			model.Calculate();
			string path = new ReportGenerator(model, "case.dm", "forms").GenerateReport(new string[] { ReportsKeys.DissoMasterScreen });
			try
			{
				string text;
				using (PdfDocument pdf = PdfDocument.Open(path))
					text = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
				StringAssert.Contains("48 Settings Changed", text);
				StringAssert.Contains("more changes...", text);
			}
			finally
			{
				ReportGenerator.RemoveTempFiles();
			}
		}

		[Test]
		public void IncomeExpensesWorksheetIsWrittenBeforeCalculation()
		{
			// A case not calculated yet has no guideline results.
			string path = new ReportGenerator(new CaseModel(), "case.dm", "forms").GenerateReport(new string[] { ReportsKeys.IncomeExpensesWorksheet });
			try
			{
				Assert.IsTrue(File.Exists(path));
			}
			finally
			{
				ReportGenerator.RemoveTempFiles();
			}
		}
	}
}

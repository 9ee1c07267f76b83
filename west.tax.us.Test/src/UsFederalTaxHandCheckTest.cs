using System;
using NUnit.Framework;
using west.support;

namespace west.tax.us.Test
{
    /// <summary>
    /// Federal total tax (Form 1040 line 16) of a whole case against a hand computation from the
    /// year's published rate schedules.
    /// </summary>
    [TestFixture]
    public class UsFederalTaxHandCheckTest
    {
        private static decimal Line(CaseModel cm, string formName, int line)
        {
            TaxPackage tp = cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage;
            return (decimal)tp.Forms[formName].Lines[line].Value;
        }

        [Test]
        public void SingleWithWages2022()
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = 2022;
            cm.SupportCase.P1.Wages = 60000m;

            cm.Calculate();

            // 60,000 - 12,950 standard deduction = 47,050 taxable:
            // 10% x 10,275 + 12% x 31,500 + 22% x 5,275 = 1,027.50 + 3,780 + 1,160.50 = 5,968.
            Assert.AreEqual(5968m, Line(cm, y2022.Form1040.FormName, y2022.Form1040.L16));
        }

        [Test]
        public void MarriedJointWithSelfEmploymentDividendsAndTwoChildren2023()
        {
            var cm = CaseModel.GetTaxesOnlyModel();
            SupportCase sc = cm.SupportCase;
            sc.Year = 2023;
            sc.P1.Wages = 80000m;
            sc.P1.QualifiedDividends = 4000m;
            sc.P2.SelfEmployedIncome = 30000m;
            ((IUsTaxSettings)sc.P1Settings).FilingStatus = FilingStatus.MarriedFilingJoint;
            ((IUsTaxSettings)sc.P2Settings).FilingStatus = FilingStatus.MarriedFilingJoint;
            foreach (int born in new[] { 2012, 2014 })
            {
                Child child = sc.PrimaryRelationship.AddChild();
                child.DateOfBirth = new DateTime(born, 6, 1);
                sc.ChildSettings[child].Custodian = sc.PrimaryRelationship.Partner1;
            }

            cm.Calculate();

            // SE tax: 30,000 x 92.35% x 15.3% = 4,238.87; half of it is an adjustment.
            // AGI 114,000 - 2,119.43 = 111,880.57; less 27,700 standard deduction = 84,180.57.
            // Ordinary part 80,180.57: 10% x 22,000 + 12% x 58,180.57 = 9,181.67; the 4,000 of
            // dividends stays under the 89,250 0% limit. Tax 9,182 - 4,000 child tax credit
            // + 4,239 SE tax = 9,421.
            Assert.AreEqual(9421m, Line(cm, y2023.Form1040.FormName, y2023.Form1040.L16));
        }

        [TestCase(2022, 188000)]
        [TestCase(2023, 200950)]
        public void QbiPhaseInStartsAtTheYearsThreshold(int year, decimal wages)
        {
            // Single: wages less the standard deduction (12,950 in 2022, 13,850 in 2023) stand
            // 5,000 over the year's threshold (170,050 in 2022, 182,100 in 2023), a tenth of the
            // 50,000 phase-in range, on Form 8995-A and on its Schedule A alike. With no wages,
            // line 13 and the deduction on line 39 are 6,000 (20% of QBI) less a tenth: 5,400.
            var cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = year;
            cm.SupportCase.P1.Wages = wages;
            cm.SupportCase.P1.QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction { BusinessName = "Shop", QualifiedBusinessIncome = 30000m });

            cm.Calculate();

            // The 2022 and 2023 forms share their names and line numbers.
            Assert.AreEqual(0.1m, Line(cm, y2022.Form8995.FormName, y2022.Form8995.L24A), "Form 8995-A line 24");
            Assert.AreEqual(5400m, Line(cm, y2022.Form8995.FormName, y2022.Form8995.L13A), "Form 8995-A line 13");
            Assert.AreEqual(5400m, Line(cm, y2022.Form8995.FormName, y2022.Form8995.L39), "Form 8995-A line 39");
            Assert.AreEqual(0.1m, Line(cm, y2022.Form8995_SchedA.FormName, y2022.Form8995_SchedA.L9), "Schedule A line 9");
            Assert.AreEqual(90m, Line(cm, y2022.Form8995_SchedA.FormName, y2022.Form8995_SchedA.L10), "Schedule A line 10");
        }

        [TestCase(2022)]
        [TestCase(2023)]
        public void TuitionAndFeesDoNotReduceAgiAfter2020(int year)
        {
            // The tuition and fees deduction (Form 8917) was repealed for years after 2020.
            var cm = CaseModel.GetTaxesOnlyModel();
            cm.SupportCase.Year = year;
            cm.SupportCase.P1.Wages = 40000m;
            cm.SupportCase.P1.TuitionAndFees = 4000m;

            cm.Calculate();

            Assert.AreEqual(40000m, Line(cm, y2022.Form1040.FormName, y2022.Form1040.L8b));
        }

        [TestCase(2017)]
        [TestCase(2018)]
        [TestCase(2019)]
        [TestCase(2020)]
        [TestCase(2022)]
        [TestCase(2023)]
        public void RefundableChildCreditTurnedOffWithOneChild(int year)
        {
            // Single with one child and 20,000 of wages: the credit left after the tax is covered
            // by the 15% amount, but with the refundable credit turned off none of it is refunded.
            var cm = CaseModel.GetTaxesOnlyModel();
            SupportCase sc = cm.SupportCase;
            sc.Year = year;
            sc.P1.Wages = 20000m;
            ((IUsTaxSettings)sc.P1Settings).IncludeRefundableCtc = false;
            Child child = sc.PrimaryRelationship.AddChild();
            child.DateOfBirth = new DateTime(2012, 6, 1);
            sc.ChildSettings[child].Custodian = sc.PrimaryRelationship.Partner1;

            cm.Calculate();

            // Form 1040 line 18b, the additional child tax credit, has the same name and number
            // in each of these years.
            Assert.AreEqual(0m, Line(cm, y2022.Form1040.FormName, y2022.Form1040.L18b));
        }

        [Test]
        public void SpouseWhoTurnsSixtyFiveOnTheDayAfterTheYearGetsTheExtraDeduction()
        {
            // A spouse who turns 65 on January 1 of the next year counts as 65 for the tax year,
            // like one who is a year older.
            foreach (int year in new[] { 2016, 2017, 2019, 2022, 2023 })
            {
                decimal[] tax = new decimal[2];
                for (int older = 0; older < 2; older++)
                {
                    var cm = CaseModel.GetTaxesOnlyModel();
                    SupportCase sc = cm.SupportCase;
                    sc.Year = year;
                    sc.P1.Wages = 80000m;
                    sc.P1.DateOfBirth = new DateTime(1970, 1, 1);
                    sc.P2.DateOfBirth = new DateTime(year - 64 - older, 1, 1);
                    ((IUsTaxSettings)sc.P1Settings).FilingStatus = FilingStatus.MarriedFilingJoint;
                    ((IUsTaxSettings)sc.P2Settings).FilingStatus = FilingStatus.MarriedFilingJoint;
                    cm.Calculate();
                    tax[older] = cm.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.IncomeTaxDue;
                }
                Assert.AreEqual(tax[1], tax[0], "spouse 65 in " + year);
            }
        }
    }
}

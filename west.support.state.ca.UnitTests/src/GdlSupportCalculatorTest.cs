/*
 * Exercises the guideline support calculation end to end: each test builds a SupportCase with
 * parents, children, custodians, incomes and tax settings, runs either
 * GdlSupportCalculator.CalculateSupportResults or CaseModel.Calculate, and asserts on the returned
 * or stored results. Several tests run the calculation twice with one input changed and assert
 * that a figure moves. Where the same CaseModel is reused, the first Results are cloned so their
 * values are still available after the second Calculate. StateDeductibilityTest carries no Test
 * attribute and runs only through the two year-specific tests that call it.
 */
using System;

using NUnit.Framework;

using west.support.state;

namespace west.support.state.ca.UnitTests
{
    [TestFixture]
    public class GdlSupportCalculatorTest
    {
        public NUnit.Framework.TestContext TestContext { get; set; }

        [Test()]
        public void ssMethodTest()
        {
            GdlSupportCalculator target = new GdlSupportCalculator();
            target.SupportCase = new SupportCase();
            // The method is given as a plain string here, and the assertion below compares it with
            // the enum value that ssMethod reports after CalculateSupportResults.
            target.SupportCase.SpousalSupportMethod = "Alameda";

            var p1 = target.SupportCase.P1Settings;
            var p2 = target.SupportCase.P2Settings;

            target.DisableTaxes();
            target.CalculateSupportResults();
            SpousalSupportMethod actual = target.ssMethod;


            Assert.AreEqual(SpousalSupportMethod.Alameda, actual);
        }

        [Test()]
        public void timeWithBothParentsAddsUpToOneTest()
        {
            // With the time taken from a Santa Clara option (D: 13% with the other parent), the
            // custodian has the rest.
            SupportCase sc = new SupportCase();
            Child child = sc.PrimaryRelationship.AddChild();
            ChildSettings cs = (ChildSettings)sc.ChildSettings[child];
            cs.Custodian = sc.P2;
            cs.TimeWithNcpMode = TimeWithNcpMode.SantaClaraOption;
            cs.NcpSantaClaraOption = west.support.timeshare.SantaClaraTimeshareOption.D;

            // Tracing the shares: option D gives non-custodial P1 0.13, and custodian P2 gets 1 -
            // 0.13 = 0.87, so the two shares sum exactly to 1.
            Assert.AreEqual(0.13m, cs.GetTimeWithParent(sc.P1));
            Assert.AreEqual(0.87m, cs.GetTimeWithParent(sc.P2));
        }

        [Test()]
        public void SpousalSupportStaysUndefinedWhenChildSupportIsUndefinedTest()
        {
            // Guideline deductions above income make the total guideline net income negative.
            GdlSupportCalculator target = new GdlSupportCalculator();
            target.SupportCase = new SupportCase();
            target.SupportCase.PrimaryRelationship.AddChild();
            target.SupportCase.P1.OtherGdlDeductions = 50000;
            target.DisableTaxes();

            // The outcome is carried by the status rather than by an amount: InvalidCs marks
            // spousal support as left uncalculated because the child support step failed.
            Assert.AreEqual(SsCalcStatus.InvalidCs, target.CalculateSupportResults().SpousalSupportCalcStatus);
        }

        [Test()]
        public void getSpousalSupportMethodAsStringTest()
        {
            string ssMethod = "User-specified Formula";
            string expected = ssMethod;
            string actual;
            // This is a static call that needs no calculator instance; the test requires this
            // label to come back unchanged.
            actual = GdlSupportCalculator.getSpousalSupportMethodAsString(ssMethod);
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        /// GDL refactor requirement 4.a
        /// </summary>
        /// <remarks>validation plan</remarks>
        [Test()]
        public void getPerChildTest()
        {

            GdlSupportCalculator target = new GdlSupportCalculator();

            SupportCase sc = new SupportCase();
            target.SupportCase = sc;
            // Taxes are switched off for both parents, both children live with Partner2, and only
            // P1 has wages.
            sc.P1Settings.IncludesAnyTaxes = sc.P2Settings.IncludesAnyTaxes = false;
            Child child1 = sc.PrimaryRelationship.AddChild();
            Child child2 = sc.PrimaryRelationship.AddChild();
            sc.ChildSettings[child1].Custodian = sc.PrimaryRelationship.Partner2;
            sc.ChildSettings[child2].Custodian = sc.PrimaryRelationship.Partner2;
            sc.P1Settings.FilingStatus = west.tax.us.FilingStatus.Single;
            sc.P2Settings.FilingStatus = west.tax.us.FilingStatus.MarriedFilingJoint;
            sc.P1.Wages = 22980;
            target.SupportCase.SpousalSupportMethod = "Alameda";
            var sr = target.CalculateSupportResults();
            var expected = sr.NetPresumedChildSupport;
            // The sum of the per-child amounts for the two children must equal the case total
            // exactly, so splitting the total by child may leave no remainder.
            var actual = sr.GetRelativePresumedChildSupportForChild(child1) + sr.GetRelativePresumedChildSupportForChild(child2);
            Assert.AreEqual(expected, actual);
        }

        [Test()]
        public void PerChildPayorIsChildSupportPayerWhenHighEarnersDifferTest()
        {
            // Imputed income makes P1 the high child-support earner; P2 stays the high
            // spousal-support earner with three children, but not with one removed (taxes).
            GdlSupportCalculator target = new GdlSupportCalculator();
            SupportCase sc = new SupportCase();
            target.SupportCase = sc;
            sc.Year = 2019;
            // Wages are equal, so the difference between the parents comes only from P1's imputed
            // income, which counts for child support, and P2's discretionary deduction, which
            // counts for spousal support.
            sc.P1.Wages = sc.P2.Wages = 60000;
            sc.P1.ImputedIncomeForCs = 30000;
            sc.P2.SsDiscretionaryGdlDeduction = 5000;
            Child[] kids = { sc.PrimaryRelationship.AddChild(), sc.PrimaryRelationship.AddChild(), sc.PrimaryRelationship.AddChild() };
            foreach (Child kid in kids)
                sc.ChildSettings[kid].Custodian = sc.P2;
            var sr = target.CalculateSupportResults();
            // Each of the three children must name P1 as its payor, matched by Id.
            foreach (Child kid in kids)
                Assert.AreEqual(sc.P1.Id, sr.Finances.ChildFinances[kid.Id].ChildSupportPayor.Id);
        }

        /// <summary>
        /// GDL refactor requirement 10
        /// </summary>
        /// <remarks>validation plan</remarks>
        [Test()]
        public void StepChildSupportTest()
        {
            GdlSupportCalculator target = new GdlSupportCalculator();

            SupportCase sc = new SupportCase();
            target.SupportCase = sc;
            sc.P1Settings.IncludesAnyTaxes = sc.P2Settings.IncludesAnyTaxes = false;
            sc.P1.Wages = 80000;
            sc.P1Settings.FilingStatus = west.tax.us.FilingStatus.Single;
            sc.P2Settings.FilingStatus = west.tax.us.FilingStatus.MarriedFilingJoint;

            // The first run has no children at all and sets the zero baseline.
            var sr = target.CalculateSupportResults();
            Assert.AreEqual(0, sr.NetPresumedChildSupport, "Child support should not be calculated when no child is present");

            // Each step child is added and the case recalculated, and net presumed support must
            // stay at zero every time.
            sc.PrimaryRelationship.AddStepChild();
            sr = target.CalculateSupportResults();
            Assert.AreEqual(0, sr.NetPresumedChildSupport, "Step child shoul net be part of child support calculations");

            sc.PrimaryRelationship.AddStepChild();
            sr = target.CalculateSupportResults();
            Assert.AreEqual(0, sr.NetPresumedChildSupport, "Step child shoul net be part of child support calculations");

            var child = sc.PrimaryRelationship.AddChild();
            sc.ChildSettings[child].Custodian = sc.PrimaryRelationship.Partner2;
            sr = target.CalculateSupportResults();
            // With two step children already present, the total must come entirely from the one
            // natural child, so the total equals that child's per-child amount.
            Assert.AreEqual(sr.GetRelativePresumedChildSupportForChild(child), sr.NetPresumedChildSupport);

        }

        [Test()]
        public void Lir2018Test()
        {
            //set-up case
            CaseModel cm = new CaseModel()
            {
                SupportCase =
                {
                    Year = 2018
                }
            };

            //inputs
            cm.SupportCase.P1.Wages = 19740;

            // Only P1 has wages and no children are added; the test passes when this income
            // qualifies for the adjustment in year 2018.
            cm.Calculate();

            Assert.IsTrue(cm.Results.QualifiesForLirAdjustment, "LIR in 2018 should be $1,644");


        }

        [Test()]
        public void StateDeductibility2018Test()
        {
            // The year-specific tests differ only in the year passed to the shared helper.
            StateDeductibilityTest(2018);
        }

        [Test()]
        public void StateDeductibility2019Test()
        {
            StateDeductibilityTest(2019);
        }

        [Test()]
        public void StateSalesTaxTest()
        {
            CaseModel cm = new CaseModel();
            cm.SupportCase.Year = 2018;
            cm.SupportCase.P1.Wages = 100000;
            cm.SupportCase.P1.CaStateSalesTaxPaid = 3000;
            cm.SupportCase.P1Settings.StateSalesTaxDeductionOption = west.tax.us.StateSalesTaxDeductionOption.Sales;
            // Itemized deductions with the sales-tax option make the sales tax paid an input to
            // P1's deductions.
            cm.SupportCase.P1Settings.DeductionMethod = west.tax.DeductionMethod.Itemized;

            cm.Calculate();
            // The clone keeps this run's figures, because the next Calculate on the same CaseModel
            // updates Results.
            var res1 = (IGdlSupportResults) cm.Results.Clone();

            cm.SupportCase.P1.CaStateSalesTaxPaid = 0;
            cm.Calculate();

            // Lowering sales tax paid from 3000 to 0 must change net total support, so the amount
            // has to flow through the tax calculation into support.
            Assert.AreNotEqual(res1.NetTotalSupport, cm.Results.NetTotalSupport);
        }

        [Test()]
        public void StateTaxTest()
        {
            CaseModel cm = new CaseModel();
            cm.SupportCase.P1.Wages = 100000;
            cm.SupportCase.Year = 2019;
            // This Calculate runs before DeductionMethod is set to Standard, so the standard
            // deduction and the disabled state taxes both apply only to the second run.
            cm.Calculate();
            cm.SupportCase.P1Settings.DeductionMethod = west.tax.DeductionMethod.Standard;

            var res = (IGdlSupportResults)cm.Results.Clone();
            cm.SupportCase.P1Settings.IncludeStateTaxes = cm.SupportCase.P2Settings.IncludeStateTaxes = false;
            cm.Calculate();
            Assert.AreNotEqual(res.NetTotalSupport, cm.Results.NetTotalSupport, "net support");

        }



        /// <summary>
        /// Builds two cases that match in year, Alameda method, FloatingShares adjustment, P1 wages
        /// of 100000 and itemized deductions, and that differ only in whether P1's marital support
        /// paid is deductible. It then compares the two sets of results.
        /// </summary>
        public void StateDeductibilityTest(int year)
        {
            CaseModel cm1 = new CaseModel()
            {
                SupportCase =
                {
                    SpousalSupportMethod = SpousalSupportMethod.Alameda.ToString(),
                    Year = year,
                    SSAdjustmentMethod = west.support.state.SSAdjustmentMethod.FloatingShares
                }
            };

            cm1.SupportCase.P1.Wages = 100000;

            cm1.SupportCase.P1Settings.MaritalSupportPaidIsDeductible = west.tax.DeductibilityMode.Nondeductible;
            cm1.SupportCase.P1Settings.StateSupportIsDeductible = west.tax.DeductibilityMode.Deductible;
            cm1.SupportCase.P1Settings.DeductionMethod = west.tax.DeductionMethod.Itemized;

            cm1.Calculate();

            // r2 holds the run where the support is nondeductible; r1, further down, holds the
            // deductible run.
            IGdlSupportResults r2 = cm1.Results;

            //deductible, state deductible

            CaseModel cm2 = new CaseModel()
            {
                SupportCase =
                {
                    SpousalSupportMethod = SpousalSupportMethod.Alameda.ToString(),
                    Year = year,
                    SSAdjustmentMethod = west.support.state.SSAdjustmentMethod.FloatingShares
                }
            };

            cm2.SupportCase.P1.Wages = 100000;

            cm2.SupportCase.P1Settings.MaritalSupportPaidIsDeductible = west.tax.DeductibilityMode.Deductible;
            cm2.SupportCase.P1Settings.StateSupportIsDeductible = west.tax.DeductibilityMode.Deductible;
            cm2.SupportCase.P1Settings.DeductionMethod = west.tax.DeductionMethod.Itemized;

            cm2.SupportCase.P1Settings.StateSupportIsDeductible = west.tax.DeductibilityMode.Deductible;
            cm2.Calculate();
            IGdlSupportResults r1 = cm2.Results;



            // Changing federal deductibility must move both federal and state tax, every income
            // figure, and spousal support.
            Assert.AreNotEqual(r2.Finances.P1Finances.TaxLiability.ProratedFedIncomeTax, r1.Finances.P1Finances.TaxLiability.ProratedFedIncomeTax, "Fed Tax");
            Assert.AreNotEqual(r2.Finances.P1Finances.TaxLiability.ProratedStateIncomeTax, r1.Finances.P1Finances.TaxLiability.ProratedStateIncomeTax,"State Tax");
            Assert.AreNotEqual(r2.Finances.P1Finances.Gni, r1.Finances.P1Finances.Gni, "P1 GNI");
            Assert.AreNotEqual(r2.Finances.Gni, r1.Finances.Gni, "GNI");
            Assert.AreNotEqual(r2.Finances.CsGni, r1.Finances.CsGni, "CS GNI");
            Assert.AreNotEqual(r2.Finances.SsGni, r1.Finances.SsGni, "GDL SS GNI");
            // Net child support must stay equal between the two runs, so spousal support
            // deductibility must not affect it.
            Assert.AreEqual(r2.NetChildSupport, r1.NetChildSupport, "CS");
            Assert.AreNotEqual(r2.NetSpousalSupport, r1.NetSpousalSupport, "SS");
        }
    }

}

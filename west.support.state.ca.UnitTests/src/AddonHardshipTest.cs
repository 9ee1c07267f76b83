/*
 * Checks the guideline support calculation on untaxed incomes where P1 earns 120,000, P2 earns
 * 24,000, and the one child of the primary relationship lives with P2. Each test builds a fresh
 * calculator and case through makeCalculator, changes the case it hands back, and reads the
 * results of CalculateSupportResults. The hardship test calls that twice on the same calculator:
 * once before and once after adding a second relationship.
 */
using NUnit.Framework;

namespace west.support.state.ca.UnitTests
{
    /// <summary>
    /// Add-on child care and the hardship deduction for a child of another relationship, on
    /// untaxed incomes.
    /// </summary>
    [TestFixture]
    public class AddonHardshipTest
    {
        private GdlSupportCalculator makeCalculator(out SupportCase sc, out Child kid)
        {
            GdlSupportCalculator target = new GdlSupportCalculator();
            sc = new SupportCase();
            target.SupportCase = sc;
            target.DisableTaxes();
            sc.P1.Wages = 120000;
            sc.P2.Wages = 24000;
            kid = sc.PrimaryRelationship.AddChild();
            sc.ChildSettings[kid].Custodian = sc.PrimaryRelationship.Partner2;
            return target;
        }

        // Half and half: P1 pays 3000 of P2's 6000. Allocated after support (spousal support 27936,
        // child support 20428.80): P1 keeps 92064 - 27936 - 20428.80 of the 92064 + 24000
        // combined, so pays 6000 * 43699.20 / 116064.
        [TestCase(ChildCareMethod.Allocate50_50, 3000.00)]
        [TestCase(ChildCareMethod.AllocateAfter, 2259.06)]
        public void ChildCareIsSharedByTheCaseMethod(ChildCareMethod method, double expected)
        {
            SupportCase sc;
            Child kid;
            GdlSupportCalculator target = makeCalculator(out sc, out kid);
            sc.ChildCareMethod = method;
            // The expense entry for the child is created only when it is missing, so an existing
            // entry is kept and only its child care amount is set.
            if (!sc.P2.PerChildExpenses.ContainsKey(kid))
                sc.P2.PerChildExpenses[kid] = new PerChildExpenses(kid);
            sc.P2.PerChildExpenses[kid].ChildCareExpenses = 6000;

            IGdlSupportResults sr = target.CalculateSupportResults();

            Assert.AreEqual((decimal)expected, System.Math.Round(sr.NetAddonSupport, 2));
            // Under both methods the higher earner, P1, pays the add-on; payors are compared by
            // Id.
            Assert.AreEqual(sc.P1.Id, sr.AddonPayor.Id);
        }

        [Test]
        public void HardshipForOtherChildLowersChildSupport()
        {
            SupportCase sc;
            Child kid;
            GdlSupportCalculator target = makeCalculator(out sc, out kid);
            // The baseline comes from the same calculator before the second relationship exists,
            // so the two results differ only by the other child.
            decimal withoutHardship = target.CalculateSupportResults().NetChildSupport;

            PersonalRelationship other = sc.AddNewRelationship(sc.P1);
            Child otherKid = other.AddChild();
            sc.ChildSettings[otherKid].Custodian = sc.P1;
            // The test checks only that a hardship deduction is used and that child support falls,
            // not the amounts.
            sc.ChildSettings[otherKid].HardshipValue = 1.0;
            IGdlSupportResults sr = target.CalculateSupportResults();

            Assert.Greater(sr.Finances.P1Finances.UsedHardshipDeduction, 0m);
            Assert.Less(sr.NetChildSupport, withoutHardship);
        }
    }
}

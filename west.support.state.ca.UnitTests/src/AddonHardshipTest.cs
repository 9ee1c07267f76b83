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

        [Test]
        public void ChildCareSplitsHalfAndHalf()
        {
            SupportCase sc;
            Child kid;
            GdlSupportCalculator target = makeCalculator(out sc, out kid);
            sc.ChildCareMethod = ChildCareMethod.Allocate50_50;
            if (!sc.P2.PerChildExpenses.ContainsKey(kid))
                sc.P2.PerChildExpenses[kid] = new PerChildExpenses(kid);
            sc.P2.PerChildExpenses[kid].ChildCareExpenses = 6000;

            IGdlSupportResults sr = target.CalculateSupportResults();

            Assert.AreEqual(3000m, sr.NetAddonSupport);
            Assert.AreEqual(sc.P1.Id, sr.AddonPayor.Id);
        }

        [Test]
        public void ChildCareAllocatedAfterSupportAddsSpousalSupportToRecipient()
        {
            SupportCase sc;
            Child kid;
            GdlSupportCalculator target = makeCalculator(out sc, out kid);
            sc.ChildCareMethod = ChildCareMethod.AllocateAfter;
            if (!sc.P2.PerChildExpenses.ContainsKey(kid))
                sc.P2.PerChildExpenses[kid] = new PerChildExpenses(kid);
            sc.P2.PerChildExpenses[kid].ChildCareExpenses = 6000;

            IGdlSupportResults sr = target.CalculateSupportResults();

            // Spousal support 27936 and child support 20428.80: P1 keeps 92064 - 27936 - 20428.80
            // of the 92064 + 24000 combined, so pays 6000 * 43699.20 / 116064.
            Assert.AreEqual(27936m, sr.NetSpousalSupport);
            Assert.AreEqual(2259.06m, System.Math.Round(sr.NetAddonSupport, 2));
            Assert.AreEqual(sc.P1.Id, sr.AddonPayor.Id);
        }

        [Test]
        public void HardshipForOtherChildLowersChildSupport()
        {
            SupportCase sc;
            Child kid;
            GdlSupportCalculator target = makeCalculator(out sc, out kid);
            decimal withoutHardship = target.CalculateSupportResults().NetChildSupport;

            PersonalRelationship other = sc.AddNewRelationship(sc.P1);
            Child otherKid = other.AddChild();
            sc.ChildSettings[otherKid].Custodian = sc.P1;
            sc.ChildSettings[otherKid].HardshipValue = 1.0;
            IGdlSupportResults sr = target.CalculateSupportResults();

            Assert.Greater(sr.Finances.P1Finances.UsedHardshipDeduction, 0m);
            Assert.Less(sr.NetChildSupport, withoutHardship);
        }
    }
}

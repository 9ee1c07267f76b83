using NUnit.Framework;

namespace west.support.state.ca.UnitTests
{
    /// <summary>
    /// The county picks the spousal support formula through the county map; each formula is
    /// worked on untaxed incomes of 120000 and 24000 with two children in the low earner's care,
    /// with no reduction of the incomes for child support.
    /// </summary>
    [TestFixture]
    public class CountySpousalSupportTest
    {
        [TestCase("Santa Clara", SpousalSupportMethod.SantaClara, 36000)]   // .40 hi - .50 lo
        [TestCase("Alameda", SpousalSupportMethod.Alameda, 32400)]          // .35 hi - .40 lo with children
        [TestCase("Marin", SpousalSupportMethod.Marin, 31200)]              // .35 hi - .45 lo with children, always less the CS share
        [TestCase("Humboldt", SpousalSupportMethod.Humboldt, 24000)]        // .30 hi - .50 lo with children
        [TestCase("User-specified Formula", SpousalSupportMethod.Formula, 21600)]  // .30 hi - .60 lo
        [TestCase("UserSpecified", SpousalSupportMethod.UserSpecified, 12000)]     // the payment as entered
        public void CountyMapChoosesSpousalSupportFormula(string countyOrMethod, SpousalSupportMethod method, decimal expectedSs)
        {
            GdlSupportCalculator target = new GdlSupportCalculator();
            SupportCase sc = new SupportCase();
            target.SupportCase = sc;
            target.DisableTaxes();
            sc.P1.Wages = 120000;
            sc.P2.Wages = 24000;
            sc.PrimaryRelationship.AddChild();
            sc.PrimaryRelationship.AddChild();
            foreach (Child k in sc.PrimaryRelationship.ChildArray)
                sc.ChildSettings[k].Custodian = sc.PrimaryRelationship.Partner2;
            sc.CustomSsHeMultiple = 0.30m;
            sc.CustomSsLeMultiple = 0.60m;
            sc.CustomSsMultiple = 1m;
            sc.UserDefinedSpousalSupportPayment = 12000;
            sc.UserDefinedSpousalSupportPayer = sc.P1;
            sc.SSAdjustmentMethod = SSAdjustmentMethod.None;
            sc.SSCsAdjustment = sc.CustomSsCsAdjustment = SSCsAdjustment.None;
            sc.SpousalSupportMethod = countyOrMethod;

            IGdlSupportResults sr = target.CalculateSupportResults();

            // Marin always reduces each income by its share allocated to child support.
            if (method == SpousalSupportMethod.Marin)
            {
                GdlSupportResults gr = (GdlSupportResults)sr;
                expectedSs *= 1m - gr.ChildMultiple * gr.K;
            }

            Assert.AreEqual(method, target.ssMethod);
            Assert.AreEqual(expectedSs, sr.NetSpousalSupport);
            Assert.AreEqual(sc.P1.Id, sr.SsPayor.Id);
            Assert.Greater(sr.NetChildSupport, 0m);
        }
    }
}

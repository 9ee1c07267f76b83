/*
 * Checks that CalculateStatutoryLirThreshold returns a fixed expected amount for each case year
 * from 2012 to 2018, reusing one SupportCase and changing only its Year between checks.
 */
using System.Collections.Generic;

using NUnit.Framework;

namespace west.support.state.ca.UnitTests
{
    [TestFixture]
    public class ChildSupportFormulaTest
    {
        public TestContext TestContext { get; set; }

        [Test()]
        public void CalculateStatutoryLirThresholdTest()
        {
            ChildSupportFormula target = new ChildSupportFormula();
            west.support.SupportCase sc = new west.support.SupportCase();
            Dictionary<int, decimal> years = new Dictionary<int, decimal>();

            years.Add(2012, 12000);
            years.Add(2013, 18396);
            years.Add(2014, 18672);
            years.Add(2015, 19008);
            years.Add(2016, 19284);
            years.Add(2017, 19728);
            years.Add(2018, 20304);

            foreach (var pair in years)
            {
                // Year is the only input that changes between iterations, so each result must
                // depend on the year alone; for example, Year 2015 must yield 19008.
                sc.Year = pair.Key;
                Assert.AreEqual(pair.Value, target.CalculateStatutoryLirThreshold(sc));
            }
        }

    }
}

/*
 * Builds 2014 US tax calculators, each paired with a 2014 California state calculator that is
 * handed the same master package, payer, settings and child settings. The tests check that the
 * calculator creates a package of exactly the 2014 package type, and that a payer with nothing
 * entered comes out with zero income tax.
 */
using System.Collections.Generic;
using NUnit.Framework;
using west.support;
using west.tax;
using west.tax.us;

namespace west.tax.us.Test
{
	[TestFixture]
	public class USTaxCalculator2014Test
	{
		private TestContext testContextInstance;
		public TestContext TestContext
		{
			get { return testContextInstance; }
			set { testContextInstance = value; }
		}

		[Test]
		public void CreateTaxPackageTest()
		{
            var masterTaxPackage = new MasterTaxPackage();
            var taxPayer = new Partner();
            var setting = new PartnerSettings(taxPayer);
            var childSettings = new Dictionary<Child, IChildSettings>();

			// The state calculator receives the very objects given to the US calculator, so both
			// work on one master package.
			var calculator = new y2014.USTaxCalculator2014 (
                                 masterTaxPackage,
                                 taxPayer,
					             setting,
								 childSettings,
                                 new state.ca.y2014.TaxCalculator2014(masterTaxPackage, taxPayer, setting, childSettings));

			var tp = calculator.CreateTaxPackage ();
			// The comparison is on the exact runtime type, so a subclass of TaxPackage2014 would
			// not pass.
			Assert.AreEqual (typeof(y2014.TaxPackage2014), tp.GetType(),  "Tax package not created properly");
		}

		[Test]
		public void Calculate2014Test()
		{
			var calculator = CreateUSTaxCalculator2014 ();		
			calculator.Calculate ();

			// A new Partner has no income set anywhere in this test, which is why the asserted
			// income tax is zero.
			Assert.IsTrue (calculator.UsTaxPackage.IncomeTax == 0, "Income tax should be 0, is {0}", calculator.UsTaxPackage.IncomeTax);
		}

        private y2014.USTaxCalculator2014 CreateUSTaxCalculator2014()
        {
            var masterTaxPackage = new MasterTaxPackage();
            var taxPayer = new Partner();
            var setting = new PartnerSettings(taxPayer);
            // Unlike CreateTaxPackageTest, the child settings here are null, and that null reaches
            // both calculators.
            Dictionary<Child, IChildSettings> childSettings = null;

            return new y2014.USTaxCalculator2014(
                masterTaxPackage,
                taxPayer,
                setting,
                childSettings,
                new state.ca.y2014.TaxCalculator2014(masterTaxPackage, taxPayer, setting, childSettings));
        }
    }
}

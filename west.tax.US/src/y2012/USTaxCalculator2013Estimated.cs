/*
 * Ties the 2013 estimated US calculation to the TaxData2013e singleton and leaves the rest of the
 * work to the generic USTaxCalculator base.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us.y2011;
using west.support;

namespace west.tax.us.y2012 {
    [TaxCalculator(Jurisdiction.US, 2013,BaseYear=2012,Estimated=true)]
        public class USTaxCalculator2013Estimated : USTaxCalculator<TaxData2013e> {
        /// <summary>
        /// A static constructor runs before any instance is built, so mTaxData already holds the
        /// shared TaxData2013e when the base constructor and initData run.
        /// </summary>
        static USTaxCalculator2013Estimated() { mTaxData = TaxData2013e.GetInstance(); }

        public USTaxCalculator2013Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2013) { initData(); }

        public USTaxCalculator2013Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year) { initData(); }

        protected override void initData() {

            base.initData();
        }
    }
}

/*
 * Ties the 2014 estimated US calculation to the object returned by TaxData2014e.GetInstance and
 * leaves the rest of the work to the generic USTaxCalculator base.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us.y2011;
using west.support;

namespace west.tax.us.y2012 {
    [TaxCalculator(Jurisdiction.US, 2014,BaseYear=2012,Estimated=true)]
    public class USTaxCalculator2014Estimated : USTaxCalculator<TaxData2014e> {
        /// <summary>
        /// A static constructor runs before any instance is built, so mTaxData is set before the
        /// base constructor and initData run.
        /// </summary>
        static USTaxCalculator2014Estimated() { mTaxData = TaxData2014e.GetInstance(); }
        
        public USTaxCalculator2014Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2014) { initData(); }
        
        public USTaxCalculator2014Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year) { initData(); }
        
        protected override void initData() {

            base.initData();
        }
    }
}

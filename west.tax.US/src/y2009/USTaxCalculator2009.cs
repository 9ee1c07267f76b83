/*
 * Binds the generic US calculator to this year's figures. The static constructor stores the shared
 * TaxData object in mTaxData before any instance is built. Each constructor then passes its
 * arguments to the base constructor and runs initData.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;
using west.support;

namespace west.tax.us.y2009
{
    [TaxCalculatorAttribute(Jurisdiction.US, 2009)]
    public class USTaxCalculator2009 : USTaxCalculator<TaxData>
    {
        static USTaxCalculator2009()
        {
            mTaxData = TaxData.GetInstance();       
        }

        public USTaxCalculator2009(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : 
            base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2009)
        {
            initData();
        }

        /// <summary>
        /// Same as the other constructor, but the caller supplies the year instead of it being
        /// fixed at 2009.
        /// </summary>
        public USTaxCalculator2009(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : 
            base(masterTp, payer, settings, childSettings, stateTaxCalculator, year )
        {
            initData();
        }

        protected override void initData()
        {
            base.initData();
        }
    } 
}

/*
 * Registers a calculator for US 2012 through the TaxCalculator attribute and binds the generic
 * base to the 2012 TaxData singleton, adding no calculation logic of its own.
 */
using System.Collections.Generic;
using west.support;
using west.tax;

namespace west.tax.us.y2012
{
    [TaxCalculator(Jurisdiction.US, 2012)]
    public class USTaxCalculator2012 : USTaxCalculator<TaxData>
    {        
        /// <summary>
        /// A static constructor runs once, before the first instance is created, so mTaxData
        /// already holds the shared TaxData when either instance constructor runs.
        /// </summary>
        static USTaxCalculator2012()
        {
            mTaxData = TaxData.GetInstance();
        }

        public USTaxCalculator2012(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2012)
        {            
            initData();
        }


        /// <summary>
        /// Same as the first constructor, except that the caller supplies the year passed to the
        /// base instead of 2012.
        /// </summary>
        public USTaxCalculator2012(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }

        /// <summary>
        /// Only delegates to base.initData, so all initialization here is the base class's.
        /// </summary>
        protected override void initData()
        {
            base.initData();            
        }
    }
}

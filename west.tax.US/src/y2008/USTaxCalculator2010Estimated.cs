/*
 * Registers a US calculator for 2010 on base year 2008, marked as estimated, whose data object
 * comes from TaxData2010e.GetInstance.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.us.y2008
{
    [TaxCalculator(Jurisdiction.US,2010,BaseYear=2008,Estimated=true)]
    public class USTaxCalculator2010Estimated:USTaxCalculator<TaxData2010e>
    {

        /// <summary>
        /// Runs once, before this type is first used, so mTaxData is filled before any instance
        /// runs initData.
        /// </summary>
        static USTaxCalculator2010Estimated()
        {
            mTaxData = TaxData2010e.GetInstance();
        }

        public USTaxCalculator2010Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, 
            Dictionary<Child,support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator):
                base(masterTp,payer,settings,childSettings,stateTaxCalculator,2010)
        {
            initData();
        }
        /// <summary>
        /// Identical to the first constructor except that the base receives the caller's year
        /// instead of 2010.
        /// </summary>
        public USTaxCalculator2010Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) :
                base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }


        /// <summary>
        /// Nothing is added to the base setup; each constructor calls this once the base
        /// constructor has returned.
        /// </summary>
        protected override void initData()
        {
            base.initData();
            
        }
    }
}

/*
 * Registers a US calculator for tax year 2008, based on 2007 and marked as estimated, that takes
 * its figures from the shared TaxData08 object.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.us.y2007
{
    [TaxCalculator(Jurisdiction.US,2008,BaseYear=2007,Estimated=true)]
    public class USTaxCalculator2008Estimated:USTaxCalculator<TaxData08>
    {

        /// <summary>
        /// Runs once, before this type is first used, so mTaxData already holds the shared
        /// TaxData08 object when either constructor runs.
        /// </summary>
        static USTaxCalculator2008Estimated()
        {
            mTaxData = TaxData08.GetInstance();
        }

        public USTaxCalculator2008Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, 
            Dictionary<Child,west.support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator):
                base(masterTp,payer,settings,childSettings,stateTaxCalculator,2008)
        {
            initData();
        }
        /// <summary>
        /// Same as the first constructor, but passes the caller's year to the base instead of 2008.
        /// </summary>
        public USTaxCalculator2008Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, west.support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) :
                base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }


        /// <summary>
        /// Adds nothing beyond the base setup; both constructors call it after the base constructor
        /// returns.
        /// </summary>
        protected override void initData()
        {
            base.initData();
            
        }
    }
}

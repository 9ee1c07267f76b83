/*
 * Registers a US calculator for 2009 on base year 2008, marked as estimated, whose data object
 * comes from TaxData2009e.GetInstance.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.us.y2008
{
    [TaxCalculator(Jurisdiction.US,2009,BaseYear=2008,Estimated=true)]
    public class USTaxCalculator2009Estimated:USTaxCalculator<TaxData2009e>
    {

        /// <summary>
        /// Runs once, before this type is first used, so mTaxData is set before either constructor
        /// body calls initData.
        /// </summary>
        static USTaxCalculator2009Estimated()
        {
            mTaxData = TaxData2009e.GetInstance();
        }

        public USTaxCalculator2009Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, 
            Dictionary<Child,support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator):
                base(masterTp,payer,settings,childSettings,stateTaxCalculator,2009)
        {
            initData();
        }
        /// <summary>
        /// Passes the caller's year through to the base rather than the fixed 2009 used by the
        /// other constructor.
        /// </summary>
        public USTaxCalculator2009Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) :
                base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }


        /// <summary>
        /// Only the base setup runs here; it is reached from both constructors after the base
        /// constructor completes.
        /// </summary>
        protected override void initData()
        {
            base.initData();
            
        }

    }
}

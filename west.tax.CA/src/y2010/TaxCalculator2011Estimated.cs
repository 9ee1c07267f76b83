/*
 * Registers a California calculator for tax year 2011 on the 2010 rules, flagged as estimated, and
 * has it use the TaxData2011e figures. The static constructor stores the TaxData2011e instance in
 * mData before the first calculator is created. Each constructor hands its arguments to the base
 * class, the first fixing the year at 2011, and then calls initData.
 */
using System.Collections.Generic;
using System.Linq;
using west.support;
using west.tax;
using west.tax.us;
using west.tax.state.ca.y2009;

namespace west.tax.state.ca.y2010
{
    // TaxCalculator2010 for 2011 taxes.  2011 tax data is estimated from existing data.

    [TaxCalculator(Jurisdiction.CA,2011,BaseYear = 2010 , Estimated = true)]
    public class TaxCalculator2011Estimated : TaxCalculator<TaxData2011e>
    {
        static TaxCalculator2011Estimated()
        {
            TaxCalculator2011Estimated.mData = TaxData2011e.GetInstance();
        }

        public TaxCalculator2011Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,Dictionary<Child, IChildSettings> childSettings) : base( tp, payer, settings,childSettings,2011)
        {
            // initData runs only after the base constructor has finished with these arguments.
            initData();
        }

        public TaxCalculator2011Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,Dictionary<Child, IChildSettings> childSettings, int year) : base( tp, payer, settings,childSettings, year)
        {
            initData();
        }
    }
    
}

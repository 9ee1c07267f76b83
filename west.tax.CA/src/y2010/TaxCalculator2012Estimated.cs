/*
 * Ties the 2012 estimated California calculator to the TaxData2012e figures. The static
 * constructor stores that data's shared instance once for the whole class, and both instance
 * constructors forward to the base and then call initData.
 */
using System.Collections.Generic;
using System.Linq;
using west.support;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2010
{
    // TaxCalculator2010 for 2012 taxes.  2012 tax data is estimated from existing data.

    [TaxCalculator(Jurisdiction.CA,2012,BaseYear = 2010 , Estimated = true)]
    public class TaxCalculator2012Estimated : TaxCalculator<TaxData2012e>
    {
        static TaxCalculator2012Estimated()
        {
            // A static constructor runs before the first instance is created, so the inherited
            // mData is set before any constructor reaches initData.
            TaxCalculator2012Estimated.mData = TaxData2012e.GetInstance();
        }

        /// <summary>
        /// Fixes the year at 2012; the overload below lets the caller pass any year instead.
        /// </summary>
        public TaxCalculator2012Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,Dictionary<Child, IChildSettings> childSettings) : base( tp, payer, settings,childSettings,2012)
        {
            initData();
        }

        public TaxCalculator2012Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings,Dictionary<Child, IChildSettings> childSettings, int year) : base( tp, payer, settings,childSettings, year)
        {
            initData();
        }
    }

}

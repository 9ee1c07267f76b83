/*
 * Registers, through its TaxCalculator attribute, a California calculator for 2012 that is marked
 * as estimated with base year 2011, and ties it to the shared TaxData2012e values. The static
 * constructor fetches that data once. Each instance constructor passes its arguments to the base
 * class and then calls initData.
 */
using System.Collections.Generic;
using west.tax.state.ca.y2010;
using west.support;
using west.tax;


namespace west.tax.state.ca.y2011
{
    [TaxCalculator(Jurisdiction.CA, 2012, BaseYear = 2011, Estimated = true)]
    public class TaxCalculator2012Estimated : TaxCalculator<TaxData2012e>
    {
        #region Constructor
        static TaxCalculator2012Estimated()
        {
            mData = TaxData2012e.GetInstance();
        }
        /// <summary>
        /// Fixes the year at 2012; the overload below takes the year from the caller instead.
        /// </summary>
        public TaxCalculator2012Estimated(MasterTaxPackage tp, ITaxPayer payer,
            ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2012)
        {
            initData();
        }

        public TaxCalculator2012Estimated(MasterTaxPackage tp, ITaxPayer payer,
            ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
            : base(tp,payer,settings,childSettings, year)
        {
            initData();
        }
        #endregion
      }

}

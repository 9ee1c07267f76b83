/*
 * Binds TaxData2014e to a TaxCalculator registered for CA 2014, BaseYear 2012, Estimated. One
 * constructor fixes the year at 2014 and the other takes it from the caller; both run initData
 * after the base constructor.
 */
using System.Collections.Generic;
using west.tax.us;
using west.support;
using west.tax.state.ca.y2011;
using LitJson;

namespace west.tax.state.ca.y2012
{
    [TaxCalculatorAttribute(Jurisdiction.CA, 2014, BaseYear = 2012, Estimated = true)]
    public class TaxCalculator2014Estimated : TaxCalculator<TaxData2014e>
    {
        /// <summary>
        /// Runs before the first instance is built, so mData holds the shared TaxData2014e before
        /// the base constructor and initData run.
        /// </summary>
        static TaxCalculator2014Estimated()
        {
            mData = TaxData2014e.GetInstance();
        }

        public TaxCalculator2014Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) : base(tp, payer, settings, childSettings, 2014)
        {
            initData();
        }

        public TaxCalculator2014Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) : base(tp, payer, settings, childSettings, year)
        {
            initData();
        }
    }
}

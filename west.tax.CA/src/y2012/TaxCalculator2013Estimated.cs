/*
 * Binds TaxData2013e to a TaxCalculator registered for CA 2013, BaseYear 2012, Estimated. One
 * constructor fixes the year at 2013 and the other takes it from the caller; both run initData
 * after the base constructor.
 */
using System.Collections.Generic;
using west.tax.us;
using west.support;
using west.tax.state.ca.y2011;
using LitJson;

namespace west.tax.state.ca.y2012
{
    [TaxCalculatorAttribute(Jurisdiction.CA, 2013,  BaseYear= 2012, Estimated = true)]
    public class TaxCalculator2013Estimated : TaxCalculator<TaxData2013e>
    {
        /// <summary>
        /// Runs before the first instance is built, so mData is set by the time the base
        /// constructor and initData run.
        /// </summary>
        static TaxCalculator2013Estimated() {
            mData = TaxData2013e.GetInstance();
        }

        public TaxCalculator2013Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) : base(tp, payer, settings, childSettings, 2013)
        {
            initData();
        }

        public TaxCalculator2013Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) : base(tp, payer, settings, childSettings, year)
        {
            initData();
        }
    }
}

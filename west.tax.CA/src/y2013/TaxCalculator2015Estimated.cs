/*
 * Tagged by its attribute as the California 2015 estimated calculator with base year 2013, it runs
 * TaxCalculator over TaxData2015e values. The static constructor stores TaxData2015e.GetInstance()
 * in mData before any object is built. Both constructors call initData after the base constructor;
 * the first one fixes the year at 2015.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;
using west.tax.state.ca.y2012;

namespace west.tax.state.ca.y2013
{
    [TaxCalculator (Jurisdiction.CA, 2015, BaseYear = 2013, Estimated = true)]
    public class TaxCalculator2015Estimated : TaxCalculator<TaxData2015e>
    {
        static TaxCalculator2015Estimated() { mData = TaxData2015e.GetInstance(); }
        public TaxCalculator2015Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2015)
        {
            initData();
        }
        public TaxCalculator2015Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year)
        {
            initData();
        }
    }
}

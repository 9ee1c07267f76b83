/*
 * Tagged by its attribute as the California 2014 estimated calculator with base year 2013, it runs
 * TaxCalculator over TaxData2014e values. The static constructor stores the shared data instance
 * in mData before any object is built. Both constructors call initData after the base constructor;
 * the first one fixes the year at 2014.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;
using west.tax.state.ca.y2012;

namespace west.tax.state.ca.y2013
{
    [TaxCalculator (Jurisdiction.CA, 2014, BaseYear = 2013, Estimated = true)]
    public class TaxCalculator2014Estimated : TaxCalculator<TaxData2014e>
    {
        static TaxCalculator2014Estimated() { mData = TaxData2014e.GetInstance(); }
        public TaxCalculator2014Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2014)
        {
            initData();
        }
        public TaxCalculator2014Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year)
        {
            initData();
        }
    }
}

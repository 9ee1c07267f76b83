/*
 * Registers an estimated California calculator for 2013 with base year 2011, backed by the
 * TaxData2013e instance fetched once in the static constructor. The first constructor fixes the
 * year at 2013 and the second takes it from the caller. Both call initData after the base
 * constructor returns.
 */
using System.Collections.Generic;
using west.tax.state.ca.y2010;
using west.support;
using west.tax;

namespace west.tax.state.ca.y2011
{
    [TaxCalculator(Jurisdiction.CA, 2013, BaseYear = 2011, Estimated = true)]
    public class TaxCalculator2013Estimated : TaxCalculator<TaxData2013e>
    {
        static TaxCalculator2013Estimated()
        {
            mData = TaxData2013e.GetInstance();
        }
        public TaxCalculator2013Estimated(MasterTaxPackage tp, ITaxPayer payer,
ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2013) { initData(); }

        public TaxCalculator2013Estimated(MasterTaxPackage tp, ITaxPayer payer,
ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year) { initData(); }
    }
}

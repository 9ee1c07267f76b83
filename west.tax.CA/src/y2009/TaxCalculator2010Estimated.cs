/*
 * Binds a California calculator, tagged for 2010 estimated payments on the 2009 base year, to the
 * shared TaxData2010e values. The static constructor sets mData before any instance exists, so
 * each constructor can call initData after the base has run.
 */
using System.Collections.Generic;
using west.support;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2009
{
    // used for estimated tax payments
    [TaxCalculatorAttribute(Jurisdiction.CA, 2010, BaseYear=2009,Estimated=true)]
    public class TaxCalculator2010Estimated : TaxCalculator<TaxData2010e>
    {
        static TaxCalculator2010Estimated()
        {
            mData = TaxData2010e.GetInstance();
        }

        public TaxCalculator2010Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2010)
        {
            initData();
        }

        /// <summary>
        /// Lets a caller pass a year other than 2010 while keeping the TaxData2010e values.
        /// </summary>
        public TaxCalculator2010Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year)
        {
            initData();
        }
    }
}

/*
 * Binds a California calculator, tagged for 2011 estimated payments on the 2009 base year, to the
 * shared TaxData2011e values. The static constructor sets mData before the first instance is
 * built, so either constructor can call initData after the base has run.
 */
using System.Collections.Generic;
using west.support;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2009
{
    // used for estimated tax payments
    [TaxCalculatorAttribute(Jurisdiction.CA, 2011, BaseYear=2009,Estimated=true)]
    public class TaxCalculator2011Estimated : TaxCalculator<TaxData2011e>
    {
        static TaxCalculator2011Estimated()
        {
            mData = TaxData2011e.GetInstance();
        }

        public TaxCalculator2011Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2011)
        {
            initData();
        }
        /// <summary>
        /// Lets a caller pass a year other than 2011 while keeping the TaxData2011e values.
        /// </summary>
        public TaxCalculator2011Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year)
        {
            initData();
        }
    }
}

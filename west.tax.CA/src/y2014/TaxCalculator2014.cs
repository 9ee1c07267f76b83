/*
 * Binds the generic CA calculator to TaxData and tags it for CA 2014; its static constructor loads
 * the shared TaxData instance into mData.
 */
namespace west.tax.state.ca.y2014
{
    [TaxCalculatorAttribute(Jurisdiction.CA, 2014)]
    public class TaxCalculator2014 : TaxCalculator<TaxData>
    {
        /// <summary>
        /// Runs before the first instance is built, so Calculate finds mData set.
        /// </summary>
        static TaxCalculator2014() { mData = TaxData.GetInstance(); }

        public TaxCalculator2014(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, System.Collections.Generic.Dictionary<Child, support.IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2014)
        {
            initData();
        }

        public TaxCalculator2014(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, System.Collections.Generic.Dictionary<Child, support.IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year)
        {
            initData();
        }
    }
}

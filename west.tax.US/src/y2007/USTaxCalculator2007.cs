using System.Collections.Generic;

using west;
using west.tax;
using west.support;

using FilingStatus = west.tax.us.FilingStatus;

namespace west.tax.us.y2007
{
    /// <summary>
    /// The attribute ties this class to the US jurisdiction and the year 2007, so the calculator is
    /// registered for that pair.
    /// </summary>
    [TaxCalculator(Jurisdiction.US, 2007)]
    public class USTaxCalculator2007 : USTaxCalculator<TaxData>
    {
        /// <summary>
        /// Every 2007 calculator shares one TaxData object. The static constructor fills it once,
        /// before any instance is built.
        /// </summary>
        static USTaxCalculator2007()
        {
            mTaxData = TaxData.GetInstance();
        }

        /// <summary>
        /// Creates a new USTaxCalculator for 2007
        /// </summary>
        /// <param name="masterTp">MasterTaxPackage object</param>
        /// <param name="payer">Tax payer</param>
        /// <param name="settings">Tax settings</param>
        /// <param name="childSettings">Dependents' settings</param>
        /// <param name="stateTaxCalculator">State tax calculator</param>
        public USTaxCalculator2007(MasterTaxPackage masterTp,
            ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings,
            TaxCalculator stateTaxCalculator)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2007)
        {
            // Only calls the base initData. Per-year setup belongs in the override below, not
            // here.
            initData();
        }

        /// <summary>
        /// Constructs new US tax calculator for a specific year
        /// </summary>
        /// <param name="masterTp">MasterTaxPackage object</param>
        /// <param name="payer">Tax payer</param>
        /// <param name="settings">Tax settings</param>
        /// <param name="childSettings">Dependents' settings</param>
        /// <param name="stateTaxCalculator">State tax calculator</param>
        /// <param name="year">Year of tax calculation</param>
        public USTaxCalculator2007(MasterTaxPackage masterTp,
            ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings,
            TaxCalculator stateTaxCalculator, int year)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            // This overload lets a caller pass a year other than 2007. The data is still the
            // shared 2007 TaxData set in the static constructor.
            initData();
        }

        /// <summary>
        /// This is the hook for 2007-specific setup. Keep the base call first, so any additions run
        /// on top of the base defaults.
        /// </summary>
        protected override void initData()
        {
            base.initData();
        }
    }
}

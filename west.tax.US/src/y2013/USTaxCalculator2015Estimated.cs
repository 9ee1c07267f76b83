/*
 * A US tax calculator tagged by its attribute as an estimated 2015 calculator with base year 2013;
 * it adds no rules of its own. Both constructors pass their inputs to USTaxCalculator and then run
 * initData, which only defers to the base version.
 */
using System.Collections.Generic;
using west.support;

namespace west.tax.us.y2013
{
    [TaxCalculator(Jurisdiction.US, 2015, Estimated = true, BaseYear = 2013)]
    public class USTaxCalculator2015Estimated : USTaxCalculator
    {
        static USTaxCalculator2015Estimated()
        {
        }

        /// <summary>
        /// Fixes the tax year at 2015 when passing it to the base constructor.
        /// </summary>
        public USTaxCalculator2015Estimated(MasterTaxPackage masterTp,
                                  ITaxPayer payer,
                                  ITaxSettings settings,
                                  Dictionary<Child, IChildSettings> childSettings,
                                  TaxCalculator stateTaxCalculator
                                 )
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2015)
        {
            // Runs only after the base constructor has finished.
            initData();
        }

        /// <summary>
        /// Lets the caller choose the tax year instead of 2015.
        /// </summary>
        public USTaxCalculator2015Estimated(MasterTaxPackage masterTp,
                                    ITaxPayer payer,
                                     ITaxSettings settings,
                                     Dictionary<Child, IChildSettings> childSettings,
                                     TaxCalculator stateTaxCalculator,
                                    int year
                                )
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }

        /// <summary>
        /// Adds no data, so this calculator loads exactly what the base class loads.
        /// </summary>
        protected override void initData()
        {
            base.initData();
        }
    }
}

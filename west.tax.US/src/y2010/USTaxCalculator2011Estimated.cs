#region

using System;
using System.Collections.Generic;

using west.support;
using west.tax;
using west.tax.us.y2009;

#endregion

namespace west.tax.us.y2010
{
    #region USTaxCalculator2011

    /// <summary>
    /// The attribute registers this class as the estimated 2011 US calculator built on the 2010
    /// base year.
    /// </summary>
    [TaxCalculator(Jurisdiction.US, 2011, BaseYear = 2010, Estimated = true)]
    public class USTaxCalculator2011Estimated : USTaxCalculator<TaxData2011e>
    {
        /// <summary>
        /// Runs before the first instance is made, so constructors and initData can depend on
        /// mTaxData being set.
        /// </summary>
        static USTaxCalculator2011Estimated()
        {
            mTaxData = TaxData2011e.GetInstance();
        }

        /// <summary>
        /// Passes a fixed year of 2011 to the base constructor; the other overload takes the year
        /// from the caller.
        /// </summary>
        public USTaxCalculator2011Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2011)
        {
            // The base constructor does not run this call, so each constructor has to make it
            // after base setup.
            initData();

        }
        public USTaxCalculator2011Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();

        }

        /// <summary>
        /// Adds nothing to the base behaviour; year-specific setup would go after the base call.
        /// </summary>
        protected override void initData()
        {
            base.initData();
        }
    }
    #endregion USTaxCalculator2011
}

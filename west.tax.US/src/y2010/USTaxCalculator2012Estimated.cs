/*
 * Registers, through its attribute, an estimated US calculator for 2012 with base year 2010, and
 * binds it to the TaxData2012e shared instance. The static constructor stores that instance in
 * mTaxData before any instance exists. Each constructor forwards to the generic base, using 2012
 * unless a year is given, then runs initData.
 */
#region

using System.Collections.Generic;

using west.support;
using west.tax;

#endregion

namespace west.tax.us.y2010
{
    #region USTaxCalculator2012

    [TaxCalculator(Jurisdiction.US, 2012, BaseYear = 2010, Estimated = true)]
    public class USTaxCalculator2012Estimated : USTaxCalculator<TaxData2012e>
    {
        /// <summary>
        /// This runs once, before the first instance or static access, so mTaxData is set before
        /// any constructor body runs.
        /// </summary>
        static USTaxCalculator2012Estimated()
        {
            mTaxData = TaxData2012e.GetInstance();
        }

        public USTaxCalculator2012Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2012)
        {
            initData();
        }

        /// <summary>
        /// This works like the first constructor, but takes the year from the caller instead of
        /// fixing it at 2012.
        /// </summary>
        public USTaxCalculator2012Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, west.support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }

        protected override void initData()
        {
            base.initData();
        }
    }
        #endregion USTaxCalculator2012
}

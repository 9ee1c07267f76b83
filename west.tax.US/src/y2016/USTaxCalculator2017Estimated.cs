/*
 * Registers, through its attribute, a calculator for US 2017 estimated figures built on the 2016
 * calculator. All calculation logic is inherited from USTaxCalculator2016; the only change is that
 * Data and TaxDataClass return the shared TaxData2017e instance.
 */
using System.Collections.Generic;

using west.support;

namespace west.tax.us.y2016
{
    [TaxCalculator(Jurisdiction.US, 2017, Estimated=true, BaseYear = 2016)]
    public class USTaxCalculator2017Estimated : USTaxCalculator2016
    {
        static USTaxCalculator2017Estimated()
        {
        }

        /// <summary>
        /// This constructor fixes the year at 2017; the one below forwards whatever year it is
        /// given.
        /// </summary>
        public USTaxCalculator2017Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings
            , Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2017)
        {
            initData();
        }

        public USTaxCalculator2017Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings
            , Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }

        protected override void initData()
        {
            base.initData();
        }

        /// <summary>
        /// The new modifier hides the base static TaxDataClass, so code naming this type statically
        /// gets the 2017 figures.
        /// </summary>
        public static new ITaxData TaxDataClass
        {
            get { return TaxData2017e.GetInstance(); }
        }

        /// <summary>
        /// Routes instance lookups to the same shared object.
        /// </summary>
        public override ITaxData Data
        {
            get { return USTaxCalculator2017Estimated.TaxDataClass; }
        }
    }
}

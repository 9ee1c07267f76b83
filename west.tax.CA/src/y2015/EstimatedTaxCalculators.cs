/*
 * Defines two estimated-tax calculators for Jurisdiction.CA, for 2016 and for 2017. Each derives
 * from TaxCalculator2015 and carries a TaxCalculator attribute with BaseYear 2015. Each differs
 * from its base only in the year its shorter constructor passes and in the data singleton its Data
 * property returns.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace west.tax.state.ca.y2015
{
    using y2014;
    /// <summary>
    /// The using y2014 directive sits inside this namespace, so it resolves to
    /// west.tax.state.ca.y2014, where TaxData2016e lives.
    /// </summary>
    [TaxCalculator(Jurisdiction.CA, 2016, BaseYear = 2015, Estimated = true)]
    public class TaxCalculator2016Estimated : TaxCalculator2015
    {
        public TaxCalculator2016Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<west.Child, west.support.IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2016) { }

        public TaxCalculator2016Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<west.Child, west.support.IChildSettings> childSettings, Int32 year)
            : base(tp, payer, settings, childSettings, year) { }

        public static new ITaxData TaxDataClass
        {
            get
            {
                return TaxData2016e.GetInstance();
            }
        }

        /// <summary>
        /// Returns the static TaxDataClass, so every calculator of this type shares one data
        /// object.
        /// </summary>
        public override ITaxData Data
        {
            get { return TaxDataClass; }
        }
    }

    /// <summary>
    /// Same shape as the 2016 class, with 2017 and TaxData2017e in their place.
    /// </summary>
    [TaxCalculator(Jurisdiction.CA, 2017, BaseYear = 2015, Estimated = true)]
    public class TaxCalculator2017Estimated : TaxCalculator2015
    {
        public TaxCalculator2017Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<west.Child, west.support.IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2017) { }

        public TaxCalculator2017Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<west.Child, west.support.IChildSettings> childSettings, Int32 year)
            : base(tp, payer, settings, childSettings, year) { }

        public static new ITaxData TaxDataClass
        {
            get
            {
                return TaxData2017e.GetInstance();
            }
        }

        public override ITaxData Data
        {
            get { return TaxDataClass; }
        }
    }
}

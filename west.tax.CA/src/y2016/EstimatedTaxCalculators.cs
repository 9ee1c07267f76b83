/*
 * Registers estimated-tax calculators for California 2017 and 2018 that inherit all computation
 * from TaxCalculator2016 and differ only in the data object they read. The TaxCalculator attribute
 * marks each class's year, BaseYear 2016 and Estimated flag, and the Data override returns the
 * class's static TaxDataClass.
 */
using System.Collections.Generic;

using west.support;
using west.tax;
using west.tax.state.ca.y2015;

namespace west.tax.state.ca.y2016
{
    [TaxCalculator(Jurisdiction.CA, 2017, BaseYear=2016, Estimated=true)]
    public class TaxCalculator2017Estimated : TaxCalculator2016
    {
        /// <summary>
        /// The four-argument form fixes the year at 2017, while the five-argument form passes any
        /// year through unchanged.
        /// </summary>
        public TaxCalculator2017Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) : base(tp, payer, settings, childSettings, 2017) { }
        public TaxCalculator2017Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) : base(tp, payer, settings, childSettings, year) { }

        public static ITaxData TaxDataClass
        {
            // Returns the TaxData2017e singleton, so every 2017 estimated calculator reads the
            // same shared object.
            get { return TaxData2017e.GetInstance(); }
        }

        public override ITaxData Data
        {
            get { return TaxDataClass; }
        }
    }

    [TaxCalculator(Jurisdiction.CA, 2018, BaseYear = 2016, Estimated = true)]
    public class TaxCalculator2018Estimated : TaxCalculator2016
    {
        /// <summary>
        /// Follows the same pattern as the 2017 class, with 2018 as the fixed year and TaxData2018e
        /// as the data source.
        /// </summary>
        public TaxCalculator2018Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) : base(tp, payer, settings, childSettings, 2018) { }
        public TaxCalculator2018Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) : base(tp, payer, settings, childSettings, year) { }

        public static ITaxData TaxDataClass
        {
            get { return TaxData2018e.GetInstance(); }
        }

        public override ITaxData Data
        {
            get { return TaxDataClass; }
        }
    }
}

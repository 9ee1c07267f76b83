/*
 * Supplies the 2024 estimated variant of the 2023 calculator. It inherits all computation and only
 * swaps the data source to the TaxData2024e singleton, so base-class steps that read Data get 2024
 * figures. The constructors default the year to 2024.
 */
using System.Collections.Generic;
using west.support;
using west.tax.us.y2011;
using west.tax.us.y2023;

namespace west.tax.state.ca.y2023 {
    [TaxCalculator(Jurisdiction.CA, 2024, BaseYear=2023, Estimated=true)]
    public class TaxCalculator2024Estimated : TaxCalculator2023 {
        /// <summary>
        /// Default construction wraps a fresh US 2023 package with an empty payer, state settings
        /// and no children, then chains to the 2024 constructor.
        /// </summary>
        public TaxCalculator2024Estimated() :
            this(new MasterTaxPackage() { UsTaxPackage = new west.tax.us.y2023.TaxPackage2023() }, new TaxPayerBase(), new StateTaxSettings(), new Dictionary<Child,IChildSettings>()) {
        }
        public TaxCalculator2024Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,IChildSettings> childSettings) :
            base(tp, payer, settings, childSettings, 2024)
        {

        }

        /// <summary>
        /// Lets a caller pass a year other than 2024 while still using the 2024 estimated data.
        /// </summary>
        public TaxCalculator2024Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,IChildSettings> childSettings, int year) :
            base(tp, payer, settings, childSettings, year) {

        }
        /// <summary>
        /// Hides the base static so that calls through this type get the 2024 estimated instance.
        /// </summary>
        public static new ITaxData TaxDataClass { get { return TaxData2024e.GetInstance(); } }
        public override ITaxData Data { get { return TaxDataClass; } }

        /// <summary>
        /// numkids is used directly as the key into the data's EITC formula table, with no clamping
        /// here.
        /// </summary>
        protected override ICreditFormula getEITCFormula(int numkids) {
            return Data.EitcFormulas[numkids];
        }
    }

}

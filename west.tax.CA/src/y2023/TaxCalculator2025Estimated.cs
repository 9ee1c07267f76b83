/*
 * Mirrors the 2024 estimated calculator for 2025: the 2023 logic runs unchanged against the
 * TaxData2025e singleton, and the year defaults to 2025. There is no parameterless constructor, so
 * callers must supply the package, payer, settings and child settings.
 */
using System.Collections.Generic;
using west.support;
using west.tax.us.y2011;
using west.tax.us.y2023;

namespace west.tax.state.ca.y2023 {
    [TaxCalculator(Jurisdiction.CA, 2025, BaseYear=2023, Estimated=true)]
    public class TaxCalculator2025Estimated : TaxCalculator2023 {
        public TaxCalculator2025Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,IChildSettings> childSettings) :
            base(tp, payer, settings, childSettings, 2025)
        {

        }

        public TaxCalculator2025Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,IChildSettings> childSettings, int year) :
            base(tp, payer, settings, childSettings, year) {

        }
        /// <summary>
        /// Data returns this static, so every base-class read of Data sees 2025 estimated figures.
        /// </summary>
        public static new ITaxData TaxDataClass { get { return TaxData2025e.GetInstance(); } }
        public override ITaxData Data { get { return TaxDataClass; } }

        /// <summary>
        /// The child count goes straight into the EITC formula table without clamping.
        /// </summary>
        protected override ICreditFormula getEITCFormula(int numkids) {
            return Data.EitcFormulas[numkids];
        }
    }
}

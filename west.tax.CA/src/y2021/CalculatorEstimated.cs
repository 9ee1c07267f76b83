/*
 * Two California calculators for estimated 2022 and 2023 returns reuse the 2021 calculation logic
 * of TaxCalculator2021. Each passes its target year to the base constructor and swaps in that
 * year's estimated tax data. The static TaxDataClass hides the base one, and the instance Data
 * override forwards to it, so base code that reads Data gets the estimated tables. The
 * parameterless 2022 constructor builds an empty package, payer, settings and child map.
 */
using System.Collections.Generic;
using west.tax;
using west.support;
using west.tax.us.y2021;
namespace west.tax.state.ca.y2021
{
    // ReSharper disable once UnusedType.Global
    [TaxCalculator(Jurisdiction.CA, 2022, BaseYear = 2021, Estimated=true)]
    public class TaxCalculator2022Estimated : TaxCalculator2021
    {
        // ReSharper disable once UnusedMember.Global
        public TaxCalculator2022Estimated() : this(new MasterTaxPackage { UsTaxPackage = new TaxPackage2021() }, new TaxPayerBase(), new StateTaxSettings(), new Dictionary<Child, IChildSettings>())
        {

        }

        // ReSharper disable once UnusedMember.Global
        public TaxCalculator2022Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) : base(tp, payer, settings, childSettings, 2022)
        {
        }

        // ReSharper disable once UnusedMember.Global
        public TaxCalculator2022Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) : base(tp, payer, settings, childSettings, year)
        {
        }

        // ReSharper disable once UnusedMember.Global
        public static new ITaxData TaxDataClass { get { return TaxData2022e.GetInstance(); } }
        /// <summary>
        /// Static members cannot be virtual, so this override is what routes base-class reads of
        /// Data to the 2022 estimated data.
        /// </summary>
        public override ITaxData Data => TaxDataClass;

        protected override ICreditFormula getEITCFormula(int numkids)
        {
            // The child count is used directly as the key, with no clamping here, so the table
            // must cover every count callers pass.
            return this.Data.EitcFormulas[numkids];
        }
    }

    // ReSharper disable once UnusedType.Global
    [TaxCalculator(Jurisdiction.CA, 2023, BaseYear = 2021, Estimated=true)]
    public class TaxCalculator2023Estimated : TaxCalculator2021
    {

        // ReSharper disable once UnusedMember.Global
        public TaxCalculator2023Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) : base(tp, payer, settings, childSettings, 2023)
        {

        }
        // ReSharper disable once UnusedMember.Global
        public TaxCalculator2023Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) : base(tp, payer, settings, childSettings, year)
        {
        }

        // ReSharper disable once UnusedMember.Global
        public static new ITaxData TaxDataClass { get { return TaxData2023e.GetInstance(); } }
        /// <summary>
        /// Same routing as the 2022 class, but to the 2023 estimated data.
        /// </summary>
        public override ITaxData Data => TaxDataClass;

        protected override ICreditFormula getEITCFormula(int numkids)
        {
            // Same direct keying by child count, here against the 2023 estimated formulas.
            return this.Data.EitcFormulas[numkids];
        }
    }

}

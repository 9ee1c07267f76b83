/*
 * Provides the estimated US calculator for 2025, reusing the 2023 calculator as its base and
 * adding no calculation steps. The attribute tags it with jurisdiction US, year 2025, base year
 * 2023 and the estimated flag. Every constructor ends in the base constructor, with 2025 as the
 * default year, and the Data override makes inherited logic read the TaxData2025e instance.
 */
using System.Collections.Generic;
using west.support;

namespace west.tax.us.y2023
{
    [TaxCalculatorAttribute(Jurisdiction.US, 2025, BaseYear=2023, Estimated = true)]
    public class USTaxCalculator2025Estimated : USTaxCalculator2023
    {
        //-----------------------------------------------------------------------------------------
        // Item:    USTaxCalculator2025Estimated
        // Purpose: Constructor
        //-----------------------------------------------------------------------------------------   
        public USTaxCalculator2025Estimated() :
            this(new MasterTaxPackage(),			        // Create with default empty tax package
                 new TaxPayerBase(),				        // Use default Taxpayer
                 new UsTaxSettings(),				        // Use default settings
                 new Dictionary<Child, IChildSettings>(), // Use default child settings
                 null)								        // No state tax calculator 
        {
        }

        /// <summary>
        /// Sends 2025 as the year to the base; the parameterless constructor reaches here with
        /// default objects and no state calculator.
        /// </summary>
        public USTaxCalculator2025Estimated(MasterTaxPackage masterTp,
                                   ITaxPayer payer,
                                   ITaxSettings settings,
                                   Dictionary<Child, IChildSettings> childSettings,
                                   TaxCalculator stateTaxCalculator) :
            base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2025)
        {
        }

        /// <summary>
        /// Accepts an explicit year for the base, but data still come from the 2025 estimated set
        /// whatever year is passed.
        /// </summary>
        public USTaxCalculator2025Estimated(MasterTaxPackage masterTp,
                                   ITaxPayer payer,
                                   ITaxSettings settings,
                                   Dictionary<Child, IChildSettings> childSettings,
                                   TaxCalculator stateTaxCalculator,
                                   int year) :
            base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
        }

        /// <summary>
        /// The new keyword hides the base static member, so access through the base type name
        /// returns the base data, not these figures.
        /// </summary>
        public static new ITaxData TaxDataClass
        {
            get
            {
                return TaxData2025e.GetInstance();
            }
        }

        /// <summary>
        /// Overriding Data lets the inherited calculation read the 2025 estimated figures through
        /// virtual dispatch.
        /// </summary>
        public override ITaxData Data
        {
            get
            {
                return TaxDataClass;
            }
        }
    }
}

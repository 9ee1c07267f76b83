/*
 * Supplies the estimated US calculator for 2024 on top of the 2023 calculator; it adds no
 * calculation steps of its own and only changes where tax figures come from. The attribute tags it
 * with jurisdiction US, year 2024, base year 2023 and the estimated flag. Constructors forward to
 * the base, passing 2024 unless a year is given, and the Data override points inherited logic at
 * the TaxData2024e instance.
 */
using System.Collections.Generic;
using west.support;

namespace west.tax.us.y2023
{
    [TaxCalculator(Jurisdiction.US, 2024, BaseYear = 2023, Estimated = true)]
    public class USTaxCalculator2024Estimated : USTaxCalculator2023
    {
        //-----------------------------------------------------------------------------------------
        // Item:    USTaxCalculator2024Estimated
        // Purpose: Constructor
        //-----------------------------------------------------------------------------------------   
        public USTaxCalculator2024Estimated() :
            this(new MasterTaxPackage(),			// Create with default empty tax package
                 new TaxPayerBase(),				// Use default Taxpayer
                 new UsTaxSettings(),				// Use default settings
                 new Dictionary<Child, IChildSettings>(), // Use default child settings
                 null)								// No state tax calculator 
        {
        }

       
        /// <summary>
        /// Fixes the base year argument at 2024. The parameterless constructor arrives here with a
        /// new package, default taxpayer and settings, an empty child-settings map and a null state
        /// calculator.
        /// </summary>
        public USTaxCalculator2024Estimated(MasterTaxPackage masterTp,
                                            ITaxPayer payer,
                                            ITaxSettings settings,
                                            Dictionary<Child, IChildSettings> childSettings,
                                            TaxCalculator stateTaxCalculator) :
            base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2024)
        {
        }


        /// <summary>
        /// Passes any caller-chosen year to the base, while Data still returns the 2024 estimated
        /// figures regardless of that year.
        /// </summary>
        public USTaxCalculator2024Estimated(MasterTaxPackage masterTp,
                                            ITaxPayer payer,
                                            ITaxSettings settings,
                                            Dictionary<Child, IChildSettings> childSettings,
                                            TaxCalculator stateTaxCalculator,
                                            int year) :
            base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
        }

        /// <summary>
        /// Hides the base class's static member with new, so code that names the base type still
        /// reaches the base version; instance code should read Data.
        /// </summary>
        public static new ITaxData TaxDataClass
        {
            get
            {
                return TaxData2024e.GetInstance();
            }
        }

        /// <summary>
        /// Because this override is virtual dispatch, inherited methods that read Data get the 2024
        /// estimated figures.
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

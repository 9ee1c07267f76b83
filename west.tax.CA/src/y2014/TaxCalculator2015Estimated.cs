/*
 * Registers a CA calculator for estimated 2015 tax with 2014 as base year and ties it to the
 * single shared TaxData2015e instance.
 */
namespace west.tax.state.ca.y2014 {
    using System.Collections.Generic ;
    using west.support ;
    using west.tax ;
    using west.tax.us ;
    using west.tax.state.ca.y2013 ;

    [TaxCalculator( Jurisdiction.CA, 2015, Estimated = true, BaseYear = 2014 )]
    public class TaxCalculator2015Estimated : TaxCalculator<TaxData2015e> {
        /// <summary>
        /// Runs before the first instance is built, so mData is already set when a constructor
        /// calls initData.
        /// </summary>
        static TaxCalculator2015Estimated() {
	        mData = TaxData2015e.GetInstance() ;
        }

        public TaxCalculator2015Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
		        : base(tp, payer, settings, childSettings, 2015) {
            initData() ;
        }

        /// <summary>
        /// Same as the other constructor but takes the year from the caller instead of fixing it at
        /// 2015.
        /// </summary>
        public TaxCalculator2015Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year) {
            initData() ;
        }
    }
}

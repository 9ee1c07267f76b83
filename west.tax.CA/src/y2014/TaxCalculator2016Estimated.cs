/*
 * Registers a CA calculator for estimated 2016 tax with 2014 as base year, holding the object
 * TaxData2016e.GetInstance returns.
 */
namespace west.tax.state.ca.y2014 {
    using System.Collections.Generic ;
    using west.support ;
    using west.tax ;
    using west.tax.us ;

    [TaxCalculator( Jurisdiction.CA, 2016, Estimated = true, BaseYear = 2014 )]
    public class TaxCalculator2016Estimated : TaxCalculator<TaxData2016e> {
        /// <summary>
        /// Runs before any instance exists, so mData is set before initData is called.
        /// </summary>
        static TaxCalculator2016Estimated() {
	        mData = TaxData2016e.GetInstance() ;
        }

        public TaxCalculator2016Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
		        : base(tp, payer, settings, childSettings, 2016) {
            initData() ;
        }

        /// <summary>
        /// Same as the other constructor but lets the caller pass the year instead of fixing it at
        /// 2016.
        /// </summary>
        public TaxCalculator2016Estimated(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year) {
            initData() ;
        }
    }
}

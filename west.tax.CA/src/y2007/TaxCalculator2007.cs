/*
 * Binds the generic California calculator to the 2007 data set, which is loaded once into shared
 * static storage, and passes construction through with year 2007 or a caller-given year.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;
using west.support;

namespace west.tax.state.ca.y2007
{
	[TaxCalculator(Jurisdiction.CA, 2007)]
	public class TaxCalculator2007 : TaxCalculator<TaxData>
	{
		static TaxCalculator2007() {
			// The static data field is shared by every TaxCalculator<TaxData> instance, so it must
			// be filled here before Calculate reads its rates.
			mData = TaxData.GetInstance();
		}
		public TaxCalculator2007(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
			: base(tp, payer, settings, childSettings, 2007) {
			initData();
		}
		public TaxCalculator2007(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
			: base(tp, payer, settings, childSettings, year) {
			initData();
		}
	}
}

/*
 * Registers the 2008 California calculator through the TaxCalculator attribute and fixes the
 * generic data type to TaxData. Its static constructor fills the shared mData before any instance
 * exists, so the base class can read rates from its first calculation.
 */
#region References
using System.Collections.Generic;
using west.support;
using west.tax;
using west.tax.state;
using west.util;
#endregion

namespace west.tax.state.ca.y2008
{
	[TaxCalculator( Jurisdiction.CA, 2008 )]
	public class TaxCalculator2008 : TaxCalculator<TaxData>
	{
		static TaxCalculator2008()
		{
			// The static constructor runs before the first instance constructor, so mData is set
			// before the base constructors call initData.
			mData = TaxData.GetInstance();
		}

		public TaxCalculator2008( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings )
			: base( tp, payer, settings, childSettings, 2008 )
		{
			initData();
		}

		public TaxCalculator2008( MasterTaxPackage tp, ITaxPayer payer,
			ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year )
			: base( tp, payer, settings, childSettings, year )
		{
			initData();
		}
	}
}

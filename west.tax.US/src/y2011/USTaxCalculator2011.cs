/*
 * Binds the 2011 US calculation to the shared TaxData instance. The static constructor stores it
 * in mTaxData before any calculator exists. Each constructor forwards its inputs to
 * USTaxCalculator and then runs initData.
 */
using System.Collections.Generic;
using west.tax;
using west;
using west.support;

namespace west.tax.us.y2011
{
    [TaxCalculator(Jurisdiction.US, 2011)]
    public class USTaxCalculator2011 : USTaxCalculator<TaxData>
    {
		static USTaxCalculator2011()
		{
			mTaxData = TaxData.GetInstance ();
    	}

		public USTaxCalculator2011 (
			MasterTaxPackage masterTp,
			ITaxPayer payer,
			ITaxSettings settings, 
			Dictionary<Child, IChildSettings> childSettings,
			TaxCalculator stateTaxCalculator)
			: base (masterTp, payer, settings, childSettings, stateTaxCalculator, 2011)
		{
			initData ();
		}

		/// <summary>
		/// Unlike the constructor above, this one lets the caller choose the year passed to the
		/// base.
		/// </summary>
		public USTaxCalculator2011 (
			MasterTaxPackage masterTp,
			ITaxPayer payer,
			ITaxSettings settings, 
			Dictionary<Child, IChildSettings> childSettings,
			TaxCalculator stateTaxCalculator,
			int year) : base (masterTp, payer, settings, childSettings, stateTaxCalculator, year)
		{
			initData ();
		}
		
		/// <summary>
		/// Adds nothing to the base setup.
		/// </summary>
		protected override void initData ()
		{
			base.initData ();
		}
    };
}

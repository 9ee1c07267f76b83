/*
 * Registers a US calculator for tax year 2014 through its attribute, marked Estimated with 2013 as
 * BaseYear. Both constructors pass their arguments to USTaxCalculator and then call initData. The
 * first constructor fixes the year at 2014, and the second lets the caller choose it.
 */
using System.Collections.Generic;
using west.tax.us.y2013;
using west.tax;
using west.support;

namespace west.tax.us.y2013
{
	[TaxCalculator(Jurisdiction.US, 2014, BaseYear = 2013, Estimated = true )]
	public class USTaxCalculator2014Estimated : USTaxCalculator
	{
		public USTaxCalculator2014Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings,TaxCalculator stateTaxCalculator) 
			: base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2014)
		{
			initData();
		}

		public USTaxCalculator2014Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) 
			: base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
		{
			initData();
		}

		/// <summary>
		/// Adds nothing of its own; it keeps the base initialization.
		/// </summary>
		protected override void initData() 
		{
			base.initData();
		}
	}
}

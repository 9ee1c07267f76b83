/*
 * Builds a 2008 US calculator on the generic base: the static constructor loads TaxData once, and
 * each constructor passes its inputs to the base before calling initData.
 */
using System;
using System.Collections.Generic;
using west.tax;
using west.support;

namespace west.tax.us.y2008
{
	// 2008
	[TaxCalculatorAttribute(Jurisdiction.US, 2008)]
	public class USTaxCalculator2008 : USTaxCalculator<TaxData>
	{
		/// <summary>
		/// Runs once for the type before first use, so every instance shares the same mTaxData.
		/// </summary>
		static USTaxCalculator2008()
		{
			mTaxData = TaxData.GetInstance();
		}

		public USTaxCalculator2008(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<west.Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
			: base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2008)
		{
			initData();
		}

		/// <summary>
		/// Passes the caller's year to the base instead of fixing it at 2008.
		/// </summary>
		public USTaxCalculator2008(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<west.Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
			: base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
		{			
			initData();
		}

		protected override void initData()
		{
			base.initData();
		}
	}
}

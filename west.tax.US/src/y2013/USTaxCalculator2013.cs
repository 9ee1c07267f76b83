using System.Collections.Generic;
using west.tax;
using west.support;

namespace west.tax.us.y2013
{
	/// <summary>
	/// Registered as the US calculator for 2013. All of the calculation lives in the 2013 base
	/// class, which reads the 2013 TaxData.
	/// </summary>
	[TaxCalculator(Jurisdiction.US, 2013)]
	public class USTaxCalculator2013 : USTaxCalculator
	{
		public USTaxCalculator2013(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
			: base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2013)
		{
		}

		public USTaxCalculator2013(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
			: base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
		{
		}
	}
}

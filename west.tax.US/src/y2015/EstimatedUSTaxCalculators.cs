/*
 * Two estimated-year US calculators that inherit the USTaxCalculator2015 calculation but report a
 * later year's tax data through Data. Each class is registered by its TaxCalculator attribute for
 * its year, with BaseYear 2015. Each constructor hands the year to the base and then calls
 * initData, which only defers to the base.
 */
using System.Collections.Generic;

using west.support;

namespace west.tax.us.y2015
{
	[TaxCalculator(Jurisdiction.US, 2016, Estimated = true, BaseYear = 2015)]
	public class USTaxCalculator2016Estimated : USTaxCalculator2015
	{
		static USTaxCalculator2016Estimated() { }

	/// <summary>
	/// Fixes the year at 2016; the overload below passes the caller's year to the base unchanged.
	/// </summary>
	public USTaxCalculator2016Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
		Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
		: base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2016)
	{
		initData();
	}

	public USTaxCalculator2016Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
		Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
		: base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
	{
		initData();
	}

	protected override void initData()
	{
		base.initData();
	}

	/// <summary>
	/// Static, so the data can be reached without an instance; the Data override returns it,
	/// replacing the base calculator's data.
	/// </summary>
	public static ITaxData TaxDataClass
	{
		get { return TaxData2016e.GetInstance();}
	}

	public override ITaxData Data
	{
		get { return TaxDataClass; }
	}
	}


	[TaxCalculator(Jurisdiction.US, 2017, Estimated = true, BaseYear = 2015)]
	public class USTaxCalculator2017Estimated : USTaxCalculator2015
	{
		static USTaxCalculator2017Estimated() { }

	/// <summary>
	/// Same pattern as the 2016 class, with the year fixed at 2017.
	/// </summary>
	public USTaxCalculator2017Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
		Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
		: base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2017)
	{
		initData();
	}

	public USTaxCalculator2017Estimated(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
		Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
		: base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
	{
		initData();
	}

	protected override void initData()
	{
		base.initData();
	}


	/// <summary>
	/// Supplies the 2017 estimated data that Data returns in place of the base's.
	/// </summary>
	public static ITaxData TaxDataClass
	{
		get { return TaxData2017e.GetInstance(); }
	}

	public override ITaxData Data
	{
		get { return TaxDataClass; }
	}
	}
}

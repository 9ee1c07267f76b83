/*
 * Registers the 2012 California calculator and binds the generic calculator to TaxData. Its static
 * constructor fills the shared mData before any instance is built.
 */
using System.Collections.Generic;
using LitJson;
using west.util;
using west;
using west.support;
using west.tax;

namespace west.tax.state.ca.y2012 {
/// <summary>
/// This is the state TaxCalculator class for California for the tax year 2012,
/// registered for Jurisdiction.CA and 2012.
/// </summary>
[TaxCalculator(Jurisdiction.CA, 2012)]
public class TaxCalculator2012 : TaxCalculator<TaxData> {
    static TaxCalculator2012() {
      // Runs once, before the first instance, so getFsData and all rate lookups see data.
      mData = TaxData.GetInstance();
    }

    public TaxCalculator2012(west.tax.MasterTaxPackage tp,
        west.tax.ITaxPayer payer, west.tax.ITaxSettings settings,
        Dictionary<Child,IChildSettings> childSettings)
          : base(tp, payer, settings, childSettings, 2012) {
      // The base constructor has already called initData, so it runs once more here.
      initData();
    }

    public TaxCalculator2012(west.tax.MasterTaxPackage tp,
        west.tax.ITaxPayer payer, west.tax.ITaxSettings settings,
        Dictionary<Child,IChildSettings> childSettings, int year)
       : base(tp, payer, settings, childSettings, year) {
      initData();
    }
}
}

/*
 * Binds the generic California calculator to the 2013 TaxData tables, and the attribute ties it to
 * CA 2013. The static constructor stores the shared data instance in mData before any instance is
 * built.
 */
using System.Collections.Generic;

using west.tax;
using west.tax.us;
using west.tax.us.y2013;
using west.support;
using west.util;

#nullable enable

namespace west.tax.state.ca.y2013
{
  [TaxCalculator(Jurisdiction.CA, 2013)]
  public class TaxCalculator2013 : TaxCalculator<TaxData>
  {
    static TaxCalculator2013()
    {
      mData = TaxData.GetInstance();
    }



    public TaxCalculator2013(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) :
      base(tp, payer, settings, childSettings, 2013)
    {
      // initData has already run once inside the base constructor, so it runs twice per instance.
      initData();
    }

    public TaxCalculator2013(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) :
      base(tp, payer, settings, childSettings, year)
    {
      initData();
    }


  }
}

/*
 * Supplies a US calculator tagged as a 2015 estimate on base year 2014. It inherits every
 * computation from USTaxCalculator2014 and changes only where figures come from, overriding Data
 * to return the shared TaxData2015e instance. The shorter constructor fixes the year at 2015,
 * while the longer one takes it from the caller. Both call initData after the base constructor,
 * and the override only delegates to the base version.
 */
using System.Collections.Generic;
using west.tax;
using west.support;

namespace west.tax.us.y2014
{
  [TaxCalculator(Jurisdiction.US, 2015, BaseYear = 2014, Estimated = true)]
  public class USTaxCalculator2015Estimated : USTaxCalculator2014
  {
    //*********************************************************************
    //
    // C o n s t r u c t o r        U S T a x C a l c u l a t o r 2 0 1 5
    //
    // Constructor.
    //
    //*********************************************************************

    public USTaxCalculator2015Estimated(MasterTaxPackage        masterTp,
                                        ITaxPayer               payer,
                                        ITaxSettings            settings,
                                        Dictionary<Child,IChildSettings> childSettings,
                                        TaxCalculator           stateTaxCalculator) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2015)
    {
      initData();
    }

    public USTaxCalculator2015Estimated(MasterTaxPackage masterTp,
                                        ITaxPayer         payer,
                                        ITaxSettings      settings,
                                        Dictionary<Child,IChildSettings> childSettings,
                                        TaxCalculator     stateTaxCalculator,
                                        int               year) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
    {
      initData();
    }

    //*********************************************************************
    //  initData
    //*********************************************************************

    protected override void initData()
    {
      base.initData();
    }

    //*********************************************************************
    //  Data
    //*********************************************************************

    public override ITaxData Data
    {
      get
      {
        // Returns the same singleton on every call, so all instances share one set of figures and
        // see any change made through its setters.
        return (TaxData2015e.GetInstance());
      }
    }
  }
}

/*
 * Supplies a US calculator tagged as a 2016 estimate on base year 2014. It keeps all computation
 * from USTaxCalculator2014 and swaps only the figures, through a Data override returning the
 * shared TaxData2016e instance. One constructor passes 2016 as the year, and the other forwards a
 * caller-chosen year. Each calls initData once the base constructor finishes, and that override
 * simply calls the base implementation.
 */
using System.Collections.Generic;
using west.tax;
using west.support;

namespace west.tax.us.y2014
{
  [TaxCalculator(Jurisdiction.US, 2016, BaseYear = 2014, Estimated = true)]
  public class USTaxCalculator2016Estimated : USTaxCalculator2014
  {
    //*********************************************************************
    //
    // C o n s t r u c t o r        U S T a x C a l c u l a t o r 2 0 1 6
    //
    // Constructor.
    //
    //*********************************************************************

    public USTaxCalculator2016Estimated(MasterTaxPackage        masterTp,
                                        ITaxPayer               payer,
                                        ITaxSettings            settings,
                                        Dictionary<Child,IChildSettings> childSettings,
                                        TaxCalculator           stateTaxCalculator) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2016)
    {
      initData();
    }

    public USTaxCalculator2016Estimated(MasterTaxPackage masterTp,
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
        // Every call yields the one TaxData2016e object, so all calculators of this type read the
        // same figures, including any changed through its setters.
        return (TaxData2016e.GetInstance());
      }
    }
  }
}

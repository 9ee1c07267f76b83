/*
 * Registers, through its TaxCalculator attribute, a US calculator for 2011 marked as estimated
 * with 2009 as its base year, backed by the shared TaxData2011e figures. The static constructor
 * stores that instance in mTaxData before any calculator object exists, and each instance
 * constructor runs the base constructor first and initData after it.
 */
using System.Collections.Generic;
using west.support;
using west.tax.us.y2008;

namespace west.tax.us.y2009 {
  /// <summary>
  /// Class made to calculate future tax years (2010 -  ) where the tax law is not 
  /// exactly known.
  /// </summary>
  [TaxCalculator(Jurisdiction.US, 2011, BaseYear=2009, Estimated=true) ]
  public class USTaxCalculator2011Estimated : USTaxCalculator<TaxData2011e> {

    static USTaxCalculator2011Estimated() {
      mTaxData = TaxData2011e.GetInstance();
    }
    /// <summary>
    /// Passes the fixed year 2011 to the base.
    /// </summary>
    public USTaxCalculator2011Estimated(MasterTaxPackage masterTp, ITaxPayer payer, 
      ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, 
        TaxCalculator stateTaxCalculator) :
      base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2011) {

        initData();
    }

    /// <summary>
    /// Same as the constructor above, except that the caller chooses the year.
    /// </summary>
    public USTaxCalculator2011Estimated(MasterTaxPackage masterTp, ITaxPayer payer, 
      ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, 
      TaxCalculator stateTaxCalculator, int year) :
      base(masterTp, payer, settings, childSettings, stateTaxCalculator, year) {
      
      initData();        
    }

    protected override void initData() {
      base.initData();
    }
  }
}

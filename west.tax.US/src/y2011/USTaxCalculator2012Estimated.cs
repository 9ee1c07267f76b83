/*
 * Registers, through TaxCalculatorAttribute, an estimated US calculator for 2012 on base year
 * 2011, reusing the generic USTaxCalculator logic with TaxData2012e figures. The static
 * constructor stores the shared TaxData2012e instance in mTaxData before any calculator object is
 * built. Both instance constructors forward their arguments to the base constructor and then call
 * initData, which only runs the base version.
 */
using System.Collections.Generic;
using west.tax;
using west;
using west.support;
using west.tax.us.y2010;

namespace west.tax.us.y2011
{
    #region simplified factory class for making estimates

    /// <summary>
    /// Factory class to create an estimate version of the tax calculator.
    /// </summary>

    [TaxCalculatorAttribute(Jurisdiction.US, 2012, BaseYear = 2011, Estimated = true)]
    public class USTaxCalculator2012Estimated : USTaxCalculator<TaxData2012e>
    {
        static USTaxCalculator2012Estimated()
        {
            mTaxData = TaxData2012e.GetInstance();
        }

       
        public USTaxCalculator2012Estimated(MasterTaxPackage masterTp, 
            ITaxPayer payer, ITaxSettings settings, 
            Dictionary<Child, IChildSettings> childSettings, 
            TaxCalculator stateTaxCalculator)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2012)
        {
            initData();
        }
      
        /// <summary>
        /// Passes the caller's year to the base constructor instead of 2012. The tax figures still
        /// come from TaxData2012e.
        /// </summary>
        public USTaxCalculator2012Estimated(MasterTaxPackage masterTp, 
            ITaxPayer payer, 
            ITaxSettings settings, 
            Dictionary<Child, IChildSettings> childSettings, 
            TaxCalculator stateTaxCalculator, int year)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year)
        {
            initData();
        }

        protected override void initData()
        {
            base.initData();   
        }
    }
    #endregion

}

/*
 * Registers, through TaxCalculatorAttribute, an estimated US calculator for 2013 on base year
 * 2011, running the generic USTaxCalculator logic over TaxData2013e figures. The static
 * constructor puts the shared TaxData2013e instance into mTaxData before the first calculator
 * object exists. Each instance constructor hands its arguments to the base constructor and then
 * calls initData, whose override only calls the base version.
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


    [TaxCalculatorAttribute(Jurisdiction.US, 2013, BaseYear = 2011, Estimated = true)]
    public class USTaxCalculator2013Estimated : USTaxCalculator<TaxData2013e>
    {
        static USTaxCalculator2013Estimated()
        {
            mTaxData = TaxData2013e.GetInstance();
        }

       
        public USTaxCalculator2013Estimated(MasterTaxPackage masterTp, 
            ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings,
            TaxCalculator stateTaxCalculator)
            : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2013)
        {
            initData();
        }
      
        /// <summary>
        /// Passes the caller's year to the base constructor instead of 2013. The figures still come
        /// from TaxData2013e.
        /// </summary>
        public USTaxCalculator2013Estimated(MasterTaxPackage masterTp,
                ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings,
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

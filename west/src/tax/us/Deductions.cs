/*
 * Declares federal deduction choices and the choice between a sales or income tax deduction.
 */
using System.ComponentModel;
using west.util;

namespace west.tax.us
{    
    public enum DeductionOption
    {
        /// <summary>
        /// Automatic is 0 here but 2 in DeductionMethod, so casting between the two changes
        /// meaning.
        /// </summary>
        Automatic,
        Standard,
        Itemized,
    }

    public enum StateSalesTaxDeductionOption
    {
        [Description("Automatic"),ShortDescription("Auto")] Automatic,
        [Description("Sales tax")]Sales,
        [Description("Income tax")]Income,
    }    
}

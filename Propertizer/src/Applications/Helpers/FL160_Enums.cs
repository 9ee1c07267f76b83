/*
 * Declares FL-160 sections numbered from 1 and the six columns in order.
 */
namespace Propertizer.Applications.Helpers
{
    /// <summary>
    /// Category enumeration
    /// </summary>
    public enum FL160_Section 
    { 
        REAL_ESTATE = 1,
        HOUSEHOLD, 
        JEWELRY,
        VEHICLES, 
        BANKING, 
        LIFE_INSURANCE, 
        EQUIPMENT, 
        STOCKS,
        RETIREMENT, 
        RECEIVABLE, 
        PARTNERSHIPS, 
        OTHER_ASSETS, 
        /// <summary>
        /// FRONT and BACK follow OTHER_ASSETS, taking values 13 and 14.
        /// </summary>
        FRONT, 
        BACK
    };

    
    /// <summary>
    /// Column enumeration
    /// </summary>
    public enum FL160Column
    {
        Description,
        FMV,
        DEBT,
        EQUITY,
        PETITIONER,
        RESPONDENT
    }

    


}

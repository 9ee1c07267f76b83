/*
 * Declares the FL-142 form variants, the numbered category sections in form order, and the column
 * order.
 */
namespace Propertizer.Applications.Helpers
{
    /// <summary>
    /// Corresponding PDF Form for FL-142
    /// </summary>
    public enum FamilyLawFormNumber
    {
        /// <summary>
        /// No explicit values, so these count from 0 in declaration order.
        /// </summary>
        fl142_unlocked,
        fl160_unlocked,
        fl161_unlocked,
        fl142_continuation,
        fl142_with_continuation,
        fl160_fl161_unlocked,
    }

    /// <summary>
    /// Category section
    /// </summary>
    public enum FL142_Section 
    { 
        /// <summary>
        /// Sections run from 1 to 22 and do not equal CategoryEnum values: REAL_ESTATE is 1 here
        /// but 2 there.
        /// </summary>
        REAL_ESTATE = 1,
        HOUSEHOLD, 
        JEWELRY, 
        VEHICLES, 
        SAVINGS, 
        CHEKING, 
        CREDIT_UNION, 
        CASH, 
        TAX_REFUND, 
        LIFE_INSURANCE, 
        STOCKS,
        RETIREMENT, 
        PROFIT_SHARING, 
        RECEIVABLE, 
        PARTNERSHIPS, 
        OTHER_ASSETS, 
        STUDENT_LOAN, 
        TAX_LIABILITY, 
        SUPPORT_ARREARAGES, 
        LOANS_UNSECURED, 
        CREDIT_CARDS, 
        OTHER_DEBTS 
    };


    /// <summary>
    /// Column enumeration
    /// </summary>
    public enum FL142_Column
    {
        Description,
        Separate,
        Date,
        FMV,
        Debt,
        Category
    }


}

/*
 * The five federal filing statuses, with full names in Description and abbreviations in
 * ShortDescription. Single is 0 and therefore the default.
 */
using System.ComponentModel;
using west.util;

namespace west.tax.us
{
    /// <summary>
    /// FilingStatus is a business object that represents a federal filing status.
    /// </summary> 
    public enum FilingStatus
    {
        [Description("Single"), west.util.ShortDescription("Single")]
        Single,

        /// <summary>
        /// These attribute roles are the reverse of States, where Description holds the
        /// abbreviation.
        /// </summary>
        [Description("Married Filing Jointly"), ShortDescription("MFJ")]
        MarriedFilingJoint,

        [Description("Married Filing Separately"), ShortDescription("MFS")]
        MarriedFilingSeparate,

        [Description("Head of Household"), ShortDescription("HH/MLA")]
        HeadOfHousehold,        

        [Description("Surviving Spouse"), ShortDescription("SS")]
        SurvivingSpouse,
    }
}

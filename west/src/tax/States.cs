/*
 * Enumerates the fifty states after a Default entry, plus a separate TaxCredit list. Each state
 * carries its two-letter postal code in Description and its full name in ShortDescription. Values
 * run from Default = 0 through Wyoming = 50 in alphabetical order of full name, so a state's
 * number is its rank in that order.
 */
using System.ComponentModel;
using west.util;

namespace west.tax
{
    /// <summary>
    /// States including District of Columbia.
    /// </summary>
    public enum States
    {
        /// <summary>
        /// Default is value 0, so an unset States field or default(States) lands here rather than
        /// on a real state.
        /// </summary>
        [ShortDescription("")]
        [Description("")]
        Default,

        /// <summary>
        /// Alabama is 1. Every later value is an alphabetical rank, so inserting a member shifts
        /// the numbers of all members after it. Description and ShortDescription play the reverse
        /// roles from FilingStatus, where Description holds the full name.
        /// </summary>
        [ShortDescription("Alabama")]
        [Description("AL")]
        Alabama,

        [ShortDescription("Alaska")]
        [Description("AK")]
        Alaska,

        [ShortDescription("Arizona")]
        [Description("AZ")]
        Arizona,

        [ShortDescription("Arkansas")]
        [Description("AR")]
        Arkansas,

        /// <summary>
        /// California is 5 here, but CA is 1 in Jurisdiction. Casting one enum to the other
        /// therefore picks the wrong member: (States)Jurisdiction.CA is Alaska. Map between them by
        /// name or attribute, not by number.
        /// </summary>
        [ShortDescription("California")]
        [Description("CA")]
        California,

        [ShortDescription("Colorado")]
        [Description("CO")]
        Colorado,

        [ShortDescription("Connecticut")]
        [Description("CT")]
        Connecticut,

        [ShortDescription("Delaware")]
        [Description("DE")]
        Delaware,

        [ShortDescription("Florida")]
        [Description("FL")]
        Florida,

        [ShortDescription("Georgia")]
        [Description("GA")]
        Georgia,

        [ShortDescription("Hawaii")]
        [Description("HI")]
        Hawaii,

        [ShortDescription("Idaho")]
        [Description("ID")]
        Idaho,

        [ShortDescription("Illinois")]
        [Description("IL")]
        Illinois,

        [ShortDescription("Indiana")]
        [Description("IN")]
        Indiana,

        [ShortDescription("Iowa")]
        [Description("IA")]
        Iowa,

        [ShortDescription("Kansas")]
        [Description("KS")]
        Kansas,

        [ShortDescription("Kentucky")]
        [Description("KY")]
        Kentucky,

        [ShortDescription("Louisiana")]
        [Description("LA")]
        Louisiana,

        [ShortDescription("Maine")]
        [Description("ME")]
        Maine,

        [ShortDescription("Maryland")]
        [Description("MD")]
        Maryland,

        [ShortDescription("Massachusetts")]
        [Description("MA")]
        Massachusetts,

        [ShortDescription("Michigan")]
        [Description("MI")]
        Michigan,

        [ShortDescription("Minnesota")]
        [Description("MN")]
        Minnesota,

        [ShortDescription("Mississippi")]
        [Description("MS")]
        Mississippi,

        [ShortDescription("Missouri")]
        [Description("MO")]
        Missouri,

        [ShortDescription("Montana")]
        [Description("MT")]
        Montana,

        [ShortDescription("Nebraska")]
        [Description("NE")]
        Nebraska,

        [ShortDescription("Nevada")]
        [Description("NV")]
        Nevada,

        /// <summary>
        /// Multi-word members use underscores, so ToString gives New_Hampshire; the spaced form is
        /// available only from ShortDescription.
        /// </summary>
        [ShortDescription("New Hampshire")]
        [Description("NH")]
        New_Hampshire,

        [ShortDescription("New Jersey")]
        [Description("NJ")]
        New_Jersey,

        [ShortDescription("New Mexico")]
        [Description("NM")]
        New_Mexico,

        /// <summary>
        /// New_York is 32, while Jurisdiction.NY is 3.
        /// </summary>
        [ShortDescription("New York")]
        [Description("NY")]
        New_York,

        [ShortDescription("North Carolina")]
        [Description("NC")]
        North_Carolina,

        [ShortDescription("North Dakota")]
        [Description("ND")]
        North_Dakota,

        [ShortDescription("Ohio")]
        [Description("OH")]
        Ohio,

        [ShortDescription("Oklahoma")]
        [Description("OK")]
        Oklahoma,

        [ShortDescription("Oregon")]
        [Description("OR")]
        Oregon,

        [ShortDescription("Pennsylvania")]
        [Description("PA")]
        Pennsylvania,

        [ShortDescription("Rhode Island")]
        [Description("RI")]
        Rhode_Island,

        [ShortDescription("South Carolina")]
        [Description("SC")]
        South_Carolina,

        [ShortDescription("South Dakota")]
        [Description("SD")]
        South_Dakota,

        [ShortDescription("Tennessee")]
        [Description("TN")]
        Tennessee,

        [ShortDescription("Texas")]
        [Description("TX")]
        Texas,

        [ShortDescription("Utah")]
        [Description("UT")]
        Utah,

        [ShortDescription("Vermont")]
        [Description("VT")]
        Vermont,

        [ShortDescription("Virginia")]
        [Description("VA")]
        Virginia,

        [ShortDescription("Washington")]
        [Description("WA")]
        Washington,

        [ShortDescription("West Virginia")]
        [Description("WV")]
        West_Virginia,

        [ShortDescription("Wisconsin")]
        [Description("WI")]
        Wisconsin,

        /// <summary>
        /// Wyoming is 50, the highest value; with Default there are 51 members.
        /// </summary>
        [ShortDescription("Wyoming")]
        [Description("WY")]
        Wyoming,
    }

    /// <summary>
    /// Credit kinds numbered EIC 0, CDCC 1 and CTC 2. They carry no description attributes, so
    /// their display text is the member name.
    /// </summary>
    public enum TaxCredit
    {
        EIC,
        CDCC,
        CTC
    }
}

/*
 * Lists the asset and debt categories, each carrying display text in a Description attribute and
 * the name XmlSerializer writes and reads through XmlEnum. Numbering starts at 1, and for
 * NO_CATEGORY through CASH the XML name matches the numeric value. Because deserialization matches
 * these names, changing one stops stored files using the old name from loading into that member.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Propertizer.Domain
{
    /// <summary>
    /// Asset and debt categories
    /// </summary>
    public enum CategoryEnum
    {
        /// <summary>
        /// NO_CATEGORY is 1, so an uninitialized field of this type (0) matches no member.
        /// </summary>
        [Description("No Category")] [XmlEnum(Name = "1")] NO_CATEGORY = 1,
        [Description("Real Estate")] [XmlEnum(Name = "2")] REALESTATE = 2,
        [Description("Household furniture, Furnishings, Appliances")] [XmlEnum(Name = "3")] HOUSEHOLD = 3,
        [Description("Jewelry, Antiques, Art, Coin collections, etc")] [XmlEnum(Name = "4")] JEWELRY = 4,
        [Description("Vehicles, Boats, Trailers")] [XmlEnum(Name = "5")] VEHICLES = 5,
        [Description("Savings Account")] [XmlEnum(Name = "6")] SAVINGS = 6,
        [Description("Life insurance (cash value)")] [XmlEnum(Name = "7")] LIFE_INSURANCE = 7,
        [Description("Equipment, Machinery, Livestock")] [XmlEnum(Name = "8")] EQUIPMENT = 8,
        [Description("Stocks, Bonds, Secured Notes, Mutual funds")] [XmlEnum(Name = "9")] STOCKS = 9,
        [Description("Retirement, Pension")] [XmlEnum(Name = "10")] RETIREMENT = 10,
        [Description("Accounts receivable, Unsecured notes")] [XmlEnum(Name = "11")] RECEIVABLE = 11,
        [Description("Partnerships, Other business interests")] [XmlEnum(Name = "12")] PARTNERSHIPS = 12,
        [Description("Other assets")] [XmlEnum(Name = "13")] OTHER_ASSETS = 13,
        [Description("Profit-sharing, annuity, IRA, Deferred compensation")] [XmlEnum(Name = "14")] PROFIT_SHARING = 14,
        [Description("Credit union, Other deposit account")] [XmlEnum(Name = "15")] CREDIT_UNION = 15,
        [Description("Cash")] [XmlEnum(Name = "16")] CASH = 16,
        /// <summary>
        /// From here the XML names skip "17": STUDENT_LOAN has value 17 but is stored as "18", and
        /// each later member is stored as its value plus one, so OTHER_DEBTS (24) is stored as
        /// "25".
        /// </summary>
        [Description("Student loan")] [XmlEnum(Name = "18")] STUDENT_LOAN = 17,
        [Description("Tax liability")] [XmlEnum(Name = "19")] TAX_LIABILITY = 18,
        [Description("Support arrearages")] [XmlEnum(Name = "20")] SUPPORT_ARREARAGES = 19,
        [Description("Tax Refund")] [XmlEnum(Name = "21")] TAX_REFUND = 20,
        [Description("Checking Account")] [XmlEnum(Name = "22")] CHECKING = 21,
        [Description("Loans-unsecured")] [XmlEnum(Name = "23")] LOANS_UNSECURED = 22,
        [Description("Credit cards")] [XmlEnum(Name = "24")] CREDIT_CARDS = 23,
        [Description("Other debts")] [XmlEnum(Name = "25")] OTHER_DEBTS = 24,
    }
}

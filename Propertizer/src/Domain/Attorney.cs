using System;
using System.Linq;

namespace Propertizer.Domain
{
    /// <summary>
    /// The attorney filing the forms, or the licensed user of the program.
    /// </summary>
    [Serializable]
    public class Attorney
    {
        public string Firstname { get; set; }
        public string Surname { get; set; }
        /// <summary>
        /// Firm or agency name.
        /// </summary>
        public string Agency { get; set; }
        public string StateBarNumber { get; set; }
        public string EmailAddress { get; set; }
        public StreetAddress AttorneyAddress { get; set; } = new StreetAddress();
        /// <summary>
        /// True when the attorney represents party one, false for party two.
        /// </summary>
        public bool AttorneyForPartyOne { get; set; } = true;

        public string FullName => string.Join(" ", new[] { Firstname, Surname }).Trim();

        /// <summary>
        /// The caption block of a court form: name and bar number, firm, street, city line; empty
        /// parts are left out.
        /// </summary>
        public string AttorneyNameAndAddress
        {
            get
            {
                string name = FullName;
                if (!string.IsNullOrEmpty(StateBarNumber))
                    name += " (SBN " + StateBarNumber + ")";
                return string.Join(Environment.NewLine, new[] { name, Agency, AttorneyAddress.Street, AttorneyAddress.CityStateZip }
                    .Where(s => !string.IsNullOrWhiteSpace(s)));
            }
        }
    }

    /// <summary>
    /// A mailing address with telephone and fax.
    /// </summary>
    [Serializable]
    public class StreetAddress
    {
        public string street1 = string.Empty;
        public string street2 = string.Empty;
        public string city = string.Empty;
        public string state = "CA";
        public string zip = string.Empty;
        public string phone = string.Empty;
        public string fax = string.Empty;

        /// <summary>
        /// Both street lines, joined by a comma when the second is set.
        /// </summary>
        public string Street => string.IsNullOrEmpty(street2) ? street1 : street1 + ", " + street2;

        public string CityAndZip => (city + " " + zip).Trim();

        public string CityStateZip => (city + ", " + state + " " + zip).Trim(' ', ',');
    }
}

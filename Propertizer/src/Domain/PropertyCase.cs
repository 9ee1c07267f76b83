using System.Collections.Generic;
using System.Xml.Serialization;

namespace Propertizer.Domain
{
    /// <summary>
    /// Everything a case file holds: the property items, both parties, the attorney and the case
    /// information. PropertizerFile writes it as XML.
    /// </summary>
    [XmlRoot("propertizer")]
    public class PropertyCase
    {
        public static readonly string[] USStateAbbrevs =
        {
            "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA",
            "KS", "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM",
            "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA",
            "WV", "WI", "WY"
        };

        [XmlArray("items")]
        public List<PropertyItem> items = new List<PropertyItem>();

        [XmlArray("parties")]
        public Party[] parties = { new Party(PartyNumber.One), new Party(PartyNumber.Two) };

        public Attorney attorney = new Attorney();

        public CaseInfo caseInfo = new CaseInfo();
    }
}

using System;
using System.Xml.Serialization;

namespace Propertizer.Domain
{
    /// <summary>
    /// Party numbers
    /// </summary>
    [Serializable]
    public enum PartyNumber
    {
        /// <summary>
        /// One is stored as "0" and Two as "1", so the stored text is one less than the party
        /// number.
        /// </summary>
        [XmlEnum(Name = "0")] One,
        [XmlEnum(Name = "1")] Two,
    }


    /// <summary>
    /// Party roles
    /// </summary>
    [Serializable]
    public enum PartyRole
    {
        /// <summary>
        /// petitioner is stored as "0" and respondent as "1".
        /// </summary>
        [XmlEnum(Name = "0")] petitioner,
        [XmlEnum(Name = "1")] respondent,
    }


    /// <summary>
    /// Property declarations
    /// </summary>
    [Serializable]
    public enum PropertyDeclaration
    {
        [XmlEnum(Name = "0")] CommunityProperty,
        [XmlEnum(Name = "1")] SeparateProperty,
    }


    /// <summary>
    /// Separate property item declarations
    /// </summary>
    [Serializable]
    public enum SeparatePropertyItemDeclaration
    {
        /// <summary>
        /// With no XmlEnum names, XmlSerializer writes the member names themselves, so renaming a
        /// member changes the stored text.
        /// </summary>
        PartyOne,
        PartyTwo,
        Community,
    }
}

/*
 * Declares the gains rate and reimbursement choices, each stored in XML as its position number.
 */
using System;
using System.Xml.Serialization;

namespace Propertizer.Domain
{
    /// <summary>
    /// Gains
    /// </summary>
    [Serializable]
    public enum GainsRate
    {
        /// <summary>
        /// longTerm has value 0, so it is also the default of any GainsRate field.
        /// </summary>
        [XmlEnum(Name = "0")] longTerm,
        [XmlEnum(Name = "1")] shortTerm,
    }


    /// <summary>
    /// Reimbursements
    /// </summary>
    [Serializable]
    public enum Reimbursment
    {
        [XmlEnum(Name = "0")] ReimbNone,
        [XmlEnum(Name = "1")] ReimbCTo1,
        [XmlEnum(Name = "2")] ReimbCTo2,
        [XmlEnum(Name = "3")] Reimb1ToC,
        [XmlEnum(Name = "4")] Reimb2ToC,
    }
}

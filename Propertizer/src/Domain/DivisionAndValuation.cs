using System;
using System.Xml.Serialization;

namespace Propertizer.Domain
{
    /// <summary>
    /// Division methods
    /// </summary>
    [Serializable]
    public enum DivisionMethod
    {
        /// <summary>
        /// Files store the strings 0 to 3, so reordering members leaves saved data intact but
        /// editing a Name breaks it.
        /// </summary>
        [XmlEnum(Name = "0")] ShareEqually,
        [XmlEnum(Name = "1")] MaintainRatio,
        [XmlEnum(Name = "2")] AllToPartner,
        [XmlEnum(Name = "3")] BalanceToPartner,
    }


    /// <summary>
    /// Fair market value sources
    /// </summary>
    [Serializable]
    public enum FMVMethod
    {
        /// <summary>
        /// FMVUser is stored as "0" and FMVMeldetorWS as "1".
        /// </summary>
        [XmlEnum(Name = "0")] FMVUser,
        [XmlEnum(Name = "1")] FMVMeldetorWS,
    }


    /// <summary>
    /// Tax basis methods
    /// </summary>
    [Serializable]
    public enum TaxBasisMethod
    {
        [XmlEnum(Name = "0")] TaxOnFairMarketValue,
        [XmlEnum(Name = "1")] TaxOnCustomValue,
    }


    /// <summary>
    /// Handlers get no arguments, so they learn that the model changed but not what changed.
    /// </summary>
    public delegate void ModelChangedHandler();
}

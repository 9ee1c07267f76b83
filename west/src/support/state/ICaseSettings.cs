/*
 * Declares the read-only settings a support case exposes. These are the primary relationship, the
 * per-partner and per-child settings, and the year, display period and jurisdiction. After these
 * come grouped options for child support, spousal support, child care and hardship. Each member is
 * get-only, so callers read settings through this interface but cannot assign them through it.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace west.support.state
{
    public interface ICaseSettings
    {
        PersonalRelationship PrimaryRelationship { get; }

        /// <summary>
        /// Only the references are get-only, so callers can still add or remove entries in these
        /// dictionaries.
        /// </summary>
        Dictionary<Partner, IPartnerSettings> PartnerSettings { get; }
        Dictionary<Child, IChildSettings> ChildSettings { get; }

        int Year { get; }
        TimePeriod DisplayPeriod { get; }
        Jurisdiction Jurisdiction { get; }

        bool IncludeChildSupport { get; }
        bool UseguidelineCA { get; }
        ChildSupportMethod ChildSupportMethod { get;  }
        decimal UserDefinedChildSupportPayment { get; }
        Partner UserDefinedChildSupportPayer { get; }
        bool UseAdjustedGlnForCsFormula { get; }
        bool DeductChildSupportFromHardship { get; }
        ChildSupportLirAdjustment ChildSupportLirAdjustment{get;}
        bool UseCalculatedLir { get; }
        decimal CustomLIR { get; }
        DateTime CalculationDate { get; }

        bool IncludeSpousalSupport { get; }
        /// <summary>
        /// This is a string, unlike the enum-typed method settings; it is the same type as the
        /// entries in IGdlSupportCalculator.SpousalSupportMethods.
        /// </summary>
        String SpousalSupportMethod { get; }
        SSAdjustmentMethod SSAdjustmentMethod { get; }
        decimal UserDefinedSpousalSupportPayment { get; }
        Partner UserDefinedSpousalSupportPayer { get; }
        SSCsAdjustment SSCsAdjustment { get; }
        decimal SsFloatAdjIterThreshold { get; }

        decimal CustomSsHeMultiple { get; }
        decimal CustomSsLeMultiple { get; }
        decimal CustomSsMultiple { get; }
        SSCsAdjustment CustomSsCsAdjustment { get; }

        bool IncludeChildCare { get; }
        ChildCareMethod ChildCareMethod { get; }

        HardshipMethod HardshipMethod { get; }
        decimal HardshipMatchPercentage { get; }
    }
}

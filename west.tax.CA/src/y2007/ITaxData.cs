/*
 * Declares the values a 2007 California calculation reads. Each member is get-only. It has
 * per-filing-status data and withholding schedules keyed by FilingStatus, withholding amounts
 * keyed by WitholdingCategory, single decimal rates and caps, and the Jurisdiction they belong to.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2007
{
    public interface ITaxData
    {
        Dictionary<FilingStatus, FilingStatusData> FilingStatusData {get;}
        decimal JchhCredit {get;}
        TaxRateSchedule CdccWorksheet {get;}
        decimal DependentExemption {get;}
        decimal CasdiRate {get;}
        decimal DependentDeduction {get;}
        decimal CasdiCap {get;}
        decimal AmtRate {get;}
        /// <summary>
        /// One schedule per FilingStatus, so a lookup needs an entry for the filer's status.
        /// </summary>
        Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get; }
        decimal EstDeductionPerAllow { get; }
        Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get; }
        Dictionary<WitholdingCategory, decimal> LowIncExempt { get; }
        decimal ExemptAllow { get; }
        decimal MaxSdi { get; }
        Jurisdiction State { get; }
    }
}

/*
 * Declares the get-only values a 2008 California calculation reads: schedules and per-status data
 * keyed by FilingStatus, withholding amounts keyed by WitholdingCategory, and single decimal
 * rates, caps and amounts.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2008
{
    public interface ITaxData
    {
        /// <summary>
        /// Lookups by FilingStatus need an entry for every status a caller passes in.
        /// </summary>
        Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get; }
        decimal EstDeductionPerAllow { get; }
        Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get; }
        Dictionary<WitholdingCategory, decimal> LowIncExempt { get; }
        decimal ExemptAllow { get; }
        decimal JchhCredit { get; }
        TaxRateSchedule CdccWorksheet { get; }
        decimal DependentExemption { get; }
        Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get; }
        decimal CasdiCap { get; }
        decimal CasdiRate { get; }
        decimal DependentDeduction { get; }
        decimal AmtRate { get; }
        Jurisdiction State { get; }
    }
}

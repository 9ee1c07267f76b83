/*
 * Declares the get-only values read by a 2009 California calculation. Withholding schedules and
 * filing data are keyed by FilingStatus, withholding amounts are keyed by WitholdingCategory, and
 * the rest are single decimals.
 */
using west.tax.us;
using System.Collections.Generic;
namespace west.tax.state.ca.y2009
{
    public interface ITaxData
    {
        Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get; }
        decimal EstDeductionPerAllow { get; }
        /// <summary>
        /// Both maps here are indexed by WitholdingCategory rather than FilingStatus.
        /// </summary>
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

/*
 * Declares the get-only inputs of a 2010 California calculation. They are grouped as
 * FilingStatus-keyed schedules and data, WitholdingCategory-keyed withholding amounts, and single
 * decimal rates and caps.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2010
{
    public interface ITaxData
    {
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
        /// <summary>
        /// The single decimals carry no table shape; each is one value for the year.
        /// </summary>
        decimal AmtRate { get; }
        Jurisdiction State { get; }
    }
}

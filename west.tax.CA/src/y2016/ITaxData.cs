/*
 * Declares the get-only inputs of a 2016 California calculation. These are FilingStatus-keyed
 * tables, WitholdingCategory-keyed withholding amounts, single decimals, and an int-keyed table of
 * CreditFormula entries.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2016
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
        decimal AmtRate { get; }
        decimal EitcInvestmentCap { get; }

        Jurisdiction State { get; }
        /// <summary>
        /// Keyed by int, not by FilingStatus like the other tables.
        /// </summary>
        Dictionary<int, west.tax.CreditFormula> EitcFormulas { get; }
    }
}

/*
 * Declares the get-only values a 2019 California calculation reads. They are FilingStatus- and
 * WitholdingCategory-keyed tables, single decimal rates and caps, and two CreditFormula tables
 * keyed by int. Five further single decimals close the list.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2019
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
        Dictionary<int, west.tax.CreditFormula> EitcFormulas { get; }
        /// <summary>
        /// A second CreditFormula table with the same int key shape as EitcFormulas.
        /// </summary>
        Dictionary<int, west.tax.CreditFormula> EitcAlternateFormulas { get; }
        /// <summary>
        /// These five members are single decimal values for the year, not tables.
        /// </summary>
        decimal LirAdjustment { get; }
        decimal TentativeCredit { get; }
        decimal PhaseoutThreshold { get; }
        decimal PhaseoutIncrement { get; }
        decimal PhaseoutStep { get; }
    }
}

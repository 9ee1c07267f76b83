/*
 * Declares the values a 2022 California calculation reads. These are FilingStatus- and
 * WitholdingCategory-keyed tables, single decimal rates and caps, and two int-keyed CreditFormula
 * tables. Only CdccCAPhaseout and CccBaseCa have setters.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2022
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
        /// Shares the int key shape of EitcFormulas.
        /// </summary>
        Dictionary<int, west.tax.CreditFormula> EitcAlternateFormulas { get; }
        decimal LirAdjustment { get; }
        decimal TentativeCredit { get; }
        decimal PhaseoutThreshold { get; }
        decimal PhaseoutIncrement { get; }
        decimal PhaseoutStep { get; }
        /// <summary>
        /// Unlike the members above, this one and CccBaseCa can be assigned through the interface.
        /// </summary>
        TaxRateSchedule CdccCAPhaseout { get; set; }
        /// <summary>
        /// The interface fixes no array length, so callers must not rely on a particular count.
        /// </summary>
        decimal[] CccBaseCa { get; set; }
    }
}

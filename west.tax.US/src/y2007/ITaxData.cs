/*
 * Declares the read-only figures the 2007 calculator takes from a year's tax data: scalar amounts
 * and rates, plus lookup tables keyed by marital status, filing status or credit formula type.
 */
using System.Collections.Generic;

namespace west.tax.us.y2007
{
    /// <summary>
    /// The figures the 2007 calculator reads from its year's tax data. Each TaxData class of this
    /// year (actual and estimated) supplies them.
    /// </summary>
    public interface ITaxData
    {
        /// <summary>
        /// Keyed by marital status. Reading a status that is absent through the dictionary indexer
        /// throws KeyNotFoundException.
        /// </summary>
        Dictionary<MaritalStatus, CreditFormula> AeicFormulas { get; }
        decimal[] CccBase { get; }
        TaxRateSchedule Cdcc { get; }
        decimal CtcCredit { get; }
        decimal CtcRefundThreshhold { get; }
        /// <summary>
        /// Keyed by formula type, unlike the marital-status keys of the advance credit table.
        /// </summary>
        Dictionary<EicFormulaType, CreditFormula> EicFormulas { get; }
        decimal EicInvestCap { get; }
        decimal ElderlyBlindStdExemptionMarried { get; }
        decimal ElderlyBlindStdExemptionUnmarried { get; }
        decimal FicaBasis { get; }
        decimal FicaRate { get; }
        Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get; }
        decimal LongTermCapGainsRate { get; }
        decimal MedicareSelfEmpRate { get; }
        decimal MedicareWageRate { get; }
        decimal PersonalExemption { get; }
        decimal SelfEmpFloor { get; }
        decimal SelfEmpHeaInsDed { get; }
        decimal SelfEmpNetMult { get; }
        decimal SelfEmpRate { get; }
        decimal ShortTermCapGainsRate { get; }
        decimal WhAllowance { get; }
        /// <summary>
        /// Like AeicFormulas, keyed by marital status rather than filing status.
        /// </summary>
        Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables { get; }
    }
}

/*
 * Lists the partner income fields that a bonus table can vary. The calculator finds each one by
 * reflection, using the member's name as a public Partner property, so a member name must match
 * that property exactly.
 */
namespace west.reports
{
  public enum BonusReportVariable
  {
    #region Mappings
    [StringValue("Wages")]
    Wages,

    [StringValue("Self-employment")]
    SelfEmployedIncome,

    [StringValue("Qualified dividends")]
    QualifiedDividends,

    [StringValue("Nonqualified dividends")]
    NonqualifiedDividends,

    [StringValue("Taxable interest")]
    TaxableInterest,

    [StringValue("Royalties")]
    RoyaltiesEtcIncome,

    /// <summary>
    /// Choosing either this member or the passive one also makes the calculator add the same bonus
    /// to RoyaltiesEtcIncome.
    /// </summary>
    [StringValue("Royalties (SE)")]
    RoyaltiesEtcIncomeSEtaxable,

    [StringValue("Royalties (NIIT)")]
    RoyaltiesEtcIncomePassive,

    [StringValue("Rental income")]
    RentalIncome,

    [StringValue("Misc. taxable income")]
    MiscTaxableIncome,

    [StringValue("Misc. nontaxable income")]
    MiscNonTaxableIncome,
    #endregion
  }
}

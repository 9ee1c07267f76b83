namespace west.tax
{
    /// <summary>
    /// Settings shared by the federal and state tax settings interfaces.
    /// </summary>
    public interface ITaxSettings
    {
        /// <summary>
        /// Get custodial time using what ever the current algorithm is
        /// to determine it.
        /// </summary>
        /// <returns>Custodial time for any child.</returns>
        decimal GetCustodialTime();

        /// <summary>
        /// Given a child, determine the proper amount of custodial time.
        /// </summary>
        /// <param name="k">Child whose time is to be determined.</param>
        /// <returns>Decimal portion of time spent with this parent.</returns>
        decimal GetCustodialTime(ITaxDependent k);

        /// <summary>
        /// Is this a custodian of this child?
        /// </summary>
        /// <param name="k">Child to be tested for custody.</param>
        /// <returns>True if this person should be treated
        /// as a custodial parent for tax purposes.</returns>
        bool IsCustodianOf(ITaxDependent k);

        /// <summary>
        /// Does this ITaxPayer receive exemption or equivalent to female head
        /// of household status for this kid?
        /// </summary>
        /// <param name="k">Child to be tested for exemption or equivalent.</param>
        /// <returns>True if this parent gets kid exemption or equivalent.</returns>
        bool ReceivesExemption(ITaxDependent k);

        /// <summary>
        /// A read-only flag for whether this payer files as married.
        /// </summary>
        bool IsFilingAsMarried { get; }

        /// <summary>
        /// Settable so a case can turn the domestic-partner handling of support on or off.
        /// </summary>
        bool UseDomesticPartnerRules { get; set; }
    }
}

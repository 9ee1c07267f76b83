namespace west.tax
{
    /// <summary>
    /// Formula used to compute a credit dependent on income.
    /// </summary>
    public interface ICreditFormula
    {
        /// <summary>
        /// Calculate the credit.
        /// </summary>
        /// <param name="amt">Input amount</param>
        /// <returns>Computed credit</returns>
        decimal GetCredit(decimal amt);

        /// <summary>
        /// Calculate the credit, and round it.
        /// </summary>
        /// <param name="amt">Input amount</param>
        /// <returns>Rounded computed credit</returns>
        decimal GetRoundedCredit(decimal amt);

        /// <summary>
        /// Income amount at which the credit phases out.
        /// </summary>
        decimal PhasedOutAt { get; }

        /// <summary>
        /// Income amount at which the credit is nonzero.
        /// </summary>
        decimal IncomeBase { get; }
    }
}

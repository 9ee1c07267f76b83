using System.Collections.Generic;

namespace west.support.state
{
    /// <summary>
    /// State specific spousal support calculator
    /// </summary>
    public interface IGdlSupportCalculator
    {
        /// <summary>
        /// Given a case, calculate support and return the results.
        /// </summary>
        /// <param name="suppCase">Support case to calculate</param>
        /// <returns>Results of calculation</returns>
        IGdlSupportResults CalculateSupportResults(SupportCase suppCase);

        /// <summary>
        /// Calculate support and return it.
        /// </summary>
        IGdlSupportResults CalculateSupportResults();

        /// <summary>
        /// Get list of spousal support methods handled by this calculator.
        /// </summary>
        List<string> SpousalSupportMethods { get; }
    }
}

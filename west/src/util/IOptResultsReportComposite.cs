using System.Linq;
using west.support;
using west.tax;

namespace west.util 
{
    /// <summary>
    /// Results of an Optimization -- surrounds <see cref="ScenarioReportComposite"></see> with optimal results.
    /// </summary>
    public interface IOptResultsReportComposite : IResultsReportComposite
    {
        /// <summary>
        /// Case that was optimized.
        /// </summary>
        SupportCase BaseCase { get; }
        
        /// <summary>
        /// Best case scenario found involving releasing exemptions.
        /// </summary>
        SupportCase BestCase { get; }

        /// <summary>
        /// Percent the combined NSI best-case differs from the guideline.
        /// </summary>
        decimal PercentCombinedSavedNsiOverGuideline { get; }

        /// <summary>
        /// Get optimal exempetion release scenario.
        /// </summary>
        ExemptionReleases OptimalExemptionReleases { get; }
    }
}

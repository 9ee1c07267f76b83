/*
 * Credit eligibility can be auto-determined, forced on or excluded; Auto is the default.
 */
using System.ComponentModel;

namespace west.tax
{
    public enum CreditQualificationMode
    {
        [Description("Auto determine")] Auto,
        [Description("Qualifies for credit")] Qualify,
        [Description("Exclude from credit")] Exclude,
    }
}

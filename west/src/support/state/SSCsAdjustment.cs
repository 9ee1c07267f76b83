/*
 * Adjustment choices read by ICaseSettings.SSCsAdjustment and CustomSsCsAdjustment; None is value
 * 0, the default.
 */
using System.ComponentModel;

namespace west.support.state
{
    public enum SSCsAdjustment
    {
        [Description("No adjustment")] None,
        [Description("Percentage of net allocated to CS")] PercentAlloc,
        [Description("Amount alloc to CS"), DmIgnore] AmountAlloc,
        [Description("Actual CS amount"), DmIgnore] ActualCS
    }
}

/*
 * Adjustment modes read through ICaseSettings.SSAdjustmentMethod; None, value 0, is the default.
 */
using System.ComponentModel;

namespace west.support.state
{
    public enum SSAdjustmentMethod
    {
        [Description("No adjustment")]
        None,

        [Description("Fixed shares")]
        FixedShares,

        [Description("Floating shares")]
        FloatingShares
    }
}

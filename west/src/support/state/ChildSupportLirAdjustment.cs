/*
 * Options for adjusting child support, with display labels; None is value 0, the default.
 */
using System.ComponentModel;

namespace west.support.state
{
    public enum ChildSupportLirAdjustment
    {
        [Description("No Adjustment")]
        None,
        [Description("User-specified amount"), DmIgnore]  User,
        [Description("Lowest allowed")] Low,
        [Description("Highest allowed")]High,
    }
}

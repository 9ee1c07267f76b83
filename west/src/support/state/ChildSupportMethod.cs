/*
 * Chooses guideline or user-specified child support; Guideline is default value 0.
 */
using System.ComponentModel;

namespace west.support.state
{
    public enum ChildSupportMethod
    {
        [Description("Guideline")]
        Guideline,
        [Description("User-specified")]
        User
    }
}

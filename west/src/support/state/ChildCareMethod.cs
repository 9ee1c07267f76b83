/*
 * Lists the ways child care cost can be handled, each with a display label; Allocate50_50 is value
 * 0 and so the default.
 */
using System.ComponentModel;

namespace west.support.state
{
    public enum ChildCareMethod
    {
        [Description("Allocate 50/50")]
        Allocate50_50,
        [Description("Use CA FAM 4061 eff. 9/1/2024")]
        AllocatePerFc4061b,
        [Description("Allocate after support"), DmIgnore] AllocateAfter,
        [Description("Allocate before support"), DmIgnore] AllocateBefore,
        [DmIgnore, Description("Custodial parent deduction")]
        CpDeduction
    }
}

using System.ComponentModel;
using west.util;

namespace west.tax.us
{
    /// <summary>
    /// How the number of exemptions is determined.
    /// </summary>
    public enum ExemptionCountMethod
    {
        /// <summary>
        /// User is zero, so a value never set means override, not automatic.
        /// </summary>
        [ShortDescription("User"), Description("Override")] User,
        /// <summary>
        /// Sits between User and Automatic; moving it would change Automatic's stored number.
        /// </summary>
        [DmIgnore]AutomaticForDependents,
        [ShortDescription("Auto"), Description("Automatic")] Automatic,
    }    
}

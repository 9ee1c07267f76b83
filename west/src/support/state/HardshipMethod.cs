using System.ComponentModel;

namespace west.support.state
{
    /// <summary>
    /// Determines how disposable income is distributed among obligor households
    /// without shifting the obligor's household net below the self-support reserve.
    /// </summary>
    public enum HardshipMethod
    {
        /// <summary>
        /// Each option names which child support figure is matched per capita when disposable
        /// income is split among the obligor's households.
        /// </summary>
        [Description("Match child support per capita")]
        MatchCs,

        [Description("Match presumed CS per capita")]
        MatchCsPresumed,

        [Description("Match allocated child support per capita")]
        MatchCsAllocated,

        /// <summary>
        /// This is the only option that uses a percentage; marked DmIgnore like other options kept
        /// apart from the plain list.
        /// </summary>
        [Description("Match percentage of CS per capita"), DmIgnore]
        MatchPercentOfCs,
    }
}

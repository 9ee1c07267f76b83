// ReSharper disable InconsistentNaming

namespace west.support.state
{
    /// <summary>
    /// ChildSupportStatus of Child Support Payments.
    /// </summary>
    public enum CsStatus
    {
        /// <summary>
        /// In case of multiple child support options, used when this is the winning choice.
        /// </summary>
        Valid,

        /// <summary>
        /// Invalid due to conflict with state law or unacceptable settings result.
        /// </summary>
        Invalid
    }
}

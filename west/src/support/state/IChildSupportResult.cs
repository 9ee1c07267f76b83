using System.Collections.Generic;

using west.support.state;
using west.tax;

namespace west.support.state
{
    /// <summary>
    /// Child Support calculation results.
    /// </summary>
    public interface IChildSupportResult
    {
        /// <summary>
        /// Add a message to the final result.
        /// </summary>
        void AddMessage(MsgContext ctx, MsgSeverity svr, string msg);

        /// <summary>
        /// Clears any gdl results.
        /// </summary>
        void ClearChildSupport();

        /// <summary>
        /// Calculated child support payor.
        /// </summary>
        Partner CsPayor { get; set; }

        /// <summary>
        /// Calculated child support payee.
        /// </summary>
        Partner CsPayee { get; }

        /// <summary>
        /// Calculated child support payor results.
        /// </summary>
        PartnerSupportResults CsPayorResults { get; }

        /// <summary>
        /// Calculated child support payee results.
        /// </summary>
        PartnerSupportResults CsPayeeResults { get; }

        /// <summary>
        /// Calculated child support surplus payor.
        /// </summary>
        Partner AddonPayor { get; }

        /// <summary>
        /// Calculated special child support payee.
        /// </summary>
        Partner AddonPayee { get; }

        /// <summary>
        /// Status of the child support payments
        /// </summary>
        CsStatus ChildSupportStatus { get;  set; }

        /// <summary>
        /// Is this child support payment valid.
        /// </summary>
        bool CsIsValid { get; }

        /// <summary>
        /// Sets calculated child support payment.
        /// </summary>
        /// <param name="payor">Child support payor</param>
        /// <param name="amount">Child support payment amount</param>
        void SetChildSupportPayment(Partner payor, decimal amount);

        /// <summary>
        /// Keyed by string rather than by Partner, unlike the payor and payee members above.
        /// </summary>
        Dictionary<string, PartnerSupportResults> PartnerResults { get; }        
    }
}

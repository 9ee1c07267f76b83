using System;
using west.support;
using west.tax;

namespace west.util
{

    /// <summary>
    /// Results of a case.
    /// </summary>
    public interface IResultsReportComposite: ISupportResults
    { 
        /// <summary>
        /// Total extended net spendable income of the parents.
        /// </summary>
        decimal CombinedNSI { get; }

        /// <summary>
        /// Partner 1 total components 
        /// </summary>
        BasePartnerReportComposite P1Composite { get;  }

        /// <summary>
        /// Partner 2 total components
        /// </summary>
        BasePartnerReportComposite P2Composite { get;  }

        /// <summary>
        /// Get composites in list form.
        /// </summary>
        BasePartnerReportComposite[] PartnerCompositeList { get; }

        /// <summary>
        /// Read only list of composite results.
        /// </summary>
        ChildReportComposite[] ChildrenCompositeList { get; }

        /// <summary>
        /// Case that produced these results.
        /// </summary>
        SupportCase Case { get;  }
    }
}

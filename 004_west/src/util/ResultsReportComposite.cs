using System;
using west.support;
using west.tax;

namespace west.util
{
    /// <summary>
    /// These declare Func and Action in west.util, so code in this namespace resolves those names
    /// to these types and not to System's; the two are different types and don't convert to each
    /// other.
    /// </summary>
    public delegate TResult Func<TResult>();
    public delegate TResult Func<T, TResult>(T arg);
    public delegate TResult Func<T1, T2, TResult>(T1 arg1, T2 arg2);
    public delegate TResult Func<T1, T2, T3, TResult>(T1 arg1, T2 arg2, T3 arg3);
    public delegate TResult Func<T1, T2, T3, T4, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);
    public delegate void Action();
    public delegate void Action<T1>(T1 arg1);
    public delegate void Action<T1, T2>(T1 arg1, T2 arg2);
    public delegate void Action<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);
    public delegate void Action<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);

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

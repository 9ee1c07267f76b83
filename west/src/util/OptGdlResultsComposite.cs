/*
 * Specializes the guideline report composite for the optimized guideline tactic: it overrides
 * Results, Case, the partner composites and the child list so that inherited guideline members
 * report the optimized results and the best case. OptResults reads the same object cast to
 * OptimizedGuidelineResults to reach the base case, best case, savings and exemption releases.
 * Savings amounts are passed through display, and the savings percentage is measured against the
 * non-optimized guideline results.
 */
using System.Collections.Generic;
using west.support;
using west.familysupport;

namespace west.util
{
    public class OptGdlResultsComposite : GdlResultsReportComposite, IOptResultsReportComposite 
    {
        public OptGdlResultsComposite(CaseReportComposite caseData) : base(caseData) { }

        #region Support Data

        public override IGdlSupportResults Results
        {
            // Inherited members, including thresholds, finances and payor composites, now read the
            // optimized results.
            get { return mCaseData.OptResults;  }
        }
        
        public OptimizedGuidelineResults OptResults {
            // Throws InvalidCastException if the case model's optimized results are of another
            // type.
            get { return (OptimizedGuidelineResults)mCaseData.OptResults; }
        }

        #endregion

        #region Composites

        /// <summary>
        /// The base support case before optimization
        /// </summary>
        public SupportCase BaseCase
        {
            get { return OptResults.BaseCase; }
        }
        /// <summary>
        /// The "best" support case after optimizing guideline. Note that the "Optimized Guideline" for access to
        /// other optimized values such as Exemption Releases.
        /// </summary>
        public SupportCase BestCase {
            get { return OptResults.BestCase; }
        }


        public override SupportCase Case
        {
            get { return BestCase; }
        }

        /// <summary>
        /// Hides rather than overrides the base GetComposite: inherited members such as
        /// PresumedPayorData and SsPayorData still produce GdlPartnerReportComposite, while
        /// P1Composite and P2Composite here produce the optimized kind.
        /// </summary>
        public  OptGdlPartnerReportComposite GetComposite(Partner p)
        {
            if (p == null) return null;
            return new OptGdlPartnerReportComposite(p, mCaseData);
        }

        public override BasePartnerReportComposite P1Composite {
            get { return GetComposite(Case.PrimaryRelationship.Partner1); }
        }
        public override BasePartnerReportComposite P2Composite {
            get { return GetComposite(Case.PrimaryRelationship.Partner2); }
        }

        public override ChildReportComposite[] ChildrenCompositeList
        {
            get { return mCaseData.OptChildrenCompositeList; }
        }

        #endregion /* Composites */ 


        #region Optimized Savings

        public decimal CombinedNsiSavings
        {
            get { return display( OptResults.CombinedNsiSavings); }
        }

        public Dictionary<Partner, decimal> PartnerNsiSavings
        {
            get
            {
                // Copies into a new dictionary with each value passed through display; edits to
                // the returned dictionary do not reach OptResults.
                Dictionary<Partner, decimal> dict = OptResults.PartnerNsiSavings;
                Dictionary<Partner, decimal> outDict = new Dictionary<Partner, decimal>();
                foreach (Partner k in dict.Keys)
                {
                    outDict[k] = display(dict[k]);
                }
                return outDict;
            }
        }
        public Dictionary<Partner, decimal> PartnerDependentExemptionValue
        {
            get
            {
                Dictionary<Partner, decimal> dict = OptResults.PartnerDependentExemptionValue;
                Dictionary<Partner, decimal> outDict = new Dictionary<Partner, decimal>();
                foreach (Partner k in dict.Keys)
                {
                    outDict[k] = display(dict[k]);
                }
                return outDict;
            }
        }
        public decimal PercentCombinedSavedNsiOverGuideline
        {
            get {
                // The baseline comes from the case composite's guideline results, not from
                // Results, which here returns the optimized results.
                decimal nonoptNsi = mCaseData.GdlResults.GetCombinedNsi(mCaseData.P1Settings, mCaseData.P2Settings);
                if (nonoptNsi != 0)
                {
                    // Returns a percentage: 500 saved against 10000 gives 5.
                    // FsResultsReportComposite also multiplies by 100. The result is 0 when the
                    // baseline NSI is zero.
                    return OptResults.CombinedNsiSavings / nonoptNsi * 100;
                } else {
                    return 0;
                }
            }
        }

        public ExemptionReleases OptimalExemptionReleases
        {
            get { return OptResults.ExemptionReleases; }
        }
        #endregion /* Optimized Savings */
    }
}

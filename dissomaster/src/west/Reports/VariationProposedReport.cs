/*
 * Proposed variant of the variation report. It turns on the calculator's proposed setting and adds
 * "Proposed" and the active tactic to the headings. When the tactic is anything other than 9, the
 * support labels change from child/spousal to nondeductible/deductible. The inherited legend calls
 * these overridden label methods, so the labels and legend change together.
 */
using System.Globalization;

using west;
using west.familysupport;

namespace west.reports
{
    internal class VariationProposedReport : VariationReport
    {
        public VariationProposedReport(util.CaseReportComposite data, string dmver, string caseFilepath)
            : base(data, dmver, caseFilepath)
        {
            // The base constructor has already set this to false. Because this line runs
            // afterwards, the proposed value takes effect.
            Calculator.ReportSettings.Proposed = true;
        }

        protected override string Title
        {
            get 
            {
                TextInfo textInfo = CultureInfo.CurrentCulture.TextInfo;
                // Has the same shape as the base title with "Proposed" inserted before "Variation
                // Report".
                return string.Format("{0}'s {1} {2} Proposed Variation Report", mCaseData.SupportCase.NameOrRole(mCaseData.EffectiveVariationReportSettings.PartnerToReport),
                    mCaseData.EffectiveVariationReportSettings.ReportPeriod.ToString(), textInfo.ToTitleCase(mCaseData.EffectiveVariationReportSettings.ReportVariable.GetStringValue()));
            }
        }

        /// <summary>
        /// Used in the inherited legend as the percentage label, so a non-9 tactic shows "NonDed%".
        /// </summary>
        protected override string getCsText()
        {
            // Any tactic other than 9 labels the support as nondeductible or deductible
            // rather than child or spousal; the four label methods must agree with each other.
            if(mCaseData.SupportCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9)
            {
                return "NonDed";
            }

            return "CS";
        }

        /// <summary>
        /// Paired with getCsText: a non-9 tactic shows "Ded%" in place of "SS%".
        /// </summary>
        protected override string getSsText()
        {
            if (mCaseData.SupportCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9)
            {
                return "Ded";
            }

            return "SS";
        }
        /// <summary>
        /// Supplies the support name that follows the percentage label in the legend.
        /// </summary>
        protected override string ChildSupport()
        {
            if(mCaseData.SupportCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9)
            {
                return "Nondeductible Support";
            }

            return "Child Support";
        }

        protected override string SpousalSupport()
        {
            if (mCaseData.SupportCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9)
            {
                return "Deductible Support";
            }

            return "Spousal Support";
        }

        /// <summary>
        /// Appends the tactic to the year and period, for example "&lt;year&gt; Monthly Tactic 3A".
        /// </summary>
        protected override string YearString()
        {
            return mCaseData.Year.ToString() + " " + mReportPeriod.ToString() + " " + TacticString();
        }

        protected virtual string TacticString()
        {
            string tactic = util.StringEnumerator<FamilySupportCalculator.Tactic>.ToString(mCaseData.FamilySupportSettings.Tactic);
            
            // The subtactic is appended only for tactics other than 9. For example, tactic
            // "3" with subtactic "A" gives "Tactic 3A".
            string subTactic = 
                mCaseData.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9 
                ? mCaseData.FamilySupportSettings.Subtactic.ToString()
                : "";

            return $"Tactic {tactic}{subTactic}";
        }
    }
}

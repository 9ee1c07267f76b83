/*
 * A bonus-style report whose partner, period and variable come from the case data's effective
 * variation settings rather than from constructor arguments. It switches the calculator to
 * guideline (non-proposed) mode and overrides the title, the settings source and the legend. The
 * legend text is built through virtual label methods, so subclasses can relabel it without
 * rewriting it.
 */
using System.Globalization;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;

using west.util;

using Color = ceTe.DynamicPDF.Color;
using dissomaster;

namespace west.reports
{
    internal class VariationReport : BonusReport
    {
        /// <summary>
        /// The partner and period are read from the same settings object that ReportSettings later
        /// returns, so they cannot disagree.
        /// </summary>
        public VariationReport(util.CaseReportComposite data, string dmver, string caseFilepath)
            : base(data, dmver, caseFilepath, data.EffectiveVariationReportSettings.PartnerToReport, data.EffectiveVariationReportSettings.ReportPeriod)
        {
            // Guideline mode. VariationProposedReport sets this back to true after this
            // constructor finishes.
            Calculator.ReportSettings.Proposed = false;
        }

        protected override string VariableText
        {
            get 
            {
                return mCaseData.EffectiveVariationReportSettings.ReportVariable.GetStringValue();
            }
        }

        public override string ReportName
        {
            get
            {
                return Title;
            }
        }

        protected override BonusReportSettings ReportSettings { get => mCaseData.EffectiveVariationReportSettings; }

        protected override string Title
        {
            get
            {
                TextInfo textInfo = CultureInfo.CurrentCulture.TextInfo;
                // The variable name is title-cased with the current culture, giving something like
                // "<name>'s Monthly Bonus Variation Report".
                return string.Format("{0}'s {1} {2} Variation Report", mCaseData.SupportCase.NameOrRole(mCaseData.EffectiveVariationReportSettings.PartnerToReport),
                    mCaseData.EffectiveVariationReportSettings.ReportPeriod.ToString(), textInfo.ToTitleCase(mCaseData.EffectiveVariationReportSettings.ReportVariable.GetStringValue())); 
            }
        }

        /// <summary>
        /// Builds five centred 8-point paragraphs. The two percentage lines take their labels and
        /// support names from the virtual methods that subclasses override.
        /// </summary>
        protected override string GetLegendText()
        {
            string legend = string.Format("<P Align='center' SpacingAfter='0'><FONT PointSize='8'>Wages listed are gross values, before any withholding</FONT>");
            legend += string.Format("<P Align='center' SpacingAfter='0'><FONT PointSize='8'>\"R\" denotes that {0} is a recipient for the corresponding support</FONT>", mCaseData.SupportCase.NameOrRole(mTargetPartner));
            legend += string.Format("<P Align='center' SpacingAfter='0'><FONT PointSize='8'>\"{0}%\" is the percentage of {1} paid as additional {2}</FONT>", getCsText(), VariableText, ChildSupport());
            legend += string.Format("<P Align='center' SpacingAfter='0'><FONT PointSize='8'>\"{0}%\" is the percentage of {1} paid as additional {2}</FONT>", getSsText(), VariableText, SpousalSupport());
            legend += string.Format("<P Align='center' SpacingAfter='0'><FONT PointSize='8'>Total columns indicate the Total support due, support on reported income plus the incremental support due on additional income.</FONT>");
            return legend;
        }

        protected override string GrossText { get { return " "; } }
    }
}

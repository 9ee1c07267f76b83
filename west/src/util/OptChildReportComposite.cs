/*
 * Child report reading every figure from the case's OptResultComposite, cast to
 * GdlResultsReportComposite, instead of the guideline results.
 */
using west.support;

namespace west.util
{
    public class OptChildReportComposite : ChildReportComposite
    {
        public OptChildReportComposite(Child kid, CaseReportComposite caseData) : base(kid, caseData)
        {
        }

        public override GdlResultsReportComposite GdlResults
        {
            get => (GdlResultsReportComposite)CaseComposite.OptResultComposite;
        }
    }
}

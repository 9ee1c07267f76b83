/*
 * Exposes one child's support figures for reports: child support due, add-ons and presumed
 * support. Each comes with its payor, the payor's display name and the payor's partner report
 * composite. All amounts and payors come from GdlResults, which is the case's guideline result
 * composite unless a subclass overrides it. Payor composites are found in
 * CaseComposite.PartnerComposites by partner Id.
 */
using west.support;
using west.tax;

namespace west.util
{
    public class ChildReportComposite : ChildComposite
    {
        public ChildReportComposite(Child kid, CaseReportComposite caseData) : base(kid, caseData)
        {
        }

        public CaseReportComposite CaseComposite
        {
            get => (CaseReportComposite) mCaseData;
        }

        public override TimePeriod TargetPeriod => ((CaseReportComposite)mCaseData).TargetPeriod;

        public virtual GdlResultsReportComposite GdlResults
        {
            get => CaseComposite.GdlResultsComposite;
        }

        public SupportCase SupportCase
        {
            get => mCaseData.SupportCase;
        }

        #region Exposed Child Finances
        public decimal CsDue
        {
            // Looked up by the child's Id in the results' child finances and passed through
            // display, unlike AddonsDue and PresumedDue.
            get => display(GdlResults.Finances.ChildFinances[mChild.Id].ChildSupportDue);
        }

        public Partner CsPayor
        {
            get => GdlResults.Finances.ChildFinances[mChild.Id].ChildSupportPayor;
        }

        public string CsPayorName
        {
            // Gives an empty string when the child has no child support payor, and otherwise the
            // name or role from getNameOrRole.
            get => (CsPayor == null) ? "" : getNameOrRole(CsPayor);
        }

        public BasePartnerReportComposite CsPayorData
        {
            // Null when there is no payor; otherwise the payor must have an entry in
            // PartnerComposites under its Id.
            get => (CsPayor == null) ? null : CaseComposite.PartnerComposites[CsPayor.Id];
        }

        public decimal AddonsDue
        {
            get => GdlResults.GetNetAddonForChild(mChild);
        }

        public Partner AddonsPayor
        {
            get => GdlResults.GetAddonPayorForChild(mChild);
        }

        public string AddonsPayorName
        {
            get => (AddonsPayor == null) ? "" : getNameOrRole(AddonsPayor);
        }

        public BasePartnerReportComposite AddonsPayorData
        {
            get => (AddonsPayor == null) ? null : CaseComposite.PartnerComposites[AddonsPayor.Id];
        }

        public decimal PresumedDue
        {
            // Abs drops the sign of the relative amount, e.g. -300 becomes 300, so who pays is
            // known only from PresumedPayor.
            get => System.Math.Abs(GdlResults.GetRelativePresumedChildSupportForChild(mChild));
        }

        public Partner PresumedPayor
        {
            get => GdlResults.GetPresumedChildSupportPayorForChild(mChild);
        }

        public string PresumedPayorName
        {
            get => (PresumedPayor == null) ? "" : getNameOrRole(PresumedPayor);
        }

        public BasePartnerReportComposite PresumedPayorData
        {
            get => (PresumedPayor == null) ? null : CaseComposite.PartnerComposites[PresumedPayor.Id];
        }
        #endregion
    }
}

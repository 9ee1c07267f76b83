/*
 * Guideline partner report moved onto the optimized guideline results. Results is
 * CaseComposite.OptResults, Case is its BestCase, and Psf comes from the finances of the results
 * it wraps. The NSI changes compare against the plain guideline NSI of the same partner Id in the
 * case's own SupportCase.
 */
using west.support;

namespace west.util
{
    public class OptGdlPartnerReportComposite : GdlPartnerReportComposite
    {
        public override SupportCase Case
        {
            get => GdlResults.BestCase;
        }

        public override ISupportResults Results
        {
            get => CaseComposite.OptResults;
        }

        /// <summary>
        /// Declared as a new member rather than an override, so members inherited from
        /// GdlPartnerReportComposite still reach the base getter.
        /// </summary>
        protected OptimizedGuidelineResults GdlResults
        {
            get => (OptimizedGuidelineResults) Results;
        }

        public override IPartnerFinances Psf
        {
            get => ((OptimizedGuidelineResults) Results).Results.Finances.PartnerFinances[mPartner.Id];
        }

        public override decimal NsiChangeFromGdl
        {
            get => Nsi - GdlNsi;
        }

        protected Partner GdlPartner
        {
            get => CaseComposite.SupportCase.PrimaryRelationship.GetPartner(mPartner.Id);
        }

        protected Partner GdlMyPartner
        {
            // The other partner of the case's own primary relationship, found through this
            // partner's counterpart there.
            get => CaseComposite.SupportCase.PrimaryRelationship.GetMyPartner(GdlPartner);
        }

        protected OptGdlPartnerReportComposite MyPartner
        {
            // Builds a fresh composite of this type, so both partners' changes come from the
            // optimized guideline results and not from PartnerComposites.
            get => new OptGdlPartnerReportComposite(GdlMyPartner, CaseComposite);
        }

        protected PartnerSettings GdlSettings
        {
            get => (PartnerSettings) CaseComposite.SupportCase.PartnerSettings[GdlPartner];
        }

        protected decimal RawGdlNsi
        {
            get => CaseComposite.GdlResults.GetNsi(GdlPartner, GdlSettings);
        }

        protected decimal GdlNsi
        {
            get => display(RawGdlNsi);
        }

        public override decimal RawNsiChangeFromGdl
        {
            get => RawNsi - RawGdlNsi;
        }

        public override double PercentSavedNsiOverGuideline
        {
            get
            {
                OptGdlPartnerReportComposite OtherPartner = MyPartner;
                decimal CombinedNsiChange = RawNsiChangeFromGdl + OtherPartner.RawNsiChangeFromGdl;
                // Gives this partner's share of the combined NSI gain, e.g. 150 and 50 give
                // 150/200 × 100 = 75.0; a combined change under 1 gives 0.
                return (double) (CombinedNsiChange < 1.0M
                    ? 0.0M
                    : System.Math.Round(RawNsiChangeFromGdl/CombinedNsiChange * 100M, 1));
            }
        }

        public OptGdlPartnerReportComposite(Partner p, CaseReportComposite caseData) : base(p, caseData)
        {
        }
    }
}

/*
 * Partner report values taken from the optimized family support results. Results is
 * CaseComposite.OptResults treated as FamilySupportResults, Case is its OptimizedSupportCase, and
 * Psf is the partner's entry in those finances, read as FsPartnerFinances for the tax figures. The
 * unadjusted tax figures simply repeat the prorated ones. The NSI change members compare this
 * partner's NSI with the guideline NSI of the same partner Id in the case's own SupportCase.
 */
using west.familysupport;
using west.support;
using west.support.state;
using west.tax.us;

namespace west.util
{
    public class FsPartnerReportComposite : BasePartnerReportComposite
    {
        public FsPartnerReportComposite(Partner p, CaseReportComposite caseData) : base(p, caseData)
        {
        }

        public override SupportCase Case
        {
            get => FsResults.OptimizedSupportCase;
        }

        public override ISupportResults Results
        {
            get => CaseComposite.OptResults;
        }

        protected virtual FamilySupportResults FsResults
        {
            get => (FamilySupportResults) Results;
        }

        public override PartnerComposite SupportPartner
        {
            // A new composite of this type is built on each read, so the other partner's figures
            // also come from the optimized results.
            get => new FsPartnerReportComposite(Case.PrimaryRelationship.GetMyPartner(mPartner), CaseComposite);
        }

        public override PartnerComposite NewSpouse
        {
            get => new FsPartnerReportComposite(mPartner.NewRelationship.GetMyPartner(mPartner), CaseComposite);
        }

        public override IPartnerFinances Psf
        {
            get => ((FamilySupportResults) Results).Finances.PartnerFinances[mPartner.Id];
        }

        protected FsPartnerFinances FsPsf => (FsPartnerFinances) Psf;

        public override decimal CsGni
        {
            get => display(FsResults.GetGni(mPartner));
        }

        /// <summary>
        /// Only one GNI is used here, so the spousal support GNI equals the child support GNI.
        /// </summary>
        public override decimal SsGni => CsGni;

        public override decimal DeductionsTotal
        {
            // The as-cast gives null if the US tax package is not a UsTaxPackage, and reading
            // DeductionsTotal then throws.
            get => display((FsResults.Finances.PartnerFinances[mPartner.Id].TaxPackage.UsTaxPackage as UsTaxPackage).DeductionsTotal);
        }

        public override decimal CsAllocated
        {
            get => display(((IChildSupportResult)Results).PartnerResults[mPartner.Id].CSAllocated);
        }

        public override decimal FederalIncomeTax
        {
            get => display(FsPsf.TaxPackage.UsTaxPackage.IncomeTaxDue);
        }

        public override decimal UnadjustedProratedFedIncomeTax
        {
            // Returning the prorated values here makes TotalGuidelineDeductions and
            // TotalUnadjustedGuidelineDeductions equal for this composite.
            get => ProratedFedIncomeTax;
        }
        
        public override decimal UnadjustedProratedStateIncomeTax 
        {
            get => ProratedStateIncomeTax;
        }

        public override decimal SelfEmploymentTax
        {
            get => display(FsPsf.TaxLiability.SelfEmploymentTax);
        }

        public override decimal UnadjustedProratedTotalTaxLiability
        {
            get => ProratedTotalTaxLiability;
        }

        public override decimal ProratedFedIncomeTax
        {
            get => display(FsPsf.TaxLiability.ProratedFedIncomeTax);
        }

        public override decimal ProratedStateIncomeTax
        {
            get => display(FsPsf.TaxLiability.ProratedStateIncomeTax);
        }

        public override decimal ProratedTotalTaxLiability
        {
            // Same as TotalTaxesDue, the prorated total from Psf's tax liability.
            get => TotalTaxesDue;
        }

        public override decimal Fica
        {
            get => display(FsPsf.TaxLiability.Fica);
        }

        public override decimal SocialSecurity
        {
            get => display(FsPsf.TaxLiability.SocialSecurity);
        }

        public override decimal Medicare
        {
            get => display(FsPsf.TaxLiability.Medicare);
        }

        public override decimal MedicareDueToSelfEmployment
        {
            get => display(FsPsf.TaxLiability.MedicareFromSe);
        }

        public override decimal Casdi
        {
            get => display(FsPsf.TaxLiability.Casdi);
        }

        public override decimal UsedHardshipKidsDeduction
        {
            get => display(FsPsf.UsedHardshipDeduction);
        }

        public override decimal GuidelineDeductions
        {
            get => display(FsPsf.UsedGuidelineDeduction);
        }

        public override decimal NsiChangeFromGdl
        {
            // Subtracts the two displayed values, while RawNsiChangeFromGdl subtracts the
            // unrounded ones.
            get => Nsi - GdlNsi;
        }

        protected Partner GdlPartner
        {
            // PartnerSettings is indexed by the Partner object, so the partner with the same Id is
            // taken from the case's own SupportCase and not from mPartner.
            get => CaseComposite.SupportCase.PrimaryRelationship.GetPartner(mPartner.Id);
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
                // The other partner comes from PartnerComposites, so its change is worked out by
                // whatever composite type the case holds for that partner.
                BasePartnerReportComposite OtherPartner = CaseComposite.PartnerComposites[mPartner.SupportPartner.Id];
                decimal CombinedNsiChange = RawNsiChangeFromGdl + OtherPartner.RawNsiChangeFromGdl;
                // Gives this partner's share of the combined NSI gain as a percentage, e.g. 300
                // and 100 give 300/400 × 100 = 75.0; a combined change under 1, including zero or
                // a loss, gives 0 and avoids dividing by zero.
                return (double) (CombinedNsiChange < 1.0M
                    ? 0.0M
                    : System.Math.Round(RawNsiChangeFromGdl/CombinedNsiChange * 100M, 1));
            }
        }
    }
}

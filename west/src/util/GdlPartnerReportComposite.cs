/*
 * Partner report values from the case's plain guideline results. Results is
 * CaseComposite.GdlResults, Case is the case's own SupportCase, and Psf is the partner's entry in
 * Finances, read as PartnerSupportFinances. Three finance sets are read: Finances for most taxes
 * and deductions, UnadjustedFinances for CsGni and the unadjusted prorated taxes, and
 * GuidelineFinances for SsGni. Since this is the baseline the others are compared with, its NSI
 * change and savings share are zero.
 */
using west.support;
using west.tax.us;

namespace west.util
{
    public class GdlPartnerReportComposite : BasePartnerReportComposite
    {
        public GdlPartnerReportComposite(Partner p, CaseReportComposite caseData) : base(p, caseData)
        {
        }
        public override ISupportResults Results
        {
            get => CaseComposite.GdlResults;
        }

        protected virtual IGdlSupportResults GdlResults
        {
            // Members of this class call this getter even in OptGdlPartnerReportComposite, which
            // declares its own GdlResults rather than overriding this one. There the getter casts
            // whatever that subclass's Results returns.
            get => (IGdlSupportResults) Results;
        }

        public override SupportCase Case
        {
            get => mCaseData.SupportCase;
        }
        public override PartnerComposite SupportPartner
        {
            // A new composite of this type is built on each read, so the other partner is also
            // read from the guideline results.
            get =>  new GdlPartnerReportComposite(Case.PrimaryRelationship.GetMyPartner(mPartner), CaseComposite);
        }
        public override PartnerComposite NewSpouse
        {
            get => new GdlPartnerReportComposite(mPartner.NewRelationship.GetMyPartner(mPartner), CaseComposite);
        }

        public override IPartnerFinances Psf
        {
            get => ((IGdlSupportResults) Results).Finances.PartnerFinances[mPartner.Id];
        }
        protected PartnerSupportFinances GdlPsf
        {
            get => (PartnerSupportFinances) Psf;
        }

        public override decimal CsGni
        {
            // CsGni comes from the unadjusted finances and SsGni from the guideline finances, so
            // the two can differ.
            get => display(GdlResults.UnadjustedFinances.PartnerFinances[mPartner.Id].CsGni);
        }

        public override decimal SsGni
        {
            get => display(GdlResults.GuidelineFinances.PartnerFinances[mPartner.Id].SsGni);
        }

        public override decimal DeductionsTotal
        {
            get => display((GdlResults.Finances.PartnerFinances[mPartner.Id].TaxPackage.UsTaxPackage as UsTaxPackage).DeductionsTotal);
        }

        public override decimal CsAllocated
        {
            get => display(((west.support.state.IChildSupportResult)Results).PartnerResults[mPartner.Id].CSAllocated);
        }
        public override decimal FederalIncomeTax
        {
            get => display(GdlPsf.TaxPackage.UsTaxPackage.IncomeTaxDue);
        }

        public override decimal UnadjustedProratedFedIncomeTax
        {
            // These three unadjusted figures read UnadjustedFinances, while the prorated ones
            // below read Finances, so the two can differ.
            get => display(GdlResults.UnadjustedFinances.PartnerFinances[mPartner.Id].TaxLiability.ProratedFedIncomeTax);
        }

        public override decimal UnadjustedProratedStateIncomeTax
        {
            get => display(GdlResults.UnadjustedFinances.PartnerFinances[mPartner.Id].TaxLiability.ProratedStateIncomeTax);
        }

        public override decimal SelfEmploymentTax
        {
            get => display(GdlPsf.TaxLiability.SelfEmploymentTax);
        }

        public override decimal UnadjustedProratedTotalTaxLiability
        {
            get => display(GdlResults.UnadjustedFinances.PartnerFinances[mPartner.Id].TaxLiability.ProratedTotal);
        }

        public override decimal ProratedFedIncomeTax
        {
            get => display(GdlPsf.TaxLiability.ProratedFedIncomeTax);
        }

        public override decimal ProratedStateIncomeTax
        {
            get => display(GdlPsf.TaxLiability.ProratedStateIncomeTax);
        }

        public override decimal ProratedTotalTaxLiability
        {
            // Same as TotalTaxesDue, the prorated total from Psf's tax liability.
            get => TotalTaxesDue;
        }

        public override decimal Fica
        {
            get => display(GdlPsf.TaxLiability.Fica);
        }

        public override decimal SocialSecurity
        {
            get => display(GdlPsf.TaxLiability.SocialSecurity);
        }

        public override decimal Medicare
        {
            get => display(GdlPsf.TaxLiability.Medicare);
        }

        public override decimal MedicareDueToSelfEmployment
        {
            get => display(GdlPsf.TaxLiability.MedicareFromSe);
        }

        public override decimal Casdi
        {
            get => display(GdlPsf.TaxLiability.Casdi);
        }

        public override decimal UsedHardshipKidsDeduction
        {
            get => display(GdlPsf.UsedHardshipDeduction);
        }

        #region Exposed Report Values
        public override decimal GuidelineDeductions
        {
            get => display(GdlPsf.UsedGuidelineDeduction);
        }

        public override decimal NsiChangeFromGdl
        {
            // The guideline result is compared with itself, so every change and savings figure is
            // zero.
            get => 0.0M;
        }

        public override decimal RawNsiChangeFromGdl
        {
            get => 0.0M;
        }

        public override double PercentSavedNsiOverGuideline
        {
            get => 0.0;
        }
        #endregion
    }
}

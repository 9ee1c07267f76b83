/*
 * Base for report views of one partner's figures, built over a CaseReportComposite held in
 * mCaseData. Subclasses choose the source by overriding Results and Psf and the abstract tax and
 * deduction getters. The note items here then combine those values into totals, hardship sums, NSI
 * and marginal tax brackets. Nothing is cached: every getter reads through to the results on each
 * call, so values follow whatever the subclass's sources return at that moment.
 */
using System.Diagnostics.CodeAnalysis;
using west.support;

namespace west.util
{
    [ExcludeFromCodeCoverage]
    public abstract class BasePartnerReportComposite : PartnerComposite
    {
        public CaseReportComposite CaseComposite
        {
            get => (CaseReportComposite) mCaseData;
        }

        public override TimePeriod TargetPeriod
        {
            get => ((CaseReportComposite)mCaseData).TargetPeriod;
        }

        #region Note Items
        /// <summary>
        /// Always read from the case's guideline result composite, keyed by Partner.Id, whatever
        /// source the subclass uses for its other figures.
        /// </summary>
        public decimal MaxHardshipDeduction
        {
            get { return display(CaseComposite.GdlResultsComposite.Finances.PartnerFinances[Partner.Id].MaxHardshipDeduction); }
        }

        /// <summary>
        /// Complement of the custodial percentage, e.g. a CustodialTime of 30 gives 70.
        /// </summary>
        public decimal NonCustodialTime
        {
            get { return 100.0M - CustodialTime; }
        }

        /// <summary>
        /// Adds the three health insurance deductions on the partner: wage, self-employed and
        /// pre-tax wage.
        /// </summary>
        public decimal HealthInsurance
        {
            get { return display(mPartner.HealthInsuranceWageDed + mPartner.SelfEmployedHealthInsuranceDeduction + mPartner.HealthInsurancePreTaxWageDed); }
        }

        public decimal TotalSupportPaidOut
        {
            get { return MaritalSupportOutPaid + ChildSupportOutPaid + PartnerSupportPaidOther; }
        }

        public decimal TotalGuidelineDeductions
        {
            // Both totals share GuidelineDeductions and differ only in the tax part: this one adds
            // the prorated tax liability, the unadjusted one below adds the unadjusted prorated
            // liability.
            get { return GuidelineDeductions + ProratedTotalTaxLiability; }
        }

        public decimal TotalUnadjustedGuidelineDeductions
        {
            get { return GuidelineDeductions + UnadjustedProratedTotalTaxLiability; }
        }

        public decimal HardshipOtherDeductions
        {
            get { return ExtraordinaryHealthExpenses + UninsuredCatastrophicLosses; }
        }

        public decimal UsedHardshipDeduction
        {
            // Kids hardship plus the other hardship items, which are extraordinary health expenses
            // and uninsured catastrophic losses.
            get { return UsedHardshipKidsDeduction + HardshipOtherDeductions; }
        }

        public decimal OtherGuidelineDeductions
        {
            // The disallowed business deduction is subtracted, so the result drops below zero when
            // it exceeds the other four items combined.
            get { return display(mPartner.OtherGdlDeductions + mPartner.JobRelatedExpenses + mPartner.NondeductibleSpousalSupportPaid + mPartner.SsDiscretionaryGdlDeduction - mPartner.DisallowedBusinessDeduction); }
        }

        public decimal SelfEmploymentTaxes
        {
            get { return SelfEmploymentTax + MedicareDueToSelfEmployment; }
        }

        public decimal PaymentCost
        {
            // The sign of the result's payment cost is flipped, e.g. a cost of 500 is reported as
            // -500.
            get { return display(-Results.GetPaymentCost(mPartner)); }
        }

        public decimal Nsi
        {
            get { return display(RawNsi); }
        }

        /// <summary>
        /// The unrounded value is kept apart from Nsi because subclasses subtract raw NSI values
        /// when working out NSI changes.
        /// </summary>
        public decimal RawNsi
        {
            get { return Results.GetNsi(mPartner, Settings); }
        }

        public double PercentOfCombinedSpendable
        {
            // Scales the fraction to a percentage and rounds to one place, e.g. 0.4567 becomes
            // 45.7; both partners' settings come from Case, which subclasses override.
            get { return (double) System.Math.Round(100M * Results.GetPercentOfCombinedSpendable(mPartner, Case.P1Settings, Case.P2Settings), 1); }
        }
        #endregion

        #region Exposed Partner Finances
        public abstract ISupportResults Results { get; }
        public abstract IPartnerFinances Psf { get; }

        /// <summary>
        /// The partner is read through the cast to PartnerSupportFinances, so Psf must be of that
        /// type here or the cast throws.
        /// </summary>
        public override decimal QualifiedBusinessIncomeDeduction
        {
            // The worksheets of the partner the results were calculated for hold the taxable income
            // that limits the deduction; those of the case's own partner do not.
            get { return display(((PartnerSupportFinances) Psf).Partner.QualifiedBusinessIncomeDeduction); }
        }

        public abstract decimal CsGni { get; }
        public abstract decimal SsGni { get; }

        public abstract decimal DeductionsTotal { get; }

        public abstract decimal CsAllocated { get; }

        public abstract decimal FederalIncomeTax { get; }

        public abstract decimal UnadjustedProratedFedIncomeTax { get; }
        public abstract decimal UnadjustedProratedStateIncomeTax { get; }
        public abstract decimal SelfEmploymentTax { get; }
        public abstract decimal UnadjustedProratedTotalTaxLiability { get; }
        public abstract decimal ProratedFedIncomeTax { get; }
        public abstract decimal ProratedStateIncomeTax { get; }
        public abstract decimal ProratedTotalTaxLiability { get; }
        public abstract decimal Fica { get; }
        public abstract decimal SocialSecurity { get; }
        public abstract decimal Medicare { get; }
        public abstract decimal MedicareDueToSelfEmployment { get; }
        public abstract decimal Casdi { get; }

        public abstract decimal UsedHardshipKidsDeduction { get; }

        public decimal TotalTaxesDue
        {
            // Subclasses return this same value as their ProratedTotalTaxLiability.
            get { return display(Psf.TaxLiability.ProratedTotal); }
        }

        public abstract decimal GuidelineDeductions { get; }

        public abstract decimal NsiChangeFromGdl { get; }

        public abstract decimal RawNsiChangeFromGdl { get; }

        public abstract double PercentSavedNsiOverGuideline { get; }

        public int WithholdingAllowances
        {
            // Returned as a raw count without going through display, like PaycheckNetPay below.
            get { return Psf.Paycheck.FedWhDetails.WithholdingAllowanceCount; }
        }

        public decimal PaycheckNetPay
        {
            get { return Psf.Paycheck.NetPay; }
        }

        /// <summary>
        /// The bracket rate is given as a percentage, e.g. a rate of 0.22 gives 22, and it is 0
        /// when federal taxes are excluded from the settings.
        /// </summary>
        public virtual decimal FederalMarginalTaxBracket
        {
            get
            {
                if (!Settings.IncludeFederalTaxes)
                    return 0.0M;
                return Psf.TaxPackage.UsTaxPackage.IncomeTaxBracket.Rate * 100.0M;
            }
        }

        public virtual decimal StateMarginalTaxBracket
        {
            get
            {
                if (!Settings.IncludeStateTaxes)
                    return 0.0M;
                return Psf.TaxPackage.StateTaxPackage.IncomeTaxBracket.Rate * 100.0M;
            }
        }

        public virtual decimal CombinedMarginalTaxBracketAdjusted
        {
            // Counts the product of the two rates only once: federal 22 and state 9.3 give 31.3
            // minus 22 × 9.3 / 100 = 2.046, so 29.254.
            get { return FederalMarginalTaxBracket + StateMarginalTaxBracket - (100.0M * (FederalMarginalTaxBracket / 100.0M) * (StateMarginalTaxBracket / 100.0M)); }
        }

        public virtual decimal CombinedMarginalTaxBracketUnAdjusted
        {
            // Plain sum of the two brackets, e.g. 22 and 9.3 give 31.3.
            get { return FederalMarginalTaxBracket + StateMarginalTaxBracket; }
        }
        #endregion

        public BasePartnerReportComposite(Partner p, CaseReportComposite caseData) : base(p, caseData)
        {
        }
    }
}

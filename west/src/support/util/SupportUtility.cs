/*
 * Static helpers that turn a support case's partner and child data into guideline figures: child
 * ordering, hardship values from other relationships, guideline gross income and deductions, and a
 * guideline tax liability prorated from a previously computed MasterTaxPackage. For joint returns
 * the prorated share comes from ComputeTaxableIncomeRatio, which finds the other spouse through
 * GetFedTaxRelationship or GetStateTaxRelationship and compares the two partners' taxable
 * non-support income. CalculateOptimizedSupport chooses between two support calculators according
 * to the case's family support tactic. No method keeps state between calls.
 */
using System;
using west.familysupport;
using west.tax;
using west.tax.state;
using west.support.state;
using west.tax.us;

namespace west.support.util
{
    public class SupportUtility
    {
        /// <summary>
        /// Sorts children by ascending date of birth.
        /// </summary>
        public static int CompareChildrenByDob(Child a, Child b)
        {
            if (a == null)
            {
                if (b == null)
                {
                    return 0;
                }
                return -1;
            }

            if (b == null)
            {
                return 1;
            }
            return a.DateOfBirth.CompareTo(b.DateOfBirth);
        }

        /// <summary>
        /// Relationships are compared with the primary one by reference, and every child in the
        /// others must have an entry in suppCase.ChildSettings or the dictionary lookup throws.
        /// Returns 0 when p has no other relationships.
        /// </summary>
        public static double CalculateHardshipValue(Partner p, SupportCase suppCase)
        {
            double HVReturn = 0;
            // Add up HV for any Hardshiped kids for any of this Partner's Relationships,
            // skipping the primary relationship.
            foreach (PersonalRelationship other in p.Relationships.Values)
            {
                if (other != suppCase.PrimaryRelationship)
                {
                    foreach (Child other_kid in other.Children.Values)
                    {
                        HVReturn += suppCase.ChildSettings[other_kid].HardshipValue;
                    }
                }
            }

            return HVReturn;
        }

        /// <summary>
        /// Example: gross income of 80000, spousal support received of 12000 and a new partner with
        /// 3000 in misc non-taxable income, when not filing MFJ in or MFS in, give 71000.
        /// </summary>
        public static decimal ComputeGuidelineGrossIncome(Partner p, IPartnerSettings pSettings)
        {
            decimal gni = p.GrossIncome - p.SpousalSupportInDue;

            if (p.NewRelationship != null )
            {
                if (!pSettings.IsMfjIn && !pSettings.IsMfsIn)
                {
                    gni += p.NewRelationship.GetMyPartner(p).MiscNonTaxableIncome;
                }
            }
           
            return gni;
        }

        /// <summary>
        /// Both ratios start at 1, so a partner who does not file jointly bears the whole package's
        /// income tax. The federal and state parts are each skipped when the package or its
        /// sub-package is null, and ProratedTotal then holds only what the other part added.
        /// </summary>
        public static TaxLiability ComputeGuidelineTaxLiability(Partner p, IPartnerSettings pSettings, MasterTaxPackage masterPackage)
        {
            TaxLiability retTaxLiability = new TaxLiability();

            decimal runningProratedSubtotal = 0;

            retTaxLiability.TaxableIncomeRatio = 1m;
            retTaxLiability.StateTaxableIncomeRatio = 1m;

            if (pSettings.IncludesAnyFedTaxes && masterPackage != null && masterPackage.UsTaxPackage != null)
            {
                if (pSettings.FilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    retTaxLiability.TaxableIncomeRatio = ComputeTaxableIncomeRatio(p, pSettings);
                }

                UsTaxPackage masterUsTaxPackage = (masterPackage.UsTaxPackage as UsTaxPackage);

                if (pSettings.IncludeFederalTaxes)
                {
                    // Example: IncomeTaxDue of 20000 and a ratio of 0.75 prorate 15000 to this
                    // partner.
                    runningProratedSubtotal += (retTaxLiability.ProratedFedIncomeTax = masterUsTaxPackage.IncomeTaxDue * retTaxLiability.TaxableIncomeRatio);
                }


                // Payroll taxes are taken whenever any federal tax is included, even when federal
                // income tax is off; under MFJ in, partner 2 of the support relationship reads the
                // spouse figures from the joint package.
                retTaxLiability.PayrollTaxes = (pSettings.IsMfjIn && p.Id == p.SupportRelationship.Partner2.Id) ? masterUsTaxPackage.SpousePayrollSeTaxes : masterUsTaxPackage.PayrollSeTaxes;

                runningProratedSubtotal += retTaxLiability.Fica;
            }

            if (pSettings.IncludesAnyStateTaxes && masterPackage != null && masterPackage.StateTaxPackage != null)
            {
                if (pSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint)
                {
                    retTaxLiability.StateTaxableIncomeRatio = ComputeStateTaxableIncomeRatio(p, pSettings);
                }

                StateTaxPackage masterStateTaxPackage = (masterPackage.StateTaxPackage as StateTaxPackage);

                if (pSettings.IncludeStateTaxes)
                {
                    runningProratedSubtotal += (retTaxLiability.ProratedStateIncomeTax = masterStateTaxPackage.IncomeTaxDue * retTaxLiability.StateTaxableIncomeRatio);

                    // State wage taxes and CASDI follow the same spouse rule, keyed on state MFJ
                    // in.
                    if ( pSettings.IsStateMfjIn && p == p.SupportRelationship.Partner2 )
                    {
                        runningProratedSubtotal += masterStateTaxPackage.SpouseWageTaxes;
                        retTaxLiability.Casdi = masterStateTaxPackage.SpouseCasdiOwed;
                    }
                    else
                    {
                        runningProratedSubtotal += masterStateTaxPackage.PrimaryWageTaxes;
                        retTaxLiability.Casdi = masterStateTaxPackage.CasdiOwed;
                    }
                }
            }

            retTaxLiability.ProratedTotal = runningProratedSubtotal;

            return retTaxLiability;
        }

        public static decimal ComputeTaxableIncomeRatio(Partner p, IPartnerSettings pSettings)
        {
            // The other spouse comes from the federal tax relationship, which is non-null only for
            // MFJ filers.
            return ComputeTaxableIncomeRatio(p, GetFedTaxRelationship(p, pSettings).GetMyPartner(p), pSettings);
        }

        public static decimal ComputeStateTaxableIncomeRatio(Partner p, IPartnerSettings pSettings)
        {
            // A missing state tax relationship yields a null other partner, whose income then
            // counts as 0.
            return ComputeTaxableIncomeRatio(p, GetStateTaxRelationship(p, pSettings)?.GetMyPartner(p), pSettings);
        }

        /// <summary>
        /// Returns 1 unless the federal or the effective state status is MFJ. Example: 60000
        /// against a spouse's 40000 gives 0.6; a total of 0 or less, or this partner's own income
        /// at 0 or less, gives 0.
        /// </summary>
        public static decimal ComputeTaxableIncomeRatio(Partner p, Partner otherp, IPartnerSettings pSettings)
        {

            decimal retTaxableIncomeRatio = 1m;

            if (pSettings.FilingStatus == FilingStatus.MarriedFilingJoint || pSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint )
            {
                // Spousal support received counts as taxable income except for partners filing MFJ
                // within the support relationship (MfjType.In).
                bool includeSsInInMfj = (pSettings.MfjType != MfjType.In);

                decimal thisPartnerInTaxableIncome = ComputeGrossTaxableNonSupportIncome(p, includeSsInInMfj);
                decimal otherPartnerInTaxableIncome = ComputeGrossTaxableNonSupportIncome(otherp, includeSsInInMfj);

                decimal totalTaxableIncome = thisPartnerInTaxableIncome + otherPartnerInTaxableIncome;

                if (totalTaxableIncome > 0)
                {
                    retTaxableIncomeRatio = (thisPartnerInTaxableIncome > 0) ? thisPartnerInTaxableIncome / totalTaxableIncome : 0;
                }
                else
                {
                    retTaxableIncomeRatio = 0;
                }
            }

            return retTaxableIncomeRatio;
        }

        /// <summary>
        /// A null partner contributes 0, which lets ratio callers pass a missing spouse. Losses and
        /// voluntary retirement are subtracted, so the total can be negative.
        /// </summary>
        public static decimal ComputeGrossTaxableNonSupportIncome(Partner p, bool includeSsIn)
        {
            if (p == null)
            {
                return 0;
            }

            decimal gti = p.Wages +
                p.SelfEmployedIncome +
                p.OtherTaxableIncome +
                p.TotalShortTermCapitalGain +
                p.OtherGains +
                p.OrdinaryDividends +
                p.TotalLongTermCapitalGain +
                p.NonqualifiedDividends +
                p.TaxableInterest +
                p.SocialSecurityBenefits +
                p.UnemploymentCompensation +
                p.RentalIncome +
                p.RoyaltiesEtcIncome -
                p.OperatingLosses -
                p.VoluntaryRetirement;

            if (includeSsIn)
            {
                gti += p.SpousalSupportInDue;
            }
            
            return gti;
        }

        public static decimal ComputeGuidelineDeductions(SupportCase suppCase, Partner p)
        {
            return ComputeGuidelineDeductions(p, suppCase.ChildSettings, suppCase.ChildCareMethod);
        }

        /// <summary>
        /// Sums guideline deductions less disallowed business deductions. Child add-on expenses are
        /// added only under the CP deduction method with kidSettings supplied, for
        /// support-relationship children whose custodian id matches p; each such child must be
        /// present in kidSettings.
        /// </summary>
        public static decimal ComputeGuidelineDeductions(Partner p, System.Collections.Generic.Dictionary<Child, IChildSettings> kidSettings, ChildCareMethod ccMethod)
        {
            decimal gni_ded =  p.SelfEmployedHealthInsuranceDeduction +
                p.HealthInsurancePreTaxWageDed +
                p.HealthInsuranceWageDed +
                p.RequiredUnionDues +
                p.MandatoryRetirementContributions +
                p.OtherGdlDeductions +
                p.JobRelatedExpenses +
                p.MaritalSupportOutPaid + 
                p.PartnerSupportPaidOther + 
                p.ChildSupportOutPaid + 
                p.ExtraordinaryHealthExpenses + 
                p.UninsuredCatastrophicLosses + 
                p.NonQualMandatoryRetirementContributions + 
                p.RDPSupportOutPaid +
                p.NondeductibleSpousalSupportPaid -
                p.DisallowedBusinessDeduction;

            // only add in childcare/childadden expenses if we are doing CP multiplier and CP has kids
            if (kidSettings != null && ccMethod == ChildCareMethod.CpDeduction )
            {
                foreach (Child c in p.SupportRelationship.Children.Values)
                {
                    if (kidSettings[c].Custodian.Id == p.Id)
                    {
                        gni_ded += c.GetAddonExpensesPaid(p);
                    }
                }
            }

            return gni_ded;
        }

        public static PersonalRelationship GetFedTaxRelationship(Partner p, IPartnerSettings settings)
        {
            PersonalRelationship myFedTaxKid = null;

            // Returns null unless the federal status is MFJ.
            if ( settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                // Partners filing MFJ within the support relationship are taxed within the support
                // relationship. All other MFJ filers are taxed with the new relationship.
                return (settings.MfjType == MfjType.In ? p.SupportRelationship : p.NewRelationship);
            }

            return myFedTaxKid;
        }

        public static PersonalRelationship GetStateTaxRelationship(Partner p, IPartnerSettings settings)
        {
            PersonalRelationship myStateTaxKid = null;

            // Mirrors GetFedTaxRelationship, using the effective state filing status instead.
            if (settings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint)
            {
                return (settings.MfjType == MfjType.In ? p.SupportRelationship : p.NewRelationship);
            }

            return myStateTaxKid;
        }

        public static IGdlSupportResults CalculateOptimizedSupport(SupportCase suppCase, GdlSupportCalculatorBase gdlCalculator, IGdlSupportResults gdlResults)
        {
           // Runs the full overload with no tracer.
           return CalculateOptimizedSupport(suppCase, gdlCalculator, gdlResults, null);
        }

        public static IGdlSupportResults CalculateOptimizedSupport(SupportCase suppCase, GdlSupportCalculatorBase gdlCalculator, IGdlSupportResults gdlResults, FsTracer tracer)
        {

            // Works on the case returned by Clone(true), not the one passed in.
            SupportCase sc = (SupportCase)suppCase.Clone(true);

            // Tactic T9 goes to OptimizingGuidelineCalculator, which receives neither gdlResults
            // nor the tracer; any other tactic runs FamilySupportCalculator with both.
            if (sc.FamilySupportSettings.Tactic == FamilySupportCalculator.Tactic.T9)
            {
                return new OptimizingGuidelineCalculator(gdlCalculator).CalculateSupportResults(sc);
            }
            else
            {
                return new FamilySupportCalculator(sc) { Tracer = tracer }.Calculate(sc, gdlResults);
            }
        }
    }
}

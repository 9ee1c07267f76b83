/*
 * Presents family support optimization results to reports by reading the owning
 * CaseReportComposite's OptResults as FamilySupportResults. Partner-facing members use the
 * optimized case (BestCase), and each partner composite is a new FsPartnerReportComposite tied to
 * the case composite. Amounts are passed through display before they are returned, while
 * percentages, payor Partners and tables come back unchanged. The TargetPeriod and Year setters
 * ignore their value, so both always follow the case composite and the results.
 */
using System.Collections.Generic;
using west.support;
using west.familysupport;

namespace west.util
{
    public class FsResultsReportComposite : CompositeBase, IOptResultsReportComposite
    {
        /// <summary>
        /// Owning case composite; results and children are read through it, so a value assigned via
        /// CaseData redirects all of them.
        /// </summary>
        private CaseReportComposite mCaseData;

        public FsResultsReportComposite(CaseReportComposite caseData) {
            mCaseData = caseData;
        }

        #region TargetPeriod

        public override TimePeriod TargetPeriod {
            get {
                return mCaseData.TargetPeriod;
            }
            // Discards the value: the target period always comes from the case composite.
            set {
                
            }
        }

        #endregion


        public FamilySupportResults Results
        {
            // Hard cast, evaluated on each access: throws InvalidCastException if OptResults is
            // another results type. CaseReportComposite builds this class only for tactics other
            // than T9, so in those cases the model's optimized results must be
            // FamilySupportResults.
            get { return (FamilySupportResults)mCaseData.OptResults;  }
        }

        public CaseReportComposite CaseData
        {
            get { return mCaseData; }
            set { this.mCaseData = value; }
        }

        public SupportCase Case
        {
            // The optimized case, so P1Composite, P2Composite and PartnerCompositeList describe
            // partners of OptimizedSupportCase rather than those of the case composite's own
            // SupportCase.
            get { return BestCase; }
        }

        /// <summary>
        /// Returns null for a null partner and otherwise a new composite on every call, built with
        /// the owning case composite.
        /// </summary>
        public FsPartnerReportComposite GetComposite(Partner p)
        {
            if (p == null) return null;
            return new FsPartnerReportComposite(p, mCaseData);
        }

        public BasePartnerReportComposite P1Composite {
            get { return GetComposite(Case.PrimaryRelationship.Partner1); }
        }
        public BasePartnerReportComposite P2Composite {
            get { return GetComposite(Case.PrimaryRelationship.Partner2); }
        }
        /// <summary>
        /// Always two entries, P1 then P2; an entry is null when that partner is null.
        /// </summary>
        public BasePartnerReportComposite[] PartnerCompositeList {
            get { return new BasePartnerReportComposite[] { P1Composite, P2Composite }; }

        }

        public ChildReportComposite[] ChildrenCompositeList
        {
            // Uses the optimized child composites, matching the optimized case used for partners.
            get { return mCaseData.OptChildrenCompositeList; }
        }

        public SupportCase BaseCase
        {
            get { return Results.BaseCase; }
        }

        public SupportCase BestCase
        {
            get { return Results.OptimizedSupportCase; }
        }

        public int Year
        {
            get { return Results.Year; }
            // Setter ignored; the year always comes from the results.
            set {} // ignore
        }

        public SupportCase OptimizedSupportCase
        {
            get { return Results.OptimizedSupportCase; }
        }

        public ExemptionReleases OptimalExemptionReleases
        {
            get { return Results.OptimalExemptionReleases; }
        }

        public FamilySupportFinances Finances
        {
            get { return Results.Finances; }
        }
        
        public decimal GetNsi(Partner p, IPartnerSettings pSettings)
        {
            return display(Results.GetNsi(p, pSettings));
        }

        public decimal GetNsi(Partner p)
        {
            return display(Results.GetNsi(p));
        }

        public decimal GetPercentOfCombinedSpendable(Partner p, IPartnerSettings pSettings, IPartnerSettings p2Settings)
        {
            // Percentages are returned without display, unlike the NSI and cost figures.
            return Results.GetPercentOfCombinedSpendable(p, pSettings, p2Settings);
        }

        public decimal GetPercentOfCombinedSpendable(Partner p)
        {
            return Results.GetPercentOfCombinedSpendable(p);
        }



        /// <summary>
        /// Percentage of guideline combined savings saved
        /// </summary>
        public decimal GetPercentSavedNsiOverGuideline(Partner p)
        {
            return Results.GetPercentSavedNsiOverGuideline(p);
        }

        /// <summary>
        /// Percentage of guideline combined savings saved
        /// </summary>
        public decimal PercentCombinedSavedNsiOverGuideline
        {
            get {
                // Uses raw values, not displayed ones: 300 of savings on a combined NSI of 6000
                // gives 300 / 6000 * 100 = 5. A zero combined NSI gives 0 instead of a division
                // error. This divides by Results.CombinedNsi, whereas OptGdlResultsComposite
                // divides by the guideline combined NSI.
                if (Results.CombinedNsi != 0)
                {
                    return Results.CombinedNsiSavings / Results.CombinedNsi * 100;
                }
                else
                {
                    return 0;
                }
            }

        }

        public decimal CombinedNSI
        {
            // Returns the same value as CombinedNsi below.
            get { return display(Results.CombinedNsi); }
        }

        public decimal GetPaymentCost(Partner p)
        {
            return display(Results.GetPaymentCost(p));
        }

        public decimal GetNetSupportOwed(Partner p)
        {
            return display(Results.GetNetSupportOwed(p));
        }

        public decimal CombinedNsi
        {
            get { return display(Results.CombinedNsi); }
        }

        //The highest net earner
        public Partner HiNetEarner
        {
            get { return Results.HiNetEarner ;}
        }

        //The lowest net earner
        public Partner LoNetEarner
        {
            get { return Results.LoNetEarner;  }
        }

        /// <summary>
        /// Effecitvely highest net earner
        /// </summary>
        /// <remarks>If there is a deductible payee but no longer a Deductible payor, then the payee acts as the support payor
        /// and is effectively the Hi Net Earner.</remarks>
        public Partner EffectiveHiNetEarner
        {
            get { return Results.EffectiveHiNetEarner; }
        }

        /// <summary>
        /// Effectively the lowest net earner
        /// </summary>
        /// <remarks>If there is a Deductible payee but no longer a Deductible payor, then the payor acts as support payor
        /// and is effectively the LO Net Earner.</remarks>
        public Partner EffectiveLoNetEarner
        {
            get { return Results.EffectiveLoNetEarner; }
        }

        public Partner BaseHiEarner
        {
            get { return Results.BaseHiEarner; }
        }

        public Partner BaseLoEarner
        {
            get { return Results.BaseLoEarner;  }
        }

        /// <summary>
        /// The two-parameter support table. These records represent base results that were evaluated while searching for the optimal solution,
        /// They were stored on the basis of the support it tests. 
        /// </summary>
        public List<FsTaxRecord> FsTaxTable
        {
            get { return Results.FsTaxTable; }
        }

        public int OptimalFsTaxIndex
        {
            get { return Results.OptimalFsTaxIndex; ; }
        }

        /// <summary>
        /// This record is the "optimal" support results as a set. The support results can be used normally in decimal form. 
        /// </summary>
        public FsTaxRecord OptimalFs
        {
            get { return Results.OptimalFs; }
        }


        #region New APIs

        public PartnerSupportResults DeductiblePayorResults
        {
            get { return Results.DeductiblePayorResults; }
        }
        public PartnerSupportResults DeductiblePayeeResults
        {
            get { return Results.DeductiblePayeeResults; }
        }

        public PartnerSupportResults NondeductiblePayorResults
        {
            get { return Results.NondeductiblePayorResults; }
        }
        public PartnerSupportResults NondeductiblePayeeResults
        {
            get { return Results.NondeductiblePayeeResults; }
        }

        public decimal NetDeductibleSupport
        {
            get { return display(Results.NetDeductibleSupport); }
        }

        public decimal NetNondeductibleSupport
        {
            get { return display(Results.NetNondeductibleSupport); }
        }
        public decimal NetTotalSupport {
            get { return display(Results.NetTotalSupport); }
        }
        public BasePartnerReportComposite TotalSupportPayorData {
            // Null when the results name no total support payor, since GetComposite returns null
            // for a null partner.
            get { return GetComposite(this.TotalSupportPayor); }
        }
        public Partner TotalSupportPayor {
            get { return Results.TotalSupportPayor; }
        }

        public decimal RelativeNetDeductibleSupport
        {
            get { return display(Results.RelativeNetDeductibleSupport); }
        }

        public decimal RelativeNetNondeductibleSupport
        {
            get { return display(Results.RelativeNetNondeductibleSupport); }
        }
        #endregion

        #region Combined p1/p2 computations

        public decimal CombinedNsiSavings
        {
            get { return display(Results.CombinedNsiSavings); }
        }

        public Dictionary<Partner, decimal> PartnerNsiSavings
        {
            get {
                // Copies the results' dictionary into a new one with each value passed through
                // display, so edits to the returned dictionary do not reach the results; an empty
                // source gives an empty dictionary, and the keys are the same Partner objects.
                Dictionary<Partner, decimal> dict = Results.PartnerNsiSavings;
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
            get {
                // Same copy-and-display pattern as PartnerNsiSavings.
                Dictionary<Partner, decimal> dict = Results.PartnerDependentExemptionValue;
                Dictionary<Partner, decimal> outDict = new Dictionary<Partner, decimal>();
                foreach (Partner k in dict.Keys)
                {
                    outDict[k] = display(dict[k]);
                }
                return outDict;
            }
        }

        #endregion


        public Partner SsPayor {
            get { return Results.SsPayor; }
        }

        public Partner SsPayee {
            get { return Results.SsPayee; }
        }


        public BasePartnerReportComposite DeductiblePayorData
        {
            get { return GetComposite(this.DeductiblePayor); }
        }

        /// <summary>
        /// Deductible roles map to the spousal support roles and nondeductible roles to the child
        /// support roles, and DeductiblePayorData and NondeductiblePayorData follow that mapping.
        /// </summary>
        public Partner DeductiblePayor {
            get { return SsPayor; }
        }

        public Partner DeductiblePayee {
            get { return SsPayee; }
        }

        public Partner CsPayor {
            get { return Results.CsPayor; }
        }
        public Partner CsPayee {
            get { return Results.CsPayee; }
        }

        public BasePartnerReportComposite NondeductiblePayorData
        {
            get { return GetComposite(this.NondeductiblePayor);  }
        }

        public Partner NondeductiblePayor {
            get { return CsPayor; }
        }

        public Partner NondeductiblePayee {
            get { return CsPayee;  }
        }

        /* From IChildSupportResults */
        public Dictionary<string, PartnerSupportResults> PartnerResults
        {
            // No copy is made here, unlike PartnerNsiSavings, so callers get whatever dictionary
            // the results return.
            get { return Results.PartnerResults; }
        }
    }
}

/*
 * Adapts the guideline results held by a CaseReportComposite to the IResultsReportComposite shape
 * used by reports. Read members delegate to the virtual Results property and pass amounts through
 * display, so a subclass that overrides Results, Case, the partner composites and the child list,
 * as OptGdlResultsComposite does, reuses every other member unchanged. AddMessage,
 * ClearChildSupport, SetChildSupportPayment, ClearSpousalSupport and the property setters return
 * without doing anything, so this adapter never alters the results. Payor composites are built on
 * demand and are null when the payor is null.
 */
using System.Collections.Generic;
using west.support;
using west.support.state;
using west.tax;

namespace west.util
{
    public class GdlResultsReportComposite  : CompositeBase, IResultsReportComposite
    {
        /// <summary>
        /// Protected so the optimized subclass can read OptResults from the same case composite.
        /// </summary>
        protected CaseReportComposite mCaseData;

        public GdlResultsReportComposite(CaseReportComposite caseData)
        {
            mCaseData = caseData;
        }

        #region TargetPeriod

        public override TimePeriod TargetPeriod {
            get {
                return mCaseData.TargetPeriod;
            }
            // Value discarded; TargetPeriod always follows the case composite.
            set {
                
            }
        }

        #endregion

        #region Lir thresholding
        /// <summary>
        /// Low income adjustment threshold
        /// </summary>
        public decimal LirThreshold {
            get { 
               // Unlike the other amounts, the thresholds go to display together with the case
               // composite's TargetPeriod.
               return display(Results.LirThreshold, CaseData.TargetPeriod);
            }
        }

        /// <summary>
        /// Statutory low income adjustment threshold.
        /// </summary>
        public decimal StatutoryLirThreshold {
            get { 
              return display(Results.StatutoryLirThreshold, CaseData.TargetPeriod); 
            }
        }
        #endregion /* Lir thresholding */

        /// <summary>
        /// Virtual, and the members of this class read through it, so an override changes the
        /// source of all figures, thresholds and finances at once.
        /// </summary>
        public virtual IGdlSupportResults Results {
            get { return mCaseData.GdlResults; }
        }

        public CaseReportComposite CaseData {
            get { return mCaseData; }
            set { this.mCaseData = value; }
        }

        public virtual SupportCase Case
        {
            get { return mCaseData.SupportCase; }
        }

        /// <summary>
        /// Non-virtual; returns null for a null partner and otherwise a new composite per call.
        /// Base members such as PresumedPayorData call this method even in subclasses that declare
        /// their own GetComposite.
        /// </summary>
        public GdlPartnerReportComposite GetComposite(Partner p) {
            if (p == null) return null;
            return new GdlPartnerReportComposite(p, mCaseData);
        }
        public virtual BasePartnerReportComposite P1Composite {
            get { return GetComposite(Case.PrimaryRelationship.Partner1); }
        }
        public virtual BasePartnerReportComposite P2Composite {
            get { return GetComposite(Case.PrimaryRelationship.Partner2); }
        }
        public BasePartnerReportComposite[] PartnerCompositeList {
            // Two entries in P1, P2 order, either of which is null when that partner is null; it
            // goes through the virtual P1Composite and P2Composite, so a subclass's partner
            // composites appear here.
            get { return new BasePartnerReportComposite[] { P1Composite, P2Composite }; }

        }

        public virtual ChildReportComposite[] ChildrenCompositeList {
            get { return mCaseData.ChildrenCompositeList; }
        }

        public decimal CombinedNSI {
            // Uses the case composite's own partner settings; GetCombinedNsi lets callers supply
            // other settings.
            get { return display( Results.GetCombinedNsi(mCaseData.P1Settings, mCaseData.P2Settings)); }
        }

        public IGdlSupportFinances Finances {
            get { return Results.Finances; }
        }

        public IGdlSupportFinances PresupportFinances {
            get { return Results.PresupportFinances; }
        }

        public IGdlSupportFinances UnadjustedFinances {
            get { return Results.UnadjustedFinances; }
        }

        public IGdlSupportFinances AdjustedFinances {
            get { return Results.AdjustedFinances; }
        }

        public IGdlSupportFinances GuidelineFinances {
            get { return Results.GuidelineFinances; }
        }

        public decimal NetChildSupport
        {
            get { return display(Results.NetChildSupport); }
        }
        public decimal NetSpousalSupport {
            get { return display(Results.NetSpousalSupport); }
        }

        public decimal NetAddonSupport {
            get { return display(Results.NetAddonSupport); }
        }

        public decimal NetPresumedChildSupport {
            get { return display( Results.NetPresumedChildSupport); }
        }

        public Partner PresumedCsPayor {
            get { return Results.PresumedCsPayor; }
        }


        public decimal NetTotalSupport {
            get { return display( Results.NetTotalSupport); }
        }

        public Partner TotalSupportPayor {
            get { return Results.TotalSupportPayor; }
        }


        public decimal GetRelativePresumedChildSupportForChild(Child k)
        {
            return display( Results.GetRelativePresumedChildSupportForChild(k) );
        }
        public Partner GetPresumedChildSupportPayorForChild(Child k)
        {
            return Results.GetPresumedChildSupportPayorForChild(k) ;
        }

        public decimal RelativeNetChildSupport
        {
            get { return display(Results.RelativeNetChildSupport); }
        }
        public decimal RelativeNetSpousalSupport
        {
            get { return display(Results.RelativeNetSpousalSupport); }
        }
        public decimal RelativeNetAddonSupport {
            get { return display(Results.RelativeNetAddonSupport); }
        }
        public decimal RelativeNetPresumedChildSupport {
            get { return display(Results.RelativeNetPresumedChildSupport); }
        }
        public decimal RelativeNetTotalSupport {
            get { return display(Results.RelativeNetTotalSupport); }
        }

        public decimal GetRelativeAddonSupportForChild(Child k) {
            return display( Results.GetRelativeAddonSupportForChild(k) );
        }

        public decimal GetNetAddonForChild(Child k)
        {
            return display(Results.GetNetAddonForChild(k));
        }
        public Partner GetAddonPayorForChild(Child k)
        {
            return Results.GetAddonPayorForChild(k);
        }

        public decimal GetCombinedNsi(IPartnerSettings p1Settings, IPartnerSettings p2Settings)  {
            return display( Results.GetCombinedNsi(p1Settings, p2Settings));
        }

        public bool SsIsAdjusted
        {
            get { return Results.SsIsAdjusted; }
        }

        public decimal[] ChildSupportLowIncomeRange {
           // Builds a new two-element array from positions 0 and 1 of the results' range, each
           // passed through display, so the results' range must hold at least two entries.
           get { return new decimal[] {display( Results.ChildSupportLowIncomeRange[0]), display(Results.ChildSupportLowIncomeRange[1]) }; }
        }

        public ChildSupportLirAdjustment EffectiveCsLowIncomeRange
        {
            get { return Results.EffectiveCsLowIncomeRange; }
        }

        public bool QualifiesForLirAdjustment {
           get { return Results.QualifiesForLirAdjustment; }
        }

        /// <summary>
        /// Returns the snapshot results unwrapped, so their amounts do not pass through display.
        /// </summary>
        public IGdlSupportResults GetSnapshot(GlCalcStage stage)
        {
            return Results.GetSnapshot(stage);
        }

        public int Year
        {
            get { return Results.Year; }
            // Setter ignored; Year always comes from the results.
            set {/* ignore */}
        }

        public decimal GetPaymentCost(Partner p)
        {
            return display(Results.GetPaymentCost(p));
        }


        public decimal GetNsi(Partner p, IPartnerSettings pSettings)
        {
            return display(Results.GetNsi(p, pSettings));
        }

        public decimal GetPercentOfCombinedSpendable(Partner p, IPartnerSettings pSettings, IPartnerSettings p2Settings)
        {
            // Percentage returned without display.
            return Results.GetPercentOfCombinedSpendable(p, pSettings, p2Settings);
        }

        public void AddMessage(MsgContext ctx, MsgSeverity svr, string msg)
        {
             // Does nothing, like ClearChildSupport, SetChildSupportPayment and
             // ClearSpousalSupport: calls leave the results untouched.
             return;
        }

        public void ClearChildSupport()
        {
            return;
        }

        public Partner CsPayor
        {
            get { return Results.CsPayor; }
            // Assignments are discarded; the same holds for ChildSupportStatus, SsPayor,
            // DeductiblePayor and NondeductiblePayor.
            set {}
        }

        public Partner CsPayee
        {
            get { return Results.CsPayee; }
        }

        public PartnerSupportResults CsPayorResults
        {
            get { return Results.CsPayorResults; }
        }

        public PartnerSupportResults CsPayeeResults{
            get { return Results.CsPayeeResults; }
        }

        public Partner AddonPayor {
            get { return Results.AddonPayor; }
        }

        public Partner AddonPayee {
            get { return Results.AddonPayee; }
        }

        public CsStatus ChildSupportStatus {
            get { return Results.ChildSupportStatus; }
            set {}
        }

        public bool CsIsValid {
            get { return Results.CsIsValid; }
        }

        public void SetChildSupportPayment(Partner payor, decimal amount) {
            return;
        }

        /* From IChildSupportResult */
        public Dictionary<string, PartnerSupportResults> PartnerResults
        {
            // Casts Results to IChildSupportResult, so an InvalidCastException follows if the
            // results object does not implement it.
            get { return ((IChildSupportResult)Results).PartnerResults; }
        }

        public void ClearSpousalSupport()
        {
            return;
        }

        public SsCalcStatus SpousalSupportCalcStatus
        {
            get { return Results.SpousalSupportCalcStatus; }
        }

        public bool SsIsValid
        {
            get { return Results.SsIsValid; }
        }

        public Partner SsPayor
        {
            get { return Results.SsPayor; }
            set {}
        }

        public Partner SsPayee
        {
            get { return Results.SsPayee; }
        }

        public Partner DeductiblePayor {
            get { return Results.DeductiblePayor; }
            set {}
        }

        public Partner DeductiblePayee {
            get { return Results.DeductiblePayee; }
        }

        public Partner NondeductiblePayor {
            get { return Results.NondeductiblePayor; }
            set {}
        }

        public Partner NondeductiblePayee {
            get { return Results.NondeductiblePayee; }
        }

        public BasePartnerReportComposite PresumedPayorData
        {
            // Null when the results have no presumed payor; the other payor composite properties
            // below behave the same way.
            get { return GetComposite(PresumedCsPayor); }
        }

        public BasePartnerReportComposite BasicCsPayorData {
            get { return GetComposite(this.CsPayor); }
        }

        public BasePartnerReportComposite AddonsPayorData
        {
            get { return GetComposite(this.AddonPayor); }
        }

        public BasePartnerReportComposite SsPayorData {
            get { return GetComposite(this.SsPayor); }
        }
        public BasePartnerReportComposite SsPayeeData {
            get { return GetComposite(this.SsPayee); }
        }
        public BasePartnerReportComposite TotalSupportPayorData {
            get { return GetComposite(this.TotalSupportPayor); }
        }
    }

}

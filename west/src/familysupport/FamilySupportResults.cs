/*
 * Holds one year's family support outcome for a case's primary relationship. It records a
 * deductible and a nondeductible support payment between the two partners, keeps per-partner
 * results keyed by partner Id, and derives net income, spendable income and net totals from them.
 * Status, messages, add-ons, snapshots and presupport finances are passed through to the guideline
 * results given to the constructor. Assigning BaseCase builds the relationship, finances and
 * per-partner entries that the setters and income methods index into, so it must come before any
 * of them. The income calculations briefly install this object as the relationship's spousal
 * support order and then put the previous order back.
 */
using System;
using System.Collections.Generic;

using west.support;
using west.support.util;
using west.support.state;

namespace west.familysupport {
  public class FamilySupportResults : IGdlSupportResults, ISpousalSupportOrder {
    public int Year {
      get { return mYear; }
      set { mYear = value; }
    }

    public SupportCase BaseCase {
      get { return mBaseCase; }
      // Rebuilds the relationship, finances and per-partner entries from the new case. The
      // dictionary is not cleared, so entries for Ids outside the new relationship stay in it.
      set {
        mBaseCase = value;
        mRelationship = mBaseCase.PrimaryRelationship;
        mFinances = new FamilySupportFinances(mRelationship);

        foreach (Partner p in mRelationship.Partners) {
          mPartnerResults[p.Id] = new PartnerSupportResults(p, mRelationship);
        }
      }
    }

    public SupportCase OptimizedSupportCase {
      get { return mOptimizedCase; }
      set { mOptimizedCase = value; }
    }

    /// <summary>
    /// Counts each partner's custodial support children whose 8332 release is Yes and assigns the
    /// difference to the partner with more. For example, counts of 3 and 1 give Partners[0] two
    /// releases. Equal counts return releases with no partner set. This needs OptimizedSupportCase
    /// to be assigned.
    /// </summary>
    public ExemptionReleases OptimalExemptionReleases {
      get {
        ExemptionReleases releases = new ExemptionReleases();

        int[] releaseCounts = new int[2];

        // Reads only Partners[0] and Partners[1], so the optimized relationship needs at least two
        // partners.
        for (int i = 0; i <= 1; i++) {
          foreach (Child k in mOptimizedCase.GetCustodialSupportChildren(mOptimizedCase.PrimaryRelationship.Partners[i])) {
            if (mOptimizedCase.ChildSettings[k].User8332Release == ThreeWayOption.Yes) {
              releaseCounts[i]++;
            }
          }
        }

        int releaseDiff = releaseCounts[0] - releaseCounts[1];

        if (releaseDiff > 0) {
          releases.Partner  = mOptimizedCase.PrimaryRelationship.Partners[0];
          releases.Releases = releaseDiff;
        } else if (releaseDiff < 0) {
          releases.Partner  = mOptimizedCase.PrimaryRelationship.Partners[1];
          releases.Releases = -releaseDiff;
        }

        return releases;
      }
    }

    public FamilySupportFinances Finances {
      get { return mFinances; }
      set { mFinances = value; }
    }

    // Specific to the Integration
    public void SetDeductibleSupportPayment(string payorId, decimal amount) {
      // The Id is looked up in the base case's primary relationship, which is the relationship
      // BaseCase stored in mRelationship.
      SetDeductibleSupportPayment(mBaseCase.PrimaryRelationship.GetPartner(payorId), amount);
    }

    // Specific to the Integration
    public void SetDeductibleSupportPayment(Partner payor, decimal amount) {
      // Resets SSOwed for every partner and clears the payor before recording anything. A null
      // payor or a zero amount therefore leaves no deductible payor.
      foreach (PartnerSupportResults r in mPartnerResults.Values) {
        r.SSOwed = 0.0M;
      }

      mDeductiblePayor = null;

      if (payor != null) {
        // The sign picks the direction. A positive amount is paid by payor. A negative amount is
        // paid by the other partner as a positive figure: payor A with -500 makes B the payor
        // owing 500.
        if (amount > 0.0M) {
          mPartnerResults[payor.Id].DeductibleSupportOwed = amount;
          mDeductiblePayor = payor;
        } else if (amount < 0.0M) {
          mDeductiblePayor = mRelationship.GetMyPartner(payor);
          mPartnerResults[mDeductiblePayor.Id].DeductibleSupportOwed = -amount;
        }
      }
    }

    public void SetDeductibleSupportPayment(FsPayment pmt) {
      SetDeductibleSupportPayment(pmt.Partner, pmt.Payment);
    }

    /// <summary>
    /// Relative to the base high earner: +300 means the high earner pays 300, and -300 means the
    /// other partner pays 300.
    /// </summary>
    public void SetDeductibleSupportPayment(decimal relativePmt) {
      SetDeductibleSupportPayment(BaseHiEarner, relativePmt);
    }

    public void ClearDeductibleSupportPayment(Partner payor, decimal amount) {
      SetDeductibleSupportPayment(payor, 0.0M);
    }

    // Specific to the Integration
    public void SetNondeductibleSupportPayment(Partner payor, decimal amount) {
      // Mirrors the deductible setter, using CSOwed, NondeductibleSupportOwed and
      // mNondeductiblePayor.
      foreach (PartnerSupportResults r in mPartnerResults.Values) {
        r.CSOwed = 0.0M;
      }

      mNondeductiblePayor = null;

      if (payor != null) {
        if (amount > 0.0M) {
          mPartnerResults[payor.Id].NondeductibleSupportOwed = amount;
          mNondeductiblePayor = payor;
        } else if (amount < 0.0M) {
          mNondeductiblePayor = mRelationship.GetMyPartner(payor);
          mPartnerResults[mNondeductiblePayor.Id].NondeductibleSupportOwed = -amount;
        }
      }
    }

    public void SetNondeductibleSupportPayment(FsPayment pmt) {
      SetNondeductibleSupportPayment(pmt.Partner, pmt.Payment);
    }

    public void SetNondeductibleSupportPayment(decimal relativePmt) {
      SetNondeductibleSupportPayment(BaseHiEarner, relativePmt);
    }

    public void ClearNondeductibleSupportPayment() {
      SetNondeductibleSupportPayment(null, 0.0M);
    }

    // ISupportResults Members
    public decimal GetNsi(Partner p, IPartnerSettings pSettings) { return GetNsi(p); }
    /// <summary>
    /// Installs this object as the relationship's spousal support order so that income figures
    /// reached from here see this object's payments. The previous order is restored before
    /// returning.
    /// </summary>
    public decimal GetNsi(Partner p) {
      ISpousalSupportOrder ss = mRelationship.SpousalSupportOrder;
      mRelationship.SpousalSupportOrder = this;

      // For example, with GNI 6000, net support owed 1000 and imputed income 200, the NSI is 5200.
      // GetNetSupportOwed does its own install and restore, which puts this object back in place,
      // not the outer order.
      decimal nsi = GetGni(p) - GetNetSupportOwed(p) + p.ImputedIncomeForCs;

      mRelationship.SpousalSupportOrder = ss;

      return nsi;
    }

    public decimal GetPercentOfCombinedSpendable(Partner p, IPartnerSettings pSettings, IPartnerSettings p2Settings) {
      return GetPercentOfCombinedSpendable(p);
    }
    /// <summary>
    /// Each GetNsi call recomputes GetGni and rewrites that partner's used deductions. Rules: a
    /// nonpositive combined NSI or own NSI returns 0, and a nonpositive NSI for the other partner
    /// returns 1. Otherwise the result is the share: 3000 of a 4000 combined NSI gives 0.75.
    /// </summary>
    public decimal GetPercentOfCombinedSpendable(Partner p) {
      decimal combinedNsi = CombinedNsi;
      decimal pNsi        = GetNsi(p);

      if ((combinedNsi <= 0.0M) || (pNsi <= 0.0M)) {
        return 0.0M;
      }

      if (GetNsi(p.SupportPartner) <= 0.0M) {
        return 1.0M;
      }

      return pNsi / combinedNsi;
    }

    public decimal GetPercentSavedNsiOverGuideline(Partner p) {
      decimal combinedSavings = CombinedNsiSavings;

      // Savings under one unit count as none. Otherwise p must be a key in PartnerNsiSavings, or
      // the dictionary indexer throws KeyNotFoundException.
      if (combinedSavings < 1.0M) {
        return 0.0M;
      }

      return PartnerNsiSavings[p] / combinedSavings;
    }

    public decimal GetPaymentCost(Partner p) {
      // Support p owes, minus support p receives, plus how much p's prorated guideline tax changed
      // from the presupport figure. For example, owing 1200 with tax falling from 8500 to 8000
      // gives 700.
      return mPartnerResults[p.Id].TotalSupportOwed -
             mPartnerResults[p.SupportPartner.Id].TotalSupportOwed +
             SupportUtility.ComputeGuidelineTaxLiability(p, (PartnerSettings)mBaseCase.PartnerSettings[p], mFinances.PartnerFinances[p.Id].TaxPackage).ProratedTotal -
             mGdlResults.PresupportFinances.PartnerFinances[p.Id].TaxLiability.ProratedTotal;
    }

    // We need this to be dynamic, because the spousal support could be in a state of constant flux.
    public decimal GetNetSupportOwed(Partner p) {
      ISpousalSupportOrder ss = mRelationship.SpousalSupportOrder;
      mRelationship.SpousalSupportOrder = this;
      // Positive when p owes more than the other partner. Owing 1500 against 300 gives 1200, and
      // the reverse gives -1200.
      decimal netSupport = mPartnerResults[p.Id].TotalSupportOwed - mPartnerResults[mRelationship.GetMyPartner(p).Id].TotalSupportOwed;
      mRelationship.SpousalSupportOrder = ss;
      return netSupport;
    }

    public decimal GetGni(Partner p) {
      FsPartnerFinances   fsf = mFinances.PartnerFinances[p.Id];
      PartnerSupportFinances f = mGdlResults.Finances.PartnerFinances[p.Id];
      PartnerSettings      ps = mBaseCase.PartnerSettings[p] as PartnerSettings;

      // Stores the guideline deduction on this object's partner finances before the tax is
      // computed from that partner's tax package. The capped hardship deduction is recorded there
      // too, so every call updates both fields.
      fsf.UsedGuidelineDeduction = f.UsedStaticGuidelineDeduction;
      TaxLiability  tax        = SupportUtility.ComputeGuidelineTaxLiability(p, ps, fsf.TaxPackage);
      decimal       grossIncome = SupportUtility.ComputeGuidelineGrossIncome(p, ps);
      decimal       gni         = grossIncome - tax.ProratedTotal - f.UsedStaticGuidelineDeduction;
      decimal       hardship    = f.AllowedHardshipDeduction;

      // The hardship deduction is clamped to between zero and GNI. With GNI 2000 and hardship
      // 3000, 2000 is used and GNI becomes 0. With GNI -100, nothing is used and -100 is returned.
      if (gni <= 0.0M) {
        hardship = 0.0M;
      } else if (hardship > gni) {
        hardship = gni;
      }

      gni -= (fsf.UsedHardshipDeduction = hardship);

      return gni;
    }

    /// <summary>
    /// The settings are not consulted; the result comes from this object's current payments.
    /// </summary>
    public decimal GetCombinedNsi(PartnerSettings p1Settings, PartnerSettings p2Settings) {
      return CombinedNsi;
    }

    public decimal CombinedNsi {
      get {
        return GetNsi(mRelationship.Partner1) + GetNsi(mRelationship.Partner2);
      }
    }

    public Partner HiNetEarner {
      get {
        decimal gni1 = GetGni(mRelationship.Partner1);
        decimal gni2 = GetGni(mRelationship.Partner2);

        // Equal GNIs give no high earner, so LoNetEarner is null as well.
        if (gni1 > gni2) {
          return mRelationship.Partner1;
        } else if (gni1 < gni2) {
          return mRelationship.Partner2;
        } else {
          return null;
        }
      }
    }

    public Partner LoNetEarner {
      get {
        Partner payor = HiNetEarner;

        return (payor == null) ? null : mRelationship.GetMyPartner(payor);
      }
    }

    public Partner EffectiveHiNetEarner {
      get {
        Partner payor = HiNetEarner;

        // A tie falls back to Partner1, so EffectiveLoNetEarner is then Partner2.
        return (payor == null) ? mRelationship.Partner1 : payor;
      }
    }

    public Partner EffectiveLoNetEarner {
      get { return mRelationship.GetMyPartner(EffectiveHiNetEarner); }
    }

    public Partner BaseHiEarner {
      // The earner comes from the guideline finances but is returned as the base case's own
      // Partner object, matched by Id. The relative-support properties below compare against it by
      // reference.
      get { return mBaseCase.PrimaryRelationship.GetPartner(mGdlResults.Finances.EffectiveHiEarner.Id); }
    }

    public Partner BaseLoEarner {
      get { return mBaseCase.PrimaryRelationship.GetPartner(mGdlResults.Finances.EffectiveLoEarner.Id); }
    }

    // Other Support Information
    public List<FsTaxRecord> FsTaxTable {
      get { return mFsTaxTable; }
    }

    public int OptimalFsTaxIndex {
      get { return mOptimalFsTaxIndex; }
      set { mOptimalFsTaxIndex = value; }
    }

    public FsTaxRecord OptimalFs {
      // Indexes the list directly, so an index outside the table throws
      // ArgumentOutOfRangeException.
      get { return mFsTaxTable[mOptimalFsTaxIndex]; }
    }

    public PartnerSupportResults DeductiblePayorResults {
      get {
        return (DeductiblePayor != null) ? mPartnerResults[DeductiblePayor.Id] : null;
      }
    }

    public PartnerSupportResults DeductiblePayeeResults {
      get {
        return (DeductiblePayee != null) ? mPartnerResults[DeductiblePayee.Id] : null;
      }
    }

    public PartnerSupportResults NondeductiblePayorResults {
      get {
        return (NondeductiblePayor != null) ? mPartnerResults[NondeductiblePayor.Id] : null;
      }
    }

    public PartnerSupportResults NondeductiblePayeeResults {
      get {
        return (NondeductiblePayee != null) ? mPartnerResults[NondeductiblePayee.Id] : null;
      }
    }

    public decimal NetDeductibleSupport {
      get {
        if (DeductiblePayor != null) {
          // The setters record only a positive amount on the payor, so this value is zero or more.
          return DeductiblePayorResults.DeductibleSupportOwed;
        } else {
          return 0.0M;
        }
      }
    }

    public decimal NetNondeductibleSupport {
      get {
        if (NondeductiblePayor != null) {
          return NondeductiblePayorResults.NondeductibleSupportOwed;
        } else {
          return 0.0M;
        }
      }
    }

    public decimal NetTotalSupport {
      get {
        return Math.Abs(RelativeNetTotalSupport);
      }
    }

    public decimal RelativeNetTotalSupport {
      get {
        // Positive when the base high earner pays on balance. For example, 800 deductible paid by
        // the high earner and 300 nondeductible paid by the other partner give 500.
        // TotalSupportPayor is then the high earner, and NetTotalSupport is 500.
        return RelativeNetDeductibleSupport + RelativeNetNondeductibleSupport;
      }
    }

    public Partner TotalSupportPayor {
      get {
        decimal net = RelativeNetTotalSupport;

        if (net < 0.0M) {
          return BaseLoEarner;
        } else if (net > 0.0M) {
          return BaseHiEarner;
        } else {
          return null;
        }
      }
    }

    public decimal RelativeNetDeductibleSupport {
      get {
        decimal net = NetDeductibleSupport;

        // This compares Partner references, not Ids. A payor object that is not the base case's
        // instance counts as the other partner.
        if ((net != 0.0M) && (BaseHiEarner != DeductiblePayor)) {
          net *= -1.0M;
        }

        return net;
      }
    }

    public decimal RelativeNetNondeductibleSupport {
      get {
        decimal net = NetNondeductibleSupport;

        if ((net != 0.0M) && (BaseHiEarner != NondeductiblePayor)) {
          net *= -1.0M;
        }

        return net;
      }
    }

    public decimal CombinedNsiSavings {
      get { return mCombinedNsiSavings;  }
      set { mCombinedNsiSavings = value; }
    }

    public Dictionary<Partner, decimal> PartnerNsiSavings {
      get { return mPartnerNsiSavings; }
    }

    public Dictionary<Partner, decimal> PartnerDependentExemptionValue {
      get { return mPartnerDependentExemptionValue; }
    }

    public Partner SsPayor {
      get { return mDeductiblePayor; }
      // Replaces the payor without moving any amount in mPartnerResults. DeductiblePayor is the
      // same field under another name.
      set { mDeductiblePayor = value; }
    }

    public Partner SsPayee {
      get {
        // The payee is always derived as the payor's counterpart, so it cannot be set separately.
        return (mDeductiblePayor != null) ? mRelationship.GetMyPartner(mDeductiblePayor) : null;
      }
    }

    public Partner DeductiblePayor {
      get { return SsPayor; }
      set { SsPayor = value; }
    }

    public Partner DeductiblePayee {
      get { return SsPayee; }
    }

    // Nondeductible Support
    public Partner CsPayor {
      get { return mNondeductiblePayor; }
      set { mNondeductiblePayor = value; }
    }

    public Partner CsPayee {
      get {
        return (mNondeductiblePayor != null) ? mRelationship.GetMyPartner(mNondeductiblePayor) : null;
      }
    }

    public Partner NondeductiblePayor {
      get { return CsPayor; }
      set { CsPayor = value; }
    }

    public Partner NondeductiblePayee {
      get { return CsPayee; }
    }

    public Dictionary<string, PartnerSupportResults> PartnerResults {
      get { return mPartnerResults; }
    }

    // Satisfy the interface
    IGdlSupportFinances IGdlSupportResults.Finances {
      get { return mGdlResults.Finances; }
    }

    public FamilySupportResults(int year, SupportCase baseCase, IGdlSupportResults gdlResults) {
      mYear       = year;
      // Goes through the BaseCase setter, which builds the relationship, finances and per-partner
      // results. That setter does not read mGdlResults, so storing it afterward is fine.
      BaseCase    = baseCase;
      mGdlResults = gdlResults;
    }

    public decimal NetChildSupport {
      get { return NetNondeductibleSupport; }
    }

    public decimal NetSpousalSupport {
      get { return NetDeductibleSupport; }
    }

    public decimal GetNetChildSupportRelativeTo(Partner p) {
      decimal net = NetChildSupport;

      // Positive when p is the payor, negative otherwise, and unsigned for a null p. With a zero
      // amount CsPayor may be null, and the earlier zero check keeps CsPayor.Id from being read
      // then.
      if ((net != 0.0M) && (p != null) && (p.Id != CsPayor.Id)) {
        net *= -1.0M;
      }

      return net;
    }

    public decimal GetNetSpousalSupportRelativeTo(Partner p) {
      decimal net = NetSpousalSupport;

      // Same sign rule as child support, using the deductible payor. The zero check guards a null
      // SsPayor.
      if ((net != 0.0M) && (p != null) && (p.Id != SsPayor.Id)) {
        net *= -1.0M;
      }

      return net;
    }

    public decimal GetCombinedNsi(IPartnerSettings p1Settings, IPartnerSettings p2Settings) {
      return mGdlResults.GetCombinedNsi(p1Settings, p2Settings);
    }

    public string PrintProperties() {
      return mGdlResults.PrintProperties();
    }

    // IChildSupportResult / ISpousalSupportResult: messages, status and addons come from the
    // guideline results held here; payments come from this object's deductible/nondeductible split.
    public void AddMessage(MsgContext ctx, MsgSeverity svr, string msg) {
      ((west.support.state.IChildSupportResult)mGdlResults).AddMessage(ctx, svr, msg);
    }

    public void ClearChildSupport() {
      ClearNondeductibleSupportPayment();
    }

    public void ClearSpousalSupport() {
      // The cast picks the Partner overload, because a bare null would be ambiguous with the
      // string overload.
      SetDeductibleSupportPayment((Partner)null, 0.0M);
    }

    public void SetChildSupportPayment(Partner payor, decimal amount) {
      SetNondeductibleSupportPayment(payor, amount);
    }

    public PartnerSupportResults CsPayorResults {
      get { return NondeductiblePayorResults; }
    }

    public PartnerSupportResults CsPayeeResults {
      get { return NondeductiblePayeeResults; }
    }

    public Partner AddonPayor {
      get { return mGdlResults.AddonPayor; }
    }

    public Partner AddonPayee {
      get { return mGdlResults.AddonPayee; }
    }

    public CsStatus ChildSupportStatus {
      get { return mGdlResults.ChildSupportStatus; }
      set { mGdlResults.ChildSupportStatus = value; }
    }

    public bool CsIsValid {
      get { return mGdlResults.CsIsValid; }
    }

    public SsCalcStatus SpousalSupportCalcStatus {
      get { return mGdlResults.SpousalSupportCalcStatus; }
    }

    public bool SsIsValid {
      get { return mGdlResults.SsIsValid; }
    }

    // IGdlSupportResults
    public IGdlSupportFinances PresupportFinances {
      get { return mGdlResults.PresupportFinances; }
    }

    public IGdlSupportFinances UnadjustedFinances {
      get { return mGdlResults.UnadjustedFinances; }
    }

    public IGdlSupportFinances AdjustedFinances {
      get { return mGdlResults.AdjustedFinances; }
    }

    public IGdlSupportFinances GuidelineFinances {
      get { return mGdlResults.GuidelineFinances; }
    }

    public decimal NetAddonSupport {
      get { return mGdlResults.NetAddonSupport; }
    }

    public decimal NetPresumedChildSupport {
      get { return mGdlResults.NetPresumedChildSupport; }
    }

    public Partner PresumedCsPayor {
      get { return mGdlResults.PresumedCsPayor; }
    }

    public decimal GetRelativePresumedChildSupportForChild(Child k) {
      return mGdlResults.GetRelativePresumedChildSupportForChild(k);
    }

    public Partner GetPresumedChildSupportPayorForChild(Child k) {
      return mGdlResults.GetPresumedChildSupportPayorForChild(k);
    }

    public decimal RelativeNetChildSupport {
      get { return RelativeNetNondeductibleSupport; }
    }

    public decimal RelativeNetSpousalSupport {
      get { return RelativeNetDeductibleSupport; }
    }

    public decimal RelativeNetAddonSupport {
      get { return mGdlResults.RelativeNetAddonSupport; }
    }

    public decimal RelativeNetPresumedChildSupport {
      get { return mGdlResults.RelativeNetPresumedChildSupport; }
    }

    public decimal GetNetAddonSupportRelativeTo(Partner p) {
      return mGdlResults.GetNetAddonSupportRelativeTo(p);
    }

    public decimal GetNetPresumedChildSupportRelativeTo(Partner p) {
      return mGdlResults.GetNetPresumedChildSupportRelativeTo(p);
    }

    /// <summary>
    /// Positive when p pays on balance and negative when p receives. A null p gets the unsigned
    /// amount.
    /// </summary>
    public decimal GetNetTotalSupportRelativeTo(Partner p) {
      decimal net = RelativeNetTotalSupport;

      if (p == null) {
        return Math.Abs(net);
      }

      // Unlike the relative-support properties, this compares by Id.
      return (p.Id == BaseHiEarner.Id) ? net : -net;
    }

    public decimal GetRelativeAddonSupportForChild(Child k) {
      return mGdlResults.GetRelativeAddonSupportForChild(k);
    }

    public decimal GetNetAddonForChild(Child k) {
      return mGdlResults.GetNetAddonForChild(k);
    }

    public Partner GetAddonPayorForChild(Child k) {
      return mGdlResults.GetAddonPayorForChild(k);
    }

    public bool SsIsAdjusted {
      get { return mGdlResults.SsIsAdjusted; }
    }

    public decimal[] ChildSupportLowIncomeRange {
      get { return mGdlResults.ChildSupportLowIncomeRange; }
    }

    public ChildSupportLirAdjustment EffectiveCsLowIncomeRange {
      get { return mGdlResults.EffectiveCsLowIncomeRange; }
    }

    public decimal LirThreshold {
      get { return mGdlResults.LirThreshold; }
    }

    public decimal StatutoryLirThreshold {
      get { return mGdlResults.StatutoryLirThreshold; }
    }

    public bool QualifiesForLirAdjustment {
      get { return mGdlResults.QualifiesForLirAdjustment; }
    }

    public IGdlSupportResults GetSnapshot(GlCalcStage stage) {
      return mGdlResults.GetSnapshot(stage);
    }

    /// <summary>
    /// Copies the payments and per-partner results; the cases and guideline results are shared.
    /// </summary>
    public object Clone() {
      FamilySupportResults copy = (FamilySupportResults)MemberwiseClone();

      // Cloning each per-partner entry lets payment setters on the copy leave the original's
      // amounts untouched. Finances, cases and guideline results stay shared, so GetGni on either
      // object writes the same partner finances.
      copy.mPartnerResults = new Dictionary<string, PartnerSupportResults>();
      foreach (KeyValuePair<string, PartnerSupportResults> r in mPartnerResults) {
        copy.mPartnerResults[r.Key] = (PartnerSupportResults)r.Value.Clone();
      }

      // These are new containers holding the same FsTaxRecord and Partner objects.
      copy.mFsTaxTable                     = new List<FsTaxRecord>(mFsTaxTable);
      copy.mPartnerNsiSavings              = new Dictionary<Partner, decimal>(mPartnerNsiSavings);
      copy.mPartnerDependentExemptionValue = new Dictionary<Partner, decimal>(mPartnerDependentExemptionValue);

      return copy;
    }

    // Privates
    int mYear;

    SupportCase mBaseCase;
    SupportCase mOptimizedCase;

    PersonalRelationship   mRelationship;
    FamilySupportFinances  mFinances;

    /// <summary>
    /// Source of the guideline finances, presupport finances, status, messages and add-on figures
    /// passed through above.
    /// </summary>
    protected IGdlSupportResults mGdlResults;

    /// <summary>
    /// Keyed by Partner.Id, with one entry per partner added whenever BaseCase is assigned.
    /// </summary>
    Dictionary<string, PartnerSupportResults> mPartnerResults = new Dictionary<string, PartnerSupportResults>();

    /// <summary>
    /// Position in mFsTaxTable read by OptimalFs.
    /// </summary>
    int mOptimalFsTaxIndex;
    List<FsTaxRecord> mFsTaxTable = new List<FsTaxRecord>();

    /// <summary>
    /// Payors that the setters record. Null means no payment of that kind, and the payees are
    /// derived from them.
    /// </summary>
    Partner mDeductiblePayor;
    Partner mNondeductiblePayor;

    decimal mCombinedNsiSavings;
    Dictionary<Partner, decimal> mPartnerNsiSavings = new Dictionary<Partner, decimal>();
    Dictionary<Partner, decimal> mPartnerDependentExemptionValue = new Dictionary<Partner, decimal>();
  }
}

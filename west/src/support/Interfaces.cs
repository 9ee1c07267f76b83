using west.support.state;
using west.tax.us;
using west.tax;
using System;
using System.Collections.Generic;
using west.tax.state;

namespace west.support
{
  /// <summary>
  /// Information about right to claim
  /// a child as a dependent for tax purposes,
  /// and eligibility for support departure.
  /// </summary>
  public interface IChildSettings : ICloneable
  {
    // The custodial parent.
    Partner Custodian { get; set; }

    /// <summary>
    /// An estimate of the number of days per year the child spends with NCP,
    /// from 0 .. 365.
    /// </summary>
    Decimal TimeWithNcp { get; set; }

    /// <summary>
    /// A naive value for excess hardship, to be specified by user.
    /// </summary>
    double HardshipValue { get; set; }

    /// <summary>
    /// The number of days per year the child spends with the custodian.
    /// </summary>
    Decimal CustodialTime { get; }

    /// <summary>
    /// Whether to release 8332 for users who are instructed to use it conditionally.
    /// </summary>
    ThreeWayOption User8332Release { get; set; }

    west.tax.CreditQualificationMode EnableChildCareCredit { get; }

    west.tax.CreditQualificationMode EnableChildTaxCredit { get; }

    west.tax.CreditQualificationMode EnableEarnedIncomeCredit { get; }

    west.tax.CreditQualificationMode EnableJchhCredit { get; }

  }

    /// <summary>
    /// GDL finance interface for IGdlSupportResults
    /// </summary>
  public interface IGdlSupportFinances : ICloneable
  {
    Dictionary<String, PartnerSupportFinances> PartnerFinances { get; }
    Dictionary<String, ChildFinances> ChildFinances { get; }
    PartnerSupportFinances P1Finances { get; }
    PartnerSupportFinances P2Finances { get; }

    PersonalRelationship Relationship { get; }

    /// <summary>
    /// The three GNI values can differ because CS and SS may be calculated separately.
    /// </summary>
    Decimal Gni { get; } // GNI used in primary calculation
    Decimal CsGni { get; } // CS GNI used for subordinated CS-only calc
    Decimal SsGni { get; }   // SS GNI (& only) used for THAT calc

    Partner HiEarner { get; } // getters
    Partner LoEarner { get; }
    Partner HiCsEarner { get; }
    Partner LoCsEarner { get; }
    Partner HiSsEarner { get; }
    Partner LoSsEarner { get; }

    /// <summary>
    /// The Effective members are the ones the calculator reads; the plain ones are for display.
    /// </summary>
    Partner EffectiveHiEarner { get; }  // calculator usage
    Partner EffectiveLoEarner { get; }
    Partner EffectiveHiCsEarner { get; }
    Partner EffectiveLoCsEarner { get; }
    Partner EffectiveHiSsEarner { get; }
    Partner EffectiveLoSsEarner { get; }

    PartnerSupportFinances HiEarnerFinances { get; }
    PartnerSupportFinances LoEarnerFinances { get; }
    PartnerSupportFinances HiCsEarnerFinances { get; }
    PartnerSupportFinances LoCsEarnerFinances { get; }
    PartnerSupportFinances HiSsEarnerFinances { get; }
    PartnerSupportFinances LoSsEarnerFinances { get; }

    Double HardshipValue { get; }

    string PrintProperties();
  }

  /// <summary>
  /// GDL result interface for unadjusted and adjusted results
  /// </summary>
  public interface IGdlSupportResults : ISupportResults, west.support.state.IChildSupportResult, ISpousalSupportResult, ISpousalSupportOrder, ICloneable
  {
    IGdlSupportFinances Finances { get; }

    IGdlSupportFinances PresupportFinances { get; }
    IGdlSupportFinances UnadjustedFinances { get; }
    IGdlSupportFinances AdjustedFinances { get; }

    /// <summary>
    /// <see cref="PresupportFinances"/> if a calculation is pending but no results are available. Alternatively,
    /// if results are available, the most appropriate of <see cref="AdjustedFinances"/>
    /// or <see cref="UnadjustedFinances"/>.
    /// </summary>
    IGdlSupportFinances GuidelineFinances { get; }

    // Net Child Support
    Decimal NetChildSupport { get; }

    // Net Spousal Support
    Decimal NetSpousalSupport { get; }

    // Net Addon Support
    Decimal NetAddonSupport { get; }

    Decimal NetPresumedChildSupport { get; }
    Partner PresumedCsPayor { get; }

    Decimal NetTotalSupport { get; }
    Partner TotalSupportPayor { get; }

    /// <summary>
    /// Get the presumed CS for a specific child
    /// </summary>
    Decimal GetRelativePresumedChildSupportForChild(Child k);

    /// <summary>
    /// Get CS payor from presumed child support amount
    /// </summary>
    Partner GetPresumedChildSupportPayorForChild(Child k);

    /// <summary>
    /// Net child support relative to the payer.
    /// </summary>
    Decimal RelativeNetChildSupport { get; }

    ///<see cref="RelativeNetChildSupport"/>
    Decimal RelativeNetSpousalSupport { get; }

    ///<see cref="RelativeNetChildSupport"/>
    Decimal RelativeNetAddonSupport { get; }

    ///<see cref="RelativeNetChildSupport"/>
    Decimal RelativeNetPresumedChildSupport { get; }

    ///<see cref="RelativeNetChildSupport"/>
    Decimal RelativeNetTotalSupport { get; }

    /// <summary>
    /// Calculate the amount of child support relative to this partner.
    /// </summary>
    Decimal GetNetChildSupportRelativeTo(Partner p);

    /// <summary>
    /// Determine the amount of SS paid relative to partner p.
    /// </summary>
    Decimal GetNetSpousalSupportRelativeTo(Partner p);

    /// <summary>
    /// Determine the net addon support payment
    /// relative to partner p.
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    Decimal GetNetAddonSupportRelativeTo(Partner p);

    /// <summary>
    /// Determine the pressumed CS payment relative to partner p.
    /// </summary>
    Decimal GetNetPresumedChildSupportRelativeTo(Partner p);

    /// <summary>
    /// Determine the net total support payment
    /// relative to partner p.
    /// </summary>
    Decimal GetNetTotalSupportRelativeTo(Partner p);

    /// <summary>
    /// Get the individual addon support amount for a child.
    /// </summary>
    Decimal GetRelativeAddonSupportForChild(Child k);

    /// <summary>
    /// Get the net addon amount for a child.
    /// </summary>
    Decimal GetNetAddonForChild(Child k);
    /// <summary>
    /// Return the payor of net addon support to this child.
    /// </summary>
    /// <param name="k"></param>
    /// <returns></returns>
    Partner GetAddonPayorForChild(Child k);

    /// <summary>
    /// Calculate the combined net spendable income of both partners.
    /// </summary>
    Decimal GetCombinedNsi(IPartnerSettings p1Settings, IPartnerSettings p2Settings);

    /// <summary>
    /// Indicator as to whether the calculator has adjusted SS.
    /// </summary>
    Boolean SsIsAdjusted { get; }

    /// <summary>
    /// Lower and upper values of the low income range for child support.
    /// </summary>
    Decimal[] ChildSupportLowIncomeRange { get; }

    /// <summary>
    /// The effective low income adjustment used for CS in the GL calculation.
    /// </summary>
    ChildSupportLirAdjustment EffectiveCsLowIncomeRange { get; }

    /// <summary>
    /// The low income adjustment threshold.
    /// </summary>
    Decimal LirThreshold { get; }

   #region Unlikely to be used helpers follow

    /// <summary>How low is low enough?</summary>
    Decimal StatutoryLirThreshold { get; }

    /// <summary>
    /// Whether the case qualifies for the low income adjustment.
    /// </summary>
    Boolean QualifiesForLirAdjustment { get; }

    #endregion

    /// <summary>
    /// Create a deep copy of the targeted results for storage for later.
    /// </summary>
    /// <param name="stage">
    /// An enum that allows the caller to specify one of several points in the calculation
    /// process to take a snapshot of.
    /// </param>
    /// <returns></returns>
    IGdlSupportResults GetSnapshot(GlCalcStage stage);

    string PrintProperties();
  }

  /// <summary>
  /// Proposed interface for any calculator that provides minimum wage calcs
  /// </summary>
  public interface IMinimumWageCalculator
  {
    /// <summary>
    /// Obtains the minimum wage for the given option.
    /// </summary>
    Decimal Calculate(MinimumWageOption opt);

    /// <summary>
    /// Obtains the minimum wage for a partner.
    /// </summary>
    Decimal Calculate(Partner p, MinimumWageOption opt);

    /// <summary>
    /// This one takes explicit hrs/year of work.
    /// </summary>
    Decimal Calculate(MinimumWageOption opt, Double hrsPerYear);
  }

  /// <summary>
  /// IOptimizedSupportResults
  /// </summary>
  public interface IOptimizedSupportResults : ISupportResults
  {
    /// <summary>
    /// Get the optimized support case associated with this calculation.
    /// </summary>
    SupportCase OptimizedCase { get; }
  }

  /// <summary>
  /// ISupportResults
  /// </summary>
  public interface ISupportResults
  {
    /// <summary>Year of the results.</summary>
    int Year { get; set; }

    /// <summary>
    /// Get the amount some partner would pay in total over the year
    /// for support. This can be 0, if the partner doesn't pay any support.
    /// </summary>
    Decimal GetPaymentCost(Partner p);

    /// <summary>
    /// Get the Net Spendable Income of this <see cref="Partner"/>.
    /// </summary>
    /// <param name="p">Partner for whom to get spendable income.</param>
    /// <param name="pSettings">tax related settings</param>
    /// <returns></returns>
    Decimal GetNsi(Partner p, IPartnerSettings pSettings);

    /// <summary>
    /// Determine what percent of the combined net spendable income is
    /// represented by the Net Spendable Income of the partner p.
    /// </summary>
    /// <param name="p"></param>
    /// <param name="pSettings"></param>
    /// <param name="p2Settings"></param>
    /// <returns></returns>
    Decimal GetPercentOfCombinedSpendable(Partner p, IPartnerSettings pSettings, IPartnerSettings p2Settings);
  }

  /// <summary>
  /// Settings that affect support results. Each <see cref="Partner"/>
  /// will provide different settings.
  /// </summary>
  public interface IPartnerSettings : west.tax.ITaxSettings, west.tax.us.IUsTaxSettings, west.tax.state.IStateTaxSettings, ISupportSettings
  {
    Partner Partner { get; }
    Boolean IncludesAnyFedTaxes { get; set; }
    Boolean IncludesAnyStateTaxes { get; set; }
    Boolean IncludesAnyTaxes { get; set; }
  }

  /// <summary>
  /// Present in GuidelineResults and UserResults, helper interface for
  /// exposing a getter for the partner SpousalSupportOrder results.
  /// </summary>
  public interface ISpousalSupportOrder
  {
    // Which Partner pays support now
    Partner SsPayor { get; set; }

    // Which Partner receives support now
    Partner SsPayee { get; }

    // Results for all partners
    Dictionary<String, PartnerSupportResults> PartnerResults { get; }

    // Which partner pays deductible support?
    Partner DeductiblePayor { get; set; }

    // Which partner receives deductible support?
    Partner DeductiblePayee { get; }

    // Which partner pays nondeductible support?
    Partner NondeductiblePayor { get; set; }

    // Which partner receives non-deductible support?
    Partner NondeductiblePayee { get; }
  }

  /// <summary>
  /// Information about spousal support paid, received, and which
  /// checkboxes were checked.
  /// </summary>
  public interface ISpousalSupportResult : ISpousalSupportOrder
  {
    /// <summary>
    /// Removes any calculated spousal results, but keeps
    /// any other set or calculated results.
    /// </summary>
    void ClearSpousalSupport();

    /// <summary>
    /// Add a message to this log.
    /// </summary>
    void AddMessage(MsgContext ctx, MsgSeverity svr, String msg);

    /// <summary>
    /// ISupportResults for Spousal Support calculation stage should not
    /// be presumed to be valid, thus the need for this enum/getter
    /// </summary>
    SsCalcStatus SpousalSupportCalcStatus { get; }

    /// <summary>
    /// ISupportResults for Spousal Support need not be presumed to be
    /// a valid solution to the pending guideline calculation.
    /// </summary>
    Boolean SsIsValid { get; }
  }

  public interface IPartnerFinances
  {
    west.tax.MasterTaxPackage TaxPackage { get; set;}

    TaxLiability TaxLiability { get; set;}
    Paycheck Paycheck { get; }
  }

  /// <summary>
  /// Support related settings on top of tax settings.
  /// </summary>
  public interface ISupportSettings : ITaxSettings
  {
    Boolean CalculateHardshipDeduction { get; set; }

    /// <summary>
    /// Whether the state filing status is married.
    /// </summary>
    Boolean IsStateFilingAsMarried { get; }

    Boolean IsStateFilingAsRemarried { get; }
  }

  /// <summary>
  /// Who represents or prepared the case.
  /// </summary>
  public enum LegalRepresentationType
  {
    Attorney = 0,
    Self = 1,
    Mediator = 2,
    PreparedBy = 3,
    JudicialOfficer = 4
  }

  /// <summary>
  /// Indicates how the spousal support paid by partner
  /// p1 is affected by Married Filing Joint (MFJ) status.
  /// </summary>
  public enum MfjType
  {
    /// <summary>
    /// Indicates p1's spousal support payment is considered to be in MFJ status.
    /// </summary>
    In = 0,

    /// <summary>Indicates p1's SS is not in MFJ status.
    /// </summary>
    Out = 1
  }

  /// <summary>
  /// Status of a spousal support adjustment.
  /// </summary>
  public enum SsAdjStatus
  {
    /// <summary>No adjustment.</summary>
    None = 0,

    /// <summary>Floating adjustment.</summary>
    FloatingAdjustment = 1,

    /// <summary>Fixed adjustment.</summary>
    FixedAdjustment = 2,

    /// <summary>Closest fixed adjustment.</summary>
    ClosestFixedAdjustment = 3,

    /// <summary>Closest floating adjustment.</summary>
    ClosestFloatingAdjustment = 4,
  }

  // Status of a calculation
  public enum SsCalcStatus
  {
    // Normal valid solution derived from guideline
    GuidelineAdjusted = 0,

    // Normal valid solution deemed by guideline to be infesaible, based on INCOME & EXPENSE only
    GuidelineUnadjusted = 1,

    // Normal valid solution that guideline found infeasible and then was superseded by a user entered solution
    User = 2,

    // Normal but preempted solution where SS is necessarily disabled due to circumstance, e.g. application of a timeshare of e.g. zero
    Disabled = 3,

    // Invalid case c/o an INVALID CS solution
    InvalidCs = 4,

    // Invalid case c/o REMARRIAGE exception which requires a separate mode of calculation (i.e. non-GDL) to evaluate
    IneligibleRemarried = 5,

    // Invalid case c/o gni differential where both partners earn greater than the floor GNI
    IneligibleGniDiff = 6
  }
}

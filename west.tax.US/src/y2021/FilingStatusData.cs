/*
 * Holds one set of 2021 decimal amounts, two Bracket values and a TaxRateSchedule as plain mutable
 * state, where each protected field backs one public property whose getter and setter read and
 * write it directly, with no validation or derivation.
 */
using west.tax;

namespace west.tax.us.y2021
{
  /// <summary>
  /// No constructor or initializer sets anything, so on a new instance each decimal reads as 0 and
  /// each Bracket or TaxRateSchedule reads as its type's default until a caller or subclass assigns
  /// it.
  /// </summary>
  public class FilingStatusData
  {
    /// <summary>
    /// The fields are protected, so a subclass can fill them directly without the setters, and both
    /// routes write the same storage.
    /// </summary>
    protected decimal mCapitalLossCap;
    protected decimal mExemptionPhaseout;
    protected decimal mFicaWkshtLine8;
    protected decimal mAmtLine30Reduction;
    protected decimal mItemDedThresh;
    protected west.tax.Bracket mAdditionalMedicareBracket;
    protected TaxRateSchedule mIncomeTaxSchedule;
    protected decimal mAmtExemption;
    protected Bracket mUnearnedIncomeMedicareContributionBracket;
    protected decimal mAmtLine30Cap;
    protected decimal mAmtPhaseoutStart;
    protected decimal mStandardDeduction;
    protected decimal mFicaWkshtLine10;
    protected decimal mAmtCeiling;
    protected decimal mExemptionCap;
    protected decimal mCtcPhaseout;

    public decimal CapitalLossCap
    {
      get { return mCapitalLossCap; }
      set { mCapitalLossCap = value; }
    }
    public decimal ExemptionPhaseout
    {
      get { return mExemptionPhaseout; }
      set { mExemptionPhaseout = value; }
    }
    public decimal FicaWkshtLine8
    {
      get { return mFicaWkshtLine8; }
      set { mFicaWkshtLine8 = value; }
    }
    public decimal AmtLine30Reduction
    {
      get { return mAmtLine30Reduction; }
      set { mAmtLine30Reduction = value; }
    }
    public decimal ItemDedThresh
    {
      get { return mItemDedThresh; }
      set { mItemDedThresh = value; }
    }

    public Bracket AdditionalMedicareBracket
    {
      get { return mAdditionalMedicareBracket; }
      set { mAdditionalMedicareBracket = value; }
    }

    public TaxRateSchedule IncomeTaxSchedule
    {
      get { return mIncomeTaxSchedule; }
      set { mIncomeTaxSchedule = value; }
    }
    /// <summary>
    /// The setter accepts any decimal, including negatives or zero, so any range rule is left to
    /// the code that assigns it.
    /// </summary>
    public decimal AmtExemption
    {
      get { return mAmtExemption; }
      set { mAmtExemption = value; }
    }
    public Bracket UnearnedIncomeMedicareContributionBracket
    {
      get { return mUnearnedIncomeMedicareContributionBracket; }
      set { mUnearnedIncomeMedicareContributionBracket = value; }
    }
    public decimal AmtLine30Cap
    {
      get { return mAmtLine30Cap; }
      set { mAmtLine30Cap = value; }
    }
    public decimal AmtPhaseoutStart
    {
      get { return mAmtPhaseoutStart; }
      set { mAmtPhaseoutStart = value; }
    }
    public decimal StandardDeduction
    {
      get { return mStandardDeduction; }
      set { mStandardDeduction = value; }
    }
    public decimal FicaWkshtLine10
    {
      get { return mFicaWkshtLine10; }
      set { mFicaWkshtLine10 = value; }
    }
    public decimal AmtCeiling
    {
      get { return mAmtCeiling; }
      set { mAmtCeiling = value; }
    }
    public decimal ExemptionCap
    {
      get { return mExemptionCap; }
      set { mExemptionCap = value; }
    }
    /// <summary>
    /// Like every property here, it can be reassigned at any time, and every holder of the same
    /// instance sees the change.
    /// </summary>
    public decimal CtcPhaseout
    {
      get { return mCtcPhaseout; }
      set { mCtcPhaseout = value; }
    }
  }

}

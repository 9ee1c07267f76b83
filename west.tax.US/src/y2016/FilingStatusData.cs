/*
 * Holds the figures that vary by filing status: dollar amounts and thresholds, an income tax rate
 * schedule and two Medicare brackets, each kept as a plain get/set property over a protected
 * field. Nothing here computes anything. TaxData's constructor fills one instance per status
 * through an object initializer and keeps them in a dictionary keyed by FilingStatus, where
 * callers read them.
 */
namespace west.tax.us.y2016
{
   public class FilingStatusData
   {
      /// <summary>
      /// No constructor sets these fields, so decimal fields start at 0 and the Bracket and
      /// TaxRateSchedule fields at their default value until an initializer assigns them; each of
      /// the four statuses built in TaxData sets all sixteen.
      /// </summary>
      protected decimal mCapitalLossCap;
      protected decimal mExemptionPhaseout;
      protected decimal mFicaWkshtLine8;
      protected decimal mAmtLine30Reduction;
      protected decimal mItemDedThresh;
      protected Bracket mAdditionalMedicareBracket;
      /// <summary>
      /// The schedules that TaxData stores here each hold seven brackets, listed by a rising first
      /// argument that starts at 0.0.
      /// </summary>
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

      /// <summary>
      /// Each setter stores the value it is given with no check, so a negative amount or an
      /// out-of-order schedule is kept exactly as set.
      /// </summary>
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

      public decimal CtcPhaseout
      {
         get { return mCtcPhaseout; }
         set { mCtcPhaseout = value; }
      }
   }
}

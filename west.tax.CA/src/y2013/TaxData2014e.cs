/*
 * Holds one fixed set of tax parameters for Jurisdiction.CA as a lazily created singleton. A
 * protected constructor fills the scalar amounts, the rate schedules and the per-status
 * dictionaries, and GetInstance hands every caller the same object. Every property has a public
 * setter and the dictionaries are returned by reference, so any change one caller makes is seen by
 * all later users of the instance.
 */
using System;
using System.Collections.Generic;
using west.tax.us;
namespace west.tax.state.ca.y2013
{
 public class TaxData2014e : ITaxData
 {
  /// <summary>
  /// Shared instance behind GetInstance; it stays null until the first call, and this class never
  /// replaces it after that.
  /// </summary>
  protected static TaxData2014e mTaxDataInstance;
  protected decimal mJchhCredit;
  public decimal JchhCredit
  {
   get { return mJchhCredit; }
   set { mJchhCredit = value; }
  }
  /// <summary>
  /// Keyed by FilingStatus; the constructor fills five keys, and the SurvivingSpouse key points at
  /// the same object as MarriedFilingJoint.
  /// </summary>
  protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
  public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
  {
   get { return mFilingStatusData; }
   set { mFilingStatusData = value; }
  }
  protected decimal mExemptAllow;
  public decimal ExemptAllow
  {
   get { return mExemptAllow; }
   set { mExemptAllow = value; }
  }
  /// <summary>
  /// Keyed by WitholdingCategory rather than FilingStatus; the constructor adds four categories,
  /// and reading any other category through the indexer throws KeyNotFoundException.
  /// </summary>
  protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
  public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
  {
   get { return mWhStandardDeduction; }
   set { mWhStandardDeduction = value; }
  }
  protected decimal mEstDeductionPerAllow;
  public decimal EstDeductionPerAllow
  {
   get { return mEstDeductionPerAllow; }
   set { mEstDeductionPerAllow = value; }
  }
  protected decimal mCasdiCap;
  public decimal CasdiCap
  {
   get { return mCasdiCap; }
   set { mCasdiCap = value; }
  }
  /// <summary>
  /// Defaults to Jurisdiction.CA, though the setter allows any value; nothing in this class reads
  /// it back.
  /// </summary>
  protected Jurisdiction mState = Jurisdiction.CA;
  public Jurisdiction State
  {
   get { return mState; }
   set { mState = value; }
  }
  protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
  public Dictionary<WitholdingCategory, decimal> LowIncExempt
  {
   get { return mLowIncExempt; }
   set { mLowIncExempt = value; }
  }
  protected decimal mDependentDeduction;
  public decimal DependentDeduction
  {
   get { return mDependentDeduction; }
   set { mDependentDeduction = value; }
  }
  protected decimal mCasdiRate;
  public decimal CasdiRate
  {
   get { return mCasdiRate; }
   set { mCasdiRate = value; }
  }
  protected decimal mDependentExemption;
  public decimal DependentExemption
  {
   get { return mDependentExemption; }
   set { mDependentExemption = value; }
  }
  protected TaxRateSchedule mCdccWorksheet;
  public TaxRateSchedule CdccWorksheet
  {
   get { return mCdccWorksheet; }
   set { mCdccWorksheet = value; }
  }
  /// <summary>
  /// Only Single, HeadOfHousehold and MarriedFilingJoint get a table, so indexing with
  /// MarriedFilingSeparate or SurvivingSpouse throws KeyNotFoundException; callers must map those
  /// statuses themselves or use TryGetValue.
  /// </summary>
  protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
  public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
  {
   get { return mWithholdingTables; }
   set { mWithholdingTables = value; }
  }
  protected decimal mAmtRate;
  public decimal AmtRate
  {
   get { return mAmtRate; }
   set { mAmtRate = value; }
  }
  /// <summary>
  /// Protected, so outside code must go through GetInstance. Scalars are written straight to their
  /// backing fields, while the dictionaries are filled through their properties; at this point
  /// those properties still return the empty dictionaries made by the field initializers.
  /// </summary>
  protected TaxData2014e()
  {
   mEstDeductionPerAllow = 83.00M;
   mExemptAllow = 9.72M;
   mJchhCredit = 425.00M;
   mDependentExemption = 333.0M;
   mCasdiCap = 101636.0M;
   mCasdiRate = 0.010M;
   mDependentDeduction = 1000.00M;
   mAmtRate = 0.070M;
   // The four brackets are in ascending order of their first argument, and only the last has a
   // second argument of 0.0.
   mCdccWorksheet = new TaxRateSchedule(
    new Bracket( 0.0M, 0.5M ),
    new Bracket( 40000.0M, 0.43M ),
    new Bracket( 70000.0M, 0.34M ),
    new Bracket( 100000.0M, 0.0M )
   );
   // Single and Married1 get equal amounts, as do HeadOfHousehold and Married2, but each entry is
   // its own decimal, so changing one leaves its partner unchanged.
   WhStandardDeduction[WitholdingCategory.Single] = 326.0M;
   LowIncExempt[WitholdingCategory.Single] = 1083.0M;
   WhStandardDeduction[WitholdingCategory.Married1] = 326.0M;
   LowIncExempt[WitholdingCategory.Married1] = 1083.0M;
   WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 651.0M;
   LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2166.0M;
   WhStandardDeduction[WitholdingCategory.Married2] = 651.0M;
   LowIncExempt[WitholdingCategory.Married2] = 2166.0M;
   // Each withholding table lists ten brackets in ascending order of the first argument.
   WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(
   new Bracket( 0.0M, 0.011M ),
   new Bracket( 632.0M, 0.022M ),
   new Bracket( 1498.0M, 0.044M ),
   new Bracket( 2364.0M, 0.066M ),
   new Bracket( 3282.0M, 0.088M ),
   new Bracket( 4148.0M, 0.1023M ),
   new Bracket( 21188.0M, 0.1133M ),
   new Bracket( 25426.0M, 0.1243M ),
   new Bracket( 42376.0M, 0.1353M ),
   new Bracket( 83334.0M, 0.1463M )
   );
   WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
   new Bracket( 0.0M, 0.011M ),
   new Bracket( 1264.0M, 0.022M ),
   new Bracket( 2996.0M, 0.044M ),
   new Bracket( 3862.0M, 0.066M ),
   new Bracket( 4780.0M, 0.088M ),
   new Bracket( 5646.0M, 0.1023M ),
   new Bracket( 28816.0M, 0.1133M ),
   new Bracket( 34578.0M, 0.1243M ),
   new Bracket( 57630.0M, 0.1353M ),
   new Bracket( 83334.0M, 0.1463M )
   );
   // The joint table matches the HeadOfHousehold table for its first three brackets and differs
   // from the fourth on; its last bracket starts at 84750, where the other two tables start theirs
   // at 83334.
   WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
   new Bracket( 0.0M, 0.011M ),
   new Bracket( 1264.0M, 0.022M ),
   new Bracket( 2996.0M, 0.044M ),
   new Bracket( 4728.0M, 0.066M ),
   new Bracket( 6564.0M, 0.088M ),
   new Bracket( 8296.0M, 0.1023M ),
   new Bracket( 42376.0M, 0.1133M ),
   new Bracket( 50852.0M, 0.1243M ),
   new Bracket( 83334.0M, 0.1353M ),
   new Bracket( 84750.0M, 0.1463M )
   );
    // This entry and the MarriedFilingSeparate entry below differ only in AmtExemptionPhaseout and
    // AmtExemption, yet they are separate objects with separate schedule instances, so editing one
    // does not touch the other.
    FilingStatusData[FilingStatus.Single] = new FilingStatusData
    {
     AmtExemptionPhaseout = 243288.0M,
     AmtExemption = 64878.0M,
     ItemizedDeductionPhaseout = 176413.0M,
     RentersCreditCap = 37768.0M,
     RentersCredit = 60.0M,
     StandardDeduction = 3992.0M,
     PersonalExemption = 108.0M,
     ExemptionPhaseout = 176413.0M,
     IncomeTaxSchedule = new TaxRateSchedule(
    new Bracket( 0.0M, 0.01M ),
    new Bracket( 7749.0M, 0.02M ),
    new Bracket( 18371.0M, 0.04M ),
    new Bracket( 28995.0M, 0.06M ),
    new Bracket( 40250.0M, 0.08M ),
    new Bracket( 50869.0M, 0.093M ),
    new Bracket( 259844.0M, 0.103M ),
    new Bracket( 311812.0M, 0.113M ),
    new Bracket( 519687.0M, 0.123M )
    )
    };
    FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
    {
     AmtExemptionPhaseout = 162191.0M,
     AmtExemption = 43250.0M,
     ItemizedDeductionPhaseout = 176413.0M,
     RentersCreditCap = 37768.0M,
     RentersCredit = 60.0M,
     StandardDeduction = 3992.0M,
     PersonalExemption = 108.0M,
     ExemptionPhaseout = 176413.0M,
     IncomeTaxSchedule = new TaxRateSchedule(
    new Bracket( 0.0M, 0.01M ),
    new Bracket( 7749.0M, 0.02M ),
    new Bracket( 18371.0M, 0.04M ),
    new Bracket( 28995.0M, 0.06M ),
    new Bracket( 40250.0M, 0.08M ),
    new Bracket( 50869.0M, 0.093M ),
    new Bracket( 259844.0M, 0.103M ),
    new Bracket( 311812.0M, 0.113M ),
    new Bracket( 519687.0M, 0.123M )
    )
    };
    FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
    {
     AmtExemptionPhaseout = 324384.0M,
     AmtExemption = 86502.0M,
     ItemizedDeductionPhaseout = 352830.0M,
     RentersCreditCap = 75536.0M,
     RentersCredit = 120.0M,
     StandardDeduction = 7984.0M,
     PersonalExemption = 216.0M,
     ExemptionPhaseout = 352830.0M,
     IncomeTaxSchedule = new TaxRateSchedule(
    new Bracket( 0.0M, 0.01M ),
    new Bracket( 15498.0M, 0.02M ),
    new Bracket( 36742.0M, 0.04M ),
    new Bracket( 57990.0M, 0.06M ),
    new Bracket( 80500.0M, 0.08M ),
    new Bracket( 101738.0M, 0.093M ),
    new Bracket( 519688.0M, 0.103M ),
    new Bracket( 623624.0M, 0.113M ),
    new Bracket( 1039374.0M, 0.123M )
    )
    };
    // Stores the same object reference, not a copy, so a change made through either key, such as
    // replacing IncomeTaxSchedule, also shows up under the other key.
    FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
    // Mixes its sources: the AMT amounts and PersonalExemption equal the Single entry's, while
    // RentersCreditCap, RentersCredit and StandardDeduction equal the joint entry's. Its schedule
    // thresholds are its own.
    FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
    {
     AmtExemptionPhaseout = 243288.0M,
     AmtExemption = 64878.0M,
     ItemizedDeductionPhaseout = 264623.0M,
     RentersCreditCap = 75536.0M,
     RentersCredit = 120.0M,
     StandardDeduction = 7984.0M,
     PersonalExemption = 108.0M,
     ExemptionPhaseout = 264623.0M,
     IncomeTaxSchedule = new TaxRateSchedule(
    new Bracket( 0.0M, 0.01M ),
    new Bracket( 15508.0M, 0.02M ),
    new Bracket( 36743.0M, 0.04M ),
    new Bracket( 47366.0M, 0.06M ),
    new Bracket( 58621.0M, 0.08M ),
    new Bracket( 69242.0M, 0.093M ),
    new Bracket( 353387.0M, 0.103M ),
    new Bracket( 424065.0M, 0.113M ),
    new Bracket( 706774.0M, 0.123M )
    )
    };
  }
  /// <summary>
  /// Builds the instance on the first call and returns that same object afterwards, so later calls
  /// skip rebuilding every table and dictionary.
  /// </summary>
  static public TaxData2014e GetInstance()
  {
   if (mTaxDataInstance == null)
   {
    mTaxDataInstance = new TaxData2014e();
   }
   return mTaxDataInstance;
  }
 }
}

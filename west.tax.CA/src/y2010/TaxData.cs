/*
 * Supplies fixed California 2010 figures for the tax calculations: per-filing-status deductions,
 * exemptions, phaseouts and income tax brackets, withholding tables and amounts, and single rates
 * and caps. All values are set once in the protected constructor. Callers get one shared object
 * through GetInstance, which builds it on first use. Every property has a public setter and the
 * dictionaries are handed out by reference. Any change a caller makes is therefore seen by all
 * later callers of GetInstance.
 */
using System;
using System.Collections.Generic;

using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2010 {
  public class TaxData : ITaxData {

    /// <summary>
    /// Holds the shared instance; null until GetInstance first runs.
    /// </summary>
    protected static   TaxData mTaxDataInstance;

    protected        decimal   mJchhCredit;
    public    decimal   JchhCredit {
      get {       return mJchhCredit;       }
      set {       mJchhCredit = value;       }
    }

    /// <summary>
    /// Keyed by filing status; the constructor fills five entries: Single, MarriedFilingJoint,
    /// MarriedFilingSeparate, HeadOfHousehold and SurvivingSpouse. The setter replaces the whole
    /// dictionary rather than single entries.
    /// </summary>
    protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
    public  Dictionary<FilingStatus, FilingStatusData>    FilingStatusData {
      get {       return mFilingStatusData;       }
      set {       mFilingStatusData = value;       }
    }

    protected        decimal   mExemptAllow;
    public    decimal   ExemptAllow {
      get {       return mExemptAllow;       }
      set {       mExemptAllow = value;       }
    }

    /// <summary>
    /// The constructor sets Married1, Single, HeadOfHousehold and Married2. The first two share one
    /// amount, and the last two share double that amount (303 and 606).
    /// </summary>
    protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
    public  Dictionary<WitholdingCategory, decimal>    WhStandardDeduction {
      get {       return mWhStandardDeduction;       }
      set {       mWhStandardDeduction = value;       }
    }

    protected        decimal   mEstDeductionPerAllow;
    public    decimal   EstDeductionPerAllow {
      get {       return mEstDeductionPerAllow;       }
      set {       mEstDeductionPerAllow = value;       }
    }

    protected        decimal   mCasdiCap;
    public    decimal   CasdiCap {
      get {       return mCasdiCap;       }
      set {       mCasdiCap = value;       }
    }

    /// <summary>
    /// Defaults to CA; nothing in this class changes it.
    /// </summary>
    protected Jurisdiction  mState = Jurisdiction.CA;
    public  Jurisdiction    State {
      get {       return mState;       }
      set {       mState = value;       }
    }

    protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
    public  Dictionary<WitholdingCategory, decimal>    LowIncExempt {
      get {       return mLowIncExempt;       }
      set {       mLowIncExempt = value;       }
    }

    protected        decimal   mDependentDeduction;
    public    decimal   DependentDeduction {
      get {       return mDependentDeduction;       }
      set {       mDependentDeduction = value;       }
    }

    protected        decimal   mCasdiRate;
    public    decimal   CasdiRate {
      get {       return mCasdiRate;       }
      set {       mCasdiRate = value;       }
    }

    protected        decimal   mDependentExemption;
    public    decimal   DependentExemption {
      get {       return mDependentExemption;       }
      set {       mDependentExemption = value;       }
    }

    protected west.tax.TaxRateSchedule mCdccWorksheet;
    public west.tax.TaxRateSchedule CdccWorksheet {
      get {       return mCdccWorksheet;       }
      set {       mCdccWorksheet = value;       }
    }

    /// <summary>
    /// Only Single, MarriedFilingJoint and HeadOfHousehold get a table below. Reading the indexer
    /// with any other status throws KeyNotFoundException.
    /// </summary>
    protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables =
      new Dictionary<FilingStatus, TaxRateSchedule>();
    public Dictionary<FilingStatus, TaxRateSchedule>    WithholdingTables {
      get {       return mWithholdingTables;       }
      set {       mWithholdingTables = value;       }
    }

    protected        decimal   mAmtRate;
    public    decimal   AmtRate {
      get {       return mAmtRate;       }
      set {       mAmtRate = value;       }
    }

    /// <summary>
    /// Protected, so outside code must go through GetInstance, though a subclass could still build
    /// its own copy with these defaults.
    /// </summary>
    protected TaxData () { 
      mEstDeductionPerAllow = 83m;
      mExemptAllow = 8.98m;
      mJchhCredit = 390.0m;
      mDependentExemption = 99m;
      mCasdiCap = 93316.0m;
      mCasdiRate = 0.011m;
      mDependentDeduction = 950.0m;
      mAmtRate = 0.0725m;
      // Brackets are listed in ascending order of their first argument, the same layout used by
      // every schedule built here.
      mCdccWorksheet = new TaxRateSchedule(new Bracket[] {
      new Bracket( 0.0m, 0.5m ),
      new Bracket( 40000.0m, 0.43m ),
      new Bracket( 70000.0m, 0.34m ),
      new Bracket( 100000.0m, 0.0m )  });
      // These go through the public getters, which at this point still return the dictionaries
      // created by the field initializers.
      WhStandardDeduction[WitholdingCategory.Married1] = 303.0m;
      WhStandardDeduction[WitholdingCategory.Single] = 303.0m;
      WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 606.0m;
      WhStandardDeduction[WitholdingCategory.Married2] = 606.0m;
      LowIncExempt[WitholdingCategory.Married1] = 928.0m;
      LowIncExempt[WitholdingCategory.Single] = 928.0m;
      LowIncExempt[WitholdingCategory.HeadOfHousehold] = 1855.0m;
      LowIncExempt[WitholdingCategory.Married2] = 1855.0m;
      // The three withholding tables share the same rates and the same last threshold; they differ
      // only in the lower thresholds.
      WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] {
      new Bracket( 0.0m, 0.01375m ),
      new Bracket( 588.0m, 0.02475m ),
      new Bracket( 1394.0m, 0.04675m ),
      new Bracket( 2202.0m, 0.06875m ),
      new Bracket( 3056.0m, 0.09075m ),
      new Bracket( 3862.0m, 0.10505m ),
      new Bracket( 83334.0m, 0.11605m )
    });
      WithholdingTables[ FilingStatus.MarriedFilingJoint ] = new TaxRateSchedule(new Bracket[] {
            new Bracket( 0m, 0.01375m ),
            new Bracket( 1176m, 0.02475m ),
            new Bracket( 2788m, 0.04675m ),
            new Bracket( 4404m, 0.06875m ),
            new Bracket( 6112m, 0.09075m ),
            new Bracket( 7724m, 0.10505m ),
            new Bracket( 83334m, 0.11605m ) });
      WithholdingTables[ FilingStatus.HeadOfHousehold ] = new TaxRateSchedule(new Bracket[] {
            new Bracket( 0m, 0.01375m ),
            new Bracket( 1178m, 0.02475m ),
            new Bracket( 2790m, 0.04675m ),
            new Bracket( 3596m, 0.06875m ),
            new Bracket( 4452m, 0.09075m ),
            new Bracket( 5258m, 0.10505m ),
            new Bracket( 83334m, 0.11605m ) });

      // Each status gets its own FilingStatusData and its own TaxRateSchedule. Editing one
      // status's values leaves the others untouched, even where the numbers match.
      FilingStatusData Single = new FilingStatusData();
      Single.AmtExemptionPhaseout = 223669.0m;
      Single.AmtExemption = 59646.0m;
      Single.ItemizedDeductionPhaseout = 162186.0m;
      Single.RentersCreditCap = 34722.0m;
      Single.RentersCredit = 60.0m;
      Single.StandardDeduction = 3670.00m;
      Single.PersonalExemption = 99m;
      Single.ExemptionPhaseout = 162186.00m;
      Single.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
      new Bracket( 0.0m, 0.0125m ),
      new Bracket( 7124.0m, 0.0225m ),
      new Bracket( 16890.0m, 0.0425m ),
      new Bracket( 26657.0m, 0.0625m ),
      new Bracket( 37005.0m, 0.0825m ),
      new Bracket( 46766.0m, 0.0955m )  });
      mFilingStatusData[FilingStatus.Single] = Single;

      FilingStatusData MarriedFilingJointly = new FilingStatusData();
      MarriedFilingJointly.AmtExemptionPhaseout = 298224.0m;
      MarriedFilingJointly.AmtExemption = 79526.0m;
      MarriedFilingJointly.ItemizedDeductionPhaseout = 324376.0m;
      MarriedFilingJointly.RentersCreditCap = 69444.0m;
      MarriedFilingJointly.RentersCredit = 120.0m;
      MarriedFilingJointly.StandardDeduction = 7340.00m;
      MarriedFilingJointly.PersonalExemption = 198m;
      MarriedFilingJointly.ExemptionPhaseout = 324376.00m;
      MarriedFilingJointly.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
      new Bracket( 0.0m, 0.0125m ),
      new Bracket( 14248.0m, 0.0225m ),
      new Bracket( 33780.0m, 0.0425m ),
      new Bracket( 53314.0m, 0.0625m ),
      new Bracket( 74010.0m, 0.0825m ),
      new Bracket( 93532.0m, 0.0955m )  });
      mFilingStatusData[FilingStatus.MarriedFilingJoint] = MarriedFilingJointly;

      // Carries the same numbers as Single except the AMT exemption and its phaseout.
      FilingStatusData MarriedFilingSeparately = new FilingStatusData();
      MarriedFilingSeparately.AmtExemptionPhaseout = 149111.0m;
      MarriedFilingSeparately.AmtExemption = 39762.0m;
      MarriedFilingSeparately.ItemizedDeductionPhaseout = 162186.0m;
      MarriedFilingSeparately.RentersCreditCap = 34722.0m;
      MarriedFilingSeparately.RentersCredit = 60.0m;
      MarriedFilingSeparately.StandardDeduction = 3670.0m;
      MarriedFilingSeparately.PersonalExemption = 99m;
      MarriedFilingSeparately.ExemptionPhaseout = 162186.0m;
      MarriedFilingSeparately.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
      new Bracket( 0.0m, 0.0125m ),
      new Bracket( 7124.0m, 0.0225m ),
      new Bracket( 16890.0m, 0.0425m ),
      new Bracket( 26657.0m, 0.0625m ),
      new Bracket( 37005.0m, 0.0825m ),
      new Bracket( 46766.0m, 0.0955m )  });
      mFilingStatusData[FilingStatus.MarriedFilingSeparate ] = MarriedFilingSeparately;

      // Uses Single's AMT figures and personal exemption, the joint renters credit, renters credit
      // cap and standard deduction, and its own phaseouts and brackets.
      FilingStatusData HeadOfHousehold = new FilingStatusData();
      HeadOfHousehold.AmtExemptionPhaseout = 223669.0m;
      HeadOfHousehold.AmtExemption = 59646.0m;
      HeadOfHousehold.ItemizedDeductionPhaseout = 243283.0m;
      HeadOfHousehold.RentersCreditCap = 69444.0m;
      HeadOfHousehold.RentersCredit = 120.0m;
      HeadOfHousehold.StandardDeduction = 7340.00m;
      HeadOfHousehold.PersonalExemption = 99m;
      HeadOfHousehold.ExemptionPhaseout = 243283.00m;
      HeadOfHousehold.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
      new Bracket( 0.0m, 0.0125m ),
      new Bracket( 14257.0m, 0.0225m ),
      new Bracket( 33780.0m, 0.0425m ),
      new Bracket( 43545.0m, 0.0625m ),
      new Bracket( 53893.0m, 0.0825m ),
      new Bracket( 63657.0m, 0.0955m )  });
      mFilingStatusData[FilingStatus.HeadOfHousehold] = HeadOfHousehold;

      // Every value matches MarriedFilingJointly; this entry is stored under
      // FilingStatus.SurvivingSpouse.
      FilingStatusData QualifyingWidow = new FilingStatusData();
      QualifyingWidow.AmtExemptionPhaseout = 298224.0m;
      QualifyingWidow.AmtExemption = 79526.0m;
      QualifyingWidow.ItemizedDeductionPhaseout = 324376.0m;
      QualifyingWidow.RentersCreditCap = 69444.0m;
      QualifyingWidow.RentersCredit = 120.0m;
      QualifyingWidow.StandardDeduction = 7340.00m;
      QualifyingWidow.PersonalExemption = 198m;
      QualifyingWidow.ExemptionPhaseout = 324376.00m;
      QualifyingWidow.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
      new Bracket( 0.0m, 0.0125m ),
      new Bracket( 14248.0m, 0.0225m ),
      new Bracket( 33780.0m, 0.0425m ),
      new Bracket( 53314.0m, 0.0625m ),
      new Bracket( 74010.0m, 0.0825m ),
      new Bracket( 93532.0m, 0.0955m )  });
      mFilingStatusData[FilingStatus.SurvivingSpouse] = QualifyingWidow;
    }

    /// <summary>
    /// Builds the instance on the first call. Later calls return that same object, including any
    /// changes made to it since.
    /// </summary>
    public static TaxData GetInstance() {
      if ( mTaxDataInstance == null ) {
        mTaxDataInstance = new TaxData();
      }
      return mTaxDataInstance;
    }
  }
}

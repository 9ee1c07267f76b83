/*
 * Holds one tax year's fixed figures for Jurisdiction.CA (withholding tables, per-filing-status
 * income tax schedules and limits, credit formulas and phase-out schedules) in one object that
 * other code reads through ITaxData. The protected constructor fills every field with literal
 * values, and GetInstance builds that object on its first call and hands back the same one
 * afterwards, so all callers share it. Every property has a public setter, so a change one caller
 * makes, including swapping a whole dictionary or schedule, is seen by all the others. Lookups go
 * by FilingStatus, WitholdingCategory or an int key.
 */
using System;
using System.Collections.Generic;
using west.tax;
using west.tax.state;
using west.tax.us;

namespace west.tax.state.ca.y2023 {
  /// <summary>
  /// Implements ITaxData with plain field-backed properties; the only logic beyond storage is the
  /// lazy creation in GetInstance.
  /// </summary>
  public class TaxData : ITaxData {
    /// <summary>
    /// The shared instance; it stays null until GetInstance first runs, and nothing in this class
    /// resets it afterwards.
    /// </summary>
    protected static TaxData mTaxDataInstance;
    protected decimal mLirAdjustment;
    protected decimal mExemptAllow;
    protected decimal mEstDeductionPerAllow;
    protected decimal mPhaseoutIncrement;
    protected decimal mDependentExemption;
    protected decimal mJchhCredit;
    protected decimal mCasdiCap;
    protected decimal mEitcInvestmentCap;
    protected decimal mAmtRate;
    protected decimal mPhaseoutThreshold;
    protected decimal mCasdiRate;
    /// <summary>
    /// Schedules are reference objects, so every reader of CdccWorksheet or CdccCAPhaseout gets the
    /// same instance the constructor built.
    /// </summary>
    protected TaxRateSchedule mCdccWorksheet;
    protected decimal mPhaseoutStep;
    protected decimal mTentativeCredit;
    protected TaxRateSchedule mCdccCAPhaseout;
    protected decimal mDependentDeduction;
    /// <summary>
    /// Each public property reads and writes its m-prefixed field directly with no checks, so any
    /// decimal, including zero or a negative, is accepted.
    /// </summary>
    public decimal LirAdjustment { get => mLirAdjustment; set => mLirAdjustment = value; }
    public decimal ExemptAllow { get => mExemptAllow; set => mExemptAllow = value; }
    public decimal EstDeductionPerAllow { get => mEstDeductionPerAllow; set => mEstDeductionPerAllow = value; }
    public decimal PhaseoutIncrement { get => mPhaseoutIncrement; set => mPhaseoutIncrement = value; }
    /// <summary>
    /// Starts as Jurisdiction.CA; because the instance is shared, setting State changes it for
    /// every caller.
    /// </summary>
    protected Jurisdiction mState = Jurisdiction.CA;
    public Jurisdiction State { get => mState; set => mState = value; }
    /// <summary>
    /// The dictionaries are created at declaration so the constructor can assign entries through
    /// the indexer; without the initializer those assignments would throw a NullReferenceException.
    /// Reading a key that was never assigned throws KeyNotFoundException through the indexer.
    /// </summary>
    protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
    public Dictionary<WitholdingCategory, decimal> LowIncExempt { get => mLowIncExempt; set => mLowIncExempt = value; }
    public decimal DependentExemption { get => mDependentExemption; set => mDependentExemption = value; }
    protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
    public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get => mWithholdingTables; set => mWithholdingTables = value; }
    public decimal JchhCredit { get => mJchhCredit; set => mJchhCredit = value; }
    /// <summary>
    /// Starts as an empty array rather than null, so code reading Length sees zero until the
    /// constructor replaces it with two values.
    /// </summary>
    protected decimal[] mCccBaseCa = new decimal[0];
    public decimal[] CccBaseCa { get => mCccBaseCa; set => mCccBaseCa = value; }
    /// <summary>
    /// The constructor replaces this empty dictionary with one keyed 0 to 3.
    /// </summary>
    protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
    public Dictionary<int, CreditFormula> EitcFormulas { get => mEitcFormulas; set => mEitcFormulas = value; }
    public decimal CasdiCap { get => mCasdiCap; set => mCasdiCap = value; }
    public decimal EitcInvestmentCap { get => mEitcInvestmentCap; set => mEitcInvestmentCap = value; }
    public decimal AmtRate { get => mAmtRate; set => mAmtRate = value; }
    protected Dictionary<int, CreditFormula> mEitcAlternateFormulas = new Dictionary<int, CreditFormula>();
    public Dictionary<int, CreditFormula> EitcAlternateFormulas { get => mEitcAlternateFormulas; set => mEitcAlternateFormulas = value; }
    public decimal PhaseoutThreshold { get => mPhaseoutThreshold; set => mPhaseoutThreshold = value; }
    public decimal CasdiRate { get => mCasdiRate; set => mCasdiRate = value; }
    public TaxRateSchedule CdccWorksheet { get => mCdccWorksheet; set => mCdccWorksheet = value; }
    public decimal PhaseoutStep { get => mPhaseoutStep; set => mPhaseoutStep = value; }
    public decimal TentativeCredit { get => mTentativeCredit; set => mTentativeCredit = value; }
    public TaxRateSchedule CdccCAPhaseout { get => mCdccCAPhaseout; set => mCdccCAPhaseout = value; }
    protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
    public Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get => mWhStandardDeduction; set => mWhStandardDeduction = value; }
    protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
    public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get => mFilingStatusData; set => mFilingStatusData = value; }
    public decimal DependentDeduction { get => mDependentDeduction; set => mDependentDeduction = value; }
    /// <summary>
    /// Protected so that outside code goes through GetInstance, while a subclass can still run this
    /// constructor to start from the same figures. Every value set below is a literal; nothing is
    /// computed or read from elsewhere.
    /// </summary>
    protected TaxData() {
      mEstDeductionPerAllow = 83m; // Short form 540-ES, Line 3a
      mExemptAllow = 12.83m; // Tax Filer Exemption
      mJchhCredit = 573m; // Long Form 540-ES, line 32, is the credit cap for a joint filer with child under age 6
      mDependentExemption = 446m; // Long Form 540-ES, Income Worksheet C, Line 31 Factor 
      mCasdiCap = 153164m; // https://edd.ca.gov/en/payroll_taxes/personal_income_tax_withholding_changes_2023
      mCasdiRate = 0.009m; // https://edd.ca.gov/en/payroll_taxes/personal_income_tax_withholding_changes_2023
      // Unlike the lines around them, these two carry no source note.
      mDependentDeduction = 1250m;
      mAmtRate = 0.07m; 
      mEitcInvestmentCap = 4525m;  // California Form 3514 https://www.ftb.ca.gov/forms/2023/2023-3514.pdf
      // Four brackets whose rate falls from 0.5 to 0.43, then 0.34, and finally 0.0 from 100000
      // upward, so an amount at or above that bound lands in a zero-rate bracket.
      mCdccWorksheet = new TaxRateSchedule(
        new Bracket[] {
          new Bracket(0.0m,    0.5m),
          new Bracket(40000m,  0.43m),
          new Bracket(70000m,  0.34m),
          new Bracket(100000m, 0.0m)
        });

      // Two entries, 3000 at index 0 and 6000 at index 1; an index of 2 or more throws
      // IndexOutOfRangeException.
      mCccBaseCa = new decimal[] { 3_000m, 6_000m };
      // Sixteen brackets: 0.35 below 15000, after which the rate drops by 0.01 at each 2000 step,
      // so the last bound is 15000 + 14 × 2000 = 43000 with rate 0.35 − 0.14 = 0.21 before it and
      // 0.20 from it on.
      mCdccCAPhaseout = new TaxRateSchedule(new Bracket[] {
        new Bracket( 0.0m ,0.35m),
        new Bracket( 15_000m ,0.34m),
        new Bracket( 17_000m ,0.33m),
        new Bracket( 19_000m ,0.32m),
        new Bracket( 21_000m ,0.31m),
        new Bracket( 23_000m ,0.30m),
        new Bracket( 25_000m ,0.29m),
        new Bracket( 27_000m ,0.28m),
        new Bracket( 29_000m ,0.27m),
        new Bracket( 31_000m ,0.26m),
        new Bracket( 33_000m ,0.25m),
        new Bracket( 35_000m ,0.24m),
        new Bracket( 37_000m ,0.23m),
        new Bracket( 39_000m ,0.22m),
        new Bracket( 41_000m ,0.21m),
        new Bracket( 43_000m ,0.20m)
      });
      // Four formulas keyed 0 to 3. In each one, PhaseInRate equals PhaseOutRate and IncomeBase
      // equals StartPhaseOut. All four share AdjustmentRate 0.85, BracketSize 50 and
      // EitcFixedPhasedOutAt 30950, so only the rate and base vary by key, and keys 2 and 3 have
      // the same base.
      mEitcFormulas = new Dictionary<int, CreditFormula>() {
        { 3, new CreditFormula() {
            PhaseInRate = 0.45m,
            PhaseOutRate = 0.45m,
            IncomeBase = 9232.36151904m,
            StartPhaseOut = 9232.36151904m,
            AdjustmentRate = 0.85m,
            BracketSize = 50m,
            EitcFixedPhasedOutAt = 30950m
          }
        },
        { 2, new CreditFormula() {
            PhaseInRate = 0.40m,
            PhaseOutRate = 0.40m,
            IncomeBase = 9232.36151904m,
            StartPhaseOut = 9232.36151904m,
            AdjustmentRate = 0.85m,
            BracketSize = 50m,
            EitcFixedPhasedOutAt = 30950m
          }
        },
         { 1, new CreditFormula() {
          PhaseInRate = 0.34m,
            PhaseOutRate = 0.34m,
            IncomeBase = 6576.8918801m,
            StartPhaseOut = 6576.8918801m,
            AdjustmentRate = 0.85m,
            BracketSize = 50m,
            EitcFixedPhasedOutAt = 30950m
          }
        },
        { 0, new CreditFormula() {
            PhaseInRate = 0.0765m,
            PhaseOutRate = 0.0765m,
            IncomeBase = 4379.54321048m,
            StartPhaseOut = 4379.54321048m,
            AdjustmentRate = 0.85m,
            BracketSize = 50m,
            EitcFixedPhasedOutAt = 30950m
          }
        },
      };
      mLirAdjustment = 2056m; // Long Form 540-ES, Income Worksheet A, Line 1

      // These four values stand apart; nothing else in this class refers to them.
      mTentativeCredit = 1117m;
      mPhaseoutThreshold = 25775m;
      mPhaseoutIncrement = 21.66m;
      mPhaseoutStep = 100m;
      // Uses the same four keys and the same AdjustmentRate, BracketSize and EitcFixedPhasedOutAt
      // as EitcFormulas. Here PhaseInRate and PhaseOutRate differ within each entry, while
      // IncomeBase still equals StartPhaseOut.
      mEitcAlternateFormulas = new Dictionary<int, CreditFormula>() {
        { 3, new CreditFormula() {
            PhaseInRate = 0.0415m,
            PhaseOutRate = 0.0501m,
            IncomeBase = 16928m,
            StartPhaseOut = 16928m,
            AdjustmentRate = 0.85m,
            BracketSize = 50m,
            EitcFixedPhasedOutAt = 30950m
          }
        },
        { 2, new CreditFormula() {
            PhaseInRate = 0.042m,
            PhaseOutRate = 0.04939m,
            IncomeBase = 16726m,
            StartPhaseOut = 16726m,
            AdjustmentRate = 0.85m,
            BracketSize = 50m,
            EitcFixedPhasedOutAt = 30950m
          }
        },
        { 1, new CreditFormula() {
            PhaseInRate = 0.0633m,
            PhaseOutRate = 0.03539m,
            IncomeBase = 11098m,
            StartPhaseOut = 11098m,
            AdjustmentRate = 0.85m,
            BracketSize = 50m,
            EitcFixedPhasedOutAt = 30950m
          }
        },
        { 0, new CreditFormula() {
            PhaseInRate = 0.0543m,
            PhaseOutRate = 0.01081m,
            IncomeBase = 5140m,
            StartPhaseOut = 5140m,
            AdjustmentRate = 0.85m,
            BracketSize = 50m,
            EitcFixedPhasedOutAt = 30950m
          }
        },

      };

      // Each of the four categories gets an entry in both dictionaries: Single and Married1 share
      // one pair of values, and Married2 and HeadOfHousehold share another.
      WhStandardDeduction[WitholdingCategory.Single] = 434.0m;
      LowIncExempt[WitholdingCategory.Single] = 1438.0m;
      WhStandardDeduction[WitholdingCategory.Married1] = 434.0m;
      LowIncExempt[WitholdingCategory.Married1] = 1438.0m;
      WhStandardDeduction[WitholdingCategory.Married2] = 867.0m;
      LowIncExempt[WitholdingCategory.Married2] = 2875.0m;
      WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 867.0m;
      LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2875m;
      // Each bracket pairs a lower income bound with its rate, and the bounds rise in order. The
      // single and married-jointly schedules have ten brackets each.
      WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(
        new Bracket[] {
          new Bracket(0.0m,      0.011m),
          new Bracket(842.0m,    0.022m),
          new Bracket(1996.0m,   0.044m),
          new Bracket(3150.0m,   0.066m),
          new Bracket(4372.0m,   0.088m),
          new Bracket(5524.0m,   0.1023m),
          new Bracket(28220.0m,  0.1133m),
          new Bracket(33864.0m,  0.1243m),
          new Bracket(56440.0m,  0.1353m),
          new Bracket(83334.0m,  0.1463m),
        });
      // Ten brackets like the other two tables; its top bound of 83334 matches Single's top bound
      // while its middle bounds differ.
      WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
        new Bracket[] {
          new Bracket(00000.0m, 0.011m),
          new Bracket(1684.0m,  0.022m),
          new Bracket(3990.0m,  0.044m),
          new Bracket(5144.0m,  0.066m),
          new Bracket(6366.0m,  0.088m),
          new Bracket(7520.0m,  0.1023m),
          new Bracket(38378.0m, 0.1133m),
          new Bracket(46054.0m, 0.1243m),
          new Bracket(76758.0m, 0.1353m),
          new Bracket(83334.0m,  0.1463m),
      });
      // Only Single, HeadOfHousehold and MarriedFilingJoint receive withholding tables, so a
      // lookup under any other FilingStatus finds no entry.
      WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
        new Bracket[] {
          new Bracket(00000.0m, 0.011m),
          new Bracket(1684.0m,  0.022m),
          new Bracket(3992.0m,  0.044m),
          new Bracket(6300.0m,  0.066m),
          new Bracket(8744.0m,  0.088m),
          new Bracket(11048.0m, 0.1023m),
          new Bracket(56440.0m, 0.1133m),
          new Bracket(67728.0m, 0.1243m),
          new Bracket(83334.0m, 0.1353m),
          new Bracket(112880.0m, 0.1463m),
      });
      // Each entry bundles one status's deduction, exemption, renters-credit and AMT figures with
      // its own income tax schedule of nine brackets, whose rate rises from 0.01 to 0.123.
      FilingStatusData[FilingStatus.Single] = new FilingStatusData() {
        AmtExemptionPhaseout = 326891.0m, 
        AmtExemption = 87171.0m, 
        ItemizedDeductionPhaseout = 237035m,
        RentersCreditCap = 50746.0m,
        RentersCredit = 60m,
        StandardDeduction = 5363.0m,
        PersonalExemption = 144.0m,
        ExemptionPhaseout = 237035.0m,
        IncomeTaxSchedule = new TaxRateSchedule(
        new Bracket[] {
          new Bracket(0.00000m,     0.0100m),
          new Bracket(10412.00000m, 0.0200m),
          new Bracket(24684.00000m, 0.0400m),
          new Bracket(38959.00000m, 0.0600m),
          new Bracket(54081.00000m, 0.0800m),
          new Bracket(68350.00000m, 0.0930m),
          new Bracket(349137.00000m, 0.1030m),
          new Bracket(418961.00000m, 0.1130m),
          new Bracket(698271.00000m, 0.1230m),

      })
      };
      // Holds the same deduction, exemption, phase-out, renters-credit and bracket values as
      // Single, and differs only in lower AmtExemption and AmtExemptionPhaseout. It is a separate
      // object, so changing one entry leaves the other as it was.
      FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData() {
        AmtExemptionPhaseout = 217924.0m,
        AmtExemption = 58111.0m,
        ItemizedDeductionPhaseout = 237035m,
        RentersCreditCap = 50746.0m,
        RentersCredit = 60m,
        StandardDeduction = 5363.0m,
        PersonalExemption = 144.0m,
        ExemptionPhaseout = 237035.0m,
        IncomeTaxSchedule = new TaxRateSchedule(
        new Bracket[] {
          new Bracket(0.00000m,     0.0100m),
          new Bracket(10412.00000m, 0.0200m),
          new Bracket(24684.00000m, 0.0400m),
          new Bracket(38959.00000m, 0.0600m),
          new Bracket(54081.00000m, 0.0800m),
          new Bracket(68350.00000m, 0.0930m),
          new Bracket(349137.00000m, 0.1030m),
          new Bracket(418961.00000m, 0.1130m),
          new Bracket(698271.00000m, 0.1230m),
      })
      };
      // Each bracket bound here is exactly twice Single's; for example, 10412 × 2 = 20824 and
      // 68350 × 2 = 136700.
      FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData() {
        AmtExemptionPhaseout = 435855m,
        AmtExemption = 116229.0m,
        ItemizedDeductionPhaseout = 474075m,
        RentersCreditCap = 101492m,
        RentersCredit = 120m,
        StandardDeduction = 10726m,
        PersonalExemption = 289.0m,
        ExemptionPhaseout = 474075.0m,
        IncomeTaxSchedule = new TaxRateSchedule(
        new Bracket[] {
          new Bracket(0.00000m,     0.0100m),
          new Bracket(20824.00000m, 0.0200m),
          new Bracket(49368.00000m, 0.0400m),
          new Bracket(77918.00000m, 0.0600m),
          new Bracket(108162.00000m, 0.0800m),
          new Bracket(136700.00000m, 0.0930m),
          new Bracket(698274.00000m, 0.1030m),
          new Bracket(837922.00000m, 0.1130m),
          new Bracket(1396542.00000m, 0.1230m),
         })
      };
      // Takes its AMT exemption, AMT phase-out and personal exemption from Single's values and its
      // renters credit, renters cap and standard deduction from MarriedFilingJoint's, while its
      // bracket bounds are its own.
      FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData() {
        AmtExemptionPhaseout = 326891m,
        AmtExemption = 87171.0m,
        ItemizedDeductionPhaseout = 355558m,
        RentersCreditCap = 101492m,
        RentersCredit = 120m,
        StandardDeduction = 10726.0m,
        PersonalExemption = 144.0m,
        ExemptionPhaseout = 355558.0m,
        IncomeTaxSchedule = new TaxRateSchedule(
        new Bracket[] {
          new Bracket(0.00000m,     0.0100m),
          new Bracket(20839.00000m, 0.0200m),
          new Bracket(49371.00000m, 0.0400m),
          new Bracket(63644.00000m, 0.0600m),
          new Bracket(78765.00000m, 0.0800m),
          new Bracket(93037.00000m, 0.0930m),
          new Bracket(474824.00000m, 0.1030m),
          new Bracket(569790.00000m, 0.1130m),
          new Bracket(949749.00000m, 0.1230m),

    })
      };
      // Stores the same object under two keys rather than a copy, so a change made to a field
      // through either SurvivingSpouse or MarriedFilingJoint shows up under both.
      FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
    }
    /// <summary>
    /// Builds the instance on the first call and returns that same object on every later call, so
    /// the constructor's values are set only once and afterwards change only through the public
    /// setters.
    /// </summary>
    public static TaxData GetInstance() {
      if (mTaxDataInstance == null) {
        mTaxDataInstance = new TaxData();
      }
      return mTaxDataInstance;
    }
  }
}

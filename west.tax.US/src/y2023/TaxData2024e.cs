/*
 * Holds one fixed set of tax-year figures in a single shared object. These are payroll and
 * self-employment rates, credit limits, capital-gains thresholds, withholding tables and data for
 * each filing status. The protected constructor fills the fields with constants, and GetInstance
 * builds that object on its first call and returns the same one on every later call. Callers read
 * the figures through properties that read and write their backing fields directly, so a value one
 * caller sets is seen by every other caller of GetInstance.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2023
{
  public class TaxData2024e : ITaxData
  {
  #region Implementation
    /// <summary>
    /// The one shared instance; it stays at default (null) until the first GetInstance call creates
    /// it.
    /// </summary>
    protected static TaxData2024e mTaxDataInstance = default;
    protected decimal mSelfEmpNetMult = default;
    protected decimal mSelfEmpHeaInsDed = default;
    protected decimal mMFSMax15RateCapitalGains = default;
    protected decimal mCtcRefundThreshhold = default;
    protected decimal mEicInvestCap = default;
    /// <summary>
    /// Keyed by small integers; the constructor stores keys 0 through 3 and no others.
    /// </summary>
    protected Dictionary<Int32, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<Int32, EarnedIncomeCreditFormula>();
    protected decimal mQbiThresholdMFS = default;
    protected decimal[] mCccBase = new decimal[] {};
    protected decimal[] mCccRate = new decimal[] { 2M };
    protected decimal mMedicalDeductionCap = default;
    protected decimal mSelfEmpFloor = default;
    /// <summary>
    /// Keyed by MaritalStatus; the constructor adds one table each for Unmarried and Married.
    /// </summary>
    protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
    protected decimal mMedicareSelfEmpRate = default;
    protected decimal mStuLoanIntDedMFJ = default;
    protected decimal mHOHMax15RateCapitalGains = default;
    protected decimal mElderlyBlindStdExemptionUnmarried = default;
    protected decimal mSingleMax15RateCapitalGains = default;
    protected decimal mEducatorExpenseMaxMFJ = default;
    protected decimal mElderlyBlindStdExemptionMarried = default;
    /// <summary>
    /// Field initializers run before the constructor body, so this dictionary already exists when
    /// the constructor indexes it through the FilingStatusData property.
    /// </summary>
    protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
    protected decimal mSingleMax0RateCapitalGains = default;
    protected TaxRateSchedule mCdcc = default;
    protected decimal mSelfEmpRate = default;
    protected decimal mEducatorExpenseMax = default;
    protected decimal mFicaBasis = default;
    protected decimal mStuLoanIntDedSingle = default;
    protected decimal mMFJMax15RateCapitalGains = default;
    protected decimal mPersonalExemption = default;
    protected decimal mFicaRate = default;
    protected decimal mMFJMax0RateCapitalGains = default;
    protected decimal mCtcCredit = default;
    protected decimal mUrecap1250GainsRate = default;
    protected decimal mRefundableCTC = default;
    protected decimal mCtcRefundRate = default;
    protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
    protected decimal mWithholdingAllowance = default;
    protected decimal mHOHMax0RateCapitalGains = default;
    protected decimal mMedicareWageRate = default;
    protected decimal mMFSMax0RateCapitalGains = default;
  #endregion

    /// <summary>
    /// Protected, so outside code gets the object through GetInstance while subclasses can still
    /// chain to it. Every constant assigned here replaces the default or initializer value of its
    /// field.
    /// </summary>
    protected TaxData2024e()
    {
      this.mFicaBasis = 168600.0M;
      this.mFicaRate = 6.2e-2M;
      // This 12.4% is exactly twice FicaRate's 6.2%, and MedicareSelfEmpRate's 2.9% below is
      // likewise twice MedicareWageRate's 1.45%.
      this.mSelfEmpRate = 12.4e-2M;
      this.mSelfEmpFloor = 400.0M;
      // 0.9235 equals 1 minus 0.0765, and 0.0765 is FicaRate plus MedicareWageRate (0.062 +
      // 0.0145); for example, 10,000 times this value is 9,235.
      this.mSelfEmpNetMult = 0.9235M;
      this.mSelfEmpHeaInsDed = 1.0M;
      this.mMedicalDeductionCap = 7.5e-2M;
      this.mMedicareWageRate = 1.45e-2M;
      this.mMedicareSelfEmpRate = 2.9e-2M;
      this.mPersonalExemption = 4050.0M;
      this.mCtcCredit = 2000.0M;
      this.mCtcRefundThreshhold = 2500.0M;
      this.mCtcRefundRate = 0.15M;
      this.mElderlyBlindStdExemptionUnmarried = 1950.0M;
      this.mElderlyBlindStdExemptionMarried = 1550.0M;
      this.mUrecap1250GainsRate = 0.25M;
      this.mEicInvestCap = 11600.0M;
      // CccBase and CccRate are parallel two-element arrays: bases of 3,000 and 6,000 (the second
      // is double the first), both paired with a 0.35 rate.
      this.mCccBase = new decimal[] { 3000.0M, 6000.0M };
      this.mCccRate = new decimal[] { 0.35M, 0.35M };
      this.mStuLoanIntDedSingle = 80000.0M;
      this.mStuLoanIntDedMFJ = 165000.0M;
      this.mEducatorExpenseMax = 300.0M;
      // The joint figure of 600 is twice the 300 in EducatorExpenseMax.
      this.mEducatorExpenseMaxMFJ = 600.0M;
      this.mRefundableCTC = 1700.0M;
      this.mQbiThresholdMFS = 191950.0M;
      // The joint 0% threshold of 94,050 is twice Single's 47,025, while MarriedFilingSeparate
      // reuses Single's 47,025 unchanged.
      this.mMFJMax0RateCapitalGains = 94050.0M;
      this.mMFJMax15RateCapitalGains = 583750.0M;
      this.mHOHMax0RateCapitalGains = 63000.0M;
      this.mHOHMax15RateCapitalGains = 551350.0M;
      this.mSingleMax0RateCapitalGains = 47025.0M;
      this.mSingleMax15RateCapitalGains = 518900.0M;
      this.mMFSMax0RateCapitalGains = 47025.0M;
      this.mMFSMax15RateCapitalGains = 291850.0M;
      this.mWithholdingAllowance = 4300.0M;

      // Four entries keyed 0 to 3; reading any other key with the Dictionary indexer throws
      // KeyNotFoundException. In every entry the Married earned-income cap exceeds the Unmarried
      // one by 6,920, for example 59,899 + 6,920 = 66,819 here.
      this.mEicFormulas[3] = new EarnedIncomeCreditFormula()
      {
        PhaseInRate = 0.45M,
        PhaseOutRate = 0.2106M,
        MaxCredit = 7830.0M,
        EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
        {
          { MaritalStatus.Unmarried, 59899.0M },
          { MaritalStatus.Married, 66819.0M },
        },
      };
      this.mEicFormulas[2] = new EarnedIncomeCreditFormula()
      {
        PhaseInRate = 0.40M,
        PhaseOutRate = 0.2106M,
        MaxCredit = 6960.0M,
        EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
        {
          { MaritalStatus.Unmarried, 55768.0M },
          { MaritalStatus.Married, 62688.0M },
        },
      };
      // Key 1 has the lowest phase-out rate of the four entries, 0.1598, against 0.2106 for keys 2
      // and 3.
      this.mEicFormulas[1] = new EarnedIncomeCreditFormula()
      {
        PhaseInRate = 0.34M,
        PhaseOutRate = 0.1598M,
        MaxCredit = 4213.0M,
        EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
        {
          { MaritalStatus.Unmarried, 49084.0M },
          { MaritalStatus.Married, 56004.0M },
        },
      };
      // Key 0 is the only entry whose phase-in and phase-out rates are equal (0.0765), and it has
      // the smallest maximum credit.
      this.mEicFormulas[0] = new EarnedIncomeCreditFormula()
      {
        PhaseInRate = 0.0765M,
        PhaseOutRate = 0.0765M,
        MaxCredit = 632.0M,
        EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
        {
          { MaritalStatus.Unmarried, 18591.0M },
          { MaritalStatus.Married, 25511.0M },
        },
      };
      // Sixteen entries: after the first at 0, the first value rises by 2,000 from 15,000 to
      // 43,000 while the rate falls one point per entry. So 35% applies from 0, 34% from 15,000,
      // and so on down to 20% from 43,000.
      this.mCdcc = new TaxRateSchedule(new Bracket[]
      {
        new Bracket(0, 35e-2M),
        new Bracket(15e+3M, 34e-2M),
        new Bracket(17e+3M, 33e-2M),
        new Bracket(19e+3M, 32e-2M),
        new Bracket(21e+3M, 31e-2M),
        new Bracket(23e+3M, 30e-2M),
        new Bracket(25e+3M, 29e-2M),
        new Bracket(27e+3M, 28e-2M),
        new Bracket(29e+3M, 27e-2M),
        new Bracket(31e+3M, 26e-2M),
        new Bracket(33e+3M, 25e-2M),
        new Bracket(35e+3M, 24e-2M),
        new Bracket(37e+3M, 23e-2M),
        new Bracket(39e+3M, 22e-2M),
        new Bracket(41e+3M, 21e-2M),
        new Bracket(43e+3M, 20e-2M),
      });
      // Entries are listed with ascending first values; the first pairs 0 with a zero rate, so the
      // 10% rate only starts at 500.
      this.mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[]
      {
        new Bracket(0, 0),
        new Bracket(0.5e+3M, 10e-2M),
        new Bracket(1.467e+3M, 12e-2M),
        new Bracket(4.429e+3M, 22e-2M),
        new Bracket(8.877e+3M, 24e-2M),
        new Bracket(16.496e+3M, 32e-2M),
        new Bracket(28.1e+3M, 35e-2M),
        new Bracket(51.279e+3M, 37e-2M),
      });
      // Uses the same rate sequence as the Unmarried table but higher first values, for example
      // 10% starting at 1,368 instead of 500 and 37% at 62,292 instead of 51,279.
      this.mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[]
      {
        new Bracket(0, 0),
        new Bracket(1.368e+3M, 10e-2M),
        new Bracket(3.292e+3M, 12e-2M),
        new Bracket(9.217e+3M, 22e-2M),
        new Bracket(18.113e+3M, 24e-2M),
        new Bracket(33.35e+3M, 32e-2M),
        new Bracket(41.979e+3M, 35e-2M),
        new Bracket(62.292e+3M, 37e-2M),
      });
      // Writing through the FilingStatusData property indexes the same dictionary as the field. In
      // every entry AmtLine30Reduction is 2% of AmtLine30Cap: 232,600 × 0.02 = 4,652. The
      // MarriedFilingJoint entry is stored by the statement that shares this entry's closing line.
      // Its first five income-tax thresholds are exactly double Single's (11,600 to 23,200,
      // 191,950 to 383,900), but its 37% start is 731,200 rather than 1,218,700.
      this.FilingStatusData[FilingStatus.Single] = new FilingStatusData()
      {
        AmtPhaseoutStart = 609350.0M,
        FicaWkshtLine10 = 9000.0M,
        AmtCeiling = 952150.0M,
        AmtExemption = 85700.0M,
        ItemDedThresh = 11039903450.0M,
        CtcPhaseout = 200000.0M,
        FicaWkshtLine8 = 25000.0M,
        StandardDeduction = 14600.0M,
        CapitalLossCap = 3000.0M,
        ExemptionCap = 449450.0M,
        ExemptionPhaseout = 326950.0M,
        AmtLine30Cap = 232600.0M,
        AmtLine30Reduction = 4652.0M,
        IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
        {
          new Bracket(0, 10e-2M),
          new Bracket(11.6e+3M, 12e-2M),
          new Bracket(47.15e+3M, 22e-2M),
          new Bracket(100.525e+3M, 24e-2M),
          new Bracket(191.95e+3M, 32e-2M),
          new Bracket(243.725e+3M, 35e-2M),
          new Bracket(609.35e+3M, 37e-2M),
        }),
        AdditionalMedicareBracket = new Bracket(200000.0M, 0.9e-2M),
        UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0M, 3.8e-2M),
      }; this.FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
      {
        AmtPhaseoutStart = 1218700.0M,
        FicaWkshtLine10 = 12000.0M,
        AmtCeiling = 1751900.0M,
        AmtExemption = 133300.0M,
        ItemDedThresh = 11039903450.0M,
        CtcPhaseout = 400000.0M,
        FicaWkshtLine8 = 32000.0M,
        StandardDeduction = 29200.0M,
        CapitalLossCap = 3000.0M,
        ExemptionCap = 514850.0M,
        ExemptionPhaseout = 392350.0M,
        AmtLine30Cap = 232600.0M,
        AmtLine30Reduction = 4652.0M,
        IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
        {
          new Bracket(0, 10e-2M),
          new Bracket(23.2e+3M, 12e-2M),
          new Bracket(94.3e+3M, 22e-2M),
          new Bracket(201.05e+3M, 24e-2M),
          new Bracket(383.9e+3M, 32e-2M),
          new Bracket(487.45e+3M, 35e-2M),
          new Bracket(731.2e+3M, 37e-2M),
        }),
        AdditionalMedicareBracket = new Bracket(250000.0M, 0.9e-2M),
        UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0M, 3.8e-2M),
      };
      // The income-tax schedule matches Single's except that 37% begins at 365,600 instead of
      // 609,350. CapitalLossCap, AmtLine30Cap and AmtLine30Reduction are half of Single's (1,500,
      // 116,300 and 2,326), and both Medicare thresholds of 125,000 are half of the joint 250,000.
      this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
      {
        AmtPhaseoutStart = 609350.0M,
        FicaWkshtLine10 = 9000.0M,
        AmtCeiling = 875950.0M,
        AmtExemption = 66650.0M,
        ItemDedThresh = 11039903450.0M,
        CtcPhaseout = 200000.0M,
        FicaWkshtLine8 = 25000.0M,
        StandardDeduction = 14600.0M,
        CapitalLossCap = 1500.0M,
        ExemptionCap = 257300.0M,
        ExemptionPhaseout = 196050.0M,
        AmtLine30Cap = 116300.0M,
        AmtLine30Reduction = 2326.0M,
        IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
        {
          new Bracket(0, 10e-2M),
          new Bracket(11.6e+3M, 12e-2M),
          new Bracket(47.15e+3M, 22e-2M),
          new Bracket(100.525e+3M, 24e-2M),
          new Bracket(191.95e+3M, 32e-2M),
          new Bracket(243.725e+3M, 35e-2M),
          new Bracket(365.6e+3M, 37e-2M),
        }),
        AdditionalMedicareBracket = new Bracket(125000.0M, 0.9e-2M),
        UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0M, 3.8e-2M),
      };
      // StandardDeduction of 21,900 sits between Single's 14,600 and the joint 29,200. The AMT
      // figures, CtcPhaseout and Medicare thresholds are the same as Single's.
      this.FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
      {
        AmtPhaseoutStart = 609350.0M,
        FicaWkshtLine10 = 9000.0M,
        AmtCeiling = 952150.0M,
        AmtExemption = 85700.0M,
        ItemDedThresh = 11039903450.0M,
        CtcPhaseout = 200000.0M,
        FicaWkshtLine8 = 25000.0M,
        StandardDeduction = 21900.0M,
        CapitalLossCap = 3000.0M,
        ExemptionCap = 482200.0M,
        ExemptionPhaseout = 359700.0M,
        AmtLine30Cap = 232600.0M,
        AmtLine30Reduction = 4652.0M,
        IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
        {
          new Bracket(0, 10e-2M),
          new Bracket(16.55e+3M, 12e-2M),
          new Bracket(63.1e+3M, 22e-2M),
          new Bracket(100.5e+3M, 24e-2M),
          new Bracket(191.95e+3M, 32e-2M),
          new Bracket(243.7e+3M, 35e-2M),
          new Bracket(609.35e+3M, 37e-2M),
        }),
        AdditionalMedicareBracket = new Bracket(200000.0M, 0.9e-2M),
        UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0M, 3.8e-2M),
      };
      // Runs after all four entries are stored, so the dictionary passed here already holds
      // Single, MarriedFilingJoint, MarriedFilingSeparate and HeadOfHousehold.
      SurvivingSpouseFigures.Add(this.FilingStatusData);
    }

    /// <summary>
    /// Lazily creates the shared object on the first call; every later call returns that same
    /// object, including any values changed through its setters.
    /// </summary>
    public static TaxData2024e GetInstance()
    {
      // For this class type default is null, so the test is true only until the first instance has
      // been assigned.
      if (TaxData2024e.mTaxDataInstance == default)
      {
        TaxData2024e.mTaxDataInstance = new TaxData2024e();
      }
      return TaxData2024e.mTaxDataInstance;
    }

    #region Properties
    /// <summary>
    /// Every property in this region is a plain pass-through to its field with no validation, and
    /// writes land on the one shared object.
    /// </summary>
    public decimal SelfEmpNetMult
    {
      get => this.mSelfEmpNetMult;
      set => this.mSelfEmpNetMult = value;
    }
    public decimal SelfEmpHeaInsDed
    {
      get => this.mSelfEmpHeaInsDed;
      set => this.mSelfEmpHeaInsDed = value;
    }
    public decimal MFSMax15RateCapitalGains
    {
      get => this.mMFSMax15RateCapitalGains;
      set => this.mMFSMax15RateCapitalGains = value;
    }
    public decimal CtcRefundThreshhold
    {
      get => this.mCtcRefundThreshhold;
      set => this.mCtcRefundThreshhold = value;
    }
    public decimal EicInvestCap
    {
      get => this.mEicInvestCap;
      set => this.mEicInvestCap = value;
    }
    /// <summary>
    /// Returns the live dictionary rather than a copy, so adding or replacing formulas through it
    /// changes the stored data for every caller.
    /// </summary>
    public Dictionary<Int32, EarnedIncomeCreditFormula> EicFormulas
    {
      get => this.mEicFormulas;
      set => this.mEicFormulas = value;
    }
    public decimal QbiThresholdMFS
    {
      get => this.mQbiThresholdMFS;
      set => this.mQbiThresholdMFS = value;
    }
    /// <summary>
    /// Arrays are returned by reference, so writing an element through CccBase or CccRate alters
    /// the shared values directly.
    /// </summary>
    public decimal[] CccBase
    {
      get => this.mCccBase;
      set => this.mCccBase = value;
    }
    public decimal[] CccRate
    {
      get => this.mCccRate;
      set => this.mCccRate = value;
    }
    public decimal MedicalDeductionCap
    {
      get => this.mMedicalDeductionCap;
      set => this.mMedicalDeductionCap = value;
    }
    public decimal SelfEmpFloor
    {
      get => this.mSelfEmpFloor;
      set => this.mSelfEmpFloor = value;
    }
    /// <summary>
    /// Assigning a new dictionary here replaces both constructor-built tables at once for all
    /// callers.
    /// </summary>
    public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
    {
      get => this.mWithholdingTables;
      set => this.mWithholdingTables = value;
    }
    public decimal MedicareSelfEmpRate
    {
      get => this.mMedicareSelfEmpRate;
      set => this.mMedicareSelfEmpRate = value;
    }
    public decimal StuLoanIntDedMFJ
    {
      get => this.mStuLoanIntDedMFJ;
      set => this.mStuLoanIntDedMFJ = value;
    }
    public decimal HOHMax15RateCapitalGains
    {
      get => this.mHOHMax15RateCapitalGains;
      set => this.mHOHMax15RateCapitalGains = value;
    }
    public decimal ElderlyBlindStdExemptionUnmarried
    {
      get => this.mElderlyBlindStdExemptionUnmarried;
      set => this.mElderlyBlindStdExemptionUnmarried = value;
    }
    public decimal SingleMax15RateCapitalGains
    {
      get => this.mSingleMax15RateCapitalGains;
      set => this.mSingleMax15RateCapitalGains = value;
    }
    public decimal EducatorExpenseMaxMFJ
    {
      get => this.mEducatorExpenseMaxMFJ;
      set => this.mEducatorExpenseMaxMFJ = value;
    }
    public decimal ElderlyBlindStdExemptionMarried
    {
      get => this.mElderlyBlindStdExemptionMarried;
      set => this.mElderlyBlindStdExemptionMarried = value;
    }
    public decimal SingleMax0RateCapitalGains
    {
      get => this.mSingleMax0RateCapitalGains;
      set => this.mSingleMax0RateCapitalGains = value;
    }
    public TaxRateSchedule Cdcc
    {
      get => this.mCdcc;
      set => this.mCdcc = value;
    }
    public decimal SelfEmpRate
    {
      get => this.mSelfEmpRate;
      set => this.mSelfEmpRate = value;
    }
    public decimal EducatorExpenseMax
    {
      get => this.mEducatorExpenseMax;
      set => this.mEducatorExpenseMax = value;
    }
    public decimal FicaBasis
    {
      get => this.mFicaBasis;
      set => this.mFicaBasis = value;
    }
    public decimal StuLoanIntDedSingle
    {
      get => this.mStuLoanIntDedSingle;
      set => this.mStuLoanIntDedSingle = value;
    }
    public decimal MFJMax15RateCapitalGains
    {
      get => this.mMFJMax15RateCapitalGains;
      set => this.mMFJMax15RateCapitalGains = value;
    }
    public decimal PersonalExemption
    {
      get => this.mPersonalExemption;
      set => this.mPersonalExemption = value;
    }
    public decimal FicaRate
    {
      get => this.mFicaRate;
      set => this.mFicaRate = value;
    }
    public decimal MFJMax0RateCapitalGains
    {
      get => this.mMFJMax0RateCapitalGains;
      set => this.mMFJMax0RateCapitalGains = value;
    }
    /// <summary>
    /// Replacing this dictionary after construction does not repeat the SurvivingSpouseFigures.Add
    /// call; that call received the dictionary built in the constructor.
    /// </summary>
    public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
    {
      get => this.mFilingStatusData;
      set => this.mFilingStatusData = value;
    }
    public decimal CtcCredit
    {
      get => this.mCtcCredit;
      set => this.mCtcCredit = value;
    }
    public decimal Urecap1250GainsRate
    {
      get => this.mUrecap1250GainsRate;
      set => this.mUrecap1250GainsRate = value;
    }
    public decimal RefundableCTC
    {
      get => this.mRefundableCTC;
      set => this.mRefundableCTC = value;
    }
    public decimal CtcRefundRate
    {
      get => this.mCtcRefundRate;
      set => this.mCtcRefundRate = value;
    }
    public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
    {
      get => this.mAeicFormulas;
      set => this.mAeicFormulas = value;
    }
    /// <summary>
    /// Set to 4,300 in the constructor; like every other figure here it can be overwritten through
    /// this setter.
    /// </summary>
    public decimal WithholdingAllowance
    {
      get => this.mWithholdingAllowance;
      set => this.mWithholdingAllowance = value;
    }
    public decimal HOHMax0RateCapitalGains
    {
      get => this.mHOHMax0RateCapitalGains;
      set => this.mHOHMax0RateCapitalGains = value;
    }
    public decimal MedicareWageRate
    {
      get => this.mMedicareWageRate;
      set => this.mMedicareWageRate = value;
    }
    /// <summary>
    /// Holds 47,025 after construction, the same value as SingleMax0RateCapitalGains.
    /// </summary>
    public decimal MFSMax0RateCapitalGains
    {
      get => this.mMFSMax0RateCapitalGains;
      set => this.mMFSMax0RateCapitalGains = value;
    }
    #endregion
  }
}

/*
 * Holds one fixed set of US tax figures behind the ITaxData interface: scalar rates and amounts,
 * credit formulas, withholding tables and a schedule per filing status. Field initializers set the
 * scalar values and create the empty dictionaries, the protected constructor then fills those
 * dictionaries, and GetInstance hands out a single lazily built object. Every property is a plain
 * read-write wrapper over its field, so the one shared instance is mutable and a change made
 * through any setter is seen by all code that got it from GetInstance.
 */
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2008 {
/// <summary>
/// USTaxCalculator2010Estimated obtains this data through GetInstance in its static constructor and
/// uses it as the type argument of its USTaxCalculator base.
/// </summary>
public class TaxData2010e : ITaxData {
    /// <summary>
    /// The single object returned by GetInstance; it stays null until the first call and is
    /// protected, so subclasses can see it.
    /// </summary>
    protected static TaxData2010e mTaxDataInstance = null;
    /// <summary>
    /// This and each property below read and write their m-prefixed field with no checks, so a null
    /// or empty value set here is stored as is.
    /// </summary>
    public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables {
      get { return mWithholdingTables; }
      set { mWithholdingTables = value; }
    }
    public decimal WhAllowance {
      get { return mWhAllowance; }
      set { mWhAllowance = value; }
    }
    public TaxRateSchedule Cdcc {
      get { return mCdcc; }
      set { mCdcc = value; }
    }
    public decimal Urecap1250GainsRate {
      get { return mUrecap1250GainsRate; }
      set { mUrecap1250GainsRate = value; }
    }
    public decimal ShortTermCapGainsRate {
      get { return mShortTermCapGainsRate; }
      set { mShortTermCapGainsRate = value; }
    }
    public decimal FicaRate {
      get { return mFicaRate; }
      set { mFicaRate = value; }
    }
    public Dictionary<MaritalStatus, CreditFormula> AeicFormulas {
      get { return mAeicFormulas; }
      set { mAeicFormulas = value; }
    }
    public decimal[] CccBase {
      get { return mCccBase; }
      set { mCccBase = value; }
    }
    public decimal MedicareWageRate {
      get { return mMedicareWageRate; }
      set { mMedicareWageRate = value; }
    }
    public Dictionary<EicFormulaType, CreditFormula> EicFormulas {
      get { return mEicFormulas; }
      set { mEicFormulas = value; }
    }
    public decimal ElderlyBlindStdExemptionUnmarried {
      get { return mElderlyBlindStdExemptionUnmarried; }
      set { mElderlyBlindStdExemptionUnmarried = value; }
    }
    public decimal CtcRefundRate {
      get { return mCtcRefundRate; }
      set { mCtcRefundRate = value; }
    }
    public decimal MedicareSelfEmpRate {
      get { return mMedicareSelfEmpRate; }
      set { mMedicareSelfEmpRate = value; }
    }
    public Dictionary<FilingStatus, FilingStatusData> FilingStatusData {
      get { return mFilingStatusData; }
      set { mFilingStatusData = value; }
    }
    public decimal CtcCredit {
      get { return mCtcCredit; }
      set { mCtcCredit = value; }
    }
    public decimal[] CccRate {
      get { return mCccRate; }
      set { mCccRate = value; }
    }
    public decimal SelfEmpHeaInsDed {
      get { return mSelfEmpHeaInsDed; }
      set { mSelfEmpHeaInsDed = value; }
    }
    public decimal SelfEmpRate {
      get { return mSelfEmpRate; }
      set { mSelfEmpRate = value; }
    }
    public decimal ElderlyBlindStdExemptionMarried {
      get { return mElderlyBlindStdExemptionMarried; }
      set { mElderlyBlindStdExemptionMarried = value; }
    }
    public decimal SelfEmpFloor {
      get { return mSelfEmpFloor; }
      set { mSelfEmpFloor = value; }
    }
    public decimal SelfEmpNetMult {
      get { return mSelfEmpNetMult; }
      set { mSelfEmpNetMult = value; }
    }
    public decimal LowestCapGainsRate {
      get { return mLowestCapGainsRate; }
      set { mLowestCapGainsRate = value; }
    }
    public decimal CtcRefundThreshhold {
      get { return mCtcRefundThreshhold; }
      set { mCtcRefundThreshhold = value; }
    }
    public decimal PersonalExemption {
      get { return mPersonalExemption; }
      set { mPersonalExemption = value; }
    }
    public decimal FicaBasis {
      get { return mFicaBasis; }
      set { mFicaBasis = value; }
    }
    public decimal EicInvestCap {
      get { return mEicInvestCap; }
      set { mEicInvestCap = value; }
    }
    public decimal LongTermCapGainsRate {
      get { return mLongTermCapGainsRate; }
      set { mLongTermCapGainsRate = value; }
    }
    /// <summary>
    /// The dictionaries are created in field initializers because these run before the constructor
    /// body, which writes into them by key; without an initializer those writes would throw a
    /// NullReferenceException.
    /// </summary>
    protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
    protected decimal mWhAllowance = 291.0M;
    /// <summary>
    /// Sixteen entries: the first argument starts at 0, then rises from 15000 to 43000 in steps of
    /// 2000, while the second falls by 0.01 from 0.35 to 0.20; 00.23M is the same decimal literal
    /// as 0.23M.
    /// </summary>
    protected TaxRateSchedule mCdcc = new TaxRateSchedule(new Bracket[] {
        new Bracket(0.0M, 0.35M),
        new Bracket(15000.0M, 0.34M),
        new Bracket(17000.0M, 0.33M),
        new Bracket(19000.0M, 0.32M),
        new Bracket(21000.0M, 0.31M),
        new Bracket(23000.0M, 0.30M),
        new Bracket(25000.0M, 0.29M),
        new Bracket(27000.0M, 0.28M),
        new Bracket(29000.0M, 0.27M),
        new Bracket(31000.0M, 0.26M),
        new Bracket(33000.0M, 0.25M),
        new Bracket(35000.0M, 0.24M),
        new Bracket(37000.0M, 00.23M),
        new Bracket(39000.0M, 0.22M),
        new Bracket(41000.0M, 0.21M),
        new Bracket(43000.0M, 0.20M)});

    protected decimal mUrecap1250GainsRate = .25M;
    protected decimal mShortTermCapGainsRate = .15M;
    protected decimal mFicaRate = .062M;
    protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
    /// <summary>
    /// Has two entries, as does mCccRate below, so 0 and 1 are the only valid indexes into either
    /// array.
    /// </summary>
    protected decimal[] mCccBase = new decimal[] { 3000.0M, 6000.0M };
    protected decimal mMedicareWageRate = .0145M;
    protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();
    protected decimal mElderlyBlindStdExemptionUnmarried = 1450.0M;
    protected decimal mCtcRefundRate = 0.15M;
    protected decimal mMedicareSelfEmpRate = .029M;
    protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
    protected decimal mCtcCredit = 1000.0M;
    /// <summary>
    /// Both entries hold the same value, 0.35.
    /// </summary>
    protected decimal[] mCccRate = new decimal[]{ .35M, .35M };
    protected decimal mSelfEmpHeaInsDed = 1.0M;
    protected decimal mSelfEmpRate = .1240M;
    protected decimal mElderlyBlindStdExemptionMarried = 1150.0M;
    protected decimal mSelfEmpFloor = 400.0M;
    protected decimal mSelfEmpNetMult = .9235M;
    protected decimal mLowestCapGainsRate = 0.0M;
    protected decimal mCtcRefundThreshhold = 3000.0M;
    protected decimal mPersonalExemption = 3600.0M;
    protected decimal mFicaBasis = 106800.0M;
    protected decimal mEicInvestCap = 2950.0M;
    protected decimal mLongTermCapGainsRate = .05M;

    /// <summary>
    /// Protected, so code outside this class and its subclasses must go through GetInstance. Each
    /// entry is set by indexer assignment, which replaces an existing key instead of throwing on a
    /// duplicate.
    /// </summary>
    protected TaxData2010e() {
      // Both withholding tables have seven entries with the same sequence of second arguments,
      // starting at 0.0; Married's first arguments are larger than Unmarried's at every position
      // after the first.
      WithholdingTables[MaritalStatus.Married] = new TaxRateSchedule( new Bracket[] {
          new Bracket(0.0M, 0.0M),
          new Bracket(1352.0M, 0.1M),
          new Bracket(2099.0M, 0.15M),
          new Bracket(6493.0M,  0.25M),
          new Bracket(10139.0M, 0.28M),
          new Bracket(18591.0M, 0.33M),
          new Bracket(32676.0M, 0.35M)});

      WithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule( new Bracket[] {
          new Bracket(0.0M, 0.0M),
          new Bracket(615.0M, 0.1M),
          new Bracket(893.0M, 0.15M),
          new Bracket(3107.0M, 0.25M),
          new Bracket(5710.0M, 0.28M),
          new Bracket(14901.0M, 0.33M),
          new Bracket(32187.0M, 0.35M)});
      // AEIC
      CreditFormula aeicFormula = new CreditFormula();
      // The Married and Unmarried formulas share PhaseInRate, IncomeBase and PhaseOutRate and
      // differ only in StartPhaseOut, 1838.55 against 1409.04.
      aeicFormula.PhaseInRate = .204M;
      aeicFormula.IncomeBase = 767.35M;
      aeicFormula.PhaseOutRate = .09588M;
      aeicFormula.StartPhaseOut = 1838.55M;
      AeicFormulas[MaritalStatus.Married] = aeicFormula;
      
      aeicFormula = new CreditFormula();
      aeicFormula.PhaseInRate = .204M;
      aeicFormula.IncomeBase = 767.35M;
      aeicFormula.PhaseOutRate = .09588M;
      aeicFormula.StartPhaseOut = 1409.04M;
      AeicFormulas[MaritalStatus.Unmarried] = aeicFormula;

      // EIC
      CreditFormula eicFormula = new CreditFormula();
      // OneKid, TwoKids and ThreeOrMoreKids all use StartPhaseOut 16912.60, and TwoKids and
      // ThreeOrMoreKids differ only in PhaseInRate, 0.40 against 0.45.
      eicFormula.PhaseInRate = .34M;
      eicFormula.IncomeBase = 9218.50M;
      eicFormula.PhaseOutRate = .15980M;
      eicFormula.StartPhaseOut = 16912.60M;
      EicFormulas[EicFormulaType.OneKid] = eicFormula;

      eicFormula = new CreditFormula();
      eicFormula.PhaseInRate = .40M;
      eicFormula.IncomeBase = 12947.10M;
      eicFormula.PhaseOutRate = .21060M;
      eicFormula.StartPhaseOut = 16912.60M;
      EicFormulas[EicFormulaType.TwoKids] = eicFormula;

      eicFormula = new CreditFormula();
      // NoKids is the only formula whose phase-in and phase-out rates are equal, both 0.0765.
      eicFormula.PhaseInRate = .0765M;
      eicFormula.IncomeBase = 6149.10M;
      eicFormula.PhaseOutRate = .0765M;
      eicFormula.StartPhaseOut = 7694.10M;
      EicFormulas[EicFormulaType.NoKids] = eicFormula;

      eicFormula = new CreditFormula();
      eicFormula.PhaseInRate = .45M;
      eicFormula.IncomeBase = 12947.10M;
      eicFormula.PhaseOutRate = .21060M;
      eicFormula.StartPhaseOut = 16912.60M;
      EicFormulas[EicFormulaType.ThreeOrMoreKids] = eicFormula;

      // Each of the four filing statuses gets its own FilingStatusData with a six-entry income
      // schedule whose second arguments run 0.10, 0.15, 0.25, 0.28, 0.33, 0.35; only the first
      // arguments and the scalar fields vary by status.
      FilingStatusData mfj = new FilingStatusData();
      mfj.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
          new Bracket(0.0M, 0.10M),
          new Bracket(12308.5M, 0.15M),
          new Bracket(46865.0M, 0.25M),
          new Bracket(120973.5M, 0.28M),
          new Bracket(195906.0M, 0.33M),
          new Bracket(384138.5M, 0.35M)});

      mfj.AmtCeiling = 304904.0M;
      mfj.AmtExemption = 48101.0M;
      mfj.AmtPhaseoutStart = 112500.0M;
      mfj.ItemDedThresh = 171800.0M;
      mfj.CtcPhaseout = 75000.0M;
      mfj.FicaWkshtLine8 = 25000.0M;
      mfj.FicaWkshtLine10 = 9000.0M;
      mfj.StandardDeduction = 8600.0M;
      mfj.CapitalLossCap = 3000.0M;
      mfj.ExemptionCap = 340925.0M;
      mfj.ExemptionPhaseout = 214750.0M;
      FilingStatusData[FilingStatus.MarriedFilingJoint] = mfj;

      // The first three first arguments match Single's schedule (0, 8600.50, 34968.50), while the
      // fourth to sixth are lower than Single's.
      FilingStatusData mfs = new FilingStatusData();
      mfs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
          new Bracket(0.0M, 0.10M),
          new Bracket(8600.50M, 0.15M),
          new Bracket(34968.50M, 0.25M),
          new Bracket(70580.75M, 0.28M),
          new Bracket(107557.75M, 0.33M),
          new Bracket(192069.25M, 0.35M)});

      mfs.AmtCeiling = 221157.0M;
      mfs.AmtExemption = 36539.25M;
      mfs.AmtPhaseoutStart = 75000.0M;
      // Half of the 171800 used by the other three statuses, as CapitalLossCap 1500 below is half
      // of their 3000.
      mfs.ItemDedThresh = 85900.0M;
      mfs.CtcPhaseout = 55000.0M;
      mfs.FicaWkshtLine8 = 25000.0M;
      mfs.FicaWkshtLine10 = 9000.0M;
      mfs.StandardDeduction = 5850.0M;
      mfs.CapitalLossCap = 1500.0M;
      mfs.ExemptionCap = 191950.0M;
      mfs.ExemptionPhaseout = 128850.0M;
      FilingStatusData[FilingStatus.MarriedFilingSeparate] = mfs;

      FilingStatusData hoh = new FilingStatusData();
      // The last entry's first argument, 384138.5, is the same as in the MarriedFilingJoint and
      // Single schedules.
      hoh.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
          new Bracket(0.0M, 0.10M),
          new Bracket(17201.0M, 0.15M),
          new Bracket(69937.0M, 0.25M),
          new Bracket(141161.5M, 0.28M),
          new Bracket(215115.5M, 0.33M),
          new Bracket(384138.5M, 0.35M)});

      hoh.AmtCeiling = 442314.0M;
      hoh.AmtExemption = 73078.5M;
      hoh.AmtPhaseoutStart = 150000.0M;
      hoh.ItemDedThresh = 171800.0M;
      hoh.CtcPhaseout = 110000.0M;
      hoh.FicaWkshtLine8 = 32000.0M;
      hoh.FicaWkshtLine10 = 12000.0M;
      hoh.StandardDeduction = 11750.0M;
      hoh.CapitalLossCap = 3000.0M;
      hoh.ExemptionCap = 383875.0M;
      hoh.ExemptionPhaseout = 257700.0M;
      FilingStatusData[FilingStatus.HeadOfHousehold] = hoh;

      // AmtCeiling, AmtExemption, AmtPhaseoutStart, ItemDedThresh, CtcPhaseout, CapitalLossCap and
      // both FicaWksht values match MarriedFilingJoint; StandardDeduction, ExemptionCap,
      // ExemptionPhaseout and the schedule differ.
      FilingStatusData s = new FilingStatusData();
      s.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
          new Bracket(0.0M, 0.10M),
          new Bracket(8600.50M, 0.15M),
          new Bracket(34968.50M, 0.25M),
          new Bracket(84717.50M, 0.28M),
          new Bracket(176696.50M, 0.33M),
          new Bracket(384138.50M, 0.35M)});

      s.AmtCeiling = 304904.0M;
      s.AmtExemption = 48101.0M;
      s.AmtPhaseoutStart = 112500.0M;
      s.ItemDedThresh = 171800.0M;
      s.CtcPhaseout = 75000.0M;
      s.FicaWkshtLine8 = 25000.0M;
      s.FicaWkshtLine10 = 9000.0M;
      s.StandardDeduction = 5850.0M;
      s.CapitalLossCap = 3000.0M;
      s.ExemptionCap = 297975.0M;
      s.ExemptionPhaseout = 171800.0M;
      FilingStatusData[FilingStatus.Single] = s;
      // Runs last, after all four statuses are stored, so it receives the complete dictionary
      // rather than a partly filled one.
      SurvivingSpouseFigures.Add(FilingStatusData);
    }

    /// <summary>
    /// The first call runs the constructor and stores the result in mTaxDataInstance; every later
    /// call returns that same object without building another.
    /// </summary>
    public static TaxData2010e GetInstance() {
      if (mTaxDataInstance==null) {
        mTaxDataInstance = new TaxData2010e();
      }
      return mTaxDataInstance;
    }
}
}

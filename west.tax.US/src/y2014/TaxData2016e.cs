//*************************************************************************
//  TaxData2016e.cs
//
//  Implementation of tax data for 2016 Projected.
//
//*************************************************************************

using System;
using System.Collections.Generic;

namespace west.tax.us.y2014
{
  /// <summary>
  /// Keeps a single shared object of US tax figures that USTaxCalculator2016Estimated returns from
  /// Data. It holds scalar rates and amounts, int-keyed earned income credit formulas,
  /// marital-status withholding schedules and per-filing-status records. Everything is filled by
  /// the protected constructor, and objects are obtained through GetInstance. Public setters and
  /// collection getters give callers direct access to the stored values and objects, so any edit
  /// made through them is seen by every later reader of the instance.
  /// </summary>
  public class TaxData2016e : ITaxData
  {
    //*********************************************************************
    //  Fields
    //*********************************************************************

    protected static TaxData2016e mTaxDataInstance;

    /// <summary>
    /// Stored as the literal 0.9235, equal to 1 − (0.062 + 0.0145), the constructor's FicaRate plus
    /// MedicareWageRate subtracted from one.
    /// </summary>
    protected decimal mSelfEmpNetMult;
    protected decimal mCtcRefundThreshhold;
    protected decimal mEicInvestCap;
    /// <summary>
    /// A fraction, not a dollar figure; 0.1 after construction.
    /// </summary>
    protected decimal mMedicalDeductionCap;
    protected decimal mSelfEmpFloor;
    /// <summary>
    /// 0.029 after construction, twice MedicareWageRate's 0.0145.
    /// </summary>
    protected decimal mMedicareSelfEmpRate;
    protected decimal mElderlyBlindStdExemptionUnmarried;
    protected decimal mElderlyBlindStdExemptionMarried;
    /// <summary>
    /// A bracket schedule with sixteen entries, not a single rate.
    /// </summary>
    protected TaxRateSchedule mCdcc;
    /// <summary>
    /// 0.124 after construction, twice FicaRate's 0.062.
    /// </summary>
    protected decimal mSelfEmpRate;
    protected decimal mFicaBasis;
    protected decimal mPersonalExemption;
    protected decimal mFicaRate;
    protected decimal mCtcCredit;
    protected decimal mUrecap1250GainsRate;
    protected decimal mCtcRefundRate;
    protected decimal mSelfEmpHeaInsDed;
    protected decimal mMedicareWageRate;

    /// <summary>
    /// Only keys 0 through 3 are filled; a different key has no entry, and the Dictionary indexer
    /// throws KeyNotFoundException when asked for one.
    /// </summary>
    protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
    /// <summary>
    /// Paired with mCccBase by index, positions 0 and 1 only; the constructor swaps in a new array
    /// with the same two values.
    /// </summary>
    protected decimal[] mCccRate = { 0.35M, 0.35M };
    /// <summary>
    /// Receives schedules for Unmarried and Married only.
    /// </summary>
    protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
    /// <summary>
    /// Index 0 holds 3000 and index 1 holds 6000, each matched to the rate at the same index in
    /// mCccRate.
    /// </summary>
    protected decimal[] mCccBase = { 3000.0M, 6000.0M };
    /// <summary>
    /// The constructor stores four statuses here before passing the dictionary to
    /// SurvivingSpouseFigures.Add.
    /// </summary>
    protected Dictionary<FilingStatus,FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
    /// <summary>
    /// Left without entries by the constructor; it is empty unless formulas are stored through
    /// AeicFormulas.
    /// </summary>
    protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas  = new Dictionary<MaritalStatus, CreditFormula>();

    //*********************************************************************
    //  Properties
    //*********************************************************************

    public decimal SelfEmpNetMult
    {
      get
      {
        return mSelfEmpNetMult;
      }
      set
      {
        mSelfEmpNetMult = value;
      }
    }

    public decimal CtcRefundThreshhold
    {
      get
      {
        return mCtcRefundThreshhold;
      }
      set
      {
        mCtcRefundThreshhold = value;
      }
    }

    public decimal EicInvestCap
    {
      get
      {
        return mEicInvestCap;
      }
      set
      {
        mEicInvestCap = value;
      }
    }
    /// <summary>
    /// Gives out the stored dictionary itself; edits or a replacement apply to every user of the
    /// singleton, and a replacement lacking keys 0 to 3 drops the formulas the constructor put
    /// there.
    /// </summary>
    public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
    {
      get
      {
        return mEicFormulas;
      }
      set
      {
        mEicFormulas = value;
      }
    }

    /// <summary>
    /// The live array is returned, so an element write changes the rate for everyone; a new array
    /// stays paired with CccBase only if its length and order match.
    /// </summary>
    public Decimal[] CccRate
    {
      get
      {
        return mCccRate;
      }
      set
      {
        mCccRate = value;
      }
    }
    /// <summary>
    /// Stored as a fraction, 0.1, so replacements are rates rather than amounts.
    /// </summary>
    public decimal MedicalDeductionCap
    {
      get
      {
        return mMedicalDeductionCap;
      }
      set
      {
        mMedicalDeductionCap = value;
      }
    }

    public decimal SelfEmpFloor
    {
      get
      {
        return mSelfEmpFloor;
      }
      set
      {
        mSelfEmpFloor = value;
      }
    }

    /// <summary>
    /// The stored dictionary is returned; Unmarried and Married are its only keys unless a caller
    /// adds others.
    /// </summary>
    public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
    {
      get
      {
        return mWithholdingTables;
      }
      set
      {
        mWithholdingTables = value;
      }
    }

    /// <summary>
    /// Not linked to MedicareWageRate; the 2 × relation from the constructor lasts only if both are
    /// changed together.
    /// </summary>
    public decimal MedicareSelfEmpRate
    {
      get
      {
        return mMedicareSelfEmpRate;
      }
      set
      {
        mMedicareSelfEmpRate = value;
      }
    }
    public decimal ElderlyBlindStdExemptionUnmarried
    {
      get
      {
        return mElderlyBlindStdExemptionUnmarried;
      }
      set
      {
        mElderlyBlindStdExemptionUnmarried = value;
      }
    }
    public decimal ElderlyBlindStdExemptionMarried
    {
      get
      {
        return mElderlyBlindStdExemptionMarried;
      }
      set
      {
        mElderlyBlindStdExemptionMarried = value;
      }
    }

    /// <summary>
    /// The shared schedule object; assigning a new one replaces it for all users of the instance.
    /// </summary>
    public TaxRateSchedule Cdcc
    {
      get
      {
        return mCdcc;
      }
      set
      {
        mCdcc = value;
      }
    }

    /// <summary>
    /// Not recomputed when FicaRate changes, so the doubling has to be kept by hand.
    /// </summary>
    public decimal SelfEmpRate
    {
      get
      {
        return mSelfEmpRate;
      }
      set
      {
        mSelfEmpRate = value;
      }
    }

    /// <summary>
    /// One amount for all filing statuses, 118500 after construction.
    /// </summary>
    public decimal FicaBasis
    {
      get
      {
        return mFicaBasis;
      }
      set
      {
        mFicaBasis = value;
      }
    }

    /// <summary>
    /// The array itself is returned; its two positions line up with CccRate, so resizing or
    /// reordering only one breaks the pairing.
    /// </summary>
    public Decimal[] CccBase
    {
      get
      {
        return mCccBase;
      }
      set
      {
        mCccBase = value;
      }
    }

    public decimal PersonalExemption
    {
      get
      {
        return mPersonalExemption;
      }
      set
      {
        mPersonalExemption = value;
      }
    }

    /// <summary>
    /// Setting this alone leaves SelfEmpRate and SelfEmpNetMult at values that match 0.062.
    /// </summary>
    public decimal FicaRate
    {
      get
      {
        return mFicaRate;
      }
      set
      {
        mFicaRate = value;
      }
    }

    /// <summary>
    /// A dictionary assigned here is not passed through SurvivingSpouseFigures.Add, so it carries
    /// only the statuses already in it.
    /// </summary>
    public Dictionary<FilingStatus,FilingStatusData> FilingStatusData
    {
      get
      {
        return mFilingStatusData;
      }
      set
      {
        mFilingStatusData = value;
      }
    }
    public decimal CtcCredit
    {
      get
      {
        return mCtcCredit;
      }
      set
      {
        mCtcCredit = value;
      }
    }

    public decimal Urecap1250GainsRate
    {
      get
      {
        return mUrecap1250GainsRate;
      }
      set
      {
        mUrecap1250GainsRate = value;
      }
    }

    public decimal CtcRefundRate
    {
      get
      {
        return mCtcRefundRate;
      }
      set
      {
        mCtcRefundRate = value;
      }
    }
    /// <summary>
    /// Has no entries after construction; reads return nothing for any key until formulas are
    /// added.
    /// </summary>
    public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
    {
      get
      {
        return mAeicFormulas;
      }
      set
      {
        mAeicFormulas = value;
      }
    }

    public decimal SelfEmpHeaInsDed
    {
      get
      {
        return mSelfEmpHeaInsDed;
      }
      set
      {
        mSelfEmpHeaInsDed = value;
      }
    }

    /// <summary>
    /// Setting this alone leaves MedicareSelfEmpRate and SelfEmpNetMult at values that match
    /// 0.0145.
    /// </summary>
    public decimal MedicareWageRate
    {
      get
      {
        return mMedicareWageRate;
      }
      set
      {
        mMedicareWageRate = value;
      }
    }


    //*********************************************************************
    //  Constructor
    //*********************************************************************

    protected TaxData2016e()
    {
      // All scalars are literals rather than computed values, so the field relations hold only
      // because the chosen numbers agree.
      mFicaBasis = 118500.0M;
      mFicaRate = 0.062M;
      mSelfEmpRate = 0.124M;
      mSelfEmpFloor = 400.0M;
      // Because 0.9235 is written out, not derived, it keeps its value if either payroll rate is
      // later changed.
      mSelfEmpNetMult = 0.9235M;
      mSelfEmpHeaInsDed = 1.0M;
      // A fraction (0.1) in the middle of dollar amounts and rates.
      mMedicalDeductionCap = 0.1M;
      mMedicareWageRate = 0.0145M;
      mMedicareSelfEmpRate = 0.029M;
      // A flat 4050 per exemption, shared by all filing statuses.
      mPersonalExemption = 4050.0M;
      mCtcCredit = 1000.0M;
      mCtcRefundThreshhold = 3000.0M;
      mCtcRefundRate = 0.15M;
      // Unmarried receives the larger add-on, 1550, against 1250 for married.
      mElderlyBlindStdExemptionUnmarried = 1550.0M;
      mElderlyBlindStdExemptionMarried = 1250.0M;
      mUrecap1250GainsRate = 0.25M;
      mEicInvestCap = 3400.0M;

      // Each key gets a freshly constructed formula assigned to f; reusing one object would leave
      // every key pointing at the values written last.
      EarnedIncomeCreditFormula f;
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.450M;
      f.PhaseOutRate = 0.2106M;
      f.MaxCredit = 6269.0M;
      // In all four formulas the Married cap sits 5550 above the Unmarried one, here 53505 −
      // 47955.
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried, 47955.0M },
                                                                   { MaritalStatus.Married,   53505.0M } };
      // Filled from key 3 downward; MaxCredit shrinks with the key (6269, 5572, 3373, 506), and
      // PhaseInRate does too (0.45, 0.40, 0.34, 0.0765).
      EicFormulas[3] = f;
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.400M;
      f.PhaseOutRate = 0.2106M;
      f.MaxCredit = 5572.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried, 44648.0M },
                                                                   { MaritalStatus.Married,   50198.0M } };
      EicFormulas[2] = f;
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.340M;
      // Key 1's 0.1598 phase-out is lower than the 0.2106 used by keys 2 and 3.
      f.PhaseOutRate = 0.1598M;
      f.MaxCredit = 3373.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus,decimal> { { MaritalStatus.Unmarried, 39296.0M },
                                                                  { MaritalStatus.Married,   44846.0M } };
      EicFormulas[1] = f;
      f = new EarnedIncomeCreditFormula();
      // Key 0 phases in and out at the same 0.0765, which equals FicaRate plus MedicareWageRate.
      f.PhaseInRate = 0.0765M;
      f.PhaseOutRate = 0.0765M;
      f.MaxCredit = 506.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried,  14880.0M },
                                                                   { MaritalStatus.Married,    20430.0M } };
      EicFormulas[0] = f;

      // New arrays with the initializer values: base 3000 and rate 0.35 at index 0, base 6000 and
      // rate 0.35 at index 1.
      mCccBase = new Decimal[] { 3000.0M, 6000.0M };
      mCccRate = new Decimal[] { 0.35M, 0.35M };
      // Ascending amounts from 0 to 43000: 0.35 from 0, then one hundredth lower at every 2000
      // step from 15000, so the 31000 bracket carries 0.26 and the final 43000 bracket carries
      // 0.20.
      mCdcc = new TaxRateSchedule(new Bracket[] { new Bracket     ( 0M,    0.35M ),
                                                  new Bracket( 15000M,    0.34M ),
                                                  new Bracket( 17000M,    0.33M ),
                                                  new Bracket( 19000M,    0.32M ),
                                                  new Bracket( 21000M,    0.31M ),
                                                  new Bracket( 23000M,    0.30M ),
                                                  new Bracket( 25000M,    0.29M ),
                                                  new Bracket( 27000M,    0.28M ),
                                                  new Bracket( 29000M,    0.27M ),
                                                  new Bracket( 31000M,    0.26M ),
                                                  new Bracket( 33000M,    0.25M ),
                                                  new Bracket( 35000M,    0.24M ),
                                                  new Bracket( 37000M,    0.23M ),
                                                  new Bracket( 39000M,    0.22M ),
                                                  new Bracket( 41000M,    0.21M ),
                                                  new Bracket( 43000M,    0.20M ) } );
      // Begins with a 0.00 bracket below 188, then climbs through 0.10, 0.15, 0.25, 0.28, 0.33 and
      // 0.35 to 0.396, with all amounts ascending.
      mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[] { new Bracket(        0.0M,    0.00M ),
                                                                                        new Bracket(    188.0M,    0.10M ),
                                                                                        new Bracket(    960.0M,    0.15M ),
                                                                                        new Bracket(   3325.0M,    0.25M ),
                                                                                        new Bracket(   7783.0M,    0.28M ),
                                                                                        new Bracket(  16033.0M,    0.33M ),
                                                                                        new Bracket(  34633.0M,    0.35M ),
                                                                                        new Bracket(  34775.0M,    0.396M )} );
      // The same eight rates as the unmarried schedule, with every bound above zero higher, e.g.
      // 713 against 188 where 0.10 starts.
      mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(  new Bracket[] { new Bracket(        0.0M,    0.00M ),
                                                                                        new Bracket(    713.0M,    0.10M ),
                                                                                        new Bracket(   2258.0M,    0.15M ),
                                                                                        new Bracket(   6988.0M,    0.25M ),
                                                                                        new Bracket(  13371.0M,    0.28M ),
                                                                                        new Bracket(  20000.0M,    0.33M ),
                                                                                        new Bracket(  35158.0M,    0.35M ),
                                                                                        new Bracket(  39625.0M,    0.396M )} );

      // The four filing statuses are keyed here; SurvivingSpouse is added at the end from the
      // joint figures (SurvivingSpouseFigures).
      FilingStatusData[FilingStatus.Single] = new FilingStatusData  {
                                                                       AmtPhaseoutStart    =  119700.0M,
                                                                       FicaWkshtLine10     =   9000.0M,
                                                                       AmtCeiling          =  335300.0M,
                                                                       AmtExemption        =   53900.0M,
                                                                       ItemDedThresh       =  259400.0M,
                                                                       CtcPhaseout         =   75000.0M,
                                                                       FicaWkshtLine8      =  25000.0M,
                                                                       StandardDeduction   =   6300.0M,
                                                                       CapitalLossCap      =    3000.0M,
                                                                       ExemptionCap        =  381900.0M,
                                                                       ExemptionPhaseout   =  259400.0M,
                                                                       AmtLine30Cap        =  186300.0M,
                                                                       AmtLine30Reduction  =   3726.0M,
                                                                        IncomeTaxSchedule  =   new TaxRateSchedule(new Bracket[]
                                                                                                                   {
                                                                                                                       new Bracket(     0.0M,      0.10M ),
                                                                                                                       new Bracket( 9275.0M,      0.15M ),
                                                                                                                       new Bracket(37650.0M,      0.25M ),
                                                                                                                       new Bracket(91150.0M,      0.28M ),
                                                                                                                       new Bracket(190150.0M,     0.33M ),
                                                                                                                       new Bracket(413350.0M,     0.35M ),
                                                                                                                       new Bracket(415050.0M,     0.396M)
                                                                                                                   } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(200000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(200000.0M,  0.038M )
                                                                   };
      // Compared with Single, the 0.15 and 0.25 bounds double (9275 to 18550, 37650 to 75300), the
      // 0.35 bound stays 413350, and StandardDeduction goes from 6300 to 12600. In every status
      // AmtCeiling is AmtPhaseoutStart plus four AmtExemptions (159700 + 4 × 83800 = 494900), and
      // ItemDedThresh equals ExemptionPhaseout. For Single, joint and head of household,
      // ExemptionCap is 122500 above ExemptionPhaseout (433800 − 311300).
      FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData  {
                                                                        AmtPhaseoutStart    =  159700.0M,
                                                                        FicaWkshtLine10     =  12000.0M,
                                                                        AmtCeiling          =  494900.0M,
                                                                        AmtExemption        =   83800.0M,
                                                                        ItemDedThresh       =  311300.0M,
                                                                        CtcPhaseout         =  110000.0M,
                                                                        FicaWkshtLine8      =  32000.0M,
                                                                        StandardDeduction   =  12600.0M,
                                                                        CapitalLossCap      =   3000.0M,
                                                                        ExemptionCap        =  433800.0M,
                                                                        ExemptionPhaseout   =  311300.0M,
                                                                        AmtLine30Cap        =  186300.0M,
                                                                        AmtLine30Reduction  =   3726.0M,
                                                                        IncomeTaxSchedule   =   new TaxRateSchedule(  new Bracket[]
                                                                                                                      {
                                                                                                                           new Bracket(     0.0M,  0.10M  ),
                                                                                                                           new Bracket( 18550.0M,  0.15M  ),
                                                                                                                           new Bracket( 75300.0M,  0.25M  ),
                                                                                                                           new Bracket(151900.0M,  0.28M  ),
                                                                                                                           new Bracket(231450.0M,  0.33M  ),
                                                                                                                           new Bracket(413350.0M,  0.35M  ),
                                                                                                                           new Bracket(466950.0M,  0.396M )
                                                                                                                      } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(250000.0M,   0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(250000.0M,   0.038M )
                                                                     };
      // Every amount is half the joint figure except FicaWkshtLine8 and FicaWkshtLine10, which
      // equal Single's. That includes all brackets (466950 to 233475), the AMT figures,
      // StandardDeduction 6300, CapitalLossCap 1500, CtcPhaseout 55000, the 125000 Medicare bounds
      // and the 61250 gap between ExemptionCap and ExemptionPhaseout. AmtLine30Reduction is 2
      // percent of AmtLine30Cap here (93150 × 0.02 = 1863) and in every other status (186300 ×
      // 0.02 = 3726).
      FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData  {
                                                                       AmtPhaseoutStart    =  79850.0M,
                                                                       FicaWkshtLine10     =   9000.0M,
                                                                       AmtCeiling          =  247450.0M,
                                                                       AmtExemption        =   41900.0M,
                                                                       ItemDedThresh       =  155650.0M,
                                                                       CtcPhaseout         =   55000.0M,
                                                                       FicaWkshtLine8      =  25000.0M,
                                                                       StandardDeduction   =   6300.0M,
                                                                       CapitalLossCap      =   1500.0M,
                                                                       ExemptionCap        =  216900.0M,
                                                                       ExemptionPhaseout   =  155650.0M,
                                                                       AmtLine30Cap        =   93150.0M,
                                                                       AmtLine30Reduction  =   1863.0M,
                                                                       IncomeTaxSchedule   =   new TaxRateSchedule(  new Bracket[]
                                                                                                                     {
                                                                                                                          new Bracket(     0.0M,  0.10M  ),
                                                                                                                          new Bracket( 9275.0M,  0.15M  ),
                                                                                                                          new Bracket(37650.0M,  0.25M  ),
                                                                                                                          new Bracket(75950.0M,  0.28M  ),
                                                                                                                          new Bracket(115725.0M, 0.33M  ),
                                                                                                                          new Bracket(206675.0M, 0.35M  ),
                                                                                                                          new Bracket(233475.0M, 0.396M )
                                                                                                                     } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(125000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(125000.0M,  0.038M )
                                                                 };
      // Head of household figures.
      FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData  {
                                                                        AmtPhaseoutStart    =  119700.0M,
                                                                        FicaWkshtLine10     =   9000.0M,
                                                                        AmtCeiling          =  335300.0M,
                                                                        AmtExemption        =   53900.0M,
                                                                        ItemDedThresh       =  285350.0M,
                                                                        CtcPhaseout         =   75000.0M,
                                                                        FicaWkshtLine8      =  25000.0M,
                                                                        StandardDeduction   =   9300.0M,
                                                                        CapitalLossCap      =   3000.0M,
                                                                        ExemptionCap        =  407850.0M,
                                                                        ExemptionPhaseout   =  285350.0M,
                                                                        AmtLine30Cap        =  186300.0M,
                                                                        AmtLine30Reduction  =    3726.0M,
                                                                        IncomeTaxSchedule   =  new TaxRateSchedule (
                                                                                                                   new Bracket[]
                                                                                                                   {
                                                                                                                       new Bracket(     0.0M, 0.10M  ),
                                                                                                                       new Bracket( 13250.0M, 0.15M  ),
                                                                                                                       new Bracket(50400.0M, 0.25M  ),
                                                                                                                       new Bracket(130150.0M, 0.28M  ),
                                                                                                                       new Bracket(210800.0M, 0.33M  ),
                                                                                                                       new Bracket(413350.0M,0.35M  ),
                                                                                                                       new Bracket(441000.0M,0.396M )
                                                                                                                   } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(200000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(200000.0M,  0.038M )
                                                                    };

      // Runs only after all four statuses are stored, head of household included, which shares
      // Single's AMT, CtcPhaseout, FICA worksheet and Medicare figures but uses StandardDeduction
      // 9300 and its own brackets. The call receives the live dictionary, so whatever it stores
      // shows up through FilingStatusData.
      SurvivingSpouseFigures.Add(FilingStatusData);
    }

    //********************************************************************
    //  GetInstance
    //*********************************************************************

    public static TaxData2016e GetInstance()
    {
      // Only the first call constructs; the result stays in the static field for every later call.
      if(mTaxDataInstance == null)
      {
        mTaxDataInstance = new TaxData2016e();
      }
      // Every caller, including each USTaxCalculator2016Estimated through Data, receives this one
      // object and shares any change made to it.
      return mTaxDataInstance;
    }


    //*********************************************************************
  }
}

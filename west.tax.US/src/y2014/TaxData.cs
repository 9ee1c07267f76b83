//*************************************************************************
//  TaxData.cs
//
//  Implementation of tax data for 2014.
//
//*************************************************************************

using System;
using System.Collections.Generic;

namespace west.tax.us.y2014
{
  /// <summary>
  /// Holds the 2014 federal figures as one shared object. Values are set once in the
  /// constructor, but every property has a public setter, so any holder of the instance can change
  /// them for all users.
  /// </summary>
  public class TaxData : ITaxData
  {
    //*********************************************************************
    //  Fields
    //*********************************************************************

    protected static TaxData mTaxDataInstance;

    protected decimal mSelfEmpNetMult;
    protected decimal mCtcRefundThreshhold;
    protected decimal mEicInvestCap;
    protected decimal mMedicalDeductionCap;
    protected decimal mSelfEmpFloor;
    protected decimal mMedicareSelfEmpRate;
    protected decimal mElderlyBlindStdExemptionUnmarried;
    protected decimal mElderlyBlindStdExemptionMarried;
    protected TaxRateSchedule mCdcc;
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
    /// Both dictionaries get empty instances at declaration, and field initializers run before the
    /// constructor body, so assignments such as EicFormulas[3] = f find an existing dictionary
    /// instead of throwing NullReferenceException. mEicFormulas is keyed by child count, and the
    /// constructor fills only keys 0 through 3; the indexer throws KeyNotFoundException for a
    /// missing key, so a count above three must be capped at 3 before lookup.
    /// </summary>
    protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
    /// <summary>
    /// mCccRate and mCccBase pair by index, so element 0 of one goes with element 0 of the other.
    /// The constructor assigns new arrays with the same values, so the arrays callers receive are
    /// the ones created there.
    /// </summary>
    protected decimal[] mCccRate = { 0.35M, 0.35M };
    /// <summary>
    /// Only MaritalStatus.Unmarried and MaritalStatus.Married are added by the constructor;
    /// indexing any other value throws KeyNotFoundException.
    /// </summary>
    protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
    protected decimal[] mCccBase = { 3000.0M, 6000.0M };
    /// <summary>
    /// Keyed by FilingStatus. The constructor adds four entries directly and then passes the whole
    /// dictionary to SurvivingSpouseFigures.Add.
    /// </summary>
    protected Dictionary<FilingStatus,FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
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
    /// Returns the live dictionary, not a copy, so adding, removing or replacing a formula through
    /// it changes what every user of the shared instance sees, without calling the setter. Setting
    /// a new dictionary does not update references callers took earlier.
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
    /// Returns the array itself, so writing one element, such as CccRate[0] = 0.2M, changes it for
    /// every user of the shared instance without going through the setter. A replacement array
    /// should keep the same length as CccBase, because the two pair by index.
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
    /// Hands out the shared dictionary. A lookup for a MaritalStatus other than the two the
    /// constructor adds fails with KeyNotFoundException unless a caller adds that entry first.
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
    /// The schedule object is shared, and the setter swaps the whole reference. Callers holding the
    /// old schedule keep using it.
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
    /// Same by-reference behaviour as CccRate. Index 0 pairs with CccRate[0] and index 1 with
    /// CccRate[1].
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
    /// The property has the same name as its type. In the constructor, FilingStatusData[...]
    /// resolves to this property, while new FilingStatusData { ... } resolves to the type, which C#
    /// allows when a member and its type share a name.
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

    protected TaxData()
    {
      // Wage ceiling for the Social Security part of payroll tax. The employee rate mFicaRate
      // applies up to this amount; for example, 117,000 times 0.062 gives 7,254.
      mFicaBasis = 117000.0M;
      // The employee Social Security share as a fraction. It applies only up to mFicaBasis, set
      // just above.
      mFicaRate = 0.062M;
      // Exactly twice mFicaRate. For 10,000 of net earnings scaled by mSelfEmpNetMult to 9,235,
      // 9,235 times 0.124 gives 1,145.14.
      mSelfEmpRate = 0.124M;
      // A dollar amount, not a fraction, unlike the rates around it, so it must be compared with
      // amounts rather than multiplied.
      mSelfEmpFloor = 400.0M;
      // Equals 1 minus 0.0765, and 0.0765 is mFicaRate plus mMedicareWageRate (0.062 + 0.0145).
      // Changing either rate does not update this value, so it has to be reset by hand to stay
      // consistent. For example, 10,000 times 0.9235 is 9,235.
      mSelfEmpNetMult = 0.9235M;
      // Stored in the same fraction form as the rates, so 1.0 stands for the whole amount rather
      // than one dollar.
      mSelfEmpHeaInsDed = 1.0M;
      // A fraction, so 0.1 means ten percent: 0.1 of an income of 50,000 is 5,000.
      mMedicalDeductionCap = 0.1M;
      // The wage Medicare rate has no ceiling field beside it the way mFicaRate has mFicaBasis.
      // For example, 50,000 times 0.0145 gives 725.
      mMedicareWageRate = 0.0145M;
      // Exactly twice mMedicareWageRate. Applied to the 9,235 from the mSelfEmpNetMult example,
      // 0.029 gives 267.815.
      mMedicareSelfEmpRate = 0.029M;
      // A per-exemption dollar amount, so two exemptions come to 7,900. FilingStatusData holds the
      // ExemptionPhaseout and ExemptionCap figures that go with it for each status.
      mPersonalExemption = 3950.0M;
      // A dollar amount, while mCtcRefundRate below is a fraction: 0.15 of 10,000 is 1,500.
      mCtcCredit = 1000.0M;
      mCtcRefundThreshhold = 3000.0M;
      mCtcRefundRate = 0.15M;
      // The unmarried amount of 1,550 is the larger of the pair, and the married one is 1,200.
      mElderlyBlindStdExemptionUnmarried = 1550.0M;
      mElderlyBlindStdExemptionMarried = 1200.0M;
      // A fraction, so 0.25 of 8,000 is 2,000.
      mUrecap1250GainsRate = 0.25M;
      // A single dollar cap shared by every EIC formula below. It does not vary with child count
      // or marital status.
      mEicInvestCap = 3350.0M;

      // Each formula phases in at PhaseInRate until MaxCredit is reached. For three or more
      // children that happens at about 6,143 divided by 0.45, or 13,651 of earned income. Above
      // EarnedIncomeCap the credit is reduced at PhaseOutRate, and Married uses the higher cap.
      EarnedIncomeCreditFormula f;
      // Key 3 is for three or more children. Above the unmarried cap of 46,997, a 0.2106 reduction
      // removes the 6,143 maximum after 6,143 divided by 0.2106, or 29,169.04, so the credit
      // reaches zero near 76,166.04.
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.450M;
      f.PhaseOutRate = 0.2106M;
      f.MaxCredit = 6143.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried, 46997.0M },
                                                                   { MaritalStatus.Married,   52427.0M } };
      // Keys 0 to 3 are assigned in descending order, but lookups go by key, so the order of these
      // blocks does not matter.
      EicFormulas[3] = f;
      // A new object is created before each block. Reusing the previous f without new would make
      // every key point at one shared formula, holding whatever values were set last.
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.400M;
      f.PhaseOutRate = 0.2106M;
      f.MaxCredit = 5460.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried, 43756.0M },
                                                                   { MaritalStatus.Married,   49186.0M } };
      // The maximum is reached at 5,460 divided by 0.40, or 13,650 of earned income. The phase-out
      // rate matches the three-child formula, so only the maximum and caps differ between keys 2
      // and 3.
      EicFormulas[2] = f;
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.340M;
      f.PhaseOutRate = 0.1598M;
      f.MaxCredit = 3305.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus,decimal> { { MaritalStatus.Unmarried, 38511.0M },
                                                                  { MaritalStatus.Married,   43941.0M } };
      // The maximum is reached at 3,305 divided by 0.34, about 9,720.59 of earned income, and this
      // key uses the lower 0.1598 phase-out rate.
      EicFormulas[1] = f;
      // For key 0, the phase-in and phase-out rates are the same. The 496 maximum is reached at
      // about 6,483.66, and for an unmarried filer it falls to zero at 14,590 plus 6,483.66, or
      // 21,073.66. In all four formulas the Married cap is exactly 5,430 above the Unmarried cap.
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.0765M;
      f.PhaseOutRate = 0.0765M;
      f.MaxCredit = 496.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried,  14590.0M },
                                                                   { MaritalStatus.Married,    20020.0M } };
      EicFormulas[0] = f;

      // These arrays replace the ones from the field initializers with the same values. Each base
      // times its rate gives 3,000 times 0.35, or 1,050, and 6,000 times 0.35, or 2,100.
      mCccBase = new Decimal[] { 3000.0M, 6000.0M };
      mCccRate = new Decimal[] { 0.35M, 0.35M };
      // There are sixteen brackets. After the first at 0 with 0.35, each step of 2,000 from 15,000
      // lowers the rate by 0.01, ending at 0.20 from 43,000 up. Each Bracket is built from a
      // dollar threshold and then a rate, and the thresholds are listed in ascending order.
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
      // The first bracket has a 0.00 rate, so amounts below 188 map to a zero rate. The rates
      // after it run 0.10 to 0.396, the same rate steps as the income tax schedules below, but
      // with their own thresholds.
      mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[] { new Bracket(        0.0M,    0.00M ),
                                                                                        new Bracket(    188.0M,    0.10M ),
                                                                                        new Bracket(    944.0M,    0.15M ),
                                                                                        new Bracket(   3263.0M,    0.25M ),
                                                                                        new Bracket(   7633.0M,    0.28M ),
                                                                                        new Bracket(  15717.0M,    0.33M ),
                                                                                        new Bracket(  33946.0M,    0.35M ),
                                                                                        new Bracket(  34083.0M,    0.396M )} );
      // The married table keeps the unmarried rate sequence but has higher thresholds at every
      // step, starting with 704 in place of 188.
      mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(  new Bracket[] { new Bracket(        0.0M,    0.00M ),
                                                                                        new Bracket(    704.0M,    0.10M ),
                                                                                        new Bracket(   2217.0M,    0.15M ),
                                                                                        new Bracket(   6854.0M,    0.25M ),
                                                                                        new Bracket(  13108.0M,    0.28M ),
                                                                                        new Bracket(  19608.0M,    0.33M ),
                                                                                        new Bracket(  34463.0M,    0.35M ),
                                                                                        new Bracket(  38838.0M,    0.396M )} );

      // Per-filing-status figures for Single, MarriedFilingJoint, MarriedFilingSeparate and
      // HeadOfHousehold; SurvivingSpouse is added at the end from the joint figures.
      FilingStatusData[FilingStatus.Single] = new FilingStatusData  {
                                                                       AmtPhaseoutStart    =  117300.0M,
                                                                       FicaWkshtLine10     =    9000.0M,
                                                                       AmtCeiling          =  328500.0M,
                                                                       AmtExemption        =   52800.0M,
                                                                       ItemDedThresh       =  254200.0M,
                                                                       CtcPhaseout         =   75000.0M,
                                                                       FicaWkshtLine8      =   25000.0M,
                                                                       StandardDeduction   =   6200.0M,
                                                                       CapitalLossCap      =  3000.0M,
                                                                       ExemptionCap        =  376700.0M,
                                                                       ExemptionPhaseout   =  254200.0M,
                                                                       AmtLine30Cap        =  182500.0M,
                                                                       AmtLine30Reduction  =   3650.0M,
                                                                        IncomeTaxSchedule  =   new TaxRateSchedule(new Bracket[]
                                                                                                                   {
                                                                                                                       new Bracket(     0.0M,      0.10M ),
                                                                                                                       new Bracket(  9075.0M,      0.15M ),
                                                                                                                       new Bracket( 36900.0M,      0.25M ),
                                                                                                                       new Bracket( 89350.0M,      0.28M ),
                                                                                                                       new Bracket(186350.0M,      0.33M ),
                                                                                                                       new Bracket(405100.0M,      0.35M ),
                                                                                                                       new Bracket(406750.0M,      0.396M)
                                                                                                                   } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(200000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(200000.0M,  0.038M )
                                                                   };
      // The first two bracket thresholds, 18,150 and 73,800, are exactly twice Single's 9,075 and
      // 36,900, but the upper thresholds are not. For each status, AmtCeiling equals
      // AmtPhaseoutStart plus four times AmtExemption; here 156,500 plus 328,400 is 484,900.
      // ExemptionCap minus ExemptionPhaseout is 122,500, the same as for Single and
      // HeadOfHousehold.
      FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData  {
                                                                        AmtPhaseoutStart    =  156500.0M,
                                                                        FicaWkshtLine10     =   12000.0M,
                                                                        AmtCeiling          =  484900.0M,
                                                                        AmtExemption        =   82100.0M,
                                                                        ItemDedThresh       =  305050.0M,
                                                                        CtcPhaseout         =  110000.0M,
                                                                        FicaWkshtLine8      =   32000.0M,
                                                                        StandardDeduction   =  12400.0M,
                                                                        CapitalLossCap      =   3000.0M,
                                                                        ExemptionCap        =  427550.0M,
                                                                        ExemptionPhaseout   =  305050.0M,
                                                                        AmtLine30Cap        =  182500.0M,
                                                                        AmtLine30Reduction  =   3650.0M,
                                                                        IncomeTaxSchedule   =   new TaxRateSchedule(  new Bracket[]
                                                                                                                      {
                                                                                                                           new Bracket(     0.0M,  0.10M  ),
                                                                                                                           new Bracket(  18150.0M,  0.15M  ),
                                                                                                                           new Bracket(  73800.0M,  0.25M  ),
                                                                                                                           new Bracket( 148850.0M,  0.28M  ),
                                                                                                                           new Bracket( 226850.0M,  0.33M  ),
                                                                                                                           new Bracket( 405100.0M,  0.35M  ),
                                                                                                                           new Bracket( 457600.0M,  0.396M )
                                                                                                                      } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(250000.0M,   0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(250000.0M,   0.038M )
                                                                     };
      // Almost every figure here is half of the joint value, including the AMT fields,
      // ItemDedThresh, ExemptionCap, CapitalLossCap, StandardDeduction, the Medicare thresholds
      // and the upper brackets from 74,425 on. An exemption gap of 61,250 is half of 122,500. The
      // FicaWkshtLine8 and FicaWkshtLine10 figures, 25,000 and 9,000, match Single rather than
      // half of joint, so they must be edited separately.
      FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData  {
                                                                       AmtPhaseoutStart    =  78250.0M,
                                                                       FicaWkshtLine10     =    9000.0M,
                                                                       AmtCeiling          =  242450.0M,
                                                                       AmtExemption        =   41050.0M,
                                                                       ItemDedThresh       =  152525.0M,
                                                                       CtcPhaseout         =   55000.0M,
                                                                       FicaWkshtLine8      =   25000.0M,
                                                                       StandardDeduction   =   6200.0M,
                                                                       CapitalLossCap      =   1500.0M,
                                                                       ExemptionCap        =  213775.0M,
                                                                       ExemptionPhaseout   =  152525.0M,
                                                                       AmtLine30Cap        =   91250.0M,
                                                                       AmtLine30Reduction  =   1825.0M,
                                                                       IncomeTaxSchedule   =   new TaxRateSchedule(  new Bracket[]
                                                                                                                     {
                                                                                                                          new Bracket(     0.0M,  0.10M  ),
                                                                                                                          new Bracket(  9075.0M,  0.15M  ),
                                                                                                                          new Bracket( 36900.0M,  0.25M  ),
                                                                                                                          new Bracket( 74425.0M,  0.28M  ),
                                                                                                                          new Bracket(113425.0M,  0.33M  ),
                                                                                                                          new Bracket(202550.0M,  0.35M  ),
                                                                                                                          new Bracket(228800.0M,  0.396M )
                                                                                                                     } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(125000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(125000.0M,  0.038M )
                                                                 };
      FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData  {
                                                                        AmtPhaseoutStart    =  117300.0M,
                                                                        FicaWkshtLine10     =    9000.0M,
                                                                        AmtCeiling          =  328500.0M,
                                                                        AmtExemption        =   52800.0M,
                                                                        ItemDedThresh       =  279650.0M,
                                                                        CtcPhaseout         =   75000.0M,
                                                                        FicaWkshtLine8      =   25000.0M,
                                                                        StandardDeduction   =   9100.0M,
                                                                        CapitalLossCap      =   3000.0M,
                                                                        ExemptionCap        =  402150.0M,
                                                                        ExemptionPhaseout   =  279650.0M,
                                                                        AmtLine30Cap        =  182500.0M,
                                                                        AmtLine30Reduction  =    3650.0M,
                                                                        IncomeTaxSchedule   =  new TaxRateSchedule (
                                                                                                                   new Bracket[]
                                                                                                                   {
                                                                                                                       new Bracket(     0.0M, 0.10M  ),
                                                                                                                       new Bracket( 12950.0M, 0.15M  ),
                                                                                                                       new Bracket( 49400.0M, 0.25M  ),
                                                                                                                       new Bracket(127550.0M, 0.28M  ),
                                                                                                                       new Bracket(206600.0M, 0.33M  ),
                                                                                                                       new Bracket(405100.0M, 0.35M  ),
                                                                                                                       new Bracket(432200.0M, 0.396M )
                                                                                                                   } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(200000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(200000.0M,  0.038M )
                                                                    };

      // This runs after all four entries are stored, so the dictionary it receives already holds
      // the MarriedFilingJoint figures that SurvivingSpouse is drawn from.
      SurvivingSpouseFigures.Add(FilingStatusData);
    }

    //********************************************************************
    //  GetInstance
    //*********************************************************************

    public static TaxData GetInstance()
    {
      // The instance is created lazily. The first call runs the constructor and stores the result
      // in the static field, and later calls skip this branch.
      if(mTaxDataInstance == null)
      {
        // The constructor is protected, so outside this class and its subclasses this call is the
        // only way to build the figures.
        mTaxDataInstance = new TaxData();
      }
      // Every call returns the same object, so a change made through any property setter, or to
      // any returned dictionary or array, is seen by all later callers.
      return mTaxDataInstance;
    }


    //*********************************************************************
  }
}

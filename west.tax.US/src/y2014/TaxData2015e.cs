//*************************************************************************
//  TaxData2015e.cs
//
//  Implementation of tax data for 2015 Projected.
//
//*************************************************************************

using System;
using System.Collections.Generic;

namespace west.tax.us.y2014
{
  /// <summary>
  /// Holds one shared set of US tax figures that USTaxCalculator2015Estimated reads through its
  /// Data property. These are scalar rates and amounts, earned income credit formulas keyed by int,
  /// withholding schedules keyed by marital status, and one record per filing status. The protected
  /// constructor fills every value, and GetInstance is the only shown way to obtain an object. Each
  /// property has a public setter, and the collection properties return the stored objects
  /// themselves, so any change made through them is seen by every later reader of the instance.
  /// </summary>
  public class TaxData2015e : ITaxData
  {
    //*********************************************************************
    //  Fields
    //*********************************************************************

    protected static TaxData2015e mTaxDataInstance;

    /// <summary>
    /// A multiplier, not an amount: the constructor stores 0.9235, which equals 1 − (FicaRate +
    /// MedicareWageRate) = 1 − (0.062 + 0.0145).
    /// </summary>
    protected decimal mSelfEmpNetMult;
    protected decimal mCtcRefundThreshhold;
    protected decimal mEicInvestCap;
    /// <summary>
    /// Holds a fraction rather than a dollar amount; the constructor stores 0.1.
    /// </summary>
    protected decimal mMedicalDeductionCap;
    protected decimal mSelfEmpFloor;
    /// <summary>
    /// Set to 0.029, exactly twice MedicareWageRate (2 × 0.0145).
    /// </summary>
    protected decimal mMedicareSelfEmpRate;
    protected decimal mElderlyBlindStdExemptionUnmarried;
    protected decimal mElderlyBlindStdExemptionMarried;
    /// <summary>
    /// A whole bracket schedule rather than a single rate; the constructor builds it from sixteen
    /// brackets.
    /// </summary>
    protected TaxRateSchedule mCdcc;
    /// <summary>
    /// Set to 0.124, exactly twice FicaRate (2 × 0.062).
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
    /// The constructor fills keys 0, 1, 2 and 3 only; any other key has no entry, and reading such
    /// a key through the Dictionary indexer throws KeyNotFoundException.
    /// </summary>
    protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
    /// <summary>
    /// Read by position together with mCccBase: index 0 of both arrays forms one pair and index 1
    /// the other, and only those two positions exist.
    /// </summary>
    protected decimal[] mCccRate = { 0.35M, 0.35M };
    /// <summary>
    /// Only the Unmarried and Married keys receive schedules, both set in the constructor.
    /// </summary>
    protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
    protected decimal[] mCccBase = { 3000.0M, 6000.0M };
    /// <summary>
    /// Starts empty; the constructor adds four statuses and then hands this same dictionary to
    /// SurvivingSpouseFigures.Add.
    /// </summary>
    protected Dictionary<FilingStatus,FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
    /// <summary>
    /// The constructor adds no entries, so this stays empty until something stores formulas through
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
    /// Returns the stored dictionary, not a copy; editing it or assigning a replacement changes the
    /// formulas for every user of the shared instance, and a replacement without keys 0 to 3 drops
    /// entries the constructor provided.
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
    /// The array itself is returned, so setting an element changes the rate for all readers; a
    /// replacement keeps its pairing with CccBase only if it has the same length and order.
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
    /// Holds a fraction (0.1 after construction), so a new value is a rate, not a dollar amount.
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
    /// Hands out the stored dictionary; it has only the Unmarried and Married keys unless a caller
    /// adds more.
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
    /// Independent of MedicareWageRate: setting one does not adjust the other, so the factor of two
    /// set in the constructor holds only if both are changed together.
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
    /// Replacing the schedule swaps it for every user of the singleton, since the object is shared
    /// and not copied.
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
    /// A plain stored value like MedicareSelfEmpRate; changing FicaRate does not update it, so the
    /// 2 × relation has to be kept by hand.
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
    /// One amount shared by all filing statuses, 118500 after construction.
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
    /// Returned by reference; positions 0 and 1 pair with CccRate, so resizing or reordering one
    /// array without the other breaks the pairing.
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
    /// Changing this alone leaves SelfEmpRate and SelfEmpNetMult at values that match 0.062.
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
    /// Assigning a new dictionary skips the SurvivingSpouseFigures.Add step the constructor runs,
    /// so the replacement holds only the statuses it already contains.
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
    /// Empty after construction; code reading from it gets no entry for any key unless formulas are
    /// stored here first.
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
    /// Changing this alone leaves MedicareSelfEmpRate and SelfEmpNetMult at values that match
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

    protected TaxData2015e()
    {
      // Every scalar here is a literal; none is computed from another, so the relations noted on
      // the fields hold only because the literals were chosen to agree.
      mFicaBasis = 118500.0M;
      mFicaRate = 0.062M;
      mSelfEmpRate = 0.124M;
      mSelfEmpFloor = 400.0M;
      // The 0.9235 literal is not derived from FicaRate or MedicareWageRate, so a later change to
      // either rate leaves it at its old value.
      mSelfEmpNetMult = 0.9235M;
      mSelfEmpHeaInsDed = 1.0M;
      mMedicalDeductionCap = 0.1M;
      mMedicareWageRate = 0.0145M;
      mMedicareSelfEmpRate = 0.029M;
      // A flat dollar figure of 4000, one value for all filing statuses.
      mPersonalExemption = 4000.0M;
      mCtcCredit = 1000.0M;
      mCtcRefundThreshhold = 3000.0M;
      mCtcRefundRate = 0.15M;
      // The unmarried add-on is the larger of the two, 1550 against 1250 for married.
      mElderlyBlindStdExemptionUnmarried = 1550M;
      mElderlyBlindStdExemptionMarried = 1250M;
      mUrecap1250GainsRate = 0.25M;
      mEicInvestCap = 3400.0M;

      // The single local f is pointed at a new EarnedIncomeCreditFormula before each key is
      // filled; without the fresh new, all four keys would refer to one object carrying only the
      // last values set.
      EarnedIncomeCreditFormula f;
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.450M;
      f.PhaseOutRate = 0.2106M;
      f.MaxCredit = 6242.0M;
      // Each formula gets its own EarnedIncomeCap dictionary with an Unmarried and a Married
      // entry; here the married cap is 5520 above the unmarried one (53267 − 47747).
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried, 47747.0M },
                                                                   { MaritalStatus.Married,   53267.0M } };
      // Keys are filled from 3 down to 0, and MaxCredit falls with the key (6242, 5548, 3359,
      // 503), as does PhaseInRate (0.45, 0.40, 0.34, 0.0765).
      EicFormulas[3] = f;
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.400M;
      f.PhaseOutRate = 0.2106M;
      f.MaxCredit = 5548.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried, 44454.0M },
                                                                   { MaritalStatus.Married,   49974.0M } };
      EicFormulas[2] = f;
      f = new EarnedIncomeCreditFormula();
      f.PhaseInRate = 0.340M;
      // Key 1 uses a 0.1598 phase-out rate, while keys 2 and 3 share 0.2106.
      f.PhaseOutRate = 0.1598M;
      f.MaxCredit = 3359.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus,decimal> { { MaritalStatus.Unmarried, 39131.0M },
                                                                  { MaritalStatus.Married,   44651.0M } };
      EicFormulas[1] = f;
      f = new EarnedIncomeCreditFormula();
      // For key 0 the phase-in and phase-out rates are both 0.0765, the same sum as FicaRate plus
      // MedicareWageRate (0.062 + 0.0145).
      f.PhaseInRate = 0.0765M;
      f.PhaseOutRate = 0.0765M;
      f.MaxCredit = 503.0M;
      f.EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> { { MaritalStatus.Unmarried,  14820.0M },
                                                                   { MaritalStatus.Married,    20330.0M } };
      EicFormulas[0] = f;

      // Replaces the arrays from the field initializers with new ones that hold the same numbers:
      // index 0 pairs base 3000 with rate 0.35, and index 1 pairs base 6000 with rate 0.35.
      mCccBase = new Decimal[] { 3000.0M, 6000.0M };
      mCccRate = new Decimal[] { 0.35M, 0.35M };
      // Amounts ascend from 0 to 43000: the rate is 0.35 from 0, then falls by one hundredth at
      // each 2000 step from 15000, so the bracket starting at 25000 carries 0.29 and the last, at
      // 43000, carries 0.20.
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
      // Both withholding schedules open with a 0.00 bracket (up to 192 here) before the 0.10 rate,
      // then rise through 0.15, 0.25, 0.28, 0.33 and 0.35 to 0.396, with every amount in ascending
      // order.
      mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[] { new Bracket(        0.0M,    0.00M ),
                                                                                        new Bracket(    192.0M,    0.10M ),
                                                                                        new Bracket(    960.0M,    0.15M ),
                                                                                        new Bracket(   3313.0M,    0.25M ),
                                                                                        new Bracket(   7754.0M,    0.28M ),
                                                                                        new Bracket(  15967.0M,    0.33M ),
                                                                                        new Bracket(  34483.0M,    0.35M ),
                                                                                        new Bracket(  34625.0M,    0.396M )} );
      // Uses the same eight rates as the unmarried table, but every bound above zero is higher,
      // e.g. 717 against 192 where 0.10 begins.
      mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(  new Bracket[] { new Bracket(        0.0M,    0.00M ),
                                                                                        new Bracket(    717.0M,    0.10M ),
                                                                                        new Bracket(   2254.0M,    0.15M ),
                                                                                        new Bracket(   6958.0M,    0.25M ),
                                                                                        new Bracket(  13317.0M,    0.28M ),
                                                                                        new Bracket(  19921.0M,    0.33M ),
                                                                                        new Bracket(  35008.0M,    0.35M ),
                                                                                        new Bracket(  39454.0M,    0.396M )} );

      // Per-filing-status figures for Single, MarriedFilingJoint, MarriedFilingSeparate and
      // HeadOfHousehold; SurvivingSpouse is added at the end from the joint figures.
      FilingStatusData[FilingStatus.Single] = new FilingStatusData  {
                                                                       AmtPhaseoutStart    =  119200.0M,
                                                                       FicaWkshtLine10     =    9000.0M,
                                                                       AmtCeiling          =  333600.0M,
                                                                       AmtExemption        =   53600.0M,
                                                                       ItemDedThresh       =  258250.0M,
                                                                       CtcPhaseout         =   75000.0M,
                                                                       FicaWkshtLine8      =   25000.0M,
                                                                       StandardDeduction   =   6300.0M,
                                                                       CapitalLossCap      =  3000.0M,
                                                                       ExemptionCap        =  380750.0M,
                                                                       ExemptionPhaseout   =  258250.0M,
                                                                       AmtLine30Cap        =  185400.0M,
                                                                       AmtLine30Reduction  =   3708.0M,
                                                                        IncomeTaxSchedule  =   new TaxRateSchedule(new Bracket[]
                                                                                                                   {
                                                                                                                       new Bracket(     0.0M,      0.10M ),
                                                                                                                       new Bracket(  9225.0M,      0.15M ),
                                                                                                                       new Bracket( 37450.0M,      0.25M ),
                                                                                                                       new Bracket( 90750.0M,      0.28M ),
                                                                                                                       new Bracket(189300.0M,      0.33M ),
                                                                                                                       new Bracket(411500.0M,      0.35M ),
                                                                                                                       new Bracket(413200.0M,      0.396M)
                                                                                                                   } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(200000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(200000.0M,  0.038M )
                                                                   };
      // Against Single, the 0.15 and 0.25 bounds double exactly (9225 to 18450, 37450 to 74900),
      // the 0.35 bound stays at 411500, and StandardDeduction doubles from 6300 to 12600. In every
      // status AmtCeiling equals AmtPhaseoutStart plus four AmtExemptions (158900 + 4 × 83400 =
      // 492500), and ItemDedThresh equals ExemptionPhaseout. For Single, joint and head of
      // household, ExemptionCap sits 122500 above ExemptionPhaseout (432400 − 309900).
      FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData  {
                                                                        AmtPhaseoutStart    =  158900.0M,
                                                                        FicaWkshtLine10     =   12000.0M,
                                                                        AmtCeiling          =  492500.0M,
                                                                        AmtExemption        =   83400.0M,
                                                                        ItemDedThresh       =  309900.0M,
                                                                        CtcPhaseout         =  110000.0M,
                                                                        FicaWkshtLine8      =   32000.0M,
                                                                        StandardDeduction   =  12600.0M,
                                                                        CapitalLossCap      =   3000.0M,
                                                                        ExemptionCap        =  432400.0M,
                                                                        ExemptionPhaseout   =  309900.0M,
                                                                        AmtLine30Cap        =  185400.0M,
                                                                        AmtLine30Reduction  =   3708.0M,
                                                                        IncomeTaxSchedule   =   new TaxRateSchedule(  new Bracket[]
                                                                                                                      {
                                                                                                                           new Bracket(     0.0M,  0.10M  ),
                                                                                                                           new Bracket(  18450.0M,  0.15M  ),
                                                                                                                           new Bracket(  74900.0M,  0.25M  ),
                                                                                                                           new Bracket( 151200.0M,  0.28M  ),
                                                                                                                           new Bracket( 230450.0M,  0.33M  ),
                                                                                                                           new Bracket( 411500.0M,  0.35M  ),
                                                                                                                           new Bracket( 464850.0M,  0.396M )
                                                                                                                      } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(250000.0M,   0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(250000.0M,   0.038M )
                                                                     };
      // Apart from FicaWkshtLine8 and FicaWkshtLine10, which match Single, every amount here is
      // exactly half the joint one. This covers the brackets (18450 to 9225, 464850 to 232425),
      // the AMT figures, StandardDeduction, CapitalLossCap 1500, CtcPhaseout 55000, the 125000
      // Medicare bounds and the 61250 gap between ExemptionCap and ExemptionPhaseout.
      FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData  {
                                                                       AmtPhaseoutStart    =  79450.0M,
                                                                       FicaWkshtLine10     =    9000.0M,
                                                                       AmtCeiling          =  246250.0M,
                                                                       AmtExemption        =   41700.0M,
                                                                       ItemDedThresh       =  154950.0M,
                                                                       CtcPhaseout         =   55000.0M,
                                                                       FicaWkshtLine8      =   25000.0M,
                                                                       StandardDeduction   =   6300.0M,
                                                                       CapitalLossCap      =   1500.0M,
                                                                       ExemptionCap        =  216200.0M,
                                                                       ExemptionPhaseout   =  154950.0M,
                                                                       AmtLine30Cap        =   92700.0M,
                                                                       AmtLine30Reduction  =   1854.0M,
                                                                       IncomeTaxSchedule   =   new TaxRateSchedule(  new Bracket[]
                                                                                                                     {
                                                                                                                          new Bracket(     0.0M,  0.10M  ),
                                                                                                                          new Bracket(  9225.0M,  0.15M  ),
                                                                                                                          new Bracket( 37450.0M,  0.25M  ),
                                                                                                                          new Bracket( 75600.0M,  0.28M  ),
                                                                                                                          new Bracket(115225.0M,  0.33M  ),
                                                                                                                          new Bracket(205750.0M,  0.35M  ),
                                                                                                                          new Bracket(232425.0M,  0.396M )
                                                                                                                     } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(125000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(125000.0M,  0.038M )
                                                                 };
      // Shares Single's AMT figures, CtcPhaseout, both FICA worksheet amounts, CapitalLossCap and
      // the 200000 Medicare bounds, but has its own StandardDeduction (9250), ItemDedThresh,
      // exemption figures and brackets. In every status AmtLine30Reduction is 2 percent of
      // AmtLine30Cap (185400 × 0.02 = 3708, 92700 × 0.02 = 1854).
      FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData  {
                                                                        AmtPhaseoutStart    =  119200.0M,
                                                                        FicaWkshtLine10     =    9000.0M,
                                                                        AmtCeiling          =  333600.0M,
                                                                        AmtExemption        =   53600.0M,
                                                                        ItemDedThresh       =  284050.0M,
                                                                        CtcPhaseout         =   75000.0M,
                                                                        FicaWkshtLine8      =   25000.0M,
                                                                        StandardDeduction   =   9250.0M,
                                                                        CapitalLossCap      =   3000.0M,
                                                                        ExemptionCap        =  406550.0M,
                                                                        ExemptionPhaseout   =  284050.0M,
                                                                        AmtLine30Cap        =  185400.0M,
                                                                        AmtLine30Reduction  =    3708M,
                                                                        IncomeTaxSchedule   =  new TaxRateSchedule (
                                                                                                                   new Bracket[]
                                                                                                                   {
                                                                                                                       new Bracket(     0.0M, 0.10M  ),
                                                                                                                       new Bracket( 13150.0M, 0.15M  ),
                                                                                                                       new Bracket( 50200.0M, 0.25M  ),
                                                                                                                       new Bracket(129600.0M, 0.28M  ),
                                                                                                                       new Bracket(209850.0M, 0.33M  ),
                                                                                                                       new Bracket(411500.0M, 0.35M  ),
                                                                                                                       new Bracket(439000.0M, 0.396M )
                                                                                                                   } ) ,
                                                                        AdditionalMedicareBracket                   =  new Bracket(200000.0M,  0.009M ),
                                                                        UnearnedIncomeMedicareContributionBracket   =  new Bracket(200000.0M,  0.038M )
                                                                    };

      // Called last so the dictionary it receives already holds all four statuses set above; it
      // gets the live dictionary, so anything it stores appears in what FilingStatusData returns.
      SurvivingSpouseFigures.Add(FilingStatusData);
    }

    //********************************************************************
    //  GetInstance
    //*********************************************************************

    public static TaxData2015e GetInstance()
    {
      // The first call runs the constructor and caches the result in the static field; later calls
      // skip construction and reuse it.
      if(mTaxDataInstance == null)
      {
        mTaxDataInstance = new TaxData2015e();
      }
      // Returns the same object to every caller, so the setters act on data shared by all
      // USTaxCalculator2015Estimated instances.
      return mTaxDataInstance;
    }


    //*********************************************************************
  }
}

/*
 * Supplies one year's fixed tax figures through a single shared TaxData object: flat rates and
 * amounts, earned income credit formulas keyed by int, a Cdcc rate schedule, withholding schedules
 * by marital status, and one FilingStatusData per filing status. Callers reach it through
 * GetInstance, which runs the protected constructor once and then returns the same object on every
 * later call. The constructor writes literals into dictionaries that already exist, because field
 * initializers run before the constructor body. Every member is a settable property, so a change
 * made by one caller is seen by every later caller of GetInstance.
 */
using System;
using System.Collections.Generic;

namespace west.tax.us.y2016
{
   /// <summary>
   /// Implements ITaxData with get/set properties over protected fields. The values come from the
   /// constructor unless a caller replaces them through a setter.
   /// </summary>
   public class TaxData : ITaxData
   {
      /// <summary>
      /// Stays null until the first GetInstance call and is then reused by every later call.
      /// </summary>
      protected static TaxData mTaxDataInstance;
      /// <summary>
      /// Rate-like decimals here are fractions, not percentages: the 0.062 stored in mFicaRate
      /// stands for 6.2 per cent.
      /// </summary>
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

      public decimal SelfEmpNetMult
      {
         get { return mSelfEmpNetMult; }
         set { mSelfEmpNetMult = value; }
      }

      public decimal CtcRefundThreshhold
      {
         get { return mCtcRefundThreshhold; }
         set { mCtcRefundThreshhold = value; }
      }

      public decimal EicInvestCap
      {
         get { return mEicInvestCap; }
         set { mEicInvestCap = value; }
      }

      /// <summary>
      /// Keys are ints, and the constructor stores 0 through 3. The Dictionary indexer throws
      /// KeyNotFoundException for any key that was not stored.
      /// </summary>
      public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
      {
         get { return mEicFormulas; }
         set { mEicFormulas = value; }
      }

      public decimal[] CccRate
      {
         get { return mCccRate; }
         set { mCccRate = value; }
      }

      public decimal MedicalDeductionCap
      {
         get { return mMedicalDeductionCap; }
         set { mMedicalDeductionCap = value; }
      }

      public decimal SelfEmpFloor
      {
         get { return mSelfEmpFloor; }
         set { mSelfEmpFloor = value; }
      }

      /// <summary>
      /// Keyed by MaritalStatus rather than FilingStatus; the constructor stores entries for
      /// Unmarried and Married only.
      /// </summary>
      public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
      {
         get { return mWithholdingTables; }
         set { mWithholdingTables = value; }
      }

      public decimal MedicareSelfEmpRate
      {
         get { return mMedicareSelfEmpRate; }
         set { mMedicareSelfEmpRate = value; }
      }

      public decimal ElderlyBlindStdExemptionUnmarried
      {
         get { return mElderlyBlindStdExemptionUnmarried; }
         set { mElderlyBlindStdExemptionUnmarried = value; }
      }

      public decimal ElderlyBlindStdExemptionMarried
      {
         get { return mElderlyBlindStdExemptionMarried; }
         set { mElderlyBlindStdExemptionMarried = value; }
      }

      public TaxRateSchedule Cdcc
      {
         get { return mCdcc; }
         set { mCdcc = value; }
      }

      public decimal SelfEmpRate
      {
         get { return mSelfEmpRate; }
         set { mSelfEmpRate = value; }
      }

      public decimal FicaBasis
      {
         get { return mFicaBasis; }
         set { mFicaBasis = value; }
      }

      public decimal[] CccBase
      {
         get { return mCccBase; }
         set { mCccBase = value; }
      }

      public decimal PersonalExemption
      {
         get { return mPersonalExemption; }
         set { mPersonalExemption = value; }
      }

      public decimal FicaRate
      {
         get { return mFicaRate; }
         set { mFicaRate = value; }
      }

      /// <summary>
      /// The property shares its name with the FilingStatusData type. Inside TaxData, the "new
      /// FilingStatusData" expressions in the constructor still name the type, because only a type
      /// can follow new.
      /// </summary>
      public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
      {
         get { return mFilingStatusData; }
         set { mFilingStatusData = value; }
      }

      public decimal CtcCredit
      {
         get { return mCtcCredit; }
         set { mCtcCredit = value; }
      }

      public decimal Urecap1250GainsRate
      {
         get { return mUrecap1250GainsRate; }
         set { mUrecap1250GainsRate = value; }
      }

      public decimal CtcRefundRate
      {
         get { return mCtcRefundRate; }
         set { mCtcRefundRate = value; }
      }

      public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
      {
         get { return mAeicFormulas; }
         set { mAeicFormulas = value; }
      }

      public decimal SelfEmpHeaInsDed
      {
         get { return mSelfEmpHeaInsDed; }
         set { mSelfEmpHeaInsDed = value; }
      }

      public decimal MedicareWageRate
      {
         get { return mMedicareWageRate; }
         set { mMedicareWageRate = value; }
      }

      /// <summary>
      /// These initializers run before the constructor body, so the constructor can assign
      /// EicFormulas[3] and the other entries without creating the dictionaries first. The starting
      /// arrays given to mCccRate and mCccBase are replaced by the constructor's own assignments to
      /// them.
      /// </summary>
      protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
      protected decimal[] mCccRate = new decimal[1] { 2 };
      /// <summary>
      /// The constructor gives each withholding schedule eight brackets in ascending order,
      /// starting with a bracket at 0.0 whose rate is 0.0. The second bracket begins at 188 for
      /// Unmarried and at 713 for Married.
      /// </summary>
      protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
      protected decimal[] mCccBase = new decimal[0];
      /// <summary>
      /// Within each of the four statuses the constructor stores, ExemptionPhaseout equals
      /// ItemDedThresh, and ExemptionCap exceeds ExemptionPhaseout by 122500 (61250 for
      /// MarriedFilingSeparate). AmtCeiling equals AmtPhaseoutStart plus four times AmtExemption;
      /// for Single, 119700 + 4 × 53900 = 335300. Keep these relations in mind when editing one
      /// figure.
      /// </summary>
      protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
      protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();

      /// <summary>
      /// Protected, so code outside this class and its subclasses obtains the object through
      /// GetInstance. The constructor sets the flat values first, then the EIC formulas, the Cdcc
      /// schedule, the withholding tables and the four filing statuses, and only after all of them
      /// calls SurvivingSpouseFigures.Add.
      /// </summary>
      protected TaxData()
      {
         mFicaBasis = 118500.0m;
         mFicaRate = 0.062m;
         // mSelfEmpRate (0.124) is exactly twice mFicaRate (0.062), and mMedicareSelfEmpRate
         // (0.029) is twice mMedicareWageRate (0.0145). Each pair is set separately, so changing
         // one value leaves its partner unchanged.
         mSelfEmpRate = 0.124m;
         mSelfEmpFloor = 400.0m;
         mSelfEmpNetMult = 0.9235m;
         mSelfEmpHeaInsDed = 1.0m;
         mMedicalDeductionCap = 0.1m;
         mMedicareWageRate = 0.0145m;
         mMedicareSelfEmpRate = 0.029m;
         mPersonalExemption = 4050.0m;
         mCtcCredit = 1000.0m;
         mCtcRefundThreshhold = 3000.0m;
         mCtcRefundRate = 0.15m;
         mElderlyBlindStdExemptionUnmarried = 1550.0m;
         mElderlyBlindStdExemptionMarried = 1250.0m;
         mUrecap1250GainsRate = 0.25m;
         mEicInvestCap = 3400.0m;
         // The two arrays line up by index: CccBase[0] = 3000 sits beside CccRate[0] = 0.35, and
         // CccBase[1] = 6000 sits beside CccRate[1] = 0.35. The rate 0.35 is also the first rate
         // in the Cdcc schedule below.
         mCccBase = new decimal[2] { 3000.0m, 6000.0m };
         mCccRate = new decimal[2] { 0.35m, 0.35m };

         // Above 2
         EicFormulas[3] = new EarnedIncomeCreditFormula()
         {
            PhaseInRate = 0.45m,
            PhaseOutRate = 0.2106m,
            MaxCredit = 6269.0m,
            EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
               {MaritalStatus.Unmarried, 47955.0m},
               {MaritalStatus.Married, 53505.0m},
            }
         };

         // In all four formulas the Married earned-income cap is the Unmarried cap plus 5550; for
         // key 2, 44648 + 5550 = 50198.
         EicFormulas[2] = new EarnedIncomeCreditFormula()
         {
            PhaseInRate = 0.4m,
            PhaseOutRate = 0.2106m,
            MaxCredit = 5572.0m,
            EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
               {MaritalStatus.Unmarried, 44648.0m},
               {MaritalStatus.Married, 50198.0m},
            }
         };

         EicFormulas[1] = new EarnedIncomeCreditFormula()
         {
            PhaseInRate = 0.34m,
            PhaseOutRate = 0.1598m,
            MaxCredit = 3373.0m,
            EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
               {MaritalStatus.Unmarried, 39296.0m},
               {MaritalStatus.Married, 44846.0m},
            }
         };

         // Key 0 is the only formula whose PhaseInRate equals its PhaseOutRate, both 0.0765. Keys
         // 2 and 3 share a PhaseOutRate of 0.2106 but differ in PhaseInRate and MaxCredit.
         EicFormulas[0] = new EarnedIncomeCreditFormula()
         {
            PhaseInRate = 0.0765m,
            PhaseOutRate = 0.0765m,
            MaxCredit = 506.0m,
            EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
               {MaritalStatus.Unmarried, 14880.0m},
               {MaritalStatus.Married, 20430.0m},
            }
         };

         // Sixteen brackets in ascending order of the first argument: 0, then 15000 through 43000
         // in steps of 2000. The second argument starts at 0.35 and falls by 0.01 per bracket to
         // 0.2. Adding a bracket means keeping both runs and the array size in step.
         mCdcc = new TaxRateSchedule(new Bracket[16] {
            new Bracket(0.0m, 0.35m),
            new Bracket(15000.0m, 0.34m),
            new Bracket(17000.0m, 0.33m),
            new Bracket(19000.0m, 0.32m),
            new Bracket(21000.0m, 0.31m),
            new Bracket(23000.0m, 0.3m),
            new Bracket(25000.0m, 0.29M),
            new Bracket(27000.0m, 0.28m),
            new Bracket(29000.0m, 0.27m),
            new Bracket(31000.0m, 0.26m),
            new Bracket(33000.0m, 0.25m),
            new Bracket(35000.0m, 0.24m),
            new Bracket(37000.0m, 0.23m),
            new Bracket(39000.0m, 0.22m),
            new Bracket(41000.0m, 0.21m),
            new Bracket(43000.0m, 0.2m)
         });

         // Single
         mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[8] {
            new Bracket(0.0m, 0.0m),
            new Bracket(188.0m, 0.1m),
            new Bracket(960.0m, 0.15m),
            new Bracket(3325.0m, 0.25m),
            new Bracket(7783.0m, 0.28m),
            new Bracket(16033.0m, 0.33m),
            new Bracket(34633.0m, 0.35m),
            new Bracket(34775.0m, 0.396m)
         });

         // Married Filing Jointly
         mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[8] {
            new Bracket(0.0m, 0.0m),
            new Bracket(713.0m, 0.1m),
            new Bracket(2258.0m, 0.15m),
            new Bracket(6988.0m, 0.25m),
            new Bracket(13371.0m, 0.28m),
            new Bracket(20000.0m, 0.33m),
            new Bracket(35158.0m, 0.35m),
            new Bracket(39625.0m, 0.396m)
         });

         // single
         mFilingStatusData[FilingStatus.Single] = new FilingStatusData
         {
            AmtPhaseoutStart = 119700.0m,
            FicaWkshtLine10 = 9000.0m,
            AmtCeiling = 335300.0m,
            AmtExemption = 53900.0m,
            ItemDedThresh = 259400.0m,
            CtcPhaseout = 75000.0m,
            FicaWkshtLine8 = 25000.0m,
            StandardDeduction = 6300.0m,
            CapitalLossCap = 3000.0m,
            ExemptionCap = 381900.0m,
            ExemptionPhaseout = 259400.0m,
            AmtLine30Cap = 186300.0m,
            AmtLine30Reduction = 3726.0m,
            IncomeTaxSchedule = new TaxRateSchedule(new Bracket[7] { 
               new Bracket(0.0m, 0.1m),
               new Bracket(9275.0m, 0.15m),
               new Bracket(37650.0m, 0.25m),
               new Bracket(91150.0m, 0.28m),
               new Bracket(190150.0m, 0.33m),
               new Bracket(413350.0m, 0.35m),
               new Bracket(415050.0m, 0.396m)
            }),
            AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
            UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
         };

         // Married Filing Jointly
         mFilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
         {
            AmtPhaseoutStart = 159700.0m,
            FicaWkshtLine10 = 12000.0m,
            AmtCeiling = 494900.0m,
            AmtExemption = 83800.0m,
            ItemDedThresh = 311300.0m,
            CtcPhaseout = 110000.0m,
            FicaWkshtLine8 = 32000.0m,
            StandardDeduction = 12600.0m,
            CapitalLossCap = 3000.0m,
            ExemptionCap = 433800.0m,
            ExemptionPhaseout = 311300.0m,
            AmtLine30Cap = 186300.0m,
            AmtLine30Reduction = 3726.0m,
            IncomeTaxSchedule = new TaxRateSchedule(new Bracket[7] { 
               new Bracket(0.0m, 0.1m),
               new Bracket(18550.0m, 0.15m),
               new Bracket(75300.0m, 0.25m),
               new Bracket(151900.0m, 0.28m),
               new Bracket(231450.0m, 0.33m),
               new Bracket(413350.0m, 0.35m),
               new Bracket(466950.0m, 0.396m)
            }),
            AdditionalMedicareBracket = new Bracket(250000.0m, 0.009m),
            UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, 0.038m)
         };

         // Married Filing Separately
         mFilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
         {
            AmtPhaseoutStart = 79850.0m,
            FicaWkshtLine10 = 9000.0m,
            AmtCeiling = 247450.0m,
            AmtExemption = 41900.0m,
            ItemDedThresh = 155650.0m,
            CtcPhaseout = 55000.0m,
            FicaWkshtLine8 = 25000.0m,
            StandardDeduction = 6300.0m,
            CapitalLossCap = 1500.0m,
            ExemptionCap = 216900.0m,
            ExemptionPhaseout = 155650.0m,
            AmtLine30Cap = 93150.0m,
            AmtLine30Reduction = 1863.0m,
            IncomeTaxSchedule = new TaxRateSchedule(new Bracket[7] { 
               new Bracket(0.0m, 0.1m),
               new Bracket(9275.0m, 0.15m),
               new Bracket(37650.0m, 0.25m),
               new Bracket(75950.0m, 0.28m),
               new Bracket(115725.0m, 0.33m),
               new Bracket(206675.0m, 0.35m),
               new Bracket(233475.0m, 0.396m)
            }),
            AdditionalMedicareBracket = new Bracket(125000.0m, 0.009m),
            UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, 0.038m)
         };

         // Head of Household
         mFilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
         {
            AmtPhaseoutStart = 119700.0m,
            FicaWkshtLine10 = 9000.0m,
            AmtCeiling = 335300.0m,
            AmtExemption = 53900.0m,
            ItemDedThresh = 285350.0m,
            CtcPhaseout = 75000.0m,
            FicaWkshtLine8 = 25000.0m,
            StandardDeduction = 9300.0m,
            CapitalLossCap = 3000.0m,
            ExemptionCap = 407850.0m,
            ExemptionPhaseout = 285350.0m,
            AmtLine30Cap = 186300.0m,
            AmtLine30Reduction = 3726.0m,
            IncomeTaxSchedule = new TaxRateSchedule(new Bracket[7] { 
               new Bracket(0.0m, 0.1m),
               new Bracket(13250.0m, 0.15m),
               new Bracket(50400.0m, 0.25m),
               new Bracket(130150.0m, 0.28m),
               new Bracket(210800.0m, 0.33m),
               new Bracket(413350.0m, 0.35m),
               new Bracket(441000.0m, 0.396m)
            }),
            AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
            UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
         };
         // Runs after all four filing statuses are stored, so their entries are already in
         // mFilingStatusData when SurvivingSpouseFigures.Add is called. MarriedFilingSeparate
         // holds half the CapitalLossCap, AmtLine30Cap and AmtLine30Reduction of the other
         // statuses. Single and HeadOfHousehold share their AMT figures, and each status uses one
         // threshold for both Medicare brackets.
         SurvivingSpouseFigures.Add(mFilingStatusData);
      }

      /// <summary>
      /// Creates the instance on the first call and returns that same object on every call after
      /// it, so all callers share one set of figures and any change to it.
      /// </summary>
      public static TaxData GetInstance()
      {
         if (mTaxDataInstance == null)
         {
            mTaxDataInstance = new TaxData();
         }
         return mTaxDataInstance;
      }
   }
}

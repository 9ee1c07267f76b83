/*
 * Holds one fixed set of U.S. federal tax parameters: payroll and self-employment rates, exemption
 * and credit amounts, earned income credit formulas, a dependent care rate schedule, withholding
 * tables by marital status, and per-filing-status data with income tax brackets. The protected
 * constructor fills these values, and callers reach the object through GetInstance, which builds
 * it on the first call and then returns that same instance. Every field has a public getter and
 * setter, and arrays and dictionaries are handed out by reference, so a change made through one
 * caller is seen by every later caller of GetInstance.
 */
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2009
{
   /// <summary>
   /// Implements ITaxData with protected fields and a protected constructor, so outside code gets
   /// the object through GetInstance, while a subclass can run this constructor and then overwrite
   /// any value in its own constructor.
   /// </summary>
   public class TaxData2010e : ITaxData
   {
       /**
        * The multiplicative factor for finding net earnings from self-employment
        * based on net profit.
        */
       protected decimal mSelfEmpNetMult;
       /// <summary>
       /// The constructor sets .9235, which is 1 minus .0765, and .0765 is FicaRate plus
       /// MedicareWageRate (.062 + .0145); a net profit of 10000 times .9235 gives 9235.
       /// </summary>
       public decimal SelfEmpNetMult
       {
           get { return mSelfEmpNetMult; }
           set { mSelfEmpNetMult = value; }
       }

       protected decimal mLowestCapGainsRate;
       public decimal LowestCapGainsRate
       {
           get { return mLowestCapGainsRate; }
           set { mLowestCapGainsRate = value; }
       }

       protected decimal mFicaBasis;
       /// <summary>
       /// Paired with FicaRate in the constructor: 106800 × .062 comes to 6621.60.
       /// </summary>
       public decimal FicaBasis
       {
           get { return mFicaBasis; }
           set { mFicaBasis = value; }
       }

       protected decimal mCtcRefundThreshhold;
       public decimal CtcRefundThreshhold
       {
           get { return mCtcRefundThreshhold; }
           set { mCtcRefundThreshhold = value; }
       }

       /**
        * Investment income can be no larger than this, to be eligible for earned
        * income credit.
        */
       protected decimal mEicInvestCap;
       public decimal EicInvestCap
       {
           get { return mEicInvestCap; }
           set { mEicInvestCap = value; }
       }

       public Dictionary<EicFormulaType, CreditFormula> EicFormulas
       {
           get { return mEicFormulas; }
           set { mEicFormulas = value; }
       }
       /// <summary>
       /// Created at declaration so the constructor can assign by key right away; the setter
       /// accepts any dictionary, including null, which would make those key assignments throw.
       /// </summary>
       protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();

       /**
        * From the percentage method tables for income tax withholding.
        */
       protected decimal mWhAllowance;
       public decimal WhAllowance
       {
           get { return mWhAllowance; }
           set { mWhAllowance = value; }
       }

       /**
        * Child and dependent care credit rates.
        */
       protected decimal[] mCccRate = { 2 };
       /// <summary>
       /// The getter returns the array itself, so writing an element changes the shared singleton's
       /// data for every caller.
       /// </summary>
       public decimal[] CccRate
       {
           get { return mCccRate; }
           set { mCccRate = value; }
       }
       
       /**
        * Minimum income from self-employment that triggers its associated taxes.
        */
       protected decimal mSelfEmpFloor;
       public decimal SelfEmpFloor
       {
           get { return mSelfEmpFloor; }
           set { mSelfEmpFloor = value; }
       }

       /**
        * Normally, tax rates are stored in each instance of FilingStatusData. Since
        * withholding uses a different method, the rate schedule specifically
        * for that purpose is shared by all filing statuses in a dictionary keyed
        * by marital status.
        */
       protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables =
           new Dictionary<MaritalStatus, west.tax.TaxRateSchedule>();
       /// <summary>
       /// The constructor fills only the Unmarried and Married keys; reading any other key through
       /// the indexer throws KeyNotFoundException.
       /// </summary>
       public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
       {
           get { return mWithholdingTables; }
           set { mWithholdingTables = value; }
       }

       protected decimal mMedicareSelfEmpRate;
       public decimal MedicareSelfEmpRate
       {
           get { return mMedicareSelfEmpRate; }
           set { mMedicareSelfEmpRate = value; }
       }
       protected decimal mElderlyBlindStdExemptionUnmarried;
       public decimal ElderlyBlindStdExemptionUnmarried
       {
           get { return mElderlyBlindStdExemptionUnmarried; }
           set { mElderlyBlindStdExemptionUnmarried = value; }
       }
       protected decimal mElderlyBlindStdExemptionMarried;
       public decimal ElderlyBlindStdExemptionMarried
       {
           get { return mElderlyBlindStdExemptionMarried; }
           set { mElderlyBlindStdExemptionMarried = value; }
       }

       /**
        * Child and dependent care credit expense bases.
        */
       protected decimal[] mCccBase = new decimal[0];
       /// <summary>
       /// Read together with CccRate: the constructor gives both arrays two entries, so index i in
       /// one matches index i in the other.
       /// </summary>
       public decimal[] CccBase
       {
           get { return mCccBase; }
           set { mCccBase = value; }
       }

       protected west.tax.TaxRateSchedule mCdcc;
       public west.tax.TaxRateSchedule Cdcc
       {
           get { return mCdcc; }
           set { mCdcc = value; }
       }
       protected decimal mSelfEmpRate;
       public decimal SelfEmpRate
       {
           get { return mSelfEmpRate; }
           set { mSelfEmpRate = value; }
       }
       protected decimal mLongTermCapGainsRate;
       public decimal LongTermCapGainsRate
       {
           get { return mLongTermCapGainsRate; }
           set { mLongTermCapGainsRate = value; }
       }
       protected decimal mPersonalExemption;
       public decimal PersonalExemption
       {
           get { return mPersonalExemption; }
           set { mPersonalExemption = value; }
       }
       protected decimal mFicaRate;
       public decimal FicaRate
       {
           get { return mFicaRate; }
           set { mFicaRate = value; }
       }
       protected decimal mCtcCredit;
       public decimal CtcCredit
       {
           get { return mCtcCredit; }
           set { mCtcCredit = value; }
       }

       protected Dictionary<FilingStatus, FilingStatusData>
                        mFilingStatusData =
           new Dictionary<FilingStatus, west.tax.us.y2009.FilingStatusData>();
       /// <summary>
       /// The constructor stores four keys directly: Single, MarriedFilingJoint,
       /// MarriedFilingSeparate and HeadOfHousehold.
       /// </summary>
       public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
       {
           get { return mFilingStatusData; }
           set { mFilingStatusData = value; }
       }

       protected decimal mUrecap1250GainsRate;
       public decimal Urecap1250GainsRate
       {
           get { return mUrecap1250GainsRate; }
           set { mUrecap1250GainsRate = value; }
       }
       protected decimal mCtcRefundRate;
       public decimal CtcRefundRate
       {
           get { return mCtcRefundRate; }
           set { mCtcRefundRate = value; }
       }
       /**
        * Additional earned income credit formulas, keyed by marital status.
        */
       protected Dictionary<MaritalStatus, CreditFormula>
                        mAeicFormulas  = new Dictionary<MaritalStatus, CreditFormula>();

       /// <summary>
       /// The constructor fills two keys, Unmarried and Married, whose formulas differ only in
       /// StartPhaseOut.
       /// </summary>
       public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
       {
           get { return mAeicFormulas; }
           set { mAeicFormulas = value; }
       }
       protected decimal mSelfEmpHeaInsDed;
       public decimal SelfEmpHeaInsDed
       {
           get { return mSelfEmpHeaInsDed; }
           set { mSelfEmpHeaInsDed = value; }
       }
       protected decimal mMedicareWageRate;
       public decimal MedicareWageRate
       {
           get { return mMedicareWageRate; }
           set { mMedicareWageRate = value; }
       }

       /**
        * Constructor. Tax rates and other parameters are defined here.
        */
       protected TaxData2010e()
       {
           // Payroll and self-employment figures; the self-employment rates are twice the wage
           // rates, .124 = 2 × .062 and .029 = 2 × .0145.
           mFicaBasis = 106800;
           // Casting a double literal to decimal rounds to 15 significant digits, so short
           // literals such as .062 end up as exactly .062; new decimal(.15) below converts the
           // same way.
           mFicaRate = (decimal).062;
           mSelfEmpRate = (decimal).124;
           mSelfEmpFloor = 400;
           mSelfEmpNetMult = (decimal).9235;
           mSelfEmpHeaInsDed = (decimal)1.0;
           mMedicareWageRate = (decimal).0145;
           mMedicareSelfEmpRate = (decimal).029;
           // PersonalExemption is 3650, and the Single bracket start of 8375 in this constructor
           // is exactly half of the joint 16750.
           mPersonalExemption = 3650;
           mCtcCredit = 1000;
           mCtcRefundThreshhold = 3000;
           mCtcRefundRate = new decimal(.15);
           mElderlyBlindStdExemptionUnmarried = 1400;
           mElderlyBlindStdExemptionMarried = 1100;
           mLongTermCapGainsRate = (decimal) .15;
           mLowestCapGainsRate = 0;
           mUrecap1250GainsRate = (decimal).25;
           mEicInvestCap = 3100;
           // Field initializers run before this body, so these two arrays replace the { 2 } and
           // empty arrays set at the declarations.
           mCccBase = new decimal[] { 3000, 6000 };
           mCccRate = new decimal[] { new decimal(.35), new decimal(.35) };
           // One variable is reused, but each formula gets its own new CreditFormula before being
           // stored; assigning without a new object would leave several keys pointing at the same
           // instance.
           CreditFormula c;

           c = new CreditFormula();
           c.PhaseInRate = (decimal) .34;
           c.IncomeBase = 8970;
           c.PhaseOutRate = (decimal) .1598;
           c.StartPhaseOut = 16450;
           // The dictionary indexer adds the key or overwrites an existing one, so assigning the
           // same key twice keeps only the last formula and does not throw.
           mEicFormulas[EicFormulaType.OneKid] = c;

           // TwoKids and ThreeOrMoreKids share IncomeBase 12590, PhaseOutRate .2106 and
           // StartPhaseOut 16450; only the phase-in rate differs, .40 against .45.
           c = new CreditFormula();
           c.PhaseInRate = (decimal) .40;
           c.IncomeBase = 12590;
           c.PhaseOutRate = (decimal) .2106;
           c.StartPhaseOut = 16450;
           mEicFormulas[EicFormulaType.TwoKids] = c;

           c = new CreditFormula();
           c.PhaseInRate = (decimal) .45;
           c.IncomeBase = 12590;
           c.PhaseOutRate = (decimal) .2106;
           c.StartPhaseOut = 16450;
           mEicFormulas[EicFormulaType.ThreeOrMoreKids] = c;

           // For NoKids the phase-in and phase-out rates are both .0765, the same total as
           // FicaRate plus MedicareWageRate.
           c = new CreditFormula();
           c.PhaseInRate = (decimal) .0765;
           c.IncomeBase = 5980;
           c.PhaseOutRate = (decimal) .0765;
           c.StartPhaseOut = 7480;
           mEicFormulas[EicFormulaType.NoKids] = c;

           // The Unmarried and Married entries match except StartPhaseOut, 1370 against 1788, a
           // gap of 418.
           c = new CreditFormula();
           c.PhaseInRate = (decimal) .0204; c.IncomeBase = 747;
           c.PhaseOutRate = (decimal) .009588; c.StartPhaseOut = 1370;
           mAeicFormulas[MaritalStatus.Unmarried] = c;

           c = new CreditFormula();
           c.PhaseInRate = (decimal) .0204; c.IncomeBase = 747;
           c.PhaseOutRate = (decimal) .009588; c.StartPhaseOut = 1788;
           mAeicFormulas[MaritalStatus.Married] = c;

           // Sixteen brackets: the rate starts at .35 from 0, drops to .34 at 15000, then falls by
           // .01 at each further 2000 step until it reaches .20 at 43000.
           mCdcc = new TaxRateSchedule(new Bracket[] {
          new Bracket((decimal) 0,   (decimal).35),
                new Bracket(15000, (decimal) .34),
                new Bracket(17000, (decimal) .33),
                new Bracket(19000, (decimal) .32),
                new Bracket(21000, (decimal) .31),
                new Bracket(23000, (decimal) .30),
                new Bracket(25000, (decimal) .29),
                new Bracket(27000, (decimal) .28),
                new Bracket(29000, (decimal) .27),
                new Bracket(31000, (decimal) .26),
                new Bracket(33000, (decimal) .25),
                new Bracket(35000, (decimal) .24),
                new Bracket(37000, (decimal) .23),
                new Bracket(39000, (decimal) .22),
                new Bracket(41000, (decimal) .21),
                new Bracket(43000, (decimal) .20)});

           mWhAllowance = new decimal(304.17);
           // Brackets are listed with rising first values, the first of which is 0 with a zero
           // rate; these thresholds are far smaller than the annual income schedules set further
           // down.
           mWithholdingTables[MaritalStatus.Unmarried] =
                   new TaxRateSchedule(new Bracket[] {
          new Bracket((decimal) 0,    (decimal) 0),
                   new Bracket((decimal) 50.40,   (decimal) .10),
                   new Bracket((decimal) 86.90,   (decimal) .15),
                   new Bracket((decimal) 300.40,  (decimal) .25),
                   new Bracket((decimal) 564.20,  (decimal) .27),
                   new Bracket((decimal) 703.80,  (decimal) .30),
                   new Bracket((decimal) 730.80,  (decimal) .28),
                   new Bracket((decimal) 1449.20, (decimal) .33),
                   new Bracket((decimal) 3130.80, (decimal) .35)});
           mWithholdingTables[MaritalStatus.Married] =
                   new TaxRateSchedule(new Bracket[] {
          new Bracket((decimal) 0,    (decimal) 0),
                   new Bracket((decimal) 114.60,  (decimal) .10),
                   new Bracket((decimal) 204.20,  (decimal) .15),
                   new Bracket((decimal) 631.30,  (decimal) .25),
                   new Bracket((decimal) 783.80,  (decimal) .27),
                   new Bracket((decimal) 1033.80, (decimal) .25),
                   new Bracket((decimal) 1208.80, (decimal) .28),
                   new Bracket((decimal) 1808.30, (decimal) .33),
                   new Bracket((decimal) 3178.30, (decimal) .35)});
           // For each status, the object is stored under its key on the same line it is created,
           // and its fields are set afterwards.
           FilingStatusData fsd;

           // Single; HeadOfHousehold below uses the same AmtPhaseoutStart, AmtCeiling,
           // AmtExemption, ItemDedThresh and CtcPhaseout values.
           fsd = new FilingStatusData(); mFilingStatusData[FilingStatus.Single] = fsd;
           fsd.AmtPhaseoutStart = 112500;
           fsd.FicaWkshtLine10 = 9000;
           fsd.AmtCeiling = 299300;
           fsd.AmtExemption = 46700;
           fsd.ItemDedThresh = 169975;
           fsd.CtcPhaseout = 75000;
           fsd.FicaWkshtLine8 = 25000;
           fsd.StandardDeduction = 5700;
           fsd.CapitalLossCap = 3000;
           fsd.ExemptionCap = 294800;
           fsd.ExemptionPhaseout = 169975;
           fsd.IncomeTaxSchedule =
               new west.tax.TaxRateSchedule(new Bracket[] {
                   new Bracket((decimal) 0, (decimal) .10),
                   new Bracket(8375, (decimal) .15),
                   new Bracket(34000, (decimal) .25),
                   new Bracket(82400, (decimal) .28),
                   new Bracket(171850, (decimal) .33),
                   new Bracket(373650, (decimal) .35)});

           // Several joint figures are about double the single ones: the bracket starts 16750 and
           // 68000 are twice 8375 and 34000, and StandardDeduction 11400 is twice 5700.
           fsd = new FilingStatusData(); mFilingStatusData[FilingStatus.MarriedFilingJoint] = fsd;
           fsd.AmtPhaseoutStart = 150000;
           fsd.FicaWkshtLine10 = 12000;
           fsd.AmtCeiling = 433800;
           fsd.AmtExemption = 70950;
           fsd.ItemDedThresh = 169975.0m;
           fsd.CtcPhaseout = 110000.0m;
           fsd.FicaWkshtLine8 = 32000;
           fsd.StandardDeduction = 11400;
           fsd.CapitalLossCap = 3000;
           fsd.ExemptionCap = (decimal) 379775.0;
           fsd.ExemptionPhaseout = 254950;
           fsd.IncomeTaxSchedule =
               new west.tax.TaxRateSchedule(new Bracket[]{
                   new Bracket(0, (decimal) .10),
                   new Bracket(16750, (decimal) .15),
                   new Bracket(68000, (decimal) .25),
                   new Bracket(137300, (decimal) .28),
                   new Bracket(209250, (decimal) .33),
                   new Bracket(373650, (decimal) .35)});

           // Married filing separately: about half the JOINT figures, for example the capital loss
           // cap is 1500 against 3000 and the AmtExemption is 35475.
           fsd = new FilingStatusData(); mFilingStatusData[FilingStatus.MarriedFilingSeparate] = fsd;
           fsd.AmtPhaseoutStart = 75000;
           fsd.FicaWkshtLine10 = 9000;
           fsd.AmtCeiling = 216900;
           fsd.AmtExemption = (decimal) 35475.0;
           fsd.ItemDedThresh = 84975.0m;
           fsd.CtcPhaseout = 55000.0m;
           fsd.FicaWkshtLine8 = 25000;
           fsd.StandardDeduction = 5700;
           fsd.CapitalLossCap = (decimal) 1500.0;
           fsd.ExemptionCap = 189900;
           fsd.ExemptionPhaseout = 127475;
           // Half of the joint top bracket: 186825 × 2 = 373650.
           fsd.IncomeTaxSchedule =
               new west.tax.TaxRateSchedule(new Bracket[]{
                   new Bracket(0, (decimal) .10),
                   new Bracket(8375, (decimal) .15),
                   new Bracket(34000, (decimal) .25),
                   new Bracket(68650, (decimal) .28),
                   new Bracket(104625, (decimal) .33),
                   new Bracket(186825, (decimal) .35)});

           // HeadOfHousehold differs from Single mainly in StandardDeduction (8400 against 5700),
           // the exemption figures and the bracket starts; its top bracket starts at 373650, the
           // same as for Single and MarriedFilingJoint.
           fsd = new FilingStatusData(); mFilingStatusData[FilingStatus.HeadOfHousehold] = fsd;
           fsd.AmtPhaseoutStart = 112500;
           fsd.FicaWkshtLine10 = 9000;
           fsd.AmtCeiling = 299300;
           fsd.AmtExemption = (decimal) 46700.0;
           fsd.ItemDedThresh = 169975;
           fsd.CtcPhaseout = 75000;
           fsd.FicaWkshtLine8 = 25000;
           fsd.StandardDeduction = (decimal) 8400;
           fsd.CapitalLossCap = 3000;
           fsd.ExemptionCap = 337300;
           fsd.ExemptionPhaseout = 212450;
           fsd.IncomeTaxSchedule =
               new west.tax.TaxRateSchedule(new Bracket[]{
                   new Bracket(0, (decimal) .10),
                   new Bracket(11950, (decimal) .15),
                   new Bracket(45550, (decimal) .25),
                   new Bracket(117650, (decimal) .28),
                   new Bracket(190550, (decimal) .33),
                   new Bracket(373650, (decimal) .35)});
           // Runs last, after all four filing statuses have been stored, and passes the whole
           // dictionary to SurvivingSpouseFigures.Add.
           SurvivingSpouseFigures.Add(mFilingStatusData);
       }

       /// <summary>
       /// The first call runs the constructor and caches the result in mTaxDataInstance; each later
       /// call skips construction and returns that cached object.
       /// </summary>
       public static TaxData2010e GetInstance()
       {
           if (mTaxDataInstance == null)
           {
               mTaxDataInstance = new TaxData2010e();
           }
           return mTaxDataInstance;
       }

       /// <summary>
       /// Null until GetInstance first runs; after that it keeps the one instance that GetInstance
       /// hands out.
       /// </summary>
       static protected TaxData2010e mTaxDataInstance = null;
   }
}

/*
 * Holds one shared set of US tax figures for the 2008 estimated calculator: flat rates and limits
 * are fields with default values, and the constructor fills in per-status figures, credit formulas
 * and withholding schedules. The constructor is protected, so outside subclasses GetInstance is
 * the only way to get an object; it builds one on the first call and returns that same object
 * afterwards. Field initializers run before the constructor body, so the empty dictionaries
 * already exist when the constructor fills them. Every property has a public setter, so a change
 * made through one holder is seen by every other holder of the instance.
 */
using System;
using System.Collections.Generic;
using west;
using west.tax;

namespace west.tax.us.y2007
{
    public class TaxData08:ITaxData
    {
        /// <summary>
        /// Null until the first GetInstance call; after that it is the single object handed to
        /// every caller.
        /// </summary>
        protected static TaxData08 mTaxDataInstance=null;

        //FICA
        public decimal MedicareWageRate
        {
            get { return mMedicareWageRate; }
            set { mMedicareWageRate = value; }
        }
        /// <summary>
        /// Employee Medicare share, exactly half of mMedicareSelfEmpRate (0.0145 × 2 = 0.029).
        /// </summary>
        protected decimal mMedicareWageRate=0.0145m;

        public decimal FicaBasis
        {
            get { return mFicaBasis; }
            set { mFicaBasis = value; }
        }
        /// <summary>
        /// One amount for all filing statuses, unlike the per-status figures set in the
        /// constructor.
        /// </summary>
        protected decimal mFicaBasis = 102000m;

        public TaxRateSchedule Cdcc
        {
            get { return mCdcc; }
            set { mCdcc = value; }
        }
        /// <summary>
        /// The first Bracket argument goes from 0 to 15000 and then rises by 2000 per entry up to
        /// 43000, while the second falls by 0.01 per entry from 0.35 to 0.20, giving 16 entries.
        /// </summary>
        protected TaxRateSchedule mCdcc = new TaxRateSchedule(new Bracket[]{
                new Bracket(0m,0.35m),
                new Bracket(15000m,0.34m),
                new Bracket(17000m,0.33m),
                new Bracket(19000m,0.32m),
                new Bracket(21000m,0.31m),
                new Bracket(23000m,0.30m),
                new Bracket(25000m,0.29m),
                new Bracket(27000m,0.28m),
                new Bracket(29000m,0.27m),
                new Bracket(31000m,0.26m),
                new Bracket(33000m,0.25m),
                new Bracket(35000m,0.24m),
                new Bracket(37000m,0.23m),
                new Bracket(39000m,0.22m),
                new Bracket(41000m,0.21m),
                new Bracket(43000m,0.20m)
            });


        //Elderly & Blind
        public decimal ElderlyBlindStdExemptionUnmarried
        {
            get { return mElderlyBlindStdExemptionUnmarried; }
            set { mElderlyBlindStdExemptionUnmarried = value; }
        }
        /// <summary>
        /// 300 more than mElderlyBlindStdExemptionMarried (1350 against 1050).
        /// </summary>
        protected decimal mElderlyBlindStdExemptionUnmarried = 1350;

        //FICA Rate
        public decimal FicaRate
        {
            get { return mFicaRate; }
            set { mFicaRate = value; }
        }
        /// <summary>
        /// mSelfEmpRate (0.124) is twice this rate, just as mMedicareSelfEmpRate is twice
        /// mMedicareWageRate.
        /// </summary>
        protected decimal mFicaRate = 0.062m;

        public decimal[] CccBase
        {
            get { return mCccBase; }
            set { mCccBase = value; }
        }

        /// <summary>
        /// Two elements, matching the two in mCccRate; the getter returns the array itself, so
        /// changing an element through it changes the shared instance for everyone.
        /// </summary>
        protected decimal[] mCccBase = { 3000m, 6000m };

      

        //Capital gains
        public decimal Urecap1250GainsRate
        {
            get { return mUrecap1250GainsRate; }
            set { mUrecap1250GainsRate = value; }
        }
        protected decimal mUrecap1250GainsRate = 0.25m;

        public decimal ShortTermCapGainsRate
        {
            get { return mShortTermCapGainsRate; }
            set { mShortTermCapGainsRate = value; }
        }
        protected decimal mShortTermCapGainsRate = 0.15m;


        //ChildCredit
        public decimal CtcRefundRate
        {
            get { return mCtcRefundRate; }
            set { mCtcRefundRate = value; }
        }
        protected decimal mCtcRefundRate = 0.15m;

        //Self-employed
        public decimal MedicareSelfEmpRate
        {
            get { return mMedicareSelfEmpRate; }
            set { mMedicareSelfEmpRate = value; }
        }
        protected decimal mMedicareSelfEmpRate = 0.029m;



        //Filing Status Data
        public Dictionary<FilingStatus,FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        /// <summary>
        /// Empty until the constructor adds entries for joint, single, married filing separately
        /// and head of household.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        //Ok, not FILING STATUS data.  These are by marrried/unmarried, which confirms the law
        //EITC
        public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
        {
            get { return mAeicFormulas; }
            set { mAeicFormulas = value; }
        }
        /// <summary>
        /// The constructor adds one formula for Married and one for Unmarried.
        /// </summary>
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();


        //Children Credit
        public decimal CtcCredit
        {
            get { return mCtcCredit; }
            set { mCtcCredit = value; }
        }

        protected decimal mCtcCredit = 1000;

        public Dictionary<EicFormulaType,CreditFormula> EicFormulas
        {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        }

        /// <summary>
        /// The constructor adds NoKids, OneKid and TwoOrMoreKids entries.
        /// </summary>
        protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType,CreditFormula>();
        //Self-employment rate
        public decimal SelfEmpRate
        {
            get { return mSelfEmpRate; }
            set { mSelfEmpRate = value; }
        }
        /// <summary>
        /// 0.124 = 2 × mFicaRate (0.062).
        /// </summary>
        protected decimal mSelfEmpRate=0.124m;
        public decimal[] CccRate
        {
            get { return mCccRate; }
            set { mCccRate = value; }
        }
        protected decimal[] mCccRate = { 0.35m, 0.35m };

        public decimal SelfEmpHeaInsDed
        {
            get { return mSelfEmpHeaInsDed; }
            set { mSelfEmpHeaInsDed = value; }
        }
        protected decimal mSelfEmpHeaInsDed = 1m;

        //EITC
        public decimal EicInvestCap
        {
            get { return mEicInvestCap; }
            set { mEicInvestCap = value; }
        }
        protected decimal mEicInvestCap = 2950m;

        //withholding
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables
            = new Dictionary<MaritalStatus, TaxRateSchedule>();

        public decimal WhAllowance
        {
            get { return mWhAllowance; }
            set { mWhAllowance = value; }
        }
        protected decimal mWhAllowance = 291;

        public decimal LowestCapGainsRate
        {
            get { return mLowestCapGainsRate; }
            set { mLowestCapGainsRate = value; }
        }
        /// <summary>
        /// Same 0.05 as mLongTermCapGainsRate, but a separate field, so setting one leaves the
        /// other unchanged.
        /// </summary>
        protected decimal mLowestCapGainsRate=0.05m;

        public decimal ElderlyBlindStdExemptionMarried
        {
            get { return mElderlyBlindStdExemptionMarried; }
            set { mElderlyBlindStdExemptionMarried = value; }
        }
        protected decimal mElderlyBlindStdExemptionMarried = 1050;

        public decimal CtcRefundThreshhold
        {
            get { return mCtcRefundThreshhold; }
            set { mCtcRefundThreshhold = value; }
        }
        protected decimal mCtcRefundThreshhold = 12050;
        public decimal PersonalExemption
        {
            get { return mPersonalExemption; }
            set { mPersonalExemption = value; }
        }
        protected decimal mPersonalExemption = 3500;

        public decimal SelfEmpFloor
        {
            get { return mSelfEmpFloor; }
            set { mSelfEmpFloor = value; }
        }
        protected decimal mSelfEmpFloor = 400;

        public decimal LongTermCapGainsRate
        {
            get { return mLongTermCapGainsRate; }
            set { mLongTermCapGainsRate = value; }
        }
        protected decimal mLongTermCapGainsRate=0.05m;

        public decimal SelfEmpNetMult
        {
            get { return mSelfEmpNetMult; }
            set { mSelfEmpNetMult = value; }
        }
        /// <summary>
        /// Worked value: 1 − (mSelfEmpRate + mMedicareSelfEmpRate) / 2 = 1 − (0.124 + 0.029) / 2 =
        /// 1 − 0.0765 = 0.9235.
        /// </summary>
        protected decimal mSelfEmpNetMult = 0.9235m;



        protected TaxData08()
        {
            FilingStatusData data;
            //Joint
            data = new FilingStatusData();
            data.AmtPhaseoutStart = 150000;
            data.FicaWkshtLine10 = 12000;

            // The thresholds at 16050 and 65100 are double the single ones at 8025 and 32550; the
            // higher joint thresholds are not doubles.
            data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(0,0.1m),
                new Bracket(16050,0.15m),
                new Bracket(65100,0.25m),
                new Bracket(131450,0.28m),
                new Bracket(200300,0.33m),
                new Bracket(357700,0.35m)
                });

            // In every status AmtCeiling − AmtPhaseoutStart is four times AmtExemption: here
            // 415000 − 150000 = 265000 = 4 × 66250.
            data.AmtExemption = 66250;
            data.CtcPhaseout = 110000;
            data.ItemDedThresh = 159950;
            data.CapitalLossCap = 3000;
            data.FicaWkshtLine8 = 32000;
            data.StandardDeduction = 10900;
            // ExemptionCap − ExemptionPhaseout is 122500 here (362450 − 239950), the same for
            // single and head of household, and half of it, 61250, for married filing separately.
            data.ExemptionCap = 362450;
            data.AmtCeiling = 415000;
            data.ExemptionPhaseout = 239950;
            FilingStatusData[FilingStatus.MarriedFilingJoint] = data;

            //Single
            data = new FilingStatusData();
            data.AmtPhaseoutStart = 112500;
            data.FicaWkshtLine10 = 9000;

            data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(0,0.1m),
                new Bracket(8025,0.15m),
                new Bracket(32550,0.25m),
                new Bracket(78850,0.28m),
                new Bracket(164550,0.33m),
                new Bracket(357700,0.35m)
                });

            // Single check of the AMT pattern: 289900 − 112500 = 177400 = 4 × 44350.
            data.AmtExemption = 44350;
            data.CtcPhaseout = 75000;
            data.ItemDedThresh = 159950;
            data.CapitalLossCap = 3000;
            data.FicaWkshtLine8 = 25000;
            data.StandardDeduction = 5450;

            data.ExemptionCap = 282450;
            data.AmtCeiling = 289900;
            data.ExemptionPhaseout = 159950;
            FilingStatusData[FilingStatus.Single] = data;

            //Married Filing Separate
            data = new FilingStatusData();
            data.AmtPhaseoutStart = 75000;
            data.FicaWkshtLine10 = 9000;

            // Every threshold here is half the joint one (8025 = 16050 / 2, 178850 = 357700 / 2),
            // and every dollar figure below except the two FicaWksht lines is half the joint
            // value, e.g. ItemDedThresh 79975 = 159950 / 2 and CapitalLossCap 1500.
            data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(0,0.1m),
                new Bracket(8025,0.15m),
                new Bracket(32550,0.25m),
                new Bracket(65725,0.28m),
                new Bracket(100150,0.33m),
                new Bracket(178850,0.35m)
                });

            data.AmtExemption = 33125;
            data.CtcPhaseout = 55000;
            data.ItemDedThresh = 79975;
            data.CapitalLossCap = 1500;
            data.FicaWkshtLine8 = 25000;
            data.StandardDeduction = 5450;
            data.ExemptionCap = 181225;
            data.AmtCeiling = 207500;
            data.ExemptionPhaseout = 119975;
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = data;

            //Head of Household
            data = new FilingStatusData();
            data.AmtPhaseoutStart = 112500;
            data.FicaWkshtLine10 = 9000;

            data.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{
                new Bracket(0,0.1m),
                new Bracket(11450,0.15m),
                new Bracket(43650,0.25m),
                new Bracket(112650,0.28m),
                new Bracket(182400,0.33m),
                new Bracket(357700,0.35m)
                });

            data.AmtExemption = 44350;
            data.CtcPhaseout = 75000;
            data.ItemDedThresh = 159950;
            data.CapitalLossCap = 3000;
            data.FicaWkshtLine8 = 25000;
            // Head of household shares single's AMT, CtcPhaseout, ItemDedThresh, CapitalLossCap
            // and FicaWksht figures, but has its own brackets, standard deduction and exemption
            // limits.
            data.StandardDeduction = 8000;

            data.ExemptionCap = 322450;
            data.AmtCeiling = 289900;
            data.ExemptionPhaseout = 199950;
            FilingStatusData[FilingStatus.HeadOfHousehold] = data;

            //EITC formulats
            CreditFormula formula = new CreditFormula();
            formula.PhaseInRate = 0.204m;
            formula.PhaseOutRate = 0.09588m;
            formula.IncomeBase = 715;

            // The Married and Unmarried entries are the same except StartPhaseOut, 1561 against
            // 1311, a gap of 250.
            formula.StartPhaseOut = 1561;
            AeicFormulas[MaritalStatus.Married] = formula;

            formula = new CreditFormula();
            formula.PhaseInRate = 0.204m;
            formula.PhaseOutRate = 0.09588m;
            formula.IncomeBase = 715;

            formula.StartPhaseOut = 1311;
            AeicFormulas[MaritalStatus.Unmarried] = formula;


            // OneKid and TwoOrMoreKids share StartPhaseOut 15740 but differ in both rates and in
            // IncomeBase.
            formula = new CreditFormula();
            formula.PhaseInRate = 0.34005m;
            formula.PhaseOutRate = 0.1598m;
            formula.IncomeBase = 8580;

            formula.StartPhaseOut = 15740;
            EicFormulas[EicFormulaType.OneKid] = formula;

            formula = new CreditFormula();
            formula.PhaseInRate = 0.4m;
            formula.PhaseOutRate = 0.2106m;
            formula.IncomeBase = 12060;

            formula.StartPhaseOut = 15740;
            EicFormulas[EicFormulaType.TwoOrMoreKids] = formula;


            formula = new CreditFormula();
            formula.PhaseInRate = 0.07657m;
            formula.PhaseOutRate = 0.0765m;
            formula.IncomeBase = 5720;

            formula.StartPhaseOut = 7160;
            EicFormulas[EicFormulaType.NoKids] = formula;

            // Both withholding schedules open with a 0 rate from 0, and each married threshold is
            // higher than the unmarried one at the same step (667 against 221, up to 30425 against
            // 29971).
            WithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[]{
                new Bracket(0m,0m),
                new Bracket(667m,0.1m),
                new Bracket(1963m,0.15m),
                new Bracket(6013m,0.25m),
                new Bracket(11488m,0.28m),
                new Bracket(17308m,0.33m),
                new Bracket(30425m,0.35m)
            });

            WithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[]{
                new Bracket(0m,0m),
                new Bracket(221m,0.1m),
                new Bracket(858m,0.15m),
                new Bracket(2830m,0.25m),
                new Bracket(6644m,0.28m),
                new Bracket(13875m,0.33m),
                new Bracket(29971m,0.35m)
            });
            // Runs last, after all four filing-status entries exist, so it is handed the complete
            // dictionary.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }

        /// <summary>
        /// Lazy creation: the first call runs the constructor and later calls return the stored
        /// object, so every user sees one set of values, including any changed through setters.
        /// </summary>
        public static TaxData08 GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData08();
            }
            return mTaxDataInstance;
        }
    }

}

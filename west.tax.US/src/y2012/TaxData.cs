/*
 * Supplies the fixed 2012 US figures as one shared object: rates, caps, credit formulas,
 * withholding tables and per-filing-status data. GetInstance builds the object through the
 * protected constructor on its first call, and every later call returns that same object. A setter
 * used anywhere therefore changes the figures for every reader. Field initializers create the
 * empty dictionaries and default arrays before the constructor body runs. The constructor then
 * fills or replaces them, and as its last step it passes the completed filing-status dictionary to
 * SurvivingSpouseFigures.Add.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.us.y2012
{
    /// <summary>
    /// Every property is a plain read/write pass-through to its field, so callers can replace whole
    /// dictionaries or arrays, not just read their contents.
    /// </summary>
    public class TaxData : ITaxData
    {
        /// <summary>
        /// Holds the single shared instance; it stays null until GetInstance first runs.
        /// </summary>
        protected static TaxData mTaxDataInstance;
        protected decimal mSelfEmpNetMult;
        protected decimal mLowestCapGainsRate;
        protected decimal mFicaBasis;
        protected decimal mCtcRefundThreshhold;
        protected decimal mEicInvestCap;
        protected decimal mWhAllowance;
        protected decimal mMedicalDeductionCap;
        protected decimal mSelfEmpFloor;
        protected decimal mMedicareSelfEmpRate;
        protected decimal mElderlyBlindStdExemptionUnmarried;
        protected decimal mElderlyBlindStdExemptionMarried;
        protected TaxRateSchedule mCdcc;
        protected decimal mSelfEmpRate;
        protected decimal mLongTermCapGainsRate;
        protected decimal mPersonalExemption;
        protected decimal mFicaRate;
        protected decimal mCtcCredit;
        protected decimal mUrecap1250GainsRate;
        protected decimal mCtcRefundRate;
        protected decimal mSelfEmpHeaInsDed;
        protected decimal mMedicareWageRate;

        public decimal SelfEmpNetMult { get { return mSelfEmpNetMult; } set { mSelfEmpNetMult = value; } }
        public decimal LowestCapGainsRate { get { return mLowestCapGainsRate; } set { mLowestCapGainsRate = value; } }
        public decimal FicaBasis { get { return mFicaBasis; } set { mFicaBasis = value; } }
        public decimal CtcRefundThreshhold { get { return mCtcRefundThreshhold; } set { mCtcRefundThreshhold = value; } }
        public decimal EicInvestCap { get { return mEicInvestCap; } set { mEicInvestCap = value; } }
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas { get { return mEicFormulas; } set { mEicFormulas = value; } }
        public decimal WhAllowance { get { return mWhAllowance; } set { mWhAllowance = value; } }
        public decimal[] CccRate { get { return mCccRate; } set { mCccRate = value; } }
        public decimal MedicalDeductionCap { get { return mMedicalDeductionCap; } set { mMedicalDeductionCap = value; } }
        public decimal SelfEmpFloor { get { return mSelfEmpFloor; } set { mSelfEmpFloor = value; } }
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables { get { return mWithholdingTables; } set { mWithholdingTables = value; } }
        public decimal MedicareSelfEmpRate { get { return mMedicareSelfEmpRate; } set { mMedicareSelfEmpRate = value; } }
        public decimal ElderlyBlindStdExemptionUnmarried { get { return mElderlyBlindStdExemptionUnmarried; } set { mElderlyBlindStdExemptionUnmarried = value; } }
        public decimal ElderlyBlindStdExemptionMarried { get { return mElderlyBlindStdExemptionMarried; } set { mElderlyBlindStdExemptionMarried = value; } }
        public TaxRateSchedule Cdcc { get { return mCdcc; } set { mCdcc = value; } }
        public decimal SelfEmpRate { get { return mSelfEmpRate; } set { mSelfEmpRate = value; } }
        public decimal LongTermCapGainsRate { get { return mLongTermCapGainsRate; } set { mLongTermCapGainsRate = value; } }
        public decimal[] CccBase { get { return mCccBase; } set { mCccBase = value; } }
        public decimal PersonalExemption { get { return mPersonalExemption; } set { mPersonalExemption = value; } }
        public decimal FicaRate { get { return mFicaRate; } set { mFicaRate = value; } }
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get { return mFilingStatusData; } set { mFilingStatusData = value; } }
        public decimal CtcCredit { get { return mCtcCredit; } set { mCtcCredit = value; } }
        public decimal Urecap1250GainsRate { get { return mUrecap1250GainsRate; } set { mUrecap1250GainsRate = value; } }
        public decimal CtcRefundRate { get { return mCtcRefundRate; } set { mCtcRefundRate = value; } }
        public Dictionary<MaritalStatus, CreditFormula> AeicFormulas { get { return mAeicFormulas; } set { mAeicFormulas = value; } }
        public decimal SelfEmpHeaInsDed { get { return mSelfEmpHeaInsDed; } set { mSelfEmpHeaInsDed = value; } }
        public decimal MedicareWageRate { get { return mMedicareWageRate; } set { mMedicareWageRate = value; } }

        /// <summary>
        /// These initializers run before the constructor body. That is why the constructor can
        /// assign into mEicFormulas, mWithholdingTables and the filing-status dictionary without
        /// creating them first.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
        /// <summary>
        /// The one-element {2M} is never seen through GetInstance, because the constructor
        /// overwrites this array.
        /// </summary>
        protected decimal[] mCccRate = new decimal[] { 2M };
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
        protected decimal[] mCccBase = new decimal[] { };
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();

        /// <summary>
        /// Protected, so outside code must go through GetInstance. A subclass constructor still
        /// runs this body and gets its own separately filled copy, not the shared one.
        /// </summary>
        protected TaxData()
        {
            mFicaBasis = 110100.0M;
            mFicaRate = 0.042M;
            mSelfEmpRate = 0.104M;
            mSelfEmpFloor = 400.0M;
            mSelfEmpNetMult = 0.9235M;
            mSelfEmpHeaInsDed = 1.0M;
            mMedicalDeductionCap = 0.075M;
            mMedicareWageRate = 0.0145M;
            mMedicareSelfEmpRate = 0.029M;
            mPersonalExemption = 3800.0M;
            mCtcCredit = 1000.0M;
            mCtcRefundThreshhold = 3000.0M;
            mCtcRefundRate = 0.15M;
            mElderlyBlindStdExemptionUnmarried = 1450.0M;
            mElderlyBlindStdExemptionMarried = 1150.0M;
            mLongTermCapGainsRate = 0.15M;
            mLowestCapGainsRate = 0.0M;
            mUrecap1250GainsRate = 0.25M;
            mEicInvestCap = 3200.0M;
            // Both arrays end up with two entries each, replacing the empty base array and the
            // {2M} rate array; the rate is 0.35 at either index.
            mCccBase = new decimal[] { 3000.0M, 6000.0M };
            mCccRate = new decimal[] { .35M, .35M };

            // EIC formulas are keyed by an int from 0 to 3 and filled from the highest key down.
            // Reading any other key through the dictionary indexer throws KeyNotFoundException.
            // Each EarnedIncomeCap holds exactly Unmarried and Married entries, and Married is
            // 5210 higher at every key: here 50270 − 45060 = 5210.
            mEicFormulas[3] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.45M,
                PhaseOutRate = 0.2106M,
                MaxCredit = 5891.0M,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
                {
                    { MaritalStatus.Unmarried,  45060.0M },
                    { MaritalStatus.Married, 50270.0M }
                }
            };

            // Key 2 shares key 3's PhaseOutRate of 0.2106 but has a lower PhaseInRate and
            // MaxCredit. Its married gap is again 47162 − 41952 = 5210.
            mEicFormulas[2] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.4M,
                PhaseOutRate = 0.2106M,
                MaxCredit = 5236.0M,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
                {
                    { MaritalStatus.Unmarried,  41952.0M },
                    { MaritalStatus.Married, 47162.0M }
                }
            };

            // Key 1 has its own PhaseOutRate of 0.1598, with caps 42130 − 36920 = 5210 apart.
            mEicFormulas[1] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.34M,
                PhaseOutRate = 0.1598M,
                MaxCredit = 3169.0M,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
                {
                    { MaritalStatus.Unmarried, 36920.0M },
                    { MaritalStatus.Married, 42130.0M }
                }
            };

            // Key 0 uses the same 0.0765 for both PhaseInRate and PhaseOutRate, unlike the higher
            // keys. Its caps are 19190 − 13980 = 5210 apart.
            mEicFormulas[0] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.0765M,
                PhaseOutRate = 0.0765M,
                MaxCredit = 475.0M,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
                {
                    { MaritalStatus.Unmarried, 13980.0M },
                    { MaritalStatus.Married, 19190.0M }
                }
            };

            // The first arguments climb by 2000 from 15000 to 43000 after the opening 0 entry. The
            // second argument drops by 0.01 at each step, from 0.35 down to 0.20, across sixteen
            // brackets in all.
            mCdcc = new TaxRateSchedule(new Bracket(0.0M, 0.35M),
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
                new Bracket(37000.0M, 0.23M),
                new Bracket(39000.0M, 0.22M),
                new Bracket(41000.0M, 0.21M),
                new Bracket(43000.0M, 0.20M)
             );

            // mWhAllowance is a single amount kept apart from the two withholding schedules. Those
            // schedules are keyed only by MaritalStatus (Unmarried and Married), not by
            // FilingStatus. Each schedule opens with a zero-rate bracket at 0 followed by six
            // rising ones.
            mWhAllowance = 317.0M;
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket(0.0M, 0.00M),
                new Bracket(179.00M, 0.10M),
                new Bracket(904.00M, 0.15M),
                new Bracket(3125.00M, 0.25M),
                new Bracket(7317.00M, 0.28M),
                new Bracket(15067.00M, 0.33M),
                new Bracket(32542.00M, 0.35M)
            );

            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket(0.0M, 0.00M),
                new Bracket(675.00M, 0.10M),
                new Bracket(2125.00M, 0.15M),
                new Bracket(6567.00M, 0.25M),
                new Bracket(12567.00M, 0.28M),
                new Bracket(18796.00M, 0.33M),
                new Bracket(33038.00M, 0.35M)
            );

            // FilingStatusData here binds to the dictionary property, while new FilingStatusData()
            // binds to the type; C# resolves a member named like its type this way. The indexer
            // setter adds the entry or replaces an existing one, so assigning the same status
            // twice keeps only the last. ItemDedThresh, ExemptionCap and ExemptionPhaseout are 0
            // for all four statuses.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtPhaseoutStart = 112500.0M,
                FicaWkshtLine10 = 9000.0M,
                AmtCeiling = 314900.0M,
                AmtExemption = 50600.0M,
                ItemDedThresh = 0.00M,
                CtcPhaseout = 75000.00M,
                FicaWkshtLine8 = 25000.0M,
                StandardDeduction = 5950.0M,
                CapitalLossCap = 3000.00M,
                ExemptionCap = 0.0M,
                ExemptionPhaseout = 0.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, 0.10M),
                    new Bracket(8700.0M, 0.15M),
                    new Bracket(35350.0M, 0.25M),
                    new Bracket(85650.0M, 0.28M),
                    new Bracket(178650.0M, 0.33M),
                    new Bracket(388350.0M, 0.35M))
            };

            // Several joint figures are double the Single ones. The first two thresholds are 17400
            // = 2 × 8700 and 70700 = 2 × 35350, and StandardDeduction is 11900 = 2 × 5950. The top
            // threshold of 388350 matches Single's.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {
                AmtPhaseoutStart = 150000.0M,
                FicaWkshtLine10 = 12000.0M,
                AmtCeiling = 465000.0M,
                AmtExemption = 78750.0M,
                ItemDedThresh = 0.00M,
                CtcPhaseout = 110000.00M,
                FicaWkshtLine8 = 32000.0M,
                StandardDeduction = 11900.0M,
                CapitalLossCap = 3000.00M,
                ExemptionCap = 0.0M,
                ExemptionPhaseout = 0.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, 0.10M),
                    new Bracket(17400.0M, 0.15M),
                    new Bracket(70700.0M, 0.25M),
                    new Bracket(142700.0M, 0.28M),
                    new Bracket(217450.0M, 0.33M),
                    new Bracket(388350.0M, 0.35M))
            };

            // Separate filers get half the joint figures in many places. The upper thresholds are
            // 71350 = 142700 / 2, 108725 = 217450 / 2 and 194175 = 388350 / 2. AmtPhaseoutStart,
            // AmtExemption, AmtCeiling and CapitalLossCap are likewise halved: 75000, 39375,
            // 232500 and 1500.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtPhaseoutStart = 75000.0M,
                FicaWkshtLine10 = 9000.0M,
                AmtCeiling = 232500.0M,
                AmtExemption = 39375.0M,
                ItemDedThresh = 0.00M,
                CtcPhaseout = 55000.00M,
                FicaWkshtLine8 = 25000.0M,
                StandardDeduction = 5950.0M,
                CapitalLossCap = 1500.00M,
                ExemptionCap = 0.0M,
                ExemptionPhaseout = 0.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, 0.10M),
                    new Bracket(8700.0M, 0.15M),
                    new Bracket(35350.0M, 0.25M),
                    new Bracket(71350.0M, 0.28M),
                    new Bracket(108725.0M, 0.33M),
                    new Bracket(194175.0M, 0.35M))
            };

            // Head of household copies Single's AMT, FICA worksheet, CtcPhaseout and
            // CapitalLossCap values. It differs from Single only in StandardDeduction (8700) and
            // in the lower income tax thresholds, keeping the same top threshold of 388350.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {
                AmtPhaseoutStart = 112500.0M,
                FicaWkshtLine10 = 9000.0M,
                AmtCeiling = 314900.0M,
                AmtExemption = 50600.0M,
                ItemDedThresh = 0.00M,
                CtcPhaseout = 75000.00M,
                FicaWkshtLine8 = 25000.0M,
                StandardDeduction = 8700.00M,
                CapitalLossCap = 3000.00M,
                ExemptionCap = 0.0M,
                ExemptionPhaseout = 0.0M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, 0.10M),
                    new Bracket(12400.0M, 0.15M),
                    new Bracket(47350.0M, 0.25M),
                    new Bracket(122300.0M, 0.28M),
                    new Bracket(198050.0M, 0.33M),
                    new Bracket(388350.0M, 0.35M))
            };
            // This call runs last, so the dictionary it receives already holds all four statuses.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }

        /// <summary>
        /// The null check means only the first call constructs the object. Every later call returns
        /// that same reference without copying it, so changes made through its setters reach every
        /// holder.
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

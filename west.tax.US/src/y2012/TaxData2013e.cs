/*
 * Holds one set of fixed United States tax figures as a singleton that the rest of the program
 * reads through the ITaxData members. The protected constructor fills every rate, limit and table
 * once. That covers scalar rates, the EIC formulas keyed 0 to 3, the CDCC schedule, the two
 * withholding schedules and one FilingStatusData record for each of four filing statuses, and it
 * then passes the filing-status dictionary to SurvivingSpouseFigures.Add. GetInstance builds that
 * object on its first call and returns the same object afterwards. Every property has a public
 * setter and every collection is handed out live, so any change a caller makes is seen by all
 * other callers.
 */
using System.Collections.Generic;

namespace west.tax.us.y2012
{
    public class TaxData2013e : ITaxData
    {
        /// <summary>
        /// Single shared instance, null until GetInstance is first called; being protected and
        /// static, a subclass can also read or assign it.
        /// </summary>
        protected static TaxData2013e mTaxDataInstance;

        /// <summary>
        /// Backing fields below are plain values set in the constructor; the matching properties
        /// read and write them directly with no checks.
        /// </summary>
        protected decimal mSelfEmpNetMult;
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

        protected decimal mEicInvestCap;
        public decimal EicInvestCap
        {
            get { return mEicInvestCap; }
            set { mEicInvestCap = value; }
        }

        /// <summary>
        /// Keyed by an int, and the constructor fills keys 0, 1, 2 and 3 only, so a lookup with any
        /// other key throws KeyNotFoundException unless a caller adds it first.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
        {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        }

        protected decimal mWhAllowance;
        public decimal WhAllowance
        {
            get { return mWhAllowance; }
            set { mWhAllowance = value; }
        }

        /// <summary>
        /// Starts as a one-element array holding 2, but the constructor replaces it with a
        /// two-element array, so after construction CccRate and CccBase both have length 2 and
        /// their indexes pair up.
        /// </summary>
        protected decimal[] mCccRate = { 2 };
        public decimal[] CccRate
        {
            get { return mCccRate; }
            set { mCccRate = value; }
        }

        protected decimal mMedicalDeductionCap;
        public decimal MedicalDeductionCap
        {
            get { return mMedicalDeductionCap; }
            set { mMedicalDeductionCap = value; }
        }

        protected decimal mSelfEmpFloor;
        public decimal SelfEmpFloor
        {
            get { return mSelfEmpFloor; }
            set { mSelfEmpFloor = value; }
        }

        /// <summary>
        /// Keyed by MaritalStatus; the constructor adds only the Unmarried and Married entries.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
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

        /// <summary>
        /// Built in the constructor as a sixteen-bracket schedule; never null after construction
        /// unless a caller assigns null.
        /// </summary>
        protected TaxRateSchedule mCdcc;
        public TaxRateSchedule Cdcc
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

        /// <summary>
        /// Starts empty and is replaced in the constructor by the two values 3000 and 6000.
        /// </summary>
        protected decimal[] mCccBase = { };
        public decimal[] CccBase
        {
            get { return mCccBase; }
            set { mCccBase = value; }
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
            get { return mFicaRate;}
            set { mFicaRate = value; }
        }

        /// <summary>
        /// Returned live, so entries added by SurvivingSpouseFigures.Add or by callers become part
        /// of the shared data.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        protected decimal mCtcCredit;
        public decimal CtcCredit
        {
            get { return mCtcCredit; }
            set { mCtcCredit = value; }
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

        /// <summary>
        /// Nothing in this class adds entries, so it stays empty unless a caller fills it.
        /// </summary>
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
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

        /// <summary>
        /// Protected so instances come only through GetInstance or a subclass; all values are
        /// literals, so every construction yields the same data.
        /// </summary>
        protected TaxData2013e()
        {
            // FicaRate 0.062 and MedicareWageRate 0.0145 sum to 0.0765, the same figure as the
            // zero-child EIC phase-in and phase-out rates below.
            mFicaBasis = 113700.0m;
            mFicaRate = .062m;
            // The self-employed rates are double the wage rates: 0.124 is 2 × 0.062 and 0.029 is 2
            // × 0.0145.
            mSelfEmpRate = .124m;
            mSelfEmpFloor = 400.0m;
            // 0.9235 equals 1 − 0.0765, that is, one minus the combined wage rates set just above.
            mSelfEmpNetMult = 0.9235m;
            mSelfEmpHeaInsDed = 1.0m;
            mMedicalDeductionCap = 0.1m;
            mMedicareWageRate = .0145m;
            mMedicareSelfEmpRate = .029m;
            mPersonalExemption = 3900.0m;
            mCtcCredit = 1000.0m;
            mCtcRefundThreshhold = 3000.0m;
            mCtcRefundRate = .15m;
            mElderlyBlindStdExemptionUnmarried = 1500.0m;
            mElderlyBlindStdExemptionMarried = 1200.0m;
            mLongTermCapGainsRate = .15m;
            mLowestCapGainsRate = 0.0m;
            mUrecap1250GainsRate = .25m;
            mEicInvestCap = 3300.0m;

            // Two bases with a single rate, 0.35, for each index, so index 0 pairs 3000 with 0.35
            // and index 1 pairs 6000 with 0.35.
            mCccBase = new decimal[2];
            mCccBase[0] = 3000.0m;
            mCccBase[1] = 6000.0m;

            mCccRate = new decimal[2];
            mCccRate[0] = .35m;
            mCccRate[1] = .35m;

            // The four EIC entries rise in MaxCredit and caps as the key grows from 0 to 3. In
            // each entry the Married cap is exactly 5340 above the Unmarried cap, for example
            // 51567 − 46227 for key 3.
            EicFormulas[3] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.45m,
                PhaseOutRate = 0.2106m,
                MaxCredit = 6044.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() 
                {
                    { MaritalStatus.Unmarried, 46227.0m},
                    { MaritalStatus.Married, 51567.0m }
                }
            };

            EicFormulas[2] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.4m,
                PhaseOutRate = 0.2106m,
                MaxCredit = 5372.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() 
                {
                    { MaritalStatus.Unmarried, 43038.0m},
                    { MaritalStatus.Married, 48378.0m }
                }
            };

            EicFormulas[1] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.34m,
                PhaseOutRate = 0.1598m,
                MaxCredit = 3250.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() 
                {
                    { MaritalStatus.Unmarried, 37870.0m},
                    { MaritalStatus.Married, 43210.0m }
                }
            };

            // Key 0 uses one rate, 0.0765, for both phase-in and phase-out, where keys 1 to 3 use
            // distinct rates.
            EicFormulas[0] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.0765m,
                PhaseOutRate = 0.0765m,
                MaxCredit = 487.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() 
                {
                    { MaritalStatus.Unmarried, 14340.0m},
                    { MaritalStatus.Married, 19680.0m }
                }
            };

            // Brackets are listed in ascending order of their first value: after 0 it steps by
            // 2000 from 15000 to 43000, while the second value falls by 0.01 per step from 0.35 to
            // 0.2.
            mCdcc = new TaxRateSchedule(
                    new Bracket(0.0m, 0.35m),
                    new Bracket(15000.0m, 0.34m),
                    new Bracket(17000.0m, 0.33m),
                    new Bracket(19000.0m, 0.32m),
                    new Bracket(21000.0m, 0.31m),
                    new Bracket(23000.0m, 0.3m),
                    new Bracket(25000.0m, 0.29m),
                    new Bracket(27000.0m, 0.28m),
                    new Bracket(29000.0m, 0.27m),
                    new Bracket(31000.0m, 0.26m),
                    new Bracket(33000.0m, 0.25m),
                    new Bracket(35000.0m, 0.24m),
                    new Bracket(37000.0m, 0.23m),
                    new Bracket(39000.0m, 0.22m),
                    new Bracket(41000.0m, 0.21m),
                    new Bracket(43000.0m, 0.2m)
                );

            // Single scalar shared by both withholding schedules below.
            mWhAllowance = 325.0m;

            // Both withholding schedules have eight brackets in ascending order, starting at 0
            // with a zero rate and ending at 0.396. Here the last two thresholds, 33379 and 33517,
            // sit only 138 apart.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(
                new Bracket(000.0m, .0m),
                new Bracket(183.0m, .1m),
                new Bracket(927.0m, .15m),
                new Bracket(3204.0m, .25m),
                new Bracket(7504.0m, .28m),
                new Bracket(15454.0m, .33m),
                new Bracket(33379.0m, .35m),
                new Bracket(33517.0m, .396m)
                );

            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(
                new Bracket(000.0m, .0m),
                new Bracket(692.0m, .1m),
                new Bracket(2179.0m, .15m),
                new Bracket(6733.0m, .25m),
                new Bracket(12892.0m, .28m),
                new Bracket(19279.0m, .33m),
                new Bracket(33888.0m, .35m),
                new Bracket(38192.0m, .396m)
                );

            // Single and HeadOfHousehold share the same AMT phase-out start, ceiling and
            // exemption, the same CtcPhaseout and the same Medicare brackets. They differ in
            // deduction, exemption and itemized thresholds and in the income tax schedule.
            mFilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtPhaseoutStart = 115400.0m,
                FicaWkshtLine10 = 9000.0m,
                AmtCeiling = 323000.0m,
                AmtExemption = 51900.0m,
                ItemDedThresh = 250000.0m,
                CtcPhaseout = 75000.0m,
                FicaWkshtLine8 = 25000.0m,
                StandardDeduction = 6100.0m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 372500.0m,
                ExemptionPhaseout = 250000.0m,
                IncomeTaxSchedule = new TaxRateSchedule(
                   new Bracket(0.0m, .1m, 0.0m),
                   new Bracket(8925.0m, .15m, 0.0m),
                   new Bracket(36250.0m, .25m, .15m),
                   new Bracket(87850.0m, .28m, .15m),
                   new Bracket(183250.0m, .33m, .15m),
                   new Bracket(398350.0m, .35m, .15m),
                   new Bracket(400000.0m, .396m, .2m)
                ),

                AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
                UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
            };

            // Joint figures double some single ones: StandardDeduction 12200 is 2 × 6100, while
            // other limits such as AmtExemption 80800 are not exact doubles.
            mFilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {
                AmtPhaseoutStart = 153900.0m,
                FicaWkshtLine10 = 12000.0m,
                AmtCeiling = 477100.0m,
                AmtExemption = 80800.0m,
                ItemDedThresh = 300000.0m,
                CtcPhaseout = 110000.0m,
                FicaWkshtLine8 = 32000.0m,
                StandardDeduction = 12200.0m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 422500.0m,
                ExemptionPhaseout = 300000.0m,
                IncomeTaxSchedule = new TaxRateSchedule(
                   new Bracket(0.0m, .1m, 0.0m),
                   new Bracket(17850.0m, .15m, 0.0m),
                   new Bracket(72500.0m, .25m, .15m),
                   new Bracket(146400.0m, .28m, .15m),
                   new Bracket(223050.0m, .33m, .15m),
                   new Bracket(398350.0m, .35m, .15m),
                   new Bracket(450000.0m, .396m, .2m)
                ),

                AdditionalMedicareBracket = new Bracket(250000.0m, 0.009m),
                UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, 0.038m)
            };

            // Several MarriedFilingSeparate limits are exactly half the joint ones. AmtExemption
            // 40400 is half of 80800, ExemptionCap 211250 is half of 422500, ItemDedThresh 150000
            // is half of 300000, and CapitalLossCap 1500 is half of 3000.
            mFilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtPhaseoutStart = 76950.0m,
                FicaWkshtLine10 = 9000.0m,
                AmtCeiling = 238550.0m,
                AmtExemption = 40400.0m,
                ItemDedThresh = 150000.0m,
                CtcPhaseout = 55000.0m,
                FicaWkshtLine8 = 25000.0m,
                StandardDeduction = 6100.0m,
                CapitalLossCap = 1500.0m,
                ExemptionCap = 211250.0m,
                ExemptionPhaseout = 150000.0m,
                IncomeTaxSchedule = new TaxRateSchedule(
                   new Bracket(0.0m, .1m, 0.0m),
                   new Bracket(8925.0m, .15m, 0.0m),
                   new Bracket(36250.0m, .25m, .15m),
                   new Bracket(73200.0m, .28m, .15m),
                   new Bracket(111525.0m, .33m, .15m),
                   new Bracket(199175.0m, .35m, .15m),
                   new Bracket(225000.0m, .396m, .2m)
                ),

                AdditionalMedicareBracket = new Bracket(125000.0m, 0.009m),
                UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, 0.038m)

            };

            // HeadOfHousehold thresholds fall between single and joint, for example a
            // StandardDeduction of 8950 and an ItemDedThresh of 275000.
            mFilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {
                AmtPhaseoutStart = 115400.0m,
                FicaWkshtLine10 = 9000.0m,
                AmtCeiling = 323000.0m,
                AmtExemption = 51900.0m,
                ItemDedThresh = 275000.0m,
                CtcPhaseout = 75000.0m,
                FicaWkshtLine8 = 25000.0m,
                StandardDeduction = 8950.0m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 397500.0m,
                ExemptionPhaseout = 275000.0m,
                IncomeTaxSchedule = new TaxRateSchedule(
                   new Bracket(0.0m, .1m, 0.0m),
                   new Bracket(12750.0m, .15m, 0.0m),
                   new Bracket(48600.0m, .25m, .15m),
                   new Bracket(125450.0m, .28m, .15m),
                   new Bracket(203150.0m, .33m, .15m),
                   new Bracket(398350.0m, .35m, .15m),
                   new Bracket(425000.0m, .396m, .2m)
                ),

                AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
                UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)

            };
            // Runs only after all four FilingStatusData entries exist, so
            // SurvivingSpouseFigures.Add receives the fully populated dictionary, the same object
            // FilingStatusData returns.
            SurvivingSpouseFigures.Add(mFilingStatusData);
        }

        /// <summary>
        /// Lazily creates the instance on the first call; every later call returns that same
        /// object, including any values callers have changed through the setters.
        /// </summary>
        public static TaxData2013e GetInstance()
        {
            // The instance is created only while the field is still null, so the constructor's
            // literal values are loaded once and later calls skip construction.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2013e();
            }

            return mTaxDataInstance;
        }
    }
}

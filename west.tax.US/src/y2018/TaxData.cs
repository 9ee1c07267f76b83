/*
 * Builds and hands out the shared set of tax-year figures used by the rest of the calculation:
 * flat rates and caps, child-care and earned-income credit tables, wage-withholding schedules and
 * one FilingStatusData per filing status. The constructor fills every field once, and GetInstance
 * creates it lazily, so all callers of GetInstance read the same object. Because every property
 * has a public setter and the collections are handed out by reference, a change made through one
 * caller is seen by all others using that instance.
 */
using System;
using System.Collections.Generic;

namespace west.tax.us.y2018
{
    /// <summary>
    /// Implements ITaxData, so code written against that interface can receive this object; the
    /// constructor is protected, which leaves GetInstance or a subclass as the only ways to create
    /// one.
    /// </summary>
    public class TaxData
        : ITaxData
    {
        /// <summary>
        /// Keyed by the integer value of EicCreditClass rather than the enum itself, so lookups
        /// must cast the same way; the indexer throws KeyNotFoundException for a class that has no
        /// entry.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
        /// <summary>
        /// This field initializer runs before the constructor body, which then replaces the array
        /// with two entries, so the single value here never reaches a caller of a constructed
        /// instance.
        /// </summary>
        protected decimal[] mCccRate = new decimal[] { 2m };
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
        /// <summary>
        /// Starts empty and is likewise replaced in the constructor by a two-entry array.
        /// </summary>
        protected decimal[] mCccBase = new decimal[] { };
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
        /// <summary>
        /// The single shared instance; it stays null until the first GetInstance call.
        /// </summary>
        protected static TaxData mTaxDataInstance;
        protected decimal mSelfEmpNetMult;
        protected decimal mCtcRefundThreshhold;
        protected decimal mEicInvestCap;
        protected decimal mMedicalDeductionCap;
        protected decimal mSelfEmpFloor;
        protected decimal mMedicareSelfEmpRate;
        protected decimal mStuLoanIntDedMFJ;
        protected decimal mElderlyBlindStdExemptionUnmarried;
        protected decimal mEducatorExpenseMaxMFJ;
        protected decimal mElderlyBlindStdExemptionMarried;
        protected TaxRateSchedule mCdcc;
        protected decimal mSelfEmpRate;
        protected decimal mEducatorExpenseMax;
        protected decimal mFicaBasis;
        protected decimal mSelfEmpHeaInsDed;
        protected decimal mPersonalExemption;
        protected decimal mFicaRate;
        protected decimal mCtcCredit;
        protected decimal mUrecap1250GainsRate;
        protected decimal mCtcRefundRate;
        protected decimal mStuLoanIntDedSingle;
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
        /// The setter replaces the whole dictionary, while the getter returns the live one, so
        /// callers can also add or overwrite individual formulas in place.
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

        public decimal StuLoanIntDedMFJ
        {
            get { return mStuLoanIntDedMFJ; }
            set { mStuLoanIntDedMFJ = value; }
        }

        public decimal ElderlyBlindStdExemptionUnmarried
        {
            get { return mElderlyBlindStdExemptionUnmarried; }
            set { mElderlyBlindStdExemptionUnmarried = value; }
        }

        public decimal EducatorExpenseMaxMFJ
        {
            get { return mEducatorExpenseMaxMFJ; }
            set { mEducatorExpenseMaxMFJ = value; }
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

        public decimal EducatorExpenseMax
        {
            get { return mEducatorExpenseMax; }
            set { mEducatorExpenseMax = value; }
        }

        public decimal FicaBasis
        {
            get { return mFicaBasis; }
            set { mFicaBasis = value; }
        }

        public decimal SelfEmpHeaInsDed
        {
            get { return mSelfEmpHeaInsDed; }
            set { mSelfEmpHeaInsDed = value; }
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
        /// The property carries the same name as the FilingStatusData type, so inside this class a
        /// bare FilingStatusData refers to the dictionary, except after new, where it names the
        /// type.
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

        public decimal StuLoanIntDedSingle
        {
            get { return mStuLoanIntDedSingle; }
            set { mStuLoanIntDedSingle = value; }
        }

        public decimal MedicareWageRate
        {
            get { return mMedicareWageRate; }
            set { mMedicareWageRate = value; }
        }

        /// <summary>
        /// Assigns every scalar rate and cap first, then the credit tables, withholding schedules
        /// and per-status data, and calls SurvivingSpouseFigures.Add last, after the dictionary is
        /// complete.
        /// </summary>
        protected TaxData()
        {
            mFicaBasis = 128400.0m;
            mFicaRate = .062m;
            // Equals twice FicaRate (.062 × 2 = .124), just as MedicareSelfEmpRate .029 below is
            // twice MedicareWageRate .0145.
            mSelfEmpRate = .124m;
            mSelfEmpFloor = 400.0m;
            mSelfEmpNetMult = .9235m;
            mSelfEmpHeaInsDed = 1.0m;
            mMedicalDeductionCap = .075m;
            mMedicareWageRate = .0145m;
            mMedicareSelfEmpRate = .029m;
            mPersonalExemption = 4050.0m;
            mCtcCredit = 2000.0m;
            mCtcRefundThreshhold = 2500.0m;
            mCtcRefundRate = .15m;
            mElderlyBlindStdExemptionUnmarried = 1600.0m;
            mElderlyBlindStdExemptionMarried = 1300.0m;
            mUrecap1250GainsRate = .25m;
            mEicInvestCap = 3500.0m;

            // Both arrays now hold two entries in the same order, 3000 with .35 and 6000 with .35,
            // replacing the initial one- and zero-length arrays.
            mCccBase = new decimal[] { 3000.0m, 6000.0m };
            mCccRate = new decimal[] { .35m, .35m };
            mStuLoanIntDedSingle = 65000.0m;
            mStuLoanIntDedMFJ = 130000.0m;
            mEducatorExpenseMax = 250.0m;
            mEducatorExpenseMaxMFJ = 500.0m;

            // Four formulas follow, one per EicCreditClass. For each, the married income cap
            // exceeds the unmarried one by a fixed gap: 54998 − 49298 = 5700 here, and the same
            // 5700 for the Two and One classes. The None class differs, at 21000 − 15310 = 5690.
            mEicFormulas[(int)EicCreditClass.ThreeOrMoreChildren] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = .45m,
                PhaseOutRate = .2106m,
                MaxCredit = 6444m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>
                {
                    { MaritalStatus.Unmarried, 49298.0m },
                    { MaritalStatus.Married, 54998.0m }
                }
            };

            // Shares the .2106 phase-out rate with the three-or-more class but has a lower
            // phase-in rate and a lower maximum credit.
            mEicFormulas[(int)EicCreditClass.Two] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = .40m,
                PhaseOutRate = .2106m,
                MaxCredit = 5728m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>
                {
                    { MaritalStatus.Unmarried, 45898.0m },
                    { MaritalStatus.Married, 51598.0m }
                }
            };

            mEicFormulas[(int)EicCreditClass.One] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = .34m,
                PhaseOutRate = .1598m,
                MaxCredit = 3468.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>
                {
                    { MaritalStatus.Unmarried, 40402.0m },
                    { MaritalStatus.Married, 46102.0m }
                }
            };

            // The only formula whose phase-in and phase-out rates are equal, both .0765.
            mEicFormulas[(int)EicCreditClass.None] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = .0765m,
                PhaseOutRate = .0765m,
                MaxCredit = 520.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>
                {
                    { MaritalStatus.Unmarried, 15310.0m },
                    { MaritalStatus.Married, 21000.0m }
                }
            };

            // Sixteen brackets. The rate paired with threshold 0 is 0.35, and each later
            // threshold, from 15000 to 43000 in steps of 2000, lowers the rate by 0.01, ending at
            // 0.20.
            mCdcc = new TaxRateSchedule(
                new Bracket(00000.00m, 0.35m),
                new Bracket(15000.00m, 0.34m),
                new Bracket(17000.00m, 0.33m),
                new Bracket(19000.00m, 0.32m),
                new Bracket(21000.00m, 0.31m),
                new Bracket(23000.00m, 0.30m),
                new Bracket(25000.00m, 0.29m),
                new Bracket(27000.00m, 0.28m),
                new Bracket(29000.00m, 0.27m),
                new Bracket(31000.00m, 0.26m),
                new Bracket(33000.00m, 0.25m),
                new Bracket(35000.00m, 0.24m),
                new Bracket(37000.00m, 0.23m),
                new Bracket(39000.00m, 0.22m),
                new Bracket(41000.00m, 0.21m),
                new Bracket(43000.00m, 0.20m));

            // Eight brackets for unmarried withholding, starting at a 0 rate for threshold 0 and
            // ending with 0.396 at 35829; the married table below uses the same eight rates with
            // higher thresholds.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(
                new Bracket(00000.00m, 0.00m),
                new Bracket(00196.00m, 0.10m),
                new Bracket(00990.00m, 0.15m),
                new Bracket(03428.00m, 0.25m),
                new Bracket(08023.00m, 0.28m),
                new Bracket(16519.00m, 0.33m),
                new Bracket(35685.00m, 0.35m),
                new Bracket(35829.00m, 0.396m)
                );

            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(
                new Bracket(00000.00m, 0.00m),
                new Bracket(00737.00m, 0.10m),
                new Bracket(02325.00m, 0.15m),
                new Bracket(07201.00m, 0.25m),
                new Bracket(13776.00m, 0.28m),
                new Bracket(20611.00m, 0.33m),
                new Bracket(36226.00m, 0.35m),
                new Bracket(40825.00m, 0.396m)
                );

            // Writes through the dictionary indexer, so a repeated status key overwrites an
            // earlier entry instead of throwing.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                AmtPhaseoutStart              = 500000.00m, 
                FicaWkshtLine10               = 9000.00m,
                AmtCeiling                    = 781200.00m,
                AmtExemption                  = 70300.00m,
                ItemDedThresh                 = 9000000000.00m,
                CtcPhaseout                   = 200000.00m,
                FicaWkshtLine8                = 25000.00m,
                StandardDeduction             = 12000.00m,
                CapitalLossCap                = 3000.00m,
                ExemptionCap                  = 389200.00m,
                ExemptionPhaseout             = 266700.00m,
                AmtLine30Cap                  = 191100.00m,
                AmtLine30Reduction            = 3822.00m,
                IncomeTaxSchedule             = new TaxRateSchedule(
                                                    new Bracket(00000.00m, 0.10m),
                                                    new Bracket(09525.00m, 0.12m),
                                                    new Bracket(38700.00m, 0.22m),
                                                    new Bracket(82500.00m, 0.24m),
                                                    new Bracket(157500.00m, 0.32m),
                                                    new Bracket(200000.00m, 0.35m),
                                                    new Bracket(500000.00m, 0.37m)),
                AdditionalMedicareBracket     = new Bracket(200000.00m, 0.009m),
                UnearnedIncomeMedicareContributionBracket
                                              = new Bracket(200000.00m, 0.038m)
            };

            // Joint-filer schedule thresholds are double the single ones up to 400000 (for example
            // 9525 × 2 = 19050), but the top threshold is 600000 rather than 1000000.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtPhaseoutStart              = 1000000.00m, 
                FicaWkshtLine10               = 12000.00m,
                AmtCeiling                    = 1437600.00m,
                AmtExemption                  = 109400.00m,
                ItemDedThresh                 = 9000000000.00m,
                CtcPhaseout                   = 400000.00m,
                FicaWkshtLine8                = 32000.00m,
                StandardDeduction             = 24000.00m,
                CapitalLossCap                = 3000.00m,
                ExemptionCap                  = 442500.00m,
                ExemptionPhaseout             = 320000.00m,
                AmtLine30Cap                  = 191100.00m,
                AmtLine30Reduction            = 3822.00m,
                IncomeTaxSchedule             = new TaxRateSchedule(
                                                    new Bracket(00000.00m, 0.10m),
                                                    new Bracket(19050.00m, 0.12m),
                                                    new Bracket(77400.00m, 0.22m),
                                                    new Bracket(165000.00m, 0.24m),
                                                    new Bracket(315000.00m, 0.32m),
                                                    new Bracket(400000.00m, 0.35m),
                                                    new Bracket(600000.00m, 0.37m)),
                AdditionalMedicareBracket     = new Bracket(250000.00m, 0.009m),
                UnearnedIncomeMedicareContributionBracket
                                              = new Bracket(250000.00m, 0.038m)
            };

            // The rate schedule matches the single one except for the top threshold, 300000
            // instead of 500000. Several limits are exactly half the single figures:
            // CapitalLossCap 1500, AmtLine30Cap 95550 and AmtLine30Reduction 1911.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData 
            {
                AmtPhaseoutStart              = 500000.00m,
                FicaWkshtLine10               = 9000.00m,
                AmtCeiling                    = 718800.00m,
                AmtExemption                  = 54700.00m,
                ItemDedThresh                 = 9000000000.00m,
                CtcPhaseout                   = 200000.00m,
                FicaWkshtLine8                = 25000.00m,
                StandardDeduction             = 12000.00m,
                CapitalLossCap                = 1500.00m,
                ExemptionCap                  = 221250.00m,
                ExemptionPhaseout             = 160000.00m,
                AmtLine30Cap                  = 95550.00m,
                AmtLine30Reduction            = 1911.00m,
                IncomeTaxSchedule             = new TaxRateSchedule(
                                                    new Bracket(00000.00m, 0.10m),
                                                    new Bracket(09525.00m, 0.12m),
                                                    new Bracket(38700.00m, 0.22m),
                                                    new Bracket(82500.00m, 0.24m),
                                                    new Bracket(157500.00m, 0.32m),
                                                    new Bracket(200000.00m, 0.35m),
                                                    new Bracket(300000.00m, 0.37m)),
                AdditionalMedicareBracket     = new Bracket(125000.00m, 0.009m),
                UnearnedIncomeMedicareContributionBracket
                                              = new Bracket(125000.00m, 0.038m)
            };

            // Differs from single in the first two schedule thresholds, 13600 and 51800, and in
            // StandardDeduction 18000 and ExemptionCap/ExemptionPhaseout. From 82500 upward its
            // thresholds and rates match the single schedule.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtPhaseoutStart              = 500000.00m,
                FicaWkshtLine10               = 9000.00m,
                AmtCeiling                    = 781200.00m,
                AmtExemption                  = 70300.00m,
                ItemDedThresh                 = 9000000000.00m,
                CtcPhaseout                   = 200000.00m,
                FicaWkshtLine8                = 25000.00m,
                StandardDeduction             = 18000.00m,
                CapitalLossCap                = 3000.00m,
                ExemptionCap                  = 415850.00m,
                ExemptionPhaseout             = 293350.00m,
                AmtLine30Cap                  = 191100.00m,
                AmtLine30Reduction            = 3822.00m,
                IncomeTaxSchedule             = new TaxRateSchedule(
                                                    new Bracket(00000.00m, 0.10m),
                                                    new Bracket(13600.00m, 0.12m),
                                                    new Bracket(51800.00m, 0.22m),
                                                    new Bracket(82500.00m, 0.24m),
                                                    new Bracket(157500.00m, 0.32m),
                                                    new Bracket(200000.00m, 0.35m),
                                                    new Bracket(500000.00m, 0.37m)),
                AdditionalMedicareBracket     = new Bracket(200000.00m, 0.009m),
                UnearnedIncomeMedicareContributionBracket
                                              = new Bracket(200000.00m, 0.038m)
            };
            // Runs only after all four statuses have been stored, so the dictionary passed here
            // already holds every entry built above.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }

        /// <summary>
        /// Lazily creates the instance on the first call and returns that same object on every
        /// later call.
        /// </summary>
        public static TaxData GetInstance()
        {
            // No lock surrounds this check-then-create step.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }

            return mTaxDataInstance;
        }
    }
}

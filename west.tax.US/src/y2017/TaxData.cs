/*
 * Holds the fixed 2017 federal tax figures (rates, caps, bracket schedules and credit formulas) in
 * one object that GetInstance builds on first use and then shares. The protected constructor fills
 * the fields in a fixed order. It sets the scalar rates and limits first, then the per-child EIC
 * formulas, the Cdcc schedule, the monthly withholding schedules by marital status, and one
 * FilingStatusData entry for each of four filing statuses. Last, it passes the filled
 * filing-status dictionary to SurvivingSpouseFigures.Add. Callers read each figure through a
 * public property backed by a protected field. Since the instance is static and every property has
 * a setter, a value changed by one caller stays changed for every later reader.
 */
using System;
using System.Collections.Generic;

namespace west.tax.us.y2017
{
    /// <summary>
    /// Singleton holding every 2017 figure. The constructor is protected, so GetInstance is the way
    /// to get the shared copy. The setters change that shared copy for every caller.
    /// </summary>
    public class TaxData
        : ITaxData
    {
        /// <summary>
        /// Keyed by the number of qualifying children, 0 to 3; the key 3 stands for three or more.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
        /// <summary>
        /// Field initializers run before the constructor body, and the constructor replaces this
        /// array with a two-entry one, so the object GetInstance returns never holds this initial
        /// value.
        /// </summary>
        protected decimal[] mCccRate = new decimal[] { 2m };
        /// <summary>
        /// The constructor adds exactly two schedules, one for MaritalStatus.Unmarried and one for
        /// MaritalStatus.Married.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
        /// <summary>
        /// Like mCccRate, this is replaced in the constructor before GetInstance hands the object
        /// out.
        /// </summary>
        protected decimal[] mCccBase = new decimal[] { };
        /// <summary>
        /// The constructor adds four keys: Single, MarriedFilingJoint, MarriedFilingSeparate and
        /// HeadOfHousehold. Reading any other FilingStatus through the Dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// The constructor adds no entries here, so this dictionary holds only what callers put
        /// into it through the property.
        /// </summary>
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
        /// <summary>
        /// Null until the first GetInstance call, which stores the object that every later call
        /// returns.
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
        /// The getter returns the stored dictionary itself, not a copy. Adding or replacing an
        /// entry through it changes the shared instance just as the setter does.
        /// </summary>
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
        {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        }

        /// <summary>
        /// Returns the array itself, so writing to an element changes the value every caller sees.
        /// CccBase behaves the same way.
        /// </summary>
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
        /// Returns the live dictionary; a schedule swapped in through it replaces the monthly table
        /// for every caller.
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
        /// Inside this class the property and its type share a name. In new FilingStatusData the
        /// name binds to the type, and in FilingStatusData[...] it binds to this property.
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
        /// Each run builds a complete, separate set of tables. GetInstance runs it once and keeps
        /// the result; being protected, it can otherwise be reached only from a subclass.
        /// </summary>
        protected TaxData()
        {
            // Social security wage base for 2017.
            mFicaBasis = 127200.0m;
            // Applied to the full 127,200 wage base, .062 gives a maximum of 7,886.40.
            mFicaRate = .062m;
            // Exactly twice mFicaRate, .062 x 2 = .124.
            mSelfEmpRate = .124m;
            mSelfEmpFloor = 400.0m;
            // Equals 1 minus half of the two self-employment rates set here: (.124 + .029) / 2 =
            // .0765, and 1 - .0765 = .9235.
            mSelfEmpNetMult = .9235m;
            mSelfEmpHeaInsDed = 1.0m;
            // Stored as a fraction like the other rates here, so .075 means 7.5 percent.
            mMedicalDeductionCap = .075m;
            mMedicareWageRate = .0145m;
            // Exactly twice mMedicareWageRate, .0145 x 2 = .029.
            mMedicareSelfEmpRate = .029m;
            mPersonalExemption = 4050.0m;
            // 1,000 per qualifying child; the refundable part is 15% of earned income above 3,000.
            mCtcCredit = 1000.0m;
            mCtcRefundThreshhold = 3000.0m;
            // Under the rule above, earned income of 10,000 gives (10,000 - 3,000) x .15 = 1,050
            // as the refundable part.
            mCtcRefundRate = .15m;
            // The unmarried amount, 1,550, is 300 higher than the married amount, 1,250, set next.
            mElderlyBlindStdExemptionUnmarried = 1550.0m;
            mElderlyBlindStdExemptionMarried = 1250.0m;
            mUrecap1250GainsRate = .25m;
            mEicInvestCap = 3450.0m;

            // The constructor gives both arrays two entries so that index i of CccBase lines up
            // with index i of CccRate. At .35 this gives 3,000 x .35 = 1,050 and 6,000 x .35 =
            // 2,100.
            mCccBase = new decimal[] { 3000.0m, 6000.0m };
            mCccRate = new decimal[] { .35m, .35m };
            mStuLoanIntDedSingle = 65000.0m;
            mStuLoanIntDedMFJ = 135000.0m;
            mEducatorExpenseMax = 250.0m;
            mEducatorExpenseMaxMFJ = 500.0m;

            // EIC for 2017 (Rev. Proc. 2016-55): maximum credit, rates and the income at which the
            // credit ends, for unmarried and for married filing jointly.
            mEicFormulas[3] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = .45m,
                PhaseOutRate = .2106m,
                MaxCredit = 6318m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>
                {
                    { MaritalStatus.Unmarried, 48340.0m },
                    { MaritalStatus.Married, 53930.0m }
                }
            };

            // The phase-in rate reaches the maximum credit at the same earned income as the
            // three-child entry: 5,616 / .40 = 14,040 and 6,318 / .45 = 14,040. In every entry the
            // married cap is 5,590 above the unmarried cap, for example 50,597 - 45,007 = 5,590.
            mEicFormulas[2] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = .40m,
                PhaseOutRate = .2106m,
                MaxCredit = 5616m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>
                {
                    { MaritalStatus.Unmarried, 45007.0m },
                    { MaritalStatus.Married, 50597.0m }
                }
            };

            // The maximum is reached at 3,400 / .34 = 10,000 of earned income. At the phase-out
            // rate, the credit falls from 3,400 to zero over 3,400 / .1598, about 21,277, ending
            // at the unmarried cap of 39,617.
            mEicFormulas[1] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = .34m,
                PhaseOutRate = .1598m,
                MaxCredit = 3400.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>
                {
                    { MaritalStatus.Unmarried, 39617.0m },
                    { MaritalStatus.Married, 45207.0m }
                }
            };

            // With no children the phase-in and phase-out rates are equal. The 510 maximum is
            // reached near 510 / .0765, about 6,667, and a slope of the same size brings it back
            // to zero at 15,010 for unmarried filers.
            mEicFormulas[0] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = .0765m,
                PhaseOutRate = .0765m,
                MaxCredit = 510.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>
                {
                    { MaritalStatus.Unmarried, 15010.0m },
                    { MaritalStatus.Married, 20600.0m }
                }
            };

            // Rate drops one point for each 2,000 step after 15,000, from .35 down to .20.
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

            // 2017 percentage method tables for a monthly payroll period: the annual brackets plus
            // the 2,300 (single) or 8,650 (married) withholding adjustment, divided by 12.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(
                new Bracket(00000.00m, 0.00m),
                new Bracket(00192.00m, 0.10m),
                new Bracket(00969.00m, 0.15m),
                new Bracket(03354.00m, 0.25m),
                new Bracket(07850.00m, 0.28m),
                new Bracket(16163.00m, 0.33m),
                new Bracket(34917.00m, 0.35m),
                new Bracket(35058.00m, 0.396m)
                );

            // Married thresholds follow the rule above: 8,650 / 12 = 720.83 rounds to 721, and
            // (8,650 + 18,650) / 12 = 2,275. The unmarried table works the same way: 2,300 / 12 =
            // 191.67 rounds to 192, and (2,300 + 9,325) / 12 = 968.75 rounds to 969.
            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(
                new Bracket(00000.00m, 0.00m),
                new Bracket(00721.00m, 0.10m),
                new Bracket(02275.00m, 0.15m),
                new Bracket(07046.00m, 0.25m),
                new Bracket(13479.00m, 0.28m),
                new Bracket(20167.00m, 0.33m),
                new Bracket(35446.00m, 0.35m),
                new Bracket(39946.00m, 0.396m)
                );

            // For taxable income of 50,000: 9,325 x .10 = 932.50, plus 28,625 x .15 = 4,293.75,
            // plus 12,050 x .25 = 3,012.50, which totals 8,238.75.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                AmtPhaseoutStart              = 120700.00m,
                FicaWkshtLine10               = 9000.00m,
                AmtCeiling                    = 337900.00m,
                AmtExemption                  = 54300.00m,
                ItemDedThresh                 = 261500.00m,
                CtcPhaseout                   = 75000.00m,
                FicaWkshtLine8                = 25000.00m,
                StandardDeduction             = 6350.00m,
                CapitalLossCap                = 3000.00m,
                ExemptionPhaseout             = 261500.00m,
                AmtLine30Cap                  = 187800.00m,
                AmtLine30Reduction            = 3756.00m,
                IncomeTaxSchedule             = new TaxRateSchedule(
                                                    new Bracket(00000.00m, 0.10m),
                                                    new Bracket(09325.00m, 0.15m),
                                                    new Bracket(37950.00m, 0.25m),
                                                    new Bracket(91900.00m, 0.28m),
                                                    new Bracket(191650.00m, 0.33m),
                                                    new Bracket(416700.00m, 0.35m),
                                                    new Bracket(418400.00m, 0.396m)),
                AdditionalMedicareBracket     = new Bracket(200000.00m, 0.009m),
                UnearnedIncomeMedicareContributionBracket
                                              = new Bracket(200000.00m, 0.038m)
            };

            // The first two bracket thresholds and the standard deduction are double the Single
            // figures: 18,650 = 2 x 9,325, 75,900 = 2 x 37,950 and 12,700 = 2 x 6,350.
            // AmtLine30Reduction is 2 percent of AmtLine30Cap, 187,800 x .02 = 3,756.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtPhaseoutStart              = 160900.00m,
                FicaWkshtLine10               = 12000.00m,
                AmtCeiling                    = 498900.00m,
                AmtExemption                  = 84500.00m,
                ItemDedThresh                 = 313800.00m,
                CtcPhaseout                   = 110000.00m,
                FicaWkshtLine8                = 32000.00m,
                StandardDeduction             = 12700.00m,
                CapitalLossCap                = 3000.00m,
                ExemptionPhaseout             = 313800.00m,
                AmtLine30Cap                  = 187800.00m,
                AmtLine30Reduction            = 3756.00m,
                IncomeTaxSchedule             = new TaxRateSchedule(
                                                    new Bracket(00000.00m, 0.10m),
                                                    new Bracket(18650.00m, 0.15m),
                                                    new Bracket(75900.00m, 0.25m),
                                                    new Bracket(153100.00m, 0.28m),
                                                    new Bracket(233350.00m, 0.33m),
                                                    new Bracket(416700.00m, 0.35m),
                                                    new Bracket(470700.00m, 0.396m)),
                AdditionalMedicareBracket     = new Bracket(250000.00m, 0.009m),
                UnearnedIncomeMedicareContributionBracket
                                              = new Bracket(250000.00m, 0.038m)
            };

            // Most figures here are exactly half of the MarriedFilingJoint ones. Examples are
            // AmtExemption 42,250 = 84,500 / 2, AmtLine30Cap 93,900 = 187,800 / 2, CapitalLossCap
            // 1,500 = 3,000 / 2, and the 125,000 Medicare thresholds = 250,000 / 2. The top two
            // bracket starts are halved as well (208,350 and 235,350).
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                AmtPhaseoutStart              = 80450.00m,
                FicaWkshtLine10               = 9000.00m,
                AmtCeiling                    = 249450.00m,
                AmtExemption                  = 42250.00m,
                ItemDedThresh                 = 156900.00m,
                CtcPhaseout                   = 55000.00m,
                FicaWkshtLine8                = 25000.00m,
                StandardDeduction             = 6350.00m,
                CapitalLossCap                = 1500.00m,
                ExemptionPhaseout             = 156900.00m,
                AmtLine30Cap                  = 93900.00m,
                AmtLine30Reduction            = 1878.00m,
                IncomeTaxSchedule             = new TaxRateSchedule(
                                                    new Bracket(00000.00m, 0.10m),
                                                    new Bracket(09325.00m, 0.15m),
                                                    new Bracket(37950.00m, 0.25m),
                                                    new Bracket(76550.00m, 0.28m),
                                                    new Bracket(116675.00m, 0.33m),
                                                    new Bracket(208350.00m, 0.35m),
                                                    new Bracket(235350.00m, 0.396m)),
                AdditionalMedicareBracket     = new Bracket(125000.00m, 0.009m),
                UnearnedIncomeMedicareContributionBracket
                                              = new Bracket(125000.00m, 0.038m)
            };

            // Shares its AMT, CTC and FICA worksheet figures with Single. It has its own bracket
            // thresholds, a 9,350 standard deduction and a 287,650 ItemDedThresh.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtPhaseoutStart              = 120700.00m,
                FicaWkshtLine10               = 9000.00m,
                AmtCeiling                    = 337900.00m,
                AmtExemption                  = 54300.00m,
                ItemDedThresh                 = 287650.00m,
                CtcPhaseout                   = 75000.00m,
                FicaWkshtLine8                = 25000.00m,
                StandardDeduction             = 9350.00m,
                CapitalLossCap                = 3000.00m,
                ExemptionPhaseout             = 287650.00m,
                AmtLine30Cap                  = 187800.00m,
                AmtLine30Reduction            = 3756.00m,
                IncomeTaxSchedule             = new TaxRateSchedule(
                                                    new Bracket(00000.00m, 0.10m),
                                                    new Bracket(13350.00m, 0.15m),
                                                    new Bracket(50800.00m, 0.25m),
                                                    new Bracket(131200.00m, 0.28m),
                                                    new Bracket(212500.00m, 0.33m),
                                                    new Bracket(416700.00m, 0.35m),
                                                    new Bracket(444550.00m, 0.396m)),
                AdditionalMedicareBracket     = new Bracket(200000.00m, 0.009m),
                UnearnedIncomeMedicareContributionBracket
                                              = new Bracket(200000.00m, 0.038m)
            };
            // Runs after all four entries are stored, so the dictionary it receives already holds
            // every filing status set above.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }

        /// <summary>
        /// The first call runs the constructor. Every later call returns that same object,
        /// including any values changed through its setters.
        /// </summary>
        public static TaxData GetInstance()
        {
            // In this class the static field is assigned only in this branch, so the constructor
            // runs on the first call and later calls skip straight to the return.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }

            return mTaxDataInstance;
        }
    }
}

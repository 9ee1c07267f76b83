/*
 * Holds one fixed set of US tax figures in a single shared object: rates, caps, earned-income and
 * AEIC credit formulas, a care-credit schedule, withholding tables and per-filing-status
 * schedules. Calculators read these figures through the ITaxData properties. The protected
 * constructor writes every value once, and GetInstance builds that object on first use and returns
 * the same one on every later call. Every property has a public setter, so a change made through
 * any caller alters the figures every later reader of the shared instance sees.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2010
{
    /// <summary>
    /// The figures that matter are the ones the constructor writes; several field initializers
    /// below are overwritten before any caller can reach the object.
    /// </summary>
    public class TaxData2012e : ITaxData
    {

        #region ITaxData members



        /// <summary>
        /// The dictionary is created here, before the constructor body runs, so the constructor can
        /// fill it through the EicFormulas indexer. The constructor stores NoKids, OneKid, TwoKids
        /// and ThreeOrMoreKids entries.
        /// </summary>
        protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();



        /// <summary>
        /// The constructor replaces this one-element array, and the empty mCccBase below, with
        /// two-element arrays. After construction both arrays hold two entries.
        /// </summary>
        protected decimal[] mCccRate = new decimal[] { 2M };
        /// <summary>
        /// Only Unmarried and Married are stored, so indexing with any other MaritalStatus throws
        /// KeyNotFoundException. Both tables start with a bracket at 0 with rate 0. After that come
        /// rates 0.10, 0.15, 0.25, 0.28, 0.33 and 0.35 at rising thresholds, for example 176.75 and
        /// 664.58 for the first taxed bracket.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
        protected decimal[] mCccBase = new decimal[] { };
        /// <summary>
        /// Single, MarriedFilingJoint, MarriedFilingSeparate and HeadOfHousehold are stored
        /// directly. Joint doubles Single's standard deduction and lower brackets: 5850 × 2 = 11700
        /// and 8585 × 2 = 17170. Separate halves Joint's upper brackets and AMT figures, for
        /// example 214423 / 2 = 107211.5 and 74623.5 / 2 = 37311.75. HeadOfHousehold shares
        /// Single's CtcPhaseout and AMT figures. Separate is the only status with CapitalLossCap
        /// 1500 instead of 3000.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// Married and Unmarried formulas share PhaseInRate, IncomeBase and PhaseOutRate and differ
        /// only in StartPhaseOut: 1804.092 against 1382.33.
        /// </summary>
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
        /// <summary>
        /// Cache used by GetInstance; it is null until the first call.
        /// </summary>
        protected static TaxData2012e mTaxDataInstance;

        protected decimal mSelfEmpNetMult;
        protected decimal mLowestCapGainsRate;
        protected decimal mFicaBasis;
        protected decimal mCtcRefundThreshhold;
        protected decimal mEicInvestCap;
        protected decimal mWhAllowance;
        protected decimal mSelfEmpFloor;
        protected decimal mMedicareSelfEmpRate;
        protected decimal mElderlyBlindStdExemptionUnmarried;
        protected decimal mElderlyBlindStdExemptionMarried;
        /// <summary>
        /// Built from sixteen brackets. Rate 0.35 starts at 0; then from 15000 on, the rate falls
        /// by 0.01 every 2000, so 17000 maps to 0.33 and 43000 reaches 0.20.
        /// </summary>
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

        public decimal SelfEmpNetMult
        {
            get { return mSelfEmpNetMult; }
            set { mSelfEmpNetMult = value; }
        }

        public decimal LowestCapGainsRate
        {
            get { return mLowestCapGainsRate; }
            set { mLowestCapGainsRate = value; }
        }

        public decimal FicaBasis
        {
            get { return mFicaBasis; }
            set { mFicaBasis = value; }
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

        public Dictionary<EicFormulaType, CreditFormula> EicFormulas
        {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        }

        public decimal WhAllowance
        {
            get { return mWhAllowance; }
            set { mWhAllowance = value; }
        }

        public decimal[] CccRate
        {
            get { return mCccRate; }
            set { mCccRate = value; }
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

        public decimal LongTermCapGainsRate
        {
            get { return mLongTermCapGainsRate; }
            set { mLongTermCapGainsRate = value; }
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
        /// Protected, so code outside the class hierarchy must go through GetInstance. Scalars are
        /// set first, and then the dictionaries are filled by indexer assignment. Assigning a key
        /// that already exists replaces its entry instead of throwing, unlike Dictionary.Add.
        /// </summary>
        protected TaxData2012e()
        {
         
            // SelfEmpRate 0.1240 is exactly twice FicaRate 0.0620. Likewise MedicareSelfEmpRate
            // 0.029 below is twice MedicareWageRate 0.0145.
            mFicaBasis = 106800.0M;
            mFicaRate = 0.0620M;
            mSelfEmpRate = 0.1240M;
            mSelfEmpFloor = 400;
            mSelfEmpNetMult = 0.9235M;
            mSelfEmpHeaInsDed = 1.00M;

            mMedicareWageRate = 0.0145M;
            mMedicareSelfEmpRate = 0.029M;

            // ElderlyBlindStdExemptionUnmarried (1450) is 300 more than
            // ElderlyBlindStdExemptionMarried (1150).
            mPersonalExemption = 3700M;
            mCtcCredit = 1000M;
            mCtcRefundThreshhold = 3000M;
            mCtcRefundRate = .15M;
            mElderlyBlindStdExemptionUnmarried = 1450M;
            mElderlyBlindStdExemptionMarried = 1150M;

            // The three capital-gains rates rise in order: 0.00 lowest, 0.15 long-term, 0.25 for
            // the Urecap1250 rate.
            mLongTermCapGainsRate = 0.15M;
            mLowestCapGainsRate = 0.00M;
            mUrecap1250GainsRate = 0.25M;

            // For the EIC formulas stored after the Ccc arrays: TwoKids and ThreeOrMoreKids share
            // IncomeBase 12907.8, PhaseOutRate 0.2106 and StartPhaseOut 16856.9, and differ only
            // in PhaseInRate (0.40 vs 0.45). OneKid uses the same StartPhaseOut. NoKids uses
            // 0.0765 for both its phase-in and phase-out rates.
            mEicInvestCap = 3150M;

            // Replaces the initializer arrays so that base and rate each hold two entries. Both
            // rates are 0.35.
            mCccBase = new decimal[] { 3000, 6000 };
            mCccRate = new decimal[] { 0.35M, 0.35M };



            // 1 qualifying child
            EicFormulas[EicFormulaType.OneKid] = new CreditFormula
            {
                PhaseInRate = 0.34M,
                IncomeBase = 9191.00M,
                PhaseOutRate = 0.1598M,
                StartPhaseOut = 16856.9M,
            };


            // 2 qualifying children
            EicFormulas[EicFormulaType.TwoKids] = new CreditFormula
            {
                PhaseInRate = 0.40M,
                IncomeBase = 12907.8M,
                PhaseOutRate = 0.2106M,
                StartPhaseOut = 16856.9M
            };


            // 3 or more qualifying children
            EicFormulas[EicFormulaType.ThreeOrMoreKids] = new CreditFormula
            {
                PhaseInRate = 0.45M,
                IncomeBase = 12907.8M,
                PhaseOutRate = 0.2106M,
                StartPhaseOut = 16856.9M
            };


            // 0 qualifying children
            EicFormulas[EicFormulaType.NoKids] = new CreditFormula
            {
                PhaseInRate = 0.0765M,
                IncomeBase = 6130.7M,
                PhaseOutRate = 0.0765M,
                StartPhaseOut = 7665.9M
            };


            // AEIC, single
            AeicFormulas[MaritalStatus.Unmarried] = new CreditFormula
            {
                PhaseInRate = 0.204M,
                IncomeBase = 753.723M,
                PhaseOutRate = 0.09588M,
                StartPhaseOut = 1382.33M
            };

            // AEIC, married
            AeicFormulas[MaritalStatus.Married] = new CreditFormula
            {
                PhaseInRate = 0.204M,
                IncomeBase = 753.723M,
                PhaseOutRate = 0.09588M,
                StartPhaseOut = 1804.092M
            };



            // Child/dependent care

            mCdcc = new TaxRateSchedule(new Bracket[] {
                new Bracket( 0, 0.35M ),
                new Bracket( 15000, 0.34M ),
                new Bracket( 17000, 0.33M ),
                new Bracket( 19000, 0.32M ),
                new Bracket( 21000, 0.31M ),
                new Bracket( 23000, 0.30M ),
                new Bracket( 25000, 0.29M ),
                new Bracket( 27000, 0.28M ),
                new Bracket( 29000, 0.27M ),
                new Bracket( 31000, 0.26M ),
                new Bracket( 33000, 0.25M ),
                new Bracket( 35000, 0.24M ),
                new Bracket( 37000, 0.23M ),
                new Bracket( 39000, 0.22M ),
                new Bracket( 41000, 0.21M ),
                new Bracket( 43000, 0.20M ),
            });

            // Withholding allowance
            mWhAllowance = 311.08M;


            // Single
            WithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[]
                {
                    new Bracket(0,0),
                    new Bracket(176.75M,0.10M),
                    new Bracket(891.83M,0.15M),
                    new Bracket	(3080.5M,0.25M),
                    new Bracket(7213.42M,0.28M),
                    new Bracket(14855.08M,0.33M),
                    new Bracket(32088.71M,0.35M),
                });


            // Married filing jointly
            WithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[]
                {
                    new Bracket(0,0),
                    new Bracket(664.58M,0.10M),
                    new Bracket(2095.75M,0.15M),
                    new Bracket	(6472.08M,0.25M),
                    new Bracket(12393.71M,0.28M),
                    new Bracket(18533.5M,0.33M),
                    new Bracket(32576.54M,0.35M),
                });



            // Single
            FilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                StandardDeduction = 5850M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
                    {
                        new Bracket(0,0.10M),
                        new Bracket(8585M,0.15M),
                        new Bracket(34845M,0.25M),
                        new Bracket(84436M,0.28M),
                        new Bracket(176144M,0.33M),
                        new Bracket(382941.5M,0.35M)
                    }
                ),
                CtcPhaseout = 75000,
                AmtCeiling = 307994M,
                AmtExemption = 48873.5M,
                AmtPhaseoutStart = 112500M,
                FicaWkshtLine8 = 25000,
                FicaWkshtLine10 = 9000,
                ItemDedThresh = 0,
                CapitalLossCap = 3000M,
                ExemptionCap = 0,
                ExemptionPhaseout = 0
            };


            // Married filing jointly 
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                StandardDeduction = 11700M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
                    {
                        new Bracket(0,0.10M),
                        new Bracket(17170M,0.15M),
                        new Bracket(69690M,0.25M),
                        new Bracket(140743.5M,0.28M),
                        new Bracket(214423M,0.33M),
                        new Bracket( 382941.5M,0.35M)
                    }
                ),

                CtcPhaseout = 110000,
                AmtCeiling = 448494M,
                AmtExemption = 74623.5M,
                AmtPhaseoutStart = 150000M,
                FicaWkshtLine8 = 32000,
                FicaWkshtLine10 = 12000,
                ItemDedThresh = 0,
                CapitalLossCap = 3000M,
                ExemptionCap = 0,
                ExemptionPhaseout = 0
            };


            // Married filing separately 
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                StandardDeduction = 5850M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
                    {
                        new Bracket(0,0.10M),
                        new Bracket(8585M,0.15M),
                        new Bracket(34845M,0.25M),
                        new Bracket(70371.75M, 0.28M),
                        new Bracket(107211.5M,0.33M),
                        new Bracket (191470.75M,0.35M)
                    }
                ),

                CtcPhaseout = 55000,
                AmtCeiling = 224247M,
                AmtExemption = 37311.75M,
                AmtPhaseoutStart = 75000M,
                FicaWkshtLine8 = 25000,
                FicaWkshtLine10 = 9000,
                ItemDedThresh =0,
                CapitalLossCap = 1500M,
                ExemptionCap = 0,
                ExemptionPhaseout = 0
            };


            // Head-of-household filing status 
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                StandardDeduction = 8600M,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
                    {
                        new Bracket(0,0.10M),
                        new Bracket(12271.5M,0.15M),
                        new Bracket(46712.5M,0.25M),
                        new Bracket(120594M,0.28M),
                        new Bracket(195283.5M,0.33M),
                        new Bracket(382941.5M,0.35M)
                    }
                ),

                CtcPhaseout = 75000,
                AmtCeiling = 307994M,
                AmtExemption = 48873.50M,
                AmtPhaseoutStart = 112500M,
                FicaWkshtLine8 = 25000,
                FicaWkshtLine10 = 9000,
                ItemDedThresh =0,
                CapitalLossCap = 3000M,
                ExemptionCap = 0,
                ExemptionPhaseout = 0
            };
            // Runs last, once all four filing-status entries are in the dictionary, so
            // SurvivingSpouseFigures receives the fully filled collection.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }



   

        /// <summary>
        /// The first call runs the constructor and caches the result. Every later call returns that
        /// same object, so all calculators that fetch it share one set of mutable figures.
        /// </summary>
        public static TaxData2012e GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData2012e();
            }

            return mTaxDataInstance;
        }

        #endregion

    }
}

/*
 * Holds one fixed set of US tax parameters (rates, caps, credit formulas, withholding schedules
 * and per-filing-status figures) as a lazily created shared instance declared as ITaxData. The
 * protected constructor fills everything once, in a set order: scalar rates and limits, the
 * EicFormulas and AeicFormulas dictionaries, the Cdcc schedule, the withholding schedules, then a
 * FilingStatusData record for each of four filing statuses. Only after that does it pass the
 * finished status dictionary to SurvivingSpouseFigures.Add. GetInstance hands every caller the
 * same object, and each property has a public setter. Collection properties return the live
 * dictionaries and arrays, so any change a caller makes is seen by all later callers.
 */
#region

using System;
using System.Collections.Generic;

using west.support;
using west.tax;
using west.tax.us.y2009;

#endregion

namespace west.tax.us.y2009
{
    #region inner class TaxData2011e

    /// <summary>
    /// The constructor is protected, so instances come only from GetInstance or from the
    /// constructor of a derived type.
    /// </summary>
    public class TaxData2011e : ITaxData
    {
        /// <summary>
        /// Field initializers have already run when this body starts, so the dictionaries that are
        /// indexed and added to below already exist. The values set here replace the initializer
        /// defaults, such as mCccRate's {2M} and mCccBase's empty array.
        /// </summary>
        protected TaxData2011e()
        {
            #region all other values

            mSelfEmpNetMult = 0.9235M;
            // Some values are set through properties and others through their fields directly.
            // Both reach the same backing field, because each setter only assigns.
            SelfEmpHeaInsDed = 1.0M;
            mSelfEmpFloor = 400;
            FicaBasis = 110000M;
            mFicaRate = 0.062M;
            mSelfEmpRate = 0.124M;
            mMedicareWageRate = 0.0145M;
            mMedicareSelfEmpRate = 0.029M;
            mPersonalExemption = 3700M;
            mCtcCredit = 1000M;
            // Integer literals such as 3000, 400 and 1150 convert implicitly to decimal with no
            // loss.
            CtcRefundThreshhold = 3000;
            mCtcRefundRate = 0.15M;
            mElderlyBlindStdExemptionUnmarried = 1450M;
            mElderlyBlindStdExemptionMarried = 1150;
            mLongTermCapGainsRate = 0.15M;
            // Setting 0.0 explicitly gives the same value a decimal field already holds by
            // default.
            LowestCapGainsRate = 0.0M;
            mUrecap1250GainsRate = 0.25M;

            #endregion

            #region taxdata2011 upgrade

            EicInvestCap = 2950M;
            // CccBase and CccRate each get two entries here, and the rate is 0.35 in both.
            mCccBase = new decimal[] {3000M, 6000M};
            mCccRate = new decimal[] {0.35M, 0.35M};

            // Each CreditFormula gets its four settings and is then stored under its
            // EicFormulaType. Indexer assignment adds the key or replaces an existing entry, so
            // storing a key twice would not throw.
            CreditFormula f2011OneKidV2 = new CreditFormula();
            f2011OneKidV2.PhaseInRate = 0.34M;
            f2011OneKidV2.IncomeBase = 9239.1M;
            f2011OneKidV2.PhaseOutRate = 0.1598M;
            f2011OneKidV2.StartPhaseOut = 16943.5M;

            EicFormulas[EicFormulaType.OneKid] = f2011OneKidV2;

            CreditFormula f2011TwoKidsV2 = new CreditFormula();
            f2011TwoKidsV2.PhaseInRate = 0.4M;
            f2011TwoKidsV2.IncomeBase = 12967.7M;
            f2011TwoKidsV2.PhaseOutRate = 0.2106M;
            f2011TwoKidsV2.StartPhaseOut = 16943.5M;

            EicFormulas[EicFormulaType.TwoKids] = f2011TwoKidsV2;

            // TwoKids and ThreeOrMoreKids share IncomeBase 12967.7, PhaseOutRate 0.2106 and
            // StartPhaseOut 16943.5; they differ only in PhaseInRate, 0.40 against 0.45. OneKid
            // shares only the StartPhaseOut.
            CreditFormula f2011ThreeKidsV2 = new CreditFormula();
            f2011ThreeKidsV2.PhaseInRate = 0.45M;
            f2011ThreeKidsV2.IncomeBase = 12967.7M;
            f2011ThreeKidsV2.PhaseOutRate = 0.2106M;
            f2011ThreeKidsV2.StartPhaseOut = 16943.5M;

            EicFormulas[EicFormulaType.ThreeOrMoreKids] = f2011ThreeKidsV2;

            // NoKids uses the same rate, 0.0765, for phase-in and phase-out, and its StartPhaseOut
            // of 7704.4 is lower than the 16943.5 used by the other three.
            CreditFormula f2011NoKidsV2 = new CreditFormula();
            f2011NoKidsV2.PhaseInRate = 0.0765M;
            f2011NoKidsV2.IncomeBase = 6159.4M;
            f2011NoKidsV2.PhaseOutRate = 0.0765M;
            f2011NoKidsV2.StartPhaseOut = 7704.4M;

            EicFormulas[EicFormulaType.NoKids] = f2011NoKidsV2;

            #endregion

            #region AEIC

            // Rate = 20.4%
            decimal rate = 0.204M;
            // rate and phaseOutRate are shared by both marital statuses, and only startPhaseOut
            // ends up different.
            decimal incomeBase = 769.41M;
            decimal phaseOutRate = 0.09588M;
            decimal startPhaseOut = 1411.1M;
            // Add, unlike the indexer, throws ArgumentException if the key is already present.
            // Each key is added once here, to a dictionary that starts empty.
            mAeicFormulas.Add(MaritalStatus.Unmarried, new CreditFormula()
                                                           {
                                                               PhaseInRate = rate,
                                                               IncomeBase = incomeBase,
                                                               PhaseOutRate = phaseOutRate,
                                                               StartPhaseOut = startPhaseOut
                                                           });

            // Reassigning the locals does not change the Unmarried formula, because decimals are
            // value types copied into it when its object initializer ran. incomeBase gets the same
            // 769.41 again, so Married differs only by startPhaseOut: 1841.64 against 1411.1.
            incomeBase = 769.41M;

            startPhaseOut = 1841.64M;
            mAeicFormulas.Add(MaritalStatus.Married, new CreditFormula()
                                                         {
                                                             PhaseInRate = rate,
                                                             IncomeBase = incomeBase,
                                                             PhaseOutRate = phaseOutRate,
                                                             StartPhaseOut = startPhaseOut
                                                         });

            #endregion

            // There are sixteen brackets. The rate is 0.35 from 0, then 0.34 from 15000, and it
            // falls by 0.01 at each further 2000 step down to 0.20 from 43000.
            west.tax.Bracket[] mCdcc1 = new west.tax.Bracket[]
                                            {
                                                new west.tax.Bracket(0.0M, 0.35M),
                                                new west.tax.Bracket(15000.0M, 0.34M),
                                                new west.tax.Bracket(17000.0M, 0.33M),
                                                new west.tax.Bracket(19000.0M, 0.32M),
                                                new west.tax.Bracket(21000.0M, 0.31M),
                                                new west.tax.Bracket(23000.0M, 0.30M),
                                                new west.tax.Bracket(25000.0M, 0.29M),
                                                new west.tax.Bracket(27000.0M, 0.28M),
                                                new west.tax.Bracket(29000.0M, 0.27M),
                                                new west.tax.Bracket(31000.0M, 0.26M),
                                                new west.tax.Bracket(33000.0M, 0.25M),
                                                new west.tax.Bracket(35000.0M, 0.24M),
                                                new west.tax.Bracket(37000.0M, 0.23M),
                                                new west.tax.Bracket(39000.0M, 0.22M),
                                                new west.tax.Bracket(41000.0M, 0.21M),
                                                new west.tax.Bracket(43000.0M, 0.20M)
                                            };
            // The schedule is built once from this array, and the local array is not used
            // afterwards.
            mCdcc = new TaxRateSchedule(mCdcc1);
            mWhAllowance = 313.2951M;


            #region Withholding Tables

            // Each MaritalStatus gets its own schedule through the indexer. Both tables have nine
            // brackets, and each begins at 0 with rate 0.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new west.tax.Bracket[]
                                                                                  {
                                                                                      new west.tax.Bracket(0.0M, 0.00M),
                                                                                      new west.tax.Bracket(519.12M, 0.10M),
                                                                                      new west.tax.Bracket(895.07M, 0.15M),
                                                                                      new west.tax.Bracket(3094.12M, 0.25M),
                                                                                      new west.tax.Bracket(5811.26M, 0.27M),
                                                                                      new west.tax.Bracket(7249.14M, 0.30M),
                                                                                      new west.tax.Bracket(7527.24M, 0.28M),
                                                                                      new west.tax.Bracket(14926.76M, 0.33M),
                                                                                      new west.tax.Bracket(32247.24M, 0.35M)
                                                                                  });

            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new west.tax.Bracket[]
                                                                                {
                                                                                    new west.tax.Bracket(0.0M, 0.00M),
                                                                                    new west.tax.Bracket(1180.38M, 0.10M),
                                                                                    new west.tax.Bracket(2103.26M, 0.15M),
                                                                                    new west.tax.Bracket(6502.39M, 0.25M),
                                                                                    new west.tax.Bracket(8073.14M, 0.27M),
                                                                                    new west.tax.Bracket(10648.14M, 0.25M),
                                                                                    new west.tax.Bracket(12450.64M, 0.28M),
                                                                                    new west.tax.Bracket(18625.49M, 0.33M),
                                                                                    new west.tax.Bracket(32736.49M, 0.35M)
                                                                                });

            #endregion

            #region  Filing Status Data
            #region SINGLE
            // Single and HeadOfHousehold share AmtPhaseoutStart, AmtCeiling, AmtExemption,
            // ItemDedThresh, CtcPhaseout, both FicaWksht lines and CapitalLossCap. They differ in
            // StandardDeduction, ExemptionCap, ExemptionPhaseout and the lower bracket thresholds.
            FilingStatusData s2011 = new FilingStatusData();
            s2011.AmtPhaseoutStart = 112500M;
            s2011.FicaWkshtLine10 = 9000M;
            s2011.AmtCeiling = 304904M;
            s2011.AmtExemption = 48101M;
            s2011.ItemDedThresh = 175075M;
            s2011.CtcPhaseout = 75000M;
            s2011.FicaWkshtLine8 = 25000M;
            s2011.StandardDeduction = 5850M;
            s2011.CapitalLossCap = 3000M;
            s2011.ExemptionCap = 303650M;
            s2011.ExemptionPhaseout = 175075M;
            // The six brackets have ascending first values. The 0.35 bracket starts at 384859.5,
            // the same point used for joint and head-of-household filers.
            s2011.IncomeTaxSchedule = new west.tax.TaxRateSchedule(
                new west.tax.Bracket[]
                    {
                        new west.tax.Bracket(0M, 0.10M),
                        new west.tax.Bracket(8626.25M, 0.15M),
                        new west.tax.Bracket(35020.0M, 0.25M),
                        new west.tax.Bracket(84872.0M, 0.28M),
                        new west.tax.Bracket(177005.5M, 0.33M),
                        new west.tax.Bracket(384859.5M, 0.35M)
                    }
                );
            // The record enters the dictionary only after all of its fields are set.
            this.FilingStatusData[FilingStatus.Single] = s2011;
            #endregion
            #region MARRIED FILING JOIN
            // Joint shares ItemDedThresh 175075, CapitalLossCap 3000 and the 384859.5 top
            // threshold with Single. Every other figure in this record is larger than the Single
            // one.
            FilingStatusData m2011 = new FilingStatusData();
            m2011.AmtPhaseoutStart = 150000M;
            m2011.FicaWkshtLine10 = 12000M;
            m2011.AmtCeiling = 442314M;
            m2011.AmtExemption = 73078.5M;
            m2011.ItemDedThresh = 175075M;
            m2011.CtcPhaseout = 110000M;
            m2011.FicaWkshtLine8 = 32000M;
            m2011.StandardDeduction = 11750M;
            m2011.CapitalLossCap = 3000M;
            m2011.ExemptionCap = 391175M;
            m2011.ExemptionPhaseout = 262600M;
            m2011.IncomeTaxSchedule = new west.tax.TaxRateSchedule(
                new west.tax.Bracket[]
                    {
                        new west.tax.Bracket(0M, 0.10M),
                        new west.tax.Bracket(17252.5M, 0.15M),
                        new west.tax.Bracket(70040.0M, 0.25M),
                        new west.tax.Bracket(141419.0M, 0.28M),
                        new west.tax.Bracket(215527.5M, 0.33M),
                        new west.tax.Bracket(384859.5M, 0.35M)
                    }
                );
            this.FilingStatusData[FilingStatus.MarriedFilingJoint] = m2011;
            #endregion
            #region MARRIED FILING SEPARATE
            // AmtPhaseoutStart, AmtCeiling, AmtExemption, CtcPhaseout, CapitalLossCap and
            // ExemptionPhaseout are each exactly half the joint figure; for example, 73078.5 / 2 =
            // 36539.25. ExemptionCap, ItemDedThresh, StandardDeduction and both FicaWksht lines
            // are not halves.
            FilingStatusData ms2011 = new FilingStatusData();
            ms2011.AmtPhaseoutStart = 75000M;
            ms2011.FicaWkshtLine10 = 9000M;
            ms2011.AmtCeiling = 221157M;
            ms2011.AmtExemption = 36539.25M;
            ms2011.ItemDedThresh = 87525M;
            ms2011.CtcPhaseout = 55000M;
            ms2011.FicaWkshtLine8 = 25000M;
            ms2011.StandardDeduction = 5850M;
            ms2011.CapitalLossCap = 1500M;
            ms2011.ExemptionCap = 195600M;
            ms2011.ExemptionPhaseout = 131300M;
            // Every threshold here is half the joint one, for example 8626.25 × 2 = 17252.5 and
            // 192429.75 × 2 = 384859.5. The first two thresholds also equal the Single ones.
            ms2011.IncomeTaxSchedule = new west.tax.TaxRateSchedule(
                new west.tax.Bracket[]
                    {
                        new west.tax.Bracket(0M, 0.10M),
                        new west.tax.Bracket(8626.25M, 0.15M),
                        new west.tax.Bracket(35020.0M, 0.25M),
                        new west.tax.Bracket(70709.5M, 0.28M),
                        new west.tax.Bracket(107763.75M, 0.33M),
                        new west.tax.Bracket(192429.75M, 0.35M)
                    }
                );
            this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = ms2011;
            #endregion
            #region HEAD OF HOUSEHOLD
            FilingStatusData h2011 = new FilingStatusData();
            h2011.AmtPhaseoutStart = 112500M;
            h2011.FicaWkshtLine10 = 9000M;
            h2011.AmtCeiling = 304904M;
            h2011.AmtExemption = 48101M;
            h2011.ItemDedThresh = 175075M;
            h2011.CtcPhaseout = 75000M;
            h2011.FicaWkshtLine8 = 25000M;
            // These are the head-of-household values that depart from Single: StandardDeduction
            // 8650, ExemptionCap 347425 and ExemptionPhaseout 218825.
            h2011.StandardDeduction = 8650M;
            h2011.CapitalLossCap = 3000M;
            h2011.ExemptionCap = 347425M;
            h2011.ExemptionPhaseout = 218825M;
            h2011.IncomeTaxSchedule = new west.tax.TaxRateSchedule(
                new west.tax.Bracket[]
                    {
                        new west.tax.Bracket(0M, 0.10M),
                        new west.tax.Bracket(12308.5M, 0.15M),
                        new west.tax.Bracket(46916.5M, 0.25M),
                        new west.tax.Bracket(121179.5M, 0.28M),
                        new west.tax.Bracket(196266.5M, 0.33M),
                        new west.tax.Bracket(384859.5M, 0.35M)
                    }
                );
            this.FilingStatusData[FilingStatus.HeadOfHousehold] = h2011;
            #endregion
            #endregion
            // This call comes after all four statuses are stored, so the dictionary it receives
            // already holds each of them.
            SurvivingSpouseFigures.Add(this.FilingStatusData);
        }

        /// <summary>
        /// The first call constructs the instance and every later call returns that same object, so
        /// all callers read and write one shared set of values.
        /// </summary>
        public static TaxData2011e GetInstance()
        {
            if (mTaxDataInstance == null)
                mTaxDataInstance = new TaxData2011e();
            return mTaxDataInstance;
        }
        /// <summary>
        /// Stays null until the first GetInstance call. Because it is protected, a derived type can
        /// read or replace it.
        /// </summary>
        protected static TaxData2011e mTaxDataInstance;

        #region accessor methods

        /// <summary>
        /// Each property below is a plain get/set over its protected field with no checks, so a
        /// setter accepts any value, including negatives, or null for the reference types.
        /// </summary>
        protected decimal mSelfEmpNetMult;
        public decimal SelfEmpNetMult { get { return mSelfEmpNetMult; } set { mSelfEmpNetMult = value; } }

        protected decimal mLowestCapGainsRate;
        public decimal LowestCapGainsRate { get { return mLowestCapGainsRate; } set { mLowestCapGainsRate = value; } }

        protected decimal mFicaBasis;
        public decimal FicaBasis { get { return mFicaBasis; } set { mFicaBasis = value; } }

        protected decimal mCtcRefundThreshhold;
        public decimal CtcRefundThreshhold { get { return mCtcRefundThreshhold; } set { mCtcRefundThreshhold = value; } }

        protected decimal mEicInvestCap;
        public decimal EicInvestCap { get { return mEicInvestCap; } set { mEicInvestCap = value; } }
        /// <summary>
        /// The dictionary is returned directly, so callers who add or change entries alter the
        /// shared data. Replacing it through the setter drops the four formulas the constructor
        /// stored.
        /// </summary>
        protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();
        public Dictionary<EicFormulaType, CreditFormula> EicFormulas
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

        protected decimal mWhAllowance;
        public decimal WhAllowance { get { return mWhAllowance; } set { mWhAllowance = value; } }

        /// <summary>
        /// The {2M} default never survives construction, because the constructor assigns a
        /// two-element array.
        /// </summary>
        protected decimal[] mCccRate = new decimal[] { 2M };
        public decimal[] CccRate { get { return mCccRate; } set { mCccRate = value; } }

        protected decimal mSelfEmpFloor;
        public decimal SelfEmpFloor { get { return mSelfEmpFloor; } set { mSelfEmpFloor = value; } }

        /// <summary>
        /// The constructor fills this for Unmarried and Married. Reading any other key through the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables { get { return mWithholdingTables; } set { mWithholdingTables = value; } }

        protected decimal mMedicareSelfEmpRate;
        public decimal MedicareSelfEmpRate { get { return mMedicareSelfEmpRate; } set { mMedicareSelfEmpRate = value; } }

        protected decimal mElderlyBlindStdExemptionUnmarried;
        public decimal ElderlyBlindStdExemptionUnmarried { get { return mElderlyBlindStdExemptionUnmarried; } set { mElderlyBlindStdExemptionUnmarried = value; } }

        protected decimal mElderlyBlindStdExemptionMarried;
        public decimal ElderlyBlindStdExemptionMarried { get { return mElderlyBlindStdExemptionMarried; } set { mElderlyBlindStdExemptionMarried = value; } }

        protected TaxRateSchedule mCdcc;
        public TaxRateSchedule Cdcc { get { return mCdcc; } set { mCdcc = value; } }

        protected decimal mSelfEmpRate;
        public decimal SelfEmpRate { get { return mSelfEmpRate; } set { mSelfEmpRate = value; } }

        protected decimal mLongTermCapGainsRate;
        public decimal LongTermCapGainsRate { get { return mLongTermCapGainsRate; } set { mLongTermCapGainsRate = value; } }

        /// <summary>
        /// This stays empty until the constructor assigns its two entries.
        /// </summary>
        protected decimal[] mCccBase = new decimal[] { };
        public decimal[] CccBase { get { return mCccBase; } set { mCccBase = value; } }

        protected decimal mPersonalExemption;
        public decimal PersonalExemption { get { return mPersonalExemption; } set { mPersonalExemption = value; } }

        protected decimal mFicaRate;
        public decimal FicaRate { get { return mFicaRate; } set { mFicaRate = value; } }

        /// <summary>
        /// The constructor stores four statuses itself and then hands this same dictionary to
        /// SurvivingSpouseFigures.Add.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get { return mFilingStatusData; } set { mFilingStatusData = value; } }

        protected decimal mCtcCredit;
        public decimal CtcCredit { get { return mCtcCredit; } set { mCtcCredit = value; } }

        protected decimal mUrecap1250GainsRate;
        public decimal Urecap1250GainsRate { get { return mUrecap1250GainsRate; } set { mUrecap1250GainsRate = value; } }

        protected decimal mCtcRefundRate;
        public decimal CtcRefundRate { get { return mCtcRefundRate; } set { mCtcRefundRate = value; } }

        /// <summary>
        /// The constructor adds one entry each for Unmarried and Married.
        /// </summary>
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();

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

        protected decimal mSelfEmpHeaInsDed;
        public decimal SelfEmpHeaInsDed { get { return mSelfEmpHeaInsDed; } set { mSelfEmpHeaInsDed = value; } }

        protected decimal mMedicareWageRate;
        public decimal MedicareWageRate { get { return mMedicareWageRate; } set { mMedicareWageRate = value; } }
        #endregion
    }
    #endregion inner class TaxData2011e
}

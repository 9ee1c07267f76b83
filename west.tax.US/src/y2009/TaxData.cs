/*
 * Holds the fixed figures for one US tax year. Thresholds that vary by filing status sit in
 * FilingStatusData objects, and every other amount sits directly on TaxData. The protected
 * constructor fills all of these values from literals in a single pass. Callers reach the object
 * only through GetInstance, which builds it on the first call and returns that same object
 * afterwards, so all readers share one set of figures and any setter call changes them for
 * everyone. The constructor fills the EIC, AEIC, withholding and filing-status dictionaries, and
 * as its last step hands the filing-status dictionary to SurvivingSpouseFigures.Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using west.tax;
using LitJson;

namespace west.tax.us.y2009
{
    /// <summary>
    /// Plain holder of per-filing-status amounts with no logic or checks. Every decimal starts at
    /// zero and IncomeTaxSchedule starts null until the TaxData constructor assigns them.
    /// </summary>
    public class FilingStatusData
    {
        /// <summary>
        /// capital loss cap
        /// </summary>
        protected decimal mCapitalLossCap;
        public decimal CapitalLossCap
        {
            get { return mCapitalLossCap; }
            set { mCapitalLossCap = value; }
        }

        /// <summary>
        /// exemption phaseout threshold
        /// </summary>
        protected decimal mExemptionPhaseout;
        public decimal ExemptionPhaseout
        {
            get { return mExemptionPhaseout; }
            set { mExemptionPhaseout = value; }
        }

        /// <summary>
        /// FICA Worksheet line 8 threshold
        /// </summary>
        protected decimal mFicaWkshtLine8;
        public decimal FicaWkshtLine8
        {
            get { return mFicaWkshtLine8; }
            set { mFicaWkshtLine8 = value; }
        }

        /// <summary>
        /// itemized deduction threshold
        /// </summary>
        protected decimal mItemDedThresh;
        public decimal ItemDedThresh
        {
            get { return mItemDedThresh; }
            set { mItemDedThresh = value; }
        }

        /// <summary>
        /// income tax rates
        /// </summary>
        protected TaxRateSchedule mIncomeTaxSchedule;
        public TaxRateSchedule IncomeTaxSchedule
        {
            get { return mIncomeTaxSchedule; }
            set { mIncomeTaxSchedule = value; }
        }

        /// <summary>
        /// AMT exemption amount
        /// </summary>
        protected decimal mAmtExemption;
        public decimal AmtExemption
        {
            get { return mAmtExemption; }
            set { mAmtExemption = value; }
        }

        /// <summary>
        /// AMT phaseout start
        /// </summary>
        protected decimal mAmtPhaseoutStart;
        public decimal AmtPhaseoutStart
        {
            get { return mAmtPhaseoutStart; }
            set { mAmtPhaseoutStart = value; }
        }

        /// <summary>
        /// standard deduction
        /// </summary>
        protected decimal mStandardDeduction;
        public decimal StandardDeduction
        {
            get { return mStandardDeduction; }
            set { mStandardDeduction = value; }
        }

        /// <summary>
        /// FICA Worksheet line 10 threshhold
        /// </summary>
        protected decimal mFicaWkshtLine10;
        public decimal FicaWkshtLine10
        {
            get { return mFicaWkshtLine10; }
            set { mFicaWkshtLine10 = value; }
        }

        /// <summary>
        /// AMT ceiling
        /// </summary>
        protected decimal mAmtCeiling;
        public decimal AmtCeiling
        {
            get { return mAmtCeiling; }
            set { mAmtCeiling = value; }
        }

        /// <summary>
        /// exemption cap
        /// </summary>
        protected decimal mExemptionCap;
        public decimal ExemptionCap
        {
            get { return mExemptionCap; }
            set { mExemptionCap = value; }
        }

        /// <summary>
        /// CTC phaseout
        /// </summary>
        protected decimal mCtcPhaseout;
        public decimal CtcPhaseout
        {
            get { return mCtcPhaseout; }
            set { mCtcPhaseout = value; }
        }
    }

    /// <summary>
    /// 2009 year data, based on Directions for 1040 and 1040A, November 9, 2010
    /// CDCC data from Form 2441 instructions, January 20, 2011
    /// http://www.irs.ustreas.gov/pub/irs-pdf/f1040.pdf
    /// http://www.irs.ustreas.gov/pub/irs-pdf/f1040a.pdf
    /// http://www.irs.ustreas.gov/pub/irs-pdf/f2441.pdf
    /// </summary>
    public class TaxData : ITaxData
    {
        /// <summary>
        /// EIC credit formula. keyed on number of kids
        /// </summary>
        protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();
        public Dictionary<EicFormulaType, CreditFormula> EicFormulas
        {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        }

        /// <summary>
        /// Shared object returned by GetInstance; it stays null until the first call.
        /// </summary>
        protected static TaxData mTaxDataInstance;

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

        /// <summary>
        /// CTC refundable limit
        /// 
        /// </summary>
        protected decimal mCtcRefundThreshhold;
        public decimal CtcRefundThreshhold
        {
            get { return mCtcRefundThreshhold; }
            set { mCtcRefundThreshhold = value; }
        }

        /// <summary>
        /// EIC investment income cap
        /// </summary>
        protected decimal mEicInvestCap;
        public decimal EicInvestCap
        {
            get { return mEicInvestCap; }
            set { mEicInvestCap = value; }
        }

        protected decimal mWhAllowance;
        public decimal WhAllowance
        {
            get { return mWhAllowance; }
            set { mWhAllowance = value; }
        }

        /*******************************************************************
         * CDCC - Begin
         * 
         * http://www.irs.gov/pub/irs-pdf/f2441.pdf
         * */

        /// <summary>
        /// rate used in CDCC
        /// CDCC credit rate is capped at 35% but is reduced by 1% for every $2,000 of income 
        /// or part of $2,000 over $15,000
        /// </summary>
        protected TaxRateSchedule mCdcc;
        public TaxRateSchedule Cdcc
        {
            get { return mCdcc; }
            set { mCdcc = value; }
        }

        protected decimal[] mCccRate = new decimal[] { 2M };
        public decimal[] CccRate
        {
            get { return mCccRate; }
            set { mCccRate = value; }
        }

        /* * CDCC - End *******************************************************
        */


        protected decimal mSelfEmpFloor;
        public decimal SelfEmpFloor
        {
            get { return mSelfEmpFloor; }
            set { mSelfEmpFloor = value; }
        }

        /// <summary>
        /// withholding tables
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

        protected decimal[] mCccBase = new decimal[0];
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
            get { return mFicaRate; }
            set { mFicaRate = value; }
        }

        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// This property has the same name as its element type. Inside this class a bare
        /// FilingStatusData means the property when it is indexed and the type after new, as the
        /// constructor's assignments show.
        /// </summary>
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

        /// <summary>
        /// AEIC credits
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

        protected decimal mCtcRefundRate;
        public decimal CtcRefundRate
        {
            get { return mCtcRefundRate; }
            set { mCtcRefundRate = value; }
        }

        /// <summary>
        /// Protected, so outside code goes through GetInstance. Every value here is a literal and
        /// no input is read, so each run produces identical figures.
        /// </summary>
        protected TaxData()
        {
            mFicaBasis = 106800.00M;  // http://www.ssa.gov/pressoffice/factsheets/colafacts2009.htm
            mFicaRate = .0620M;         // Employer share 
            // The self-employment rates are twice the wage rates: .1240 = 2 × mFicaRate, and
            // mMedicareSelfEmpRate .0290 = 2 × mMedicareWageRate.
            mSelfEmpRate = .1240M;
            mSelfEmpFloor = 400.00M;
            // .9235 equals 1 − (mFicaRate + mMedicareWageRate), that is 1 − (.0620 + .0145) = 1 −
            // .0765.
            mSelfEmpNetMult = .9235M;
            mSelfEmpHeaInsDed = 1.0M;        // self employed health insurance deduction
            mMedicareWageRate = .0145M;     // employer share
            mMedicareSelfEmpRate = .0290M;
            mPersonalExemption = 3650.00M;
            mCtcCredit = 1000.00M;
            mCtcRefundThreshhold = 3000.00M;        // not indexed
            mCtcRefundRate = .15M;                  
            mElderlyBlindStdExemptionUnmarried = 1400.00M;
            mElderlyBlindStdExemptionMarried = 1100.00M;
            mLongTermCapGainsRate = .15M;
            mLowestCapGainsRate = 0.0M;
            mUrecap1250GainsRate = .25M;
            mEicInvestCap = 3100.00M;
            // Both arrays get two entries here: index 0 holds 3000 and .35, and index 1 holds 6000
            // and .35.
            mCccBase = new decimal[] { 3000.00M, 6000.00M };
            mCccRate = new decimal[] { .35M, .35M };

            // Each EIC formula is stored with the indexer, which replaces any earlier entry for
            // that key. Here PhaseInRate × IncomeBase is .34 × 8950 = 3043.00; for two kids it is
            // .40 × 12570 = 5028.00, and for three or more it is .45 × 12570 = 5656.50.
            var e = new CreditFormula();
            e.PhaseInRate = .34M;
            e.IncomeBase = 8950.00M;
            e.PhaseOutRate = .1598M;
            e.StartPhaseOut = 16420.00M;
            EicFormulas[EicFormulaType.OneKid] = e;

            var t = new CreditFormula();
            t.PhaseInRate = .40M;
            t.IncomeBase = 12570.00M;
            t.PhaseOutRate = .2106M;
            t.StartPhaseOut = 16420.00M;
            EicFormulas[EicFormulaType.TwoKids] = t;

            // Identical to the two-kid formula except for PhaseInRate (.45 against .40).
            var th = new CreditFormula();
            th.PhaseInRate = .45M;
            th.IncomeBase = 12570.00M;
            th.PhaseOutRate = .2106M;
            th.StartPhaseOut = 16420.00M;
            EicFormulas[EicFormulaType.ThreeOrMoreKids] = th;

            // Uses the same rate, .0765, for both phase-in and phase-out. Here .0765 × 5970 =
            // 456.705, and StartPhaseOut sits 1500 above IncomeBase.
            var z = new CreditFormula();
            z.PhaseInRate = .0765M;
            z.IncomeBase = 5970.00M;
            z.PhaseOutRate = .0765M;
            z.StartPhaseOut = 7470.00M;
            EicFormulas[EicFormulaType.NoKids] = z;

            // The unmarried and married AEIC formulas differ only in StartPhaseOut (13680 against
            // 17850, which is 4170 apart). Both give .204 × 7450 = 1519.80 as PhaseInRate ×
            // IncomeBase.
            var fhl = new CreditFormula();
            fhl.PhaseInRate = .204M;
            fhl.IncomeBase = 7450.00M;
            fhl.PhaseOutRate = .09588M;
            fhl.StartPhaseOut = 13680.00M;
            var fmf = new CreditFormula();
            fmf.PhaseInRate = .204M;
            fmf.IncomeBase = 7450.00M;
            fmf.PhaseOutRate = .09588M;
            fmf.StartPhaseOut = 17850.00M;
            // Add throws ArgumentException when the key is already present. The dictionary is new
            // at this point, so each key goes in once.
            mAeicFormulas.Add(MaritalStatus.Unmarried, fhl);
            mAeicFormulas.Add(MaritalStatus.Married, fmf);

            // Sixteen brackets. The rate is .35 from 0, then .34 at 15000, and one point less
            // every 2000 after that, down to .20 at 43000. That last entry is the lowest rate
            // listed.
            mCdcc = new TaxRateSchedule(new Bracket[] {
                 new Bracket(0.0M, .35M),
                 new Bracket(15000.0M, .34M),
                 new Bracket(17000.0M, .33M),
                 new Bracket(19000.0M, .32M),
                 new Bracket(21000.0M, .31M),
                 new Bracket(23000.0M, .30M),
                 new Bracket(25000.0M, .29M),
                 new Bracket(27000.0M, .28M),
                 new Bracket(29000.0M, .27M),
                 new Bracket(31000.0M, .26M),
                 new Bracket(33000.0M, .25M),
                 new Bracket(35000.0M, .24M),
                 new Bracket(37000.0M, .23M),
                 new Bracket(39000.0M, .22M),
                 new Bracket(41000.0M, .21M),
                 new Bracket(43000.0M, .20M)});

            mWhAllowance = 304.17M;
            
            // Withholding schedules are keyed by marital status only, unlike the income schedules,
            // which are keyed by filing status. In each schedule the first bracket has rate 0. The
            // next bracket starts at 5980 here and at 13130 for married, and .35 starts at 312500
            // here and at 317250 for married.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[] {
                 new Bracket(0.0M, 0.0M),
                 new Bracket(5980.0M, .10M), 
                 new Bracket(8670.0M, .15M),
                 new Bracket(30170.0M, .25M),
                 new Bracket(55440.0M, .28M),
                 new Bracket(144670.0M, .33M),
                 new Bracket(312500.0M, .35M)});
           
            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[] {
                 new Bracket(0.0M, 0.0M),
                 new Bracket(13130.0M, .10M), 
                 new Bracket(20380.0M, .15M),
                 new Bracket(63040.0M, .25M),
                 new Bracket(98440.0M, .28M),
                 new Bracket(180500.0M, .33M),
                 new Bracket(317250.0M, .35M)});
            
            // The chained assignment stores the new object in the dictionary and also in the local
            // variable, so the property settings that follow change the stored entry. The
            // constructor itself writes only four keys: Single, MarriedFilingJoint,
            // MarriedFilingSeparate and HeadOfHousehold.
            var full = FilingStatusData[FilingStatus.Single] = new FilingStatusData();
            // AmtCeiling − AmtPhaseoutStart = 299300 − 112500 = 186800, which is four times
            // AmtExemption (46700). The same four-times relation holds for each of the other three
            // statuses, e.g. joint: 433800 − 150000 = 283800 = 4 × 70950.
            full.AmtPhaseoutStart = 112500.00M;
            full.FicaWkshtLine10 = 9000.00M;
            full.AmtCeiling = 299300.00M;
            full.AmtExemption = 46700.00M;
            full.ItemDedThresh = 166800.00M;
            full.CtcPhaseout = 75000.00M;
            full.FicaWkshtLine8 = 25000.00M;
            full.StandardDeduction = 5700.00M;
            full.CapitalLossCap = 3000.00M;
            // ExemptionCap − ExemptionPhaseout = 289300 − 166800 = 122500. Joint and
            // head-of-household filers have the same gap, and separate filers have half of it,
            // 61250.
            full.ExemptionCap = 289300.00M;
            full.ExemptionPhaseout = 166800.00M;
            full.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
                        new Bracket(0.0M, .10M),
                        new Bracket(8350.0M, .15M), 
                        new Bracket(33950.0M, .25M),
                        new Bracket(82250.0M, .28M),
                        new Bracket(171550.0M, .33M),
                        new Bracket(372950.0M, .35M)});


            var mfj = FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData();
            mfj.AmtPhaseoutStart = 150000.00M;
            mfj.FicaWkshtLine10 = 12000.00M;
            mfj.AmtCeiling = 433800.00M;
            mfj.AmtExemption = 70950.00M;
            // ItemDedThresh is 166800 here, the same as for Single and head of household, whereas
            // ExemptionPhaseout differs by status.
            mfj.ItemDedThresh = 166800.00M;
            mfj.CtcPhaseout = 110000.00M;
            mfj.FicaWkshtLine8 = 32000.00M;
            mfj.StandardDeduction = 11400.00M;
            mfj.CapitalLossCap = 3000.00M;
            mfj.ExemptionCap = 372700.00M;
            mfj.ExemptionPhaseout = 250200.00M;
            mfj.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, .10M),
                        new Bracket(16700.0M, .15M), 
                        new Bracket(67900.0M, .25M),
                        new Bracket(137050.0M, .28M),
                        new Bracket(208850.0M, .33M),
                        new Bracket(372950.0M, .35M)});
                       
            // Every amount here except FicaWkshtLine10 and FicaWkshtLine8 is exactly half the
            // joint figure, bracket starts included. For example, 372950 / 2 = 186475 and 11400 /
            // 2 = 5700. The 15% and 25% starts therefore equal Single's 8350 and 33950.
            var mfs = FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData();
            mfs.AmtPhaseoutStart = 75000.00M;
            mfs.FicaWkshtLine10 = 9000.00M;
            mfs.AmtCeiling = 216900.00M;
            mfs.AmtExemption = 35475.00M;
            mfs.ItemDedThresh = 83400.00M;
            mfs.CtcPhaseout = 55000.00M;
            mfs.FicaWkshtLine8 = 25000.00M;
            mfs.StandardDeduction = 5700.00M;
            mfs.CapitalLossCap = 1500.00M;
            mfs.ExemptionCap = 186350.00M;
            mfs.ExemptionPhaseout = 125100.00M;
            mfs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                        new Bracket(0.0M, .10M),
                        new Bracket(8350.0M, .15M), 
                        new Bracket(33950.0M, .25M),
                        new Bracket(68525.0M, .28M),
                        new Bracket(104425.0M, .33M),
                        new Bracket(186475.0M, .35M)});
           
            // Head of household matches Single in the AMT, CTC, FICA worksheet, capital-loss and
            // itemized-threshold amounts. It differs in StandardDeduction, ExemptionCap,
            // ExemptionPhaseout and the four middle bracket starts. Its 35% start, 372950, is
            // shared with Single and joint filers.
            var hh = FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData();
            hh.AmtPhaseoutStart = 112500.00M;
            hh.FicaWkshtLine10 = 9000.00M;
            hh.AmtCeiling = 299300.00M;
            hh.AmtExemption = 46700.00M;
            hh.ItemDedThresh = 166800.00M;
            hh.CtcPhaseout = 75000.00M;
            hh.FicaWkshtLine8 = 25000.00M;
            hh.StandardDeduction = 8350.00M;
            hh.CapitalLossCap = 3000.00M;
            hh.ExemptionCap = 331000.00M;
            hh.ExemptionPhaseout = 208500.00M;
            hh.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
                        new Bracket(0.0M, .10M),
                        new Bracket(11950.0M, .15M), 
                        new Bracket(45500.0M, .25M),
                        new Bracket(117450.0M, .28M),
                        new Bracket(190200.0M, .33M),
                        new Bracket(372950.0M, .35M)});
            // This call runs last, so the dictionary it receives already holds all four
            // filing-status entries with their schedules set.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }

        /// <summary>
        /// The first call runs the constructor and caches the result in mTaxDataInstance. Later
        /// calls return that cached object unchanged, including any changes made through its
        /// setters.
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

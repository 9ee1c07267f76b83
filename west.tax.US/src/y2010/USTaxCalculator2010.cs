/*
 * Supplies the calculator type and the fixed figures for one US tax year. USTaxCalculator2010 only
 * wires things together. Its static constructor gives the inherited mTaxData the single TaxData
 * object from GetInstance. Each instance constructor forwards its arguments and a year to the base
 * and then calls initData. TaxData's protected constructor builds every year-wide figure: payroll
 * and self-employment rates, credit formulas keyed by EicFormulaType and MaritalStatus, and the
 * withholding and child-care schedules. It also builds one FilingStatusData per filing status
 * holding thresholds, deductions and an income tax bracket schedule; because GetInstance caches
 * one object, all calculators read, and any setter changes, the same figures.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using west.tax;
using west.tax.us;

using dec = System.Decimal;

namespace west.tax.us.y2010 {
    //2010
    [TaxCalculator(Jurisdiction.US, 2010)]
    public class USTaxCalculator2010 : USTaxCalculator<TaxData> {
        #region Constructors
        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, so mTaxData
        /// already holds the shared TaxData by the time either instance constructor runs.
        /// </summary>
        static USTaxCalculator2010() {
            // GetInstance hands back its cached object, so every calculator of this class reads
            // the same TaxData, and a setter called through any of them changes the figures all of
            // them see.
            mTaxData = TaxData.GetInstance();
        } // static USTaxCalculator2010
        
        /// <summary>
        /// Passes a fixed year literal to the base. The overload below takes the year from the
        /// caller instead, so these same figures can be used under another year value.
        /// </summary>
        public USTaxCalculator2010(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator
        ) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, 2010) {
            // Called after the base constructor has finished, so initData works on base state
            // already built from the arguments.
            initData();
        } // USTaxCalculator2010(MasterTaxPackage, ITaxPayer, ITaxSettings, Dictionary<Child, IChildSettings>, TaxCalculator)

        public USTaxCalculator2010(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
            Dictionary<Child, support.IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year
        ) : base(masterTp, payer, settings, childSettings, stateTaxCalculator, year) {
            // Same order as the other constructor: base construction first, then initData.
            initData();
        } // USTaxCalculator2010(MasterTaxPackage, ITaxPayer, ITaxSettings, Dictionary<Child, IChildSettings>, TaxCalculator, int)
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Overrides only to keep the call chain intact. It adds no data, so all setup comes from
        /// base.initData and the shared TaxData, and dropping the base call would skip whatever the
        /// base prepares there.
        /// </summary>
        protected override void initData() {
            // Nothing extra to initialize.
            base.initData();
        } // initData
        #endregion Methods
    } // class USTaxCalculator2010
    
    //-------------------------------------------------------------------------
    // US Tax Data ------------------------------------------------------------
    //-------------------------------------------------------------------------

    // Data that is needed for each filing status (for a particular year).
    public class FilingStatusData {
        #region Properties
        // Max capital loss allowed.
        protected dec mCapitalLossCap;
        /// <summary>
        /// Plain holder of per-status numbers: TaxData's constructor fills one instance per filing
        /// status and stores it under that status. Every property is a bare get/set over its
        /// protected field with no checks. The cap is 3000 for three statuses and 1500, half that,
        /// for Married Filing Separate.
        /// </summary>
        public dec CapitalLossCap { get { return mCapitalLossCap; } set { mCapitalLossCap = value; } }

        // Income at which exemption phaseout begins.
        protected dec mExemptionPhaseout;
        /// <summary>
        /// Set to zero for all four filing statuses in the TaxData constructor, as are ExemptionCap
        /// and ItemDedThresh.
        /// </summary>
        public dec ExemptionPhaseout { get { return mExemptionPhaseout; } set { mExemptionPhaseout = value; } }

        protected dec mFicaWkshtLine8;
        /// <summary>
        /// Set to 25000 for Single, Married Filing Separate and Head of Household, and 32000 for
        /// Married Filing Joint.
        /// </summary>
        public dec FicaWkshtLine8 { get { return mFicaWkshtLine8; } set { mFicaWkshtLine8 = value; } }

        // Total income at which itemized deductions begin to be limited.
        protected dec mItemDedThresh;
        public dec ItemDedThresh { get { return mItemDedThresh; } set { mItemDedThresh = value; } }

        // Income tax amount that corresponds to income bracket.
        protected TaxRateSchedule mIncomeTaxSchedule;
        /// <summary>
        /// Each status gets its own schedule object, built from brackets listed in ascending order
        /// of their first argument.
        /// </summary>
        public TaxRateSchedule IncomeTaxSchedule { get { return mIncomeTaxSchedule; } set { mIncomeTaxSchedule = value; } }

        protected dec mAmtExemption;
        /// <summary>
        /// 47450 for Single and Head of Household, 72450 for Married Filing Joint, and 36225,
        /// exactly half the joint figure, for Married Filing Separate.
        /// </summary>
        public dec AmtExemption { get { return mAmtExemption; } set { mAmtExemption = value; } }

        // Income point at which AMT exemption begins to be phased out.
        protected dec mAmtPhaseoutStart;
        public dec AmtPhaseoutStart { get { return mAmtPhaseoutStart; } set { mAmtPhaseoutStart = value; } }

        // Amount of standard deduction (if standard isn't itemized).
        protected dec mStandardDeduction;
        public dec StandardDeduction { get { return mStandardDeduction; } set { mStandardDeduction = value; } }

        protected dec mFicaWkshtLine10;
        /// <summary>
        /// Set to 9000 for every status except Married Filing Joint, which gets 12000.
        /// </summary>
        public dec FicaWkshtLine10 { get { return mFicaWkshtLine10; } set { mFicaWkshtLine10 = value; } }

        // Income point at which total AMT exemption is phased out.
        protected dec mAmtCeiling;
        /// <summary>
        /// The figures fit a 25-cent cut per dollar above AmtPhaseoutStart. For Single, 302300 −
        /// 112500 = 189800, and 189800 × .25 = 47450, the whole AmtExemption. Joint works the same
        /// way: (439800 − 150000) × .25 = 72450.
        /// </summary>
        public dec AmtCeiling { get { return mAmtCeiling; } set { mAmtCeiling = value; } }

        // Exemption amount cap.
        protected dec mExemptionCap;
        public dec ExemptionCap { get { return mExemptionCap; } set { mExemptionCap = value; } }

        // Income point at which child tax credit phase-out begins.
        protected dec mCtcPhaseout;
        /// <summary>
        /// 75000 for Single and Head of Household, 110000 joint, 55000 separate.
        /// </summary>
        public dec CtcPhaseout { get { return mCtcPhaseout; } set { mCtcPhaseout = value; } }
        #endregion Properties
    } // class FilingStatusData

    // Data that is needed each year (but not for each filing status).
    public class TaxData : ITaxData {
        #region Fields
        /// <summary>
        /// Null until the first GetInstance call builds the object, then returned by every later
        /// call. The protected constructor keeps other code from making extra instances, except
        /// through a subclass.
        /// </summary>
        protected static TaxData mTaxDataInstance;

        // Fraction of net earnings from self employment that is subject to tax.
        protected dec mSelfEmpNetMult;
        /// <summary>
        /// Set to 0 in the constructor.
        /// </summary>
        protected dec mLowestCapGainsRate;
        
        // Amount of earnings toward which social security taxes are allocated.
        protected dec mFicaBasis;

        // Child tax credit refund threshold.
        protected dec mCtcRefundThreshhold;
        
        // Investment income limit for EIC purposes.
        protected dec mEicInvestCap;

        // Withholding allowance.
        protected dec mWhAllowance;
        
        // Self employment taxable earnings below this aren't taxable.
        protected dec mSelfEmpFloor;

        /// <summary>
        /// .029 is twice MedicareWageRate (.0145), the same doubling that SelfEmpRate shows against
        /// FicaRate.
        /// </summary>
        protected dec mMedicareSelfEmpRate;
        
        protected dec mElderlyBlindStdExemptionUnmarried;

        // Additional standard exemption for elderly and blind filers who are married.
        protected dec mElderlyBlindStdExemptionMarried;

        // Fraction of child care expenses that can be claimed.
        protected TaxRateSchedule mCdcc;

        /// <summary>
        /// .124 is twice FicaRate (.062).
        /// </summary>
        protected dec mSelfEmpRate;
        
        protected dec mLongTermCapGainsRate;
        
        // The value that is exempt from income calculations per individual.
        protected dec mPersonalExemption;

        // Rate to use for social security regular income calculations.
        protected dec mFicaRate;
        
        // Credit for each child in child tax credit.
        protected dec mCtcCredit;

        // Unrecaptured Sec. 1250 capital gains rate.
        protected dec mUrecap1250GainsRate;

        // Child tax credit refund rate.
        protected dec mCtcRefundRate;

        // Self employment deduction for health insurance payments.
        protected dec mSelfEmpHeaInsDed;
        
        // Rate to use for Medicare (wage) income calculations.
        protected dec mMedicareWageRate;

        // Earned income credit thresholds and multipliers (indexed by formula type).
        protected Dictionary<EicFormulaType, CreditFormula> mEicFormulas = new Dictionary<EicFormulaType, CreditFormula>();

        // Child and dependent care credit rates.
        protected dec[] mCccRate = new dec[] { 2 };

        // Income tax withholding thresholds and multipliers.
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();

        // Child and dependent care credit thresholds.
        protected dec[] mCccBase = new dec[0];

        // Various filing-status-specific stuff.
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

        // Tax credit multipliers and thresholds for Additional EIC (by marital status).
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
        
        #endregion Fields

        #region Properties
        /// <summary>
        /// Each property hands out or replaces its backing field directly. Array and dictionary
        /// getters return the stored object itself, so editing an element through them alters the
        /// one shared instance.
        /// </summary>
        public dec SelfEmpNetMult {
            get { return mSelfEmpNetMult; }
            set { mSelfEmpNetMult = value; }
        } // SelfEmpNetMult

        public dec LowestCapGainsRate {
            get { return mLowestCapGainsRate; }
            set { mLowestCapGainsRate = value; }
        } // LowestCapGainsRate

        public dec FicaBasis {
            get { return mFicaBasis; }
            set { mFicaBasis = value; }
        } // FicaBasis

        public dec CtcRefundThreshhold {
            get { return mCtcRefundThreshhold; }
            set { mCtcRefundThreshhold = value; }
        } // CtcRefundThreshold

        public dec EicInvestCap {
            get { return mEicInvestCap; }
            set { mEicInvestCap = value; }
        } // EicInvestCap

        public Dictionary<EicFormulaType, CreditFormula> EicFormulas {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        } // EicFormulas

        /// <summary>
        /// Set to 304.17 in the constructor, next to the withholding tables.
        /// </summary>
        public dec WhAllowance {
            get { return mWhAllowance; }
            set { mWhAllowance = value; }
        } // WhAllowance

        /// <summary>
        /// The field initializer's one-entry array never reaches a caller, because the constructor
        /// always replaces it with two entries before GetInstance returns. Those two entries match
        /// the length of CccBase.
        /// </summary>
        public dec[] CccRate {
            get { return mCccRate; }
            set { mCccRate = value; }
        } // CccRate

        public dec SelfEmpFloor {
            get { return mSelfEmpFloor; }
            set { mSelfEmpFloor = value; }
        } // SelfEmpFloor

        /// <summary>
        /// The constructor fills Unmarried and Married entries, nine brackets each, both starting
        /// with a zero rate at 0.
        /// </summary>
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        } // WithholdingTables

        public dec MedicareSelfEmpRate {
            get { return mMedicareSelfEmpRate;  }
            set { mMedicareSelfEmpRate = value; }
        } // MedicareSelfEmpRate

        public dec ElderlyBlindStdExemptionUnmarried {
            get { return mElderlyBlindStdExemptionUnmarried; }
            set { mElderlyBlindStdExemptionUnmarried = value; }
        } // ElderlyBlindStdExemptionUnmarried

        public dec ElderlyBlindStdExemptionMarried {
            get { return mElderlyBlindStdExemptionMarried; }
            set { mElderlyBlindStdExemptionMarried = value; }
        } // ElderlyBlindStdExemptionMarried

        /// <summary>
        /// Filled with 16 brackets: .35 from 0, then .01 lower at each 2000 step from 15000, ending
        /// at .2 from 43000.
        /// </summary>
        public TaxRateSchedule Cdcc {
            get { return mCdcc; }
            set { mCdcc = value; }
        } // Cdcc

        public dec SelfEmpRate {
            get { return mSelfEmpRate; }
            set { mSelfEmpRate = value; }
        } // SelfEmpRate

        public dec LongTermCapGainsRate {
            get { return mLongTermCapGainsRate; }
            set { mLongTermCapGainsRate = value; }
        } // LongTermCapGainsRate

        /// <summary>
        /// The empty initializer array is likewise replaced in the constructor, here with 3000 and
        /// 6000.
        /// </summary>
        public dec[] CccBase {
            get { return mCccBase; }
            set { mCccBase = value; }
        } // CccBase

        public dec PersonalExemption {
            get { return mPersonalExemption; }
            set { mPersonalExemption = value; }
        } // PersonalExemption

        public dec FicaRate {
            get { return mFicaRate; }
            set { mFicaRate = value; }
        } // FicaRate

        /// <summary>
        /// Holds entries for Single, MarriedFilingJoint, MarriedFilingSeparate and HeadOfHousehold
        /// only.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        } // FilingStatusData

        public dec CtcCredit {
            get { return mCtcCredit; }
            set { mCtcCredit = value; }
        } // CtcCredit

        public dec Urecap1250GainsRate {
            get { return mUrecap1250GainsRate; }
            set { mUrecap1250GainsRate = value; }
        } // Urecap1250GainsRate

        public dec CtcRefundRate {
            get { return mCtcRefundRate; }
            set { mCtcRefundRate = value; }
        } // CtcRefundRate

        public Dictionary<MaritalStatus, CreditFormula> AeicFormulas {
            get { return mAeicFormulas; }
            set { mAeicFormulas = value; }
        } // AeicFormulas

        public dec SelfEmpHeaInsDed {
            get { return mSelfEmpHeaInsDed; }
            set { mSelfEmpHeaInsDed = value; }
        } // SelfEmpHeaInsDed

        public dec MedicareWageRate {
            get { return mMedicareWageRate; }
            set { mMedicareWageRate = value; }
        } // MedicareWageRate
        #endregion Properties

        // Protected constructor; use GetInstance() to retrieve instance.
        protected TaxData() {
            // Field initializers have already run when this body starts. That is why the
            // dictionaries filled below through their properties already exist.
            mFicaBasis = 106800; // 2010
            mFicaRate = .062M;
            mSelfEmpRate = .124M;
            mSelfEmpFloor = 400.0M;
            // .9235 equals 1 − (.062 + .0145), one minus the sum of FicaRate and MedicareWageRate.
            mSelfEmpNetMult = .9235M; // 2010
            mSelfEmpHeaInsDed = 1.0M;
            mMedicareWageRate = .0145M;
            mMedicareSelfEmpRate = .029M;
            mPersonalExemption = 3650; // 2010
            mCtcCredit = 1000; // 2010
            mCtcRefundThreshhold = 3000; // 2010
            mCtcRefundRate = .15M; // 2010
            mElderlyBlindStdExemptionUnmarried = 1400; // 2010
            mElderlyBlindStdExemptionMarried = 1100; // 2010
            mLongTermCapGainsRate = .15M;
            // Zero here, while LongTermCapGainsRate is .15 and Urecap1250GainsRate is .25.
            mLowestCapGainsRate = 0;
            mUrecap1250GainsRate = .25M;
            mEicInvestCap = 3100; //2010

            // Child and dependent care credit thresholds and rates.
            mCccBase = new dec[] { 3000, 6000 }; // 2010
            // Both entries are .35, so the rate is the same whichever base applies.
            mCccRate = new dec[] { .35M, .35M };

            // OneKid
            CreditFormula oneKid = new CreditFormula();
            // Each formula is a new CreditFormula object, so later edits to one dictionary entry
            // don't touch another. OneKid has the lowest IncomeBase and PhaseOutRate of the three
            // child formulas, but shares their StartPhaseOut of 16450.
            oneKid.PhaseInRate = .34M;
            oneKid.IncomeBase = 8970;
            oneKid.PhaseOutRate = .1598M;
            oneKid.StartPhaseOut = 16450;
            EicFormulas[EicFormulaType.OneKid] = oneKid;

            // TwoKids
            CreditFormula twoKids = new CreditFormula();
            // TwoKids and ThreeOrMoreKids share IncomeBase, PhaseOutRate and StartPhaseOut and
            // differ only in PhaseInRate, .40 against .45.
            twoKids.PhaseInRate = .40M;
            twoKids.IncomeBase = 12590;
            twoKids.PhaseOutRate = .2106M;
            twoKids.StartPhaseOut = 16450;
            EicFormulas[EicFormulaType.TwoKids] = twoKids;

            // ThreeOrMoreKids
            CreditFormula threeOrMoreKids = new CreditFormula();
            threeOrMoreKids.PhaseInRate = .45M;
            threeOrMoreKids.IncomeBase = 12590;
            threeOrMoreKids.PhaseOutRate = .2106M;
            threeOrMoreKids.StartPhaseOut = 16450;
            EicFormulas[EicFormulaType.ThreeOrMoreKids] = threeOrMoreKids;

            // NoKids
            CreditFormula noKids = new CreditFormula();
            // NoKids uses .0765 both to phase in and to phase out. Its StartPhaseOut of 7480 is
            // the only one below 16450.
            noKids.PhaseInRate = .0765M;
            noKids.IncomeBase = 5980;
            noKids.PhaseOutRate = .0765M;
            noKids.StartPhaseOut = 7480;
            EicFormulas[EicFormulaType.NoKids] = noKids;

            // Additional EIC Formulas
            // Single
            CreditFormula singleAeic = new CreditFormula();
            // The Unmarried and Married AEIC formulas match in every field except StartPhaseOut,
            // 1370 against 1788.
            singleAeic.PhaseInRate = .204M;
            singleAeic.IncomeBase = 747;
            singleAeic.PhaseOutRate = .09588M;
            singleAeic.StartPhaseOut = 1370;
            AeicFormulas[MaritalStatus.Unmarried] = singleAeic;

            // Married
            CreditFormula marriedAeic = new CreditFormula();
            marriedAeic.PhaseInRate = .204M;
            marriedAeic.IncomeBase = 747;
            marriedAeic.PhaseOutRate = .09588M;
            marriedAeic.StartPhaseOut = 1788;
            AeicFormulas[MaritalStatus.Married] = marriedAeic;
            // Child and dependent care tables.
            mCdcc = new TaxRateSchedule(new Bracket[] { // 2010

                new Bracket(0, .35M),
                new Bracket(15000, .34M),
                new Bracket(17000, .33M),
                new Bracket(19000, .32M),
                new Bracket(21000, .31M),
                new Bracket(23000, .3M),
                new Bracket(25000, .29M),
                new Bracket(27000, .28M),
                new Bracket(29000, .27M),
                new Bracket(31000, .26M),
                new Bracket(33000, .25M),
                new Bracket(35000, .24M),
                new Bracket(37000, .23M),
                new Bracket(39000, .22M),
                new Bracket(41000, .21M),
                new Bracket(43000, .2M)
            });

            // Employer withholding tables.
            mWhAllowance = 304.17M;

            // Single
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[] { // 2010

                new Bracket(0, 0),
                new Bracket(504, .1M),
                new Bracket(869, .15M),
                new Bracket(3004, .25M),
                new Bracket(5642, .27M),
                new Bracket(7038, .3M),
                new Bracket(7308, .28M),
                new Bracket(14492, .33M),
                new Bracket(31308, .35M)
            });

            // Married
            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[] { // 2010

                new Bracket(0, 0),
                new Bracket(1146, .1M),
                new Bracket(2042, .15M),
                new Bracket(6313, .25M),
                new Bracket(7838, .27M),
                new Bracket(10338, .25M),
                new Bracket(12088, .28M),
                new Bracket(18083, .33M),
                new Bracket(31783, .35M)
            });

            // Filing status data.
            FilingStatusData fs;

            // Single
            fs = new FilingStatusData(); // 2010
            // Single and Head of Household share every figure set in their blocks except
            // StandardDeduction, 5700 against 8400, and the bracket breakpoints.
            fs.AmtPhaseoutStart = 112500;
            fs.FicaWkshtLine10 = 9000;
            fs.AmtCeiling = 302300;
            fs.AmtExemption = 47450;
            fs.ItemDedThresh = 0;
            fs.CtcPhaseout = 75000;
            fs.FicaWkshtLine8 = 25000;
            fs.StandardDeduction = 5700;
            fs.CapitalLossCap = 3000; // 2010 
            fs.ExemptionCap = 0;
            fs.ExemptionPhaseout = 0;
            // The schedule is given as starting points with rates. For example, 34000 is where the
            // .25 rate begins, and the top rate .35 starts at 373650.
            fs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket(0, .1M),
                new Bracket(8375, .15M),
                new Bracket(34000, .25M),
                new Bracket(82400, .28M),
                new Bracket(171850, .33M),
                new Bracket(373650, .35M)
            });
            // fs is pointed at a new FilingStatusData before each status is filled, so each
            // dictionary value is a separate object.
            FilingStatusData[FilingStatus.Single] = fs;

            // Married Filing Joint
            fs = new FilingStatusData(); // 2010
            // Married Filing Joint doubles several Single figures. StandardDeduction 11400 is 2 ×
            // 5700, and the first two breakpoints, 16750 and 68000, are twice 8375 and 34000. The
            // top breakpoint, 373650, stays the same as Single.
            fs.AmtPhaseoutStart = 150000;
            fs.FicaWkshtLine10 = 12000;
            fs.AmtCeiling = 439800;
            fs.AmtExemption = 72450;
            fs.ItemDedThresh = 0;
            fs.CtcPhaseout = 110000;
            fs.FicaWkshtLine8 = 32000;
            fs.StandardDeduction = 11400;
            fs.CapitalLossCap = 3000; // 2010
            fs.ExemptionCap = 0;
            fs.ExemptionPhaseout = 0;
            fs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket(0, .1M),
                new Bracket(16750, .15M),
                new Bracket(68000, .25M),
                new Bracket(137300, .28M),
                new Bracket(209250, .33M),
                new Bracket(373650, .35M)
            });
            FilingStatusData[FilingStatus.MarriedFilingJoint] = fs;

            // Married Filing Separate
            fs = new FilingStatusData(); // 2010
            // Married Filing Separate halves the joint figures for AmtPhaseoutStart, AmtCeiling
            // and AmtExemption: 75000, 219900 and 36225 against 150000, 439800 and 72450.
            fs.AmtPhaseoutStart = 75000;
            fs.FicaWkshtLine10 = 9000;
            fs.AmtCeiling = 219900;
            fs.AmtExemption = 36225;
            fs.ItemDedThresh = 0;
            fs.CtcPhaseout = 55000;
            fs.FicaWkshtLine8 = 25000;
            fs.StandardDeduction = 5700;
            fs.CapitalLossCap = 1500; //2010
            fs.ExemptionCap = 0;
            fs.ExemptionPhaseout = 0;
            // The top breakpoint, 186825, is half of the 373650 used by the other three statuses,
            // while the two lowest breakpoints equal Single's.
            fs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket(0, .1M),
                new Bracket(8375, .15M),
                new Bracket(34000, .25M),
                new Bracket(68650, .28M),
                new Bracket(104625, .33M),
                new Bracket(186825, .35M)
            });
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = fs;

            // Head of Household
            fs = new FilingStatusData(); // 2010
            fs.AmtPhaseoutStart = 112500;
            fs.FicaWkshtLine10 = 9000;
            fs.AmtCeiling = 302300;
            fs.AmtExemption = 47450;
            fs.ItemDedThresh = 0;
            fs.CtcPhaseout = 75000;
            fs.FicaWkshtLine8 = 25000;
            // The only figure in this block that differs from Single's.
            fs.StandardDeduction = 8400;
            fs.CapitalLossCap = 3000; // 2010 
            fs.ExemptionCap = 0;
            fs.ExemptionPhaseout = 0;
            fs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                new Bracket(0, .1M),
                new Bracket(11950, .15M),
                new Bracket(45550, .25M),
                new Bracket(117650, .28M),
                new Bracket(190550, .33M),
                new Bracket(373650, .35M)
            });
            FilingStatusData[FilingStatus.HeadOfHousehold] = fs;
            // Runs only after all four statuses are stored, so the call receives the dictionary
            // with every entry present. No separate surviving-spouse key is set in this
            // constructor.
            SurvivingSpouseFigures.Add(FilingStatusData);
        } // TaxData

        /// <summary>
        /// Lazy accessor: the first call builds the object and later calls return that same one.
        /// Nothing here resets the static field, so figures changed through setters stay for the
        /// rest of the program's run.
        /// </summary>
        public static TaxData GetInstance() {
            if (mTaxDataInstance == null) { mTaxDataInstance = new TaxData(); }
            return mTaxDataInstance;
        } // static TaxData GetInstance
    } // class TaxData
} // namespace west.tax.us.y2010

/*
 * Supplies one tax year's fixed figures (rates, caps, thresholds and bracket schedules) through a
 * single shared TaxData object reached by GetInstance. The protected constructor fills every value
 * in one pass. It sets the scalar rates and limits first, then the earned-income-credit formulas
 * keyed by an integer, the care-credit schedule, withholding schedules per marital status, and one
 * FilingStatusData record per filing status. Only after the four status records are stored is the
 * whole dictionary handed to SurvivingSpouseFigures.Add. Each figure is then exposed as a
 * read-write property over a protected field, with no checks on what callers assign.
 */
using System;
using System.Collections.Generic;
using west.tax;
using System.Xml.Serialization;

namespace west.tax.us.y2019 {
    /// <summary>
    /// Implements ITaxData with plain field-backed properties; the year's values are written only
    /// in the constructor body, so changing a figure for everyone means editing that body, not the
    /// property.
    /// </summary>
    public class TaxData : ITaxData {

        /// <summary>
        /// Holds the one instance GetInstance hands out; it stays null until the first GetInstance
        /// call, and because it is protected static a derived class can also assign it.
        /// </summary>
        protected static TaxData mTaxDataInstance;
        protected decimal mSelfEmpNetMult;
        protected decimal mSelfEmpHeaInsDed;
        protected decimal mMFSMax15RateCapitalGains;
        protected decimal mCtcRefundThreshhold;
        protected decimal mEicInvestCap;
        protected decimal mQbiThresholdMFS;
        protected decimal mMedicalDeductionCap;
        protected decimal mSelfEmpFloor;
        protected decimal mMedicareSelfEmpRate;
        protected decimal mStuLoanIntDedMFJ;
        protected decimal mHOHMax15RateCapitalGains;
        protected decimal mElderlyBlindStdExemptionUnmarried;
        protected decimal mSingleMax15RateCapitalGains;
        protected decimal mEducatorExpenseMaxMFJ;
        protected decimal mElderlyBlindStdExemptionMarried;
        protected decimal mSingleMax0RateCapitalGains;
        protected TaxRateSchedule mCdcc;
        protected decimal mSelfEmpRate;
        protected decimal mEducatorExpenseMax;
        protected decimal mFicaBasis;
        protected decimal mStuLoanIntDedSingle;
        protected decimal mMFJMax15RateCapitalGains;
        protected decimal mPersonalExemption;
        protected decimal mFicaRate;
        protected decimal mMFJMax0RateCapitalGains;
        protected decimal mCtcCredit;
        protected decimal mUrecap1250GainsRate;
        protected decimal mRefundableCTC;
        protected decimal mCtcRefundRate;
        protected decimal mWithholdingAllowance;
        protected decimal mHOHMax0RateCapitalGains;
        protected decimal mMedicareWageRate;
        protected decimal mMFSMax0RateCapitalGains;

        /// <summary>
        /// Field initializers run before the constructor body, so this dictionary already exists
        /// when the constructor writes through the EicFormulas property.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
        /// <summary>
        /// Starts empty, and the rate array below starts with one element, but the constructor
        /// replaces both with two-element arrays, so a constructed instance begins with the
        /// constructor's arrays instead.
        /// </summary>
        protected decimal[] mCccBase = new decimal[] {
};
        protected decimal[] mCccRate = new decimal[] { 2m };
        /// <summary>
        /// Keyed by MaritalStatus; the constructor fills only Unmarried and Married, and reading
        /// any other key through the indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
        /// <summary>
        /// Keyed by FilingStatus; the constructor stores Single, MarriedFilingJoint,
        /// MarriedFilingSeparate and HeadOfHousehold itself, and any entry beyond those four is
        /// left to SurvivingSpouseFigures.Add or to callers.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
        /// <summary>
        /// Protected, so outside code reaches the shared object through GetInstance; each run of
        /// this constructor builds a fresh, fully filled set of figures.
        /// </summary>
        protected TaxData() {
            // The self-employed rate set two lines down, 0.124, is twice this 0.062 wage rate,
            // just as the self-employed Medicare rate 0.029 is twice the 0.0145 wage rate.
            this.mFicaBasis = 132900.0m;
            this.mFicaRate = 0.062m;
            this.mSelfEmpRate = 0.124m;
            this.mSelfEmpFloor = 400.0m;
            this.mSelfEmpNetMult = 0.9235m;
            this.mSelfEmpHeaInsDed = 1.0m;
            this.mMedicalDeductionCap = 0.075m;
            this.mMedicareWageRate = 0.0145m;
            this.mMedicareSelfEmpRate = 0.029m;
            this.mPersonalExemption = 4050.0m;
            this.mCtcCredit = 2000.0m;
            this.mCtcRefundThreshhold = 2500.0m;
            this.mCtcRefundRate = 0.15m;
            this.mElderlyBlindStdExemptionUnmarried = 1650.0m;
            this.mElderlyBlindStdExemptionMarried = 1300.0m;
            this.mUrecap1250GainsRate = 0.25m;
            this.mEicInvestCap = 3600.0m;
            // Both arrays hold two entries; read at the same index they give 3000 with 0.35 and
            // 6000 with 0.35.
            this.mCccBase = new decimal[] { 3000.0m, 6000.0m };
            this.mCccRate = new decimal[] { 0.35m, 0.35m  };
            this.mStuLoanIntDedSingle = 70000.0m;
            this.mStuLoanIntDedMFJ = 140000.0m;
            this.mRefundableCTC = 1400.0m;
            this.mQbiThresholdMFS = 160725.0m;
            // Each filing status gets a 0-rate and a 15-rate capital-gains ceiling: the joint
            // 0-rate ceiling 78750 is twice the single 39375, the separate 0-rate ceiling equals
            // the single one, and the separate 15-rate ceiling 244425 is half the joint 488850.
            this.mMFJMax0RateCapitalGains = 78750.0m;
            this.mMFJMax15RateCapitalGains = 488850.0m;
            this.mHOHMax0RateCapitalGains = 52750.0m;
            this.mHOHMax15RateCapitalGains = 461700.0m;
            this.mSingleMax0RateCapitalGains = 39375.0m;
            this.mSingleMax15RateCapitalGains = 434550.0m;
            this.mMFSMax0RateCapitalGains = 39375.0m;
            this.mMFSMax15RateCapitalGains = 244425.0m;
            this.mWithholdingAllowance = 1345.6m;
            this.mEducatorExpenseMax = 250.0m;
            this.mEducatorExpenseMaxMFJ = 500.0m;

            // Keyed 3 down to 0; only these four keys exist, so a lookup with 4 or a negative
            // number through the indexer throws KeyNotFoundException. Each EarnedIncomeCap holds
            // just Unmarried and Married, with Married higher by 5790 for keys 1 to 3 and by 5800
            // for key 0.
            this.EicFormulas[3] = new EarnedIncomeCreditFormula() { 
    PhaseInRate = 0.45m, PhaseOutRate = 0.2106m, MaxCredit = 6557.0m, EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { [MaritalStatus.Unmarried] = 50162.0m, [MaritalStatus.Married] = 55952.0m }
};
            this.EicFormulas[2] = new EarnedIncomeCreditFormula() { 
    PhaseInRate = 0.40m, PhaseOutRate = 0.2106m, MaxCredit = 5828.0m, EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { [MaritalStatus.Unmarried] = 46703.0m, [MaritalStatus.Married] = 52493.0m }
};
            this.EicFormulas[1] = new EarnedIncomeCreditFormula() { 
    PhaseInRate = 0.34m, PhaseOutRate = 0.1598m, MaxCredit = 3526.0m, EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { [MaritalStatus.Unmarried] = 41094.0m, [MaritalStatus.Married] = 46884.0m }
};
            // Unlike keys 1 to 3, key 0 uses the same 0.0765 rate for both phase-in and phase-out.
            this.EicFormulas[0] = new EarnedIncomeCreditFormula() { 
    PhaseInRate = 0.0765m, PhaseOutRate = 0.0765m, MaxCredit = 529.0m, EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { [MaritalStatus.Unmarried] = 15570.0m, [MaritalStatus.Married] = 21370.0m }
};
            // Sixteen brackets in rising order of their first argument: the rate is 0.35 from 0,
            // drops to 0.34 at 15000, then falls 0.01 for every further 2000 until it reaches 0.20
            // at 43000.
            this.mCdcc = new TaxRateSchedule(new Bracket[] { 
new Bracket(0, 0.35m), new Bracket(15000.0m, 0.34m), new Bracket(17000.0m, 0.33m), new Bracket(19000.0m, 0.32m), new Bracket(21000.0m, 0.31m), new Bracket(23000.0m, 0.30m), new Bracket(25000.0m, 0.29m), new Bracket(27000.0m, 0.28m), new Bracket(29000.0m, 0.27m), new Bracket(31000.0m, 0.26m), new Bracket(33000.0m, 0.25m), new Bracket(35000.0m, 0.24m), new Bracket(37000.0m, 0.23m), new Bracket(39000.0m, 0.22m), new Bracket(41000.0m, 0.21m), new Bracket(43000.0m, 0.20m)  });
            // Both withholding schedules have eight brackets, opening with a 0 rate at 0 before
            // the 0.10 bracket (317 here, 983 for Married) and ending at 0.37.
            this.mWithholdingTables[MaritalStatus.Unmarried] =  new TaxRateSchedule(new Bracket[] { 
new Bracket(0.0m, 0), new Bracket(317.0m, 0.10m), new Bracket(1125.0m, 0.12m), new Bracket(3606.0m, 0.22m), new Bracket(7333.0m, 0.24m), new Bracket(13710.0m, 0.32m), new Bracket(17325.0m, 0.35m), new Bracket(42842.0m, 0.37m)  });
            this.mWithholdingTables[MaritalStatus.Married] =  new TaxRateSchedule(new Bracket[] { 
new Bracket(0.0m, 0), new Bracket(983.0m, 0.10m), new Bracket(2600.0m, 0.12m), new Bracket(7563.0m, 0.22m), new Bracket(15017.0m, 0.24m), new Bracket(27771.0m, 0.32m), new Bracket(35000.0m, 0.35m), new Bracket(52013.0m, 0.37m)  });
            // One variable is reused for every status, but each block assigns a new
            // FilingStatusData before setting fields, so the four stored records are separate
            // objects; dropping one of those new calls would make two statuses share and overwrite
            // the same record.
            FilingStatusData fs; 

            fs = new FilingStatusData();
            fs.AmtPhaseoutStart = 510300.0m;
            fs.FicaWkshtLine10 = 9000.0m;
            fs.AmtCeiling = 797100.0m;
            fs.AmtExemption = 71700.0m;
            fs.ItemDedThresh = 9185526000.0m;
            fs.CtcPhaseout = 200000.0m;
            fs.FicaWkshtLine8 = 25000.0m;
            fs.StandardDeduction = 12200.0m;
            fs.CapitalLossCap = 3000.0m;
            fs.ExemptionCap = 394650.0m;
            fs.ExemptionPhaseout = 272150.0m;
            fs.AmtLine30Cap = 194800.0m;
            fs.AmtLine30Reduction = 3896.0m;
            // Single's seven brackets run from 0.10 to 0.37; the MarriedFilingSeparate schedule
            // repeats them except for the 0.37 threshold.
            fs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
new Bracket(0, 0.1m), new Bracket(9700.0m, 0.12m), new Bracket(39475.0m, 0.22m), new Bracket(84200.0m, 0.24m), new Bracket(160725.0m, 0.32m), new Bracket(204100.0m, 0.35m), new Bracket(510300.0m, 0.37m)  });
            fs.AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m);
            fs.UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m);
            FilingStatusData[FilingStatus.Single] = fs;

            fs = new FilingStatusData();
            fs.AmtPhaseoutStart = 1020600.0m;
            fs.FicaWkshtLine10 = 12000.0m;
            fs.AmtCeiling = 1467400.0m;
            fs.AmtExemption = 111700.0m;
            fs.ItemDedThresh = 9185526000.0m;
            fs.CtcPhaseout = 400000.0m;
            fs.FicaWkshtLine8 = 32000.0m;
            fs.StandardDeduction = 24400.0m;
            fs.CapitalLossCap = 3000.0m;
            fs.ExemptionCap = 449050.0m;
            fs.ExemptionPhaseout = 326550.0m;
            fs.AmtLine30Cap = 194800.0m;
            fs.AmtLine30Reduction = 3896.0m;
            // The thresholds 19400, 78950, 168400, 321450 and 408200 are exactly twice Single's,
            // while the 0.37 threshold 612350 is not twice Single's 510300.
            fs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
new Bracket(0, 0.1m), new Bracket(19400.0m, 0.12m), new Bracket(78950.0m, 0.22m), new Bracket(168400.0m, 0.24m), new Bracket(321450.0m, 0.32m), new Bracket(408200.0m, 0.35m), new Bracket(612350.0m, 0.37m)  });
            fs.AdditionalMedicareBracket = new Bracket(250000.0m, 0.009m);
            fs.UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, 0.038m);
            FilingStatusData[FilingStatus.MarriedFilingJoint] = fs;

            // The separate-filer record halves several joint figures: AmtLine30Cap 97400 and
            // AmtLine30Reduction 1948 are half of 194800 and 3896, and both Medicare brackets
            // start at 125000, half the joint 250000.
            fs = new FilingStatusData();
            fs.AmtPhaseoutStart = 510300.0m;
            fs.FicaWkshtLine10 = 9000.0m;
            fs.AmtCeiling = 733700.0m;
            fs.AmtExemption = 55850.0m;
            fs.ItemDedThresh = 9185526000.0m;
            fs.CtcPhaseout = 200000.0m;
            fs.FicaWkshtLine8 = 25000.0m;
            fs.StandardDeduction = 12200.0m;
            // 1500 here, against 3000 for every other status set in this constructor.
            fs.CapitalLossCap = 1500.0m;
            fs.ExemptionCap = 224500.0m;
            fs.ExemptionPhaseout = 163250.0m;
            fs.AmtLine30Cap = 97400.0m;
            fs.AmtLine30Reduction = 1948.0m;
            // Matches Single's schedule except in the last bracket, which starts at 306175, half
            // the joint 612350.
            fs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
new Bracket(0, 0.1m), new Bracket(9700.0m, 0.12m), new Bracket(39475.0m, 0.22m), new Bracket(84200.0m, 0.24m), new Bracket(160725.0m, 0.32m), new Bracket(204100.0m, 0.35m), new Bracket(306175.0m, 0.37m)  });
            fs.AdditionalMedicareBracket = new Bracket(125000.0m, 0.009m);
            fs.UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, 0.038m);
            // SurvivingSpouse is added at the end from the joint figures.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = fs;

            // Head of household shares Single's AMT figures, CTC phaseout, Medicare brackets and
            // 0.37 threshold, but has its own standard deduction of 18350 and its own lower
            // brackets.
            fs = new FilingStatusData();
            fs.AmtPhaseoutStart = 510300.0m;
            fs.FicaWkshtLine10 = 9000.0m;
            fs.AmtCeiling = 797100.0m;
            fs.AmtExemption = 71700.0m;
            fs.ItemDedThresh = 9185526000.0m;
            fs.CtcPhaseout = 200000.0m;
            fs.FicaWkshtLine8 = 25000.0m;
            fs.StandardDeduction = 18350.0m;
            fs.CapitalLossCap = 3000.0m;
            fs.ExemptionCap = 421850.0m;
            fs.ExemptionPhaseout = 299350.0m;
            fs.AmtLine30Cap = 194800.0m;
            fs.AmtLine30Reduction = 3896.0m;
            // The 0.12 and 0.22 thresholds, 13850 and 52850, sit above Single's 9700 and 39475,
            // while the 0.24 threshold of 84200 is the same as Single's.
            fs.IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { 
new Bracket(0, 0.1m), new Bracket(13850.0m, 0.12m), new Bracket(52850.0m, 0.22m), new Bracket(84200.0m, 0.24m), new Bracket(160700.0m, 0.32m), new Bracket(204100.0m, 0.35m), new Bracket(510300.0m, 0.37m)  });
            fs.AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m);
            fs.UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m);
            FilingStatusData[FilingStatus.HeadOfHousehold] = fs;




            // Runs last so the dictionary it receives already holds all four records with their
            // final values; moving it earlier would hand it a partly filled dictionary.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards. Because
        /// every property setter is public and the dictionaries and arrays are returned by
        /// reference, a change made by any caller is seen by every other caller.
        /// </summary>
        public static TaxData GetInstance() {
            if (mTaxDataInstance==null) {
                mTaxDataInstance = new TaxData();
            }
            return mTaxDataInstance;
        }



        /// <summary>
        /// Every property from here down is a direct get/set on its protected field with no range
        /// or null check, so a negative rate or a null collection assigned by a caller is stored as
        /// given.
        /// </summary>
        public decimal SelfEmpNetMult {
            get {
                return mSelfEmpNetMult;
            }
            set {
                mSelfEmpNetMult = value;
            }
        }

        public decimal SelfEmpHeaInsDed {
            get {
                return mSelfEmpHeaInsDed;
            }
            set {
                mSelfEmpHeaInsDed = value;
            }
        }

        public decimal MFSMax15RateCapitalGains {
            get {
                return mMFSMax15RateCapitalGains;
            }
            set {
                mMFSMax15RateCapitalGains = value;
            }
        }

        public decimal CtcRefundThreshhold {
            get {
                return mCtcRefundThreshhold;
            }
            set {
                mCtcRefundThreshhold = value;
            }
        }

        public decimal EicInvestCap {
            get {
                return mEicInvestCap;
            }
            set {
                mEicInvestCap = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so adding or removing keys through it changes
        /// the formulas for all users of the shared instance.
        /// </summary>
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas {
            get {
                return mEicFormulas;
            }
            set {
                mEicFormulas = value;
            }
        }

        public decimal QbiThresholdMFS {
            get {
                return mQbiThresholdMFS;
            }
            set {
                mQbiThresholdMFS = value;
            }
        }

        /// <summary>
        /// Replacing this array and CccRate separately can leave them with different lengths, since
        /// nothing ties the two together.
        /// </summary>
        public decimal[] CccBase {
            get {
                return mCccBase;
            }
            set {
                mCccBase = value;
            }
        }

        public decimal[] CccRate {
            get {
                return mCccRate;
            }
            set {
                mCccRate = value;
            }
        }

        public decimal MedicalDeductionCap {
            get {
                return mMedicalDeductionCap;
            }
            set {
                mMedicalDeductionCap = value;
            }
        }

        public decimal SelfEmpFloor {
            get {
                return mSelfEmpFloor;
            }
            set {
                mSelfEmpFloor = value;
            }
        }

        /// <summary>
        /// Assigning a new dictionary discards both schedules the constructor built.
        /// </summary>
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables {
            get {
                return mWithholdingTables;
            }
            set {
                mWithholdingTables = value;
            }
        }

        public decimal MedicareSelfEmpRate {
            get {
                return mMedicareSelfEmpRate;
            }
            set {
                mMedicareSelfEmpRate = value;
            }
        }

        public decimal StuLoanIntDedMFJ {
            get {
                return mStuLoanIntDedMFJ;
            }
            set {
                mStuLoanIntDedMFJ = value;
            }
        }

        public decimal HOHMax15RateCapitalGains {
            get {
                return mHOHMax15RateCapitalGains;
            }
            set {
                mHOHMax15RateCapitalGains = value;
            }
        }

        public decimal ElderlyBlindStdExemptionUnmarried {
            get {
                return mElderlyBlindStdExemptionUnmarried;
            }
            set {
                mElderlyBlindStdExemptionUnmarried = value;
            }
        }

        public decimal SingleMax15RateCapitalGains {
            get {
                return mSingleMax15RateCapitalGains;
            }
            set {
                mSingleMax15RateCapitalGains = value;
            }
        }

        public decimal EducatorExpenseMaxMFJ {
            get {
                return mEducatorExpenseMaxMFJ;
            }
            set {
                mEducatorExpenseMaxMFJ = value;
            }
        }

        public decimal ElderlyBlindStdExemptionMarried {
            get {
                return mElderlyBlindStdExemptionMarried;
            }
            set {
                mElderlyBlindStdExemptionMarried = value;
            }
        }

        public decimal SingleMax0RateCapitalGains {
            get {
                return mSingleMax0RateCapitalGains;
            }
            set {
                mSingleMax0RateCapitalGains = value;
            }
        }

        public TaxRateSchedule Cdcc {
            get {
                return mCdcc;
            }
            set {
                mCdcc = value;
            }
        }

        public decimal SelfEmpRate {
            get {
                return mSelfEmpRate;
            }
            set {
                mSelfEmpRate = value;
            }
        }

        public decimal EducatorExpenseMax {
            get {
                return mEducatorExpenseMax;
            }
            set {
                mEducatorExpenseMax = value;
            }
        }

        public decimal FicaBasis {
            get {
                return mFicaBasis;
            }
            set {
                mFicaBasis = value;
            }
        }

        public decimal StuLoanIntDedSingle {
            get {
                return mStuLoanIntDedSingle;
            }
            set {
                mStuLoanIntDedSingle = value;
            }
        }

        public decimal MFJMax15RateCapitalGains {
            get {
                return mMFJMax15RateCapitalGains;
            }
            set {
                mMFJMax15RateCapitalGains = value;
            }
        }

        public decimal PersonalExemption {
            get {
                return mPersonalExemption;
            }
            set {
                mPersonalExemption = value;
            }
        }

        public decimal FicaRate {
            get {
                return mFicaRate;
            }
            set {
                mFicaRate = value;
            }
        }

        public decimal MFJMax0RateCapitalGains {
            get {
                return mMFJMax0RateCapitalGains;
            }
            set {
                mMFJMax0RateCapitalGains = value;
            }
        }

        /// <summary>
        /// Shares its name with its value type. Where a member is expected, the name resolves to
        /// this property, which is how the constructor stores each record with
        /// FilingStatusData[...] = fs. In a type position, as in new FilingStatusData(), it still
        /// names the type.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData {
            get {
                return mFilingStatusData;
            }
            set {
                mFilingStatusData = value;
            }
        }

        /// <summary>
        /// Set to 2000, with RefundableCTC at 1400; the two are independent fields, so changing one
        /// does not adjust the other.
        /// </summary>
        public decimal CtcCredit {
            get {
                return mCtcCredit;
            }
            set {
                mCtcCredit = value;
            }
        }

        public decimal Urecap1250GainsRate {
            get {
                return mUrecap1250GainsRate;
            }
            set {
                mUrecap1250GainsRate = value;
            }
        }

        public decimal RefundableCTC {
            get {
                return mRefundableCTC;
            }
            set {
                mRefundableCTC = value;
            }
        }

        public decimal CtcRefundRate {
            get {
                return mCtcRefundRate;
            }
            set {
                mCtcRefundRate = value;
            }
        }

        public Dictionary<MaritalStatus, CreditFormula> AeicFormulas {
            get {
                return mAeicFormulas;
            }
            set {
                mAeicFormulas = value;
            }
        }

        public decimal WithholdingAllowance {
            get {
                return mWithholdingAllowance;
            }
            set {
                mWithholdingAllowance = value;
            }
        }

        public decimal HOHMax0RateCapitalGains {
            get {
                return mHOHMax0RateCapitalGains;
            }
            set {
                mHOHMax0RateCapitalGains = value;
            }
        }

        public decimal MedicareWageRate {
            get {
                return mMedicareWageRate;
            }
            set {
                mMedicareWageRate = value;
            }
        }

        /// <summary>
        /// Holds the same 39375 as SingleMax0RateCapitalGains but in its own field, so changing one
        /// leaves the other as it is.
        /// </summary>
        public decimal MFSMax0RateCapitalGains {
            get {
                return mMFSMax0RateCapitalGains;
            }
            set {
                mMFSMax0RateCapitalGains = value;
            }
        }
    }
}

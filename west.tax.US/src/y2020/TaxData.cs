/*
 * Supplies one fixed set of tax figures through ITaxData, under the y2020 namespace, as a single
 * shared object. GetInstance builds it lazily on first use. The protected constructor first
 * assigns the scalar rates and limits. It then builds the earned-income-credit formulas, the Cdcc
 * schedule, the withholding tables and the per-filing-status data, and last hands the
 * filing-status dictionary to SurvivingSpouseFigures.Add. Every property is a bare getter and
 * setter over a protected field with no validation. A value changed through one caller is
 * therefore seen by every later caller of GetInstance.
 */
using System;
using west.tax;
using System.Collections.Generic;
namespace west.tax.us.y2020
{
    public class TaxData : ITaxData
    {

        /// <summary>
        /// Cached object returned by GetInstance. It stays null until the first call, and being
        /// static it is shared by TaxData and any subclass.
        /// </summary>
        protected static TaxData mTaxDataInstance;

        protected decimal mSelfEmpNetMult;

        protected decimal mSelfEmpHeaInsDed;

        protected decimal mMFSMax15RateCapitalGains;

        protected decimal mCTCAddLimitTier;

        protected decimal mCtcRefundThreshhold;

        protected decimal mEicInvestCap;

        protected decimal mCTCAddLimit;

        protected decimal mQbiThresholdMFS;

        protected decimal mMedicalDeductionCap;

        protected decimal mSelfEmpFloor;

        protected decimal mMedicareSelfEmpRate;

        protected decimal mStuLoanIntDedMFJ;

        protected decimal mCTCAddLimitReduction;

        protected decimal mHOHMax15RateCapitalGains;

        protected decimal mElderlyBlindStdExemptionUnmarried;

        protected decimal mSingleMax15RateCapitalGains;

        protected TaxRateSchedule mCdcc;

        protected decimal mEducatorExpenseMaxMFJ;

        protected decimal mElderlyBlindStdExemptionMarried;

        protected decimal mSingleMax0RateCapitalGains;

        protected decimal mCTCAddLimitHH;

        protected decimal mCTCAddLimitMFS;

        /// <summary>
        /// Self-employment rate; the constructor sets it to exactly twice mFicaRate (0.124 = 2 ×
        /// 0.062).
        /// </summary>
        protected decimal mSelfEmpRate;

        protected decimal mEducatorExpenseMax;

        protected decimal mCTCAddLimitMFJ;

        /// <summary>
        /// Wage amount paired with mFicaRate; the constructor sets it to 137700.
        /// </summary>
        protected decimal mFicaBasis;

        protected decimal mStuLoanIntDedSingle;

        protected decimal mMFJMax15RateCapitalGains;

        protected decimal mCTCAdd;

        protected decimal mPersonalExemption;

        protected decimal mCTCAddUnderSix;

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
        /// Earned-income-credit formulas keyed by an int; the constructor adds keys 0 through 3
        /// only. Reading any other key through the Dictionary indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();

        /// <summary>
        /// Starts empty and is replaced by a two-element array in the constructor, so the
        /// initializer value is never seen on a constructed instance.
        /// </summary>
        protected decimal[] mCccBase = new decimal[0];

        /// <summary>
        /// Replaced by the constructor with a two-element array matching the length of mCccBase, so
        /// this one-element initializer never survives construction.
        /// </summary>
        protected decimal[] mCccRate = new decimal[] {2};

        /// <summary>
        /// Filled by the constructor for MaritalStatus.Unmarried and MaritalStatus.Married only.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();

        /// <summary>
        /// Filled by the constructor for Single, MarriedFilingJoint, MarriedFilingSeparate and
        /// HeadOfHousehold.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();

        public decimal SelfEmpNetMult
        { 
            get { return mSelfEmpNetMult; } 
            set { mSelfEmpNetMult = value; } 
        }

        public decimal SelfEmpHeaInsDed
        { 
            get { return mSelfEmpHeaInsDed; } 
            set { mSelfEmpHeaInsDed = value; } 
        }

        public decimal MFSMax15RateCapitalGains
        { 
            get { return mMFSMax15RateCapitalGains; } 
            set { mMFSMax15RateCapitalGains = value; } 
        }

        public decimal CTCAddLimitTier
        { 
            get { return mCTCAddLimitTier; } 
            set { mCTCAddLimitTier = value; } 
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
        /// Hands out the live dictionary, not a copy, so entries added or changed by a caller alter
        /// the shared instance. The setter replaces the whole map.
        /// </summary>
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
        { 
            get { return mEicFormulas; } 
            set { mEicFormulas = value; } 
        }

        public decimal CTCAddLimit
        { 
            get { return mCTCAddLimit; } 
            set { mCTCAddLimit = value; } 
        }

        public decimal QbiThresholdMFS
        { 
            get { return mQbiThresholdMFS; } 
            set { mQbiThresholdMFS = value; } 
        }

        /// <summary>
        /// Returns the array itself, so writing an element through this getter changes the figures
        /// for every caller of GetInstance.
        /// </summary>
        public decimal[] CccBase
        { 
            get { return mCccBase; } 
            set { mCccBase = value; } 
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

        /// <summary>
        /// Live dictionary reference; a replacement assigned here must still cover every
        /// MaritalStatus key that callers look up.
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

        public decimal CTCAddLimitReduction
        { 
            get { return mCTCAddLimitReduction; } 
            set { mCTCAddLimitReduction = value; } 
        }

        public decimal HOHMax15RateCapitalGains
        { 
            get { return mHOHMax15RateCapitalGains; } 
            set { mHOHMax15RateCapitalGains = value; } 
        }

        public decimal ElderlyBlindStdExemptionUnmarried
        { 
            get { return mElderlyBlindStdExemptionUnmarried; } 
            set { mElderlyBlindStdExemptionUnmarried = value; } 
        }

        public decimal SingleMax15RateCapitalGains
        { 
            get { return mSingleMax15RateCapitalGains; } 
            set { mSingleMax15RateCapitalGains = value; } 
        }

        public TaxRateSchedule Cdcc
        { 
            get { return mCdcc; } 
            set { mCdcc = value; } 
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

        public decimal SingleMax0RateCapitalGains
        { 
            get { return mSingleMax0RateCapitalGains; } 
            set { mSingleMax0RateCapitalGains = value; } 
        }

        public decimal CTCAddLimitHH
        { 
            get { return mCTCAddLimitHH; } 
            set { mCTCAddLimitHH = value; } 
        }

        public decimal CTCAddLimitMFS
        { 
            get { return mCTCAddLimitMFS; } 
            set { mCTCAddLimitMFS = value; } 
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

        public decimal CTCAddLimitMFJ
        { 
            get { return mCTCAddLimitMFJ; } 
            set { mCTCAddLimitMFJ = value; } 
        }

        public decimal FicaBasis
        { 
            get { return mFicaBasis; } 
            set { mFicaBasis = value; } 
        }

        public decimal StuLoanIntDedSingle
        { 
            get { return mStuLoanIntDedSingle; } 
            set { mStuLoanIntDedSingle = value; } 
        }

        public decimal MFJMax15RateCapitalGains
        { 
            get { return mMFJMax15RateCapitalGains; } 
            set { mMFJMax15RateCapitalGains = value; } 
        }

        public decimal CTCAdd
        { 
            get { return mCTCAdd; } 
            set { mCTCAdd = value; } 
        }

        public decimal PersonalExemption
        { 
            get { return mPersonalExemption; } 
            set { mPersonalExemption = value; } 
        }

        public decimal CTCAddUnderSix
        { 
            get { return mCTCAddUnderSix; } 
            set { mCTCAddUnderSix = value; } 
        }

        public decimal FicaRate
        { 
            get { return mFicaRate; } 
            set { mFicaRate = value; } 
        }

        public decimal MFJMax0RateCapitalGains
        { 
            get { return mMFJMax0RateCapitalGains; } 
            set { mMFJMax0RateCapitalGains = value; } 
        }

        /// <summary>
        /// Same name as its type. Inside the constructor, the simple name FilingStatusData resolves
        /// to this property, so those assignments pass through the getter into mFilingStatusData.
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

        public decimal RefundableCTC
        { 
            get { return mRefundableCTC; } 
            set { mRefundableCTC = value; } 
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

        public decimal WithholdingAllowance
        { 
            get { return mWithholdingAllowance; } 
            set { mWithholdingAllowance = value; } 
        }

        public decimal HOHMax0RateCapitalGains
        { 
            get { return mHOHMax0RateCapitalGains; } 
            set { mHOHMax0RateCapitalGains = value; } 
        }

        public decimal MedicareWageRate
        { 
            get { return mMedicareWageRate; } 
            set { mMedicareWageRate = value; } 
        }

        public decimal MFSMax0RateCapitalGains
        { 
            get { return mMFSMax0RateCapitalGains; } 
            set { mMFSMax0RateCapitalGains = value; } 
        }

        /// <summary>
        /// Protected, so outside code gets the object only through GetInstance or a subclass. Field
        /// initializers run before this body, which is why the dictionaries used below already
        /// exist when entries are added.
        /// </summary>
        protected TaxData()
        {
            // FICA and Medicare figures. mMedicareSelfEmpRate (0.029) is exactly twice
            // mMedicareWageRate (0.0145), mirroring the pairing of mSelfEmpRate with mFicaRate.
            mFicaBasis = 137700.0m;
            mFicaRate = 0.062m;
            mSelfEmpRate = 0.124m;
            mSelfEmpFloor = 400m;
            mSelfEmpNetMult = 0.9235m;
            mSelfEmpHeaInsDed = 1.0m;
            mMedicalDeductionCap = 0.075m;
            mMedicareWageRate = 0.0145m;
            mMedicareSelfEmpRate = 0.029m;
            mPersonalExemption = 4050.0m;
            // Child tax credit amount, refund threshold and refund rate; the refund rate is stored
            // as a fraction (0.15), like the other rates here.
            mCtcCredit = 2000.0m;
            mCtcRefundThreshhold = 2500m;
            mCtcRefundRate = 0.15m;
            mElderlyBlindStdExemptionUnmarried = 1650.0m;
            mElderlyBlindStdExemptionMarried = 1300.0m;
            mUrecap1250GainsRate = 0.25m;
            mEicInvestCap = 3650.0m;
            // Both arrays get two elements, so code indexing them together finds matching lengths.
            // Each index shares the rate 0.35.
            mCccBase = new decimal[] { 3000.0m, 6000.0m };
            mCccRate = new decimal[] { 0.35m, 0.35m };
            // Income limits kept per filing group. The joint figure is twice the single one
            // (140000 = 2 × 70000), and the MFJ educator maximum is likewise twice the single one
            // (500 = 2 × 250).
            mStuLoanIntDedSingle = 70000m;
            mStuLoanIntDedMFJ = 140000m;
            mEducatorExpenseMax = 250m;
            mEducatorExpenseMaxMFJ = 500m;
            // CTCAdd income limits. The MFJ limit (150000) is twice the MFS and general limits
            // (75000), and the head-of-household limit (112500) lies halfway between them.
            mCTCAddLimitMFJ = 150000m;
            mCTCAddLimitMFS = 75000m;
            mCTCAddLimitHH = 112500m;
            mCTCAddLimit = 75000m;
            mCTCAddUnderSix = 1600.0m;
            mCTCAdd = 1000.0m;
            mCTCAddLimitTier = 1000m;
            mCTCAddLimitReduction = 50.0m;
            mRefundableCTC = 1400.0m;
            mQbiThresholdMFS = 163300m;
            // Capital-gains ceilings per filing status. For each status the 0-rate ceiling is
            // below the 15-rate ceiling, and the MFS 15-rate figure (248300) is half the MFJ one
            // (496600).
            mMFJMax0RateCapitalGains = 80000m;
            mMFJMax15RateCapitalGains = 496600m;
            mHOHMax0RateCapitalGains = 53600m;
            mHOHMax15RateCapitalGains = 469050m;
            mSingleMax0RateCapitalGains = 40000m;
            mSingleMax15RateCapitalGains = 441450m;
            mMFSMax0RateCapitalGains = 40000m;
            mMFSMax15RateCapitalGains = 248300m;
            mWithholdingAllowance = 1456.7m;
            
            // Add throws on a duplicate key, but each constructor call starts from a freshly
            // initialized dictionary, so these four keys never collide. For every entry the
            // Married cap exceeds the Unmarried cap by 5890 (56844 − 50954 = 5890).
            mEicFormulas.Add(3, new EarnedIncomeCreditFormula
                {
                    
                    PhaseInRate = 0.45m,
                    PhaseOutRate = 0.2106m,
                    MaxCredit = 6660.0m,
                    EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{
{MaritalStatus.Unmarried, 50954},
{MaritalStatus.Married, 56844},
}
                }
            );
            
            // Same shape as key 3, with a lower rate and lower amounts. The phase-out rate 0.2106
            // is shared with key 3, and 53330 − 47440 = 5890 again.
            mEicFormulas.Add(2, new EarnedIncomeCreditFormula
                {
                    
                    PhaseInRate = 0.4m,
                    PhaseOutRate = 0.2106m,
                    MaxCredit = 5920.0m,
                    EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{
{MaritalStatus.Unmarried, 47440},
{MaritalStatus.Married, 53330},
}
                }
            );
            
            // Key 1 uses its own phase-out rate (0.1598), and its caps again differ by 5890 (47646
            // − 41756).
            mEicFormulas.Add(1, new EarnedIncomeCreditFormula
                {
                    
                    PhaseInRate = 0.34m,
                    PhaseOutRate = 0.1598m,
                    MaxCredit = 3584.0m,
                    EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{
{MaritalStatus.Unmarried, 41756},
{MaritalStatus.Married, 47646},
}
                }
            );
            
            // Key 0 uses one rate for both phase-in and phase-out (0.0765). It has the smallest
            // MaxCredit and caps, still 5890 apart (21710 − 15820).
            mEicFormulas.Add(0, new EarnedIncomeCreditFormula
                {
                    
                    PhaseInRate = 0.0765m,
                    PhaseOutRate = 0.0765m,
                    MaxCredit = 538.0m,
                    EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>{
{MaritalStatus.Unmarried, 15820},
{MaritalStatus.Married, 21710},
}
                }
            );
            // Sixteen brackets in ascending order of amount. After the 0 entry at 0.35, each 2000
            // step from 15000 to 43000 lowers the rate by 0.01, ending at 0.20.
            mCdcc = new TaxRateSchedule(new Bracket[] {
                        new Bracket(0.0m, .35m),
new Bracket(15000.0m, .34m),
new Bracket(17000.0m, .33m),
new Bracket(19000.0m, .32m),
new Bracket(21000.0m, .31m),
new Bracket(23000.0m, .30m),
new Bracket(25000.0m, .29m),
new Bracket(27000.0m, .28m),
new Bracket(29000.0m, .27m),
new Bracket(31000.0m, .26m),
new Bracket(33000.0m, .25m),
new Bracket(35000.0m, .24m),
new Bracket(37000.0m, .23m),
new Bracket(39000.0m, .22m),
new Bracket(41000.0m, .21m),
new Bracket(43000.0m, .20m),
});
            
            // Eight brackets in ascending order. The first pairs 0 with a zero rate and the last
            // uses 0.37.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0m, 0.0m),
new Bracket(317.0m, .1m),
new Bracket(1140.0m, .12m),
new Bracket(3660.0m, .22m),
new Bracket(7444.0m, .24m),
new Bracket(13925.0m, .32m),
new Bracket(17596.0m, .35m),
new Bracket(43517.0m, .37m),
});
            
            // Same eight rates as the Unmarried table, at higher amounts at every step.
            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0m, 0.0m),
new Bracket(992.0m, .1m),
new Bracket(2638.0m, .12m),
new Bracket(7679.0m, .22m),
new Bracket(15246.0m, .24m),
new Bracket(28208.0m, .32m),
new Bracket(35550.0m, .35m),
new Bracket(52829.0m, .37m),
});
            // Each status gets a full FilingStatusData, assigned by indexer so a repeat assignment
            // overwrites rather than throws. MarriedFilingSeparate matches Single in its schedule
            // except the top threshold (311025 against 518400). Its capital-loss cap (1500),
            // AmtLine30 figures (98950, 1979) and Medicare thresholds (125000) are half the Single
            // or joint ones. MarriedFilingJoint doubles the Single brackets through 414700 (2 ×
            // 207350), but its top threshold is 622050 rather than a double.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData
            {
                AmtPhaseoutStart = 518400.0m,
FicaWkshtLine10 = 9000.0m,
AmtCeiling = 810000m,
AmtExemption = 72900m,
ItemDedThresh = 9374876400.0m,
CtcPhaseout = 200000m,
FicaWkshtLine8 = 25000.0m,
StandardDeduction = 12400m,
CapitalLossCap = 3000m,
ExemptionCap = 400250.0m,
ExemptionPhaseout = 277750.0m,
AmtLine30Cap = 197900.0m,
AmtLine30Reduction = 3958.0m,
IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0m, 0.1m),
new Bracket(9875.0m, .12m),
new Bracket(40125.0m, .22m),
new Bracket(85525.0m, .24m),
new Bracket(163300.0m, .32m),
new Bracket(207350.0m, .35m),
new Bracket(518400.0m, .37m),
}),
AdditionalMedicareBracket = new Bracket(200000m, 0.009m),
UnearnedIncomeMedicareContributionBracket = new Bracket(200000m, .038m)

            };FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
            {
                AmtPhaseoutStart = 1036800.0m,
FicaWkshtLine10 = 12000.0m,
AmtCeiling = 1490400m,
AmtExemption = 113400m,
ItemDedThresh = 9374876400.0m,
CtcPhaseout = 400000m,
FicaWkshtLine8 = 32000.0m,
StandardDeduction = 24800m,
CapitalLossCap = 3000m,
ExemptionCap = 455750.0m,
ExemptionPhaseout = 333250.0m,
AmtLine30Cap = 197900.0m,
AmtLine30Reduction = 3958.0m,
IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0m, 0.1m),
new Bracket(19750.0m, .12m),
new Bracket(80250.0m, .22m),
new Bracket(171050.0m, .24m),
new Bracket(326600.0m, .32m),
new Bracket(414700.0m, .35m),
new Bracket(622050.0m, .37m),
}),
AdditionalMedicareBracket = new Bracket(250000m, 0.009m),
UnearnedIncomeMedicareContributionBracket = new Bracket(250000m, .038m)

            };FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
            {
                AmtPhaseoutStart = 518400.0m,
FicaWkshtLine10 = 9000.0m,
AmtCeiling = 745200m,
AmtExemption = 56700m,
ItemDedThresh = 9374876400.0m,
CtcPhaseout = 200000m,
FicaWkshtLine8 = 25000.0m,
StandardDeduction = 12400m,
CapitalLossCap = 1500m,
ExemptionCap = 227850.0m,
ExemptionPhaseout = 166600.0m,
AmtLine30Cap = 98950.0m,
AmtLine30Reduction = 1979.0m,
IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0m, 0.1m),
new Bracket(9875.0m, .12m),
new Bracket(40125.0m, .22m),
new Bracket(85525.0m, .24m),
new Bracket(163300.0m, .32m),
new Bracket(207350.0m, .35m),
new Bracket(311025.0m, .37m),
}),
AdditionalMedicareBracket = new Bracket(125000m, 0.009m),
UnearnedIncomeMedicareContributionBracket = new Bracket(125000m, .038m)

            };FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
            {
                AmtPhaseoutStart = 518400.0m,
FicaWkshtLine10 = 9000.0m,
AmtCeiling = 810000m,
AmtExemption = 72900m,
ItemDedThresh = 9374876400.0m,
CtcPhaseout = 200000m,
FicaWkshtLine8 = 25000.0m,
StandardDeduction = 18650m,
CapitalLossCap = 3000m,
ExemptionCap = 428000.0m,
ExemptionPhaseout = 305500.0m,
AmtLine30Cap = 197900.0m,
AmtLine30Reduction = 3958.0m,
IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.0m, 0.1m),
new Bracket(14100.0m, .12m),
new Bracket(53700.0m, .22m),
new Bracket(85500.0m, .24m),
new Bracket(163300.0m, .32m),
new Bracket(207350.0m, .35m),
new Bracket(518400.0m, .37m),
}),
AdditionalMedicareBracket = new Bracket(200000m, 0.009m),
UnearnedIncomeMedicareContributionBracket = new Bracket(200000m, .038m)

            };
            // Runs last, after all four filing-status entries are assigned, so the call receives
            // the completed dictionary.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }

        /// <summary>
        /// Lazy accessor. The first call runs the constructor; every later call returns that same
        /// object, including any values callers have since changed through the setters.
        /// </summary>
        public static TaxData GetInstance()
        {
            // The null test is the only guard, so construction happens on the first call that
            // finds the field unset.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }
            return mTaxDataInstance;
        }
    }
}

/*
 * Holds one tax year's rates, thresholds, credit formulas and bracket schedules in a single shared
 * object that implements ITaxData. The protected constructor fills every field with fixed literal
 * values. These include per-filing-status data, per-marital-status withholding tables and earned
 * income credit formulas, and the last step hands the filled filing-status dictionary to
 * SurvivingSpouseFigures.Add. Callers get the object through GetInstance, which builds it on the
 * first call and returns that same object on every later call. Each value sits behind a get/set
 * property over a protected field, so a change made through a setter, or to a dictionary or array
 * a getter returns, is seen by every later caller of GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace west.tax.us.y2022 {
    /// <summary>
    /// Subclasses may call the protected constructor, but GetInstance only ever constructs TaxData
    /// itself.
    /// </summary>
    public class TaxData : ITaxData {
        /// <summary>
        /// Stays null until the first GetInstance call; after that it holds the object GetInstance
        /// returns.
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
        /// Keyed by plain integers. The constructor fills keys 0 to 3 only, and MaxCredit rises
        /// with the key: 560, 3,733, 6,164, 6,935.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
        /// <summary>
        /// Field initializers run before the constructor body, which replaces both arrays with
        /// two-element arrays. So the empty base array and the single 2m rate are never seen
        /// through the properties once construction finishes.
        /// </summary>
        protected decimal[] mCccBase = new decimal[] { };
        protected decimal[] mCccRate = new decimal[] { 2m };
        /// <summary>
        /// The constructor adds only Unmarried and Married entries.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
        /// <summary>
        /// The constructor adds Single, MarriedFilingJoint, MarriedFilingSeparate and
        /// HeadOfHousehold before passing this dictionary to SurvivingSpouseFigures.Add.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();

        /// <summary>
        /// Every property is a direct pass-through to its protected field, with no checks, so a
        /// setter stores whatever value it is given.
        /// </summary>
        public decimal SelfEmpNetMult {
            get { return mSelfEmpNetMult; }
            set { mSelfEmpNetMult = value; }
        }
        public decimal SelfEmpHeaInsDed {
            get { return mSelfEmpHeaInsDed; }
            set { mSelfEmpHeaInsDed = value; }
        }
        public decimal MFSMax15RateCapitalGains {
            get { return mMFSMax15RateCapitalGains; }
            set { mMFSMax15RateCapitalGains = value; }
        }
        public decimal CtcRefundThreshhold {
            get { return mCtcRefundThreshhold; }
            set { mCtcRefundThreshhold = value; }
        }
        public decimal EicInvestCap {
            get { return mEicInvestCap; }
            set { mEicInvestCap = value; }
        }
        /// <summary>
        /// The getter returns the dictionary object itself rather than a copy. Adding or replacing
        /// an entry through it therefore changes the shared instance for every caller, and the same
        /// holds for the arrays and the other dictionaries.
        /// </summary>
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        }
        public decimal QbiThresholdMFS {
            get { return mQbiThresholdMFS; }
            set { mQbiThresholdMFS = value; }
        }
        public decimal[] CccBase {
            get { return mCccBase; }
            set { mCccBase = value; }
        }
        public decimal[] CccRate {
            get { return mCccRate; }
            set { mCccRate = value; }
        }
        public decimal MedicalDeductionCap {
            get { return mMedicalDeductionCap; }
            set { mMedicalDeductionCap = value; }
        }
        public decimal SelfEmpFloor {
            get { return mSelfEmpFloor; }
            set { mSelfEmpFloor = value; }
        }
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }
        public decimal MedicareSelfEmpRate {
            get { return mMedicareSelfEmpRate; }
            set { mMedicareSelfEmpRate = value; }
        }
        public decimal StuLoanIntDedMFJ {
            get { return mStuLoanIntDedMFJ; }
            set { mStuLoanIntDedMFJ = value; }
        }
        public decimal HOHMax15RateCapitalGains {
            get { return mHOHMax15RateCapitalGains; }
            set { mHOHMax15RateCapitalGains = value; }
        }
        public decimal ElderlyBlindStdExemptionUnmarried {
            get { return mElderlyBlindStdExemptionUnmarried; }
            set { mElderlyBlindStdExemptionUnmarried = value; }
        }
        public decimal SingleMax15RateCapitalGains {
            get { return mSingleMax15RateCapitalGains; }
            set { mSingleMax15RateCapitalGains = value; }
        }
        public decimal EducatorExpenseMaxMFJ {
            get { return mEducatorExpenseMaxMFJ; }
            set { mEducatorExpenseMaxMFJ = value; }
        }
        public decimal ElderlyBlindStdExemptionMarried {
            get { return mElderlyBlindStdExemptionMarried; }
            set { mElderlyBlindStdExemptionMarried = value; }
        }
        public decimal SingleMax0RateCapitalGains {
            get { return mSingleMax0RateCapitalGains; }
            set { mSingleMax0RateCapitalGains = value; }
        }
        public TaxRateSchedule Cdcc {
            get { return mCdcc; }
            set { mCdcc = value; }
        }
        public decimal SelfEmpRate {
            get { return mSelfEmpRate; }
            set { mSelfEmpRate = value; }
        }
        public decimal EducatorExpenseMax {
            get { return mEducatorExpenseMax; }
            set { mEducatorExpenseMax = value; }
        }
        public decimal FicaBasis {
            get { return mFicaBasis; }
            set { mFicaBasis = value; }
        }
        public decimal StuLoanIntDedSingle {
            get { return mStuLoanIntDedSingle; }
            set { mStuLoanIntDedSingle = value; }
        }
        public decimal MFJMax15RateCapitalGains {
            get { return mMFJMax15RateCapitalGains; }
            set { mMFJMax15RateCapitalGains = value; }
        }
        public decimal PersonalExemption {
            get { return mPersonalExemption; }
            set { mPersonalExemption = value; }
        }
        public decimal FicaRate {
            get { return mFicaRate; }
            set { mFicaRate = value; }
        }
        public decimal MFJMax0RateCapitalGains {
            get { return mMFJMax0RateCapitalGains; }
            set { mMFJMax0RateCapitalGains = value; }
        }
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }
        public decimal CtcCredit {
            get { return mCtcCredit; }
            set { mCtcCredit = value; }
        }
        public decimal Urecap1250GainsRate {
            get { return mUrecap1250GainsRate; }
            set { mUrecap1250GainsRate = value; }
        }
        public decimal RefundableCTC {
            get { return mRefundableCTC; }
            set { mRefundableCTC = value; }
        }
        public decimal CtcRefundRate {
            get { return mCtcRefundRate; }
            set { mCtcRefundRate = value; }
        }
        public Dictionary<MaritalStatus, CreditFormula> AeicFormulas {
            get { return mAeicFormulas; }
            set { mAeicFormulas = value; }
        }
        public decimal WithholdingAllowance {
            get { return mWithholdingAllowance; }
            set { mWithholdingAllowance = value; }
        }
        public decimal HOHMax0RateCapitalGains {
            get { return mHOHMax0RateCapitalGains; }
            set { mHOHMax0RateCapitalGains = value; }
        }
        public decimal MedicareWageRate {
            get { return mMedicareWageRate; }
            set { mMedicareWageRate = value; }
        }
        public decimal MFSMax0RateCapitalGains {
            get { return mMFSMax0RateCapitalGains; }
            set { mMFSMax0RateCapitalGains = value; }
        }

        /// <summary>
        /// Protected so outside code goes through GetInstance. Every value set here is a literal,
        /// so the constructed object depends on no input and is the same on every run.
        /// </summary>
        protected TaxData() {
            this.mFicaBasis = 147000.0m;
            this.mFicaRate = 0.062m;
            // SelfEmpRate 0.124 is twice FicaRate (2 × 0.062), and MedicareSelfEmpRate 0.029 is
            // twice MedicareWageRate (2 × 0.0145). Keep each pair in step when editing either
            // rate.
            this.mSelfEmpRate = 0.124m;
            this.mSelfEmpFloor = 400.0m;
            // 0.9235 equals one minus the sum of FicaRate and MedicareWageRate: 1 − (0.062 +
            // 0.0145) = 0.9235.
            this.mSelfEmpNetMult = 0.9235m;
            this.mSelfEmpHeaInsDed = 1.0m;
            this.mMedicalDeductionCap = 0.075m;
            this.mMedicareWageRate = 0.0145m;
            this.mMedicareSelfEmpRate = 0.029m;
            this.mPersonalExemption = 4050.0m;
            this.mCtcCredit = 2000.0m;
            this.mCtcRefundThreshhold = 2500.0m;
            this.mCtcRefundRate = 0.15m;
            this.mElderlyBlindStdExemptionUnmarried = 1750.0m;
            this.mElderlyBlindStdExemptionMarried = 1400.0m;
            this.mUrecap1250GainsRate = 0.25m;
            this.mEicInvestCap = 10300.0m;
            // The entries are written from key 3 down to 0, which does not matter for a
            // Dictionary. In every entry the Married cap exceeds the Unmarried cap by the same
            // 6,130, e.g. 59,187 − 53,057 = 6,130 here and 22,610 − 16,480 = 6,130 for key 0.
            this.mEicFormulas[3] = new EarnedIncomeCreditFormula {
                PhaseInRate = 0.45m,
                PhaseOutRate = 0.2106m,
                MaxCredit = 6935.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
                    {MaritalStatus.Unmarried, 53057.0m},
                    {MaritalStatus.Married, 59187.0m}
                }
            };
            // Keys 2 and 3 share PhaseOutRate 0.2106 and differ only in PhaseInRate, MaxCredit and
            // the caps.
            this.mEicFormulas[2] = new EarnedIncomeCreditFormula {
                PhaseInRate = 0.40m,
                PhaseOutRate = 0.2106m,
                MaxCredit = 6164.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
                    {MaritalStatus.Unmarried, 49399.0m},
                    {MaritalStatus.Married, 55529.0m}
                }
            };
            this.mEicFormulas[1] = new EarnedIncomeCreditFormula {
                PhaseInRate = 0.34m,
                PhaseOutRate = 0.1598m,
                MaxCredit = 3733.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
                    {MaritalStatus.Unmarried, 43492.0m},
                    {MaritalStatus.Married, 49622.0m}
                }
            };
            // Key 0 uses the same rate for phase-in and phase-out. That rate, 0.0765, also equals
            // FicaRate plus MedicareWageRate (0.062 + 0.0145).
            this.mEicFormulas[0] = new EarnedIncomeCreditFormula {
                PhaseInRate = 0.0765m,
                PhaseOutRate = 0.0765m,
                MaxCredit = 560m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
                    {MaritalStatus.Unmarried, 16480.0m},
                    {MaritalStatus.Married, 22610.0m}
                }
            };
            // After these two assignments both arrays hold two elements. The second base, 6,000,
            // is twice the first, 3,000, and both rates equal 0.35, the rate of the first Cdcc
            // bracket.
            this.mCccBase = new decimal[] {
                3000.0m, 6000.0m
            };
            this.mCccRate = new decimal[] {
                0.35m, 0.35m
            };
            this.mStuLoanIntDedSingle = 70000.0m;
            this.mStuLoanIntDedMFJ = 145000.0m;
            // The joint limit of 600 is twice the single limit of 300.
            this.mEducatorExpenseMax = 300.0m;
            this.mEducatorExpenseMaxMFJ = 600.0m;
            this.mRefundableCTC = 1500.0m;
            // 170,050 equals the threshold of the 0.32 bracket in the Single,
            // MarriedFilingSeparate and HeadOfHousehold schedules below.
            this.mQbiThresholdMFS = 170050.0m;
            // The joint 0% limit, 83,350, is twice the Single and MarriedFilingSeparate limit of
            // 41,675. The MarriedFilingSeparate 15% limit, 258,600, is half the joint 517,200.
            this.mMFJMax0RateCapitalGains = 83350.0m;
            this.mMFJMax15RateCapitalGains = 517200.0m;
            this.mHOHMax0RateCapitalGains = 55800.0m;
            this.mHOHMax15RateCapitalGains = 488500.0m;
            this.mSingleMax0RateCapitalGains = 41675.0m;
            this.mSingleMax15RateCapitalGains = 459750.0m;
            this.mMFSMax0RateCapitalGains = 41675.0m;
            this.mMFSMax15RateCapitalGains = 258600.0m;
            this.mWithholdingAllowance = 4300.0m;
            // The brackets are in ascending threshold order. The rate starts at 0.35 from 0 and
            // drops to 0.34 at 15,000, then falls by 0.01 at each further 2,000 step, reaching
            // 0.20 at 43,000 (15,000 + 14 × 2,000). Adding or removing a step shifts every later
            // rate, so keep the spacing and the rates together.
            this.mCdcc = new TaxRateSchedule(new Bracket[] {
                new Bracket(0m, 0.35m),
                new Bracket(15000m, 0.34m),
                new Bracket(17000m, 0.33m),
                new Bracket(19000m, 0.32m),
                new Bracket(21000m, 0.31m),
                new Bracket(23000m, 0.3m),
                new Bracket(25000m, 0.29m),
                new Bracket(27000m, 0.28m),
                new Bracket(29000m, 0.27m),
                new Bracket(31000m, 0.26m),
                new Bracket(33000m, 0.25m),
                new Bracket(35000m, 0.24m),
                new Bracket(37000m, 0.23m),
                new Bracket(39000m, 0.22m),
                new Bracket(41000m, 0.21m),
                new Bracket(43000m, 0.2m)
            });
            // Each withholding schedule has eight ascending brackets, and the first carries a 0.0
            // rate: the band below 363 here, and below 1,083 in the Married table.
            this.mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0m, 0.0m),
                new Bracket(363.0m, 0.1m),
                new Bracket(1219.0m, 0.12m),
                new Bracket(3844.0m, 0.22m),
                new Bracket(7785.0m, 0.24m),
                new Bracket(14533.0m, 0.32m),
                new Bracket(18358.0m, 0.35m),
                new Bracket(45354.0m, 0.37m)
            });
            this.mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[] {
                new Bracket(0m, 0.0m),
                new Bracket(1083.0m, 0.10m),
                new Bracket(2796.0m, 0.12m),
                new Bracket(8046.0m, 0.22m),
                new Bracket(15929.0m, 0.24m),
                new Bracket(29425.0m, 0.32m),
                new Bracket(37075.0m, 0.35m),
                new Bracket(55071.0m, 0.37m)
            });
            // Several figures keep fixed relations across statuses. AmtCeiling equals
            // AmtPhaseoutStart plus four times AmtExemption (539,900 + 4 × 75,900 = 843,500).
            // AmtLine30Reduction is 2% of AmtLine30Cap (0.02 × 206,100 = 4,122). ExemptionCap
            // minus ExemptionPhaseout is 122,500 (411,900 − 289,400), and that gap is 61,250 for
            // MarriedFilingSeparate. Both Medicare brackets share one threshold within each
            // status.
            this.mFilingStatusData[FilingStatus.Single] = new FilingStatusData {
                AmtPhaseoutStart = 539900m,
                FicaWkshtLine10 = 9000m,
                AmtCeiling = 843500m,
                AmtExemption = 75900m,
                ItemDedThresh = 9770267800.0m,
                CtcPhaseout = 200000m,
                FicaWkshtLine8 = 25000m,
                StandardDeduction = 12950m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 411900.0m,
                ExemptionPhaseout = 289400.0m,
                AmtLine30Cap = 206100.0m,
                AmtLine30Reduction = 4122.0m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0m, 0.10m),
                    new Bracket(10275.0m, 0.12m),
                    new Bracket(41775.0m, 0.22m),
                    new Bracket(89075.0m, 0.24m),
                    new Bracket(170050.0m, 0.32m),
                    new Bracket(215950.0m, 0.35m),
                    new Bracket(539900.0m, 0.37m),
                }),
                 AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
                 UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
            };
            // Many joint figures are twice the Single ones. StandardDeduction is 25,900 = 2 ×
            // 12,950, AmtPhaseoutStart is 1,079,800 = 2 × 539,900, and the bracket thresholds up
            // to 431,900 double Single's (20,550 = 2 × 10,275). The ceiling rule also holds:
            // 1,079,800 + 4 × 118,100 = 1,552,200.
            this.mFilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData {
                AmtPhaseoutStart = 1079800m,
                FicaWkshtLine10 = 12000m,
                AmtCeiling = 1552200m,
                AmtExemption = 118100m,
                ItemDedThresh = 9770267800.0m,
                CtcPhaseout = 400000m,
                FicaWkshtLine8 = 32000m,
                StandardDeduction = 25900m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 469750.0m,
                ExemptionPhaseout = 347250.0m,
                AmtLine30Cap = 206100.0m,
                AmtLine30Reduction = 4122.0m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0m, 0.10m),
                    new Bracket(20550.0m, 0.12m),
                    new Bracket(83550.0m, 0.22m),
                    new Bracket(178150.0m, 0.24m),
                    new Bracket(340100.0m, 0.32m),
                    new Bracket(431900.0m, 0.35m),
                    new Bracket(647850.0m, 0.37m),
                }),
                 AdditionalMedicareBracket = new Bracket(250000.0m, 0.009m),
                 UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, 0.038m)
            };
            // CapitalLossCap (1,500) and AmtLine30Cap (103,050) are half of the amounts for the
            // other statuses. AmtLine30Reduction of 2,061 is half of 4,122.
            this.mFilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData {
                AmtPhaseoutStart = 539900m,
                FicaWkshtLine10 = 9000m,
                AmtCeiling = 776100m,
                AmtExemption = 59050m,
                ItemDedThresh = 9770267800.0m,
                CtcPhaseout = 200000m,
                FicaWkshtLine8 = 25000m,
                StandardDeduction = 12950m,
                CapitalLossCap = 1500.0m,
                ExemptionCap = 234800.0m,
                ExemptionPhaseout = 173550.0m,
                AmtLine30Cap = 103050.0m,
                AmtLine30Reduction = 2061.0m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0m, 0.10m),
                    new Bracket(10275.0m, 0.12m),
                    new Bracket(41775.0m, 0.22m),
                    new Bracket(89075.0m, 0.24m),
                    new Bracket(170050.0m, 0.32m),
                    new Bracket(215950.0m, 0.35m),
                    new Bracket(323925.0m, 0.37m),
                }),
                 AdditionalMedicareBracket = new Bracket(125000.0m, 0.009m),
                 UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, 0.038m)
            };
            // HeadOfHousehold shares Single's AMT, FICA worksheet, CTC and Medicare figures but
            // has its own StandardDeduction (19,400), exemption limits and first three nonzero
            // thresholds. From 170,050 upward its brackets match Single's. The
            // MarriedFilingSeparate entry above sets its top threshold at 323,925, half of the
            // joint 647,850, and its AmtExemption at 59,050, half of 118,100.
            this.mFilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData {
                AmtPhaseoutStart = 539900m,
                FicaWkshtLine10 = 9000m,
                AmtCeiling = 843500m,
                AmtExemption = 75900m,
                ItemDedThresh = 9770267800.0m,
                CtcPhaseout = 200000m,
                FicaWkshtLine8 = 25000m,
                StandardDeduction = 19400m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 440850.0m,
                ExemptionPhaseout = 318350.0m,
                AmtLine30Cap = 206100.0m,
                AmtLine30Reduction = 4122.0m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0m, 0.10m),
                    new Bracket(14650.0m, 0.12m),
                    new Bracket(55900.0m, 0.22m),
                    new Bracket(89050.0m, 0.24m),
                    new Bracket(170050.0m, 0.32m),
                    new Bracket(215950.0m, 0.35m),
                    new Bracket(539900.0m, 0.37m),
                }),
                 AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m),
                 UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m)
            };
            // This call comes last, after all four filing-status entries are in place, so
            // SurvivingSpouseFigures.Add receives the complete dictionary; moving it earlier would
            // pass a partial one.
            SurvivingSpouseFigures.Add(this.mFilingStatusData);
        }

        /// <summary>
        /// Builds the object on the first call and returns the same object on every later call, so
        /// values changed through any setter persist for all later callers.
        /// </summary>
        public static TaxData GetInstance() {
            // Once the field is set it is not reset here, so the constructor's literals are
            // applied only once and later changes are never undone by this method.
            if (mTaxDataInstance == null) {
                mTaxDataInstance = new TaxData();
            }
            return mTaxDataInstance;
        }
    }
}

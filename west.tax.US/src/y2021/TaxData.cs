/*
 * Holds the fixed rates, thresholds and lookup tables used by the y2021 US tax computation in one
 * shared object, which callers reach through GetInstance. Field initializers set the scalar
 * values, the Cdcc schedule and the two Ccc arrays. The constructor then fills three tables: the
 * earned-income formulas keyed by count, the two withholding schedules and the per-filing-status
 * figures. Last, it passes the filing-status dictionary to SurvivingSpouseFigures.Add. Each value
 * is exposed through a public get/set property without checks. Callers share one instance, so a
 * set, or an edit to a returned dictionary, array or schedule, is seen by every later caller.
 */
using System.Collections.Generic;

namespace west.tax.us.y2021
{
    /// <summary>
    /// The constructor is protected, so code outside this class and its subclasses can get an
    /// instance only from GetInstance. A subclass can still build its own separate instance through
    /// the base constructor.
    /// </summary>
    public class TaxData : ITaxData
    {
        // singleton pattern
        protected static TaxData mTaxDataInstance;

        // base exemption
        protected decimal mFicaBasis = 142800; //line 7.
        /// <summary>
        /// This rate and the Medicare wage rate are each half of a self-employment rate: 0.062 × 2
        /// = 0.124 gives mSelfEmpRate, and 0.0145 × 2 = 0.029 gives mMedicareSelfEmpRate.
        /// </summary>
        protected decimal mFicaRate = .062m;
        protected decimal mSelfEmpRate = .124m;
        protected decimal mSelfEmpFloor = 400;
        /// <summary>
        /// This is 1 minus half the two self-employment rates combined: (0.124 + 0.029) / 2 =
        /// 0.0765, and 1 − 0.0765 = 0.9235. Nothing here recomputes it, so changing either rate
        /// leaves this value as it was.
        /// </summary>
        protected decimal mSelfEmpNetMult = .9235m;
        protected decimal mSelfEmpHeaInsDed = 1.0m;
        protected decimal mMedicalDeductionCap = .075m; //Line 2 AGI %, not capped at AGI
        protected decimal mMedicareWageRate = .0145m;
        protected decimal mMedicareSelfEmpRate = .029m;
        protected decimal mPersonalExemption = 4050;

        //standard credit amounts and cutoffs
        protected decimal mCtcCredit = 2000;
        protected decimal mCtcRefundThreshhold = 2500; //earnedincome cap
        protected decimal mCtcRefundRate = .15m;       //earned income percent
        /// <summary>
        /// The unmarried and married amounts, 1700 and 1350, are stored as two independent values;
        /// nothing in this class derives one from the other.
        /// </summary>
        protected decimal mElderlyBlindStdExemptionUnmarried = 1700;
        protected decimal mElderlyBlindStdExemptionMarried = 1350;
        protected decimal mEicInvestCap = 10000;
        /// <summary>
        /// This starts empty, and the constructor adds keys 0 through 3 only, one per row of the
        /// table below. Reading any other key with the indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
        /* EIC data:
        Kids   Credit   Phase-In  Phase-Out   Cap Single  Cap MFJ
        3      6728     0.45	   0.2106	  51464       57414
        2      5980     0.4		0.2106	  47915       53865
        1      3618     0.34	    0.1598	  42158       48108
        0      1502     0.153	0.153	  21430       27380
        */
        //Child and Dependant Credit
        protected decimal[] mCccBase = new decimal[] { 8000, 16000 };
        /// <summary>
        /// Like mCccBase, this holds two entries, and both rates here are 0.5. Keep the two arrays
        /// the same length when editing, so that a position valid in one is valid in the other.
        /// </summary>
        protected decimal[] mCccRate = new decimal[] { .5m, .5m };

        //Child Care Credit Costs Percent
        protected TaxRateSchedule mCdcc =
            new TaxRateSchedule(new Bracket[]
            {
                //1. total       //2. CCC Cost %
                new Bracket(0, 0.50m),
                new Bracket(125000, 0.49m),
                new Bracket(127000, 0.48m),
                new Bracket(129000, 0.47m),
                new Bracket(131000, 0.46m),
                new Bracket(133000, 0.45m),
                new Bracket(135000, 0.44m),
                new Bracket(137000, 0.43m),
                new Bracket(139000, 0.42m),
                new Bracket(141000, 0.41m),
                new Bracket(143000, 0.40m),
                new Bracket(145000, 0.39m),
                new Bracket(147000, 0.38m),
                new Bracket(149000, 0.37m),
                new Bracket(151000, 0.36m),
                new Bracket(153000, 0.35m),
                new Bracket(155000, 0.34m),
                new Bracket(157000, 0.33m),
                new Bracket(159000, 0.32m),
                new Bracket(161000, 0.31m),
                new Bracket(163000, 0.30m),
                new Bracket(165000, 0.29m),
                new Bracket(167000, 0.28m),
                new Bracket(169000, 0.27m),
                new Bracket(171000, 0.26m),
                new Bracket(173000, 0.25m),
                new Bracket(175000, 0.24m),
                new Bracket(177000, 0.23m),
                new Bracket(179000, 0.22m),
                new Bracket(181000, 0.21m),
                new Bracket(183000, 0.20m),
                new Bracket(400000, 0.19m),
                new Bracket(402000, 0.18m),
                new Bracket(404000, 0.17m),
                new Bracket(406000, 0.16m),
                new Bracket(408000, 0.15m),
                new Bracket(410000, 0.14m),
                new Bracket(412000, 0.13m),
                new Bracket(414000, 0.12m),
                new Bracket(416000, 0.11m),
                new Bracket(418000, 0.10m),
                new Bracket(420000, 0.09m),
                new Bracket(422000, 0.08m),
                new Bracket(424000, 0.07m),
                new Bracket(426000, 0.06m),
                new Bracket(428000, 0.05m),
                new Bracket(430000, 0.04m),
                new Bracket(432000, 0.03m),
                new Bracket(434000, 0.02m),
                new Bracket(436000, 0.01m),
                new Bracket(438000, 0.00m)
            });

        //Education Write-offs
        protected decimal mStuLoanIntDedSingle = 70000;
        /// <summary>
        /// This is twice the single figure: 70000 × 2 = 140000.
        /// </summary>
        protected decimal mStuLoanIntDedMFJ = 140000;
        protected decimal mEducatorExpenseMax = 250;
        /// <summary>
        /// This is twice mEducatorExpenseMax: 250 × 2 = 500.
        /// </summary>
        protected decimal mEducatorExpenseMaxMFJ = 500;

        //CTC Addtional Child Tax Credit
        protected decimal mCTCAddLimitMFJ = 150000;
        /// <summary>
        /// This is half the joint limit (150000 / 2 = 75000) and equals the general mCTCAddLimit.
        /// </summary>
        protected decimal mCTCAddLimitMFS = 75000;
        /// <summary>
        /// This is three quarters of the joint limit: 150000 × 0.75 = 112500.
        /// </summary>
        protected decimal mCTCAddLimitHH = 112500;
        protected decimal mCTCAddLimit = 75000;
        protected decimal mCTCAddUnderSix = 1600;
        protected decimal mCTCAdd = 1000;
        /// <summary>
        /// This is held apart from mCTCAddLimitReduction; a reduction of 50 against a tier of 1000
        /// is a ratio of 0.05.
        /// </summary>
        protected decimal mCTCAddLimitTier = 1000;
        protected decimal mCTCAddLimitReduction = 50;
        protected decimal mRefundableCTC = 1400;

        //QBI Deduction
        protected decimal mQbiThresholdMFS = 164925;

        //Qualified dividends and capital gains cutouts
        protected decimal mMFJMax0RateCapitalGains = 80800;
        /// <summary>
        /// The joint 0% ceiling is twice the single and separate ones (40400 × 2 = 80800). The
        /// separate 15% ceiling is half the joint one (501600 / 2 = 250800). Both head-of-household
        /// ceilings fall between the single and joint figures.
        /// </summary>
        protected decimal mMFJMax15RateCapitalGains = 501600;
        protected decimal mHOHMax0RateCapitalGains = 54100;
        protected decimal mHOHMax15RateCapitalGains = 473750;
        protected decimal mSingleMax0RateCapitalGains = 40400;
        protected decimal mSingleMax15RateCapitalGains = 445850;
        protected decimal mMFSMax0RateCapitalGains = 40400;
        protected decimal mMFSMax15RateCapitalGains = 250800;
        protected decimal mUrecap1250GainsRate = .25m;

        protected decimal mWithholdingAllowance = 4300m;//Line 49 Allowance--NOT BETTER LOCATED

        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas =
           new Dictionary<MaritalStatus, CreditFormula>();

        //Filing Status Data
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData =
            new Dictionary<FilingStatus, FilingStatusData>();
        /// <summary>
        /// The constructor fills this with exactly two schedules, for Unmarried and for Married.
        /// Any other key read through the indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();

        /// <summary>
        /// The entries are assigned with the indexer rather than Add, so a repeated key overwrites
        /// the earlier entry instead of throwing. Inside this constructor, FilingStatusData[...]
        /// names the property while new FilingStatusData() names the type; C# resolves the shared
        /// name by context. HeadOfHousehold copies Single's AmtPhaseoutStart, AmtCeiling and
        /// AmtExemption, but has its own standard deduction and income brackets.
        /// </summary>
        protected TaxData()
        {
            //Worksheet 2 - line 1045
            EicFormulas[3] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = .45m,
                PhaseOutRate = .2106m,
                MaxCredit = 6728,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
                    { MaritalStatus.Unmarried, 51464 },
                    { MaritalStatus.Married, 57414 }
                }
            };

            // In every row the Married cap exceeds the Unmarried cap by the same 5950: 57414 −
            // 51464, 53865 − 47915, 48108 − 42158 and 27380 − 21430. An edit to one cap that
            // breaks this spacing should be checked against the other rows.
            EicFormulas[2] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = .40m,
                PhaseOutRate = .2106m,
                MaxCredit = 5980,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
                    { MaritalStatus.Unmarried, 47915 },
                    { MaritalStatus.Married, 53865 }
                }
            };

            // Rows 3 and 2 share the phase-out rate 0.2106. This row drops the phase-out rate to
            // 0.1598 and the phase-in rate to 0.34.
            EicFormulas[1] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = .34m,
                PhaseOutRate = .1598m,
                MaxCredit = 3618m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
                    { MaritalStatus.Unmarried, 42158 },
                    { MaritalStatus.Married, 48108 }
                }
            };

            // This is the only row whose phase-in and phase-out rates are equal (0.153), and its
            // caps and MaxCredit are the lowest of the four rows.
            EicFormulas[0] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = .153m,
                PhaseOutRate = .153m,
                MaxCredit = 1502m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal> {
                    { MaritalStatus.Unmarried, 21430 },
                    { MaritalStatus.Married, 27380 }
                }
            };

            //withholding 4.c.1.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0, 0),
                new Bracket(3290, .100m),
                new Bracket(11580, .120m),
                new Bracket(37060, .220m),
                new Bracket(75270, .240m),
                new Bracket(140730, .320m),
                new Bracket(177810, .350m),
                new Bracket(439630, .37m)
            });

            //withholding 4.c.1.
            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0,0),
                new Bracket(10170, .10m),
                new Bracket(26750, .12m),
                new Bracket(77710, .22m),
                new Bracket(154130, .24m),
                new Bracket(285040, .32m),
                new Bracket(359210, .35m),
                new Bracket(533750, .37m)
            });

            //line tax rate schedule Line 36, Capital Gain and Dividend Tax Rate Schedule (use tax table on pg 22)
            FilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtPhaseoutStart = 523600,
                FicaWkshtLine10 = 9000,
                AmtCeiling = 818000,
                AmtExemption = 73600,
                ItemDedThresh = 9478558850m,
                CtcPhaseout = 200000,
                FicaWkshtLine8 = 25000,
                StandardDeduction = 12550,
                CapitalLossCap = 3000,
                ExemptionCap = 403300,
                ExemptionPhaseout = 280800,
                AmtLine30Cap = 199900,
                AmtLine30Reduction = 3998,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                          new Bracket(0,0.10m),
                          new Bracket(9950,0.12m),
                          new Bracket(40525,0.22m),
                          new Bracket(86375,0.24m),
                          new Bracket(164925,0.32m),
                          new Bracket(209425,0.35m),
                          new Bracket(523600,0.37m)
                        }),
                AdditionalMedicareBracket = new Bracket(200000, 0.009m),
                UnearnedIncomeMedicareContributionBracket = new Bracket(200000, 0.038m)
            };

            //line tax rate schedule Line 36, Capital Gain and Dividend Tax Rate Schedule (use tax table on pg 22)
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {
                AmtPhaseoutStart = 1047200,
                FicaWkshtLine10 = 12000,
                AmtCeiling = 1505600,
                AmtExemption = 114600,
                ItemDedThresh = 9478558850m,
                CtcPhaseout = 400000,
                FicaWkshtLine8 = 32000,
                StandardDeduction = 25100,
                CapitalLossCap = 3000,
                ExemptionCap = 459400,
                ExemptionPhaseout = 336900,
                AmtLine30Cap = 199900,
                AmtLine30Reduction = 3998,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                          new Bracket(0,0.10m),
                          new Bracket(19900,0.12m),
                          new Bracket(81050,0.22m),
                          new Bracket(172750,0.24m),
                          new Bracket(329850,0.32m),
                          new Bracket(418850,0.35m),
                          new Bracket(628300,0.37m)
                        }),
                AdditionalMedicareBracket = new Bracket(250000, 0.009m),
                UnearnedIncomeMedicareContributionBracket = new Bracket(250000, 0.038m)
            };

            //line tax rate schedule Line 36, Capital Gain and Dividend Tax Rate Schedule (use tax table on pg 22)
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtPhaseoutStart = 523600,
                FicaWkshtLine10 = 9000,
                AmtCeiling = 752800,
                AmtExemption = 57300,
                ItemDedThresh = 9478558850m,
                CtcPhaseout = 200000,
                FicaWkshtLine8 = 25000,
                StandardDeduction = 12550,
                CapitalLossCap = 1500,
                ExemptionCap = 229650,
                ExemptionPhaseout = 168400,
                AmtLine30Cap = 99950,
                AmtLine30Reduction = 1999,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                          new Bracket(0,0.10m),
                          new Bracket(9950,0.12m),
                          new Bracket(40525,0.22m),
                          new Bracket(86375,0.24m),
                          new Bracket(164925,0.32m),
                          new Bracket(209425,0.35m),
                          new Bracket(314150,0.37m)
                        }),
                AdditionalMedicareBracket = new Bracket(125000, 0.009m),
                UnearnedIncomeMedicareContributionBracket = new Bracket(125000, 0.038m)
            };

            //line tax rate schedule Line 36, Capital Gain and Dividend Tax Rate Schedule (use tax table on pg 22)
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {
                AmtPhaseoutStart = 523600,
                FicaWkshtLine10 = 9000,
                AmtCeiling = 818000,
                AmtExemption = 73600,
                ItemDedThresh = 9478558850m,
                CtcPhaseout = 200000,
                FicaWkshtLine8 = 25000,
                StandardDeduction = 18800,
                CapitalLossCap = 3000,
                ExemptionCap = 431350,
                ExemptionPhaseout = 308850,
                AmtLine30Cap = 199900,
                AmtLine30Reduction = 3998,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                          new Bracket(0,0.10m),
                          new Bracket(14200,0.12m),
                          new Bracket(54200,0.22m),
                          new Bracket(86350,0.24m),
                          new Bracket(164900,0.32m),
                          new Bracket(209400,0.35m),
                          new Bracket(523600,0.37m)
                        }),
                AdditionalMedicareBracket = new Bracket(200000, 0.009m),
                UnearnedIncomeMedicareContributionBracket = new Bracket(200000, 0.038m)
            };


            // This call runs last, so the dictionary it receives already holds all four filing
            // statuses built above.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }//protected TaxData()


        /// <summary>
        /// The first call builds the instance, which runs the constructor and fills every table.
        /// Each later call returns that same object without rebuilding it, so no call resets values
        /// that were changed through the setters.
        /// </summary>
        public static TaxData GetInstance()
        {
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }
            return mTaxDataInstance;
        }
        /// <summary>
        /// Like every property below, this is a plain get/set over its backing field with no range
        /// check. The setter accepts any decimal, including zero and negatives.
        /// </summary>
        public decimal SelfEmpNetMult
        {
            set
            {
                mSelfEmpNetMult = value;
            }
            get
            {
                return mSelfEmpNetMult;
            }
        }

        public decimal SelfEmpHeaInsDed
        {
            set
            {
                mSelfEmpHeaInsDed = value;
            }
            get
            {
                return mSelfEmpHeaInsDed;
            }
        }



        public decimal MFSMax15RateCapitalGains
        {
            set
            {
                mMFSMax15RateCapitalGains = value;
            }
            get
            {
                return mMFSMax15RateCapitalGains;
            }
        }

        public decimal CTCAddLimitTier
        {
            set
            {
                mCTCAddLimitTier = value;
            }
            get
            {
                return mCTCAddLimitTier;
            }
        }

        public decimal CtcRefundThreshhold
        {
            set
            {
                mCtcRefundThreshhold = value;
            }
            get
            {
                return mCtcRefundThreshhold;
            }
        }

        public decimal EicInvestCap
        {
            set
            {
                mEicInvestCap = value;
            }
            get
            {
                return mEicInvestCap;
            }
        }

        /// <summary>
        /// Setting this replaces the whole dictionary and drops the four formulas the constructor
        /// built, unless the new dictionary supplies its own. The getter returns the live
        /// dictionary, so adding or changing an entry through it alters the shared data directly.
        /// </summary>
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
        {
            set
            {
                mEicFormulas = value;
            }
            get
            {
                return mEicFormulas;
            }
        }

        public decimal CTCAddLimit
        {
            set
            {
                mCTCAddLimit = value;
            }
            get
            {
                return mCTCAddLimit;
            }
        }
        /// <summary>
        /// The value 164925 is also where the Single and MarriedFilingSeparate income schedules
        /// start their 0.32 bracket.
        /// </summary>
        public decimal QbiThresholdMFS
        {
            set
            {
                mQbiThresholdMFS = value;
            }
            get
            {
                return mQbiThresholdMFS;
            }
        }

        /// <summary>
        /// The getter returns the array itself, so writing an element through it changes the shared
        /// values. Assigning the property instead swaps in a whole new array.
        /// </summary>
        public decimal[] CccBase
        {
            set
            {
                mCccBase = value;
            }
            get
            {
                return mCccBase;
            }
        }

        public decimal[] CccRate
        {
            set
            {
                mCccRate = value;
            }
            get
            {
                return mCccRate;
            }
        }

        public decimal MedicalDeductionCap
        {
            set
            {
                mMedicalDeductionCap = value;
            }
            get
            {
                return mMedicalDeductionCap;
            }
        }

        public decimal SelfEmpFloor
        {
            set
            {
                mSelfEmpFloor = value;
            }
            get
            {
                return mSelfEmpFloor;
            }
        }

        /// <summary>
        /// Both schedules built in the constructor start with a 0 rate at 0 and then climb through
        /// the same seven rates, from 0.10 to 0.37. The Married thresholds are higher at every
        /// step: 10170 against 3290 for 0.10, and 533750 against 439630 for 0.37.
        /// </summary>
        public Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables
        {
            set
            {
                mWithholdingTables = value;
            }
            get
            {
                return mWithholdingTables;
            }
        }

        public decimal MedicareSelfEmpRate
        {
            set
            {
                mMedicareSelfEmpRate = value;
            }
            get
            {
                return mMedicareSelfEmpRate;
            }
        }

        public decimal StuLoanIntDedMFJ
        {
            set
            {
                mStuLoanIntDedMFJ = value;
            }
            get
            {
                return mStuLoanIntDedMFJ;
            }
        }

        public decimal CTCAddLimitReduction
        {
            set
            {
                mCTCAddLimitReduction = value;
            }
            get
            {
                return mCTCAddLimitReduction;
            }
        }

        public decimal HOHMax15RateCapitalGains
        {
            set
            {
                mHOHMax15RateCapitalGains = value;
            }
            get
            {
                return mHOHMax15RateCapitalGains;
            }
        }


        public decimal ElderlyBlindStdExemptionUnmarried
        {
            set
            {
                mElderlyBlindStdExemptionUnmarried = value;
            }
            get
            {
                return mElderlyBlindStdExemptionUnmarried;
            }
        }

        public decimal SingleMax15RateCapitalGains
        {
            set
            {
                mSingleMax15RateCapitalGains = value;
            }
            get
            {
                return mSingleMax15RateCapitalGains;
            }
        }

        /// <summary>
        /// In the initial schedule the rate is 0.50 from 0 and drops to 0.49 at 125000. It then
        /// falls by 0.01 per 2000 to 0.20 at 183000 and holds there until 400000. From there it
        /// falls by 0.01 per 2000, from 0.19 to 0.00 at 438000. Assigning this property replaces
        /// the whole schedule.
        /// </summary>
        public TaxRateSchedule Cdcc
        {
            set
            {
                mCdcc = value;
            }
            get
            {
                return mCdcc;
            }
        }

        public decimal EducatorExpenseMaxMFJ
        {
            set
            {
                mEducatorExpenseMaxMFJ = value;
            }
            get
            {
                return mEducatorExpenseMaxMFJ;
            }
        }

        public decimal ElderlyBlindStdExemptionMarried
        {
            set
            {
                mElderlyBlindStdExemptionMarried = value;
            }
            get
            {
                return mElderlyBlindStdExemptionMarried;
            }
        }

        public decimal SingleMax0RateCapitalGains
        {
            set
            {
                mSingleMax0RateCapitalGains = value;
            }
            get
            {
                return mSingleMax0RateCapitalGains;
            }
        }

        public decimal CTCAddLimitHH
        {
            set
            {
                mCTCAddLimitHH = value;
            }
            get
            {
                return mCTCAddLimitHH;
            }
        }

        public decimal CTCAddLimitMFS
        {
            set
            {
                mCTCAddLimitMFS = value;
            }
            get
            {
                return mCTCAddLimitMFS;
            }
        }

        public decimal SelfEmpRate
        {
            set
            {
                mSelfEmpRate = value;
            }
            get
            {
                return mSelfEmpRate;
            }
        }

        public decimal EducatorExpenseMax
        {
            set
            {
                mEducatorExpenseMax = value;
            }
            get
            {
                return mEducatorExpenseMax;
            }
        }

        public decimal CTCAddLimitMFJ
        {
            set
            {
                mCTCAddLimitMFJ = value;
            }
            get
            {
                return mCTCAddLimitMFJ;
            }
        }

        /// <summary>
        /// This is one shared amount, not split by filing status the way the thresholds in
        /// FilingStatusData are.
        /// </summary>
        public decimal FicaBasis
        {
            set
            {
                mFicaBasis = value;
            }
            get
            {
                return mFicaBasis;
            }
        }

        public decimal StuLoanIntDedSingle
        {
            set
            {
                mStuLoanIntDedSingle = value;
            }
            get
            {
                return mStuLoanIntDedSingle;
            }
        }

        public decimal MFJMax15RateCapitalGains
        {
            set
            {
                mMFJMax15RateCapitalGains = value;
            }
            get
            {
                return mMFJMax15RateCapitalGains;
            }
        }

        public decimal CTCAdd
        {
            set
            {
                mCTCAdd = value;
            }
            get
            {
                return mCTCAdd;
            }
        }

        public decimal PersonalExemption
        {
            set
            {
                mPersonalExemption = value;
            }
            get
            {
                return mPersonalExemption;
            }
        }

        public decimal CTCAddUnderSix
        {
            set
            {
                mCTCAddUnderSix = value;
            }
            get
            {
                return mCTCAddUnderSix;
            }
        }

        public decimal FicaRate
        {
            set
            {
                mFicaRate = value;
            }
            get
            {
                return mFicaRate;
            }
        }
        public decimal MFJMax0RateCapitalGains
        {
            set
            {
                mMFJMax0RateCapitalGains = value;
            }
            get
            {
                return mMFJMax0RateCapitalGains;
            }
        }

        /// <summary>
        /// Of the four entries, MarriedFilingJoint doubles Single for AmtPhaseoutStart (523600 × 2
        /// = 1047200), CtcPhaseout, StandardDeduction and each bracket start up to 418850. Its 0.37
        /// start, however, is 628300, not double. MarriedFilingSeparate halves the joint 0.37 start
        /// (314150), the CapitalLossCap (1500) and the AmtLine30 pair (99950, 1999). In every
        /// entry, AmtLine30Reduction is 2% of AmtLine30Cap: 199900 × 0.02 = 3998.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            set
            {
                mFilingStatusData = value;
            }
            get
            {
                return mFilingStatusData;
            }
        }

        public decimal CtcCredit
        {
            set
            {
                mCtcCredit = value;
            }
            get
            {
                return mCtcCredit;
            }
        }

        public decimal Urecap1250GainsRate
        {
            set
            {
                mUrecap1250GainsRate = value;
            }
            get
            {
                return mUrecap1250GainsRate;
            }
        }

        public decimal RefundableCTC
        {
            set
            {
                mRefundableCTC = value;
            }
            get
            {
                return mRefundableCTC;
            }
        }

        public decimal CtcRefundRate
        {
            set
            {
                mCtcRefundRate = value;
            }
            get
            {
                return mCtcRefundRate;
            }
        }

        public Dictionary<MaritalStatus, CreditFormula> AeicFormulas
        {
            set
            {
                mAeicFormulas = value;
            }
            get
            {
                return mAeicFormulas;
            }
        }

        public decimal WithholdingAllowance
        {
            set
            {
                mWithholdingAllowance = value;
            }
            get
            {
                return mWithholdingAllowance;
            }
        }

        public decimal HOHMax0RateCapitalGains
        {
            set
            {
                mHOHMax0RateCapitalGains = value;
            }
            get
            {
                return mHOHMax0RateCapitalGains;
            }
        }

        public decimal MedicareWageRate
        {
            set
            {
                mMedicareWageRate = value;
            }
            get
            {
                return mMedicareWageRate;
            }
        }
        /// <summary>
        /// The separate 0% ceiling equals the single one (40400), while the separate 15% ceiling
        /// (250800) is well below the single one (445850).
        /// </summary>
        public decimal MFSMax0RateCapitalGains
        {
            set
            {
                mMFSMax0RateCapitalGains = value;
            }
            get
            {
                return mMFSMax0RateCapitalGains;
            }
        }

    }//public class TaxData : ITaxData
}//namespace west.tax.us.y2021

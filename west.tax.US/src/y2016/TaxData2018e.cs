/*
 * Holds one fixed set of tax parameters as a single shared object implementing ITaxData: rates,
 * caps and thresholds, bracket schedules, and lookup tables keyed by child count, marital status
 * and filing status. Field initializers first supply empty collections and placeholder arrays,
 * then the protected constructor fills or replaces them, partly through the public properties.
 * Callers get the object from GetInstance, which builds it on the first call and returns that same
 * instance afterwards. Every getter hands back the stored field itself, so changes made through a
 * setter or to a returned dictionary or array are seen by all later callers.
 */
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2016
{
    /// <summary>
    /// Plain data holder: every public member is a get/set pair over a protected field, and all
    /// computation with these values happens outside this class.
    /// </summary>
    public class TaxData2018e: ITaxData
    {
        /// <summary>
        /// Shared cache for GetInstance; it stays null until the first call and then keeps the one
        /// instance every caller receives.
        /// </summary>
        protected static TaxData2018e mTaxDataInstance;

        /// <summary>
        /// Set to 0.9235 in the constructor; for example 10,000 times this value is 9,235.
        /// </summary>
        protected decimal mSelfEmpNetMult;
        public decimal SelfEmpNetMult
        {
            get { return mSelfEmpNetMult; }
            set { mSelfEmpNetMult = value; }
        }

        /// <summary>
        /// Set to 3,000 alongside CtcRefundRate of 0.15; the class stores both values but combines
        /// neither.
        /// </summary>
        protected decimal mCtcRefundThreshhold;
        public decimal CtcRefundThreshhold
        {
            get { return mCtcRefundThreshhold; }
            set { mCtcRefundThreshhold = value; }
        }

        /// <summary>
        /// Keyed by an int from 0 to 3, which the constructor fills through the EicFormulas
        /// property; the field initializer must run first so that those indexer writes have a
        /// dictionary to land in.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas
            = new Dictionary<int, EarnedIncomeCreditFormula>();

        protected decimal mEicInvestCap;
        public decimal EicInvestCap
        {
            get { return mEicInvestCap; }
            set { mEicInvestCap = value; }
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so adding or replacing an entry here
        /// changes the shared instance.
        /// </summary>
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
        {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
        }

        /// <summary>
        /// The initial single value of 2 is a placeholder that the constructor replaces, so an
        /// instance from GetInstance holds two entries of 0.35.
        /// </summary>
        protected decimal[] mCccRate = { (decimal)2 };
        public decimal[] CccRate
        {
            get { return mCccRate; }
            set { mCccRate = value; }
        }

        /// <summary>
        /// Starts as an empty array and is replaced in the constructor by two entries, giving it
        /// the same length as mCccRate.
        /// </summary>
        protected decimal[] mCccBase = new decimal[0];
        protected decimal mMedicalDeductionCap;
        /// <summary>
        /// Keyed by MaritalStatus, with one bracket schedule for each of the two statuses the
        /// constructor adds.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables
            = new Dictionary<MaritalStatus, TaxRateSchedule>();

        protected decimal mSelfEmpFloor;
        protected decimal mMedicareSelfEmpRate;
        protected decimal mElderlyBlindStdExemptionUnmarried;
        protected decimal mElderlyBlindStdExemptionMarried;
        protected TaxRateSchedule mCdcc;
        protected decimal mSelfEmpRate;
        protected decimal mFicaBasis;
        public decimal[] CccBase
        {
            get { return mCccBase; }
            set { mCccBase = value; }
        }

        protected decimal mPersonalExemption;
        protected decimal mFicaRate;
        /// <summary>
        /// Only four filing statuses get entries; reading another key through the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData
            = new Dictionary<FilingStatus, FilingStatusData>();

        protected decimal mCtcCredit;
        protected decimal mUrecap1250GainsRate;
        protected decimal mCtcRefundRate;
        /// <summary>
        /// The constructor adds no entries, so it stays empty unless a caller fills it or assigns a
        /// new dictionary through AeicFormulas.
        /// </summary>
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas
            = new Dictionary<MaritalStatus, CreditFormula>();

        protected decimal mSelfEmpHeaInsDed;
        protected decimal mMedicareWageRate;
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

        public decimal FicaBasis
        {
            get { return mFicaBasis; }
            set { mFicaBasis = value; }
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
        /// Protected so that outside code goes through GetInstance, while a derived class can still
        /// build on these values. Dictionary.Add throws on a duplicate key, so each collection must
        /// be fresh when this runs, which the field initializers guarantee for a new object.
        /// </summary>
        protected TaxData2018e()
        {
            // Several values come in pairs where one is double the other: mSelfEmpRate 0.124 is
            // twice mFicaRate 0.062, and mMedicareSelfEmpRate 0.029 is twice mMedicareWageRate
            // 0.0145. At the 129,950 basis, 0.062 gives 8,056.90 and 0.124 gives 16,113.80.
            mFicaBasis = (decimal)129950.00;
            mFicaRate = (decimal)0.062;
            mSelfEmpRate = (decimal)0.124;
            mSelfEmpFloor = (decimal)400.00;
            mSelfEmpNetMult = (decimal)0.9235;
            mSelfEmpHeaInsDed = 1;
            mMedicalDeductionCap = (decimal)0.100;
            mMedicareWageRate = (decimal)0.0145;
            mMedicareSelfEmpRate = (decimal)0.029;
            mPersonalExemption = (decimal)4100.00;
            mCtcCredit = (decimal)1000.00;
            mCtcRefundThreshhold = (decimal)3000.00;
            mCtcRefundRate = (decimal)0.15;
            mElderlyBlindStdExemptionUnmarried = (decimal)1550.00;
            mElderlyBlindStdExemptionMarried = (decimal)1250.00;
            mUrecap1250GainsRate = (decimal)0.25;
            mEicInvestCap = (decimal)3525;

            // Replaces the empty initializer array; base and rate arrays must keep equal lengths
            // if they are read index by index.
            mCccBase = new decimal[] {
                (decimal)3000.00,
                (decimal)6000.00
            };

            mCccRate = new[] { (decimal)0.35, (decimal)0.35 };

            // Each entry is keyed by a count from 0 to 3. The married cap is always 5,713 above
            // the unmarried cap: 55,116 minus 49,403, 51,710 minus 45,997, 46,202 minus 40,489 and
            // 21,053 minus 15,340. MaxCredit divided by PhaseInRate is 6,457 / 0.45 ≈ 14,349 here.
            EicFormulas[3] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = (decimal).45,
                PhaseOutRate = (decimal)0.2106,
                MaxCredit = (decimal)6457,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
                {
                    { MaritalStatus.Unmarried, (decimal)49403.00 },
                    { MaritalStatus.Married, (decimal)55116.00 }
                }
            };

            // 5,740 / 0.40 = 14,350, almost the same amount as the 3 entry, while the phase-out
            // rate stays at 0.2106.
            EicFormulas[2] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = (decimal).40,
                PhaseOutRate = (decimal)0.2106,
                MaxCredit = (decimal)5740,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
                {
                    { MaritalStatus.Unmarried, (decimal)45997.00 },
                    { MaritalStatus.Married, (decimal)51710.00 }
                }
            };

            // 3,475 / 0.34 ≈ 10,221, a lower amount than the 2 and 3 entries, and the phase-out
            // rate drops to 0.1598.
            EicFormulas[1] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = (decimal).34,
                PhaseOutRate = (decimal)0.1598,
                MaxCredit = (decimal)3475,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
                {
                    { MaritalStatus.Unmarried, (decimal)40489.00 },
                    { MaritalStatus.Married, (decimal)46202.00 }
                }
            };

            // The only entry whose phase-in and phase-out rates are equal (0.0765); 521 / 0.0765 ≈
            // 6,810.
            EicFormulas[0] = new EarnedIncomeCreditFormula
            {
                PhaseInRate = (decimal).0765,
                PhaseOutRate = (decimal).0765,
                MaxCredit = (decimal)521,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>()
                {
                    { MaritalStatus.Unmarried, (decimal)15340.00 },
                    { MaritalStatus.Married, (decimal)21053.00 }
                }
            };


            // Sixteen brackets in ascending order: 0.35 from zero, then 0.34 at 15,000, with the
            // rate falling by 0.01 at each 2,000 step, so 43,000 is reached after 14 steps and
            // carries 0.20.
            mCdcc = new TaxRateSchedule(new[] {
                    new Bracket((decimal)0.00,(decimal)0.350),
                    new Bracket((decimal)15000.00,(decimal)0.340),
                    new Bracket((decimal)17000.00,(decimal)0.330),
                    new Bracket((decimal)19000.00,(decimal)0.320),
                    new Bracket((decimal)21000.00,(decimal)0.310),
                    new Bracket((decimal)23000.00,(decimal)0.300),
                    new Bracket((decimal)25000.00,(decimal)0.290),
                    new Bracket((decimal)27000.00,(decimal)0.280),
                    new Bracket((decimal)29000.00,(decimal)0.270),
                    new Bracket((decimal)31000.00,(decimal)0.260),
                    new Bracket((decimal)33000.00,(decimal)0.250),
                    new Bracket((decimal)35000.00,(decimal)0.240),
                    new Bracket((decimal)37000.00,(decimal)0.230),
                    new Bracket((decimal)39000.00,(decimal)0.220),
                    new Bracket((decimal)41000.00,(decimal)0.210),
                    new Bracket((decimal)43000.00,(decimal)0.200)
                }
            );


            // Brackets are listed by ascending amount, and the first has a rate of zero; the last
            // two amounts are only 144 apart (35,685 and 35,829).
            mWithholdingTables.Add(MaritalStatus.Unmarried, new TaxRateSchedule(new[] {
                    new Bracket((decimal)0.00,(decimal)0.00),
                    new Bracket((decimal)196.00,(decimal)0.10),
                    new Bracket((decimal)990.00,(decimal)0.15),
                    new Bracket((decimal)3428.00,(decimal)0.25),
                    new Bracket((decimal)8023.00,(decimal)0.28),
                    new Bracket((decimal)16519.00,(decimal)0.33),
                    new Bracket((decimal)35685.00,(decimal)0.35),
                    new Bracket((decimal)35829.00,(decimal)0.396),
                }));

            // Same rates in the same order as the unmarried table, with higher amounts at each
            // step.
            mWithholdingTables.Add(MaritalStatus.Married, new TaxRateSchedule(new[] {
                    new Bracket((decimal)0.00,(decimal)0.00),
                    new Bracket((decimal)737.00,(decimal)0.10),
                    new Bracket((decimal)2325.00,(decimal)0.15),
                    new Bracket((decimal)7201.00,(decimal)0.25),
                    new Bracket((decimal)13776.00,(decimal)0.28),
                    new Bracket((decimal)20611.00,(decimal)0.33),
                    new Bracket((decimal)36226.00,(decimal)0.35),
                    new Bracket((decimal)40825.00,(decimal)0.396),
                }));


            // In all four filing statuses, ExemptionCap minus ExemptionPhaseout is a fixed gap:
            // 389,750 − 267,250 = 122,500 here, the same for joint and head of household, and
            // 61,250 for separate. ItemDedThresh equals ExemptionPhaseout in each case.
            FilingStatusData.Add(FilingStatus.Single, new FilingStatusData
            {
                AmtPhaseoutStart = (decimal)123355.00,
                FicaWkshtLine10 = (decimal)9000.00,
                AmtCeiling = (decimal)345315.00,
                AmtExemption = (decimal)55490.00,
                ItemDedThresh = (decimal)267250.00,
                CtcPhaseout = (decimal)75000.00,
                FicaWkshtLine8 = (decimal)25000.00,
                StandardDeduction = (decimal)6485.00,
                CapitalLossCap = (decimal)3000.00,
                ExemptionCap = (decimal)389750.00,
                ExemptionPhaseout = (decimal)267250.00,
                AmtLine30Cap = (decimal)191900.00,
                AmtLine30Reduction = (decimal)3838.00,
                IncomeTaxSchedule = new TaxRateSchedule(new[] {
                    new Bracket((decimal)0.00,(decimal)0.100),
                    new Bracket((decimal)9525.00,(decimal)0.150),
                    new Bracket((decimal)38775.00,(decimal)0.250),
                    new Bracket((decimal)93900.00,(decimal)0.280),
                    new Bracket((decimal)195850.00,(decimal)0.330),
                    new Bracket((decimal)425850.00,(decimal)0.350),
                    new Bracket((decimal)427600.00,(decimal)0.396)
                }),
                AdditionalMedicareBracket = new Bracket((decimal)200000, (decimal).009),
                UnearnedIncomeMedicareContributionBracket = new Bracket((decimal)200000, (decimal)0.038)
            });


            // The joint schedule uses the same 425,850 amount for its 0.35 bracket as the single
            // schedule, and the AMT line-30 values are the same as for single.
            FilingStatusData.Add(FilingStatus.MarriedFilingJoint, new FilingStatusData
            {
                AmtPhaseoutStart = (decimal)164435.00,
                FicaWkshtLine10 = (decimal)12000.00,
                AmtCeiling = (decimal)509855.00,
                AmtExemption = (decimal)86355.00,
                ItemDedThresh = (decimal)320700.00,
                CtcPhaseout = (decimal)110000.00,
                FicaWkshtLine8 = (decimal)32000.00,
                StandardDeduction = (decimal)12975.00,
                CapitalLossCap = (decimal)3000.00,
                ExemptionCap = (decimal)443200.00,
                ExemptionPhaseout = (decimal)320700.00,
                AmtLine30Cap = (decimal)191900.00,
                AmtLine30Reduction = (decimal)3838.00,
                IncomeTaxSchedule = new TaxRateSchedule(new[] {
                    new Bracket((decimal)0.00,(decimal)0.100),
                    new Bracket((decimal)19050.00, (decimal)0.150),
                    new Bracket((decimal)77550.00, (decimal)0.250),
                    new Bracket((decimal)156450.00, (decimal)0.280),
                    new Bracket((decimal)238475.00, (decimal)0.330),
                    new Bracket((decimal)425850.00, (decimal)0.350),
                    new Bracket((decimal)481050.00, (decimal)0.396)
                }),
                AdditionalMedicareBracket = new Bracket((decimal)250000, (decimal).009),
                UnearnedIncomeMedicareContributionBracket = new Bracket((decimal)250000, 38m/1000m)
            });

            // Several values are exactly half the joint ones: AmtLine30Cap 95,950,
            // AmtLine30Reduction 1,919, CapitalLossCap 1,500, ExemptionCap 221,600,
            // ExemptionPhaseout 160,350 and both bracket amounts at 125,000. The first two
            // income-tax amounts, 9,525 and 38,775, match the single schedule.
            FilingStatusData.Add(FilingStatus.MarriedFilingSeparate, new FilingStatusData
            {
                AmtPhaseoutStart = (decimal)82215.00,
                FicaWkshtLine10 = (decimal)9000.00,
                AmtCeiling = (decimal)254915.00,
                AmtExemption = (decimal)43175.00,
                ItemDedThresh = (decimal)160350.00,
                CtcPhaseout = (decimal)55000.00,
                FicaWkshtLine8 = (decimal)25000.00,
                StandardDeduction = (decimal)6485.00,
                CapitalLossCap = (decimal)1500.00,
                ExemptionCap = (decimal)221600.00,
                ExemptionPhaseout = (decimal)160350.00,
                AmtLine30Cap = (decimal)95950.00,
                AmtLine30Reduction = (decimal)1919.00,
                IncomeTaxSchedule = new TaxRateSchedule(new[] {
                    new Bracket((decimal)0.00,(decimal)0.100),
                    new Bracket((decimal)9525.00, (decimal)0.150),
                    new Bracket((decimal)38775.00, (decimal)0.250),
                    new Bracket((decimal)78225.00, (decimal)0.280),
                    new Bracket((decimal)119225.00, (decimal)0.330),
                    new Bracket((decimal)212925.00, (decimal)0.350),
                    new Bracket((decimal)240525.00, (decimal)0.396)
                }),
                AdditionalMedicareBracket = new Bracket((decimal)125000, (decimal).009),
                UnearnedIncomeMedicareContributionBracket = new Bracket((decimal)125000, (decimal)0.038)
            });

            // Shares the AMT, Ctc, Fica worksheet and capital-loss values with single, but has its
            // own StandardDeduction of 9,555, its own thresholds and its own income-tax brackets.
            FilingStatusData.Add(FilingStatus.HeadOfHousehold, new FilingStatusData
            {
                AmtPhaseoutStart = (decimal)123355.00,
                FicaWkshtLine10 = (decimal)9000.00,
                AmtCeiling = (decimal)345315.00,
                AmtExemption = (decimal)55490.00,
                ItemDedThresh = (decimal)293950.00,
                CtcPhaseout = (decimal)75000.00,
                FicaWkshtLine8 = (decimal)25000.00,
                StandardDeduction = (decimal)9555.00,
                CapitalLossCap = (decimal)3000.00,
                ExemptionCap = (decimal)416450.00,
                ExemptionPhaseout = (decimal)293950.00,
                AmtLine30Cap = (decimal)191900.00,
                AmtLine30Reduction = (decimal)3838.00,
                IncomeTaxSchedule = new TaxRateSchedule(new[] {
                    new Bracket((decimal)0.00,(decimal)0.100),
                    new Bracket((decimal)13625.00, (decimal)0.150),
                    new Bracket((decimal)51900.00, (decimal)0.250),
                    new Bracket((decimal)134075.00, (decimal)0.280),
                    new Bracket((decimal)217175.00, (decimal)0.330),
                    new Bracket((decimal)425850.00, (decimal)0.350),
                    new Bracket((decimal)454325.00, (decimal)0.396)
                }),
                AdditionalMedicareBracket = new Bracket((decimal)200000, (decimal).009),
                UnearnedIncomeMedicareContributionBracket = new Bracket((decimal)200000, (decimal)0.038)
            });
        }

        #region ITaxData Members

        /// <summary>
        /// Lazy creation: the first call runs the constructor and stores the result in
        /// mTaxDataInstance. Every later call skips construction and returns that stored object, so
        /// changes made through setters persist across callers.
        /// </summary>
        public static TaxData2018e GetInstance()
        {
            // A null check alone decides whether to construct; once the field is set, nothing in
            // this class clears it again.
            if (mTaxDataInstance == null) {
                mTaxDataInstance = new TaxData2018e();
            }

            return mTaxDataInstance;
        }

        #endregion

    }




}

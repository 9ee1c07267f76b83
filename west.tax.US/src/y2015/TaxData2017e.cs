/*
 * Holds the federal figures used for 2017 estimated calculations in one shared object that
 * GetInstance creates on first use and then keeps returning. The protected constructor fills every
 * field: flat rates and caps, earned income credit formulas keyed by an integer, a child and
 * dependent care schedule, withholding tables by marital status, and a FilingStatusData record for
 * each of four filing statuses. It then hands that dictionary to SurvivingSpouseFigures.Add. Each
 * property is a plain get/set over its field, so a value set through any caller changes what every
 * later caller of GetInstance reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using west.support;
using west.tax;
namespace west.tax.us.y2015
{
    /// <summary>
    /// An implementation of the <see cref="ITaxData"/> interface for the United States 2017 tax year.
    /// </summary>
    /// <remarks>
    /// All tax data specific to the United States tax code for 2017 is defined in this class.
    /// </remarks>
    public class TaxData2017e : ITaxData
    {
        /// <summary>
        /// Shared instance; null until the first GetInstance call, which assigns it once.
        /// </summary>
        protected static TaxData2017e mTaxDataInstance;

        protected decimal mSelfEmpNetMult;
        protected decimal mCtcRefundThreshhold;
        protected decimal mEicInvestCap;
        /// <summary>
        /// The constructor fills keys 0 through 3 only; a lookup with any other key through the
        /// Dictionary indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<int, EarnedIncomeCreditFormula> mEicFormulas = new Dictionary<int, EarnedIncomeCreditFormula>();
        /// <summary>
        /// The constructor replaces this one-element initializer with two entries of 0.35, matching
        /// the two entries it gives mCccBase.
        /// </summary>
        protected decimal[] mCccRate = new decimal[] { 2m };
        protected decimal mMedicalDeductionCap;
        protected decimal mSelfEmpFloor;
        /// <summary>
        /// The constructor adds only Unmarried and Married entries.
        /// </summary>
        protected Dictionary<MaritalStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<MaritalStatus, TaxRateSchedule>();
        protected decimal mMedicareSelfEmpRate;
        protected decimal mElderlyBlindStdExemptionUnmarried;
        protected decimal mElderlyBlindStdExemptionMarried;
        /// <summary>
        /// Starts empty; the constructor sets it to 3000 and 6000.
        /// </summary>
        protected decimal[] mCccBase = { };
        protected TaxRateSchedule mCdcc;
        protected decimal mSelfEmpRate;
        protected decimal mFicaBasis;
        protected decimal mPersonalExemption;
        protected decimal mFicaRate;
        /// <summary>
        /// The constructor adds Single, MarriedFilingJoint, MarriedFilingSeparate and
        /// HeadOfHousehold; any other FilingStatus key is absent here.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        protected decimal mCtcCredit;
        protected decimal mUrecap1250GainsRate;
        protected decimal mCtcRefundRate;
        protected Dictionary<MaritalStatus, CreditFormula> mAeicFormulas = new Dictionary<MaritalStatus, CreditFormula>();
        protected decimal mSelfEmpHeaInsDed;
        protected decimal mMedicareWageRate;

        /// <summary>
        /// Each setter replaces the field on the shared instance, so a change is seen by every
        /// holder of the object returned by GetInstance.
        /// </summary>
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
        /// The setter swaps in a whole new dictionary; the constructor's four formulas are gone
        /// unless the new dictionary repeats them.
        /// </summary>
        public Dictionary<int, EarnedIncomeCreditFormula> EicFormulas
        {
            get { return mEicFormulas; }
            set { mEicFormulas = value; }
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
        /// Empty static constructor; it sets no static state, and mTaxDataInstance stays null until
        /// GetInstance runs.
        /// </summary>
        static TaxData2017e()
        {
        }

        /// <summary>
        /// Protected, so code outside the class and its subclasses obtains the figures through
        /// GetInstance rather than building its own copy.
        /// </summary>
        protected TaxData2017e()
        {
            mFicaBasis = 127200m;
            mFicaRate = 0.062m;
            // Derived from the line above, so it must follow it: 2 × 0.062 = 0.124.
            mSelfEmpRate = 2 * mFicaRate;
            mSelfEmpFloor = 400m;
            mSelfEmpNetMult = .9235m;
            mSelfEmpHeaInsDed = 1.0m;
            mMedicalDeductionCap = .1m;
            // The (decimal) cast has no effect on a literal that already carries the m suffix.
            mMedicareWageRate = (decimal)0.0145m;
            // Reads mMedicareWageRate as just set, so the order matters: 2 × 0.0145 = 0.029.
            mMedicareSelfEmpRate = 2 * mMedicareWageRate;
            mPersonalExemption = 4050m;
            mCtcCredit = 1000m;
            mCtcRefundThreshhold = 3000m;
            // Decimal division is exact here: 15 / 100 = 0.15, and likewise 25 / 100 = 0.25 below.
            mCtcRefundRate = 15m / 100m;
            mElderlyBlindStdExemptionUnmarried = 1550m;
            mElderlyBlindStdExemptionMarried = 1250m;
            mUrecap1250GainsRate = 25m / 100m;
            mEicInvestCap = 3450m;
            mCccBase = new decimal[] { 3000m, 6000m };
            mCccRate = new decimal[] { .35m, .35m };
            // Keyed by an integer from 0 to 3. In every entry the Married cap is 5590 above the
            // Unmarried one (53930 − 48340, 50597 − 45007, 45207 − 39617, 20600 − 15010). Keys 3
            // and 2 share PhaseOutRate 21.06 / 100 = 0.2106.
            mEicFormulas[3] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.45m,
                PhaseOutRate = 21.06m / 100m,
                MaxCredit = 6318.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { { MaritalStatus.Unmarried, 48340.0m }, { MaritalStatus.Married, 53930.00m } }
            };
            // MaxCredit divided by PhaseInRate is 5616 / 0.40 = 14040, the same as key 3's 6318 /
            // 0.45. Changing only one of those two figures moves that ratio.
            mEicFormulas[2] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.40m,
                PhaseOutRate = 21.06m / 100m,
                MaxCredit = 5616m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { { MaritalStatus.Unmarried, 45007.00m }, { MaritalStatus.Married, 50597.00m } }
            };
            mEicFormulas[1] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = 0.34m,
                PhaseOutRate = 15.98m / 100m,
                MaxCredit = 3400.0m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { { MaritalStatus.Unmarried, 39617.00m }, { MaritalStatus.Married, 45207.00m } }
            };
            // Key 0 uses the single rate 0.0765 for both phase-in and phase-out.
            mEicFormulas[0] = new EarnedIncomeCreditFormula()
            {
                PhaseInRate = .0765m,
                PhaseOutRate = .0765m,
                MaxCredit = 510.00m,
                EarnedIncomeCap = new Dictionary<MaritalStatus, decimal>() { { MaritalStatus.Unmarried, 15010.00m }, { MaritalStatus.Married, 20600.00m } }
            };

            // Sixteen ascending amounts starting from 0. The rate starts at 0.35, drops to 0.34 at
            // 15000, then falls by 0.01 for each further 2000 until it reaches 0.20 at 43000. How
            // the amounts and rates are applied is left to TaxRateSchedule.
            mCdcc = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(0m, .35m),
                new Bracket(15000.00m, .34m),
                new Bracket(17000.00m, .33m),
                new Bracket(19000.00m, .32m),
                new Bracket(21000.00m, .31m),
                new Bracket(23000.00m, .30m),
                new Bracket(25000.00m, .29m),
                new Bracket(27000.00m, .28m),
                new Bracket(29000.00m, .27m),
                new Bracket(31000.00m, .26m),
                new Bracket(33000.00m, .25m),
                new Bracket(35000.00m, .24m),
                new Bracket(37000.00m, .23m),
                new Bracket(39000.00m, .22m),
                new Bracket(41000.00m, .21m),
                new Bracket(43000.00m, .20m)
            });

            // Withholding figures for Unmarried. The first bracket's rate is 0, and the amounts
            // ascend, as in every other schedule built here.
            mWithholdingTables[MaritalStatus.Unmarried] = new TaxRateSchedule(new Bracket[]
            {
                    new Bracket(0m, 0.0m),
                    new Bracket(192m,0.1m),
                    new Bracket(981m,0.15m),
                    new Bracket(3398m,.25m),
                    new Bracket(7954m,.28m),
                    new Bracket(16386m,.33m),
                    new Bracket(35395m,.35m),
                    new Bracket(35540m,.396m),
            });

            mWithholdingTables[MaritalStatus.Married] = new TaxRateSchedule(new Bracket[]
            {
                    new Bracket(0m, 0.0m),
                    new Bracket(729m, 0.1m),
                    new Bracket(2308m, 0.15m),
                    new Bracket(7142m, .25m),
                    new Bracket(13665m, .28m),
                    new Bracket(20440m, .33m),
                    new Bracket(35931m, .35m),
                    new Bracket(40497m, .396m),
            });

            // Written through the FilingStatusData property, which returns the same dictionary as
            // mFilingStatusData. In each of the four records ItemDedThresh equals
            // ExemptionPhaseout, and AmtLine30Reduction is 2% of AmtLine30Cap (187800 × 0.02 =
            // 3756). AmtCeiling equals AmtPhaseoutStart plus four times AmtExemption (120700 + 4 ×
            // 54300 = 337900).
            FilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtPhaseoutStart = 120700m,
                FicaWkshtLine10 = 9000.0m,
                AmtCeiling = 337900.0m,
                AmtExemption = 54300.0m,
                ItemDedThresh = 261500.0m,
                CtcPhaseout = 75000.0m,
                FicaWkshtLine8 = 25000.0m,
                StandardDeduction = 6350.0m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 384000.0m,
                ExemptionPhaseout = 261500.0m,
                AmtLine30Cap = 187800.0m,
                AmtLine30Reduction = 3756.0m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
                {
                    new Bracket(0.0m,.1m),
                    new Bracket(9325.0m,.15m),
                    new Bracket(37950.0m,.25m),
                    new Bracket(91900.0m,.28m),
                    new Bracket(191650.0m,.33m),
                    new Bracket(416700.0m,.35m),
                    new Bracket(418400.0m,.396m)
                })
            };

            // ExemptionCap − ExemptionPhaseout is 436300 − 313800 = 122500, the same gap as for
            // Single and HeadOfHousehold.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {
                AmtPhaseoutStart = 160900m,
                FicaWkshtLine10 = 12000.0m,
                AmtCeiling = 498900.0m,
                AmtExemption = 84500.0m,
                ItemDedThresh = 313800.0m,
                CtcPhaseout = 110000.0m,
                FicaWkshtLine8 = 32000.0m,
                StandardDeduction = 12700m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 436300.0m,
                ExemptionPhaseout = 313800.0m,
                AmtLine30Cap = 187800.0m,
                AmtLine30Reduction = 3756.0m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
                {
                    new Bracket(0.0m,.1m),
                    new Bracket(18650.0m,.15m),
                    new Bracket(75900.0m,.25m),
                    new Bracket(153100.0m,.28m),
                    new Bracket(233350.0m,.33m),
                    new Bracket(416700.0m,.35m),
                    new Bracket(470700.0m,.396m)
                })
            };

            // Several figures are half the joint ones: AmtPhaseoutStart 80450, AmtExemption 42250,
            // AmtLine30Cap 93900, AmtLine30Reduction 1878 and CapitalLossCap 1500. The exemption
            // gap is also halved: 218150 − 156900 = 61250.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtPhaseoutStart = 80450m,
                FicaWkshtLine10 = 9000.0m,
                AmtCeiling = 249450.0m,
                AmtExemption = 42250.0m,
                ItemDedThresh = 156900.0m,
                CtcPhaseout = 55000.0m,
                FicaWkshtLine8 = 25000.0m,
                StandardDeduction = 6350.0m,
                CapitalLossCap = 1500.0m,
                ExemptionCap = 218150.0m,
                ExemptionPhaseout = 156900.0m,
                AmtLine30Cap = 93900.0m,
                AmtLine30Reduction = 1878.0m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
                {
                    new Bracket(0.0m,.1m),
                    new Bracket(9325.0m,.15m),
                    new Bracket(37950.0m,.25m),
                    new Bracket(76550.0m,.28m),
                    new Bracket(116675.0m,.33m),
                    new Bracket(208350.0m,.35m),
                    new Bracket(235350.0m,.396m)
                })
            };

            // Shares the AMT, FICA worksheet, CtcPhaseout and CapitalLossCap figures with Single.
            // It differs in StandardDeduction, ItemDedThresh, the exemption pair and the rate
            // schedule.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {
                AmtPhaseoutStart = 120700m,
                FicaWkshtLine10 = 9000.0m,
                AmtCeiling = 337900.0m,
                AmtExemption = 54300.0m,
                ItemDedThresh = 287650.0m,
                CtcPhaseout = 75000.0m,
                FicaWkshtLine8 = 25000.0m,
                StandardDeduction = 9350.0m,
                CapitalLossCap = 3000.0m,
                ExemptionCap = 410150.0m,
                ExemptionPhaseout = 287650.0m,
                AmtLine30Cap = 187800.0m,
                AmtLine30Reduction = 3756.0m,
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
                {
                    new Bracket(0.0m,.1m),
                    new Bracket(13350.0m,.15m),
                    new Bracket(50800.0m,.25m),
                    new Bracket(131200.0m,.28m),
                    new Bracket(212500.0m,.33m),
                    new Bracket(416700.0m,.35m),
                    new Bracket(444550.0m,.396m)
                })
            };

            // These lines read records through the indexer, so they must run after all four
            // records above exist, or the lookup throws KeyNotFoundException. The threshold is
            // 200000 for Single and HeadOfHousehold, 250000 for joint and 125000 for separate.
            // Every status gets the same 0.009 and 0.038 rates.
            FilingStatusData[FilingStatus.Single].AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m);
            FilingStatusData[FilingStatus.Single].UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m);
            FilingStatusData[FilingStatus.MarriedFilingJoint].AdditionalMedicareBracket = new Bracket(250000.0m, 0.009m);
            FilingStatusData[FilingStatus.MarriedFilingJoint].UnearnedIncomeMedicareContributionBracket = new Bracket(250000.0m, 0.038m);
            FilingStatusData[FilingStatus.MarriedFilingSeparate].AdditionalMedicareBracket = new Bracket(125000.0m, 0.009m);
            FilingStatusData[FilingStatus.MarriedFilingSeparate].UnearnedIncomeMedicareContributionBracket = new Bracket(125000.0m, 0.038m);
            FilingStatusData[FilingStatus.HeadOfHousehold].UnearnedIncomeMedicareContributionBracket = new Bracket(200000.0m, 0.038m);
            FilingStatusData[FilingStatus.HeadOfHousehold].AdditionalMedicareBracket = new Bracket(200000.0m, 0.009m);

            // Runs last, so it receives the dictionary with all four records and their Medicare
            // brackets in place.
            SurvivingSpouseFigures.Add(FilingStatusData);
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static TaxData2017e GetInstance()
        {
            if (mTaxDataInstance == null)
                mTaxDataInstance = new TaxData2017e();

            return mTaxDataInstance;
        }
    }
}

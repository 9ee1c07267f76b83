/*
 * Holds one year's California tax parameters in a single shared object. GetInstance creates that
 * object on first use, and the protected constructor fills in every rate, amount, bracket table
 * and credit formula. Plain amounts sit in protected fields behind read-write properties.
 * Per-status and per-category data live in dictionaries keyed by FilingStatus, WitholdingCategory
 * or an integer. FilingStatusData groups the amounts that differ by filing status, including each
 * status's income tax schedule. Nothing is computed here: every value is a literal set once during
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using west.tax.us;

namespace west.tax.state.ca.y2021
{
	/// <summary>
	/// Provides the tax rates and other data for the provided tax year.
	/// </summary>
	public class TaxData : ITaxData
	{

        /// <summary>
        /// Shared instance returned by GetInstance; it stays null until the first call, and because
        /// it is protected static a derived class can read or replace it.
        /// </summary>
        protected static TaxData mTaxDataInstance;

        /// <summary>
        /// Returns the one shared TaxData, building it on the first call and returning that same
        /// object on every later call. Since every property has a public setter, a value changed by
        /// one caller is seen by all later callers of GetInstance.
        /// </summary>
        public static TaxData GetInstance()
        {
            // The null check is the only guard, so construction happens once per process unless a
            // derived class resets the field to null.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }
            return mTaxDataInstance;
        }

        /// <summary>
        /// Protected so outside code must go through GetInstance while derived classes can still
        /// construct. The body relies on the field initializers further down having already run,
        /// which C# does before any constructor body, so the dictionaries exist when Add is called
        /// on them.
        /// </summary>
        protected TaxData()
        {

            // Flat amounts and rates shared by every filing status; rates are stored as fractions,
            // so 0.012 means 1.2 percent and 0.07 means 7 percent.
            mEstDeductionPerAllow = 83;
            mExemptAllow = 11.37m;
            mJchhCredit = 513;
            mDependentExemption = 400;
            mCasdiCap = 128295.00m;
            mCasdiRate = 0.012m;
            mDependentDeduction = 1100;
            mAmtRate = 0.07m;
            mEitcInvestmentCap = 4053.00m;
            // Four entries whose first values rise from 0 to 100000; the last one carries a zero
            // rate.
            mCdccWorksheet = new TaxRateSchedule(new Bracket[]{
                 new Bracket(0.0m,.5m)
                ,new Bracket(40000.0m,.43m)
                ,new Bracket(70000.0m,.34m)
                ,new Bracket(100000.0m,0.0m)
            });

            // Exactly two elements, reachable at index 0 and index 1; this replaces the empty
            // array from the field initializer.
            mCccBaseCa = new decimal[] { 3000.0m, 6000.0m };

            // Sixteen entries: the first starts at 0 with 0.35, then from 15000 each step of 2000
            // lowers the rate by 0.01, ending at 43000 with 0.20.
            mCdccCAPhaseout = new TaxRateSchedule(new Bracket[]{
             new Bracket(   0.0m ,.35m )
            ,new Bracket(  15000m ,.34m )
            ,new Bracket(  17000m ,.33m )
            ,new Bracket(  19000m ,.32m )
            ,new Bracket(  21000m ,.31m )
            ,new Bracket(  23000m ,.30m )
            ,new Bracket(  25000m ,.29m )
            ,new Bracket(  27000m ,.28m )
            ,new Bracket(  29000m ,.27m )
            ,new Bracket(  31000m ,.26m )
            ,new Bracket(  33000m ,.25m )
            ,new Bracket(  35000m ,.24m )
            ,new Bracket(  37000m ,.23m )
            ,new Bracket(  39000m ,.22m )
            ,new Bracket(  41000m ,.21m )
            ,new Bracket(  43000m ,.20m )
            });

            // Keyed by the integers 0 through 3 only, so no other key is present. In every formula
            // here PhaseInRate equals PhaseOutRate and IncomeBase equals StartPhaseOut. All four
            // share AdjustmentRate 0.85, BracketSize 50 and EitcFixedPhasedOutAt 30000.
            mEitcFormulas = new Dictionary<int, CreditFormula>()
            {
                { 3, new CreditFormula()
                {
                    PhaseInRate = 0.45m,
                    PhaseOutRate = .45m,
                    IncomeBase = 8268.48m,
                    StartPhaseOut = 8268.48m,
                    AdjustmentRate = .85m,
                    BracketSize = 50.00m,
                    EitcFixedPhasedOutAt = 30000.00m
                }
                },
                { 2, new CreditFormula()
                {
                    PhaseInRate = .40m,
                    PhaseOutRate = .40m,
                    IncomeBase = 8268.48m,
                    StartPhaseOut = 8268.48m,
                    AdjustmentRate = .85m,
                    BracketSize = 50.00m,
                    EitcFixedPhasedOutAt = 30000.00m
                }
                },
                { 1, new CreditFormula()
                {
                    PhaseInRate = .34m,
                    PhaseOutRate = .34m,
                    IncomeBase = 5890.248m,
                    StartPhaseOut = 5890.248m,
                    AdjustmentRate = .85m,
                    BracketSize = 50.00m,
                    EitcFixedPhasedOutAt = 30000.00m
                }
                },
                { 0, new CreditFormula()
                {
                    PhaseInRate = .0765m,
                    PhaseOutRate = .0765m,
                    IncomeBase = 3922.308m,
                    StartPhaseOut = 3922.308m,
                    AdjustmentRate = .85m,
                    BracketSize = 50.00m,
                    EitcFixedPhasedOutAt = 30000.00m
                }
                },
            };

            // Uses the same keys 0 through 3 as mEitcFormulas, but here the phase-in and phase-out
            // rates differ within each formula. IncomeBase still equals StartPhaseOut, and
            // AdjustmentRate, BracketSize and EitcFixedPhasedOutAt match the primary table.
            mEitcAlternateFormulas = new Dictionary<int, CreditFormula>()
            {
                { 3, new CreditFormula()
                {
                    PhaseInRate = .0415m,
                    PhaseOutRate = 0.0424m,
                    IncomeBase = 15161m,
                    StartPhaseOut = 15161m,
                    AdjustmentRate = .85m,
                    BracketSize = 50.00m,
                    EitcFixedPhasedOutAt = 30000.00m
                }
                },
                { 2, new CreditFormula()
                {
                    PhaseInRate = .042m,
                    PhaseOutRate = .04189m,
                    IncomeBase = 14980.00m,
                    StartPhaseOut = 14980.00m,
                    AdjustmentRate = .85m,
                    BracketSize = 50.00m,
                    EitcFixedPhasedOutAt = 30000.00m
                }
                },
                { 1, new CreditFormula()
                {
                    PhaseInRate = .0633m,
                    PhaseOutRate = .03136m,
                    IncomeBase = 9939.0000m,
                    StartPhaseOut = 9939.000m,
                    AdjustmentRate = .85m,
                    BracketSize = 50.00m,
                    EitcFixedPhasedOutAt = 30000.00m
                }
                },
                { 0, new CreditFormula()
                {
                    PhaseInRate = .0543m,
                    PhaseOutRate = .00984m,
                    IncomeBase = 4603m,
                    StartPhaseOut = 4603m,
                    AdjustmentRate = .85m,
                    BracketSize = 50.00m,
                    EitcFixedPhasedOutAt = 30000.00m
                }
                },
            };

            // The four values below feed the LirAdjustment, TentativeCredit, PhaseoutThreshold,
            // PhaseoutIncrement and PhaseoutStep properties and are not tied to any filing status.
            mLirAdjustment = 1837.00m;

            mTentativeCredit = 1000.00m;

            mPhaseoutThreshold = 25000.00m;

            mPhaseoutIncrement = 20m;

            mPhaseoutStep = 100.00m;

            // Dictionary.Add throws on a repeated key, so each WitholdingCategory may appear only
            // once in each of these two dictionaries. Married1 takes the same amounts as Single
            // (383 and 1272), and Married2 the same as HeadOfHousehold (767 and 2545).
            WhStandardDeduction.Add(WitholdingCategory.Single, 383.00m);

            LowIncExempt.Add(WitholdingCategory.Single, 1272.00m);

            WhStandardDeduction.Add(WitholdingCategory.Married1, 383.00m);

            LowIncExempt.Add(WitholdingCategory.Married1, 1272.00m);

            WhStandardDeduction.Add(WitholdingCategory.HeadOfHousehold, 767.00m);

            LowIncExempt.Add(WitholdingCategory.HeadOfHousehold, 2545.00m);

            WhStandardDeduction.Add(WitholdingCategory.Married2, 767.00m);

            LowIncExempt.Add(WitholdingCategory.Married2, 2545.00m);


            // WithholdingTables gets entries only for Single, HeadOfHousehold and
            // MarriedFilingJoint. Within each table the first values start at 0.00 and rise
            // strictly. Add would throw if a status were added twice.
            WithholdingTables.Add(FilingStatus.Single,
                new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m, 0.011m)
                    ,new Bracket(744.00m,0.022m)
                    ,new Bracket(1764.00m,0.044m)
                    ,new Bracket(2786.00m,0.066m)
                    ,new Bracket(3866.00m,0.088m)
                    ,new Bracket(4886.00m,0.1023m)
                    ,new Bracket(24960.00m,0.1133m)
                    ,new Bracket(29950.00m,0.1243m)
                    ,new Bracket(49918.00m,0.1353m)
                    ,new Bracket(83334.00m,0.1463m)
                }));

            // The first values differ from the Single table, but the rates follow the same ten
            // steps from 0.011 to 0.1463, and both tables start their last entry at 83334.
            WithholdingTables.Add(FilingStatus.HeadOfHousehold,
                            new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m, 0.0110m)
                    ,new Bracket(1490.00m,0.0220m)
                    ,new Bracket(3530.00m,0.0440m)
                    ,new Bracket(4550.00m,0.0660m)
                    ,new Bracket(5630.00m,0.0880m)
                    ,new Bracket(6652.00m,0.1023m)
                    ,new Bracket(33944.00m,0.1133m)
                    ,new Bracket(40734.00m,0.1243m)
                    ,new Bracket(67888.00m,0.1353m)
                    ,new Bracket(83334.00m,0.1463m)
                }));


            // This table has ten brackets and ends at 0.1463, like the Single and HeadOfHouse
            // tables.
            WithholdingTables.Add(FilingStatus.MarriedFilingJoint,
                            new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m, 0.0110m)
                    ,new Bracket(1488.00m,0.0220m)
                    ,new Bracket(3528.00m,0.0440m)
                    ,new Bracket(5572.00m,0.0660m)
                    ,new Bracket(7732.00m,0.0880m)
                    ,new Bracket(9772.00m,0.1023m)
                    ,new Bracket(49920.00m,0.1133m)
                    ,new Bracket(59900.00m,0.1243m)
                    ,new Bracket(83334.00m,0.1353m)
                    ,new Bracket(99836.00m,0.1463m)
                }));

            // Indexer assignment, unlike Add, replaces any existing entry rather than throwing.
            // Each status gets a fresh FilingStatusData except SurvivingSpouse. In every status
            // ExemptionPhaseout equals ItemizedDeductionPhaseout.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 292763.00m,

                AmtExemption = 78070.00m,

                ItemizedDeductionPhaseout = 212288.00m,

                RentersCreditCap = 45448.00m,

                RentersCredit = 60.00m,

                StandardDeduction = 4803.00m,

                PersonalExemption = 129.00m,

                ExemptionPhaseout = 212288.00m,

                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m, 0.01m)
                    ,new Bracket(9325.00m,0.02m)
                    ,new Bracket(22107.00m,0.04m)
                    ,new Bracket(34892.00m,0.06m)
                    ,new Bracket(48435.00m,0.08m)
                    ,new Bracket(61214.00m,0.093m)
                    ,new Bracket(312686.00m,0.103m)
                    ,new Bracket(375221.00m,0.113m)
                    ,new Bracket(625369.00m,0.123m)
                })
            };


            // Identical to the Single data except for the two AMT values, which are lower here.
            // Integer literals such as 52044 convert implicitly to decimal, so they behave the
            // same as 52044.00m.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtExemptionPhaseout = 195172.00m,

                AmtExemption = 52044,

                ItemizedDeductionPhaseout = 212288.00m,

                RentersCreditCap = 45448,

                RentersCredit = 60.00m,

                StandardDeduction = 4803,

                PersonalExemption = 129,

                ExemptionPhaseout = 212288,

                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m, 0.01m)
                    ,new Bracket(9325.00m,0.02m)
                    ,new Bracket(22107.00m,0.04m)
                    ,new Bracket(34892.00m,0.06m)
                    ,new Bracket(48435.00m,0.08m)
                    ,new Bracket(61214.00m,0.093m)
                    ,new Bracket(312686.00m,0.103m)
                    ,new Bracket(375221.00m,0.113m)
                    ,new Bracket(625369.00m,0.123m)
                })
            };


            // Each schedule threshold is exactly twice the Single one, for example 9325 becomes
            // 18650 and 625369 becomes 1250738, and StandardDeduction 9606 is twice 4803.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {

                AmtExemptionPhaseout = 390351.00m,

                AmtExemption = 104094.00m,

                ItemizedDeductionPhaseout = 424581.00m,

                RentersCreditCap = 90896.00m,

                RentersCredit = 120.00m,

                StandardDeduction = 9606.00m,

                PersonalExemption = 259.00m,

                ExemptionPhaseout = 424581.00m,

                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m, 0.01m)
                    ,new Bracket(18650.00m,0.02m)
                    ,new Bracket(44214.00m,0.04m)
                    ,new Bracket(69784.00m,0.06m)
                    ,new Bracket(96870.00m,0.08m)
                    ,new Bracket(122428.00m,0.093m)
                    ,new Bracket(625372.00m,0.103m)
                    ,new Bracket(750442.00m,0.113m)
                    ,new Bracket(1250738.00m,0.123m)
                })
            };


            // Shares the rates of the other schedules but has its own thresholds. It also shares
            // AmtExemption and AmtExemptionPhaseout with Single, and RentersCreditCap,
            // RentersCredit and StandardDeduction with MarriedFilingJoint.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {

                AmtExemptionPhaseout = 292763.00m,
                AmtExemption = 78070,
                ItemizedDeductionPhaseout = 318437.00m,
                RentersCreditCap = 90896,
                RentersCredit = 120.00m,
                StandardDeduction = 9606,
                PersonalExemption = 129,
                ExemptionPhaseout = 318437,

                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
                    new Bracket(0.00m, 0.01m)
                    ,new Bracket(18663.00m,0.02m)
                    ,new Bracket(44217.00m,0.04m)
                    ,new Bracket(56999.00m,0.06m)
                    ,new Bracket(70542.00m,0.08m)
                    ,new Bracket(83324.00m,0.093m)
                    ,new Bracket(425251.00m,0.103m)
                    ,new Bracket(510303.00m,0.113m)
                    ,new Bracket(850503.00m,0.123m)
                })
            };

            // Stores a reference to the same object, not a copy, so a property change made through
            // either SurvivingSpouse or MarriedFilingJoint is visible through both keys.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// Backing fields for the plain properties; each is assigned in the constructor, so before
        /// that body runs they hold decimal zero or null.
        /// </summary>
        protected decimal mLirAdjustment;
        protected decimal mExemptAllow;
        protected decimal mEstDeductionPerAllow;
        protected decimal mPhaseoutIncrement;
        protected decimal mDependentExemption;
        protected decimal mJchhCredit;
        protected decimal mCasdiCap;
        protected decimal mEitcInvestmentCap;
        protected decimal mAmtRate;
        protected decimal mPhaseoutThreshold;
        protected decimal mCasdiRate;
        /// <summary>
        /// Stays null until the constructor assigns the four-entry schedule.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;
        protected decimal mPhaseoutStep;
        protected decimal mTentativeCredit;
        /// <summary>
        /// Stays null until the constructor assigns the sixteen-entry schedule.
        /// </summary>
        protected TaxRateSchedule mCdccCAPhaseout;
        protected decimal mDependentDeduction;

        /// <summary>
        /// Low income adjustment edidt amount.
        /// </summary>
        public decimal LirAdjustment { get => mLirAdjustment; set => mLirAdjustment = value; }
        /// <summary>
        /// Dollar amount of each personal and dependent exemption (both state and federal)
        /// </summary>
        public decimal ExemptAllow { get => mExemptAllow; set => mExemptAllow = value; }
        /// <summary>
        /// Standard deduction muliplier based upon number of allowances. Used to compute witholding tax
        /// </summary>
        public decimal EstDeductionPerAllow { get => mEstDeductionPerAllow; set => mEstDeductionPerAllow = value; }
        /// <summary>
        /// For MFS taxpayers there is a $20 decrease for every $2500 (or fraction thereof) over the threshold.
        /// </summary>
        public decimal PhaseoutIncrement { get => mPhaseoutIncrement; set => mPhaseoutIncrement = value; }
        /// <summary>
        /// The amount of exemption per dependent.
        /// </summary>
        public decimal DependentExemption { get => mDependentExemption; set => mDependentExemption = value; }
        /// <summary>
        /// Tax table exempt amount.
        /// </summary>
        public decimal JchhCredit { get => mJchhCredit; set => mJchhCredit = value; }
        /// <summary>
        /// EITC maximum amount of investment income.  This is a NON-INDEXED amount.
        /// </summary>
        public decimal EitcInvestmentCap { get => mEitcInvestmentCap; set => mEitcInvestmentCap = value; }
        /// <summary>
        /// EITC Alternate Credit Amounts
        /// </summary>
        public Dictionary<int, CreditFormula> EitcAlternateFormulas { get => mEitcAlternateFormulas; set => mEitcAlternateFormulas = value; }
        /// <summary>
        /// The tax rate for states utilizing the AMT computation for itemized deductions.
        /// </summary>
        public decimal AmtRate { get => mAmtRate; set => mAmtRate = value; }
        /// <summary>
        /// The SDI Employee Withholding Cap for CA
        /// </summary>
        public decimal CasdiCap { get => mCasdiCap; set => mCasdiCap = value; }
        /// <summary>
        /// EITC Credit Amounts
        /// </summary>
        public Dictionary<int, CreditFormula> EitcFormulas { get => mEitcFormulas; set => mEitcFormulas = value; }
        /// <summary>
        /// CA Bases
        /// </summary>
        public decimal[] CccBaseCa { get => mCccBaseCa; set => mCccBaseCa = value; }
        /// <summary>
        /// The SDI Employee Rate
        /// </summary>
        public decimal CasdiRate { get => mCasdiRate; set => mCasdiRate = value; }
        /// <summary>
        /// The phaseout base
        /// </summary>
        public decimal PhaseoutThreshold { get => mPhaseoutThreshold; set => mPhaseoutThreshold = value; }
        /// <summary>
        /// The tax phaseout table for head of household, single, married filing seprately or qualifying widow(er).
        /// </summary>
        public TaxRateSchedule CdccCAPhaseout { get => mCdccCAPhaseout; set => mCdccCAPhaseout = value; }
        /// <summary>
        /// Credit amount before the phaseout.
        /// </summary>
        public decimal TentativeCredit { get => mTentativeCredit; set => mTentativeCredit = value; }
        /// <summary>
        /// CDCC Form 3540 rate calculation table for use with subtracting the wage and salary income amount.
        /// </summary>
        public TaxRateSchedule CdccWorksheet { get => mCdccWorksheet; set => mCdccWorksheet = value; }
        /// <summary>
        /// The phaseout step amount.
        /// </summary>
        public decimal PhaseoutStep { get => mPhaseoutStep; set => mPhaseoutStep = value; }
        /// <summary>
        /// Witholding tax standard deduction by withholding category.
        /// </summary>
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get => mWhStandardDeduction; set => mWhStandardDeduction = value; }
        /// <summary>
        /// Low income exempt amount by withholding calculation category.
        /// </summary>
        public Dictionary<WitholdingCategory, decimal> LowIncExempt { get => mLowIncExempt; set => mLowIncExempt = value; }
        /// <summary>
        /// The withholding tax table rate schedule per filing status.
        /// </summary>
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get => mWithholdingTables; set => mWithholdingTables = value; }
        /// <summary>
        /// The tax rate schedule associated with the filing status.
        /// </summary>
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get => mFilingStatusData; set => mFilingStatusData = value; }
        /// <summary>
        /// The state jurisdiction these tax rates pertain to.
        /// </summary>
        public Jurisdiction State { get => mState; set => mState = value; }
        /// <summary>
        /// The deduction allowed for each dependent exemption.
        /// </summary>
        public decimal DependentDeduction { get => mDependentDeduction; set => mDependentDeduction = value; }

        /// <summary>
        /// Set by initializer rather than in the constructor, so every instance reports CA unless a
        /// caller later changes State.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;

        /// <summary>
        /// The dictionary initializers below must produce empty collections before the constructor
        /// runs, because the constructor adds to them with Add and assigns through the indexer
        /// instead of creating them.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

        /// <summary>
        /// An empty array placeholder that the constructor overwrites with the two base amounts.
        /// </summary>
        protected decimal[] mCccBaseCa = new decimal[] { };

        /// <summary>
        /// The constructor replaces this empty dictionary with a new populated one, so this initial
        /// instance is discarded.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();

        /// <summary>
        /// Likewise replaced in the constructor by the alternate formula dictionary.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcAlternateFormulas = new Dictionary<int, CreditFormula>();

        /// <summary>
        /// Unlike the EITC dictionaries, this one is kept and filled in place by Add, so it must
        /// not be null when the constructor runs.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

        /// <summary>
        /// Filled in place through the indexer; SurvivingSpouse ends up pointing at the
        /// MarriedFilingJoint entry.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
    }

    /// <summary>
    /// Filing status data class for state of CA.
    /// </summary>
    public class FilingStatusData
    {
        /// <summary>
        /// California amount of exemption before the phaseout.
        /// </summary>
        public decimal ExemptionPhaseout { get => mExemptionPhaseout; set => mExemptionPhaseout = value; }
        /// <summary>
        /// The state income tax schedule.
        /// </summary>
        public TaxRateSchedule IncomeTaxSchedule { get => mIncomeTaxSchedule; set => mIncomeTaxSchedule = value; }
        /// <summary>
        /// CA AMT Amount
        /// </summary>
        public decimal AmtExemption { get => mAmtExemption; set => mAmtExemption = value; }
        /// <summary>
        /// California property tax renters credit.
        /// </summary>
        public decimal RentersCredit { get => mRentersCredit; set => mRentersCredit = value; }
        /// <summary>
        /// California amount of exemption where the phaseout is complete.
        /// </summary>
        public decimal AmtExemptionPhaseout { get => mAmtExemptionPhaseout; set => mAmtExemptionPhaseout = value; }
        /// <summary>
        /// Standard Deduction
        /// </summary>
        public decimal StandardDeduction { get => mStandardDeduction; set => mStandardDeduction = value; }
        /// <summary>
        /// The income level above which the renters credit is not allowed.
        /// </summary>
        public decimal RentersCreditCap { get => mRentersCreditCap; set => mRentersCreditCap = value; }
        /// <summary>
        /// California itmized deduction phaseout threshold.
        /// </summary>
        public decimal ItemizedDeductionPhaseout { get => mItemizedDeductionPhaseout; set => mItemizedDeductionPhaseout = value; }

        /// <summary>
        /// Set per filing status in TaxData's constructor: 129 for Single, MarriedFilingSeparate
        /// and HeadOfHousehold, and 259 for MarriedFilingJoint and SurvivingSpouse.
        /// </summary>
        public decimal PersonalExemption { get => mPersonalExemption; set => mPersonalExemption = value; }

        /// <summary>
        /// Backing fields hold decimal zero, and mIncomeTaxSchedule holds null, until an object
        /// initializer sets them; every entry built in TaxData sets all nine fields.
        /// </summary>
        protected decimal mExemptionPhaseout;

        protected TaxRateSchedule mIncomeTaxSchedule;

        protected decimal mAmtExemption;

        protected decimal mRentersCredit;

        protected decimal mAmtExemptionPhaseout;

        protected decimal mStandardDeduction;

        protected decimal mRentersCreditCap;

        protected decimal mItemizedDeductionPhaseout;

        protected decimal mPersonalExemption;
    }
}

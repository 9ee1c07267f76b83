/*
 * Holds one set of tax constants tagged with Jurisdiction.CA and hands them out through a single
 * shared TaxData object. The protected constructor fills the scalar values, rate schedules, credit
 * formulas, withholding amounts and one FilingStatusData record per filing status. GetInstance
 * builds that object on its first call and returns the same one afterwards, so every caller reads
 * and writes the same data. Every property has a public setter, so a change made through any
 * caller is seen by every later user of GetInstance.
 */
using System;
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2022
{
    /// <summary>
    /// Plain holder for the values that vary by filing status. It has no constructor or logic, so
    /// each decimal starts at 0 and IncomeTaxSchedule at null until an object initializer sets
    /// them. The TaxData constructor sets all nine properties on each of the four entries it
    /// builds.
    /// </summary>
    public class FilingStatusData
    {
        /// <summary>
        /// In every entry built by TaxData this equals ItemizedDeductionPhaseout, but they are
        /// separate fields and can be changed independently.
        /// </summary>
        protected decimal mExemptionPhaseout;

        public decimal ExemptionPhaseout
        {
            get { return mExemptionPhaseout; }
            set { mExemptionPhaseout = value; }
        }

        /// <summary>
        /// Held by reference. MarriedFilingJoint and SurvivingSpouse share one FilingStatusData
        /// object, so assigning a new schedule through either key replaces it for both.
        /// </summary>
        protected TaxRateSchedule mIncomeTaxSchedule;

        public TaxRateSchedule IncomeTaxSchedule
        {
            get { return mIncomeTaxSchedule; }
            set { mIncomeTaxSchedule = value; }
        }

        protected decimal mAmtExemption;

        public decimal AmtExemption
        {
            get { return mAmtExemption; }
            set { mAmtExemption = value; }
        }

        /// <summary>
        /// The shown data gives 60.0 with a RentersCreditCap of 49220.0 for Single and
        /// MarriedFilingSeparate. MarriedFilingJoint and HeadOfHousehold get 120.0 and 98440.0.
        /// </summary>
        protected decimal mRentersCredit;

        public decimal RentersCredit
        {
            get { return mRentersCredit; }
            set { mRentersCredit = value; }
        }

        protected decimal mAmtExemptionPhaseout;

        public decimal AmtExemptionPhaseout
        {
            get { return mAmtExemptionPhaseout; }
            set { mAmtExemptionPhaseout = value; }
        }

        protected decimal mStandardDeduction;

        public decimal StandardDeduction
        {
            get { return mStandardDeduction; }
            set { mStandardDeduction = value; }
        }

        protected decimal mRentersCreditCap;

        public decimal RentersCreditCap
        {
            get { return mRentersCreditCap; }
            set { mRentersCreditCap = value; }
        }

        protected decimal mItemizedDeductionPhaseout;

        public decimal ItemizedDeductionPhaseout
        {
            get { return mItemizedDeductionPhaseout; }
            set { mItemizedDeductionPhaseout = value; }
        }

        /// <summary>
        /// 140.0 for Single, MarriedFilingSeparate and HeadOfHousehold, and 280.0 for
        /// MarriedFilingJoint.
        /// </summary>
        protected decimal mPersonalExemption;

        public decimal PersonalExemption
        {
            get { return mPersonalExemption; }
            set { mPersonalExemption = value; }
        }

    }

    /// <summary>
    /// The only constructor is protected, so outside code reaches the data through GetInstance or a
    /// subclass. The dictionary and array fields get empty defaults from their initializers, which
    /// run before the constructor body. That is why the constructor can add entries through the
    /// properties without a null check.
    /// </summary>
    public class TaxData: ITaxData
    {
        /// <summary>
        /// The cached shared object, null until the first successful GetInstance call. Being
        /// static, it is shared by every caller in the process rather than held per object.
        /// </summary>
        protected static TaxData mTaxDataInstance;

        protected decimal mLirAdjustment;

        public decimal LirAdjustment
        {
            get { return mLirAdjustment; }
            set { mLirAdjustment = value; }
        }

        protected decimal mExemptAllow;

        public decimal ExemptAllow
        {
            get { return mExemptAllow; }
            set { mExemptAllow = value; }
        }

        protected decimal mEstDeductionPerAllow;

        public decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }

        protected decimal mPhaseoutIncrement;

        public decimal PhaseoutIncrement
        {
            get { return mPhaseoutIncrement; }
            set { mPhaseoutIncrement = value; }
        }

        /// <summary>
        /// The only field the constructor does not set; its initializer supplies Jurisdiction.CA.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;

        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

        /// <summary>
        /// The constructor fills only the Single, Married1, HeadOfHousehold and Married2 keys.
        /// Reading any other key through the indexer throws KeyNotFoundException, so TryGetValue is
        /// needed wherever other categories can arrive.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        protected decimal mDependentExemption;

        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        /// <summary>
        /// Only Single, HeadOfHousehold and MarriedFilingJoint get a table here. Unlike
        /// FilingStatusData, MarriedFilingSeparate and SurvivingSpouse have no entry, and the
        /// indexer throws for them.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus,TaxRateSchedule>();

        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }

        protected decimal mJchhCredit;

        public decimal JchhCredit
        {
            get { return mJchhCredit; }
            set { mJchhCredit = value; }
        }

        /// <summary>
        /// Starts as an empty, non-null array. The constructor replaces it with exactly two values,
        /// so only indexes 0 and 1 are valid.
        /// </summary>
        protected decimal[] mCccBaseCa = new decimal[] { };

        public decimal[] CccBaseCa
        {
            get { return mCccBaseCa; }
            set { mCccBaseCa = value; }
        }

        /// <summary>
        /// Keyed by the ints 0 through 3 in the shown data; any other key throws on indexer lookup.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();

        public Dictionary<int, CreditFormula> EitcFormulas
        {
            get { return mEitcFormulas; }
            set { mEitcFormulas = value; }
        }

        protected decimal mCasdiCap;

        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }

        protected decimal mEitcInvestmentCap;

        public decimal EitcInvestmentCap
        {
            get { return mEitcInvestmentCap; }
            set { mEitcInvestmentCap = value; }
        }

        protected decimal mAmtRate;

        public decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

        /// <summary>
        /// Uses the same keys, 0 through 3, as EitcFormulas. Callers choose between the two
        /// dictionaries; nothing here links them.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcAlternateFormulas = new Dictionary<int, CreditFormula>();

        public Dictionary<int, CreditFormula> EitcAlternateFormulas
        {
            get { return mEitcAlternateFormulas; }
            set { mEitcAlternateFormulas = value; }
        }

        protected decimal mPhaseoutThreshold;

        public decimal PhaseoutThreshold
        {
            get { return mPhaseoutThreshold; }
            set { mPhaseoutThreshold = value; }
        }

        protected decimal mCasdiRate;

        public decimal CasdiRate
        {
            get { return mCasdiRate; }
            set { mCasdiRate = value; }
        }

        protected TaxRateSchedule mCdccWorksheet;

        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        protected decimal mPhaseoutStep;

        public decimal PhaseoutStep
        {
            get { return mPhaseoutStep; }
            set { mPhaseoutStep = value; }
        }

        protected decimal mTentativeCredit;

        public decimal TentativeCredit
        {
            get { return mTentativeCredit; }
            set { mTentativeCredit = value; }
        }

        protected TaxRateSchedule mCdccCAPhaseout;

        public TaxRateSchedule CdccCAPhaseout
        {
            get { return mCdccCAPhaseout; }
            set { mCdccCAPhaseout = value; }
        }

        /// <summary>
        /// Filled for the same four categories as LowIncExempt, with the same KeyNotFoundException
        /// for any other key.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory,decimal>();

        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
        {
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        /// <summary>
        /// Holds five keys but only four distinct objects, because SurvivingSpouse reuses the
        /// MarriedFilingJoint entry.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus,FilingStatusData>();

        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
        {
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

        protected decimal mDependentDeduction;

        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        /// <summary>
        /// Every decimal here uses decimal(lo, mid, hi, isNegative, scale). Its value is the 96-bit
        /// integer lo + mid·2^32 + hi·2^64 divided by 10^scale. For example, decimal(830, 0, 0,
        /// false, 1) is 83.0, and decimal(11, 0, 0, false, 3) is 0.011. The scale is kept in the
        /// value, so 83.0 prints with its trailing zero yet still equals 83.
        /// </summary>
        protected TaxData() {
            mEstDeductionPerAllow = new decimal(830, 0, 0, false, 1);
            // Scale 2 here, so 1183 becomes 11.83, not 118.3 as scale 1 would give.
            mExemptAllow = new decimal(1183, 0, 0, false, 2);
            // JchhCredit 556.0, DependentExemption 433.0 and CasdiCap 145600.0, each at scale 1.
            mJchhCredit = new decimal(5560, 0, 0, false, 1);
            mDependentExemption = new decimal(4330, 0, 0, false, 1);
            mCasdiCap = new decimal(1456000, 0, 0, false, 1);
            // Scale 3 puts three digits after the point: 11 becomes 0.011.
            mCasdiRate = new decimal(11, 0, 0, false, 3);
            // DependentDeduction is 1150.0, and the AmtRate on the next line is 0.07 (scale 2).
            mDependentDeduction = new decimal(11500, 0, 0, false, 1);
            mAmtRate = new decimal(7, 0, 0, false, 2);
            // EitcInvestmentCap is 4389.0.
            mEitcInvestmentCap = new decimal(43890, 0, 0, false, 1);
            // Four brackets with ascending first values: (0.0, 0.5), (40000.0, 0.43), (70000.0,
            // 0.34) and (100000.0, 0.0). How TaxRateSchedule reads each pair is up to that class.
            mCdccWorksheet = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(5, 0, 0, false, 1)), 
new Bracket(new decimal(400000, 0, 0, false, 1), new decimal(43, 0, 0, false, 2)), 
new Bracket(new decimal(700000, 0, 0, false, 1), new decimal(34, 0, 0, false, 2)), 
new Bracket(new decimal(1000000, 0, 0, false, 1), new decimal(0, 0, 0, false, 1))
            });
            // Replaces the empty default with 3000.0 and 6000.0.
            mCccBaseCa = new decimal[] { new decimal(30000, 0, 0, false, 1), new decimal(60000, 0, 0, false, 1) };
            // Sixteen brackets, each given the same decimal twice: 0.0, then 15000.0 to 43000.0 in
            // steps of 2000.0.
            mCdccCAPhaseout = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(0, 0, 0, false, 1)), 
new Bracket(new decimal(150000, 0, 0, false, 1), new decimal(150000, 0, 0, false, 1)), 
new Bracket(new decimal(170000, 0, 0, false, 1), new decimal(170000, 0, 0, false, 1)), 
new Bracket(new decimal(190000, 0, 0, false, 1), new decimal(190000, 0, 0, false, 1)), 
new Bracket(new decimal(210000, 0, 0, false, 1), new decimal(210000, 0, 0, false, 1)), 
new Bracket(new decimal(230000, 0, 0, false, 1), new decimal(230000, 0, 0, false, 1)), 
new Bracket(new decimal(250000, 0, 0, false, 1), new decimal(250000, 0, 0, false, 1)), 
new Bracket(new decimal(270000, 0, 0, false, 1), new decimal(270000, 0, 0, false, 1)), 
new Bracket(new decimal(290000, 0, 0, false, 1), new decimal(290000, 0, 0, false, 1)), 
new Bracket(new decimal(310000, 0, 0, false, 1), new decimal(310000, 0, 0, false, 1)), 
new Bracket(new decimal(330000, 0, 0, false, 1), new decimal(330000, 0, 0, false, 1)), 
new Bracket(new decimal(350000, 0, 0, false, 1), new decimal(350000, 0, 0, false, 1)), 
new Bracket(new decimal(370000, 0, 0, false, 1), new decimal(370000, 0, 0, false, 1)), 
new Bracket(new decimal(390000, 0, 0, false, 1), new decimal(390000, 0, 0, false, 1)), 
new Bracket(new decimal(410000, 0, 0, false, 1), new decimal(410000, 0, 0, false, 1)), 
new Bracket(new decimal(430000, 0, 0, false, 1), new decimal(430000, 0, 0, false, 1))
            });
            // The collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException and GetInstance would fail. In each formula PhaseInRate equals
            // PhaseOutRate (0.45, 0.4, 0.34, 0.0765 for keys 3 to 0), and IncomeBase equals
            // StartPhaseOut. Keys 3 and 2 give 8954.76384. Key 1 has mid = 1, adding 2^32:
            // (2084171288 + 4294967296) / 10^6 = 6379.138584. Key 0 passes a negative lo, read as
            // unsigned bits, and stays positive because isNegative is false: (2^32 − 47107732) /
            // 10^6 = 4247.859564.
            mEitcFormulas = new Dictionary<int, CreditFormula>() {{ 3, new CreditFormula() { PhaseInRate = new decimal(45, 0, 0, false, 2), PhaseOutRate = new decimal(45, 0, 0, false, 2), IncomeBase = new decimal(895476384, 0, 0, false, 5), StartPhaseOut = new decimal(895476384, 0, 0, false, 5), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50) , EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1)} } , { 2, new CreditFormula() { PhaseInRate = new decimal(4, 0, 0, false, 1), PhaseOutRate = new decimal(4, 0, 0, false, 1), IncomeBase = new decimal(895476384, 0, 0, false, 5), StartPhaseOut = new decimal(895476384, 0, 0, false, 5), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50) , EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1)} } , { 1, new CreditFormula() { PhaseInRate = new decimal(34, 0, 0, false, 2), PhaseOutRate = new decimal(34, 0, 0, false, 2), IncomeBase = new decimal(2084171288, 1, 0, false, 6), StartPhaseOut = new decimal(2084171288, 1, 0, false, 6), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50) , EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1)} } , { 0, new CreditFormula() { PhaseInRate = new decimal(765, 0, 0, false, 4), PhaseOutRate = new decimal(765, 0, 0, false, 4), IncomeBase = new decimal(-47107732, 0, 0, false, 6), StartPhaseOut = new decimal(-47107732, 0, 0, false, 6), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50) , EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1)} } };
            // LirAdjustment is 1915.0, and TentativeCredit on the next line is 1083.0.
            mLirAdjustment = new decimal(19150, 0, 0, false, 1);
            mTentativeCredit = new decimal(10830, 0, 0, false, 1);
            // PhaseoutThreshold 25000.0, PhaseoutIncrement 20.0 and PhaseoutStep 100.0. How they
            // combine is left to their callers.
            mPhaseoutThreshold = new decimal(250000, 0, 0, false, 1);
            mPhaseoutIncrement = new decimal(200, 0, 0, false, 1);
            mPhaseoutStep = new decimal(1000, 0, 0, false, 1);
            // Here the rates differ within each formula. PhaseIn/PhaseOut are 0.0415/0.05017 for
            // key 3, 0.042/0.04946 for key 2, 0.0633/0.03542 for key 1 and 0.0543/0.01082 for key
            // 0. IncomeBase equals StartPhaseOut: 16419.0, 16223.0, 10764.0 and 4985.0. Every
            // formula in both dictionaries shares AdjustmentRate 0.85, BracketSize 50 (scale 0)
            // and EitcFixedPhasedOutAt 30000.0.
            mEitcAlternateFormulas = new Dictionary<int, CreditFormula>() {{ 3, new CreditFormula() { PhaseInRate = new decimal(415, 0, 0, false, 4), PhaseOutRate = new decimal(5017, 0, 0, false, 5), IncomeBase = new decimal(164190, 0, 0, false, 1), StartPhaseOut = new decimal(164190, 0, 0, false, 1), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50) , EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1)} } , { 2, new CreditFormula() { PhaseInRate = new decimal(42, 0, 0, false, 3), PhaseOutRate = new decimal(4946, 0, 0, false, 5), IncomeBase = new decimal(162230, 0, 0, false, 1), StartPhaseOut = new decimal(162230, 0, 0, false, 1), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50) , EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1)} } , { 1, new CreditFormula() { PhaseInRate = new decimal(633, 0, 0, false, 4), PhaseOutRate = new decimal(3542, 0, 0, false, 5), IncomeBase = new decimal(107640, 0, 0, false, 1), StartPhaseOut = new decimal(107640, 0, 0, false, 1), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50) , EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1)} } , { 0, new CreditFormula() { PhaseInRate = new decimal(543, 0, 0, false, 4), PhaseOutRate = new decimal(1082, 0, 0, false, 5), IncomeBase = new decimal(49850, 0, 0, false, 1), StartPhaseOut = new decimal(49850, 0, 0, false, 1), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50) , EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1)} } };
            // Indexer assignment adds or overwrites instead of throwing, so setting a category
            // twice silently keeps the later value. WhStandardDeduction is 400.0 for Single and
            // Married1 and 801.0 for HeadOfHousehold and Married2.
            WhStandardDeduction[WitholdingCategory.Single] = new decimal(4000, 0, 0, false, 1);
            // LowIncExempt is 1326.0 for Single and Married1 and 2653.0 for HeadOfHousehold and
            // Married2.
            LowIncExempt[WitholdingCategory.Single] = new decimal(13260, 0, 0, false, 1);
            WhStandardDeduction[WitholdingCategory.Married1] = new decimal(4000, 0, 0, false, 1);
            LowIncExempt[WitholdingCategory.Married1] = new decimal(13260, 0, 0, false, 1);
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = new decimal(8010, 0, 0, false, 1);
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = new decimal(26530, 0, 0, false, 1);
            WhStandardDeduction[WitholdingCategory.Married2] = new decimal(8010, 0, 0, false, 1);
            LowIncExempt[WitholdingCategory.Married2] = new decimal(26530, 0, 0, false, 1);
            // Starts are 0.0, 778.0, 1842.0, 2908.0, 4036.0, 5102.0, 26058.0, 31268.0, 52114.0 and
            // 83334.0. The rates run 0.011, 0.022, 0.044, 0.066, 0.088, then from 0.1023 upward in
            // steps of 0.011.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(11, 0, 0, false, 3)), 
new Bracket(new decimal(7780, 0, 0, false, 1), new decimal(22, 0, 0, false, 3)), 
new Bracket(new decimal(18420, 0, 0, false, 1), new decimal(44, 0, 0, false, 3)), 
new Bracket(new decimal(29080, 0, 0, false, 1), new decimal(66, 0, 0, false, 3)), 
new Bracket(new decimal(40360, 0, 0, false, 1), new decimal(88, 0, 0, false, 3)), 
new Bracket(new decimal(51020, 0, 0, false, 1), new decimal(1023, 0, 0, false, 4)), 
new Bracket(new decimal(260580, 0, 0, false, 1), new decimal(1133, 0, 0, false, 4)), 
new Bracket(new decimal(312680, 0, 0, false, 1), new decimal(1243, 0, 0, false, 4)), 
new Bracket(new decimal(521140, 0, 0, false, 1), new decimal(1353, 0, 0, false, 4)), 
new Bracket(new decimal(833340, 0, 0, false, 1), new decimal(1463, 0, 0, false, 4))
            });
            // Same rates as Single, with starts 0.0, 1556.0, 3684.0, 4750.0, 5878.0, 6944.0,
            // 35438.0, 42526.0, 70876.0 and 83334.0. In the MarriedFilingJoint table that follows,
            // the first seven nonzero starts are twice Single's, for example 778.0 to 1556.0 and
            // 31268.0 to 62536.0.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(11, 0, 0, false, 3)), 
new Bracket(new decimal(15560, 0, 0, false, 1), new decimal(22, 0, 0, false, 3)), 
new Bracket(new decimal(36840, 0, 0, false, 1), new decimal(44, 0, 0, false, 3)), 
new Bracket(new decimal(47500, 0, 0, false, 1), new decimal(66, 0, 0, false, 3)), 
new Bracket(new decimal(58780, 0, 0, false, 1), new decimal(88, 0, 0, false, 3)), 
new Bracket(new decimal(69440, 0, 0, false, 1), new decimal(1023, 0, 0, false, 4)), 
new Bracket(new decimal(354380, 0, 0, false, 1), new decimal(1133, 0, 0, false, 4)), 
new Bracket(new decimal(425260, 0, 0, false, 1), new decimal(1243, 0, 0, false, 4)), 
new Bracket(new decimal(708760, 0, 0, false, 1), new decimal(1353, 0, 0, false, 4)), 
new Bracket(new decimal(833340, 0, 0, false, 1), new decimal(1463, 0, 0, false, 4))
            });
            // All three tables have ten brackets and reach 0.1463. Single and HeadOfHousehold
            // start it at 83334.0, MarriedJoint at 104228.0.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(11, 0, 0, false, 3)), 
new Bracket(new decimal(15560, 0, 0, false, 1), new decimal(22, 0, 0, false, 3)), 
new Bracket(new decimal(36840, 0, 0, false, 1), new decimal(44, 0, 0, false, 3)), 
new Bracket(new decimal(58160, 0, 0, false, 1), new decimal(66, 0, 0, false, 3)), 
new Bracket(new decimal(80720, 0, 0, false, 1), new decimal(88, 0, 0, false, 3)), 
new Bracket(new decimal(102040, 0, 0, false, 1), new decimal(1023, 0, 0, false, 4)), 
new Bracket(new decimal(521160, 0, 0, false, 1), new decimal(1133, 0, 0, false, 4)), 
new Bracket(new decimal(625360, 0, 0, false, 1), new decimal(1243, 0, 0, false, 4)), 
new Bracket(new decimal(833340, 0, 0, false, 1), new decimal(1353, 0, 0, false, 4)), 
new Bracket(new decimal(1042280, 0, 0, false, 1), new decimal(1463, 0, 0, false, 4))
            });
            // Income schedule starts are 0.0 at 0.01, 10099.0 at 0.02, 23942.0 at 0.04, 37788.0 at
            // 0.06, 52455.0 at 0.08, 66295.0 at 0.093, 338639.0 at 0.103, 406364.0 at 0.113 and
            // 677275.0 at 0.123. Both phaseouts are 229908.0, StandardDeduction is 5202.0, and
            // AmtExemption is 84550.0 with AmtExemptionPhaseout 317062.0.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData()
            {
                AmtExemptionPhaseout = new decimal(3170620, 0, 0, false, 1),
                AmtExemption = new decimal(845500, 0, 0, false, 1),
                ItemizedDeductionPhaseout = new decimal(2299080, 0, 0, false, 1),
                RentersCreditCap = new decimal(492200, 0, 0, false, 1),
                RentersCredit = new decimal(600, 0, 0, false, 1),
                StandardDeduction = new decimal(52020, 0, 0, false, 1),
                PersonalExemption = new decimal(1400, 0, 0, false, 1),
                ExemptionPhaseout = new decimal(2299080, 0, 0, false, 1),
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(1, 0, 0, false, 2)), 
new Bracket(new decimal(100990, 0, 0, false, 1), new decimal(2, 0, 0, false, 2)), 
new Bracket(new decimal(239420, 0, 0, false, 1), new decimal(4, 0, 0, false, 2)), 
new Bracket(new decimal(377880, 0, 0, false, 1), new decimal(6, 0, 0, false, 2)), 
new Bracket(new decimal(524550, 0, 0, false, 1), new decimal(8, 0, 0, false, 2)), 
new Bracket(new decimal(662950, 0, 0, false, 1), new decimal(93, 0, 0, false, 3)), 
new Bracket(new decimal(3386390, 0, 0, false, 1), new decimal(103, 0, 0, false, 3)), 
new Bracket(new decimal(4063640, 0, 0, false, 1), new decimal(113, 0, 0, false, 3)), 
new Bracket(new decimal(6772750, 0, 0, false, 1), new decimal(123, 0, 0, false, 3))
            })
            };
            // Differs from Single only in AmtExemption 56364.0 and AmtExemptionPhaseout 211371.0.
            // Its schedule is a separate object with the same brackets, so editing one leaves the
            // other unchanged.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
            {
                AmtExemptionPhaseout = new decimal(2113710, 0, 0, false, 1),
                AmtExemption = new decimal(563640, 0, 0, false, 1),
                ItemizedDeductionPhaseout = new decimal(2299080, 0, 0, false, 1),
                RentersCreditCap = new decimal(492200, 0, 0, false, 1),
                RentersCredit = new decimal(600, 0, 0, false, 1),
                StandardDeduction = new decimal(52020, 0, 0, false, 1),
                PersonalExemption = new decimal(1400, 0, 0, false, 1),
                ExemptionPhaseout = new decimal(2299080, 0, 0, false, 1),
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(1, 0, 0, false, 2)), 
new Bracket(new decimal(100990, 0, 0, false, 1), new decimal(2, 0, 0, false, 2)), 
new Bracket(new decimal(239420, 0, 0, false, 1), new decimal(4, 0, 0, false, 2)), 
new Bracket(new decimal(377880, 0, 0, false, 1), new decimal(6, 0, 0, false, 2)), 
new Bracket(new decimal(524550, 0, 0, false, 1), new decimal(8, 0, 0, false, 2)), 
new Bracket(new decimal(662950, 0, 0, false, 1), new decimal(93, 0, 0, false, 3)), 
new Bracket(new decimal(3386390, 0, 0, false, 1), new decimal(103, 0, 0, false, 3)), 
new Bracket(new decimal(4063640, 0, 0, false, 1), new decimal(113, 0, 0, false, 3)), 
new Bracket(new decimal(6772750, 0, 0, false, 1), new decimal(123, 0, 0, false, 3))
            })
            };
            // Each schedule start is exactly twice Single's, for example 10099.0 to 20198.0 and
            // 677275.0 to 1354550.0, with the same rates. StandardDeduction 10404.0,
            // PersonalExemption 280.0 and RentersCredit 120.0 are also double. The phaseouts are
            // 459821.0, AmtExemption is 112734.0, and AmtExemptionPhaseout is 422750.0.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
            {
                AmtExemptionPhaseout = new decimal(4227500, 0, 0, false, 1),
                AmtExemption = new decimal(1127340, 0, 0, false, 1),
                ItemizedDeductionPhaseout = new decimal(4598210, 0, 0, false, 1),
                RentersCreditCap = new decimal(984400, 0, 0, false, 1),
                RentersCredit = new decimal(1200, 0, 0, false, 1),
                StandardDeduction = new decimal(104040, 0, 0, false, 1),
                PersonalExemption = new decimal(2800, 0, 0, false, 1),
                ExemptionPhaseout = new decimal(4598210, 0, 0, false, 1),
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(1, 0, 0, false, 2)), 
new Bracket(new decimal(201980, 0, 0, false, 1), new decimal(2, 0, 0, false, 2)), 
new Bracket(new decimal(478840, 0, 0, false, 1), new decimal(4, 0, 0, false, 2)), 
new Bracket(new decimal(755760, 0, 0, false, 1), new decimal(6, 0, 0, false, 2)), 
new Bracket(new decimal(1049100, 0, 0, false, 1), new decimal(8, 0, 0, false, 2)), 
new Bracket(new decimal(1325900, 0, 0, false, 1), new decimal(93, 0, 0, false, 3)), 
new Bracket(new decimal(6772780, 0, 0, false, 1), new decimal(103, 0, 0, false, 3)), 
new Bracket(new decimal(8127280, 0, 0, false, 1), new decimal(113, 0, 0, false, 3)), 
new Bracket(new decimal(13545500, 0, 0, false, 1), new decimal(123, 0, 0, false, 3))
            })
            };
            // Keeps Single's AMT values (84550.0 and 317062.0) and PersonalExemption 140.0, but
            // takes MarriedFilingJoint's StandardDeduction and renter values. Both phaseouts are
            // 344867.0. Schedule starts are 20212.0, 47887.0, 61730.0, 76397.0, 90240.0, 460547.0,
            // 552658.0 and 921095.0, with the same rates as the other statuses.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
            {
                AmtExemptionPhaseout = new decimal(3170620, 0, 0, false, 1),
                AmtExemption = new decimal(845500, 0, 0, false, 1),
                ItemizedDeductionPhaseout = new decimal(3448670, 0, 0, false, 1),
                RentersCreditCap = new decimal(984400, 0, 0, false, 1),
                RentersCredit = new decimal(1200, 0, 0, false, 1),
                StandardDeduction = new decimal(104040, 0, 0, false, 1),
                PersonalExemption = new decimal(1400, 0, 0, false, 1),
                ExemptionPhaseout = new decimal(3448670, 0, 0, false, 1),
                IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]
            {
                new Bracket(new decimal(0, 0, 0, false, 1), new decimal(1, 0, 0, false, 2)), 
new Bracket(new decimal(202120, 0, 0, false, 1), new decimal(2, 0, 0, false, 2)), 
new Bracket(new decimal(478870, 0, 0, false, 1), new decimal(4, 0, 0, false, 2)), 
new Bracket(new decimal(617300, 0, 0, false, 1), new decimal(6, 0, 0, false, 2)), 
new Bracket(new decimal(763970, 0, 0, false, 1), new decimal(8, 0, 0, false, 2)), 
new Bracket(new decimal(902400, 0, 0, false, 1), new decimal(93, 0, 0, false, 3)), 
new Bracket(new decimal(4605470, 0, 0, false, 1), new decimal(103, 0, 0, false, 3)), 
new Bracket(new decimal(5526580, 0, 0, false, 1), new decimal(113, 0, 0, false, 3)), 
new Bracket(new decimal(9210950, 0, 0, false, 1), new decimal(123, 0, 0, false, 3))
            })
            };
            // Stores the same object reference, not a copy, because FilingStatusData is a class. A
            // setter called through either key changes what both keys return. Assigning a new
            // object to the MarriedFilingJoint key later would not update this entry.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }

        /// <summary>
        /// Creates the TaxData on its first call and caches it in mTaxDataInstance; later calls
        /// return that cached object. If the constructor throws, for instance on a repeated
        /// dictionary key, the assignment never happens, the field stays null, and the next call
        /// tries again.
        /// </summary>
        public static TaxData GetInstance()
        {
            // Nothing in this class resets the field, so after the first successful construction
            // this branch is skipped for good.
            if (mTaxDataInstance == null)
            {
                mTaxDataInstance = new TaxData();
            }

            // Returns the shared object itself, not a copy, so edits made through it persist for
            // every caller.
            return mTaxDataInstance;
        }
    }
}

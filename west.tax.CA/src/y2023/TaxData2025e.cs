/*
 * Holds one fixed set of California tax parameters in a single shared object. GetInstance builds a
 * TaxData2025e on its first call and returns that same object afterwards. The constructor fills
 * every scalar, rate schedule and per-status dictionary in one pass, so callers read finished
 * tables through the ITaxData properties. Every property has a public setter and the collections
 * are handed out by reference, so a change made by one caller is seen by every later caller of
 * GetInstance. Values are written with the five-argument decimal constructor, whose last argument
 * is the number of decimal places.
 */
using System;
using System.Collections.Generic;
using west.tax.us;
using west.tax;

namespace west.tax.state.ca.y2023 {
    /// <summary>
    /// Implements ITaxData purely as data: the class holds values and exposes them through
    /// properties, and has no calculation methods of its own.
    /// </summary>
    public class TaxData2025e : ITaxData {
        /// <summary>
        /// Cache used by GetInstance. It is null until the first call and then holds the object
        /// returned to every caller.
        /// </summary>
        protected static TaxData2025e mTaxDataInstance;
        /// <summary>
        /// Backing fields for the scalar and schedule properties below. Each is written only by the
        /// constructor or through its public setter.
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
        protected TaxRateSchedule mCdccWorksheet;
        protected decimal mPhaseoutStep;
        protected decimal mTentativeCredit;
        protected TaxRateSchedule mCdccCAPhaseout;
        protected decimal mDependentDeduction;
        public decimal LirAdjustment { get { return mLirAdjustment; } set { mLirAdjustment = value; } }
        public decimal ExemptAllow { get { return mExemptAllow; } set { mExemptAllow = value; } }
        public decimal EstDeductionPerAllow { get { return mEstDeductionPerAllow; } set { mEstDeductionPerAllow = value; } }
        public decimal PhaseoutIncrement { get { return mPhaseoutIncrement; } set { mPhaseoutIncrement = value; } }
        /// <summary>
        /// Set to Jurisdiction.CA by the field initializer. The constructor does not change it.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;
        public Jurisdiction State { get { return mState; } set { mState = value; } }
        /// <summary>
        /// Field initializers like this one run before the constructor body. That is why the
        /// constructor can store entries through the LowIncExempt indexer without first creating
        /// the dictionary.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> LowIncExempt { get { return mLowIncExempt; } set { mLowIncExempt = value; } }
        public decimal DependentExemption { get { return mDependentExemption; } set { mDependentExemption = value; } }
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get { return mWithholdingTables; } set { mWithholdingTables = value; } }
        public decimal JchhCredit { get { return mJchhCredit; } set { mJchhCredit = value; } }
        /// <summary>
        /// Empty placeholder. The constructor always replaces it with a two-element array holding
        /// 3000.0 and then 6000.0.
        /// </summary>
        protected decimal[] mCccBaseCa = new decimal[0];
        public decimal[] CccBaseCa { get { return mCccBaseCa; } set { mCccBaseCa = value; } }
        /// <summary>
        /// After construction the keys are the integers 0 to 3. Reading any other key through the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
        public Dictionary<int, CreditFormula> EitcFormulas { get { return mEitcFormulas; } set { mEitcFormulas = value; } }
        public decimal CasdiCap { get { return mCasdiCap; } set { mCasdiCap = value; } }
        public decimal EitcInvestmentCap { get { return mEitcInvestmentCap; } set { mEitcInvestmentCap = value; } }
        public decimal AmtRate { get { return mAmtRate; } set { mAmtRate = value; } }
        /// <summary>
        /// Uses the same keys, 0 to 3, as mEitcFormulas, but with its own rates and bases.
        /// </summary>
        protected Dictionary<int, CreditFormula> mEitcAlternateFormulas = new Dictionary<int, CreditFormula>();
        public Dictionary<int, CreditFormula> EitcAlternateFormulas { get { return mEitcAlternateFormulas; } set { mEitcAlternateFormulas = value; } }
        public decimal PhaseoutThreshold { get { return mPhaseoutThreshold; } set { mPhaseoutThreshold = value; } }
        public decimal CasdiRate { get { return mCasdiRate; } set { mCasdiRate = value; } }
        public TaxRateSchedule CdccWorksheet { get { return mCdccWorksheet; } set { mCdccWorksheet = value; } }
        public decimal PhaseoutStep { get { return mPhaseoutStep; } set { mPhaseoutStep = value; } }
        public decimal TentativeCredit { get { return mTentativeCredit; } set { mTentativeCredit = value; } }
        public TaxRateSchedule CdccCAPhaseout { get { return mCdccCAPhaseout; } set { mCdccCAPhaseout = value; } }
        /// <summary>
        /// Keyed by WitholdingCategory rather than FilingStatus. The constructor fills four
        /// categories: Single, Married1, Married2 and HeadOfHousehold.
        /// </summary>
        protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
        public Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get { return mWhStandardDeduction; } set { mWhStandardDeduction = value; } }
        /// <summary>
        /// The constructor fills five filing statuses. SurvivingSpouse takes the value stored for
        /// MarriedFilingJoint.
        /// </summary>
        protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
        public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get { return mFilingStatusData; } set { mFilingStatusData = value; } }
        public decimal DependentDeduction { get { return mDependentDeduction; } set { mDependentDeduction = value; } }
        /// <summary>
        /// Protected, so outside this class and its subclasses the only way to get an instance is
        /// GetInstance. Each decimal(lo, mid, hi, negative, scale) call yields (lo + mid*2^32 +
        /// hi*2^64) / 10^scale. For example, decimal(850, 0, 0, false, 1) is 85.0 and decimal(11,
        /// 0, 0, false, 3) is 0.011.
        /// </summary>
        protected TaxData2025e() {
            mEstDeductionPerAllow = new decimal(850, 0, 0, false, 1);
            mExemptAllow = new decimal(1354, 0, 0, false, 2);
            mJchhCredit = new decimal(6030, 0, 0, false, 1);
            mDependentExemption = new decimal(4700, 0, 0, false, 1);
            // Written as 0 with one decimal place, so CasdiCap reads 0.0 unless a caller sets it.
            mCasdiCap = new decimal(0, 0, 0, false, 1);
            mCasdiRate = new decimal(11, 0, 0, false, 3);
            mDependentDeduction = new decimal(13160, 0, 0, false, 1);
            mAmtRate = new decimal(7, 0, 0, false, 2);
            mEitcInvestmentCap = new decimal(47640, 0, 0, false, 1);
            // Four brackets whose first values rise 0, 40000.0, 70000.0, 100000.0 and whose second
            // values are 0.5, 0.43, 0.34 and 0.0.
            mCdccWorksheet = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(5, 0, 0, false, 1)), new Bracket(new decimal(400000, 0, 0, false, 1), new decimal(43, 0, 0, false, 2)), new Bracket(new decimal(700000, 0, 0, false, 1), new decimal(34, 0, 0, false, 2)), new Bracket(new decimal(1000000, 0, 0, false, 1), new decimal(0, 0, 0, false, 1)) });
            mCccBaseCa = new decimal[] { new decimal(30000, 0, 0, false, 1), new decimal(60000, 0, 0, false, 1) };
            // Sixteen brackets. First values start at 0, jump to 15000.0, then rise by 2000.0 each
            // up to 43000.0. Second values start at 0.35 and fall by 0.01 per bracket to 0.20.
            // decimal(3, 0, 0, false, 1) and decimal(2, 0, 0, false, 1) are 0.3 and 0.2, which
            // equal 0.30 and 0.20 written with one digit.
            mCdccCAPhaseout = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(35, 0, 0, false, 2)), new Bracket(new decimal(150000, 0, 0, false, 1), new decimal(34, 0, 0, false, 2)), new Bracket(new decimal(170000, 0, 0, false, 1), new decimal(33, 0, 0, false, 2)), new Bracket(new decimal(190000, 0, 0, false, 1), new decimal(32, 0, 0, false, 2)), new Bracket(new decimal(210000, 0, 0, false, 1), new decimal(31, 0, 0, false, 2)), new Bracket(new decimal(230000, 0, 0, false, 1), new decimal(3, 0, 0, false, 1)), new Bracket(new decimal(250000, 0, 0, false, 1), new decimal(29, 0, 0, false, 2)), new Bracket(new decimal(270000, 0, 0, false, 1), new decimal(28, 0, 0, false, 2)), new Bracket(new decimal(290000, 0, 0, false, 1), new decimal(27, 0, 0, false, 2)), new Bracket(new decimal(310000, 0, 0, false, 1), new decimal(26, 0, 0, false, 2)), new Bracket(new decimal(330000, 0, 0, false, 1), new decimal(25, 0, 0, false, 2)), new Bracket(new decimal(350000, 0, 0, false, 1), new decimal(24, 0, 0, false, 2)), new Bracket(new decimal(370000, 0, 0, false, 1), new decimal(23, 0, 0, false, 2)), new Bracket(new decimal(390000, 0, 0, false, 1), new decimal(22, 0, 0, false, 2)), new Bracket(new decimal(410000, 0, 0, false, 1), new decimal(21, 0, 0, false, 2)), new Bracket(new decimal(430000, 0, 0, false, 1), new decimal(2, 0, 0, false, 1)) });
            // Each of keys 0 to 3 gets a CreditFormula whose PhaseInRate equals its PhaseOutRate:
            // 0.0765, 0.34, 0.4 and 0.45 for keys 0 to 3. Its IncomeBase also equals its
            // StartPhaseOut. AdjustmentRate 0.85, BracketSize 50 and EitcFixedPhasedOutAt 30000.0
            // are the same in all four. The bases use a nonzero mid word, so their value is (lo +
            // mid*2^32) / 10^8, not lo alone.
            mEitcFormulas = new Dictionary<int, CreditFormula> { { 3, new CreditFormula { PhaseInRate = new decimal(45, 0, 0, false, 2), PhaseOutRate = new decimal(45, 0, 0, false, 2), IncomeBase = new decimal(1205930546, 226, 0, false, 8), StartPhaseOut = new decimal(1205930546, 226, 0, false, 8), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50), EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1) } }, { 2, new CreditFormula { PhaseInRate = new decimal(4, 0, 0, false, 1), PhaseOutRate = new decimal(4, 0, 0, false, 1), IncomeBase = new decimal(1205930546, 226, 0, false, 8), StartPhaseOut = new decimal(1205930546, 226, 0, false, 8), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50), EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1) } }, { 1, new CreditFormula { PhaseInRate = new decimal(34, 0, 0, false, 2), PhaseOutRate = new decimal(34, 0, 0, false, 2), IncomeBase = new decimal(843889022, 161, 0, false, 8), StartPhaseOut = new decimal(843889022, 161, 0, false, 8), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50), EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1) } }, { 0, new CreditFormula { PhaseInRate = new decimal(765, 0, 0, false, 4), PhaseOutRate = new decimal(765, 0, 0, false, 4), IncomeBase = new decimal(1462502192, 107, 0, false, 8), StartPhaseOut = new decimal(1462502192, 107, 0, false, 8), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50), EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1) } } };
            // The lo argument is negative, but the constructor reads lo only as the low 32 bits of
            // the magnitude. The sign comes from the false fourth argument, so LirAdjustment is
            // positive.
            mLirAdjustment = new decimal(-1839540907, 64, 0, false, 8);
            // These four scalars read back as 1000.0, 25000.0, 20.0 and 100.0, in that order.
            mTentativeCredit = new decimal(10000, 0, 0, false, 1);
            mPhaseoutThreshold = new decimal(250000, 0, 0, false, 1);
            mPhaseoutIncrement = new decimal(200, 0, 0, false, 1);
            mPhaseoutStep = new decimal(1000, 0, 0, false, 1);
            // Unlike the main table, each alternate formula has a PhaseOutRate different from its
            // PhaseInRate. For example, key 0 uses 0.0543 in and 0.00964 out. Its IncomeBase is a
            // plain one-decimal value, such as 4524.0 for key 0, still equal to StartPhaseOut.
            mEitcAlternateFormulas = new Dictionary<int, CreditFormula> { { 3, new CreditFormula { PhaseInRate = new decimal(415, 0, 0, false, 4), PhaseOutRate = new decimal(4095, 0, 0, false, 5), IncomeBase = new decimal(148990, 0, 0, false, 1), StartPhaseOut = new decimal(148990, 0, 0, false, 1), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50), EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1) } }, { 2, new CreditFormula { PhaseInRate = new decimal(42, 0, 0, false, 3), PhaseOutRate = new decimal(4047, 0, 0, false, 5), IncomeBase = new decimal(147220, 0, 0, false, 1), StartPhaseOut = new decimal(147220, 0, 0, false, 1), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50), EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1) } }, { 1, new CreditFormula { PhaseInRate = new decimal(633, 0, 0, false, 4), PhaseOutRate = new decimal(3056, 0, 0, false, 5), IncomeBase = new decimal(97680, 0, 0, false, 1), StartPhaseOut = new decimal(97680, 0, 0, false, 1), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50), EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1) } }, { 0, new CreditFormula { PhaseInRate = new decimal(543, 0, 0, false, 4), PhaseOutRate = new decimal(964, 0, 0, false, 5), IncomeBase = new decimal(45240, 0, 0, false, 1), StartPhaseOut = new decimal(45240, 0, 0, false, 1), AdjustmentRate = new decimal(85, 0, 0, false, 2), BracketSize = new decimal(50), EitcFixedPhasedOutAt = new decimal(300000, 0, 0, false, 1) } } };
            // Written through the properties rather than the fields, which here reach the same
            // dictionaries. Single and Married1 share one pair of values (459.0 and 1520.0).
            // Married2 and HeadOfHousehold share another (917.0 and 3039.0).
            WhStandardDeduction[WitholdingCategory.Single] = new decimal(4590, 0, 0, false, 1);
            LowIncExempt[WitholdingCategory.Single] = new decimal(15200, 0, 0, false, 1);
            WhStandardDeduction[WitholdingCategory.Married1] = new decimal(4590, 0, 0, false, 1);
            LowIncExempt[WitholdingCategory.Married1] = new decimal(15200, 0, 0, false, 1);
            WhStandardDeduction[WitholdingCategory.Married2] = new decimal(9170, 0, 0, false, 1);
            LowIncExempt[WitholdingCategory.Married2] = new decimal(30390, 0, 0, false, 1);
            WhStandardDeduction[WitholdingCategory.HeadOfHousehold]= new decimal(9170, 0, 0, false, 1);
            LowIncExempt[WitholdingCategory.HeadOfHousehold] = new decimal(30390, 0, 0, false, 1);
            // Withholding schedules are stored only for Single, HeadOfHousehold and
            // MarriedFilingJoint. Reading WithholdingTables with any other FilingStatus throws
            // KeyNotFoundException. Each schedule has ten brackets with ascending first values and
            // second values rising from 0.011 to 0.1463.
            WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(11, 0, 0, false, 3)), new Bracket(new decimal(8910, 0, 0, false, 1), new decimal(22, 0, 0, false, 3)), new Bracket(new decimal(21120, 0, 0, false, 1), new decimal(44, 0, 0, false, 3)), new Bracket(new decimal(33300, 0, 0, false, 1), new decimal(66, 0, 0, false, 3)), new Bracket(new decimal(46230, 0, 0, false, 1), new decimal(88, 0, 0, false, 3)), new Bracket(new decimal(58440, 0, 0, false, 1), new decimal(1023, 0, 0, false, 4)), new Bracket(new decimal(298500, 0, 0, false, 1), new decimal(1133, 0, 0, false, 4)), new Bracket(new decimal(358220, 0, 0, false, 1), new decimal(1243, 0, 0, false, 4)), new Bracket(new decimal(597030, 0, 0, false, 1), new decimal(1353, 0, 0, false, 4)), new Bracket(new decimal(855010, 0, 0, false, 1), new decimal(1463, 0, 0, false, 4)) });
            // Same ten second values as the single table. The thresholds differ, but the top
            // bracket starts at 85501.0 here as well.
            WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(11, 0, 0, false, 3)), new Bracket(new decimal(17810, 0, 0, false, 1), new decimal(22, 0, 0, false, 3)), new Bracket(new decimal(42210, 0, 0, false, 1), new decimal(44, 0, 0, false, 3)), new Bracket(new decimal(54420, 0, 0, false, 1), new decimal(66, 0, 0, false, 3)), new Bracket(new decimal(67350, 0, 0, false, 1), new decimal(88, 0, 0, false, 3)), new Bracket(new decimal(79560, 0, 0, false, 1), new decimal(1023, 0, 0, false, 4)), new Bracket(new decimal(405970, 0, 0, false, 1), new decimal(1133, 0, 0, false, 4)), new Bracket(new decimal(487170, 0, 0, false, 1), new decimal(1243, 0, 0, false, 4)), new Bracket(new decimal(811960, 0, 0, false, 1), new decimal(1353, 0, 0, false, 4)), new Bracket(new decimal(855010, 0, 0, false, 1), new decimal(1463, 0, 0, false, 4)) });
            // The joint table's ninth threshold, 85501.0, matches the top threshold of the other
            // two tables. Its own top bracket then starts at 119406.0.
            WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(11, 0, 0, false, 3)), new Bracket(new decimal(17810, 0, 0, false, 1), new decimal(22, 0, 0, false, 3)), new Bracket(new decimal(42230, 0, 0, false, 1), new decimal(44, 0, 0, false, 3)), new Bracket(new decimal(66610, 0, 0, false, 1), new decimal(66, 0, 0, false, 3)), new Bracket(new decimal(92460, 0, 0, false, 1), new decimal(88, 0, 0, false, 3)), new Bracket(new decimal(116880, 0, 0, false, 1), new decimal(1023, 0, 0, false, 4)), new Bracket(new decimal(597010, 0, 0, false, 1), new decimal(1133, 0, 0, false, 4)), new Bracket(new decimal(716440, 0, 0, false, 1), new decimal(1243, 0, 0, false, 4)), new Bracket(new decimal(855010, 0, 0, false, 1), new decimal(1353, 0, 0, false, 4)), new Bracket(new decimal(1194060, 0, 0, false, 1), new decimal(1463, 0, 0, false, 4)) });
            // Combines scalar limits with a nine-bracket IncomeTaxSchedule whose second values
            // rise 0.01, 0.02, 0.04, 0.06, 0.08, 0.093, 0.103, 0.113 and 0.123, the same in all
            // four entries. One decimal place applies throughout, so StandardDeduction reads
            // 5645.0.
            FilingStatusData[FilingStatus.Single] = new FilingStatusData { AmtExemptionPhaseout = new decimal(3441100, 0, 0, false, 1), AmtExemption = new decimal(917620, 0, 0, false, 1), ItemizedDeductionPhaseout = new decimal(2495210, 0, 0, false, 1), RentersCreditCap = new decimal(534190, 0, 0, false, 1), RentersCredit = new decimal(600, 0, 0, false, 1), StandardDeduction = new decimal(56450, 0, 0, false, 1), PersonalExemption = new decimal(1520, 0, 0, false, 1), ExemptionPhaseout = new decimal(2495210, 0, 0, false, 1), IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(1, 0, 0, false, 2)), new Bracket(new decimal(109500, 0, 0, false, 1), new decimal(2, 0, 0, false, 2)), new Bracket(new decimal(259750, 0, 0, false, 1), new decimal(4, 0, 0, false, 2)), new Bracket(new decimal(409750, 0, 0, false, 1), new decimal(6, 0, 0, false, 2)), new Bracket(new decimal(569000, 0, 0, false, 1), new decimal(8, 0, 0, false, 2)), new Bracket(new decimal(719250, 0, 0, false, 1), new decimal(93, 0, 0, false, 3)), new Bracket(new decimal(3675000, 0, 0, false, 1), new decimal(103, 0, 0, false, 3)), new Bracket(new decimal(4410250, 0, 0, false, 1), new decimal(113, 0, 0, false, 3)), new Bracket(new decimal(7350500, 0, 0, false, 1), new decimal(123, 0, 0, false, 3)) }) };
            // Identical to the single entry except for AmtExemptionPhaseout and AmtExemption,
            // which are lower here.
            FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData { AmtExemptionPhaseout = new decimal(2294030, 0, 0, false, 1), AmtExemption = new decimal(611720, 0, 0, false, 1), ItemizedDeductionPhaseout = new decimal(2495210, 0, 0, false, 1), RentersCreditCap = new decimal(534190, 0, 0, false, 1), RentersCredit = new decimal(600, 0, 0, false, 1), StandardDeduction = new decimal(56450, 0, 0, false, 1), PersonalExemption = new decimal(1520, 0, 0, false, 1), ExemptionPhaseout = new decimal(2495210, 0, 0, false, 1), IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(1, 0, 0, false, 2)), new Bracket(new decimal(109500, 0, 0, false, 1), new decimal(2, 0, 0, false, 2)), new Bracket(new decimal(259750, 0, 0, false, 1), new decimal(4, 0, 0, false, 2)), new Bracket(new decimal(409750, 0, 0, false, 1), new decimal(6, 0, 0, false, 2)), new Bracket(new decimal(569000, 0, 0, false, 1), new decimal(8, 0, 0, false, 2)), new Bracket(new decimal(719250, 0, 0, false, 1), new decimal(93, 0, 0, false, 3)), new Bracket(new decimal(3675000, 0, 0, false, 1), new decimal(103, 0, 0, false, 3)), new Bracket(new decimal(4410250, 0, 0, false, 1), new decimal(113, 0, 0, false, 3)), new Bracket(new decimal(7350500, 0, 0, false, 1), new decimal(123, 0, 0, false, 3)) }) };
            // Read back, for example, as StandardDeduction 11291.0, RentersCredit 120.0 and
            // PersonalExemption 304.0. This entry must be stored before SurvivingSpouse reads it
            // below.
            FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData { AmtExemptionPhaseout = new decimal(4588140, 0, 0, false, 1), AmtExemption = new decimal(1223520, 0, 0, false, 1), ItemizedDeductionPhaseout = new decimal(4990470, 0, 0, false, 1), RentersCreditCap = new decimal(1068380, 0, 0, false, 1), RentersCredit = new decimal(1200, 0, 0, false, 1), StandardDeduction = new decimal(112910, 0, 0, false, 1), PersonalExemption = new decimal(3040, 0, 0, false, 1), ExemptionPhaseout = new decimal(4990470, 0, 0, false, 1), IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(1, 0, 0, false, 2)), new Bracket(new decimal(219000, 0, 0, false, 1), new decimal(2, 0, 0, false, 2)), new Bracket(new decimal(519500, 0, 0, false, 1), new decimal(4, 0, 0, false, 2)), new Bracket(new decimal(820000, 0, 0, false, 1), new decimal(6, 0, 0, false, 2)), new Bracket(new decimal(1138250, 0, 0, false, 1), new decimal(8, 0, 0, false, 2)), new Bracket(new decimal(1438750, 0, 0, false, 1), new decimal(93, 0, 0, false, 3)), new Bracket(new decimal(7350500, 0, 0, false, 1), new decimal(103, 0, 0, false, 3)), new Bracket(new decimal(8820500, 0, 0, false, 1), new decimal(113, 0, 0, false, 3)), new Bracket(new decimal(14701000, 0, 0, false, 1), new decimal(123, 0, 0, false, 3)) }) };
            // Reuses the single entry's AmtExemptionPhaseout, AmtExemption and PersonalExemption.
            // It takes RentersCreditCap, RentersCredit and StandardDeduction values equal to the
            // joint entry's, and has its own phaseouts and schedule thresholds.
            FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData { AmtExemptionPhaseout = new decimal(3441100, 0, 0, false, 1), AmtExemption = new decimal(917620, 0, 0, false, 1), ItemizedDeductionPhaseout = new decimal(3742880, 0, 0, false, 1), RentersCreditCap = new decimal(1068380, 0, 0, false, 1), RentersCredit = new decimal(1200, 0, 0, false, 1), StandardDeduction = new decimal(112910, 0, 0, false, 1), PersonalExemption = new decimal(1520, 0, 0, false, 1), ExemptionPhaseout = new decimal(3742880, 0, 0, false, 1), IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] { new Bracket(new decimal(0, 0, 0, false, 1), new decimal(1, 0, 0, false, 2)), new Bracket(new decimal(219250, 0, 0, false, 1), new decimal(2, 0, 0, false, 2)), new Bracket(new decimal(519500, 0, 0, false, 1), new decimal(4, 0, 0, false, 2)), new Bracket(new decimal(669500, 0, 0, false, 1), new decimal(6, 0, 0, false, 2)), new Bracket(new decimal(829000, 0, 0, false, 1), new decimal(8, 0, 0, false, 2)), new Bracket(new decimal(979250, 0, 0, false, 1), new decimal(93, 0, 0, false, 3)), new Bracket(new decimal(4998000, 0, 0, false, 1), new decimal(103, 0, 0, false, 3)), new Bracket(new decimal(5997750, 0, 0, false, 1), new decimal(113, 0, 0, false, 3)), new Bracket(new decimal(9996500, 0, 0, false, 1), new decimal(123, 0, 0, false, 3)) }) };
            // Reads the joint entry back through the indexer, so this line must stay after that
            // entry is added or it throws KeyNotFoundException. If FilingStatusData is a class,
            // both keys refer to one object, and a change made through either key appears under
            // the other.
            FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
        }
        /// <summary>
        /// Lazy creation of the shared instance. The first call runs the constructor and caches the
        /// result in mTaxDataInstance. Later calls find the field set and return the cached object,
        /// so every caller works with the same tables.
        /// </summary>
        public static TaxData2025e GetInstance() {
            if(mTaxDataInstance == null) {
                mTaxDataInstance = new TaxData2025e();
            }
            return mTaxDataInstance;
        }
    }
}

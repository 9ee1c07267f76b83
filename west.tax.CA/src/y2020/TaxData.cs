/*
 * Keeps one shared object of fixed figures for the CA 2020 code: scalar amounts and rates, a
 * worksheet schedule, integer-keyed credit formulas, per-category withholding amounts and tables,
 * and one FilingStatusData per filing status. The protected constructor fills everything once.
 * GetInstance builds that object on the first call and returns the same one afterwards. Every
 * property has a public setter, so a change made through one caller is seen by all of them for the
 * life of the process.
 */
using System;
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2020
{
	public class TaxData : ITaxData
	{
		/// <summary>
		/// Static, so it is shared by all callers; it stays null until the first GetInstance call.
		/// </summary>
		protected static TaxData mTaxDataInstance;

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

		protected decimal mDependentDeduction;

		/// <summary>
		/// Set to Jurisdiction.CA by its initializer; the constructor never changes it.
		/// </summary>
		protected Jurisdiction mState = Jurisdiction.CA;

		/// <summary>
		/// Field initializers run before the constructor body, so the maps already exist when the
		/// constructor adds entries. Replacing a map through its setter swaps the whole reference,
		/// and code that kept the old map keeps reading the old entries.
		/// </summary>
		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

		protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

		/// <summary>
		/// Keyed by the integers 0 through 3. The constructor fills it with Add, which throws
		/// ArgumentException on a repeated key. Reading an absent key with the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();

		protected Dictionary<int, CreditFormula> mEitcAlternateFormulas = new Dictionary<int, CreditFormula>();

		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

		/// <summary>
		/// After construction it holds five keys: Single, MarriedFilingSeparate,
		/// MarriedFilingJoint, HeadOfHousehold and SurvivingSpouse, and the last two share one
		/// object.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

		public decimal LirAdjustment
		{
			get{ return mLirAdjustment; }
			set { mLirAdjustment = value; }
		}

		public decimal ExemptAllow
		{
			get{ return mExemptAllow; }
			set { mExemptAllow = value; }
		}

		public decimal EstDeductionPerAllow
		{
			get{ return mEstDeductionPerAllow; }
			set { mEstDeductionPerAllow = value; }
		}

		public decimal PhaseoutIncrement
		{
			get{ return mPhaseoutIncrement; }
			set { mPhaseoutIncrement = value; }
		}

		public Jurisdiction State
		{
			get{ return mState; }
			set { mState = value; }
		}

		public Dictionary<WitholdingCategory, decimal> LowIncExempt
		{
			get{ return mLowIncExempt; }
			set { mLowIncExempt = value; }
		}

		public decimal DependentExemption
		{
			get{ return mDependentExemption; }
			set { mDependentExemption = value; }
		}

		public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
		{
			get{ return mWithholdingTables; }
			set { mWithholdingTables = value; }
		}

		public decimal JchhCredit
		{
			get{ return mJchhCredit; }
			set { mJchhCredit = value; }
		}

		public Dictionary<int, CreditFormula> EitcFormulas
		{
			get{ return mEitcFormulas; }
			set { mEitcFormulas = value; }
		}

		public decimal CasdiCap
		{
			get{ return mCasdiCap; }
			set { mCasdiCap = value; }
		}

		public decimal EitcInvestmentCap
		{
			get{ return mEitcInvestmentCap; }
			set { mEitcInvestmentCap = value; }
		}

		public decimal AmtRate
		{
			get{ return mAmtRate; }
			set { mAmtRate = value; }
		}

		public Dictionary<int, CreditFormula> EitcAlternateFormulas
		{
			get{ return mEitcAlternateFormulas; }
			set { mEitcAlternateFormulas = value; }
		}

		public decimal PhaseoutThreshold
		{
			get{ return mPhaseoutThreshold; }
			set { mPhaseoutThreshold = value; }
		}

		public decimal CasdiRate
		{
			get{ return mCasdiRate; }
			set { mCasdiRate = value; }
		}

		public TaxRateSchedule CdccWorksheet
		{
			get{ return mCdccWorksheet; }
			set { mCdccWorksheet = value; }
		}

		public decimal PhaseoutStep
		{
			get{ return mPhaseoutStep; }
			set { mPhaseoutStep = value; }
		}

		public decimal TentativeCredit
		{
			get{ return mTentativeCredit; }
			set { mTentativeCredit = value; }
		}

		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
		{
			get{ return mWhStandardDeduction; }
			set { mWhStandardDeduction = value; }
		}

		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
		{
			get{ return mFilingStatusData; }
			set { mFilingStatusData = value; }
		}

		public decimal DependentDeduction
		{
			get{ return mDependentDeduction; }
			set { mDependentDeduction = value; }
		}

		/// <summary>
		/// Protected, so outside code goes through GetInstance; a subclass can still call it, but
		/// GetInstance only ever builds a plain TaxData.
		/// </summary>
		protected TaxData()
		{
			mEstDeductionPerAllow = 83m;
			mExemptAllow = 11.18m;
			mJchhCredit = 491m;
			mDependentExemption = 383m;
			mCasdiCap = 122909m;
			mCasdiRate = .01m;
			mDependentDeduction = 1100m;
			mAmtRate = .07m;
			mEitcInvestmentCap = 3882m;
			mCdccWorksheet = new TaxRateSchedule(new Bracket[]{new Bracket(0m, .5m), new Bracket(40000m, .43m), new Bracket(70000m, .34m), new Bracket(100000m, 0m)});
			// In each primary formula PhaseInRate equals PhaseOutRate and IncomeBase equals
			// StartPhaseOut. AdjustmentRate .85, BracketSize 50 and EitcFixedPhasedOutAt 30000 are
			// the same in all four. Adding keys from 3 down to 0 has no effect on lookups.
			mEitcFormulas.Add(3, new CreditFormula{PhaseInRate = .45m, PhaseOutRate = .45m, IncomeBase = 7920m, StartPhaseOut = 7920m, AdjustmentRate = .85m, BracketSize = 50, EitcFixedPhasedOutAt = 30000m});
			mEitcFormulas.Add(2, new CreditFormula{PhaseInRate = .40m, PhaseOutRate = .40m, IncomeBase = 7920m, StartPhaseOut = 7920m, AdjustmentRate = .85m, BracketSize = 50, EitcFixedPhasedOutAt = 30000m});
			mEitcFormulas.Add(1, new CreditFormula{PhaseInRate = .34m, PhaseOutRate = .34m, IncomeBase = 5642m, StartPhaseOut = 5642m, AdjustmentRate = .85m, BracketSize = 50, EitcFixedPhasedOutAt = 30000m});
			mEitcFormulas.Add(0, new CreditFormula{PhaseInRate = .0765m, PhaseOutRate = .0765m, IncomeBase = 3757m, StartPhaseOut = 3757m, AdjustmentRate = .85m, BracketSize = 50, EitcFixedPhasedOutAt = 30000m});
			mLirAdjustment = 1807m;
			mTentativeCredit = 1000m;
			mPhaseoutThreshold = 25000m;
			mPhaseoutIncrement = 20m;
			mPhaseoutStep = 100m;
			// The alternate formulas use the same four keys and shared fields, but PhaseOutRate
			// differs from PhaseInRate. For key 3 these are .0415 and .03894, so the primary and
			// alternate maps give different rates for the same key.
			mEitcAlternateFormulas.Add(3, new CreditFormula{PhaseInRate = .0415m, PhaseOutRate = .03894m, IncomeBase = 14522m, StartPhaseOut = 14522m, AdjustmentRate = .85m, BracketSize = 50, EitcFixedPhasedOutAt = 30000m});
			mEitcAlternateFormulas.Add(2, new CreditFormula{PhaseInRate = .042m, PhaseOutRate = .03851m, IncomeBase = 14349m, StartPhaseOut = 14349m, AdjustmentRate = .85m, BracketSize = 50, EitcFixedPhasedOutAt = 30000m});
			mEitcAlternateFormulas.Add(1, new CreditFormula{PhaseInRate = .0633m, PhaseOutRate = .02943m, IncomeBase = 9520m, StartPhaseOut = 9520m, AdjustmentRate = .85m, BracketSize = 50, EitcFixedPhasedOutAt = 30000m});
			mEitcAlternateFormulas.Add(0, new CreditFormula{PhaseInRate = .0543m, PhaseOutRate = .00936m, IncomeBase = 4409m, StartPhaseOut = 4409m, AdjustmentRate = .85m, BracketSize = 50, EitcFixedPhasedOutAt = 30000m});
			// Uses the indexer rather than Add, so a repeated key would overwrite instead of
			// throwing. Four categories are filled. Married1 repeats the Single amounts, 378 and
			// 1254. Married2 and HeadOfHousehold share 756 but differ in LowIncExempt: 2570
			// against 2507.
			WhStandardDeduction[WitholdingCategory.Single] = 378m;
			LowIncExempt[WitholdingCategory.Single] = 1254m;
			WhStandardDeduction[WitholdingCategory.Married1] = 378m;
			LowIncExempt[WitholdingCategory.Married1] = 1254m;
			WhStandardDeduction[WitholdingCategory.Married2] = 756m;
			LowIncExempt[WitholdingCategory.Married2] = 2570m;
			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 756m;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2507m;
			// Only Single, HeadOfHousehold and MarriedFilingJoint get withholding tables. Reading
			// MarriedFilingSeparate or SurvivingSpouse through the indexer throws
			// KeyNotFoundException, while TryGetValue returns false.
			WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[]{new Bracket(0m, .011m), new Bracket(734.0m, .022m), new Bracket(1740.0m, .044m), new Bracket(2746.0m, .066m), new Bracket(3812.0m, .088m), new Bracket(4818.0m, .1023m), new Bracket(24614.0m, .1133m), new Bracket(29538.0m, .1243m), new Bracket(49228.0m, .1353m), new Bracket(83334.0m, .1463m)});
			WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[]{new Bracket(0m, .011m), new Bracket(1470.0m, .022m), new Bracket(3480.0m, .044m), new Bracket(4486.0m, .066m), new Bracket(5554.0m, .088m), new Bracket(6560.0m, .1023m), new Bracket(33476.0m, .1133m), new Bracket(40170.0m, .1243m), new Bracket(66950.0m, .1353m), new Bracket(83334.0m, .1463m)});
			// This table has ten brackets and ends at .1463, like the Single and HeadOfHousehold
			// tables.
			WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[]{new Bracket(0m, .011m), new Bracket(1468.0m, .022m), new Bracket(3480.0m, .044m), new Bracket(5492.0m, .066m), new Bracket(7624.0m, .088m), new Bracket(9636.0m, .1023m), new Bracket(49228.0m, .1133m), new Bracket(59076.0m, .1243m), new Bracket(83334.0m, .1353m), new Bracket(98456.0m, .1463m)});
			// Single and MarriedFilingSeparate are separate objects with the same schedule,
			// deduction and credit figures. They differ only in AmtExemption (74780 against 49851)
			// and AmtExemptionPhaseout (280424 against 186946). In all four entries
			// ExemptionPhaseout equals ItemizedDeductionPhaseout.
			mFilingStatusData[FilingStatus.Single] = new FilingStatusData{AmtExemptionPhaseout = 280424m, AmtExemption = 74780m, ItemizedDeductionPhaseout = 203341m, RentersCreditCap = 43533m, RentersCredit = 60m, StandardDeduction = 4601m, PersonalExemption = 124m, ExemptionPhaseout = 203341m, IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{new Bracket(0m, .01m), new Bracket(8932m, .02m), new Bracket(21175m, .04m), new Bracket(33421m, .06m), new Bracket(46394m, .08m), new Bracket(58634m, .093m), new Bracket(299508m, .103m), new Bracket(359407m, .113m), new Bracket(599012m, .123m)})};
			mFilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData{AmtExemptionPhaseout = 186946m, AmtExemption = 49851m, ItemizedDeductionPhaseout = 203341m, RentersCreditCap = 43533m, RentersCredit = 60m, StandardDeduction = 4601m, PersonalExemption = 124m, ExemptionPhaseout = 203341m, IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{new Bracket(0m, .01m), new Bracket(8932m, .02m), new Bracket(21175m, .04m), new Bracket(33421m, .06m), new Bracket(46394m, .08m), new Bracket(58634m, .093m), new Bracket(299508m, .103m), new Bracket(359407m, .113m), new Bracket(599012m, .123m)})};
			// Several joint figures are exactly twice the Single ones: StandardDeduction 9202 = 2
			// × 4601, PersonalExemption 248 = 2 × 124, RentersCredit 120 = 2 × 60 and
			// RentersCreditCap 87066 = 2 × 43533.
			mFilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData{AmtExemptionPhaseout = 373899m, AmtExemption = 99707m, ItemizedDeductionPhaseout = 406687m, RentersCreditCap = 87066m, RentersCredit = 120m, StandardDeduction = 9202m, PersonalExemption = 248m, ExemptionPhaseout = 406687m, IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{new Bracket(0m, .01m), new Bracket(17864m, .02m), new Bracket(42350m, .04m), new Bracket(66842m, .06m), new Bracket(92788m, .08m), new Bracket(117268m, .093m), new Bracket(599016m, .103m), new Bracket(718814m, .113m), new Bracket(1198024m, .123m)})};
			// HeadOfHousehold takes the joint StandardDeduction, RentersCredit and
			// RentersCreditCap. It keeps the Single PersonalExemption of 124 and the Single AMT
			// figures, with its own phaseouts and schedule.
			mFilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData{AmtExemptionPhaseout = 280424m, AmtExemption = 74780m, ItemizedDeductionPhaseout = 305016m, RentersCreditCap = 87066m, RentersCredit = 120m, StandardDeduction = 9202m, PersonalExemption = 124m, ExemptionPhaseout = 305016m, IncomeTaxSchedule = new TaxRateSchedule(new Bracket[]{new Bracket(0m, .01m), new Bracket(17876m, .02m), new Bracket(42353m, .04m), new Bracket(54597m, .06m), new Bracket(67569m, .08m), new Bracket(79812m, .093m), new Bracket(407329m, .103m), new Bracket(488796m, .113m), new Bracket(814658m, .123m)})};
			// SurvivingSpouse gets the same FilingStatusData object as MarriedFilingJoint, not a
			// copy, so setting a property through either key changes both.
			mFilingStatusData[FilingStatus.SurvivingSpouse] = mFilingStatusData[FilingStatus.MarriedFilingJoint];
		}

		/// <summary>
		/// Builds the shared object on the first call and returns that same object on every later
		/// call, so changes made through any returned reference are visible to every caller.
		/// </summary>
		public static TaxData GetInstance()
		{
			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData();
			}
			return mTaxDataInstance;
		}
	}
}

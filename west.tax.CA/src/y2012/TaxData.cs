/*
 * Supplies the fixed 2012 California figures that the tax forms read. These are scalar amounts,
 * one FilingStatusData per filing status, withholding standard deductions and low-income
 * exemptions keyed by withholding category, and bracket schedules. GetInstance builds one shared
 * instance on its first call, and the protected constructor fills every table then, so callers
 * never see a half-filled object. Every value has a public setter, so a change made through any
 * reference is seen by all later callers of GetInstance.
 */
using west.tax.us;
using System.Collections.Generic;
using west.tax;

namespace west.tax.state.ca.y2012
{
	public class TaxData  : ITaxData 
	{
		/// <summary>
		/// Holds the single shared instance. It stays null until GetInstance first runs.
		/// </summary>
		static protected TaxData mTaxDataInstance;
		protected decimal mJchhCredit;
		protected decimal mExemptAllow;
		protected decimal mEstDeductionPerAllow;
		protected decimal mCasdiCap;
		protected decimal mDependentDeduction;
		protected decimal mCasdiRate;
		protected decimal mDependentExemption;
		/// <summary>
		/// A bracket schedule kept apart from the per-status income schedules, filled in the
		/// constructor.
		/// </summary>
		protected TaxRateSchedule mCdccWorksheet;
		protected decimal mAmtRate;
		
		public decimal JchhCredit { get { return mJchhCredit; } set { mJchhCredit = value; } }
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get { return mFilingStatusData; } set { mFilingStatusData = value; } }
		public decimal ExemptAllow { get { return mExemptAllow; } set { mExemptAllow = value; } }
		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get { return mWhStandardDeduction; } set { mWhStandardDeduction = value; } }
		public decimal EstDeductionPerAllow { get { return mEstDeductionPerAllow; } set { mEstDeductionPerAllow = value; } }
		public decimal CasdiCap { get { return mCasdiCap; } set { mCasdiCap = value; } }
		public Jurisdiction State { get { return mState; } set { mState = value; } }
		public Dictionary<WitholdingCategory, decimal> LowIncExempt { get { return mLowIncExempt; } set { mLowIncExempt = value; } }
		public decimal DependentDeduction { get { return mDependentDeduction; } set { mDependentDeduction = value; } }
		public decimal CasdiRate { get { return mCasdiRate; } set { mCasdiRate = value; } }
		public decimal DependentExemption { get { return mDependentExemption; } set { mDependentExemption = value; } }
		public TaxRateSchedule CdccWorksheet { get { return mCdccWorksheet; } set { mCdccWorksheet = value; } }
		public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get { return mWithholdingTables; } set { mWithholdingTables = value; } }
		public decimal AmtRate { get { return mAmtRate; } set { mAmtRate = value; } }
		
		/// <summary>
		/// These field initializers run before the constructor body. That is why the constructor
		/// can write into the dictionaries through their properties without creating them first.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
		protected Jurisdiction mState = Jurisdiction.CA;
		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
		protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
		
		/// <summary>
		/// Protected, so outside code must go through GetInstance while a subclass can still build
		/// its own data.
		/// </summary>
		protected TaxData()
		{
			mEstDeductionPerAllow = 83.0m;
			mExemptAllow = 9.35m;
			mJchhCredit = 409.0m;
			mDependentExemption = 321.0m;
			mCasdiCap = 95585.0m;
			mCasdiRate = 0.01m;
			mDependentDeduction = 950.0m;
			mAmtRate = 0.07m;
			// Like every schedule here, its brackets are listed in ascending order of their first
			// argument. The last bracket carries a rate of zero.
			mCdccWorksheet = new TaxRateSchedule( new Bracket[]{
			    new Bracket(0, 0.5m),
			    new Bracket(40000.0m, 0.43m),
			    new Bracket(70000.0m, 0.34m),
			    new Bracket(100000.0m, 0.0m)});
			// Single and Married1 get the same two amounts. Married2 and HeadOfHousehold get
			// amounts exactly twice as large, for example 628 against 314.
			WhStandardDeduction[WitholdingCategory.Single] = 314.0m;
			LowIncExempt[WitholdingCategory.Single] = 1044.0m;
			WhStandardDeduction[WitholdingCategory.Married1] = 314.0m;
			LowIncExempt[WitholdingCategory.Married1] = 1044.0m;
			WhStandardDeduction[WitholdingCategory.Married2] = 628.0m;
			LowIncExempt[WitholdingCategory.Married2] = 2088.0m;
			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 628.0m;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2088.0m;
			// Only Single, HeadOfHousehold and MarriedFilingJoint get withholding tables. Indexing
			// this dictionary with any other status throws KeyNotFoundException.
			WithholdingTables[FilingStatus.Single] = new TaxRateSchedule( new Bracket[]{
			    new Bracket(0, 0.011m),
			    new Bracket(610, 0.022m),
			    new Bracket(1446, 0.044m),
			    new Bracket(2282, 0.066m),
			    new Bracket(3168, 0.088m),
			    new Bracket(4002, 0.1023m),
			    new Bracket(20834, 0.1133m),
			    new Bracket(25000, 0.1243m),
			    new Bracket(41666, 0.1353m),
			    new Bracket(83334, 0.1463m)});
			WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule( new Bracket[]{
			    new Bracket(0, 0.011m),
			    new Bracket(1220, 0.022m),
			    new Bracket(2892, 0.044m),
			    new Bracket(3726, 0.066m),
			    new Bracket(4612, 0.088m),
			    new Bracket(5448, 0.1023m),
			    new Bracket(28334, 0.1133m),
			    new Bracket(34000, 0.1243m),
			    new Bracket(56666, 0.1353m),
			    new Bracket(83334, 0.1463m)});
			// This schedule has nine brackets, while the Single and HeadOfHousehold schedules have
			// ten.
			WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule( new Bracket[]{
			    new Bracket(0, 0.011m),
			    new Bracket(1220, 0.022m),
			    new Bracket(2892, 0.044m),
			    new Bracket(4564, 0.066m),
			    new Bracket(6336, 0.088m),
			    new Bracket(8004, 0.1023m),
			    new Bracket(41668, 0.1133m),
			    new Bracket(50000, 0.1243m),
			    new Bracket(83334, 0.1463m)});
			// Single, MarriedFilingSeparate, MarriedFilingJoint and HeadOfHousehold each get their
			// own FilingStatusData object with its own schedule. Only SurvivingSpouse reuses one,
			// further below.
			FilingStatusData StatusDataSingle = new FilingStatusData();
			StatusDataSingle.AmtExemptionPhaseout = 234072.0m;
			StatusDataSingle.AmtExemption = 62420.0m;
			StatusDataSingle.ItemizedDeductionPhaseout = 169730.0m;
			StatusDataSingle.RentersCreditCap = 36337.0m;
			StatusDataSingle.RentersCredit = 60.0m;
			StatusDataSingle.StandardDeduction = 3841.0m;
			StatusDataSingle.PersonalExemption = 104.0m;
			StatusDataSingle.ExemptionPhaseout = 169730.0m;
			StatusDataSingle.IncomeTaxSchedule = new TaxRateSchedule( new Bracket[]{
			    new Bracket(0, 0.01m),
			    new Bracket(7455, 0.02m),
			    new Bracket(17676, 0.04m),
			    new Bracket(27897, 0.06m),
			    new Bracket(38726, 0.08m),
			    new Bracket(48942, 0.093m),
			    new Bracket(250000, 0.103m),
			    new Bracket(300000, 0.113m),
			    new Bracket(500000, 0.123m)});
			// This object repeats the Single income schedule and the Single deduction, exemption
			// and renters figures. Only the two AMT amounts are lower.
			FilingStatusData StatusDataMfs = new FilingStatusData();
			StatusDataMfs.AmtExemptionPhaseout = 156047.0m;
			StatusDataMfs.AmtExemption = 41612.0m;
			StatusDataMfs.ItemizedDeductionPhaseout = 169730.0m;
			StatusDataMfs.RentersCreditCap = 36337.0m;
			StatusDataMfs.RentersCredit = 60.0m;
			StatusDataMfs.StandardDeduction = 3841.0m;
			StatusDataMfs.PersonalExemption = 104.0m;
			StatusDataMfs.ExemptionPhaseout = 169730.0m;
			StatusDataMfs.IncomeTaxSchedule = new TaxRateSchedule( new Bracket[]{
			    new Bracket(0, 0.01m),
			    new Bracket(7455, 0.02m),
			    new Bracket(17676, 0.04m),
			    new Bracket(27897, 0.06m),
			    new Bracket(38726, 0.08m),
			    new Bracket(48942, 0.093m),
			    new Bracket(250000, 0.103m),
			    new Bracket(300000, 0.113m),
			    new Bracket(500000, 0.123m)});
			// Most amounts here are the Single figures doubled, for example 7682 against 3841. The
			// exceptions are the AMT amounts and the two phaseout limits.
			FilingStatusData StatusDataMfj = new FilingStatusData();
			StatusDataMfj.AmtExemptionPhaseout = 312095.0m;
			StatusDataMfj.AmtExemption = 83225.0m;
			StatusDataMfj.ItemizedDeductionPhaseout = 339464.0m;
			StatusDataMfj.RentersCreditCap = 72674.0m;
			StatusDataMfj.RentersCredit = 120.0m;
			StatusDataMfj.StandardDeduction = 7682.0m;
			StatusDataMfj.PersonalExemption = 208.0m;
			StatusDataMfj.ExemptionPhaseout = 339464.0m;
			StatusDataMfj.IncomeTaxSchedule = new TaxRateSchedule( new Bracket[]{
			    new Bracket(0, 0.01m),
			    new Bracket(14910, 0.02m),
			    new Bracket(35352, 0.04m),
			    new Bracket(55794, 0.06m),
			    new Bracket(77452, 0.08m),
			    new Bracket(97884, 0.093m),
			    new Bracket(500000, 0.103m),
			    new Bracket(600000, 0.113m),
			    new Bracket(1000000, 0.123m)});
			// This object matches Single on the AMT amounts and the personal exemption, and
			// MarriedFilingJoint on the renters and standard-deduction amounts. Its own phaseout
			// limits and bracket thresholds lie between the two.
			FilingStatusData StatusDataHoh = new FilingStatusData();
			StatusDataHoh.AmtExemptionPhaseout = 234072.0m;
			StatusDataHoh.AmtExemption = 62420.0m;
			StatusDataHoh.ItemizedDeductionPhaseout = 254599.0m;
			StatusDataHoh.RentersCreditCap = 72674.0m;
			StatusDataHoh.RentersCredit = 120.0m;
			StatusDataHoh.StandardDeduction = 7682.0m;
			StatusDataHoh.PersonalExemption = 104.0m;
			StatusDataHoh.ExemptionPhaseout = 254599.0m;
			StatusDataHoh.IncomeTaxSchedule = new TaxRateSchedule( new Bracket[]{
			    new Bracket(0, 0.01m),
			    new Bracket(14920, 0.02m),
			    new Bracket(35351, 0.04m),
			    new Bracket(45571, 0.06m),
			    new Bracket(56400, 0.08m),
			    new Bracket(66618, 0.093m),
			    new Bracket(340000, 0.103m),
			    new Bracket(408000, 0.113m),
			    new Bracket(680000, 0.123m)});
			// After these assignments the dictionary holds all five statuses, so indexing
			// FilingStatusData with any of them succeeds.
			mFilingStatusData[FilingStatus.Single] = StatusDataSingle;
			mFilingStatusData[FilingStatus.MarriedFilingSeparate] = StatusDataMfs;
			mFilingStatusData[FilingStatus.MarriedFilingJoint] = StatusDataMfj;
			mFilingStatusData[FilingStatus.HeadOfHousehold] = StatusDataHoh;
			//For the moment QW and MFJ are the same
			mFilingStatusData[FilingStatus.SurvivingSpouse] = mFilingStatusData[FilingStatus.MarriedFilingJoint];
		}

		/// <summary>
		/// Returns the shared instance and builds it on the first call only.
		/// </summary>
		public static TaxData GetInstance()
		{
			if(mTaxDataInstance==null) 
			{
				//Create the instance here
				mTaxDataInstance = new TaxData();
			}
			// Every call after the first returns this same object, so values set through its
			// properties stay for the life of the process.
			return mTaxDataInstance;
		}
	}

}

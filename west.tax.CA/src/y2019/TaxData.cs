/*
 * Holds one fixed set of tax figures for jurisdiction CA in the y2019 namespace. The figures
 * include flat rates and amounts, withholding schedules, credit formulas keyed by a count from 0
 * to 3, and per-filing-status data held in FilingStatusData objects. GetInstance builds a single
 * TaxData on its first call, and the protected constructor fills every field then; later calls
 * return that same object. Every property has a public setter and the dictionaries are handed out
 * by reference, so a change made by any caller is seen by all later callers of GetInstance.
 */
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2019
{
	/// <summary>
	/// Groups the figures that differ by filing status, and TaxData keeps one of these per
	/// FilingStatus in its FilingStatusData dictionary. The class sets no defaults, so a property
	/// left out of an object initializer stays 0, or null for IncomeTaxSchedule.
	/// </summary>
	public class FilingStatusData
	{
		protected decimal mExemptionPhaseout;
		protected TaxRateSchedule mIncomeTaxSchedule;
		protected decimal mAmtExemption;
		protected decimal mRentersCredit;
		protected decimal mAmtExemptionPhaseout;
		protected decimal mStandardDeduction;
		protected decimal mRentersCreditCap;
		protected decimal mItemizedDeductionPhaseout;
		protected decimal mPersonalExemption;
		public decimal ExemptionPhaseout
		{
			get { return mExemptionPhaseout;}
			set { mExemptionPhaseout = value;}
		} 
		public TaxRateSchedule IncomeTaxSchedule
		{
			get { return mIncomeTaxSchedule;}
			set { mIncomeTaxSchedule = value;}
		} 
		public decimal AmtExemption
		{
			get { return mAmtExemption;}
			set { mAmtExemption = value;}
		} 
		public decimal RentersCredit
		{
			get { return mRentersCredit;}
			set { mRentersCredit = value;}
		} 
		public decimal AmtExemptionPhaseout
		{
			get { return mAmtExemptionPhaseout;}
			set { mAmtExemptionPhaseout = value;}
		} 
		public decimal StandardDeduction
		{
			get { return mStandardDeduction;}
			set { mStandardDeduction = value;}
		} 
		public decimal RentersCreditCap
		{
			get { return mRentersCreditCap;}
			set { mRentersCreditCap = value;}
		} 
		public decimal ItemizedDeductionPhaseout
		{
			get { return mItemizedDeductionPhaseout;}
			set { mItemizedDeductionPhaseout = value;}
		} 
		public decimal PersonalExemption
		{
			get { return mPersonalExemption;}
			set { mPersonalExemption = value;}
		} 
	}
	/// <summary>
	/// Implements ITaxData as one object per process, reached through GetInstance.
	/// </summary>
	public class TaxData : ITaxData
	{
		/// <summary>
		/// Shared by all callers, set once by GetInstance and never reset in this class.
		/// </summary>
		protected static TaxData mTaxDataInstance;
		/// <summary>
		/// Starts as CA; the constructor leaves it unchanged.
		/// </summary>
		protected Jurisdiction mState = Jurisdiction.CA;
		/// <summary>
		/// The field initializers create empty dictionaries. The constructor fills mLowIncExempt,
		/// mWhStandardDeduction, mWithholdingTables and mFilingStatusData in place, but replaces
		/// mEitcFormulas and mEitcAlternateFormulas with new dictionaries.
		/// </summary>
		protected Dictionary<WitholdingCategory,decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
		/// <summary>
		/// Filled only for Single, HeadOfHousehold and MarriedFilingJoint, so reading
		/// MarriedFilingSeparate or SurvivingSpouse through the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		protected Dictionary<FilingStatus,TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
		/// <summary>
		/// Keys run from 0 to 3 in both EITC dictionaries, and any other key throws
		/// KeyNotFoundException on indexer access.
		/// </summary>
		protected Dictionary<int,CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
		protected Dictionary<int,CreditFormula> mEitcAlternateFormulas = new Dictionary<int, CreditFormula>();
		protected Dictionary<WitholdingCategory,decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
		protected Dictionary<FilingStatus,FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		/// <summary>
		/// These scalar fields start at 0 and get their values in the constructor.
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
		protected decimal mDependentDeduction;
		public decimal LirAdjustment
		{
			get { return mLirAdjustment;}
			set { mLirAdjustment = value;}
		} 
		public decimal ExemptAllow
		{
			get { return mExemptAllow;}
			set { mExemptAllow = value;}
		} 
		public decimal EstDeductionPerAllow
		{
			get { return mEstDeductionPerAllow;}
			set { mEstDeductionPerAllow = value;}
		} 
		public decimal PhaseoutIncrement
		{
			get { return mPhaseoutIncrement;}
			set { mPhaseoutIncrement = value;}
		} 
		public Jurisdiction State
		{
			get { return mState;}
			set { mState = value;}
		}
		public Dictionary<WitholdingCategory,decimal> LowIncExempt
		{
			get { return mLowIncExempt;}
			set { mLowIncExempt = value;}
		} 
		public decimal DependentExemption
		{
			get { return mDependentExemption;}
			set { mDependentExemption = value;}
		} 
		public Dictionary<FilingStatus,TaxRateSchedule> WithholdingTables
		{
			get { return mWithholdingTables;}
			set { mWithholdingTables = value;}
		} 
		public decimal JchhCredit
		{
			get { return mJchhCredit;}
			set { mJchhCredit = value;}
		} 
		public Dictionary<int,CreditFormula> EitcFormulas
		{
			get { return mEitcFormulas;}
			set { mEitcFormulas = value;}
		} 
		public decimal CasdiCap
		{
			get { return mCasdiCap;}
			set { mCasdiCap = value;}
		} 
		public decimal EitcInvestmentCap
		{
			get { return mEitcInvestmentCap;}
			set { mEitcInvestmentCap = value;}
		} 
		public decimal AmtRate
		{
			get { return mAmtRate;}
			set { mAmtRate = value;}
		} 
		public Dictionary<int,CreditFormula> EitcAlternateFormulas
		{
			get { return mEitcAlternateFormulas;}
			set { mEitcAlternateFormulas = value;}
		} 
		public decimal PhaseoutThreshold
		{
			get { return mPhaseoutThreshold;}
			set { mPhaseoutThreshold = value;}
		} 
		public decimal CasdiRate
		{
			get { return mCasdiRate;}
			set { mCasdiRate = value;}
		} 
		public TaxRateSchedule CdccWorksheet
		{
			get { return mCdccWorksheet;}
			set { mCdccWorksheet = value;}
		} 
		public decimal PhaseoutStep
		{
			get { return mPhaseoutStep;}
			set { mPhaseoutStep = value;}
		} 
		public decimal TentativeCredit
		{
			get { return mTentativeCredit;}
			set { mTentativeCredit = value;}
		} 
		public Dictionary<WitholdingCategory,decimal> WhStandardDeduction
		{
			get { return mWhStandardDeduction;}
			set { mWhStandardDeduction = value;}
		} 
		public Dictionary<FilingStatus,FilingStatusData> FilingStatusData
		{
			get { return mFilingStatusData;}
			set { mFilingStatusData = value;}
		} 
		public decimal DependentDeduction
		{
			get { return mDependentDeduction;}
			set { mDependentDeduction = value;}
		}
		
		/// <summary>
		/// Protected, so outside code reaches the object only through GetInstance, though a
		/// subclass can still construct its own.
		/// </summary>
		protected TaxData()
		{
			mEstDeductionPerAllow = 83M;
			mExemptAllow = 10.82M;
			mJchhCredit = 484M;
			mDependentExemption = 378M;
			mCasdiCap = 118371M;
			mCasdiRate = 0.01M;
			mDependentDeduction = 1100M;
			mAmtRate = 0.07M;
			mEitcInvestmentCap = 3600M;
			// Each Bracket pairs an amount with a rate. Here the amounts ascend through 0, 40000,
			// 70000 and 100000 while the rates fall from 0.5 to 0.0.
			mCdccWorksheet = new TaxRateSchedule(new Bracket []{ 
				new Bracket (0M,0.5M), 
				new Bracket (40000M,0.43M), 
				new Bracket (70000M,0.34M), 
				new Bracket (100000M,0.0M)});
			// Four formulas keyed 0 to 3. In each entry PhaseInRate equals PhaseOutRate and
			// IncomeBase equals StartPhaseOut, and AdjustmentRate, BracketSize and
			// EitcFixedPhasedOutAt are the same across all four entries.
			mEitcFormulas = new Dictionary<int, CreditFormula>{
				{3, new CreditFormula{PhaseInRate = 0.45M, PhaseOutRate = 0.45M, IncomeBase = 7825M, StartPhaseOut = 7825M, AdjustmentRate = 0.85M, BracketSize = 50M, EitcFixedPhasedOutAt = 30000M}},
				{2, new CreditFormula{PhaseInRate = 0.4M, PhaseOutRate = 0.4M, IncomeBase = 7825M, StartPhaseOut = 7825M, AdjustmentRate = 0.85M, BracketSize = 50M, EitcFixedPhasedOutAt = 30000M}},
				{1, new CreditFormula{PhaseInRate = 0.34M, PhaseOutRate = 0.34M, IncomeBase = 5575M, StartPhaseOut = 5575M, AdjustmentRate = 0.85M, BracketSize = 50M, EitcFixedPhasedOutAt = 30000M}},
				{0, new CreditFormula{PhaseInRate = 0.0765M, PhaseOutRate = 0.0765M, IncomeBase = 3691M, StartPhaseOut = 3691M, AdjustmentRate = 0.85M, BracketSize = 50M, EitcFixedPhasedOutAt = 30000M}},
			};			
			mLirAdjustment = 1755M;
			mTentativeCredit = 1000M;
			mPhaseoutThreshold = 25000M;
			mPhaseoutIncrement = 20M;
			mPhaseoutStep = 100M;
			// Unlike mEitcFormulas, these entries use different phase-in and phase-out rates, for
			// example 0.0633 against 0.0288 for key 1. IncomeBase still equals StartPhaseOut, and
			// the last three fields match the other set.
			mEitcAlternateFormulas = new Dictionary<int, CreditFormula>{
				{3, new CreditFormula{PhaseInRate = 0.0415M, PhaseOutRate = 0.0378M, IncomeBase = 14302M, StartPhaseOut = 14302M, AdjustmentRate = 0.85M, BracketSize = 50M, EitcFixedPhasedOutAt = 30000M}},
				{2, new CreditFormula{PhaseInRate = 0.042M, PhaseOutRate = 0.0375M, IncomeBase = 14137M, StartPhaseOut = 14137M, AdjustmentRate = 0.85M, BracketSize = 50M, EitcFixedPhasedOutAt = 30000M}},
				{1, new CreditFormula{PhaseInRate = 0.0633M, PhaseOutRate = 0.0288M, IncomeBase = 9381M, StartPhaseOut = 9381M, AdjustmentRate = 0.85M, BracketSize = 50M, EitcFixedPhasedOutAt = 30000M}},
				{0, new CreditFormula{PhaseInRate = 0.0543M, PhaseOutRate = 0.0092M, IncomeBase = 4334M, StartPhaseOut = 4334M, AdjustmentRate = 0.85M, BracketSize = 50M, EitcFixedPhasedOutAt = 30000M}},
			};
			// Single and Married1 hold the same pair of figures, and Married2 and HeadOfHousehold
			// hold the same pair. In each case the second pair is twice the first: 367 * 2 = 734
			// and 1214 * 2 = 2429 (rounded).
			mWhStandardDeduction[WitholdingCategory.Single] = 367M;
			mLowIncExempt[WitholdingCategory.Single] = 1214M;
			mWhStandardDeduction[WitholdingCategory.Married1] = 367M;
			mLowIncExempt[WitholdingCategory.Married1] = 1214M;
			mWhStandardDeduction[WitholdingCategory.Married2] = 734M;
			mLowIncExempt[WitholdingCategory.Married2] = 2429M;
			mWhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 734M;
			mLowIncExempt[WitholdingCategory.HeadOfHousehold] = 2429M;
			// Each withholding schedule lists its bracket starting amounts in ascending order.
			// Single and HeadOfHousehold both end with a top bracket at 83334.
			mWithholdingTables[FilingStatus.Single] =  new TaxRateSchedule(new Bracket []{ 
					new Bracket (0M,0.011M),
					new Bracket (712M,0.022M),
					new Bracket (1688M,0.044M),
					new Bracket (2664M,0.066M),
					new Bracket (3698M,0.088M),
					new Bracket (4674M,0.1023M),
					new Bracket (23874M,0.1133M),
					new Bracket (28650M,0.1243M),
					new Bracket (47748M,0.1353M),
					new Bracket (83334M,0.1463M)});
			// The first two amounts here, 1424 and 3376, are twice Single's 712 and 1688 and match
			// MarriedFilingJoint's. Every MarriedFilingJoint amount except 83334 is twice a Single
			// amount, for example 95496 = 2 * 47748 and 9348 = 2 * 4674.
			mWithholdingTables[FilingStatus.HeadOfHousehold] =  new TaxRateSchedule(new Bracket []{ 
					new Bracket (0M,0.011M),
					new Bracket (1424M,0.022M),
					new Bracket (3376M,0.044M),
					new Bracket (4352M,0.066M),
					new Bracket (5386M,0.088M),
					new Bracket (6362M,0.1023M),
					new Bracket (32468M,0.1133M),
					new Bracket (38962M,0.1243M),
					new Bracket (64938M,0.1353M),
					new Bracket (83334M,0.1463M)});
			// This table has ten brackets like the other two, and its rate of 0.1353 starts at
			// 83334.
			mWithholdingTables[FilingStatus.MarriedFilingJoint] =  new TaxRateSchedule(new Bracket []{ 
					new Bracket (0M,0.011M),
					new Bracket (1424M,0.022M),
					new Bracket (3376M,0.044M),
					new Bracket (5328M,0.066M),
					new Bracket (7396M,0.088M),
					new Bracket (9348M,0.1023M),
					new Bracket (47748M,0.1133M),
					new Bracket (57300M,0.1243M),
					new Bracket (83334M,0.1353M),
					new Bracket (95496M,0.1463M)});
			// Single and MarriedFilingSeparate have identical brackets and deductions but different AMT
			// exemption figures: 73748 against 49163.
			FilingStatusData[FilingStatus.Single] = new FilingStatusData{
				AmtExemptionPhaseout = 276552M,
				AmtExemption = 73748M,
				ItemizedDeductionPhaseout = 200534M,
				RentersCreditCap = 42932M,
				RentersCredit = 60M,
				StandardDeduction = 4537M,
				PersonalExemption = 122M,
				ExemptionPhaseout = 200534M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket []{ 
					new Bracket (0M,0.01M),
					new Bracket (8809M,0.02M),
					new Bracket (20883M,0.04M),
					new Bracket (32960M,0.06M),
					new Bracket (45753M,0.08M),
					new Bracket (57824M,0.093M),
					new Bracket (295373M,0.103M),
					new Bracket (354445M,0.113M),
					new Bracket (590742M,0.123M)})
			};
			// Inside TaxData the name FilingStatusData before the indexer is the dictionary
			// property, while after new it names the class. Besides AmtExemption,
			// AmtExemptionPhaseout also differs from Single: 184365 against 276552.
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData{
				AmtExemptionPhaseout = 184365M,
				AmtExemption = 49163M,
				ItemizedDeductionPhaseout = 200534M,
				RentersCreditCap = 42932M,
				RentersCredit = 60M,
				StandardDeduction = 4537M,
				PersonalExemption = 122M,
				ExemptionPhaseout = 200534M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket []{ 
					new Bracket (0M,0.01M),
					new Bracket (8809M,0.02M),
					new Bracket (20883M,0.04M),
					new Bracket (32960M,0.06M),
					new Bracket (45753M,0.08M),
					new Bracket (57824M,0.093M),
					new Bracket (295373M,0.103M),
					new Bracket (354445M,0.113M),
					new Bracket (590742M,0.123M)})
			};
			// Most amounts here are twice Single's. StandardDeduction 9074 = 2 * 4537,
			// PersonalExemption 244 = 2 * 122, RentersCredit 120 = 2 * 60 and RentersCreditCap
			// 85864 = 2 * 42932. The bracket amounts 17618 and 41766 are twice 8809 and 20883.
			FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData{
				AmtExemptionPhaseout = 368737M,
				AmtExemption = 98330M,
				ItemizedDeductionPhaseout = 401072M,
				RentersCreditCap = 85864M,
				RentersCredit = 120M,
				StandardDeduction = 9074M,
				PersonalExemption = 244M,
				ExemptionPhaseout = 401072M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket []{ 
					new Bracket (0M,0.01M),
					new Bracket (17618M,0.02M),
					new Bracket (41766M,0.04M),
					new Bracket (65920M,0.06M),
					new Bracket (91506M,0.08M),
					new Bracket (115648M,0.093M),
					new Bracket (590746M,0.103M),
					new Bracket (708890M,0.113M),
					new Bracket (1181484M,0.123M)})
			};
			// Mixes figures from other statuses. StandardDeduction, RentersCredit and
			// RentersCreditCap equal MarriedFilingJoint's, while PersonalExemption and both AMT
			// figures equal Single's. Its phaseouts and income brackets appear under no other
			// status.
			FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData{
				AmtExemptionPhaseout = 276552M,
				AmtExemption = 73748M,
				ItemizedDeductionPhaseout = 300805M,
				RentersCreditCap = 85864M,
				RentersCredit = 120M,
				StandardDeduction = 9074M,
				PersonalExemption = 122M,
				ExemptionPhaseout = 300805M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket []{ 
					new Bracket (0M,0.01M),
					new Bracket (17629M,0.02M),
					new Bracket (41768M,0.04M),
					new Bracket (53843M,0.06M),
					new Bracket (66636M,0.08M),
					new Bracket (78710M,0.093M),
					new Bracket (401705M,0.103M),
					new Bracket (482047M,0.113M),
					new Bracket (803410M,0.123M)})
			};
			// SurvivingSpouse shares the very same FilingStatusData object as MarriedFilingJoint,
			// not a copy, so setting a property through either key changes both entries.
			FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
		}
		/// <summary>
		/// The constructor runs only while mTaxDataInstance is null. Each later call returns the
		/// same object, so values changed through its setters stay in effect for every caller.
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

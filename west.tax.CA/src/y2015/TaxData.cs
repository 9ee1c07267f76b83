/*
 * Holds California constants for 2015 in one shared TaxData object that GetInstance builds on
 * first use. The protected constructor fills scalar rates and caps, the EitcFormulas map, two
 * withholding amount maps keyed by WitholdingCategory, three withholding rate tables and one
 * FilingStatusData record per filing status. Each record bundles that status's deduction,
 * exemption, renters credit, phase-out and Amt amounts with its income tax brackets. Every
 * property has a public setter, so a change made by one caller is seen by every other caller
 * holding the instance.
 */
using System.Collections.Generic;

using west.tax.us;

namespace west.tax.state.ca.y2015
{
	/// <summary>
	/// Plain holder of per-status amounts with no logic of its own; in the code here it is filled
	/// only by object initializers in the TaxData constructor.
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
			get { return this.mExemptionPhaseout; }
			set { this.mExemptionPhaseout = value; }
		}
		public TaxRateSchedule IncomeTaxSchedule
		{
			get { return this.mIncomeTaxSchedule; }
			set { this.mIncomeTaxSchedule = value; }
		}
		public decimal AmtExemption
		{
			get { return this.mAmtExemption; }
			set { this.mAmtExemption = value; }
		}
		public decimal RentersCredit
		{
			get { return this.mRentersCredit; }
			set { this.mRentersCredit = value; }
		}
		public decimal AmtExemptionPhaseout
		{
			get { return this.mAmtExemptionPhaseout; }
			set { this.mAmtExemptionPhaseout = value; }
		}
		public decimal StandardDeduction
		{
			get { return this.mStandardDeduction; }
			set { this.mStandardDeduction = value; }
		}
		public decimal RentersCreditCap
		{
			get { return this.mRentersCreditCap; }
			set { this.mRentersCreditCap = value; }
		}
		public decimal ItemizedDeductionPhaseout
		{
			get { return this.mItemizedDeductionPhaseout; }
			set { this.mItemizedDeductionPhaseout = value; }
		}
		public decimal PersonalExemption
		{
			get { return this.mPersonalExemption; }
			set { this.mPersonalExemption = value; }
		}
	}

	/// <summary>
	/// Outside subclasses an instance is reached through GetInstance, since the constructor is
	/// protected.
	/// </summary>
	public class TaxData : ITaxData
	{
		/// <summary>
		/// Cached shared instance; null until the first GetInstance call.
		/// </summary>
		protected static TaxData mTaxDataInstance = null;

		protected decimal mJchhCredit;

		/// <summary>
		/// Field initializers create these dictionaries before the constructor body runs, which is
		/// why the constructor can assign through the indexers of FilingStatusData,
		/// WhStandardDeduction, LowIncExempt and WithholdingTables without creating them first.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

		protected decimal mExemptAllow;

		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

		protected decimal mEstDeductionPerAllow;

		protected decimal mEitcInvestmentCap;

		/// <summary>
		/// This empty dictionary is replaced in the constructor by one holding keys 0 to 3.
		/// </summary>
		protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();

		protected decimal mCasdiCap;

		/// <summary>
		/// Defaults to CA and is not changed by the constructor.
		/// </summary>
		protected Jurisdiction mState = Jurisdiction.CA;

		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

		protected decimal mDependentDeduction;

		protected decimal mCasdiRate;

		protected decimal mDependentExemption;

		protected TaxRateSchedule mCdccWorksheet;

		/// <summary>
		/// Keyed by FilingStatus, unlike the two WitholdingCategory maps above.
		/// </summary>
		protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

		protected decimal mAmtRate;

		public decimal JchhCredit
		{
			get { return this.mJchhCredit; }
			set { this.mJchhCredit = value; }
		}
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
		{
			get { return this.mFilingStatusData; }
			set { this.mFilingStatusData = value; }
		}
		public decimal ExemptAllow
		{
			get { return this.mExemptAllow; }
			set { this.mExemptAllow = value; }
		}
		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
		{
			get { return this.mWhStandardDeduction; }
			set { this.mWhStandardDeduction = value; }
		}
		public decimal EstDeductionPerAllow
		{
			get { return this.mEstDeductionPerAllow; }
			set { this.mEstDeductionPerAllow = value; }
		}
		public decimal EitcInvestmentCap
		{
			get { return this.mEitcInvestmentCap; }
			set { this.mEitcInvestmentCap = value; }
		}
		public Dictionary<int, CreditFormula> EitcFormulas
		{
			get { return this.mEitcFormulas; }
			set { this.mEitcFormulas = value; }
		}
		public decimal CasdiCap
		{
			get { return this.mCasdiCap; }
			set { this.mCasdiCap = value; }
		}
		public Jurisdiction State
		{
			get { return this.mState; }
			set { this.mState = value; }
		}
		public Dictionary<WitholdingCategory, decimal> LowIncExempt
		{
			get { return this.mLowIncExempt; }
			set { this.mLowIncExempt = value; }
		}
		public decimal DependentDeduction
		{
			get { return this.mDependentDeduction; }
			set { this.mDependentDeduction = value; }
		}
		public decimal CasdiRate
		{
			get { return this.mCasdiRate; }
			set { this.mCasdiRate = value; }
		}
		public decimal DependentExemption
		{
			get { return this.mDependentExemption; }
			set { this.mDependentExemption = value; }
		}
		public TaxRateSchedule CdccWorksheet
		{
			get { return this.mCdccWorksheet; }
			set { this.mCdccWorksheet = value; }
		}
		public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
		{
			get { return this.mWithholdingTables; }
			set { this.mWithholdingTables = value; }
		}
		public decimal AmtRate
		{
			get { return this.mAmtRate; }
			set { this.mAmtRate = value; }
		}
		/// <summary>
		/// The blocks can be reordered freely except that the SurvivingSpouse line must stay after
		/// the MarriedFilingJoint record is stored, because it reads that entry through the indexer
		/// and would throw KeyNotFoundException if it were missing.
		/// </summary>
		protected TaxData()
		{
			this.mEstDeductionPerAllow = 83.0M;
			this.mExemptAllow = 9.9M;
			this.mJchhCredit = 431.0M;
			this.mDependentExemption = 337.0M;
			this.mCasdiCap = 104378.0M;
			this.mCasdiRate = 0.009M;
			this.mDependentDeduction = 1050.0M;
			this.mAmtRate = 0.07M;
			this.mEitcInvestmentCap = 3400.0M;
			// The first arguments rise from 0.0 to 100000 and the second ones fall from 0.5 to
			// 0.0.
			this.mCdccWorksheet = new TaxRateSchedule(new Bracket[] { new Bracket(0.0M, 0.5M), new Bracket(40000.0M, 0.43M), new Bracket(70000.0M, 0.34M), new Bracket(100000.0M, 0.0M) });
			// Only keys 0, 1, 2 and 3 exist, so a lookup with any other int finds no formula. All
			// four share AdjustmentRate 0.85 and BracketSize 50, and in each one PhaseInRate
			// equals PhaseOutRate and IncomeBase equals StartPhaseOut.
			this.mEitcFormulas = new Dictionary<int, CreditFormula>() { { 3, new CreditFormula() 
		{ 
			PhaseInRate = 0.45M, 
			PhaseOutRate = 0.45M, 
			IncomeBase = 6935.0M, 
			StartPhaseOut = 6935.0M, 
			AdjustmentRate = 0.85M, 
			BracketSize = 50
		}
	},
 { 2, new CreditFormula() 
		{ 
			PhaseInRate = 0.4M, 
			PhaseOutRate = 0.4M, 
			IncomeBase = 6935.0M, 
			StartPhaseOut = 6935.0M, 
			AdjustmentRate = 0.85M, 
			BracketSize = 50
		}
	}, 
 { 1, new CreditFormula() 
		{ 
			PhaseInRate = 0.34M, 
			PhaseOutRate = 0.34M, 
			IncomeBase = 4940.0M, 
			StartPhaseOut = 4940.0M, 
			AdjustmentRate = 0.85M, 
			BracketSize = 50
		}
	}, 
 { 0, new CreditFormula() 
		{ 
			PhaseInRate = 0.0765M, 
			PhaseOutRate = 0.0765M, 
			IncomeBase = 3290.0M, 
			StartPhaseOut = 3290.0M, 
			AdjustmentRate = 0.85M, 
			BracketSize = 50
		}
	} };
			// Both maps get exactly these four keys; Single and Married1 share 333 and 1106, and
			// Married2 and HeadOfHousehold share 665 and 2211.
			this.WhStandardDeduction[WitholdingCategory.Single] = 333.0M;
			this.LowIncExempt[WitholdingCategory.Single] = 1106.0M;
			this.WhStandardDeduction[WitholdingCategory.Married1] = 333.0M;
			this.LowIncExempt[WitholdingCategory.Married1] = 1106.0M;
			this.WhStandardDeduction[WitholdingCategory.Married2] = 665.0M;
			this.LowIncExempt[WitholdingCategory.Married2] = 2211.0M;
			this.WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 665.0M;
			this.LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2211.0M;
			// Only Single, HeadOfHousehold and MarriedFilingJoint get a withholding table, so a
			// lookup for MarriedFilingSeparate or SurvivingSpouse finds nothing in this map. Each
			// table's first arguments rise from 0.0.
			this.WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, 0.011M),
					new Bracket(646.0M, 0.022M),
					new Bracket(1530.0M, 0.044M),
					new Bracket(2416.0M, 0.066M),
					new Bracket(3354.0M, 0.088M),
					new Bracket(4240.0M, 0.1023M),
					new Bracket(21654.0M, 0.1133M),
					new Bracket(25984.0M, 0.1243M),
					new Bracket(43308.0M, 0.1353M),
					new Bracket(83334.0M, 0.1463M)
				});
			this.WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, 0.011M),
					new Bracket(1292.0M, 0.022M),
					new Bracket(3062.0M, 0.044M),
					new Bracket(3948.0M, 0.066M),
					new Bracket(4886.0M, 0.088M),
					new Bracket(5770.0M, 0.1023M),
					new Bracket(29448.0M, 0.1133M),
					new Bracket(35338.0M, 0.1243M),
					new Bracket(58898.0M, 0.1353M),
					new Bracket(83334.0M, 0.1463M)
				});
			// This table has ten brackets reaching 0.1463, like the single and
			// head-of-household tables.
			this.WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, 0.011M),
					new Bracket(1292.0M, 0.022M),
					new Bracket(3060.0M, 0.044M),
					new Bracket(4832.0M, 0.066M),
					new Bracket(6708.0M, 0.088M),
					new Bracket(8480.0M, 0.1023M),
					new Bracket(43308.0M, 0.1133M),
					new Bracket(51968.0M, 0.1243M),
					new Bracket(83334.0M, 0.1353M),
					new Bracket(86616.0M, 0.1463M)
				});
			// Single and MarriedFilingSeparate have identical brackets, deductions, exemptions and
			// renters credit amounts and differ only in AmtExemption and AmtExemptionPhaseout. In
			// every record ExemptionPhaseout equals ItemizedDeductionPhaseout.
			this.FilingStatusData[FilingStatus.Single] = new FilingStatusData()
			{
				AmtExemptionPhaseout = 246451.0M,
				AmtExemption = 65721.0M,
				ItemizedDeductionPhaseout = 178706.0M,
				RentersCreditCap = 38259.0M,
				RentersCredit = 60.0M,
				StandardDeduction = 4044.0M,
				PersonalExemption = 109.0M,
				ExemptionPhaseout = 178706.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, 0.01M),
					new Bracket(7850.0M, 0.02M),
					new Bracket(18610.0M, 0.04M),
					new Bracket(29372.0M, 0.06M),
					new Bracket(40773.0M, 0.08M),
					new Bracket(51530.0M, 0.093M),
					new Bracket(263222.0M, 0.103M),
					new Bracket(315866.0M, 0.113M),
					new Bracket(526443.0M, 0.123M)
				})
			};
			this.FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData()
			{
				AmtExemptionPhaseout = 164299.0M,
				AmtExemption = 43812.0M,
				ItemizedDeductionPhaseout = 178706.0M,
				RentersCreditCap = 38259.0M,
				RentersCredit = 60.0M,
				StandardDeduction = 4044.0M,
				PersonalExemption = 109.0M,
				ExemptionPhaseout = 178706.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, 0.01M),
					new Bracket(7850.0M, 0.02M),
					new Bracket(18610.0M, 0.04M),
					new Bracket(29372.0M, 0.06M),
					new Bracket(40773.0M, 0.08M),
					new Bracket(51530.0M, 0.093M),
					new Bracket(263222.0M, 0.103M),
					new Bracket(315866.0M, 0.113M),
					new Bracket(526443.0M, 0.123M)
				})
			};
			// StandardDeduction, PersonalExemption, RentersCredit, RentersCreditCap and every
			// bracket threshold here are exactly twice the Single values, for example 7850 × 2 =
			// 15700 and 4044 × 2 = 8088. The phase-out and Amt amounts are not doubled: 178706 × 2
			// = 357412, not 357417, and 65721 × 2 = 131442, not 87627.
			this.FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData()
			{
				AmtExemptionPhaseout = 328601.0M,
				AmtExemption = 87627.0M,
				ItemizedDeductionPhaseout = 357417.0M,
				RentersCreditCap = 76518.0M,
				RentersCredit = 120.0M,
				StandardDeduction = 8088.0M,
				PersonalExemption = 218.0M,
				ExemptionPhaseout = 357417.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, 0.01M),
					new Bracket(15700.0M, 0.02M),
					new Bracket(37220.0M, 0.04M),
					new Bracket(58744.0M, 0.06M),
					new Bracket(81546.0M, 0.08M),
					new Bracket(103060.0M, 0.093M),
					new Bracket(526444.0M, 0.103M),
					new Bracket(631732.0M, 0.113M),
					new Bracket(1052886.0M, 0.123M)
				})
			};
			// HeadOfHousehold takes StandardDeduction, RentersCredit and RentersCreditCap from the
			// MarriedFilingJoint values and PersonalExemption, AmtExemption and
			// AmtExemptionPhaseout from the Single values, but has its own brackets and
			// phase-outs.
			this.FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData()
			{
				AmtExemptionPhaseout = 246451.0M,
				AmtExemption = 65721.0M,
				ItemizedDeductionPhaseout = 268063.0M,
				RentersCreditCap = 76518.0M,
				RentersCredit = 120.0M,
				StandardDeduction = 8088.0M,
				PersonalExemption = 109.0M,
				ExemptionPhaseout = 268063.0M,
				IncomeTaxSchedule = new TaxRateSchedule(new Bracket[] {
					new Bracket(0.0M, 0.01M),
					new Bracket(15710.0M, 0.02M),
					new Bracket(37221.0M, 0.04M),
					new Bracket(47982.0M, 0.06M),
					new Bracket(59383.0M, 0.08M),
					new Bracket(70142.0M, 0.093M),
					new Bracket(357981.0M, 0.103M),
					new Bracket(429578.0M, 0.113M),
					new Bracket(715962.0M, 0.123M)
				})
			};
			// SurvivingSpouse gets the same object, not a copy, so setting a property through
			// either key changes both.
			this.FilingStatusData[FilingStatus.SurvivingSpouse] = this.FilingStatusData[FilingStatus.MarriedFilingJoint];
		}
		/// <summary>
		/// The first call runs the protected constructor and caches the result; every later call
		/// returns that same object.
		/// </summary>
		public static TaxData GetInstance()
		{
			if (TaxData.mTaxDataInstance == null)
			{
				TaxData.mTaxDataInstance = new TaxData();
			}
			return TaxData.mTaxDataInstance;
		}
	}
}

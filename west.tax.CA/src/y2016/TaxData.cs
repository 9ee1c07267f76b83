/*
 * Holds one fixed set of California figures for 2016, as named by the namespace. These cover
 * scalar rates and caps, credit formulas keyed by an int, withholding amounts and rate tables
 * keyed by category or filing status, and a FilingStatusData record for each filing status.
 * GetInstance creates a single TaxData on its first call, and the protected constructor fills
 * every value. All later calls get that same object back. Every property has a public setter, so a
 * change made by one caller stays in the shared instance for all later readers.
 */
using System;
using west.tax;
using west.tax.state.ca.y2016;
using west.tax.us;
using System.Collections.Generic;

namespace west.tax.state.ca.y2016
{
	/// <summary>
	/// A plain container with no validation; any member left unset stays at decimal zero, or null
	/// for IncomeTaxSchedule.
	/// </summary>
	public class FilingStatusData {
		protected decimal mExemptionPhaseout;
		protected TaxRateSchedule mIncomeTaxSchedule;
		protected decimal mAmtExemption;
		protected decimal mRentersCredit;
		protected decimal mAmtExemptionPhaseout;
		protected decimal mStandardDeduction;
		protected decimal mRentersCreditCap;
		protected decimal mItemizedDeductionPhaseout;
		protected decimal mPersonalExemption;
	
		public decimal ExemptionPhaseout { get{return mExemptionPhaseout;} set{mExemptionPhaseout=value;} }
		public TaxRateSchedule IncomeTaxSchedule { get{return mIncomeTaxSchedule;} set{mIncomeTaxSchedule=value;} }
		public decimal AmtExemption { get{return mAmtExemption;} set{mAmtExemption=value;} }
		public decimal RentersCredit { get{return mRentersCredit;} set{mRentersCredit=value;} }
		public decimal AmtExemptionPhaseout { get{return mAmtExemptionPhaseout;} set{mAmtExemptionPhaseout=value;} }
		public decimal StandardDeduction { get{return mStandardDeduction;} set{mStandardDeduction=value;} }
		public decimal RentersCreditCap { get{return mRentersCreditCap;} set{mRentersCreditCap=value;} }
		public decimal ItemizedDeductionPhaseout { get{return mItemizedDeductionPhaseout;} set{mItemizedDeductionPhaseout=value;} }
		public decimal PersonalExemption { get{return mPersonalExemption;} set{mPersonalExemption=value;} }
	}
	
	/// <summary>
	/// Reached through GetInstance; the protected constructor keeps outside code from building
	/// separate copies, though subclasses still can.
	/// </summary>
	public class TaxData : ITaxData {

		/// <summary>
		/// Stays null until the first GetInstance call and then holds the one shared object for the
		/// process.
		/// </summary>
		protected static TaxData mTaxDataInstance;
		/// <summary>
		/// Keys come only from the constructor's assignments; indexing with a status that was never
		/// assigned throws KeyNotFoundException.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected decimal mJchhCredit;
		protected decimal mExemptAllow;
		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
		protected decimal mEstDeductionPerAllow;
		protected decimal mEitcInvestmentCap;
		protected Dictionary<int, CreditFormula> mEitcFormulas = new Dictionary<int, CreditFormula>();
		protected decimal mCasdiCap;
		/// <summary>
		/// The only field that is set by its initializer rather than in the constructor.
		/// </summary>
		protected Jurisdiction mState = Jurisdiction.CA;
		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
		protected decimal mDependentDeduction;
		protected decimal mCasdiRate;
		protected decimal mDependentExemption;
		protected TaxRateSchedule mCdccWorksheet;
		/// <summary>
		/// Entries exist for Single, HeadOfHousehold and MarriedFilingJoint only, so other statuses
		/// throw KeyNotFoundException when indexed.
		/// </summary>
		protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
		protected decimal mAmtRate;

		/// <summary>
		/// Later calls skip construction, so values changed through setters persist across callers
		/// instead of being reset.
		/// </summary>
		public static TaxData GetInstance() {
			if (mTaxDataInstance==null) {
				mTaxDataInstance = new TaxData();
			}
			return mTaxDataInstance;
		}

		public decimal JchhCredit { get{return mJchhCredit;} set{mJchhCredit=value;} }
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get{return mFilingStatusData;} set{mFilingStatusData=value;} }
		public decimal ExemptAllow { get{return mExemptAllow;} set{mExemptAllow=value;} }
		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get{return mWhStandardDeduction;} set{mWhStandardDeduction=value;} }
		public decimal EstDeductionPerAllow { get{return mEstDeductionPerAllow;} set{mEstDeductionPerAllow=value;} }
		public decimal EitcInvestmentCap { get{return mEitcInvestmentCap;} set{mEitcInvestmentCap=value;} }
		public Dictionary<int, CreditFormula> EitcFormulas { get{return mEitcFormulas;} set{mEitcFormulas=value;} }
		public decimal CasdiCap { get{return mCasdiCap;} set{mCasdiCap=value;} }
		public Jurisdiction State { get{return mState;} set{mState=value;} }
		public Dictionary<WitholdingCategory, decimal> LowIncExempt { get{return mLowIncExempt;} set{mLowIncExempt=value;} }
		public decimal DependentDeduction { get{return mDependentDeduction;} set{mDependentDeduction=value;} }
		public decimal CasdiRate { get{return mCasdiRate;} set{mCasdiRate=value;} }
		public decimal DependentExemption { get{return mDependentExemption;} set{mDependentExemption=value;} }
		public TaxRateSchedule CdccWorksheet { get{return mCdccWorksheet;} set{mCdccWorksheet=value;} }
		public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get{return mWithholdingTables;} set{mWithholdingTables=value;} }
		public decimal AmtRate { get{return mAmtRate;} set{mAmtRate=value;} }

		protected TaxData() {
			mEstDeductionPerAllow = 83.0M;
			mExemptAllow = 9.99M;
			mJchhCredit = 440M;
			mDependentExemption = 344M;
			mCasdiCap = 106742.0M;
			mCasdiRate = 0.009M;
			mDependentDeduction = 1050.0M;
			mAmtRate = 0.07M;
			mEitcInvestmentCap = 3471.0M;
			// Four brackets with amounts 0, 40000, 70000 and 100000 paired with rates .5, .43, .34
			// and 0; the amounts stay in ascending order.
			mCdccWorksheet = new west.tax.TaxRateSchedule(new Bracket(0.0M,.5M),new Bracket(40000.0M,.43M),new Bracket(70000.0M,.34M),new Bracket(100000.0M,0.0M));
			// Only keys 0 to 3 are filled, and any other int throws on lookup. In every entry
			// PhaseInRate equals PhaseOutRate and IncomeBase equals StartPhaseOut, and keys 2 and
			// 3 differ only in their rates.
			mEitcFormulas = new Dictionary<int, CreditFormula>{
				{3, new CreditFormula{PhaseInRate=0.45M,PhaseOutRate=0.45M,IncomeBase=7081.0M,StartPhaseOut=7081.0M,AdjustmentRate=0.85M,BracketSize=50.0M}},
				{2, new CreditFormula{PhaseInRate=0.4M,PhaseOutRate=0.4M,IncomeBase=7081.0M,StartPhaseOut=7081.0M,AdjustmentRate=0.85M,BracketSize=50.0M}},
				{1, new CreditFormula{PhaseInRate=0.34M,PhaseOutRate=0.34M,IncomeBase=5044.0M,StartPhaseOut=5044.0M,AdjustmentRate=0.85M,BracketSize=50.0M}},
				{0, new CreditFormula{PhaseInRate=0.0765M,PhaseOutRate=0.0765M,IncomeBase=3359.0M,StartPhaseOut=3359.0M,AdjustmentRate=0.85M,BracketSize=50.0M}}};

			// Each of the four withholding categories gets both a standard deduction and a
			// low-income exemption. The two single-category pairs equal half of the two others,
			// for example 337 against 674.
			WhStandardDeduction[WitholdingCategory.Single]= 337.0M;
			LowIncExempt[WitholdingCategory.Single]= 1118.0M;
			WhStandardDeduction[WitholdingCategory.Married1]= 337.0M;
			LowIncExempt[WitholdingCategory.Married1]= 1118.0M;
			WhStandardDeduction[WitholdingCategory.Married2]= 674.0M;
			LowIncExempt[WitholdingCategory.Married2]= 2237.0M;
			WhStandardDeduction[WitholdingCategory.HeadOfHousehold]= 674.0M;
			LowIncExempt[WitholdingCategory.HeadOfHousehold]= 2237.0M;
			// Ten brackets whose amounts rise from 0 and whose rates rise from 0.011 to 0.1463;
			// the HeadOfHousehold table uses the same rates with different amounts.
			WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket(0,0.011M),new Bracket(654.0M,0.022M),new Bracket(1550.0M,0.044M),new Bracket(2448.0M,0.066M),new Bracket(3398.0M,0.088M),new Bracket(4294.0M,0.1023M),new Bracket(21936.0M,0.1133M),new Bracket(26322.0M,0.1243M),new Bracket(43870.0M,0.1353M),new Bracket(83334.0M,0.1463M));
			WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(new Bracket(0,0.011M),new Bracket(1310.0M,0.022M),new Bracket(3102.0M,0.044M),new Bracket(3998.0M,0.066M),new Bracket(4948.0M,0.088M),new Bracket(5846.0M,0.1023M),new Bracket(29832.0M,0.1133M),new Bracket(35798.0M,0.1243M),new Bracket(59664.0M,0.1353M),new Bracket(83334.0M,0.1463M));
			// The joint table's 0.1353 bracket starts at 83334, which is the bound where the other
			// two tables begin 0.1463.
			WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket(0,0.011M),new Bracket(1308.0M,0.022M),new Bracket(3100.0M,0.044M),new Bracket(4896.0M,0.066M),new Bracket(6796.0M,0.088M),new Bracket(8588.0M,0.1023M),new Bracket(43872.0M,0.1133M),new Bracket(52644.0M,0.1243M),new Bracket(83334.0M,0.1353M),new Bracket(87740.0M,0.1463M));

			// Single and MarriedFilingSeparate get equal income tax brackets, built as separate
			// objects, and differ only in the two Amt values.
			FilingStatusData[FilingStatus.Single] = new FilingStatusData{AmtExemptionPhaseout=251626.0M,AmtExemption=67101.0M,ItemizedDeductionPhaseout=182459.0M,RentersCreditCap=39062.0M,RentersCredit=60.0M,StandardDeduction=4129.0M,PersonalExemption=111.0M,ExemptionPhaseout=182459.0M,IncomeTaxSchedule=new TaxRateSchedule(new Bracket(0.0M,0.01M),new Bracket(8015.0M,0.02M),new Bracket(19001.0M,0.04M),new Bracket(29989.0M,0.06M),new Bracket(41629.0M,0.08M),new Bracket(52612.0M,0.093M),new Bracket(268750.0M,0.103M),new Bracket(322499.0M,0.113M),new Bracket(537498.0M,0.123M))};
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData{AmtExemptionPhaseout=167749.0M,AmtExemption=44732.0M,ItemizedDeductionPhaseout=182459.0M,RentersCreditCap=39062.0M,RentersCredit=60.0M,StandardDeduction=4129.0M,PersonalExemption=111.0M,ExemptionPhaseout=182459.0M,IncomeTaxSchedule=new TaxRateSchedule(new Bracket(0.0M,0.01M),new Bracket(8015.0M,0.02M),new Bracket(19001.0M,0.04M),new Bracket(29989.0M,0.06M),new Bracket(41629.0M,0.08M),new Bracket(52612.0M,0.093M),new Bracket(268750.0M,0.103M),new Bracket(322499.0M,0.113M),new Bracket(537498.0M,0.123M))};
			// Most joint amounts are double the single ones, for example StandardDeduction 8258 =
			// 2 × 4129 and PersonalExemption 222 = 2 × 111.
			FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData{AmtExemptionPhaseout=335502.0M,AmtExemption=89467.0M,ItemizedDeductionPhaseout=364923.0M,RentersCreditCap=78125.0M,RentersCredit=120.0M,StandardDeduction=8258.0M,PersonalExemption=222.0M,ExemptionPhaseout=364923.0M,IncomeTaxSchedule=new TaxRateSchedule(new Bracket(0.0M,0.01M),new Bracket(16030.0M,0.02M),new Bracket(38002.0M,0.04M),new Bracket(59978.0M,0.06M),new Bracket(83258.0M,0.08M),new Bracket(105224.0M,0.093M),new Bracket(537500.0M,0.103M),new Bracket(644998.0M,0.113M),new Bracket(1074996.0M,0.123M))};
			FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData{AmtExemptionPhaseout=251626.0M,AmtExemption=67101.0M,ItemizedDeductionPhaseout=273692.0M,RentersCreditCap=78125.0M,RentersCredit=120.0M,StandardDeduction=8258.0M,PersonalExemption=111.0M,ExemptionPhaseout=273692.0M,IncomeTaxSchedule=new TaxRateSchedule(new Bracket(0.0M,0.01M),new Bracket(16040.0M,0.02M),new Bracket(38003.0M,0.04M),new Bracket(48990.0M,0.06M),new Bracket(60630.0M,0.08M),new Bracket(71615.0M,0.093M),new Bracket(365499.0M,0.103M),new Bracket(438599.0M,0.113M),new Bracket(730997.0M,0.123M))};
			// This assigns the same object, not a copy, so a setter call through either
			// SurvivingSpouse or MarriedFilingJoint changes both.
			FilingStatusData[FilingStatus.SurvivingSpouse] = this.FilingStatusData[FilingStatus.MarriedFilingJoint];
		}
	}
}

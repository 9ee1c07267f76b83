/*
 * Holds one tax year's California figures as a single shared object, so calculation code reads
 * rates, caps, exemptions and bracket schedules from one place. Field initializers set the scalar
 * values and the CdccWorksheet schedule. The protected constructor then fills the
 * per-filing-status dictionary, the withholding schedules and the two withholding amount tables.
 * GetInstance builds the object on its first call and hands the same one back on every later call.
 * Every property has a public setter, so a value changed through one caller is seen by all the
 * others.
 */
using System;
using System.Collections.Generic;
using west.tax.us;
using west.tax;


namespace west.tax.state.ca.y2007
{
   
   /// <summary>
   /// The constructor is protected, so outside code gets the object from GetInstance rather than
   /// through new.
   /// </summary>
   public class TaxData : ITaxData
   {
		/// <summary>
		/// Cache for GetInstance; it is null until the first call and static, so the one instance
		/// is shared by all callers.
		/// </summary>
		protected static TaxData mTaxDataInstance;


		protected decimal mJchhCredit = 374.00m;

		public decimal JchhCredit {
			get {return mJchhCredit;}
			set {mJchhCredit = value;}
		}


		/// <summary>
		/// The Bracket first values rise 0, 40000, 70000, 100000 while the second values fall from
		/// 0.50 to 0.00.
		/// </summary>
		protected TaxRateSchedule mCdccWorksheet = 
			new TaxRateSchedule(new Bracket[]
				{
					  new Bracket(0.00m, 0.50m)
					, new Bracket(40000.00m, 0.43m)
					, new Bracket(70000.00m, 0.34m)
					, new Bracket(100000.00m, 0.00m)
				});

		public TaxRateSchedule CdccWorksheet {
			get {return mCdccWorksheet;}
			set {mCdccWorksheet = value;}
		}


		protected decimal mDependentExemption = 294.00m;

		public decimal DependentExemption {
			get {return mDependentExemption;}
			set {mDependentExemption = value;}
		}


		/// <summary>
		/// The constructor fills five keys; looking up any other FilingStatus with the indexer
		/// throws KeyNotFoundException.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		
		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData {
			get {return mFilingStatusData;}
			set {mFilingStatusData = value;}
		}


		protected decimal mCasdiRate = 0.006m;
		
		public decimal CasdiRate {
			get {return mCasdiRate;}
			set {mCasdiRate = value;}
		}


		protected decimal mDependentDeduction = 850.00m;
		
		public decimal DependentDeduction {
			get {return mDependentDeduction;}
			set {mDependentDeduction = value;}
		}


		protected decimal mCasdiCap = 83389.00m;
		
		public decimal CasdiCap {
			get {return mCasdiCap;}
			set {mCasdiCap = value;}
		}


		protected decimal mAmtRate = 0.07m;
		
		public decimal AmtRate {
			get {return mAmtRate;}
			set {mAmtRate = value;}
		}


		/// <summary>
		/// The constructor fills only HeadOfHousehold, MarriedFilingJoint and Single. An indexer
		/// lookup for MarriedFilingSeparate, SurvivingSpouse or any other key throws
		/// KeyNotFoundException, so callers serving those statuses need TryGetValue or their own
		/// fallback.
		/// </summary>
		protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

		public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables {
			get {return mWithholdingTables;}
			set {mWithholdingTables = value;}
		}


		protected decimal mEstDeductionPerAllow = 83.33m;

		public decimal EstDeductionPerAllow {
			get {return mEstDeductionPerAllow;}
			set {mEstDeductionPerAllow = value;}
		}


		/// <summary>
		/// Keyed by WitholdingCategory, not FilingStatus, with four categories filled in the
		/// constructor.
		/// </summary>
		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction {
			get {return mWhStandardDeduction;}
			set {mWhStandardDeduction = value;}
		}


		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

		public Dictionary<WitholdingCategory, decimal> LowIncExempt {
			get {return mLowIncExempt;}
			set {mLowIncExempt = value;}
		}


		protected decimal mExemptAllow = 7.58m;

		public decimal ExemptAllow {
			get {return mExemptAllow;}
			set {mExemptAllow = value;}
		}


		/// <summary>
		/// Equals CasdiCap times CasdiRate rounded to cents: 83389.00 × 0.006 = 500.334, kept as
		/// 500.33. It is stored separately, so changing either of those properties leaves this
		/// value unchanged.
		/// </summary>
		protected decimal mMaxSdi = 500.33m;

		public decimal MaxSdi {
			get {return mMaxSdi;}
			set {mMaxSdi = value;}
		}


		protected Jurisdiction mState = Jurisdiction.CA;

		public Jurisdiction State {
			get {return mState;}
			set {mState = value;}
		}


		/// <summary>
		/// Runs after the field initializers, so the dictionaries written here already exist. Each
		/// indexer assignment adds a key or overwrites it, so a repeated key keeps the last value.
		/// </summary>
		protected TaxData()
		{
			FilingStatusData mfsJ = new FilingStatusData();
			mfsJ.IncomeTaxSchedule =
		 	new TaxRateSchedule(new Bracket[]
				{
					  new Bracket(0.00m, 0.01m)
					, new Bracket(13662.00m, 0.02m)
					, new Bracket(32370.00m, 0.04m)
					, new Bracket(41728.00m, 0.06m)
					, new Bracket(51643.00m, 0.08m)
					, new Bracket(61000.00m, 0.093m)
				});
			mfsJ.RentersCreditCap = 64544.00m;
			mfsJ.AmtExemption = 57156.00m;
			mfsJ.AmtExemptionPhaseout = 214333.00m;
			mfsJ.ItemizedDeductionPhaseout = 233129.00m;
			mfsJ.RentersCredit = 120.00m;
			mfsJ.StandardDeduction = 7032.00m;
			mfsJ.PersonalExemption = 94.00m;
			mfsJ.ExemptionPhaseout = 233129.00m;
			// The key given here, not the local variable's name, decides which filing status these
			// figures serve.
			FilingStatusData[FilingStatus.HeadOfHousehold] = mfsJ;

			FilingStatusData mfsQW = new FilingStatusData();
			mfsQW.IncomeTaxSchedule =
		 	new TaxRateSchedule(new Bracket[]
				{
					  new Bracket(0.00m, 0.01m)
					, new Bracket(6827.00m, 0.02m)
					, new Bracket(16185.00m, 0.04m)
					, new Bracket(25544.00m, 0.06m)
					, new Bracket(35460.00m, 0.08m)
					, new Bracket(44814.00m, 0.093m)
				});
			mfsQW.RentersCreditCap = 32272.00m;
			mfsQW.AmtExemption = 38102.00m;
			mfsQW.AmtExemptionPhaseout = 142887.00m;
			mfsQW.ItemizedDeductionPhaseout = 155416.00m;
			mfsQW.RentersCredit = 60.00m;
			mfsQW.StandardDeduction = 3516.00m;
			mfsQW.PersonalExemption = 94.00m;
			mfsQW.ExemptionPhaseout = 155416.00m;
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = mfsQW;

			FilingStatusData mfsHH = new FilingStatusData();
			mfsHH.IncomeTaxSchedule =
		 	new TaxRateSchedule(new Bracket[]
				{
					  new Bracket(0.00m, 0.01m)
					, new Bracket(13654.00m, 0.02m)
					, new Bracket(32370.00m, 0.04m)
					, new Bracket(51088.00m, 0.06m)
					, new Bracket(70920.00m, 0.08m)
					, new Bracket(89628.00m, 0.093m)
				});
			mfsHH.RentersCreditCap = 64544.00m;
			mfsHH.AmtExemption = 76207.00m;
			mfsHH.AmtExemptionPhaseout = 285776.00m;
			mfsHH.ItemizedDeductionPhaseout = 310837.00m;
			mfsHH.RentersCredit = 120.00m;
			mfsHH.StandardDeduction = 7032.00m;
			// 188.00 is twice the 94.00 set for the other statuses.
			mfsHH.PersonalExemption = 188.00m;
			mfsHH.ExemptionPhaseout = 310837.00m;
			FilingStatusData[FilingStatus.MarriedFilingJoint] = mfsHH;

			FilingStatusData mfsMFS = new FilingStatusData();
			mfsMFS.IncomeTaxSchedule =
		 	new TaxRateSchedule(new Bracket[]
				{
					  new Bracket(0.00m, 0.01m)
					, new Bracket(6827.00m, 0.02m)
					, new Bracket(16185.00m, 0.04m)
					, new Bracket(25544.00m, 0.06m)
					, new Bracket(35460.00m, 0.08m)
					, new Bracket(44814.00m, 0.093m)
				});
			mfsMFS.RentersCreditCap = 32272.00m;
			mfsMFS.AmtExemption = 57156.00m;
			mfsMFS.AmtExemptionPhaseout = 214333.00m;
			mfsMFS.ItemizedDeductionPhaseout = 155416.00m;
			mfsMFS.RentersCredit = 60.00m;
			mfsMFS.StandardDeduction = 3516.00m;
			mfsMFS.PersonalExemption = 94.00m;
			mfsMFS.ExemptionPhaseout = 155416.00m;
			FilingStatusData[FilingStatus.Single] = mfsMFS;
			// A qualifying widow(er) uses the joint figures.
			FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];



			// Bracket first values rise and the second values rise from 0.01 to 0.103. All three
			// withholding schedules share the 0.00 and 83334.00 steps.
			WithholdingTables[FilingStatus.HeadOfHousehold] =
			  new TaxRateSchedule(new Bracket[]
				{
					  new Bracket(0.00m, 0.01m)
					, new Bracket(1104.00m, 0.02m)
					, new Bracket(2616.00m, 0.04m)
					, new Bracket(3372.00m, 0.06m)
					, new Bracket(4174.00m, 0.08m)
					, new Bracket(4930.00m, 0.093m) 
					, new Bracket(83334.00m, 0.103m)
				});
			// Married2 and HeadOfHousehold get 568.00, twice the 284.00 set for Single and
			// Married1.
			WhStandardDeduction[WitholdingCategory.Single] = 284.00m;
			WhStandardDeduction[WitholdingCategory.Married1] = 284.00m;
			WhStandardDeduction[WitholdingCategory.Married2] = 568.00m;
			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 568.00m;
			// Married2 and HeadOfHousehold share the larger amount, as in WhStandardDeduction
			// above.
			LowIncExempt[WitholdingCategory.Single] = 939.00m;
			LowIncExempt[WitholdingCategory.Married1] = 939.00m;
			LowIncExempt[WitholdingCategory.Married2] = 1879.00m;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 1879.00m;

			// The first three steps (0.00, 1104.00, 2616.00) match the HeadOfHousehold schedule;
			// the higher steps start at larger amounts.
			WithholdingTables[FilingStatus.MarriedFilingJoint] =
			  new TaxRateSchedule(new Bracket[]
				{
					  new Bracket(0.00m, 0.01m)
					, new Bracket(1104.00m, 0.02m)
					, new Bracket(2616.00m, 0.04m)
					, new Bracket(4128.00m, 0.06m)
					, new Bracket(5732.00m, 0.08m)
					, new Bracket(7244.00m, 0.093m) 
					, new Bracket(83334.00m, 0.103m)
				});
			

			// The lowest steps here are smaller than in the other two schedules; for example, the
			// second step starts at 552.00 instead of 1104.00.
			WithholdingTables[FilingStatus.Single] =
			  new TaxRateSchedule(new Bracket[]
				{
					  new Bracket(0.00m, 0.01m)
					, new Bracket(552.00m, 0.02m)
					, new Bracket(1308.00m, 0.04m)
					, new Bracket(2064.00m, 0.06m)
					, new Bracket(2866.00m, 0.08m)
					, new Bracket(3622.00m, 0.093m) 
					, new Bracket(83334.00m, 0.103m)
				});

		}


		/// <summary>
		/// The first call runs the constructor and stores the result. Later calls skip it and
		/// return that stored object, including any values changed since through the setters.
		/// </summary>
		public static TaxData GetInstance()
		{
			if(mTaxDataInstance == null)
				mTaxDataInstance = new TaxData();

			return mTaxDataInstance;
		}
   }
}

/*
 * Holds one fixed set of California tax parameters: decimal amounts and rates, per-category
 * withholding amounts, and rate schedules keyed by filing status, all filled in once by the
 * constructor. Callers reach the data through GetInstance, which builds the object on first use
 * and then returns that same object. Every caller therefore reads, and can change, one shared set
 * of values. The dictionaries are created by field initializers before the constructor body runs,
 * which lets the constructor fill them by key. Every property is a plain get/set over a protected
 * field and checks nothing it stores.
 */
using System;
using System.Collections.Generic;
using west.tax.us;

namespace west.tax.state.ca.y2012
{
	/// <summary>
	/// Marked serializable so the whole object graph, including its dictionaries and schedules, can
	/// be serialized; the static instance field is not part of that state.
	/// </summary>
	[Serializable]
	public class TaxData2013e : ITaxData
	{
		#region Constructors
		/// <summary>
		/// Protected, so outside code must use GetInstance, while subclasses can still call it to
		/// start from these values.
		/// </summary>
		protected TaxData2013e()
		{
			//Set decimals
			mEstDeductionPerAllow = 83.0M;
			// All amounts use the decimal M suffix, so rates such as .01 and .1463 stay exact
			// instead of being rounded as binary floating point.
			mExemptAllow = 9.53M;
			mJchhCredit = 416.0M;
			mDependentExemption = 327.0M;
			mCasdiCap = 100880.0M;
			mCasdiRate = .01M;
			mDependentDeduction = 967.0M;
			mAmtRate = .07M;

			//Set any computed values, including objects
			mCdccWorksheet = new TaxRateSchedule(new Bracket(0.0M, .5M),
			                                     new Bracket(40000.0M, .43M),
			                                     new Bracket(70000.0M, .34M),
			                                     new Bracket(100000.0M, .0M));

			//Set any computed values, including objects
			WhStandardDeduction[WitholdingCategory.Single] = 320.0M;
			// Each withholding category gets an entry in both dictionaries; Married2 and
			// HeadOfHousehold get twice the Single and Married1 amounts, 640 = 2 × 320 and 2128 =
			// 2 × 1064.
			LowIncExempt[WitholdingCategory.Single] = 1064.0M;
			
			WhStandardDeduction[WitholdingCategory.Married1] = 320.0M;
			LowIncExempt[WitholdingCategory.Married1] = 1064.0M;
			
			WhStandardDeduction[WitholdingCategory.Married2] = 640.0M;
			LowIncExempt[WitholdingCategory.Married2] = 2128.0M;
			
			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 640.0M;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2128.0M;

			//Single
			WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(
				new Bracket(   0.0M, .011M),
				new Bracket(622.0M, .022M),
				new Bracket(1474.0M, .044M),
				new Bracket(2324.0M, .066M),
				new Bracket(3228.0M, .088M),
				new Bracket(4078.0M, .1023M),
				new Bracket(20834.0M, .1133M),
				new Bracket(25000.0M, .1243M),
				new Bracket(41666.0M, .1353M),
				new Bracket(83334.0M, .1463M)
			);

			//Head of Household
			WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
				new Bracket(   0.0M, .011M),
				new Bracket(1244.0M, .022M),
				new Bracket(2946.0M, .044M),
				new Bracket(3798.0M, .066M),
				new Bracket(4700.0M, .088M),
				new Bracket(5552.0M, .1023M),
				new Bracket(28334.0M, .1133M),
				new Bracket(34000.0M, .1243M),
				new Bracket(56666.0M, .1353M),
				new Bracket(83334.0M, .1463M)
			);

			//MarriedJoint
			WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
				new Bracket(   0.0M, .011M),
				new Bracket(1244.0M, .022M),
				new Bracket(2948.0M, .044M),
				new Bracket(4648.0M, .066M),
				new Bracket(6456.0M, .088M),
				new Bracket(8156.0M, .1023M),
				new Bracket(41668.0M, .1133M),
				new Bracket(50000.0M, .1243M),
				new Bracket(83334.0M, .1463M)
			);
			
			// In every filing status set up here, ExemptionPhaseout equals
			// ItemizedDeductionPhaseout, so changing one of them without the other breaks that
			// match.
			FilingStatusData[FilingStatus.Single] = new FilingStatusData
				{
					AmtExemptionPhaseout = 238285.0m,
					AmtExemption = 63544.0m,
					ItemizedDeductionPhaseout = 172785.0m,
					RentersCreditCap = 36991.0M,
					RentersCredit = 60.0M,
					StandardDeduction = 3841.0M,
					PersonalExemption = 106.0M,
					ExemptionPhaseout = 172785.0m,
					IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, .01M),
					                                        new Bracket(7575.0M, .02M),
					                                        new Bracket(17975.0M, .04M),
					                                        new Bracket(28375.0M, .06M),
					                                        new Bracket(39400.0M, .08M),
					                                        new Bracket(49800.0M, .093M),
					                                        new Bracket(254500.0M, .103M),
					                                        new Bracket(305400.0M, .113M),
					                                        new Bracket(509000.0M, .123M))
				};

			// Most joint amounts are double the single ones: 7682 = 2 × 3841, 120 = 2 × 60 and
			// 73982 = 2 × 36991. The personal exemption is 212, which is two times 106.
			FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData
				{
					AmtExemptionPhaseout = 317713.0m,
					AmtExemption = 84723.0m,
					ItemizedDeductionPhaseout = 345574.0M,
					RentersCreditCap = 73982.0M,
					RentersCredit = 120.0M,
					StandardDeduction = 7682.0M,
					PersonalExemption = 212.0M,
					ExemptionPhaseout = 345574.0M,
					IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, .01M),
					                                        new Bracket(15175.0M, .02M),
					                                        new Bracket(35975.0M, .04M),
					                                        new Bracket(56775.0M, .06M),
					                                        new Bracket(78825.0M, .08M),
					                                        new Bracket(99625.0M, .093M),
					                                        new Bracket(509000.0M, .103M),
					                                        new Bracket(610800.0M, .113M),
					                                        new Bracket(1018000.0M, .123M))
				};

			// Uses the same numbers as Single for every field except the two AMT values, but
			// builds its own TaxRateSchedule and Bracket objects, so a change to one status does
			// not reach the other.
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData
				{
					AmtExemptionPhaseout = 158856.0m,
					AmtExemption = 42361.0m,
					ItemizedDeductionPhaseout = 172785.0M,
					RentersCreditCap = 36991.0M,
					RentersCredit = 60.0M,
					StandardDeduction = 3841.0M,
					PersonalExemption = 106.0M,
					ExemptionPhaseout = 172785.0M,
					IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, .01M),
					                                        new Bracket(7575.0M, .02M),
					                                        new Bracket(17975.0M, .04M),
					                                        new Bracket(28375.0M, .06M),
					                                        new Bracket(39400.0M, .08M),
					                                        new Bracket(49800.0M, .093M),
					                                        new Bracket(254500.0M, .103M),
					                                        new Bracket(305400.0M, .113M),
					                                        new Bracket(509000.0M, .123M))
				};

			// Mixes the two sets: StandardDeduction, RentersCredit and RentersCreditCap match the
			// joint values, while PersonalExemption and the AMT values match Single.
			FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData
				{
					AmtExemptionPhaseout = 238285.0m,
					AmtExemption = 63544.0m,
					ItemizedDeductionPhaseout = 259182.0M,
					RentersCreditCap = 73982.0M,
					RentersCredit = 120.0M,
					StandardDeduction = 7682.0M,
					PersonalExemption = 106.0M,
					ExemptionPhaseout = 259182.0M,
					IncomeTaxSchedule = new TaxRateSchedule(new Bracket(0.0M, .01M),
					                                        new Bracket(15175.0M, .02M),
					                                        new Bracket(35975.0M, .04M),
					                                        new Bracket(46375.0M, .06M),
					                                        new Bracket(57400.0M, .08M),
					                                        new Bracket(67800.0M, .093M),
					                                        new Bracket(346100.0M, .103M),
					                                        new Bracket(415325.0M, .113M),
					                                        new Bracket(692225.0M, .123M))
				};

			// Stores a reference to the joint object, not a copy, so a change made through either
			// key is seen under both.
			FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
		}
		#endregion
		#region Instance

		/// <summary>
		/// Null until the first GetInstance call; it is static, so it belongs to the type and not
		/// to any serialized copy.
		/// </summary>
		protected static TaxData2013e mTaxDataInstance = null;

		/// <summary>
		/// On the first call it runs the constructor and stores the result; every later call
		/// returns that stored object, so changes made through any setter persist for all callers.
		/// </summary>
		public static TaxData2013e GetInstance()
		{
			if (mTaxDataInstance == null)
			{
				mTaxDataInstance = new TaxData2013e();	
			}
			return mTaxDataInstance;
		}

		#endregion
		#region Attributes

		protected decimal mJchhCredit;

		public decimal JchhCredit
		{
			get { return mJchhCredit; }
			set { mJchhCredit = value; }
		}

		/// <summary>
		/// Created at declaration so the constructor can add entries by key; replacing it through
		/// the setter drops every filing status the constructor added.
		/// </summary>
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();

		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData
		{
            get { return mFilingStatusData; }
            set { mFilingStatusData = value; }
        }

		protected decimal mExemptAllow;

		public decimal ExemptAllow
		{
			get { return mExemptAllow; }
			set { mExemptAllow = value; }
		}

		/// <summary>
		/// Keyed by withholding category rather than filing status; the constructor fills this
		/// dictionary and LowIncExempt with the same four keys.
		/// </summary>
		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();

		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction
		{
            get { return mWhStandardDeduction; }
            set { mWhStandardDeduction = value; }
        }

        protected decimal mEstDeductionPerAllow;

        public decimal EstDeductionPerAllow
        {
            get { return mEstDeductionPerAllow; }
            set { mEstDeductionPerAllow = value; }
        }

        protected decimal mCasdiCap;

        public decimal CasdiCap
        {
            get { return mCasdiCap; }
            set { mCasdiCap = value; }
        }

        /// <summary>
        /// Set by the field initializer to CA, not in the constructor, and stays so unless a caller
        /// uses the setter.
        /// </summary>
        protected Jurisdiction mState = Jurisdiction.CA;

        public Jurisdiction State
        {
            get { return mState; }
            set { mState = value; }
        }

        protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();

        public Dictionary<WitholdingCategory, decimal> LowIncExempt
        {
            get { return mLowIncExempt; }
            set { mLowIncExempt = value; }
        }

        protected decimal mDependentDeduction;

        public decimal DependentDeduction
        {
            get { return mDependentDeduction; }
            set { mDependentDeduction = value; }
        }

        protected decimal mCasdiRate;

        public decimal CasdiRate
        {
            get { return mCasdiRate; }
            set { mCasdiRate = value; }
        }

        protected decimal mDependentExemption;

        public decimal DependentExemption
        {
            get { return mDependentExemption; }
            set { mDependentExemption = value; }
        }

        /// <summary>
        /// Built only once, in the constructor; the setter swaps in a whole new schedule object.
        /// </summary>
        protected TaxRateSchedule mCdccWorksheet;

        public TaxRateSchedule CdccWorksheet
        {
            get { return mCdccWorksheet; }
            set { mCdccWorksheet = value; }
        }

        /// <summary>
        /// The joint table here has nine brackets and no .1353 rate, while the Single and
        /// HeadOfHousehold tables have ten.
        /// </summary>
        protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();

        public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables
        {
            get { return mWithholdingTables; }
            set { mWithholdingTables = value; }
        }

        /// <summary>
        /// Set to .07 in the constructor; like every other property, it can be overwritten through
        /// the shared instance with no range check.
        /// </summary>
        protected decimal mAmtRate;

        public decimal AmtRate
        {
            get { return mAmtRate; }
            set { mAmtRate = value; }
        }

		#endregion //Attributes
    }
}

using System;
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2014 {
	/**
	 * This file holds global variables that will always be loaded.
	 * It is intended to be used for the Tax Data
	 */
	public class TaxData2015e : ITaxData {

		/**
		 * There is a unique instance for each year, each state.
		 */
		protected static TaxData2015e mTaxDataInstance;

		/**
		 * The Credit for joint custody head of houshold
		 */
		protected decimal mJchhCredit;
		public decimal JchhCredit {
			get { return mJchhCredit; }
			set { mJchhCredit = value; }
		}

		/**
		* Filing status-based data.
		*/
		protected Dictionary<west.tax.us.FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<west.tax.us.FilingStatus, FilingStatusData>();
		/// <summary>
		/// The setter replaces the whole dictionary, dropping every status the constructor filled
		/// in, QualifyingWidow included; callers that only need to change one status should edit
		/// the existing entry instead.
		/// </summary>
		public Dictionary<west.tax.us.FilingStatus, FilingStatusData> FilingStatusData {
			get { return mFilingStatusData; }
			set { mFilingStatusData = value; }
		}

		/**
		 * Amount allowed per allowance, which is for the age blindness deduction
		 */
		protected decimal mExemptAllow;
		public decimal ExemptAllow {
			get { return mExemptAllow; }
			set { mExemptAllow = value; }
		}

		/**
		 * Standard deduction for WH when using 5=S or 6=MS
		 */
		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction {
			get { return mWhStandardDeduction; }
			set { mWhStandardDeduction = value; }
		}

		/**
		 * The State we're dealing with.
		 */
		protected Jurisdiction mState = Jurisdiction.CA;
		public Jurisdiction State {
			get { return mState; }
			set { mState = value; }
		}

		/**
		 * The amount deducted for each estimated allowance
		 */
		protected decimal mEstDeductionPerAllow;
		public decimal EstDeductionPerAllow {
			get { return mEstDeductionPerAllow; }
			set { mEstDeductionPerAllow = value; }
		}

		/**
		 * Amount for low-income exemption.
		 */
		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
		public Dictionary<WitholdingCategory, decimal> LowIncExempt {
			get { return mLowIncExempt; }
			set { mLowIncExempt = value; }
		}

		/**
		 * Amount for each dependent exemption.
		 */
		protected decimal mDependentDeduction;
		public decimal DependentDeduction {
			get { return mDependentDeduction; }
			set { mDependentDeduction = value; }
		}

		/**
		 * CASDI cap
		 */
		protected decimal mCasdiCap;
		/// <summary>
		/// The cap is in the same units as the wages it limits; at the constructor's rate of 0.009
		/// the most withheld is 104378 × 0.009 = 939.40.
		/// </summary>
		public decimal CasdiCap {
			get { return mCasdiCap; }
			set { mCasdiCap = value; }
		}

		/**
		 * California State Data Disability Insurance rate, applied to induiduals
		 * and split with Employer.
		 */
		protected decimal mCasdiRate;
		/// <summary>
		/// Held as a fraction, not a percent: 0.009 means 0.9%, so wages of 50000 give 450 of
		/// withholding, up to the amount set by the cap.
		/// </summary>
		public decimal CasdiRate {
			get { return mCasdiRate; }
			set { mCasdiRate = value; }
		}

		/**
		 * Credit for each dependent
		 */
		protected decimal mDependentExemption;
		public decimal DependentExemption {
			get { return mDependentExemption; }
			set { mDependentExemption = value; }
		}

		/**
		 * Child Dependent Care Worksheet, also known as a Tax Rate Schedule.
		 */
		protected TaxRateSchedule mCdccWorksheet;
		/// <summary>
		/// Break points rise in order, and each rate applies from its break point up to the next
		/// one; the last bracket's rate of 0 covers everything from 100000 up.
		/// </summary>
		public TaxRateSchedule CdccWorksheet {
			get { return mCdccWorksheet; }
			set { mCdccWorksheet = value; }
		}

		/**
		 * Blank-filled Withholding Tables, which may be overwritten
		 * with correct values if compiled against a given year.
		 *
		 * For this class, you must set:
		 * WithholdingTables[FilingStatus.Single] to
		 * a TaxRateSchedule based on Withholding Table D.1 for that filing status
		 */
		protected Dictionary<west.tax.us.FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
		/// <summary>
		/// Only Single, HeadOfHouseHold and MarriedFilingJointly are filled in by the constructor,
		/// so looking up MarriedFilingSeparately or QualifyingWidow here throws
		/// KeyNotFoundException unless someone adds those entries first.
		/// </summary>
		public Dictionary<west.tax.us.FilingStatus, TaxRateSchedule> WithholdingTables {
			get { return mWithholdingTables; }
			set { mWithholdingTables = value; }
		}

		/**
		 * The rate that the AMT rate applies to the alt taxable income to create
		 * the Calc AMT
		 */
		protected decimal mAmtRate;
		/// <summary>
		/// Held as a fraction, so 0.07 on an alternative taxable income of 100000 gives 7000.
		/// </summary>
		public decimal AmtRate {
			get { return mAmtRate; }
			set { mAmtRate = value; }
		}

		/** 
		 * Class constructor for the state of California.
		 */
		protected TaxData2015e()
			: base() {

			//
			// Estimate Deduction
			//
			mEstDeductionPerAllow = 83.0m;
			// This is a per-allowance amount, so two allowances give 2 × 9.9 = 19.8.
			mExemptAllow = 9.9m;
			mJchhCredit = 431.0m;
			mDependentExemption = 337.0m;
			mCasdiCap = 104378.0m;
			mCasdiRate = 0.009m;
			mDependentDeduction = 1050.0m;
			mAmtRate = 0.07m;

			////
			//// cdcc worksheet AKA Tax Rate Schedule
			////

			mCdccWorksheet = new TaxRateSchedule(
				new Bracket(0.0m, 0.5m),
				new Bracket(40000.0m, 0.43m),
				new Bracket(70000.0m, 0.34m),
				new Bracket(100000.0m, 0.0m)
			);

			///
			/// BASIC WITHHOLDING DATA
			///
			WhStandardDeduction[WitholdingCategory.Single] = 333.0m;

			// HOHDefault uses the same figure as SingleDefault, and MFSDefault the same as
			// MFJDefault; these are separate keys, so changing one category does not change its
			// partner.
			WhStandardDeduction[WitholdingCategory.Married1] = 333.0m;

			WhStandardDeduction[WitholdingCategory.Married2] = 665.0m;

			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 665.0m;

			//
			// low income exemption
			//

			LowIncExempt[WitholdingCategory.Single] = 1106.0m;
			// The same pairing holds here, with HOHDefault matching SingleDefault and MFSDefault
			// matching MFJDefault, each set on its own.
			LowIncExempt[WitholdingCategory.Married1] = 1106.0m;

			LowIncExempt[WitholdingCategory.Married2] = 2211.0m;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 2211.0m;

			///
			/// END BASIC WITHHOLDING DATA
			///
			WithholdingTables[west.tax.us.FilingStatus.Single] = new TaxRateSchedule(
				new west.tax.Bracket(0.0m, 0.011m),
				new west.tax.Bracket(646.0m, 0.022m),
				new west.tax.Bracket(1530.0m, 0.044m),
				new west.tax.Bracket(2416.0m, 0.066m),
				new west.tax.Bracket(3354.0m, 0.088m),
				new west.tax.Bracket(4240.0m, 0.1023m),
				new west.tax.Bracket(21654.0m, 0.1133m),
				new west.tax.Bracket(25984.0m, 0.1243m),
				new west.tax.Bracket(43308.0m, 0.1353m),
				new west.tax.Bracket(83334.0m, 0.1463m)
			);

			// This table's break points are not simply double the Single table's, so it cannot be
			// derived from Single by scaling and has to be kept as its own list.
			WithholdingTables[west.tax.us.FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
				new west.tax.Bracket(0.0m, 0.011m),
				new west.tax.Bracket(1292.0m, 0.022m),
				new west.tax.Bracket(3062.0m, 0.044m),
				new west.tax.Bracket(3948.0m, 0.066m),
				new west.tax.Bracket(4886.0m, 0.088m),
				new west.tax.Bracket(5770.0m, 0.1023m),
				new west.tax.Bracket(29448.0m, 0.1133m),
				new west.tax.Bracket(35338.0m, 0.1243m),
				new west.tax.Bracket(58898.0m, 0.1353m),
				new west.tax.Bracket(83334.0m, 0.1463m)
			);

			// This table has ten brackets reaching 0.1463, like Single and HeadOfHouseHold.
			WithholdingTables[west.tax.us.FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(
				new west.tax.Bracket(0.0m, 0.011m),
				new west.tax.Bracket(1292.0m, 0.022m),
				new west.tax.Bracket(3060.0m, 0.044m),
				new west.tax.Bracket(4832.0m, 0.066m),
				new west.tax.Bracket(6708.0m, 0.088m),
				new west.tax.Bracket(8480.0m, 0.1023m),
				new west.tax.Bracket(43308.0m, 0.1133m),
				new west.tax.Bracket(51968.0m, 0.1243m),
				new west.tax.Bracket(83334.0m, 0.1353m),
				new west.tax.Bracket(86616.0m, 0.1463m)
			);

			// Every FilingStatusData holds its IncomeTaxSchedule brackets in rising order of break
			// point, each with the rate that applies from that point up.
			FilingStatusData[FilingStatus.Single] = new FilingStatusData() {

				AmtExemptionPhaseout = 246451.0m,
				AmtExemption = 65721.0m,

				ItemizedDeductionPhaseout = 178706.0m,
				RentersCreditCap = 38259.0m,
				RentersCredit = 60.0m,
				StandardDeduction = 4044.0m,
				PersonalExemption = 109.0m,
				ExemptionPhaseout = 178706.0m,
				IncomeTaxSchedule = new TaxRateSchedule(
					new Bracket(0.0m, 0.01m),
					new Bracket(7850.0m, 0.02m),
					new Bracket(18610.0m, 0.04m),
					new Bracket(29372.0m, 0.06m),
					new Bracket(40773.0m, 0.08m),
					new Bracket(51530.0m, 0.093m),
					new Bracket(263222.0m, 0.103m),
					new Bracket(315866.0m, 0.113m),
					new Bracket(526443.0m, 0.123m)
				)
			};

			// These figures match Single except for the two AMT values, which are lower here.
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = new FilingStatusData() {

				AmtExemptionPhaseout = 164299.0m,
				AmtExemption = 43812.0m,

				ItemizedDeductionPhaseout = 178706.0m,
				RentersCreditCap = 38259.0m,
				RentersCredit = 60.0m,
				StandardDeduction = 4044.0m,
				PersonalExemption = 109.0m,

				ExemptionPhaseout = 178706.0m,
				IncomeTaxSchedule = new TaxRateSchedule(
					new Bracket(0.0m, 0.01m),
					new Bracket(7850.0m, 0.02m),
					new Bracket(18610.0m, 0.04m),
					new Bracket(29372.0m, 0.06m),
					new Bracket(40773.0m, 0.08m),
					new Bracket(51530.0m, 0.093m),
					new Bracket(263222.0m, 0.103m),
					new Bracket(315866.0m, 0.113m),
					new Bracket(526443.0m, 0.123m)
				)
			};

			FilingStatusData[FilingStatus.MarriedFilingJoint] = new FilingStatusData() {

				AmtExemptionPhaseout = 328601.0m,
				AmtExemption = 87627.0m,

				ItemizedDeductionPhaseout = 357417.0m,
				RentersCreditCap = 76518.0m,
				RentersCredit = 120.0m,
				StandardDeduction = 8088.0m,
				PersonalExemption = 218.0m,
				ExemptionPhaseout = 357417.0m,
				IncomeTaxSchedule = new TaxRateSchedule(
					new Bracket(0.0m, 0.01m),
					new Bracket(15700.0m, 0.02m),
					new Bracket(37220.0m, 0.04m),
					new Bracket(58744.0m, 0.06m),
					new Bracket(81546.0m, 0.08m),
					new Bracket(103060.0m, 0.093m),
					new Bracket(526444.0m, 0.103m),
					new Bracket(631732.0m, 0.113m),
					new Bracket(1052886.0m, 0.123m)
				)
			};

			// HeadOfHouseHold uses its own break points and phaseouts, but takes Single's
			// PersonalExemption and AMT figures.
			FilingStatusData[FilingStatus.HeadOfHousehold] = new FilingStatusData() {

				AmtExemptionPhaseout = 246451.0m,
				AmtExemption = 65721.0m,

				ItemizedDeductionPhaseout = 268063.0m,
				RentersCreditCap = 76518.0m,
				RentersCredit = 120.0m,
				StandardDeduction = 8088.0m,
				PersonalExemption = 109.0m,
				ExemptionPhaseout = 268063.0m,
				IncomeTaxSchedule = new TaxRateSchedule(
					new Bracket(0.0m, 0.01m),
					new Bracket(15710.0m, 0.02m),
					new Bracket(37221.0m, 0.04m),
					new Bracket(47982.0m, 0.06m),
					new Bracket(59383.0m, 0.08m),
					new Bracket(70142.0m, 0.093m),
					new Bracket(357981.0m, 0.103m),
					new Bracket(429578.0m, 0.113m),
					new Bracket(715962.0m, 0.123m)
				)
			};

			// QualifyingWidow shares the same FilingStatusData object as MarriedFilingJointly
			// rather than a copy, so any later change to either entry's fields shows up under both
			// statuses.
			FilingStatusData[FilingStatus.SurvivingSpouse] = FilingStatusData[FilingStatus.MarriedFilingJoint];
		}

		/**
		 * Get a static instance of this tax data.
		 * @return Returns a unique instance of this class because
		 * the jurisdiction and year are only one.
		 */
		public static TaxData2015e GetInstance() {

			// The null check and assignment are not synchronized, so two threads calling this
			// together can each build an instance and one may replace the other; callers that need
			// a single instance should make the first call before going concurrent.
			if (mTaxDataInstance == null) {
				mTaxDataInstance = new TaxData2015e();
			}
			// Every caller gets the same object, and all properties have public setters, so a
			// change made through one caller is seen by every other caller for the life of the
			// process.
			return mTaxDataInstance;
		}
	}
}

/*
 * Holds one tax year's fixed figures for the CA jurisdiction and hands out one shared object
 * containing them. The figures are withholding schedules, per-category withholding deductions and
 * exemptions, per-filing-status income tax schedules and limits, and assorted rates and credit
 * amounts. Field initializers set the scalar values and create empty dictionaries, and the
 * protected constructor then fills those dictionaries through the public properties. GetInstance
 * builds the object on its first call and returns that same object afterward, so a value changed
 * through any public setter is seen by every later caller.
 */
using System;
using System.Collections.Generic;
using west.tax.us;
using west.tax;

namespace west.tax.state.ca.y2008
{
	public class TaxData : ITaxData
	{
		/// <summary>
		/// Cached shared object, null until GetInstance first runs.
		/// </summary>
		protected static TaxData mTaxDataInstance;

		/// <summary>
		/// The public setters replace a whole dictionary or value on the shared object, not on a
		/// copy.
		/// </summary>
		public Dictionary<FilingStatus, TaxRateSchedule> WithholdingTables { get => mWithholdingTables; set => mWithholdingTables = value; }

		public decimal EstDeductionPerAllow { get => mEstDeductionPerAllow; set => mEstDeductionPerAllow = value; }

		public Dictionary<WitholdingCategory, decimal> WhStandardDeduction { get => mWhStandardDeduction; set => mWhStandardDeduction = value; }

		public Dictionary<WitholdingCategory, decimal> LowIncExempt { get => mLowIncExempt; set => mLowIncExempt = value; }

		public decimal ExemptAllow { get => mExemptAllow; set => mExemptAllow = value; }

		public decimal JchhCredit { get => mJchhCredit; set => mJchhCredit = value; }

		public TaxRateSchedule CdccWorksheet { get => mCdccWorksheet; set => mCdccWorksheet = value; }

		public decimal DependentExemption { get => mDependentExemption; set => mDependentExemption = value; }

		public Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get => mFilingStatusData; set => mFilingStatusData = value; }

		public decimal CasdiCap { get => mCasdiCap; set => mCasdiCap = value; }

		public decimal CasdiRate { get => mCasdiRate; set => mCasdiRate = value; }

		public decimal DependentDeduction { get => mDependentDeduction; set => mDependentDeduction = value; }

		public decimal AmtRate { get => mAmtRate; set => mAmtRate = value; }

		public Jurisdiction State { get => mState; set => mState = value; }

		/// <summary>
		/// These initializers run before the constructor body, so the dictionaries already exist
		/// when the constructor writes into them through the properties.
		/// </summary>
		protected Dictionary<FilingStatus, TaxRateSchedule> mWithholdingTables = new Dictionary<FilingStatus, TaxRateSchedule>();
		protected decimal mEstDeductionPerAllow = 83.0m;
		protected Dictionary<WitholdingCategory, decimal> mWhStandardDeduction = new Dictionary<WitholdingCategory, decimal>();
		protected Dictionary<WitholdingCategory, decimal> mLowIncExempt = new Dictionary<WitholdingCategory, decimal>();
		protected decimal mExemptAllow = 7.83m;
		protected decimal mJchhCredit = 393m;
		/// <summary>
		/// Four brackets whose rates fall from 0.5 to 0.43, 0.34 and finally 0.0 as the first
		/// argument rises through 40000, 70000 and 100000.
		/// </summary>
		protected TaxRateSchedule mCdccWorksheet = new TaxRateSchedule(
			new Bracket(0m, 0.5m), new Bracket(40000, 0.43m), new Bracket(70000, 0.34m), new Bracket(100000, 0.0m));
		protected decimal mDependentExemption = 309m;
		protected Dictionary<FilingStatus, FilingStatusData> mFilingStatusData = new Dictionary<FilingStatus, FilingStatusData>();
		protected decimal mCasdiCap = 86698;
		protected decimal mCasdiRate = 0.008m;
		protected decimal mDependentDeduction = 900m;
		protected decimal mAmtRate = 0.07m;
		protected Jurisdiction mState = Jurisdiction.CA;
		/// <summary>
		/// Protected, so outside code gets the object only through GetInstance or through a
		/// subclass.
		/// </summary>
		protected TaxData()
		{
			// Withholding schedules are added only for HeadOfHousehold, MarriedFilingJoint and
			// Single, so indexing WithholdingTables with MarriedFilingSeparate or SurvivingSpouse
			// throws KeyNotFoundException.
			WithholdingTables[FilingStatus.HeadOfHousehold] = new TaxRateSchedule(
				 new Bracket(0, 0.01m),
				new Bracket(1138, 0.02m),
				new Bracket(2698, 0.04m),
				new Bracket(3478, 0.06m),
				new Bracket(4304, 0.08m),
				new Bracket(5084, 0.093m),
				new Bracket(83334, 0.103m));
			// Each amount is stored as a tenth of the written figure. For example, 0.1m * 2930m
			// gives 293.0 and 0.1m * 5860m gives 586.0. Married1 shares the Single value and
			// HeadOfHousehold shares the Married2 value.
			WhStandardDeduction[WitholdingCategory.Single] = 0.1m * 2930m;
			WhStandardDeduction[WitholdingCategory.Married1] = 0.1m * 2930m;
			WhStandardDeduction[WitholdingCategory.Married2] = 0.1m * 5860m;
			WhStandardDeduction[WitholdingCategory.HeadOfHousehold] = 0.1m * 5860m;
			// The same tenth scaling applies here, giving 969.0 for Single and Married1 and 1938.0
			// for Married2 and HeadOfHousehold.
			LowIncExempt[WitholdingCategory.Single] = 0.1m * 9690m;
			LowIncExempt[WitholdingCategory.Married1] = 0.1m * 9690m;
			LowIncExempt[WitholdingCategory.Married2] = 0.1m * 19380m;
			LowIncExempt[WitholdingCategory.HeadOfHousehold] = 0.1m * 19380m;

			WithholdingTables[FilingStatus.MarriedFilingJoint] = new TaxRateSchedule(new Bracket(0, 0.01m), new Bracket(1136, 0.02m), new Bracket(2696, 0.04m), new Bracket(4256, 0.06m), new Bracket(5912, 0.08m), new Bracket(7468, 0.093m), new Bracket(83334, 0.103m));
			WithholdingTables[FilingStatus.Single] = new TaxRateSchedule(new Bracket(0, 0.01m), new Bracket(568, 0.02m), new Bracket(1348, 0.04m), new Bracket(2128, 0.06m), new Bracket(2956, 0.08m), new Bracket(3734, 0.093m), new Bracket(83334, 0.103m));

			// SurvivingSpouse gets its own object whose values match the MarriedFilingJoint entry
			// below field for field, so editing one entry later does not change the other.
			FilingStatusData fs4SE = new FilingStatusData();
			fs4SE.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, .01m), new Bracket(14336, .02m),
				new Bracket(33988, .04m), new Bracket(53642, .06m),
				new Bracket(74466, .08m), new Bracket(94110, .093m));

			fs4SE.AmtExemptionPhaseout = 300065;
			fs4SE.ItemizedDeductionPhaseout = 326379;
			fs4SE.RentersCreditCap = 69872;
			fs4SE.AmtExemption = 80017;
			fs4SE.StandardDeduction = 7384;
			fs4SE.RentersCredit = 120;
			fs4SE.PersonalExemption = 198;
			fs4SE.ExemptionPhaseout = 326379;
			FilingStatusData[FilingStatus.SurvivingSpouse] = fs4SE;

			FilingStatusData fs3SE = new FilingStatusData();
			fs3SE.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, .01m), new Bracket(14345, .02m),
				new Bracket(33989, .04m), new Bracket(43814, .06m),
				new Bracket(54225, .08m), new Bracket(64050, .093m));

			fs3SE.AmtExemptionPhaseout = 225050;
			fs3SE.ItemizedDeductionPhaseout = 244785;
			fs3SE.RentersCreditCap = 69872;
			fs3SE.AmtExemption = 60014;
			fs3SE.StandardDeduction = 7384;
			fs3SE.RentersCredit = 120;
			fs3SE.PersonalExemption = 99;
			fs3SE.ExemptionPhaseout = 244785;
			FilingStatusData[FilingStatus.HeadOfHousehold] = fs3SE;

			// MarriedFilingSeparate uses half-size figures, such as 3692 against 7384 for the
			// standard deduction and 60 against 120 for the renters credit.
			FilingStatusData fs2SE = new FilingStatusData();

			fs2SE.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, .01m), new Bracket(7168, .02m),
				new Bracket(16994, .04m), new Bracket(26821, .06m),
				new Bracket(37233, .08m), new Bracket(47055, .093m));

			fs2SE.AmtExemptionPhaseout = 150031;
			fs2SE.ItemizedDeductionPhaseout = 163187;
			fs2SE.RentersCreditCap = 34936;
			fs2SE.AmtExemption = 40007;
			fs2SE.StandardDeduction = 3692;
			fs2SE.RentersCredit = 60;
			fs2SE.PersonalExemption = 99;
			fs2SE.ExemptionPhaseout = 163187;
			FilingStatusData[FilingStatus.MarriedFilingSeparate] = fs2SE;

			FilingStatusData fs1SE = new FilingStatusData();
			fs1SE.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, .01m), new Bracket(14336, .02m),
				new Bracket(33988, .04m), new Bracket(53642, .06m),
				new Bracket(74466, .08m), new Bracket(94110, .093m));

			fs1SE.AmtExemptionPhaseout = 300065;
			fs1SE.ItemizedDeductionPhaseout = 326379;
			fs1SE.RentersCreditCap = 69872;
			fs1SE.AmtExemption = 80017;
			fs1SE.StandardDeduction = 7384;
			fs1SE.RentersCredit = 120;
			fs1SE.PersonalExemption = 198;
			fs1SE.ExemptionPhaseout = 326379;
			FilingStatusData[FilingStatus.MarriedFilingJoint] = fs1SE;

			// Single matches MarriedFilingSeparate except for AmtExemptionPhaseout and
			// AmtExemption, which take the HeadOfHousehold figures 225050 and 60014.
			FilingStatusData fs0SE = new FilingStatusData();
			fs0SE.IncomeTaxSchedule = new TaxRateSchedule(
				new Bracket(0, .01m), new Bracket(7168, .02m),
				new Bracket(16994, .04m), new Bracket(26821, .06m),
				new Bracket(37233, .08m), new Bracket(47055, .093m));

			fs0SE.AmtExemptionPhaseout = 225050;
			fs0SE.ItemizedDeductionPhaseout = 163187;
			fs0SE.RentersCreditCap = 34936;
			fs0SE.AmtExemption = 60014;
			fs0SE.StandardDeduction = 3692;
			fs0SE.RentersCredit = 60;
			fs0SE.PersonalExemption = 99;
			fs0SE.ExemptionPhaseout = 163187;
			FilingStatusData[FilingStatus.Single] = fs0SE;

		}
		/// <summary>
		/// Lazily creates the object on the first call, so the constructor's tables are built once
		/// and every later call returns that same object.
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

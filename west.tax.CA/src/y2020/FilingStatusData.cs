/*
 * Groups the amounts for one filing status with one TaxRateSchedule in a plain mutable holder that
 * computes nothing. TaxData fills one holder per filing status through an object initializer, so
 * any field the initializer skips stays at 0 or null. The properties read and write the protected
 * fields directly, with no checks.
 */
namespace west.tax.state.ca.y2020
{
	public class FilingStatusData
	{
		protected decimal mExemptionPhaseout;

		/// <summary>
		/// The setter stores the reference it is given without copying or checking it, so a null
		/// assigned here stays null.
		/// </summary>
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
			get{ return mExemptionPhaseout; }
			set { mExemptionPhaseout = value; }
		}

		public TaxRateSchedule IncomeTaxSchedule
		{
			get{ return mIncomeTaxSchedule; }
			set { mIncomeTaxSchedule = value; }
		}

		public decimal AmtExemption
		{
			get{ return mAmtExemption; }
			set { mAmtExemption = value; }
		}

		public decimal RentersCredit
		{
			get{ return mRentersCredit; }
			set { mRentersCredit = value; }
		}

		public decimal AmtExemptionPhaseout
		{
			get{ return mAmtExemptionPhaseout; }
			set { mAmtExemptionPhaseout = value; }
		}

		public decimal StandardDeduction
		{
			get{ return mStandardDeduction; }
			set { mStandardDeduction = value; }
		}

		public decimal RentersCreditCap
		{
			get{ return mRentersCreditCap; }
			set { mRentersCreditCap = value; }
		}

		public decimal ItemizedDeductionPhaseout
		{
			get{ return mItemizedDeductionPhaseout; }
			set { mItemizedDeductionPhaseout = value; }
		}

		public decimal PersonalExemption
		{
			get{ return mPersonalExemption; }
			set { mPersonalExemption = value; }
		}
	}
}

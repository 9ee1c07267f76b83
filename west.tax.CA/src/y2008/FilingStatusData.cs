/*
 * Per-filing-status California parameters: a tax rate schedule plus deduction, exemption, credit
 * and phaseout amounts, each a plain settable property over a protected field. TaxCalculator looks
 * up one instance by the effective state filing status and reads these values while filling Form
 * 540, Schedule CA 540 and Schedule P.
 */
#region References
using west.tax;
using west.tax.state;
using west.util;
#endregion

namespace west.tax.state.ca.y2008
{
	public class FilingStatusData
	{
		protected TaxRateSchedule mIncomeTaxSchedule;
		protected decimal mAmtExemptionPhaseout;
		protected decimal mItemizedDeductionPhaseout;
		protected decimal mRentersCreditCap;
		/// <summary>
		/// MaxAmtExemptionPhaseout divides this by 0.25, so the exemption is gone four times this
		/// amount above AmtExemptionPhaseout.
		/// </summary>
		protected decimal mAmtExemption;
		protected decimal mStandardDeduction;
		protected decimal mRentersCredit;
		/// <summary>
		/// TaxCalculator's Form 540 and AGI limitation steps read this from the Single entry for
		/// every filing status.
		/// </summary>
		protected decimal mPersonalExemption;
		protected decimal mExemptionPhaseout;

		public TaxRateSchedule IncomeTaxSchedule
		{
			set { mIncomeTaxSchedule = value; }
			get { return mIncomeTaxSchedule; }
		}

		public decimal AmtExemptionPhaseout
		{
			set { mAmtExemptionPhaseout = value; }
			get { return mAmtExemptionPhaseout; }
		}

		public decimal ItemizedDeductionPhaseout
		{
			set { mItemizedDeductionPhaseout = value; }
			get { return mItemizedDeductionPhaseout; }
		}

		public decimal RentersCreditCap
		{
			set { mRentersCreditCap = value; }
			get { return mRentersCreditCap; }
		}

		public decimal AmtExemption
		{
			set { mAmtExemption = value; }
			get { return mAmtExemption; }
		}

		public decimal StandardDeduction
		{
			set { mStandardDeduction = value; }
			get { return mStandardDeduction; }
		}

		public decimal RentersCredit
		{
			set { mRentersCredit = value; }
			get { return mRentersCredit; }
		}

		public decimal PersonalExemption
		{
			set { mPersonalExemption = value; }
			get { return mPersonalExemption; }
		}

		public decimal ExemptionPhaseout
		{
			set { mExemptionPhaseout = value; }
			get { return mExemptionPhaseout; }
		}
	}
}

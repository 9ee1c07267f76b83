/*
 * Holds one filing status's California figures, which the tax calculator reads through plain
 * get/set properties: standard deduction, rate schedule, exemption and itemized phaseout
 * thresholds, AMT exemption and phaseout, and renters' credit amount and income cap. The
 * calculator picks the instance for the effective state filing status.
 */
using west.util;


namespace west.tax.state.ca.y2013
{
  public class FilingStatusData
  {
    protected decimal mExemptionPhaseout;
    public decimal ExemptionPhaseout
    {
      get { return mExemptionPhaseout; }
      set { mExemptionPhaseout = value; }
    }

    /// <summary>
    /// Nullable, but the calculator dereferences it with the null-forgiving operator, so it must be
    /// set before a calculation runs.
    /// </summary>
    protected TaxRateSchedule? mIncomeTaxSchedule;
    public TaxRateSchedule? IncomeTaxSchedule
    {
      get { return mIncomeTaxSchedule; }
      set { mIncomeTaxSchedule = value; }
    }

    protected decimal mAmtExemption;
    public decimal AmtExemption
    {
      get { return mAmtExemption; }
      set { mAmtExemption = value; }
    }

    protected decimal mRentersCredit;
    public decimal RentersCredit
    {
      get { return mRentersCredit; }
      set { mRentersCredit = value; }
    }

    /// <summary>
    /// The AMT exemption shrinks by 25% of income above this amount, so with a 150,000 phaseout and
    /// a 50,000 exemption it is gone at 350,000.
    /// </summary>
    protected decimal mAmtExemptionPhaseout;
    public decimal AmtExemptionPhaseout
    {
      get { return mAmtExemptionPhaseout; }
      set { mAmtExemptionPhaseout = value; }
    }

    protected decimal mStandardDeduction;
    public decimal StandardDeduction
    {
      get { return mStandardDeduction; }
      set { mStandardDeduction = value; }
    }

    protected decimal mRentersCreditCap;
    public decimal RentersCreditCap
    {
      get { return mRentersCreditCap; }
      set { mRentersCreditCap = value; }
    }

    protected decimal mItemizedDeductionPhaseout;
    public decimal ItemizedDeductionPhaseout
    {
      get { return mItemizedDeductionPhaseout; }
      set { mItemizedDeductionPhaseout = value; }
    }

    /// <summary>
    /// The calculator reads this only from the Single entry, whatever the filing status.
    /// </summary>
    protected decimal mPersonalExemption;
    public decimal PersonalExemption
    {
      get { return mPersonalExemption; }
      set { mPersonalExemption = value; }
    }
  }
}

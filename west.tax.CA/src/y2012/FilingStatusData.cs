/*
 * Holds the per-filing-status constants for one tax year: exemption, deduction and credit amounts,
 * and the income levels where phaseouts begin. TaxCalculator reads one instance through getFsData
 * for the current effective filing status. It also reads the Single entry directly for the
 * per-exemption amount. Every field has a plain get/set property, and nothing checks or derives
 * values.
 */
using west.tax;

namespace west.tax.state.ca.y2012 {

public class FilingStatusData {
  protected decimal mExemptionPhaseout;
  protected TaxRateSchedule mIncomeTaxSchedule;
  protected decimal mAmtExemption;
  protected decimal mRentersCredit;
  protected decimal mAmtExemptionPhaseout;
  protected decimal mStandardDeduction;
  protected decimal mRentersCreditCap;
  protected decimal mItemizedDeductionPhaseout;
  /// <summary>
  /// Only the Single entry's value is read in this document; TaxCalculator uses it as the
  /// per-exemption amount for every filing status.
  /// </summary>
  protected decimal mPersonalExemption;

  public decimal ExemptionPhaseout {
    get { return mExemptionPhaseout; }
    set { mExemptionPhaseout = value; }
  }

  public TaxRateSchedule IncomeTaxSchedule {
    get { return mIncomeTaxSchedule; }
    set { mIncomeTaxSchedule = value; }
  }

  public decimal AmtExemption {
    get { return mAmtExemption; }
    set { mAmtExemption = value; }
  }

  public decimal RentersCredit {
    get { return mRentersCredit; }
    set { mRentersCredit = value; }
  }

  public decimal AmtExemptionPhaseout {
    get { return mAmtExemptionPhaseout; }
    set { mAmtExemptionPhaseout = value; }
  }

  public decimal StandardDeduction {
    get { return mStandardDeduction; }
    set { mStandardDeduction = value; }
  }

  public decimal RentersCreditCap {
    get { return mRentersCreditCap; }
    set { mRentersCreditCap = value; }
  }

  public decimal ItemizedDeductionPhaseout {
    get { return mItemizedDeductionPhaseout; }
    set { mItemizedDeductionPhaseout = value; }
  }

  public decimal PersonalExemption {
    get { return mPersonalExemption; }
    set { mPersonalExemption = value; }
  }
}
}

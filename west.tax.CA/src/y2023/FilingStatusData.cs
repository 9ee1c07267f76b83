/*
 * Holds one set of per-filing-status tax figures (deduction, exemption, renters' credit, AMT and
 * phaseout amounts) plus an income tax rate schedule as plain mutable values with no logic. Each
 * property reads and writes its own protected field directly, so a subclass setting a field and a
 * caller setting the property have the same effect.
 */
namespace west.tax.state.ca.y2023 {
    public class FilingStatusData {
        /// <summary>
        /// The fields are protected so derived classes can fill them in directly. Decimals left
        /// unset stay 0, and the schedule stays null until assigned.
        /// </summary>
        protected decimal mExemptionPhaseout;
        protected TaxRateSchedule mIncomeTaxSchedule;
        protected decimal mAmtExemption;
        protected decimal mRentersCredit;
        protected decimal mAmtExemptionPhaseout;
        protected decimal mStandardDeduction;
        protected decimal mRentersCreditCap;
        protected decimal mItemizedDeductionPhaseout;
        protected decimal mPersonalExemption;
       /// <summary>
       /// Setters store the value as given. Nothing checks for negatives or for a cap below its
       /// credit, so callers must supply consistent figures.
       /// </summary>
       public decimal ExemptionPhaseout { get { return mExemptionPhaseout; } set { mExemptionPhaseout = value; } }
       public TaxRateSchedule IncomeTaxSchedule { get { return mIncomeTaxSchedule; } set { mIncomeTaxSchedule = value; } }
       public decimal AmtExemption { get { return mAmtExemption; } set { mAmtExemption = value; } }
       public decimal RentersCredit { get { return mRentersCredit; } set { mRentersCredit = value; } }
       public decimal AmtExemptionPhaseout { get { return mAmtExemptionPhaseout; } set { mAmtExemptionPhaseout = value; } }
       public decimal StandardDeduction { get { return mStandardDeduction; } set { mStandardDeduction = value; } }
       public decimal RentersCreditCap { get { return mRentersCreditCap; } set { mRentersCreditCap = value; } }
       public decimal ItemizedDeductionPhaseout { get { return mItemizedDeductionPhaseout; } set { mItemizedDeductionPhaseout = value; } }
       public decimal PersonalExemption { get { return mPersonalExemption; } set { mPersonalExemption = value; } }
    }
}

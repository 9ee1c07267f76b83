/*
 * Holds the California figures that differ by filing status: phaseout thresholds, deduction,
 * exemption and credit amounts, and the income tax schedule. Each property only reads or writes
 * its protected field. Decimals start at 0 and the schedule starts at null until something sets
 * them. TaxCalculator picks an entry by the effective state filing status, except for the personal
 * exemption, which it always reads from the Single entry.
 */
namespace west.tax.state.ca.y2014
{
    public class FilingStatusData
    {
        protected decimal mExemptionPhaseout = 0m;
        /// <summary>
        /// Null until set; calcForm540 calls getTax on it for the effective status, so every entry
        /// that gets used needs a schedule.
        /// </summary>
        protected TaxRateSchedule mIncomeTaxSchedule = null;
        protected decimal mAmtExemption = 0m;
        protected decimal mRentersCredit = 0m;
        protected decimal mAmtExemptionPhaseout = 0m;
        protected decimal mStandardDeduction = 0m;
        protected decimal mRentersCreditCap = 0m;
        protected decimal mItemizedDeductionPhaseout = 0m;
        protected decimal mPersonalExemption = 0m;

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

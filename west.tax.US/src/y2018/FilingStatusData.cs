/*
 * Holds the figures for one filing status: standard deduction, capital-loss cap, exemption and AMT
 * limits, child-credit phaseout, two Medicare surtax brackets and the ordinary income-tax rate
 * schedule. It does no calculation. Each member is a backing field behind a get/set property with
 * no validation, so zero, negative or out-of-order values are stored exactly as given, and an
 * unset decimal stays 0. TaxData creates one instance per filing status through object
 * initializers and stores it in a dictionary keyed by status.
 */
namespace west.tax.us.y2018
{
    /// <summary>
    /// The class is not sealed and its fields are protected, so a derived class can read or
    /// overwrite them directly without going through the properties.
    /// </summary>
    public class FilingStatusData
    {
        protected decimal mCapitalLossCap;
        protected decimal mExemptionPhaseout;
        protected decimal mFicaWkshtLine8;
        protected decimal mAmtLine30Reduction;
        protected decimal mItemDedThresh;
        /// <summary>
        /// Each of the two Bracket members holds one threshold/rate pair, not a full schedule;
        /// TaxData gives each status a single pair for each of them.
        /// </summary>
        protected Bracket mAdditionalMedicareBracket;
        /// <summary>
        /// TaxData builds a seven-bracket schedule here for each of the four statuses, with
        /// thresholds listed in ascending order.
        /// </summary>
        protected TaxRateSchedule mIncomeTaxSchedule;
        protected decimal mAmtExemption;
        protected Bracket mUnearnedIncomeMedicareContributionBracket;
        protected decimal mAmtLine30Cap;
        protected decimal mAmtPhaseoutStart;
        protected decimal mStandardDeduction;
        protected decimal mFicaWkshtLine10;
        protected decimal mAmtCeiling;
        protected decimal mExemptionCap;
        protected decimal mCtcPhaseout;

        public decimal CapitalLossCap
        {
            get { return mCapitalLossCap; }
            set { mCapitalLossCap = value; }
        }

        public decimal ExemptionPhaseout
        {
            get { return mExemptionPhaseout; }
            set { mExemptionPhaseout = value; }
        }

        public decimal FicaWkshtLine8
        {
            get { return mFicaWkshtLine8; }
            set { mFicaWkshtLine8 = value; }
        }

        public decimal AmtLine30Reduction
        {
            get { return mAmtLine30Reduction; }
            set { mAmtLine30Reduction = value; }
        }

        public decimal ItemDedThresh
        {
            get { return mItemDedThresh; }
            set { mItemDedThresh = value; }
        }

        public Bracket AdditionalMedicareBracket
        {
            get { return mAdditionalMedicareBracket; }
            set { mAdditionalMedicareBracket = value; }
        }

        public TaxRateSchedule IncomeTaxSchedule
        {
            get { return mIncomeTaxSchedule; }
            set { mIncomeTaxSchedule = value; }
        }

        public decimal AmtExemption
        {
            get { return mAmtExemption; }
            set { mAmtExemption = value; }
        }

        public Bracket UnearnedIncomeMedicareContributionBracket
        {
            get { return mUnearnedIncomeMedicareContributionBracket; }
            set { mUnearnedIncomeMedicareContributionBracket = value; }
        }

        public decimal AmtLine30Cap
        {
            get { return mAmtLine30Cap; }
            set { mAmtLine30Cap = value; }
        }

        public decimal AmtPhaseoutStart
        {
            get { return mAmtPhaseoutStart; }
            set { mAmtPhaseoutStart = value; }
        }

        public decimal StandardDeduction
        {
            get { return mStandardDeduction; }
            set { mStandardDeduction = value; }
        }

        public decimal FicaWkshtLine10
        {
            get { return mFicaWkshtLine10; }
            set { mFicaWkshtLine10 = value; }
        }

        public decimal AmtCeiling
        {
            get { return mAmtCeiling; }
            set { mAmtCeiling = value; }
        }

        public decimal ExemptionCap
        {
            get { return mExemptionCap; }
            set { mExemptionCap = value; }
        }

        /// <summary>
        /// Child-credit phaseout figure for this status; TaxData sets it to 200000 for single,
        /// separate and head-of-household filers and 400000 for joint filers.
        /// </summary>
        public decimal CtcPhaseout
        {
            get { return mCtcPhaseout; }
            set { mCtcPhaseout = value; }
        }
    }
}

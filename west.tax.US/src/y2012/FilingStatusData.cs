/*
 * Holds one filing status's figures for the tax year as a mutable bag of values. Each public
 * property reads and writes its protected backing field directly, with no checks, rounding or
 * derived values. TaxData builds one instance per FilingStatus with object initializers and
 * exposes them in a dictionary keyed by status.
 */
using west.tax;

namespace west.tax.us.y2012
{
    /// <summary>
    /// Decimal fields start at zero and the Bracket and TaxRateSchedule fields start as null until
    /// assigned. The 2012 TaxData sets every property except the two Bracket ones, so
    /// AdditionalMedicareBracket and UnearnedIncomeMedicareContributionBracket read null for every
    /// status.
    /// </summary>
    public class FilingStatusData
    {
        /// <summary>
        /// The fields are protected rather than private, so a subclass can write them directly and
        /// bypass the properties.
        /// </summary>
        protected decimal mCapitalLossCap;
        protected decimal mExemptionPhaseout;
        protected decimal mFicaWkshtLine8;
        protected decimal mItemDedThresh;
        protected Bracket mAdditionalMedicareBracket;
        protected TaxRateSchedule mIncomeTaxSchedule;
        protected decimal mAmtExemption;
        protected Bracket mUnearnedIncomeMedicareContributionBracket;        
        protected decimal mAmtPhaseoutStart;
        protected decimal mStandardDeduction;
        protected decimal mFicaWkshtLine10;
        protected decimal mAmtCeiling;
        protected decimal mExemptionCap;
        protected decimal mCtcPhaseout;

        public decimal CapitalLossCap { get { return mCapitalLossCap; } set { mCapitalLossCap = value; } }
        public decimal ExemptionPhaseout { get { return mExemptionPhaseout; } set { mExemptionPhaseout = value; } }
        public decimal FicaWkshtLine8 { get { return mFicaWkshtLine8; } set { mFicaWkshtLine8 = value; } }
        public decimal ItemDedThresh { get { return mItemDedThresh; } set { mItemDedThresh = value; } }
        public Bracket AdditionalMedicareBracket { get { return mAdditionalMedicareBracket; } set { mAdditionalMedicareBracket = value; } }
        public TaxRateSchedule IncomeTaxSchedule { get { return mIncomeTaxSchedule; } set { mIncomeTaxSchedule = value; } }
        public decimal AmtExemption { get { return mAmtExemption; } set { mAmtExemption = value; } }
        public Bracket UnearnedIncomeMedicareContributionBracket { get { return mUnearnedIncomeMedicareContributionBracket; } set { mUnearnedIncomeMedicareContributionBracket = value; } }
        public decimal AmtPhaseoutStart { get { return mAmtPhaseoutStart; } set { mAmtPhaseoutStart = value; } }
        public decimal StandardDeduction { get { return mStandardDeduction; } set { mStandardDeduction = value; } }
        public decimal FicaWkshtLine10 { get { return mFicaWkshtLine10; } set { mFicaWkshtLine10 = value; } }
        public decimal AmtCeiling { get { return mAmtCeiling; } set { mAmtCeiling = value; } }
        public decimal ExemptionCap { get { return mExemptionCap; } set { mExemptionCap = value; } }
        public decimal CtcPhaseout { get { return mCtcPhaseout; } set { mCtcPhaseout = value; } }
    }
}

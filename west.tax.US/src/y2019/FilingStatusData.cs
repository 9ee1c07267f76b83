/*
 * Stores a set of numeric limits, thresholds and rate tables together in one changeable record.
 * Other code fills it in and reads the values back, and the record does no calculation of its own.
 */
using west.tax;

namespace west.tax.us.y2019
{
	/// <summary>
	/// Each property simply gets or sets its protected field with no checks, so negative or
	/// inconsistent amounts are kept exactly as assigned.
	/// </summary>
	public class FilingStatusData
	{
		/// <summary>
		/// Decimal fields start at zero until assigned, so a reader cannot tell an unset limit from
		/// a real zero.
		/// </summary>
		protected decimal mCapitalLossCap;
		protected decimal mExemptionPhaseout;
		protected decimal mFicaWkshtLine8;
		protected decimal mAmtLine30Reduction;
		protected decimal mItemDedThresh;
		protected Bracket mAdditionalMedicareBracket;
		/// <summary>
		/// The schedule and brackets are stored and returned as assigned, and this class never
		/// looks inside them.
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
		/// <summary>
		/// Subclasses can skip these setters by writing the protected fields directly.
		/// </summary>
		public decimal CapitalLossCap { get { return mCapitalLossCap; } set { mCapitalLossCap = value; } }
		public decimal ExemptionPhaseout { get { return mExemptionPhaseout; } set { mExemptionPhaseout = value; } }
		public decimal FicaWkshtLine8 { get { return mFicaWkshtLine8; } set { mFicaWkshtLine8 = value; } }
		public decimal AmtLine30Reduction { get { return mAmtLine30Reduction; } set { mAmtLine30Reduction = value; } }
		public decimal ItemDedThresh { get { return mItemDedThresh; } set { mItemDedThresh = value; } }
		public Bracket AdditionalMedicareBracket { get { return mAdditionalMedicareBracket; } set { mAdditionalMedicareBracket = value; } }
		public TaxRateSchedule IncomeTaxSchedule { get { return mIncomeTaxSchedule; } set { mIncomeTaxSchedule = value; } }
		public decimal AmtExemption { get { return mAmtExemption; } set { mAmtExemption = value; } }
		public Bracket UnearnedIncomeMedicareContributionBracket { get { return mUnearnedIncomeMedicareContributionBracket; } set { mUnearnedIncomeMedicareContributionBracket = value; } }
		public decimal AmtLine30Cap { get { return mAmtLine30Cap; } set { mAmtLine30Cap = value; } }
		public decimal AmtPhaseoutStart { get { return mAmtPhaseoutStart; } set { mAmtPhaseoutStart = value; } }
		public decimal StandardDeduction { get { return mStandardDeduction; } set { mStandardDeduction = value; } }
		public decimal FicaWkshtLine10 { get { return mFicaWkshtLine10; } set { mFicaWkshtLine10 = value; } }
		public decimal AmtCeiling { get { return mAmtCeiling; } set { mAmtCeiling = value; } }
		public decimal ExemptionCap { get { return mExemptionCap; } set { mExemptionCap = value; } }
		/// <summary>
		/// This is the last accessor, and the class adds nothing beyond these properties.
		/// </summary>
		public decimal CtcPhaseout { get { return mCtcPhaseout; } set { mCtcPhaseout = value; } }
	}
}

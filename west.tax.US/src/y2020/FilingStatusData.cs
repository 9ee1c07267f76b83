/*
 * Holds per-filing-status amounts for the 2020 US tax namespace, mostly decimals plus two Bracket
 * values and one TaxRateSchedule, each kept in a protected field behind a public read-write
 * property with no checks or calculation.
 */
using System;
using west.tax;

namespace west.tax.us.y2020
{
	/// <summary>
	/// A plain container: whoever builds it must assign every value, because nothing here supplies
	/// figures or checks that they agree with each other.
	/// </summary>
	public class FilingStatusData
	{
		/// <summary>
		/// The fields are protected, so a subclass can assign them directly without going through
		/// the properties. Any Decimal field never assigned reads as zero.
		/// </summary>
		protected Decimal mCapitalLossCap;
		protected Decimal mExemptionPhaseout;
		protected Decimal mFicaWkshtLine8;
		protected Decimal mAmtLine30Reduction;
		protected Decimal mItemDedThresh;
		protected Bracket mAdditionalMedicareBracket;
		protected TaxRateSchedule mIncomeTaxSchedule;
		protected Decimal mAmtExemption;
		protected Bracket mUnearnedIncomeMedicareContributionBracket;
		protected Decimal mAmtLine30Cap;
		protected Decimal mAmtPhaseoutStart;
		protected Decimal mStandardDeduction;
		protected Decimal mFicaWkshtLine10;
		protected Decimal mAmtCeiling;
		protected Decimal mExemptionCap;
		protected Decimal mCtcPhaseout;

		/// <summary>
		/// Setters accept any value, including negative amounts, and store it unchanged.
		/// </summary>
		public Decimal CapitalLossCap { get => mCapitalLossCap; set => mCapitalLossCap = value; }
		public Decimal ExemptionPhaseout { get => mExemptionPhaseout; set => mExemptionPhaseout = value; }
		public Decimal FicaWkshtLine8 { get => mFicaWkshtLine8; set => mFicaWkshtLine8 = value; }
		public Decimal AmtLine30Reduction { get => mAmtLine30Reduction; set => mAmtLine30Reduction = value; }
		public Decimal ItemDedThresh { get => mItemDedThresh; set => mItemDedThresh = value; }
		public Bracket AdditionalMedicareBracket { get => mAdditionalMedicareBracket; set => mAdditionalMedicareBracket = value; }
		public TaxRateSchedule IncomeTaxSchedule { get => mIncomeTaxSchedule; set => mIncomeTaxSchedule = value; }
		public Decimal AmtExemption { get => mAmtExemption; set => mAmtExemption = value; }
		public Bracket UnearnedIncomeMedicareContributionBracket { get => mUnearnedIncomeMedicareContributionBracket; set => mUnearnedIncomeMedicareContributionBracket = value; }
		public Decimal AmtLine30Cap { get => mAmtLine30Cap; set => mAmtLine30Cap = value; }
		public Decimal AmtPhaseoutStart { get => mAmtPhaseoutStart; set => mAmtPhaseoutStart = value; }
		public Decimal StandardDeduction { get => mStandardDeduction; set => mStandardDeduction = value; }
		public Decimal FicaWkshtLine10 { get => mFicaWkshtLine10; set => mFicaWkshtLine10 = value; }
		public Decimal AmtCeiling { get => mAmtCeiling; set => mAmtCeiling = value; }
		public Decimal ExemptionCap { get => mExemptionCap; set => mExemptionCap = value; }
		/// <summary>
		/// A caller reading this back gets whatever was last assigned, or zero if it was never set.
		/// </summary>
		public Decimal CtcPhaseout { get => mCtcPhaseout; set => mCtcPhaseout = value; }
	}
}

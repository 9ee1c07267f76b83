/*
 * Stores one set of per-filing-status amounts for the y2015 namespace as a mutable bag of
 * decimals, one tax rate schedule and two brackets. Each value sits behind a get/set property that
 * does no checking, rounding or derivation, so nothing is computed here. There is no constructor,
 * so each decimal starts at zero and each reference-typed member starts null. An instance must be
 * filled in before anything reads it.
 */
namespace west.tax.us.y2015 {
	public class FilingStatusData {
		/// <summary>
		/// The backing fields are protected, so a derived class can assign them directly without
		/// going through the setters.
		/// </summary>
		protected decimal mCapitalLossCap;
		protected decimal mExemptionPhaseout;
		protected decimal mFicaWkshtLine8;
		protected decimal mAmtLine30Reduction;
		protected decimal mItemDedThresh;
		protected west.tax.Bracket mAdditionalMedicareBracket;
		protected west.tax.TaxRateSchedule mIncomeTaxSchedule;
		protected decimal mAmtExemption;
		protected west.tax.Bracket mUnearnedIncomeMedicareContributionBracket;
		protected decimal mAmtLine30Cap;
		protected decimal mAmtPhaseoutStart;
		protected decimal mStandardDeduction;
		protected decimal mFicaWkshtLine10;
		protected decimal mAmtCeiling;
		protected decimal mExemptionCap;
		protected decimal mCtcPhaseout;

		public decimal CapitalLossCap {
			get {
				return this.mCapitalLossCap;
			}
			set {
				this.mCapitalLossCap = value;
			}
		}

		public decimal ExemptionPhaseout {
			get {
				return this.mExemptionPhaseout;
			}
			set {
				this.mExemptionPhaseout = value;
			}
		}

		public decimal FicaWkshtLine8 {
			get {
				return this.mFicaWkshtLine8;
			}
			set {
				this.mFicaWkshtLine8 = value;
			}
		}

		public decimal AmtLine30Reduction {
			get {
				return this.mAmtLine30Reduction;
			}
			set {
				this.mAmtLine30Reduction = value;
			}
		}

		public decimal ItemDedThresh {
			get {
				return this.mItemDedThresh;
			}
			set {
				this.mItemDedThresh = value;
			}
		}

		/// <summary>
		/// Unlike the decimal members, this returns null until it is assigned, so callers that read
		/// it first need a null check.
		/// </summary>
		public west.tax.Bracket AdditionalMedicareBracket {
			get {
				return this.mAdditionalMedicareBracket;
			}
			set {
				this.mAdditionalMedicareBracket = value;
			}
		}

		/// <summary>
		/// This is null on a new instance, like the two bracket properties.
		/// </summary>
		public west.tax.TaxRateSchedule IncomeTaxSchedule {
			get {
				return this.mIncomeTaxSchedule;
			}
			set {
				this.mIncomeTaxSchedule = value;
			}
		}

		public decimal AmtExemption {
			get {
				return this.mAmtExemption;
			}
			set {
				this.mAmtExemption = value;
			}
		}

		public west.tax.Bracket UnearnedIncomeMedicareContributionBracket {
			get {
				return this.mUnearnedIncomeMedicareContributionBracket;
			}
			set {
				this.mUnearnedIncomeMedicareContributionBracket = value;
			}
		}

		public decimal AmtLine30Cap {
			get {
				return this.mAmtLine30Cap;
			}
			set {
				this.mAmtLine30Cap = value;
			}
		}

		public decimal AmtPhaseoutStart {
			get {
				return this.mAmtPhaseoutStart;
			}
			set {
				this.mAmtPhaseoutStart = value;
			}
		}

		/// <summary>
		/// The setter accepts any decimal, including zero or a negative value, because no range is
		/// enforced.
		/// </summary>
		public decimal StandardDeduction {
			get {
				return this.mStandardDeduction;
			}
			set {
				this.mStandardDeduction = value;
			}
		}

		public decimal FicaWkshtLine10 {
			get {
				return this.mFicaWkshtLine10;
			}
			set {
				this.mFicaWkshtLine10 = value;
			}
		}

		public decimal AmtCeiling {
			get {
				return this.mAmtCeiling;
			}
			set {
				this.mAmtCeiling = value;
			}
		}

		public decimal ExemptionCap {
			get {
				return this.mExemptionCap;
			}
			set {
				this.mExemptionCap = value;
			}
		}

		/// <summary>
		/// This follows the same pattern as the rest: the last value assigned is returned
		/// unchanged, and zero is returned if none was assigned.
		/// </summary>
		public decimal CtcPhaseout {
			get {
				return this.mCtcPhaseout;
			}
			set {
				this.mCtcPhaseout = value;
			}
		}
	}
}

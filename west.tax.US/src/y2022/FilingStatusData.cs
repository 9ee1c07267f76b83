/*
 * Holds one filing status's figures for the 2022 tax year: fourteen decimal amounts, two Bracket
 * values and one TaxRateSchedule. The class has no logic. Each public property reads or writes its
 * matching protected field directly, with no validation or derived values. Callers must fill it in
 * through the setters, or a subclass through the fields, before anything reads it.
 */
namespace west.tax.us.y2022
{
	public class FilingStatusData
	{
		/// <summary>
		/// The fields are protected, so a subclass can assign them without going through the
		/// setters. Nothing checks the sign of an amount or the order between related amounts, such
		/// as AmtPhaseoutStart against AmtCeiling.
		/// </summary>
		protected decimal mCapitalLossCap;
		protected decimal mExemptionPhaseout;
		protected decimal mFicaWkshtLine8;
		protected decimal mAmtLine30Reduction;
		protected decimal mItemDedThresh;
		protected Bracket mAdditionalMedicareBracket;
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
		/// The constructor assigns nothing. Every decimal starts at 0 and the TaxRateSchedule
		/// reference starts null, so an instance that is read before it is filled in gives zeros
		/// and a null schedule.
		/// </summary>
		public FilingStatusData()
		{
		}

		public decimal CapitalLossCap
		{
			get
			{
				return mCapitalLossCap;
			}
			set
			{
				mCapitalLossCap = value;
			}
		}

		public decimal ExemptionPhaseout
		{
			get
			{
				return mExemptionPhaseout;
			}
			set
			{
				mExemptionPhaseout = value;
			}
		}

		public decimal FicaWkshtLine8
		{
			get
			{
				return mFicaWkshtLine8;
			}
			set
			{
				mFicaWkshtLine8 = value;
			}
		}

		public decimal AmtLine30Reduction
		{
			get
			{
				return mAmtLine30Reduction;
			}
			set
			{
				mAmtLine30Reduction = value;
			}
		}

		public decimal ItemDedThresh
		{
			get
			{
				return mItemDedThresh;
			}
			set
			{
				mItemDedThresh = value;
			}
		}

		public Bracket AdditionalMedicareBracket
		{
			get
			{
				return mAdditionalMedicareBracket;
			}
			set
			{
				mAdditionalMedicareBracket = value;
			}
		}

		/// <summary>
		/// The setter stores whatever it is given, including null. Code that reads the schedule
		/// gets exactly the last value assigned.
		/// </summary>
		public TaxRateSchedule IncomeTaxSchedule
		{
			get
			{
				return mIncomeTaxSchedule;
			}
			set
			{
				mIncomeTaxSchedule = value;
			}
		}

		public decimal AmtExemption
		{
			get
			{
				return mAmtExemption;
			}
			set
			{
				mAmtExemption = value;
			}
		}

		public Bracket UnearnedIncomeMedicareContributionBracket
		{
			get
			{
				return mUnearnedIncomeMedicareContributionBracket;
			}
			set
			{
				mUnearnedIncomeMedicareContributionBracket = value;
			}
		}

		public decimal AmtLine30Cap
		{
			get
			{
				return mAmtLine30Cap;
			}
			set
			{
				mAmtLine30Cap = value;
			}
		}

		public decimal AmtPhaseoutStart
		{
			get
			{
				return mAmtPhaseoutStart;
			}
			set
			{
				mAmtPhaseoutStart = value;
			}
		}

		public decimal StandardDeduction
		{
			get
			{
				return mStandardDeduction;
			}
			set
			{
				mStandardDeduction = value;
			}
		}

		public decimal FicaWkshtLine10
		{
			get
			{
				return mFicaWkshtLine10;
			}
			set
			{
				mFicaWkshtLine10 = value;
			}
		}

		public decimal AmtCeiling
		{
			get
			{
				return mAmtCeiling;
			}
			set
			{
				mAmtCeiling = value;
			}
		}

		public decimal ExemptionCap
		{
			get
			{
				return mExemptionCap;
			}
			set
			{
				mExemptionCap = value;
			}
		}

		/// <summary>
		/// Like the other setters, this one stores the value as given, negative or zero included.
		/// </summary>
		public decimal CtcPhaseout
		{
			get
			{
				return mCtcPhaseout;
			}
			set
			{
				mCtcPhaseout = value;
			}
		}
	}
}

using System;
using west.tax.state;
using west.support;
using west.tax.us;

namespace west.tax
{
	/// <summary>
	/// Presents a jointly filing couple as one settings object. Shared options are read from the
	/// primary partner's settings. Most setters are empty, so change those options on the partner
	/// settings themselves. Only the custom NII basis and the custom state tax amount are summed
	/// over both partners.
	/// </summary>
	public class MfjTaxSettings : IPartnerSettings, IUsTaxSettings, ITaxSettings, IStateTaxSettings, ISupportSettings
	{
		private IPartnerSettings mPrimarySettings;
		private IPartnerSettings mSpouseSettings;
		private MfjExemptions mExemptions;

		public MfjTaxSettings(IPartnerSettings primarySettings, IPartnerSettings spouseSettings)
		{
			// Both partners' settings are forced to married filing jointly here, which changes the
			// objects passed in. FilingStatus below has an empty setter, so this is the only place
			// the joint status gets set.
			primarySettings.FilingStatus = spouseSettings.FilingStatus = FilingStatus.MarriedFilingJoint;
			mPrimarySettings = primarySettings;
			mSpouseSettings = spouseSettings;

			// Exemptions are combined once, at construction, from both partners' UserExemptions.
			mExemptions = new MfjExemptions(mPrimarySettings.UserExemptions, mSpouseSettings.UserExemptions);
		}

		public IPartnerSettings PrimarySettings
		{
			get { return mPrimarySettings; }
		}

		public IPartnerSettings SpouseSettings
		{
			get { return mSpouseSettings; }
		}

        /// <summary>
        /// Matches on Partner.Id, checking the primary first. Returns null when the partner is
        /// neither of the two.
        /// </summary>
        public IPartnerSettings GetPartnerSettings(Partner p)
        {
            if (p.Id == mPrimarySettings.Partner.Id) return mPrimarySettings;
            if (p.Id == mSpouseSettings.Partner.Id) return mSpouseSettings;

            return null;
        }

		#region IPartnerSettings Members

		public Partner Partner
		{
			// Wherever a single Partner is expected, the couple is represented by the primary
			// partner.
			get { return this.PrimaryPartner; }
		}

		public Partner PrimaryPartner
		{
			get { return mPrimarySettings.Partner; }
		}

		public Partner Spouse
		{
			get { return mSpouseSettings.Partner; }
		}

		public bool IncludeStateTaxes
		{
			get { return mPrimarySettings.IncludeStateTaxes; }
			set { } //Do nothing. This paramater is set through other partners.
		}

        public bool ItemizeStateTaxes
        {
            get { return mPrimarySettings.ItemizeStateTaxes; }
        }

        public bool CalculateHardshipDeduction
        {
            get { return mPrimarySettings.CalculateHardshipDeduction; }
            set { } //Do nothing. This paramater is set through other partners.
        }

		#endregion

		// some common Boolean checks
		public bool IncludesAnyFedTaxes
		{
			get { return IncludeFederalTaxes || IncludeSocialSecurity || IncludeMedicare || IncludeSet; }
			set { }
		}
		public bool IncludesAnyStateTaxes
		{
			get { return IncludeStateTaxes || IncludeCasdi; }
			set { }
		}
		public bool IncludesAnyTaxes
		{
			get { return IncludesAnyFedTaxes || IncludesAnyStateTaxes; }
			// These assignments write the six flags straight to both partners' settings, since
			// this class's own setters for most of them are empty.
			set
			{
				foreach (IPartnerSettings s in new[] { mPrimarySettings, mSpouseSettings })
					s.IncludeFederalTaxes = s.IncludeSocialSecurity = s.IncludeMedicare = s.IncludeSet = s.IncludeStateTaxes = s.IncludeCasdi = value;
			}
		}

		#region IUsTaxSettings Members

		public FilingStatus FilingStatus
		{
			get { return mPrimarySettings.FilingStatus; }
			set { } // filing status can only be set at construction.
		}

		public bool IncludeFederalTaxes
		{
			get { return mPrimarySettings.IncludeFederalTaxes; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public bool IncludeSocialSecurity
		{
			get { return mPrimarySettings.IncludeSocialSecurity; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public bool IncludeSet
		{
			get { return mPrimarySettings.IncludeSet; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public bool IncludeMedicare
		{
			get { return mPrimarySettings.IncludeMedicare; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public bool IncludeCcdc
		{
			get { return mPrimarySettings.IncludeCcdc; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public bool IncludeCtc
		{
			get { return mPrimarySettings.IncludeCtc; }
			set { } // Do nothing. This paramater is set through other partners.
		}

		public bool IncludeRefundableCtc
		{
			get { return mPrimarySettings.IncludeRefundableCtc; }
			set { } // Do nothing. This paramater is set through other partners.
		}

		public bool IncludeEic
		{
			get { return mPrimarySettings.IncludeEic; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public bool IncludeAeic
		{
			get { return mPrimarySettings.IncludeAeic; }
			set { } // Do nothing. This paramater is set through other partners.
		}

		public bool IncludeNonTaxableCombatPayForEic
		{
			get { return mPrimarySettings.IncludeNonTaxableCombatPayForEic; }
			set { } // Do nothing. This paramater is set through other partners.
		}

		public DeductionMethod DeductionMethod
		{
			get { return mPrimarySettings.DeductionMethod; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public DeductionMethod EffectiveDeductionMethod
		{
			get { return DeductionMethod; } // It's safer for this to never be MFS, and True and False align.
		}

		public DeductibilityMode DpSupportPaidIsDeductible
		{
			get { return mPrimarySettings.DpSupportPaidIsDeductible; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public DeductibilityMode DpSupportPaidIsStateDeductible
		{
			get { return mPrimarySettings.DpSupportPaidIsStateDeductible; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public bool ReleaseDependentExemptionDefault
		{
			get { return mPrimarySettings.ReleaseDependentExemptionDefault; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public TaxabilityMode DpSupportReceivedIsTaxable
		{
			get { return mPrimarySettings.DpSupportReceivedIsTaxable; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public TaxabilityMode DpSupportReceivedIsStateTaxable
		{
			get { return mPrimarySettings.DpSupportReceivedIsStateTaxable; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public DeductibilityMode MaritalSupportPaidIsDeductible
		{
			get { return mPrimarySettings.MaritalSupportPaidIsDeductible; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public DeductibilityMode MaritalSupportPaidOtherMarriagesIsDeductible
		{
			get { return mPrimarySettings.MaritalSupportPaidOtherMarriagesIsDeductible; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public TaxabilityMode MaritalSupportReceivedIsTaxable
		{
			get { return mPrimarySettings.MaritalSupportReceivedIsTaxable; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public Exemptions UserExemptions
		{
			get { return mExemptions; }
		}

		public ExemptionCountMethod ExemptionCountMethod
		{
			get { return mPrimarySettings.ExemptionCountMethod; }
			// Unlike most setters here, this one writes through. It writes to the primary
			// partner's settings only and leaves the spouse's value as it was.
			set { mPrimarySettings.ExemptionCountMethod = value; }
		}

		public DeductionOption MfsInDeductionOption
		{
			get { return mPrimarySettings.MfsInDeductionOption; }
			set { } // Do nothing. This paramater is set through other partners.
		}

		public StateSalesTaxDeductionOption StateSalesTaxDeductionOption
		{
			get { return mPrimarySettings.StateSalesTaxDeductionOption; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public MfjType MfjType
		{
			get { return mPrimarySettings.MfjType; }
			set { } //Do nothing. This paramater is set through other partners.
		}

		public bool IsMfjOut
		{
			get { return mPrimarySettings.IsMfjOut; }
		}

		public bool IsMfjIn
		{
			get { return mPrimarySettings.IsMfjIn; }
		}

		public bool IsMfsOut
		{
			get { return mPrimarySettings.IsMfsOut; }
		}

		public bool IsMfsIn
		{
			get { return mPrimarySettings.IsMfsIn; }
		}

		public bool IsMfj
		{
			get { return PrimarySettings.IsMfj; }
		}

		/// <summary>
		/// A joint return never has an MFS-in partner, so this is fixed at false.
		/// </summary>
		public bool TaxPartnerIsMfsIn {
			get { return false; }
		}

		#endregion

		#region IStateTaxSettings Members

		/// <summary>
		/// State always follows federal. So this has no actual effect.
		/// </summary>
		public FilingStatus StateFilingStatus
		{
			get { return mPrimarySettings.StateFilingStatus; }
			set { } // filing status can only be set at construction.
		}

		/// <summary>
		/// State always follows federal. So this has no actual effect.
		/// </summary>
		public MfjType StateMfjType
		{
			get { return mPrimarySettings.StateMfjType; }
			set { }  //Do nothing. This paramater is set through other partners.
		}

		/// <summary>
		/// Returns true if the state mfj filling status differs from the federal.
		/// This should always be false since mfj filing from state and fed must be the same.
		/// </summary>
		public bool SplitFilingStatus
		{
			get { return mPrimarySettings.SplitFilingStatus; }
		}

		public bool IsStateMfjOut
		{
			get { return mPrimarySettings.IsStateMfjOut; }
		}

		public bool IsStateMfjIn
		{
			get { return mPrimarySettings.IsStateMfjIn; }
		}

		public bool IsStateMfj
		{
			get { return mPrimarySettings.IsStateMfj; }
		}

		public bool IsStateMfsOut
		{
			get { return mPrimarySettings.IsStateMfsOut; }
		}

		/// <summary>
		/// State always follows federal. So this will always equals FilingStatus.
		/// </summary>
		public FilingStatus EffectiveStateFilingStatus
		{
			get { return mPrimarySettings.EffectiveStateFilingStatus; }
		}

		public bool IsStateFilingAsMarried
		{
			get { return mPrimarySettings.IsStateFilingAsMarried; }
		}

		public bool IsStateFilingAsRemarried
		{
			get { return mPrimarySettings.IsStateFilingAsRemarried; }
		}

		#endregion

		#region IStateTaxSettings extension

		/// <summary>
		/// Summed over both partners, unlike the flags, which come from the primary alone.
		/// </summary>
		public decimal CustomNiiBasis => mPrimarySettings.CustomNiiBasis + mSpouseSettings.CustomNiiBasis;

		public bool IncludeCasdi {
			get { return mPrimarySettings.IncludeCasdi; }
			// Written to both partners so that the two settings agree afterward.
			set { mPrimarySettings.IncludeCasdi = mSpouseSettings.IncludeCasdi = value; }
		}

		public bool IncludeDependentCredit => mPrimarySettings.IncludeDependentCredit;

		public bool IncludeJchhCredit => mPrimarySettings.IncludeJchhCredit;

		public bool IncludeRentCredit => mPrimarySettings.IncludeRentCredit;

		public bool IncludeCcCredit => mPrimarySettings.IncludeCcCredit;

		public bool IncludeEarnedIncomeCredit => mPrimarySettings.IncludeEarnedIncomeCredit;

		public bool IncludeMentalHealthTax => mPrimarySettings.IncludeMentalHealthTax;

		public double StateTaxMultiplier => mPrimarySettings.StateTaxMultiplier;

		public decimal CustomStateTaxAmount => mPrimarySettings.CustomStateTaxAmount + mSpouseSettings.CustomStateTaxAmount;

		#endregion

		#region ITaxSettings Members

		public IUsTaxSettings FederalTaxSettings
		{
			// The joint settings object serves as its own federal settings.
			get { return this; }
		}

		/// <summary>
		/// With no dependent given, the couple is treated as having full custodial time, 100.
		/// </summary>
		public decimal GetCustodialTime() {
			return new decimal (100);
		}
		public decimal GetCustodialTime(ITaxDependent k)
		{
			// Uses the custodial time of whichever partner is the dependent's parent, checking the
			// primary first. A dependent of neither partner gets zero.
			if (k.IsParent(this.PrimaryPartner)) return ((ITaxSettings)mPrimarySettings).GetCustodialTime(k);
			if (k.IsParent(this.Spouse)) return ((ITaxSettings)mSpouseSettings).GetCustodialTime(k);

			return decimal.Zero;
		}

		public bool IsCustodianOf(ITaxDependent k)
		{
			// True when either partner qualifies.
			return mPrimarySettings.IsCustodianOf(k) || mSpouseSettings.IsCustodianOf(k);
		}

		public bool ReceivesExemption(ITaxDependent k)
		{
			// True when either partner receives the exemption.
			return mPrimarySettings.ReceivesExemption(k) || mSpouseSettings.ReceivesExemption(k);
		}

		public bool IsFilingAsMarried
		{
			// A joint return is always filed as married.
			get { return true; }
		}

		public bool UseDomesticPartnerRules
		{
			get { return mPrimarySettings.UseDomesticPartnerRules; }
			// Writes through to the primary partner only.
			set { mPrimarySettings.UseDomesticPartnerRules = value; }
		}

		public bool UseCalculatedNII => mPrimarySettings.UseCalculatedNII;
		/// <summary>
		/// These three state support modes read and write the primary partner's settings only.
		/// </summary>
		public DeductibilityMode StateSupportIsDeductible
		{
			get { return mPrimarySettings.StateSupportIsDeductible; }
			set { mPrimarySettings.StateSupportIsDeductible = value; }
		}

		public DeductibilityMode StateSupportOtherMarriagesIsDeductible
		{
			get { return mPrimarySettings.StateSupportOtherMarriagesIsDeductible; }
			set { mPrimarySettings.StateSupportOtherMarriagesIsDeductible = value; }
		}

		public TaxabilityMode StateSupportIsTaxable
		{
			get { return mPrimarySettings.StateSupportIsTaxable; }
			set { mPrimarySettings.StateSupportIsTaxable = value; }
		}


        /// <summary>
        /// Stored on this object itself and not forwarded to either partner, so it starts false for
        /// each new joint settings object.
        /// </summary>
        public bool SeparatedButQualifiedForFedEITCStatus { get; set; }
		#endregion

	}
}

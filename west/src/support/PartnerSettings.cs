/*
 * Keeps one partner's tax settings and answers questions that need the support case around it. Its
 * fields hold which federal and state taxes and credits to include, and how support paid and
 * received is treated for deductions and taxes. They also hold a federal filing status and an
 * optional separate state filing status. The constructors link the partner and these settings both
 * ways. Helpers read the owning SupportCase for custody time, custodianship and exemption
 * entitlement. Most of those helpers read mSupportCase without a null check, so the case must be
 * assigned before they are used; only the two GetCustodialTime overloads have a fallback.
 */
using System;
using west.reports;
using west.support.state;
using west.support.timeshare;
using west.tax;
using west.tax.state;
using west.tax.us;
using west.util;

namespace west.support
{
   [Serializable()]
  [DMSerialization]
  public class PartnerSettings : IPartnerSettings
  {
    #region Private Variables

    private Partner mPartner;
    private SupportCase mSupportCase;
    private bool mUseDomesticPartnerRules;
    protected west.tax.us.IUsTaxSettings mUsTaxSettings;
		protected bool mIncludeMentalHealthTax = true;

    #endregion

		/// <summary>
		/// Creates a fresh Partner and chains to the Partner constructor, so even a default
		/// instance has the two-way link and both report settings objects.
		/// </summary>
		public PartnerSettings() : this(new Partner())
    {
		}
		#region Constructor
		public PartnerSettings(Partner p)
    {	mPartner = p;
			// Sets the back-link from the partner, so code holding only the partner can reach
			// these settings.
			this.mPartner.Settings = this;
			// Bonus and overtime reports get separate BonusReportSettings objects, and each is
			// aimed at this partner.
			BonusReportSettings = new BonusReportSettings();
			BonusReportSettings.PartnerToReport = p;
      OvertimeReportSettings = new BonusReportSettings();
      OvertimeReportSettings.PartnerToReport = p;
    }
    /// <summary>
    /// Chaining through the Partner constructor sets the back-link and report settings before the
    /// case is stored.
    /// </summary>
    public PartnerSettings(Partner p, SupportCase suppCase)
      : this(p)
		{
		  mSupportCase =  suppCase;
		}
		#endregion
		#region Public Members
		/// <summary>
		/// Setting this is what enables the case-dependent helpers below, such as IsCustodianOf,
		/// ReceivesExemption and CustodialChildrenCount.
		/// </summary>
		public SupportCase SupportCase
    {
			get
			{	return mSupportCase;
			}
			set
			{	mSupportCase =  value;	}
		}

		#endregion
	  #region Settings
    /// <summary>
    /// Every include flag starts true, so a new partner has all listed taxes and credits included
    /// until the user clears them.
    /// </summary>
    private bool mIncludeFederalTaxes = true;
    private bool mIncludeSocialSecurity = true;
    private bool mIncludeSet = true;
    private bool mIncludeMedicare = true;
    private bool mIncludeStateTaxes = true;
    private bool mIncludeCcdc = true;
    private bool mIncludeCtc = true;
    private bool mIncludeRefundableCtc = true;
    private bool mIncludeEic = true;
    private bool mIncludeAeic = true;
    /// <summary>
    /// Custom net investment income basis starts at zero and is paired with mUseCalculatedNII,
    /// which starts true, so the calculated basis is chosen by default.
    /// </summary>
    private decimal mMedicareNIIBasis = 0.0m;
    private bool mUseCalculatedNII = true;

    private west.tax.DeductibilityMode mDpSupportPaidIsDeductible = west.tax.DeductibilityMode.Nondeductible;
    private west.tax.DeductionMethod mDeductionMethod = west.tax.DeductionMethod.Automatic;
    private west.tax.us.Exemptions mUserExemptions = new west.tax.us.Exemptions();
    private west.tax.us.DeductionOption mMfsInDeductionOption = west.tax.us.DeductionOption.Standard;
    private west.tax.us.ExemptionCountMethod mExemptionCountMethod = west.tax.us.ExemptionCountMethod.Automatic;

    private bool mIncludeNonTaxableCombatPayForEic = false;
    /// <summary>
    /// These deductibility and taxability fields have no initializer, so each starts at its enum's
    /// zero value until set.
    /// </summary>
    private west.tax.DeductibilityMode mStateSupportIsDeductible;
    private west.tax.DeductibilityMode mStateSupportOtherMarriagesIsDeductible;
    private west.tax.TaxabilityMode mStateSupportIsTaxable;
    private west.tax.TaxabilityMode mDpSupportReceivedIsTaxable;
    private west.tax.TaxabilityMode mDpSupportReceivedIsStateTaxable;
    private west.tax.DeductibilityMode mMaritalSupportPaidIsDeductible;
    private west.tax.DeductibilityMode mDpSupportPaidIsStateDeductible;
    private west.tax.DeductibilityMode mMaritalSupportPaidOtherMarriagesIsDeductible;
    private west.tax.TaxabilityMode mMaritalSupportReceivedIsTaxable;

		
    [DmTrackSetting("Registered Domestic Partner")]
    public bool UseDomesticPartnerRules
    {
      get
      {
        return mUseDomesticPartnerRules;
      }
      set
      {
        mUseDomesticPartnerRules = value;
      }
    }

    #region IPartnerSettings Members
    [DMSerialization]
		[DmTrackSetting("Include Federal Taxes")]
    public bool IncludeFederalTaxes
    {
      get
      {
        return mIncludeFederalTaxes;
      }
      set
      {
        mIncludeFederalTaxes = value;
      }
    }
    /// <summary>
    /// IncludeFica reads and writes the same field as IncludeSocialSecurity, so the two are one
    /// setting under two names; changing either changes both.
    /// </summary>
    public bool IncludeFica
    {
      get
      {
        return mIncludeSocialSecurity;
      }
      set
      {
        mIncludeSocialSecurity = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include Social Security")]
    public bool IncludeSocialSecurity
    {
      get
      {
        return mIncludeSocialSecurity;
      }
      set
      {
        mIncludeSocialSecurity = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include Self-employment Taxes")]
    public bool IncludeSet
    {
      get
      {
        return mIncludeSet;
      }
      set
      {
        mIncludeSet = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include Medicare")]
    public bool IncludeMedicare
    {
      get
      {
        return mIncludeMedicare;
      }
      set
      {
        mIncludeMedicare = value;
      }
    }
     [DMSerialization]
    public decimal CustomNiiBasis
    {
      get
      {
       return mMedicareNIIBasis;

      }
      set
      {
          // The value is stored and the calculated basis switched off only when it differs from
          // the current one. Example: the basis is 0 and 5000 is set, so UseCalculatedNII becomes
          // false. If UseCalculatedNII is later set back to true, assigning 5000 again leaves it
          // true.
          if (value != mMedicareNIIBasis)
          {
              mMedicareNIIBasis = value;
              UseCalculatedNII = false;
          }
      }
    }
    [DMSerialization]
		[DmTrackSetting("Use Calculated NII Tax Basis")]
    public bool UseCalculatedNII
    {
      get
      {
       return mUseCalculatedNII;
      }
      set
      {
          mUseCalculatedNII = value;
      }
    }

    /// <summary>
    /// Write-only inverse of UseCalculatedNII: setting UseCustomNII to true stores false in
    /// mUseCalculatedNII.
    /// </summary>
    public bool UseCustomNII
    {
        set { mUseCalculatedNII = !value; }
    }

    [DMSerialization]
		[DmTrackSetting("Include State Taxes")]
    public bool IncludeStateTaxes
    {
      get
      {
        return mIncludeStateTaxes;
      }
      set
      {
        mIncludeStateTaxes = value;
      }
    }
    /// <summary>
    /// Read-only mirror of IncludeStateTaxes; it has no field of its own.
    /// </summary>
    public bool ItemizeStateTaxes
    {
      get
      {
        return mIncludeStateTaxes;
      }
    }
    public bool IncludesAnyFedTaxes
    {
      get
      {
        // True if any one of the four federal flags is on.
        return this.IncludeFederalTaxes || this.IncludeSocialSecurity || this.IncludeMedicare || this.IncludeSet;
      }
      set
      {
        // Setting writes all four flags. Social Security is reached through IncludeFica, which
        // shares its field.
        this.IncludeFederalTaxes = value;
        this.IncludeFica = value;
        this.IncludeMedicare = value;
        this.IncludeSet = value;
      }
    }
    public bool IncludesAnyStateTaxes
    {
      get
      {
        // Covers the state tax flag and the CASDI flag.
        return this.IncludeStateTaxes || this.IncludeCasdi;
      }
      set
      {
        this.IncludeStateTaxes = value;
        this.IncludeCasdi = value;
      }
    }
    public bool IncludesAnyTaxes
    {
      get
      {
        return this.IncludesAnyFedTaxes || this.IncludesAnyStateTaxes;
      }
      set
      {
        // Setting false clears all six underlying flags through the two group setters; reading is
        // true if any one remains on.
        this.IncludesAnyFedTaxes = value;
        this.IncludesAnyStateTaxes = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include Child Care Credit")]
    public bool IncludeCcdc
    {
      get
      {
        return mIncludeCcdc;
      }
      set
      {
        mIncludeCcdc = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include Child Tax Credit")]
    public bool IncludeCtc
    {
      get
      {
        return mIncludeCtc;
      }
      set
      {
        mIncludeCtc = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include Additional(refundable) Child Tax Credit")]
    public bool IncludeRefundableCtc
    {
      get
      {
        return mIncludeRefundableCtc;
      }
      set
      {
        mIncludeRefundableCtc = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include Earned Income Credit")]
    public bool IncludeEic
    {
      get
      {
        return mIncludeEic;
      }
      set
      {
        mIncludeEic = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include AEIC")]
    public bool IncludeAeic
    {
      get
      {
        return mIncludeAeic;
      }
      set
      {
        mIncludeAeic = value;
      }
    }
    [DMSerialization]
    public bool IncludeNonTaxableCombatPayForEic
    {
      get
      {
        return false;
      }
      set
      {
        mIncludeNonTaxableCombatPayForEic = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Domestic Partner Support Paid Is Deductible")]
    public DeductibilityMode DpSupportPaidIsDeductible
    {
      get
      {
        return mDpSupportPaidIsDeductible;
      }
      set
      {
        mDpSupportPaidIsDeductible = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Domestic Partner Support Paid Is State Deductible")]
    public DeductibilityMode DpSupportPaidIsStateDeductible
    {
      get { return mDpSupportPaidIsStateDeductible; }
      set { mDpSupportPaidIsStateDeductible = value; }
    }

    /// <summary>
    /// Auto-property with no initializer, so it defaults to false.
    /// </summary>
    [DMSerialization]
    [DmTrackSetting("Set default release dependent exemption on Children tab")]
    public bool ReleaseDependentExemptionDefault { get; set; }

    [DMSerialization]
		[DmTrackSetting("Domestic Partner Support Received Is Taxable")]
    public TaxabilityMode DpSupportReceivedIsTaxable
    {
      get { return mDpSupportReceivedIsTaxable; }
      set { mDpSupportReceivedIsTaxable = value; }
    }
    [DMSerialization]
		[DmTrackSetting("Domestic Partner Support Received Is State Taxable")]
    public TaxabilityMode DpSupportReceivedIsStateTaxable
    {
      get { return mDpSupportReceivedIsStateTaxable; }
      set { mDpSupportReceivedIsStateTaxable = value; }
    }
    [DMSerialization]
		[DmTrackSetting("Fed Spousal Support Paid Current Marriage Is Deductible")]
    public DeductibilityMode MaritalSupportPaidIsDeductible
    {
      get
      {
        return mMaritalSupportPaidIsDeductible;
      }
      set
      {
        mMaritalSupportPaidIsDeductible = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Fed Spousal Support Paid Other Marriages Is Deductible")]
    public DeductibilityMode MaritalSupportPaidOtherMarriagesIsDeductible
    {
      get { return mMaritalSupportPaidOtherMarriagesIsDeductible; }
      set { mMaritalSupportPaidOtherMarriagesIsDeductible = value; }
    }
    [DMSerialization]
		[DmTrackSetting("Fed Spousal Support Received Is Taxable")]
    public TaxabilityMode MaritalSupportReceivedIsTaxable
    {
      get { return mMaritalSupportReceivedIsTaxable; }
      set { mMaritalSupportReceivedIsTaxable = value; }
    }
    [DMSerialization]
		[DmTrackSetting("State Support Paid Is Deductible, current marriage")]
    public DeductibilityMode StateSupportIsDeductible
    {
      get { return mStateSupportIsDeductible; }
      set { mStateSupportIsDeductible = value; }
    }
    [DMSerialization]
		[DmTrackSetting("State Support Paid Is Deductible, other marriages")]
    public DeductibilityMode StateSupportOtherMarriagesIsDeductible
    {
      get { return mStateSupportOtherMarriagesIsDeductible; }
      set { mStateSupportOtherMarriagesIsDeductible = value; }
    }
    [DMSerialization]
		[DmTrackSetting("State Support Received Is Taxable")]
    public TaxabilityMode StateSupportIsTaxable
    {
      get { return mStateSupportIsTaxable; }
      set { mStateSupportIsTaxable = value; }
    }



    private FilingStatus mFilingStatus;
    private bool mSeparatedButQualifiedForFedEITCStatus = false;
    [DMSerialization]
    public west.tax.us.FilingStatus FilingStatus
    {
      get
      {
        return mFilingStatus;
      }
      set
      {
        mFilingStatus = value;
      }
    }
    public bool SeparatedButQualifiedForFedEITCStatus
    {
        get
        {
            return mSeparatedButQualifiedForFedEITCStatus;
        }
        set
        {
            mSeparatedButQualifiedForFedEITCStatus = value;
        }
    }
    
    public bool IsFilingAsMarried
    {
      get
      {
        // True for either married status, whatever MfjType holds.
        return this.FilingStatus == west.tax.us.FilingStatus.MarriedFilingSeparate || this.FilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint;
      }
    }
    public bool IsMfjOut
    {
      get
      {
        // MfjType refines a married status into an In or Out variant. This property and the three
        // after it each test one status paired with one MfjType value.
        return this.FilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint && MfjType == west.support.MfjType.Out;
      }
    }
    public bool IsMfjIn
    {
      get
      {
        return this.FilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint && MfjType == west.support.MfjType.In;
      }
    }
    public bool IsMfsOut
    {
      get {
        return this.FilingStatus == west.tax.us.FilingStatus.MarriedFilingSeparate && MfjType == west.support.MfjType.Out;
      }
    }
    public bool IsMfsIn
    {
      get
      {
        return this.FilingStatus == west.tax.us.FilingStatus.MarriedFilingSeparate && MfjType == west.support.MfjType.In;
      }
    }
    public bool IsMfj
    {
      get
      {
        // True only when the status is married filing jointly and MfjType is In or Out.
        return this.IsMfjIn || this.IsMfjOut;
      }
    }
    public bool TaxPartnerIsMfsIn
    {
      get
      {
        // False when the partner has no tax spouse, or when that spouse has no settings entry in
        // the case. Otherwise the spouse's own settings decide. A tax spouse with a null
        // mSupportCase would throw here.
        if (mPartner.TaxSpouse == null || !this.mSupportCase.PartnerSettings.ContainsKey(mPartner.TaxSpouse as Partner))
        {
          return false;
        }
        else
        {
          return ((PartnerSettings)this.mSupportCase.PartnerSettings[((Partner)mPartner.TaxSpouse)]).IsMfsIn;
        }
      }
    }
    public west.tax.DeductionMethod EffectiveDeductionMethod
    {
      get
      {
        if (DeductionMethodIsUnavailable())
        {
          // When the user's deduction method is unavailable, the MFS-In option is turned into a
          // DeductionMethod by name. For example, the option Standard becomes the DeductionMethod
          // member named Standard. A name with no matching member makes Enum.Parse throw.
          return (west.tax.DeductionMethod)Enum.Parse(typeof(west.tax.DeductionMethod), this.MfsInDeductionOption.ToString());
        }
        else
        {
          return this.DeductionMethod;
        }
      }
    }

      private bool DeductionMethodIsUnavailable()
      {
          // The && binds tighter than ||. The result is true if this partner is MFS-In, or if this
          // partner files as head of household while the tax partner is MFS-In.
          return this.IsMfsIn || this.FilingStatus == west.tax.us.FilingStatus.HeadOfHousehold &&
                 this.TaxPartnerIsMfsIn;
      }
      [DMSerialization]
		[DmTrackSetting("Tax Deduction Option")]
    public west.tax.DeductionMethod DeductionMethod
    {
      get 
      {
        return mDeductionMethod;
      }
      set
      {
        mDeductionMethod = value;
      }
    }
  
     
    private MfjType mMfjType;
    [DMSerialization]
    public MfjType MfjType
    {
      get
      {
        return mMfjType;
      }
      set
      {
        mMfjType = value;
      }
    }



    /// <summary>
    /// Recurse makes the serializer descend into the nested Exemptions object rather than treating
    /// it as one value.
    /// </summary>
    [DMSerialization(Recurse = true)]
    public west.tax.us.Exemptions UserExemptions
    {
      get
      {
        return mUserExemptions;
      }
      set
      {
        mUserExemptions = value;
      }
    } 
    [DMSerialization]
		[DmTrackSetting("MFS-In Deduction Option")]
    public west.tax.us.DeductionOption MfsInDeductionOption
    {
      get
      {
        return mMfsInDeductionOption;
      }
      set
      {
        mMfsInDeductionOption = value;
      }
    } 

    [DMSerialization]
    public west.tax.us.StateSalesTaxDeductionOption StateSalesTaxDeductionOption
    {
      // Its backing field is declared further down, beside mStateMfjType.
      get { return mStateSalesTaxDeductionOption; }
      set { mStateSalesTaxDeductionOption = value; }
    }
    [DMSerialization]
    public west.tax.us.ExemptionCountMethod ExemptionCountMethod
    {
      get
      {
        return mExemptionCountMethod;
      }
      set
      {
        mExemptionCountMethod = value;
      }
    }

    protected west.tax.us.FilingStatus mStateFilingStatus;
    [DMSerialization]
    public west.tax.us.FilingStatus StateFilingStatus
    {
      get { return mStateFilingStatus; }
      set { mStateFilingStatus = value; }
    }
    public west.tax.us.FilingStatus EffectiveStateFilingStatus
    {
      // When SplitFilingStatus is off, state filing follows the federal status and the stored
      // state status is ignored.
      get { return SplitFilingStatus ? mStateFilingStatus : FilingStatus; }
    }

    private MfjType mStateMfjType;
      private west.tax.us.StateSalesTaxDeductionOption mStateSalesTaxDeductionOption;

      [DMSerialization]
    public MfjType StateMfjType
    {
      get { return mStateMfjType; }
      set { mStateMfjType = value; }
    }
    public MfjType EffectiveStateMfjType
    {
      // Same rule for the MFJ type: the stored state value counts only when the split is on.
      get { return SplitFilingStatus ? mStateMfjType : mMfjType; }
    }

    protected bool mSplitFilingStatus;
    [DMSerialization]
    public bool SplitFilingStatus
    {
      get { return mSplitFilingStatus; }
      set { mSplitFilingStatus = value; }
    }

    public bool IsSplitFilingStatus
    {
      get
      {
        // True only when the split is on and at least one state value actually differs. Example:
        // split on, with the state status and state MfjType equal to the federal ones, gives
        // false. With the split on, StateMfjType is the same as EffectiveStateMfjType.
        return SplitFilingStatus && 
          (EffectiveStateFilingStatus != FilingStatus ||
          StateMfjType != MfjType);
      }
    }
    
    public bool IsStateFilingAsMarried
    {
      get
      {
        // This and the state predicates below all read the effective values, so they match the
        // federal predicates whenever the split is off.
        return this.EffectiveStateFilingStatus == west.tax.us.FilingStatus.MarriedFilingSeparate || this.EffectiveStateFilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint;
      }
    }
    public bool IsStateFilingAsRemarried
    {
      get
      {
        // Covers both married statuses, jointly and separately, when the state MFJ type is Out.
        return this.IsStateFilingAsMarried && this.EffectiveStateMfjType == MfjType.Out;
      }
    }
    public bool IsStateMfjOut
    {
      get
      {
        return this.EffectiveStateFilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint && this.EffectiveStateMfjType == west.support.MfjType.Out;
      }
    }
    public bool IsStateMfjIn
    {
      get
      {
        return this.EffectiveStateFilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint && this.EffectiveStateMfjType == west.support.MfjType.In;
      }
    }
    public bool IsStateMfj
    {
      get
      {
        return this.IsStateMfjIn || this.IsStateMfjOut;
      }
    }
    public bool IsStateMfsOut
    {
      get
      {
        return this.EffectiveStateFilingStatus == west.tax.us.FilingStatus.MarriedFilingSeparate && this.EffectiveStateMfjType == west.support.MfjType.Out;
      }
    }
    public bool IsStateMfsIn
    {
      get
      {
        return this.EffectiveStateFilingStatus == west.tax.us.FilingStatus.MarriedFilingSeparate && this.EffectiveStateMfjType == west.support.MfjType.In;
      }
    }
    #endregion

    protected bool mIncludeCasdi = true;
    [DMSerialization]
		[DmTrackSetting("Include CASDI")]
    public bool IncludeCasdi
    {
      get
      {
        return mIncludeCasdi;
      }
      set
      {
        mIncludeCasdi = value;
      }
    }

    protected bool mIncludeDependentCredit = true;
    [DMSerialization]
		[DmTrackSetting("Include Dependent Credit")]
    public bool IncludeDependentCredit
    {
      get
      {
        return mIncludeDependentCredit;
      }
      set
      {
        mIncludeDependentCredit = value;
      }
    }

    protected bool mIncludeJchhCredit = true;
    [DMSerialization]
		[DmTrackSetting("Include JCHH Credit")]
    public bool IncludeJchhCredit
    {
      get
      {
        return mIncludeJchhCredit;
      }
      set
      {
        mIncludeJchhCredit = value;
      }
    }

    protected bool mIncludeRentCredit = true;
    [DMSerialization]
		[DmTrackSetting("Include Rent Credit")]
    public bool IncludeRentCredit
    {
      get
      {
        return mIncludeRentCredit;
      }
      set
      {
        mIncludeRentCredit = value;
      }
    }

    protected bool mIncludeCcCredit = true;
    [DMSerialization]
		[DmTrackSetting("Include Child Care Credit")]
    public bool IncludeCcCredit
    {
      get
      {
        return mIncludeCcCredit;
      }
      set
      {
        mIncludeCcCredit = value;
      }
    }

    private bool mIncludeEarnedIncomeCredit = true;
    [DMSerialization]
		[DmTrackSetting("Include CA Earned Income Credit")]
    public bool IncludeEarnedIncomeCredit
    {
      get { return mIncludeEarnedIncomeCredit; }
      set { mIncludeEarnedIncomeCredit = value; }
    }

    /// <summary>
    /// Backs StateTaxMultiplier. The default of 1.0 leaves the state tax unchanged, assuming it is
    /// used as a multiplier.
    /// </summary>
    protected double mAdjustmentFactor = 1.0;
    [DMSerialization]
		[DmTrackSetting("State Tax Multiplier")]
    public double StateTaxMultiplier
    {
      get
      {
        return mAdjustmentFactor;
      }
      set
      {
        mAdjustmentFactor = value;
      }
    }
    [DMSerialization]
		[DmTrackSetting("User Calculated State Tax Amount")]
    public decimal CustomStateTaxAmount { get; set; }

    [DMSerialization]
		[DmTrackSetting("State where state tax return filed")]
    public string TaxReturnFiledState
    {
      get { return taxReturnFiledState; }
      // Writes go through SetTaxReturnFiledState, so a numeric string is stored as a state name.
      set { SetTaxReturnFiledState(value); }
    }

    public west.tax.us.IUsTaxSettings FederalTaxSettings
    {
      get
      {
        // Returns this same object through its IUsTaxSettings interface, so reads and writes
        // through it affect these settings.
        return this;
      }
    }
    [DMSerialization]
		[DmTrackSetting("Include Mental Health Tax")]
    public bool IncludeMentalHealthTax
    {
      get { return mIncludeMentalHealthTax; }
      set { mIncludeMentalHealthTax = value; }
    }

      /// <summary>
      /// Defaults to the string form of States.California.
      /// </summary>
      private string taxReturnFiledState = west.util.StringEnumerator<west.tax.States>.ToString(west.tax.States.California);

      private bool mCalculateHardshipDeduction = true;
      [DMSerialization]
      public bool CalculateHardshipDeduction
      {
          get { return mCalculateHardshipDeduction; }
          set { mCalculateHardshipDeduction = value; }
      }
      #endregion
      #region TimeShare Helper functions

      public decimal GetCustodialTime()
      {
      
        decimal dResult;
        // With no case there is nothing to share custody with, so the partner is given full time
        // (1.0).
        if (mSupportCase == null)
        {
          dResult = 1.0m;
          return dResult;
        }
        return mSupportCase.GetCustodialTime(mPartner);

      }

      public decimal GetCustodialTime(west.tax.ITaxDependent k)
      {
        decimal dResult = 1.0m;
        if (mSupportCase != null)
        {
          // Casts k to Child and looks up its ChildSettings. A dependent that is not a Child, or a
          // child without settings or a custodian, fails here.
          ChildSettings ks = (ChildSettings)mSupportCase.ChildSettings[((Child)k)];

          // Custody is matched by Id. The custodian gets CustodialTime, and the other parent gets
          // 1 − CustodialTime, which equals the child's TimeWithNcp. Example: TimeWithNcp 0.20
          // gives the custodian 0.80 and the other partner 0.20.
          if (ks.Custodian.Id == this.mPartner.Id)
          {
            dResult = ks.CustodialTime;
          }
          else
          {
            dResult = 1.0m - ks.CustodialTime;
          }
        }
        return dResult;
      }

      /// <summary>
      /// Shorthand to tell if parent is custodian of a kid
      /// </summary>
      /// <param name="k"></param>
      public bool IsCustodianOf(west.tax.ITaxDependent k)
      {
        bool bResult = false;
        // Only Child dependents can have a custodian. Any other dependent returns false without
        // touching the case.
        if (k is Child)
        {
          bResult = ((ChildSettings)mSupportCase.ChildSettings[(Child)k]).Custodian.Id == mPartner.Id;
        }
        else
        {
          bResult = false;
        }
        return bResult;
      }
      /// <summary>
      /// shorthand to indicate whether parent gets exemption for child
      /// </summary>
      /// <param name="k"></param>
      public bool ReceivesExemption(west.tax.ITaxDependent k)
      {
          // The one-argument form counts MFJ-In status as grounds for the exemption.
          return ReceivesExemption(k, true);
      }



      public bool ReceivesExemption(west.tax.ITaxDependent k, bool includeMfjInExemptions)
      {
          bool bResult = false;
          // Dependents that are not a Child never grant an exemption here.
          if (k is Child)
          {
              bResult = ChildExemptionCheck(k, includeMfjInExemptions);
          }
          else
          {
              bResult = false;
          }
          return bResult;
      }





      private  bool ChildExemptionCheck(ITaxDependent k, bool includeMfjYouinExemptions)
      {
          Child child = (Child) k;
          // Checks run in a fixed order, and the first one that applies decides the result. Moving
          // the MFJ-In shortcut ahead of the new-relationship rule would change results for
          // children of a new relationship.
          ChildSettings kSettings = (ChildSettings) mSupportCase.ChildSettings[child];

          // A partner can claim only their own child or stepchild; anyone else is refused before
          // any release setting is read.
          if (!mPartner.Children.ContainsKey(child.Id) && !mPartner.StepChildren.ContainsKey(child.Id))
          {
              return false;
          }
          


          // For a child whose parents match the partner's new relationship, the release setting
          // alone decides. With HardshipExemption on, anything but No grants it, so the remaining
          // option counts as a grant. With it off, only Yes grants it.
          if (Partner.NewRelationship != null && child.Parents.Id == Partner.NewRelationship.Id)
          {
              if (kSettings.HardshipExemption)
              {
                  return kSettings.User8332Release != ThreeWayOption.No;
              }
              return kSettings.User8332Release == ThreeWayOption.Yes;
          }

          // Reads the MFJ-In status from the case's settings entry for mPartner, not from this
          // object, and skips the check when the case has no entry for the partner.
          if (includeMfjYouinExemptions && mSupportCase.PartnerSettings.ContainsKey(mPartner) &&
              ((PartnerSettings)mSupportCase.PartnerSettings[mPartner]).IsMfjIn)
          {
              return true;
          }


          // The custodian claims unless the child is released to the other parent (Yes). A
          // non-custodian claims only on that Yes. Undecided therefore stays with the custodian.
          if (kSettings.Custodian.Id == mPartner.Id)
          {
              return kSettings.User8332Release != ThreeWayOption.Yes;
          }


          return kSettings.User8332Release == ThreeWayOption.Yes;
      }

      public Partner Partner
    {
      get
      {
        return this.mPartner;
      }
      set
      {
        mPartner = value;
      }
    }
    #endregion
    #region Count Helper Functions
    public int CustodialChildrenCount
    {
      get
      {
        // Count comes from the case's list of custodial support children for this partner.
        return mSupportCase.GetCustodialSupportChildren(this.Partner).Count;
      }
      set
      {
        // Negative counts are ignored without error and leave the case unchanged.
        if (value >= 0)
        {
          mSupportCase.SetCustodialChildren(this.Partner, value);
        }
      }
    }
    public decimal TimeWithNcKids
    {
      get
      {
        // Both directions delegate to the case; no time value is stored here.
        return mSupportCase.GetCustodialTimeForNcKids(this.Partner);
      }
      set
      {
        mSupportCase.SetCustodialTimeForNcKids(this.Partner, value);
      }
    }

    #endregion

      private void SetTaxReturnFiledState(string value)
      {
          int nResult;
          // A numeric string is cast to States and replaced by EnumUtil's name for it. Any other
          // string, including a state name, is stored exactly as given. This makes saved numbers
          // and saved names both read back as names.
          if (int.TryParse(value, out nResult))
          {
              States leTaxReturnFilingState = (States) nResult;
              taxReturnFiledState = EnumUtil.ToString(leTaxReturnFilingState);
          }
          else
          {
              taxReturnFiledState = value;
          }
      }

      /// <summary>
      /// Both report settings are created in the constructor and are serialized recursively as
      /// nested objects.
      /// </summary>
      [DMSerialization(Recurse = true)]
    public BonusReportSettings BonusReportSettings { get; set; }
    [DMSerialization(Recurse = true)]
    public BonusReportSettings OvertimeReportSettings { get; set; }
    #region ICloneable Members

    public object Clone()
    {
      // MemberwiseClone makes a shallow copy. The clone shares the partner, case, UserExemptions
      // and report settings objects, so changes inside those show in both copies.
      return this.MemberwiseClone();
    }

    #endregion
  }
}

/*
 * Settings for a single payer's US tax run, implementing IUsTaxSettings mostly through
 * auto-properties. The constructor sets a handful of defaults. Any property it leaves alone starts
 * at its type's default, so IncludeSocialSecurity, IncludeSet, IncludeCcdc and IncludeEic begin
 * false. The custody and exemption queries ignore the dependent passed in and return fixed
 * answers.
 */
using System;
using west.support;
namespace west.tax.us {
	public class UsTaxSettings : IUsTaxSettings {
		public UsTaxSettings () {
			// Supplies a fresh Exemptions, which starts with one personal exemption, so
			// UserExemptions is not null right after construction.
			this.UserExemptions = new Exemptions ();
			this.IncludeCtc = true;
			this.IncludeRefundableCtc = true;
			this.FilingStatus = FilingStatus.Single;
			this.IncludeFederalTaxes = true;
			this.IncludeMedicare = true;
			this.UseCalculatedNII = true;
			this.ExemptionCountMethod = ExemptionCountMethod.Automatic;
		}

		//--------------------- Addition for Award's Federal Tax Settings
		public FilingStatus FilingStatus 	{get; set;}
		public bool IncludeFederalTaxes 	{get; set;}
		public bool IncludeSocialSecurity 	{get; set;}
		public bool IncludeSet				{get; set;}
		public bool IncludeMedicare 		{get; set;}
		public bool IncludeCcdc 			{get; set;}
		public bool IncludeCtc 			{get; set;}
		public bool IncludeRefundableCtc 	{get; set;}
		public bool IncludeEic 			{get; set;}
		public bool IncludeAeic 			{get; set;}
		public bool IncludeNonTaxableCombatPayForEic 	{get; set;}
		public bool ItemizeStateTaxes 		{get; set;}
		/// <summary>
		/// Stays zero until set, since the constructor does not assign it.
		/// </summary>
		public decimal CustomNiiBasis 		{get; set;}
		public DeductionMethod DeductionMethod 	{get; set;}
		public DeductionMethod EffectiveDeductionMethod 	{get; set;}
		public TaxabilityMode DpSupportReceivedIsTaxable 	{get; set;}
		public TaxabilityMode DpSupportReceivedIsStateTaxable 	{get; set;}
		public DeductibilityMode MaritalSupportPaidIsDeductible 	{get; set;}
		public DeductibilityMode MaritalSupportPaidOtherMarriagesIsDeductible 	{get; set;}
		public TaxabilityMode MaritalSupportReceivedIsTaxable 	{get; set;}
		public Exemptions UserExemptions 	{get; set;}
	//-- eof Additional Award tax fields
	//------------------------- Start copy from 'IncomeTax'
	public DeductionOption MfsInDeductionOption { get; set; }
	public StateSalesTaxDeductionOption StateSalesTaxDeductionOption { get; set; }
	public MfjType MfjType { get; set; }
	public bool IsMfjOut { get; set; }
	public bool IsMfj { get; set; }
	public bool IsMfsIn { get; set; }
	public bool IsMfsOut { get; set; }
	public bool IsMfjIn { get; set; }
	public bool TaxPartnerIsMfsIn { get; set; }
	public bool UseDomesticPartnerRules { get; set; }
	/// <summary>
	/// Returns true for any dependent, null included, because k is never read.
	/// </summary>
	public bool IsCustodianOf(ITaxDependent k) {
		return true;
	}//IsCustodianOf
	/// <summary>
	/// Every dependent is in custody here, so custodial time is all of the time.
	/// </summary>
	public decimal GetCustodialTime() {
		return 1.0M;
	}

	/// <summary>
	/// Ignores k and gives the same answer as the parameterless overload, so every dependent counts
	/// as in full custody.
	/// </summary>
	public decimal GetCustodialTime(ITaxDependent k) {
		return 1.0M;
	}
	/// <summary>
	/// Every dependent, null included, is reported as giving this payer the exemption.
	/// </summary>
	public bool ReceivesExemption (ITaxDependent k) {
		return true;
	}

	public bool IsFilingAsMarried { get; set; }
	public ExemptionCountMethod ExemptionCountMethod { get; set; }
	public DeductibilityMode DpSupportPaidIsDeductible { get; set; }
	public DeductibilityMode DpSupportPaidIsStateDeductible { get; set; }
	public bool IncludeStateTaxes { get; set; }
	public bool UseCalculatedNII { get; set; }
	public bool ReleaseDependentExemptionDefault { get; set; }
    public bool SeparatedButQualifiedForFedEITCStatus { get; set; }
	//------------------------- End copy from 'IncomeTax'
    }// END UsTaxSettings
}

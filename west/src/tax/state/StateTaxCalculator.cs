using System.Collections.Generic;
using west.support;
using west.support.util;
using west.tax.us;

namespace west.tax.state
{
	/// <summary>
	/// Serves as the superclass for all state tax software.  State tax packages, like any other tax pkg class, support
	/// liability and withholding functions.
	/// </summary>
	public abstract class StateTaxCalculator : TaxCalculator	{

		public abstract WithholdingDetails CalculateOptimalWithholding(
			Partner p,
			ITaxSettings pSettings,
			decimal monthlyIncomeTax,
			TaxPackage caTaxPkg);

		public abstract WithholdingDetails CalculateWithholding(
			Partner p, 
			ITaxSettings pSettings,
			decimal monthlyTaxes,
			int allowances,
			TaxPackage caTaxPkg);

		public abstract override MasterTaxPackage Calculate();

		/// <summary>
		/// A state calculator passes no nested state calculator to its base, since it is the state
		/// level itself.
		/// </summary>
		public StateTaxCalculator (
			Jurisdiction juris,
			MasterTaxPackage tp, 
			ITaxPayer payer,
			ITaxSettings settings, 
			Dictionary<Child,IChildSettings> childSettings, 
			int year
		) : base (juris, tp, payer, settings, childSettings, null, year) { }
		
		public new static TaxCalculator CreateTaxCalculator(
			Jurisdiction state,
			MasterTaxPackage tp, 
			ITaxPayer payer,
			ITaxSettings settings,
			Dictionary<Child,IChildSettings> childSettings,
			int year) 
		{
			return TaxCalculator.CreateTaxCalculator (
				state, tp, payer, settings, childSettings, null,  year);
		}

		/// <summary>
		/// Can be overridden for special equations for MFJ.  Also ensures that the
		/// minimum payments are at lower than the already established liabilty (assuming there is one)
		/// in order to generate a payment at least in the minimum amount
		/// </summary>
		/// <param name="payerLibality">Payer liability.</param>
		override protected void  calculatePayerLiabilites (ref Dictionary<string, decimal> payerLibality)
		{
			// Uses the effective state filing status, which can differ from the federal one. The
			// joint branch assumes MfjTaxSettings.
			if (((IStateTaxSettings)mSettings).EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint) {
				//-- Set primary and spouse liability to pay reporting collections
				mMasterTp.StateTaxPackage.PayerLiability [base.mPayer.PrimaryPayer.Id] = calculatePayerLiability (mPayer.PrimaryPayer, mPayer.TaxSpouse, ((MfjTaxSettings)mSettings).PrimarySettings);
				mMasterTp.StateTaxPackage.PayerLiability [base.mPayer.TaxSpouse.Id] = calculatePayerLiability (mPayer.TaxSpouse, mPayer.PrimaryPayer, ((MfjTaxSettings)mSettings).SpouseSettings);
			} else {
				mMasterTp.StateTaxPackage.PayerLiability [mPayer.Id] = mMasterTp.StateTaxPackage.TaxLiability;
			}//-- else this is a single payer model
		}//-- calculatePayerLiabilities

		/// <summary>
		/// Calculates the payer liability.
		/// </summary>
		/// <param name="p">P.</param>
		/// <param name="otherp">Otherp.</param>
		/// <param name="settings">Settings.</param>
		protected decimal calculatePayerLiability (ITaxPayer p, ITaxPayer otherp, ITaxSettings settings) {
			// Example: a ratio of 0.6 applied to a 5000 liability gives 3000 for this spouse.
			return SupportUtility.ComputeTaxableIncomeRatio ((Partner)p, (Partner)otherp, (PartnerSettings)settings) * this.mMasterTp.StateTaxPackage.TaxLiability;
		}//-- calculatePayerLiability
	}//-- class StateTaxCalculator
}

/*
 * Shared base for US tax calculators. It fixes the jurisdiction in its factory method, splits
 * liability between payers, decides whether Schedule 1 is needed and totals qualified child care
 * expenses. Liability splitting reads the settings to choose between a joint-filer split and a
 * single-payer copy, and writes the result into the master package's state package. The Schedule 1
 * checks run in a fixed order and stop at the first one that holds. Child care totals pair the
 * package's dependent qualifications with the payer's dependents by child id.
 */
using System;
using System.Collections.Generic;
using west.support;
using west.support.util;

namespace west.tax.us {
	/// <summary>
	/// Base Tax Calculator for US Taxes, whether for State or Federal
	/// This will ensure that the minimum liability is enforced for 
	/// all payers
	/// </summary>
	public abstract class USTaxCalculatorBase : TaxCalculator {
		/// <summary>
		/// Compared for equality with a child's age at year end in CalcQualifiedChildCareExpenses.
		/// </summary>
		protected static readonly int MaxCdccAge = 13;

		public abstract override MasterTaxPackage Calculate();

		public abstract WithholdingDetails CalculateOptimalWithholding(
			Partner p,
			ITaxSettings pSettings,
			decimal monthlyIncomeTax,
			TaxPackage fedTaxPkg);

		public USTaxCalculatorBase (
			Jurisdiction juris,
			MasterTaxPackage tp,
			ITaxPayer payer,
			ITaxSettings settings,
			Dictionary<Child,IChildSettings> childSettings, 
			TaxCalculator stateTaxCalculator,
			int year
		) : base (juris, tp, payer, settings, childSettings, stateTaxCalculator, year) { }

		public static new TaxCalculator CreateTaxCalculator(
			MasterTaxPackage tp, 
			ITaxPayer payer, 
			ITaxSettings settings,
			Dictionary<Child,IChildSettings> childSettings, 
			TaxCalculator stateTaxCalculator,
			int year) 
		{
			// Always passes Jurisdiction.US, so callers supply only the package, payer, settings
			// and year.
			return TaxCalculator.CreateTaxCalculator(
				Jurisdiction.US, tp, payer,  settings, childSettings,
				stateTaxCalculator, year);
		}
			
		protected override void calculatePayerLiabilites (ref Dictionary<string, decimal> payerLibality)
		{
			// The casts throw InvalidCastException unless the settings implement IUsTaxSettings
			// and, for joint filers, are MfjTaxSettings. Each spouse gets a share of the state
			// package's TaxLiability. The single-payer branch stores the whole liability under the
			// payer's Id.
			if (((IUsTaxSettings)mSettings).FilingStatus == FilingStatus.MarriedFilingJoint) {
				//-- Set primary and spouse liability to pay reporting collections
				mMasterTp.StateTaxPackage.PayerLiability [mPayer.PrimaryPayer.Id] = calculatePayerLiability (mPayer.PrimaryPayer, mPayer.TaxSpouse, ((MfjTaxSettings)mSettings).PrimarySettings);
				mMasterTp.StateTaxPackage.PayerLiability [mPayer.TaxSpouse.Id] = calculatePayerLiability (mPayer.TaxSpouse, mPayer.PrimaryPayer, ((MfjTaxSettings)mSettings).SpouseSettings);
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
			// The ratio from SupportUtility scales the state package's TaxLiability; for example,
			// a ratio of 0.6 on 1000 yields 600. Both payers must be Partner and the settings
			// PartnerSettings, or the casts throw.
			return SupportUtility.ComputeTaxableIncomeRatio ((Partner)p, (Partner)otherp, (PartnerSettings)settings) * this.mMasterTp.StateTaxPackage.TaxLiability;
		}//-- calculatePayerLiability

		/* INDIVIDUAL CHILD DATA
		*/
		public virtual void AddChild() {
			var k = new Child ();
			// The new child is registered in both Payer.Children and ChildSettings; Dictionary.Add
			// throws if either key already exists.
			Payer.Children.Add (k.Id, k );
			ChildSettings.Add (k, new ChildSettings(k));
		}
		public virtual bool IsPartOfRescuePlan {
			get { return Year == 2021;}
		}

		/// <summary>
		/// Decides whether Schedule 1 needs to be filed
		/// </summary>
		/// <param name="settings">Settings.</param>
		/// <param name="payer">Payer.</param>
		protected bool IsForm1040Sched1Visible (IUsTaxSettings settings, ITaxPayer payer)
		{
			bool isSpousalSupportInclude = false;
			isSpousalSupportInclude = IsSpousalSupportInclude(settings);
			if (settings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Taxable && isSpousalSupportInclude) {
				return true;
			}
			if (settings.MaritalSupportPaidIsDeductible == DeductibilityMode.Deductible && isSpousalSupportInclude) {
				return true;
			} 
			if (settings.MaritalSupportPaidOtherMarriagesIsDeductible == DeductibilityMode.Deductible && payer.MaritalSupportOutPaid > 0M) {
				return true;
			}
			// Any positive amount among these income kinds is enough on its own, whatever the
			// filing status.
			if (payer.SelfEmployedIncome > 0M || payer.UnemploymentCompensation > 0M || 
				payer.OtherGains > 0M || payer.OperatingLosses > 0M || 
				payer.RoyaltiesEtcIncome > 0M || payer.RentalIncome > 0M || 
				payer.OtherTaxableIncome > 0M) {
				return true;
			}
			if (settings.FilingStatus ==  FilingStatus.MarriedFilingJoint && settings.IsMfjOut)
			{
				if (payer.SelfEmployedIncome > 0M || payer.OtherTaxableIncome > 0M) {
					return true;
				}
			}
			return false;
		}
		private bool IsSpousalSupportInclude (IUsTaxSettings settings) {
			bool isSpousalSupportInclude = false;
			if (settings is PartnerSettings) {
				// A registered-domestic-partner case with taxable DP support counts as included
				// even when IncludeSpousalSupport is false.
				if(CheckForRDPAndRDPSupportIsTaxableForNonMfj(settings))
			        return true;
			    else
			        isSpousalSupportInclude = ((PartnerSettings)settings).SupportCase.IncludeSpousalSupport;
			} else {
			    // Any settings object that is not PartnerSettings is cast to MfjTaxSettings and
			    // read through the spouse's support case.
			    if (CheckForRDPAndRDPSupportIsTaxableForMfj(settings))
			        return true;
			    else
			        isSpousalSupportInclude = ((MfjTaxSettings)settings).Spouse.Settings.SupportCase.IncludeSpousalSupport;
			}
			return isSpousalSupportInclude;
		}
		
		private bool CheckForRDPAndRDPSupportIsTaxableForNonMfj(IUsTaxSettings settings) {
		    if (((PartnerSettings)settings).SupportCase.IsRdp && settings.DpSupportReceivedIsTaxable == TaxabilityMode.Taxable)
			    return true;
			return false;
		}
		private bool CheckForRDPAndRDPSupportIsTaxableForMfj(IUsTaxSettings settings) {
		    if (((MfjTaxSettings)settings).Spouse.Settings.SupportCase.IsRdp && settings.DpSupportReceivedIsTaxable == TaxabilityMode.Taxable)
			    return true;
			return false;
		}

		/// <summary>
		/// Calculates the qualified child care expenses.
		/// </summary>
		/// <returns>The qualified child care expenses.</returns>
		/// <param name="ustp">Ustp.</param>
		/// <param name="taxPayer">Tax payer.</param>
		/// <param name="lastDayOfTaxYear">Last day of tax year.</param>
		public decimal CalcQualifiedChildCareExpenses (UsTaxPackage ustp, ITaxPayer taxPayer, DateTime lastDayOfTaxYear) {
			decimal rc = 0M;
			Dictionary<string, Child> kids = taxPayer.Dependents;
			foreach (DependentQualifications depQual in ustp.Dependents) {
				if (depQual.Ccdc) {
					// The indexer throws KeyNotFoundException if a Ccdc-qualified dependent's
					// ChildId is missing from taxPayer.Dependents.
					Child k = kids [depQual.ChildId];
					// The available credit is used only for a child who is exactly MaxCdccAge on
					// the last day of the year, and only if that credit is above zero. Every other
					// case adds the child's expenses. Example: age 13 with credit 500 adds 500,
					// while age 13 with credit 0, or age 8, adds the expenses.
					decimal ccdcAllowed = 
						k.GetAgeAsOf (lastDayOfTaxYear) == MaxCdccAge 
						? taxPayer.GetAvailableChildCareCredit (k) : 0M;
					rc += ccdcAllowed > 0M 
						? ccdcAllowed 
						: taxPayer.GetChildCareExpenses (k);
				}
			}					
			return rc;
		}
	}//-- class USTaxCalculatorBase
}

using System;
using System.Collections.Generic;

namespace west.tax.us {

	/// <summary>
	/// Super class for MFJTaxPackage and Single payer versions, both Fed and State
	/// </summary>
	[Serializable]
	public abstract class UsTaxPackage : TaxPackage {
		//-- Used both by federal and state calculators
		private decimal mHardshipDependents; 
		private int mDependentExemptions; 
		private int mSpecialExemptions; 
		private int mPersonalExemptions; 
		private int mSpouseExemptions; 

		//-- Platform Execution Variables
		private decimal mDeductionsTotal;

		//-- Variable Coefficients for CTC/EIC/CCDC
		private List<DependentQualifications> mDependentQuals
			= new List<DependentQualifications>();

		//-- Number of Dependent Qualified for CTCs
		private int mCtcCountOverride = -1;
		//-- Number of Dependent Qualified for EIC
		private int mEicCountOverride = -1;
		//-- Number of Dependent Qualified for Child and Dependent Care Credit
		private int mCccCountOverride = -1;

		//-- Dependent Child Count
		private int mDependentCountOverride = -1;


		//-- Payroll and SE Tax data common to all packages
		protected PayrollAndSETaxes mPayrollSeTaxes = new PayrollAndSETaxes();
		/// <summary>
		/// Spouse figures are kept separately so that each spouse's payroll taxes stay split.
		/// </summary>
		protected PayrollAndSETaxes mSpousePayrollSeTaxes = new PayrollAndSETaxes();
			
		/// <summary>
		/// Initializes a new instance of the <see cref="west.tax.us.UsTaxPackage"/> class.
		/// </summary>
		public UsTaxPackage (int year) : base (Jurisdiction.US, year)	 {
		}
		public UsTaxPackage (int year, int baseyear) : base (Jurisdiction.US, year, baseyear)	 {
		}
		public UsTaxPackage (Jurisdiction juris, int year) : base (juris, year)	 {
		}

		public UsTaxPackage (Jurisdiction juris, int year, int baseyear) : base (juris, year, baseyear)	 {
		}

		/// <summary>
		/// Gets the payroll se taxes.
		/// </summary>
		/// <value>The payroll se taxes.</value>
		public PayrollAndSETaxes PayrollSeTaxes { get { return mPayrollSeTaxes; }}

		/// <summary>
		/// Gets the spouse payroll se taxes.
		/// </summary>
		/// <value>The spouse payroll se taxes.</value>
		public PayrollAndSETaxes SpousePayrollSeTaxes {	get { return mSpousePayrollSeTaxes;	}}

		/// <summary>
		/// Gets the dependents mapped to child Ids
		/// </summary>
		/// <value>The dependents.</value>
		public List<DependentQualifications> Dependents { 
			// The live list is returned, so callers add to and read from it directly.
			get { return mDependentQuals; }
		}

		/// <summary>
		/// Used both by federal and state calculators
		/// </summary>
		/// <value>The hardship dependents.</value>
		public decimal HardshipDependents {
			get { return mHardshipDependents; }
			set { mHardshipDependents = value;}
		}
		/// <summary>
		/// Gets or sets the dependent exemptions.
		/// </summary>
		/// <value>The dependent exemptions.</value>
		public int DependentExemptions {
			get { return mDependentExemptions; }
			set { mDependentExemptions = value;}
		}
		/// <summary>
		/// Gets or sets the special exemptions.
		/// </summary>
		/// <value>The special exemptions.</value>
		public int SpecialExemptions {
			get { return mSpecialExemptions; }
			set { mSpecialExemptions = value;}
		}

		/// <summary>
		/// Gets or sets the personal exemptions.
		/// </summary>
		/// <value>The personal exemptions.</value>
		public int PersonalExemptions {
			get { return mPersonalExemptions; }
			set { mPersonalExemptions = value;}
		}

		/// <summary>
		/// Gets or sets the spouse exemptions.
		/// </summary>
		/// <value>The spouse exemptions.</value>
		public int SpouseExemptions {
			get { return mSpouseExemptions; }
			set { mSpouseExemptions = value;}
		}

		public virtual decimal EIC { get { return 0M; }}

		/// <summary>
		/// Gets or sets the ctc count override.
		/// </summary>
		/// <value>The ctc count override.</value>
		public int CtcCountOverride { 
			get { return mCtcCountOverride; }
			set { mCtcCountOverride = value; }
		}

		public int EicCountOverride { 
			get { return mEicCountOverride; }
			set { mEicCountOverride = value; }
		}

		public int CccCountOverride { 
			get { return mCccCountOverride; }
			set { mCccCountOverride = value; }
		}
	
		/// <summary>
		/// These Overriding flags use the same rule as the Effective counts: any value of zero or
		/// more is an override.
		/// </summary>
		public bool OverridingCtcCount { get { return mCtcCountOverride >= 0; }}	
		public bool OverridingEicCount { get { return mEicCountOverride >= 0; }}
		public bool OverridingCccCount { get { return mCccCountOverride >= 0; }}	

		/// <summary>
		/// Gets the effective ctc count to apply when calculating CTC credit
		/// </summary>
		/// <value>The effective ctc count.</value>
		public int EffectiveCtcCount { get { 		
			// Example: an override of 0 forces zero CTC children even when three qualify.
			return this.mCtcCountOverride < 0 ? this.QualifiedCtcCount : mCtcCountOverride;
		}}

		/// <summary>
		/// Gets the effective eic count to apply when calculating EIC credit
		/// </summary>
		/// <value>The effective eic count.</value>
		public int EffectiveEicCount { get { 		
			return this.mEicCountOverride < 0 ? this.QualifiedEicCount : mEicCountOverride;
		}}

		public int EffectiveCccCount { get { 		
			return this.mCccCountOverride < 0 ? this.QualifiedCcdcCount : mCccCountOverride;
		}}

		public int DependentCountOverride { 
			get { return mDependentCountOverride; }
			set { mDependentCountOverride = value; }
		}
		/// <summary>
		/// Gets the effective dependent count to apply when calculating total obligation
		/// </summary>
		/// <value>The effective dependent count.</value>
		public int EffectiveDependentCount { get { 
			return this.mDependentCountOverride < 0 ? 
				QualifiedDependentCount : mDependentCountOverride;
		}}

		/// <summary>
		/// Gets or sets the deductions total.
		/// </summary>
		/// <value>The deductions total.</value>
		public decimal DeductionsTotal {
			get { return mDeductionsTotal; }
			set { mDeductionsTotal = value;}
		}

		/// <summary>
		/// Adds the dependent.
		/// </summary>
		/// <returns>The dependent.</returns>
		/// <param name="childId">Child identifier.</param>
		public virtual DependentQualifications AddDependent(string childId) {
			// No duplicate check is made. Adding the same Id twice creates a second entry, and the
			// child is counted twice.
			DependentQualifications k = new DependentQualifications (childId);
			mDependentQuals.Add (k);
			return k;
		}

		/// <summary>
		/// Gets the dependent quals.
		/// </summary>
		/// <returns>The dependent quals.</returns>
		/// <param name="childId">Child identifier.</param>
		public DependentQualifications GetDependentQuals(string childId) {
			foreach (DependentQualifications depQual in mDependentQuals) {
				// Returns the first match, or null when the Id is absent.
				if (depQual.ChildId == childId) return depQual;
			}//foreach
			return null;
		}

		/// <summary>
		/// Gets the qualified dependent count.
		/// </summary>
		/// <value>The qualified dependent count.</value>
		public int QualifiedDependentCount { get {
			int rc = 0;
			foreach (DependentQualifications depQual in mDependentQuals) {
				if (depQual.Dependent)
					rc++;
			}//-- for each dependent
			return rc;
		}}
		/// <summary>
		/// Gets the qualified ctc count.
		/// </summary>
		/// <value>The qualified ctc count.</value>
		public int QualifiedCtcCount { get {
			int rc = 0;
			foreach (DependentQualifications depQual in mDependentQuals) {
				if (depQual.Ctc)
					rc++;
			}//-- for each dependent
			return rc;
		}}
		/// <summary>
		/// Gets the qualified child care and dependent care exemptions
		/// </summary>
		/// <value>The qualified ccdc count.</value>
		public int QualifiedCcdcCount { get {
			int rc = 0;
			foreach (DependentQualifications depQual in mDependentQuals) {
				if (depQual.Ccdc)
					rc++;
			}//-- for each dependent
			return rc;
		}}
		/// <summary>
		/// Gets the qualified ccdc child ids.
		/// </summary>
		/// <value>The qualified ccdc child ids.</value>
		public List<string> QualifiedCcdcChildIds { get {
			// A new list is built on each call, so changing it does not change the package.
			var rc = new List<string>();
			foreach (DependentQualifications depQual in mDependentQuals) {
				if (depQual.Ccdc)
					rc.Add(depQual.ChildId);
			}//-- for each dependent
			return rc;
		}}

		/// <summary>
		/// Gets the qualified eic count.
		/// </summary>
		/// <value>The qualified eic count.</value>
		public int QualifiedEicCount { get {
			int rc = 0;
			foreach (DependentQualifications depQual in mDependentQuals) {
				if (depQual.Eic)
					rc++;
			}//-- for each dependent
			return rc;
		}}

		/// <summary>
		/// Gets the net capital gain.
		/// </summary>
		/// <value>The net capital gain.</value>
		public virtual decimal NetCapitalGain
		{ get { return 0M;} }

		/// <summary>
		/// Gets the tax form from the mForms list by name
		/// </summary>
		/// <returns>The form.</returns>
		/// <param name="name">Name.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		protected T getForm<T>(string name) where T:CTaxForm,new() {
				// Creates and caches the form on first request. This depends on the indexer
				// returning null for a missing name. A stored form of another type makes the cast
				// throw.
				T form = (T)this.mForms [name];
				if (form == null) {
					this.mForms [name] = form = new T ();
				}
				return form;
		}
		/// <summary>
		/// like toString but static fields can be added to any level
		/// (like IncomeTaxPackage)
		/// </summary>
		public override string PrintProperties() {
			return String.Format("USTaxPackage -> \n") +
				 String.Format("HardshipDependents : {0}, DependentExemptions : {1}, SpecialExemptions :", HardshipDependents, DependentExemptions) +
				String.Format(" {0}, PersonalExemptions : {1}, SpouseExemptions : {2}, DeductionsTotal : ", SpecialExemptions, PersonalExemptions, SpouseExemptions) +
				String.Format("{0} \nTaxPackage -> Juris : {1}, FilingStatus : {2} ", DeductionsTotal, Juris, FilingStatus);
		}
	}//-- class USTaxPackage
}

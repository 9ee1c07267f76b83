using System;
namespace west.tax.us {
	/// <summary>
	/// Stores the qualifications of the dependent for the current tax year.
	/// </summary>
	[Serializable]
	public class DependentQualifications {
		/// <summary>
		/// Holds per-child flags for one tax year, keyed by child Id. Every flag starts false.
		/// </summary>
		private string mChildId;
		private bool mExemptionRelease;
		private bool mCtc;
		private bool mCcdc;
		private bool mEic;
		private bool mDependent;

		/// <summary>
		/// Initializes a new instance of the <see cref="west.tax.us.DependentQualifications"/> class.
		/// </summary>
		/// <param name="k">K.</param>
		public DependentQualifications(string k)
		{
			mChildId = k;
		}

		/// <summary>
		/// Gets the child identifier.
		/// </summary>
		/// <value>The child identifier.</value>
		public string ChildId { get{return mChildId;}}

		/// <summary>
		/// Releasing a personal exemption gentails releasing *all* the exemptions a child
		/// would qualify a payer for.  
		/// </summary>
		/// <value><c>true</c> if exemption release; otherwise, <c>false</c>.</value>
		public bool ExemptionRelease { 
			// The flag only records the release. The shown code does not apply it to any counts.
			get { return mExemptionRelease; }
			set { mExemptionRelease = value; }
		}

		/// <summary>
		/// Gets or sets the ctc.
		/// </summary>
		/// <value>The ctc.</value>
		public bool Ctc { 
			// The Qualified*Count properties in UsTaxPackage count these flags.
			get { return mCtc; }
			set { mCtc = value; }
		}

		/// <summary>
		/// Gets or sets the ccdc.
		/// </summary>
		/// <value>The ccdc.</value>
		public bool Ccdc { 
			get { return mCcdc; }
			set { mCcdc = value; }
		}

		/// <summary>
		/// Gets or sets the eic.
		/// </summary>
		/// <value>The eic.</value>
		public bool Eic { 
			get { return mEic; }
			set { mEic = value; }
		}

		/// <summary>
		/// Gets or sets the dependent.
		/// </summary>
		/// <value>The dependent.</value>
		public bool Dependent { 
			// Qualified dependent count for the total obligation, not the exemption count.
			get { return mDependent; }
			set { mDependent = value; }
		}
	}//-- class DependentQualifications
}

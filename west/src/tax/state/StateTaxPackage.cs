using System;
using west.support;
using west.tax;
using west.tax.us;

namespace west.tax.state
{
	/// <summary>
	/// Serves as the superclass for all state packages	 
	/// </summary>
	[Serializable] 
	public abstract class StateTaxPackage : TaxPackage {

		
		/// <summary>
		/// Gets the CASDI tax for this payer (prorated for MFJ filers at this level)
		/// </summary>
		/// <value>The casdi owed.</value>
		protected decimal mCasdiOwed;

		/// <summary>
		/// Gets the spouse's CASDI tax amount -- this always zero the spouse object
		/// </summary>
		/// <value>The spouse casdi owed.</value>
		private decimal mSpouseCasdiOwed;

		/// <summary>
		/// The constructor takes a jurisdiction and a base year so that each state subclass can set
		/// its own.
		/// </summary>
		public StateTaxPackage (Jurisdiction j, int y, int baseY) : base (j, y, baseY) {}
		/// <summary>
		/// Gets or sets the CASDI owed.
		/// </summary>
		/// <value>The CASDI owed.</value>
		public decimal CasdiOwed
		{
			// Prorated for joint filers at this level, so summing the payer's and spouse's amounts
			// gives the combined CASDI.
			get {return mCasdiOwed;}
			set { mCasdiOwed = value;}
		}
		/// <summary>
		/// Gets or sets the spouse's CASDI owed.
		/// </summary>
		/// <value>The spouse's CASDI owed.</value>
		public decimal SpouseCasdiOwed
		{
			get {return mSpouseCasdiOwed;}
			set { mSpouseCasdiOwed = value;}
		}
	}//-- class StateTaxPackage
}

namespace west.tax
{
	/// <summary>
	/// Captures Income Tax withholding  at the Partner Level (monthly or annually) supporting
	/// Monthly withholding or Optimal Withholding during a given year
	/// </summary>
	[System.Serializable]
	public class WithholdingDetails 
	{
		/// <summary>
		/// Plain holder for withholding results. Every field defaults to zero until a calculator
		/// sets it.
		/// </summary>
		private decimal mWithholdingAllowance;
		private	int mWithholdingAllowanceCount;
		private decimal mWithholding;
		private	decimal mEstimatedTaxes;
		private	decimal mAeic;

		public WithholdingDetails ()
		{ }

		public decimal WithholdingAllowance	{
			get {return mWithholdingAllowance;}
			set { mWithholdingAllowance = value;}
		}
	
		/// <summary>
		/// Number of allowances, kept separate from the decimal WithholdingAllowance amount.
		/// </summary>
		public int WithholdingAllowanceCount	{
			get {return mWithholdingAllowanceCount;}
			set { mWithholdingAllowanceCount = value;}
		}
	
		public decimal Withholding	{
			get {return mWithholding;}
			set { mWithholding = value;}
		}
	
		public decimal EstimatedTaxes	{
			get {return mEstimatedTaxes;}
			set { mEstimatedTaxes = value;}
		}
	
		public decimal Aeic	{
			get {return mAeic;}
			set { mAeic = value;}
		}
	
	}//-- class WithholdingDetails
}

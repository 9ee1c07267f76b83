/*
 * Holds one filing status's tax figures, such as the standard deduction, exemption and AMT limits,
 * child tax credit phaseout and an income tax rate schedule, as plain settable properties for the
 * 2008 calculator to read. Nothing is computed or checked here, and whatever a caller assigns is
 * returned unchanged.
 */
namespace west.tax.us.y2008
{


	public class FilingStatusData
	{
		/// <summary>
		/// Every decimal field starts at zero and mIncomeTaxSchedule starts at null until a caller
		/// sets it, so reading a figure that was never set gives 0 rather than an error.
		/// </summary>
		protected decimal mAmtPhaseoutStart;
		protected decimal mFicaWkshtLine10;
		protected TaxRateSchedule mIncomeTaxSchedule;
		protected decimal mAmtCeiling;
		protected decimal mAmtExemption;
		protected decimal mItemDedThresh;
		protected decimal mCtcPhaseout;
		protected decimal mFicaWkshtLine8;
		protected decimal mStandardDeduction;
		protected decimal mCapitalLossCap;
		protected decimal mExemptionCap;
		protected decimal mExemptionPhaseout;

		#region "properties"
		public decimal AmtPhaseoutStart
		{
			get { return mAmtPhaseoutStart; }
			set { mAmtPhaseoutStart = value; }
		}
		public decimal FicaWkshtLine10
		{
			get { return mFicaWkshtLine10; }
			set { mFicaWkshtLine10 = value; }
		}
		public TaxRateSchedule IncomeTaxSchedule
		{
			get { return mIncomeTaxSchedule; }
			set { mIncomeTaxSchedule = value; }
		}
		public decimal AmtCeiling
		{
			get { return mAmtCeiling; }
			set { mAmtCeiling = value; }
		}
		public decimal AmtExemption
		{
			get { return mAmtExemption; }
			set { mAmtExemption = value; }
		}
		public decimal ItemDedThresh
		{
			get { return mItemDedThresh; }
			set { mItemDedThresh = value; }
		}

		// Child Tax Credit data
		public decimal CtcPhaseout
		{
			get { return mCtcPhaseout; }
			set { mCtcPhaseout = value; }
		}
		public decimal FicaWkshtLine8
		{
			get { return mFicaWkshtLine8; }
			set { mFicaWkshtLine8 = value; }
		}

		public decimal StandardDeduction
		{
			get { return mStandardDeduction; }
			set { mStandardDeduction = value; }
		}

		public decimal CapitalLossCap
		{
			get { return mCapitalLossCap; }
			set { mCapitalLossCap = value; }
		}
		public decimal ExemptionCap
		{
			get { return mExemptionCap; }
			set { mExemptionCap = value; }
		}
		/// <summary>
		/// No property checks how its value relates to another, so ExemptionPhaseout can be set to
		/// any value relative to ExemptionCap without complaint.
		/// </summary>
		public decimal ExemptionPhaseout
		{
			get { return mExemptionPhaseout; }
			set { mExemptionPhaseout = value; }
		}

		#endregion

	}
    
}

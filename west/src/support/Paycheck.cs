/*
 * Holds one month's pay figures, with federal and state withholding details kept as separate
 * objects. NetPay is worked out from them on each read.
 */
using west.tax;

namespace west.support
{
	[System.Serializable]
	public class Paycheck
	
	{
		#region Private Members
		private decimal mMonthlyWages;
		/// <summary>
		/// Both details objects exist from construction, so NetPay works on a fresh Paycheck.
		/// Assigning null to either makes NetPay throw.
		/// </summary>
		private WithholdingDetails mFedWhDetails = new WithholdingDetails();
		private WithholdingDetails mStateWhDetails = new WithholdingDetails();
		private decimal mFica;
		private decimal mMedicare;
		private decimal mCasdi;
		#endregion
		#region Constructors		
		public Paycheck()
		{
		}
		#endregion
		#region Public Members
		public WithholdingDetails FedWhDetails 
		{
			get
			{
				return mFedWhDetails;
			}
			set
			{
				mFedWhDetails = value;
			}
		}
  
		public WithholdingDetails StateWhDetails
		{
			get
			{
				return mStateWhDetails;
			}
			set
			{
				mStateWhDetails = value;
			}
		}
		#endregion
		#region Public Members
		public decimal MonthlyWages 
  
		{
			get
			{
				return mMonthlyWages;
			}
			set
			{
				mMonthlyWages = value;
			}
		}
  
		public decimal Fica 
		{
			get
			{
				return mFica;
			}
			set
			{
				mFica = value;
			}
		}
  
		public decimal Medicare 
		{
			get
			{
				return mMedicare;
			}
			set
			{
				mMedicare = value;
			}
		}
  
		public decimal Casdi 
		{
			get
			{
				return mCasdi;
			}
			set
			{
				mCasdi = value;
			}
		}
  
		public decimal NetPay 
		{
			get
			{
				// Wages plus the federal AEIC, minus both withholdings, FICA, Medicare and CASDI.
				// Example: 4000 + 0 − 300 − 100 − 248 − 58 − 40 = 3254.
				return MonthlyWages + FedWhDetails.Aeic - FedWhDetails.Withholding - StateWhDetails.Withholding - Fica - Medicare - Casdi;
			}
		}
		#endregion
	}
  
}

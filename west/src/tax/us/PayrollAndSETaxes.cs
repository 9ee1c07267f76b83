/*
 * Holds one payer's payroll and self-employment tax amounts as public fields. The grouped totals
 * are derived from those fields on every read. SetBasis is stored but feeds none of the totals.
 */
using System;

namespace west.tax.us {

	/// <summary>
	/// Self employment and payroll tax fields are a 
	/// common component of UsTaxPackage
	/// </summary>
	[Serializable]
    public class PayrollAndSETaxes {
        public PayrollAndSETaxes () {}
        public decimal SocialSecurity;
        public decimal SeTax;
        public decimal MedicareDueToWages;
        public decimal MedicareDueToSe;
        public decimal AdditionalMedicare;
        public decimal UnearnedIncomeMedicareContributionTax;
        public decimal SetBasis;

        public decimal SelfEmploymentTaxes
        {
			get { return SeTax + MedicareDueToSe;}
        }

        public decimal WageTaxes
        {
			get { return Fica;}
        }
		
		public decimal TotalMedicare 
		{
			get { return MedicareDueToSe + MedicareDueToWages + AdditionalMedicare + UnearnedIncomeMedicareContributionTax;	}
		}

		public decimal Medicare 	{
			get {
				return MedicareDueToWages;
			}
		}

        public decimal Fica
        {
            get {
                return 
                    SocialSecurity 
                    + MedicareDueToWages; }
        }

        /// <summary>
        /// Adds every stored tax field exactly once. Example: SocialSecurity 100,
        /// MedicareDueToWages 20, SeTax 50, MedicareDueToSe 10 and AdditionalMedicare 5 give Fica
        /// 120, SelfEmploymentTaxes 60 and a total of 185.
        /// </summary>
        public decimal TotalTaxes
        {
			get { return SelfEmploymentTaxes + WageTaxes + AdditionalMedicare + UnearnedIncomeMedicareContributionTax;	}
        }
    }

}

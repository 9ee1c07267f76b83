/*
 * A value-type record of one partner's tax amounts. Totals for FICA, self-employment taxes, Social
 * Security and Medicare are derived from the stored components. Assigning PayrollTaxes copies its
 * parts into the public fields.
 */
using System;
using west.tax.us;

namespace west.support {
    [Serializable]
    public struct TaxLiability {
        private PayrollAndSETaxes mPayrollTaxes;
        public decimal ProratedTotal;
        public decimal ProratedFedIncomeTax;
        public decimal ProratedStateIncomeTax;
        public decimal TaxableIncomeRatio;
        public decimal StateTaxableIncomeRatio;

        // Self employment tax
        public decimal SelfEmploymentTax;

        // Social Security for W2 income
        public decimal SocialSecurity;

        // Medicare for W2 income
        public decimal Medicare;

        // Medicare for Self-employment income
        public decimal MedicareFromSe;

        // California SDI
        public decimal Casdi;

        // Additional Medicare contribution which applies only to
        // wages above a certain amount
        public decimal AdditionalMedicare;

        // Additional Medicare contribution applies to unearned (investment) income
        public decimal MedicareFromNetInvestmentIncome;

        /// <summary>
        /// Self-employment tax counts toward Social Security and all four Medicare parts count
        /// toward Medicare, so Fica includes both W2 and self-employment amounts.
        /// </summary>
        public decimal Fica {
            get { return TotalSocialSecurity + TotalMediare; }
        }

        public decimal SelfEmploymentTaxes {
            get { return SelfEmploymentTax + MedicareFromSe; }
        }

        public decimal TotalSocialSecurity {
            get { return SocialSecurity + SelfEmploymentTax; }
        }

        public decimal TotalMediare {
            get {
                return Medicare + MedicareFromSe + AdditionalMedicare + MedicareFromNetInvestmentIncome;
            }
        }

        public PayrollAndSETaxes PayrollTaxes {
            get { return mPayrollTaxes; }
            set {
                mPayrollTaxes = value;
                // Scaled by the current TaxableIncomeRatio, so that ratio must be set before this
                // assignment: 1000 with a ratio of 0.5 stores 500. Each assignment overwrites all
                // six component fields.
                MedicareFromNetInvestmentIncome = value.UnearnedIncomeMedicareContributionTax * TaxableIncomeRatio;
                SocialSecurity = value.SocialSecurity;
                Medicare = value.MedicareDueToWages;
                MedicareFromSe = value.MedicareDueToSe;
                SelfEmploymentTax = value.SeTax;
                AdditionalMedicare = value.AdditionalMedicare;
            }
        }
    }
}

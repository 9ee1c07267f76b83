/*
 * Reports the results of a computed 2011 Form 1040 return. Most read-only properties map a fixed
 * line of the inherited F1040 or F2441 form to a named figure. A few combine those lines with the
 * primary and spouse payroll and self-employment tax totals held in the inherited mPayrollSeTaxes
 * and mSpousePayrollSeTaxes objects. Nothing is cached: each getter reads the current form lines
 * on every access. GetCredit looks credits up by name, and getCustomComputationDetails writes a
 * rounded summary to JSON after the base class's own details.
 */
#region

using System;
using System.Collections.Generic;
using west.tax.us.y2011;

#endregion

namespace west.tax.us.y2011
{
    /// <summary>
    /// 2011 Tax Package Forms
    /// </summary>
    [Serializable()]
    public class TaxPackage : TaxPackageBase
    {

        #region Properties

        /// <summary>
        /// A new list is built on every read, so a caller may change it without affecting later
        /// reads; names come back in the order written here.
        /// </summary>
        public override List<String> FormNames
        {
            get
            {
                return new List<String>(new string[]{
                    Form1040.FormName, 
                    Form8812.FormName,
                    CtcWs.FormName,
                    Pub972.FormName,
                    SchedA.FormName, 
                    SchedD.FormName,
                    SchedDTaxWs.FormName,
                    DivCgWs.FormName,
                    SchedC.FormName,
                    Form2441.FormName,
                    EicQualWs.FormName,
                    EicWsA.FormName,
                    EicWsB.FormName, 
                    DedAndAdjWs.FormName,
                    AllowancesWs.FormName,
                    Form6251.FormName,
                    FormW4.FormName,
                    SSBeneWs.FormName
                });
            }
        }

        /// <summary>
        /// True only when the alternative minimum tax line is positive; zero or a negative value
        /// counts as not using AMT.
        /// </summary>
        public override bool UsingAmt
        {
            get
            {
                return this.Amt > 0;
            }
        }

        private decimal mItemizedDeduction;
        public decimal StandardDeduction
        {
            get { return mStandardDeduction; }
            set { mStandardDeduction = value; }
        }

        public decimal ItemizedDeduction
        {
            get { return mItemizedDeduction; }
            set { mItemizedDeduction = value; }
        }

        private decimal mStandardDeduction;

        private bool mItemized;
        /// <summary>
        /// Plain flag set by callers; nothing here ties it to which of StandardDeduction or
        /// ItemizedDeduction is larger.
        /// </summary>
        public bool Itemized
        {
            get { return mItemized; }
            set { mItemized = value; }
        }

        private west.tax.CTaxForm mTaxWorksheet;
        public west.tax.CTaxForm TaxWorksheet
        {
            get { return mTaxWorksheet; }
            set { mTaxWorksheet = value; }
        }


        /// <summary>
        /// IncomeTaxDue can be negative when payments exceed tax, which lowers the total: for
        /// example -500 plus 1,200 of payroll taxes and 0 for the spouse gives 700.
        /// </summary>
        public override decimal TaxLiability
        {
            get { return this.IncomeTaxDue + mPayrollSeTaxes.TotalTaxes + mSpousePayrollSeTaxes.TotalTaxes; }
        }

        public override decimal IncomeTax
        {
            // Reads the same line as TaxBeforeCredits, so credits are not yet subtracted.
            get { return this.F1040.line46; }
        }

        // Total taxes for this filer
        public override decimal WageTaxes
        {
            // Uses the same two payroll and self-employment totals that TaxLiability adds.
            get { return PrimaryWageTaxes + SpouseWageTaxes; }
        }

        public override decimal PrimaryWageTaxes
        {
            get { return mPayrollSeTaxes.TotalTaxes; }
        }

        public override decimal SpouseWageTaxes
        {
            get { return mSpousePayrollSeTaxes.TotalTaxes; }
        }

        private decimal mNonTaxableEarnedIncome;
        public decimal NonTaxableEarnedIncome
        {
            get { return mNonTaxableEarnedIncome; }
            set { mNonTaxableEarnedIncome = value; }
        }

        /// <summary>
        /// Form1040, line 6d, shows a count of personal exemptions, including the primary filer and his/her spouse.
        /// </summary>
        public int PersonalExemptionsCount
        {
            get { return F1040.line6d; }
        }

        public decimal Agi { get { return F1040.line37; } }
        public decimal AgiMinusDeductions { get { return F1040.line41; } }
        public decimal TaxableIncome { get { return F1040.line43; } }
        /// <summary>
        /// UsingAmt depends on this value.
        /// </summary>
        public decimal Amt { get { return F1040.line45; } }

        public decimal TaxBeforeCredits { get { return F1040.line46; } }
        public decimal CDCC { get { return F1040.line48; } }
        public decimal CTC { get { return F1040.line51; } }
        /// <summary>
        /// Always zero, so GetCredit("aeic") also returns zero.
        /// </summary>
        public decimal AEIC { get { return 0; } }
        public decimal TaxAfterNonrefundableCredits { get { return F1040.line55; } }
        public override decimal IncomeTaxDue { get { return this.TaxAfterNonrefundableCredits - this.TotalTaxPayments; } }
        public decimal TotalTaxPayments { get { return TotalPayments; } }
        public decimal SelfEmploymentTax { get { return F1040.line56; } }
        public decimal TotalTax { get { return F1040.line61; } }

        public override decimal EIC { get { return F1040.line64a; } }
        public decimal TotalPayments { get { return F1040.line72; } }
        public decimal FederalTaxOwed { get { return F1040.line76; } }
        public decimal CdccAmountSansLimitation { get { return F2441.line9; } }

        private decimal mHealthInsFromSeToAgi;
        private decimal mHealthInsFromSeToSchedA;

        public decimal HealthInsFromSeToAgi
        {
            get { return mHealthInsFromSeToAgi; }
            set { mHealthInsFromSeToAgi = value; }
        }
        public decimal HealthInsFromSeToSchedA
        {
            get { return mHealthInsFromSeToSchedA; }
            set { mHealthInsFromSeToSchedA = value; }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public TaxPackage(int year)
            : base(year)
        {
        }

        public override decimal GetCredit(string creditName)
        {
            // ToLower makes the match case-insensitive, so "CTC" and "ctc" both return the credit;
            // a null name throws before the switch.
            switch (creditName.ToLower())
            {
                case "ctc":
                    return CTC;
                case "eic":
                    return EIC;
                case "aeic":
                    return AEIC;
                // Both spellings map to the child and dependent care credit.
                case "ccc":
                case "cdcc":
                    return CDCC;
                default:
                    // Unknown credit names return zero rather than raising an error.
                    return 0;
            }
        }

        public override void getCustomComputationDetails(LitJson.JsonWriter w)
        {
            // Base details are written first, so these properties follow them in the JSON object.
            base.getCustomComputationDetails(w);
            // Math.Round on a decimal rounds halves to the even neighbour, so 2.5 becomes 2 and
            // 3.5 becomes 4.
            w.WriteProperty("incomeTax", Math.Round(this.IncomeTaxDue));
            w.WriteProperty("wageTax", Math.Round(this.WageTaxes));
            w.WriteProperty("selfEmploymentTax", Math.Round(this.SelfEmploymentTax));
            // The fica and medicare figures come from the primary filer's payroll taxes only; the
            // spouse's share is not included.
            w.WriteProperty("fica", Math.Round(mPayrollSeTaxes.SocialSecurity));
            w.WriteProperty("medicare", Math.Round(mPayrollSeTaxes.TotalMedicare));
            // Exemption and child counts are written without rounding.
            w.WriteProperty("dependentExemptions", this.DependentExemptions);
            w.WriteProperty("specialExemptions", this.SpecialExemptions);
            w.WriteProperty("personalExemptions", this.PersonalExemptions);
            w.WriteProperty("spouseExemptions", this.SpouseExemptions);
            w.WriteProperty("ctcKids", this.EffectiveCtcCount);
            w.WriteProperty("cccKids", this.EffectiveCccCount);
            w.WriteProperty("eicKids", this.EffectiveEicCount); 

        }

    }
}

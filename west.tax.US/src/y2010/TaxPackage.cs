/*
 * Year-specific tax package that stores deduction and self-employed health insurance figures set
 * by other code, and reports results by reading fixed lines of the inherited F1040 and F2441 form
 * objects. Nothing is computed here beyond a few sums and a difference, so each figure reflects
 * whatever those forms hold at the moment it is read. Totals combine income tax due with the
 * primary and spouse payroll tax objects from the base class. GetCredit maps a credit name to one
 * of these figures, and getCustomComputationDetails appends rounded results to the base class's
 * JSON output.
 */
using System;
using System.Collections.Generic;
using west.tax;

using CTaxForm = west.tax.CTaxForm;

namespace west.tax.us.y2010 {
    [Serializable]
    public class TaxPackage : TaxPackageBase {
        #region *** Fields ***
        decimal mItemizedDeduction;
        decimal mStandardDeduction;
        decimal mHealthInsFromSeToAgi;
        decimal mHealthInsFromSeToSchedA;
        /// <summary>
        /// Stored independently of the two deduction amounts; this class never compares them or
        /// picks one.
        /// </summary>
        bool mItemized;
        CTaxForm mTaxWorksheet;
        decimal mNonTaxableEarnedIncome;
        #endregion

        #region *** Constructors ***
        public TaxPackage(int year) : base(year) { }
        #endregion

        #region *** Properties ***
        /// <summary>
        /// Builds a new list of 18 form names on every call, so a caller can change the returned
        /// list without affecting later calls.
        /// </summary>
        public override List<string> FormNames {
            get {
                return new List<string>(new string[] { 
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

        public override bool UsingAmt {
            get {
                return Amt > 0;
            }
        }

        public decimal StandardDeduction {
            get { return this.mStandardDeduction; }
            set { this.mStandardDeduction = value; }
        }

        public decimal ItemizedDeduction {
            get { return this.mItemizedDeduction; }
            set { this.mItemizedDeduction = value; }
        }

        public bool Itemized {
            get { return this.mItemized; }
            set { this.mItemized = value; }
        }

        public CTaxForm TaxWorksheet {
            get { return this.mTaxWorksheet; }
            set { this.mTaxWorksheet = value; }
        }

        public override decimal TaxLiability {
            get { return this.IncomeTaxDue + mPayrollSeTaxes.TotalTaxes + mSpousePayrollSeTaxes.TotalTaxes; }
        }

        public override decimal IncomeTax {
            get { return this.F1040.line46; }
        }

        /// <summary>
        /// Sums the same two payroll totals that TaxLiability adds.
        /// </summary>
        public override decimal WageTaxes {
            get { return this.PrimaryWageTaxes + this.SpouseWageTaxes; }
        }
        public override decimal PrimaryWageTaxes {
            get { return this.mPayrollSeTaxes.TotalTaxes; }
        }
        public override decimal SpouseWageTaxes {
            get { return this.mSpousePayrollSeTaxes.TotalTaxes; }
        }
        public decimal NonTaxableEarnedIncome {
            get { return this.mNonTaxableEarnedIncome; }
            set { this.mNonTaxableEarnedIncome = value; }
        }

        public int PersonalExemptionsCount {
            get { return this.F1040.line6d; }
        }

        public decimal Agi {
            get { return this.F1040.line37; }
        }

        public decimal AgiMinusDeductions {
            get { return this.F1040.line41; }
        }

        public decimal TaxableIncome {
            get { return this.F1040.line43; }
        }

        public decimal Amt {
            get { return this.F1040.line45; }
        }

        public decimal TaxBeforeCredits {
            get { return this.F1040.line46; }
        }

        public decimal CDCC {
            get { return this.F1040.line48; }
        }

        public decimal CTC {
            get { return this.F1040.line51; }
        }
        /// <summary>
        /// Always zero, so GetCredit("aeic") also returns zero.
        /// </summary>
        public decimal AEIC {
            get { return 0; }
        }

        public decimal TaxAfterNonrefundableCredits {
            get { return this.F1040.line55; }
        }

        public override decimal IncomeTaxDue {
            get { return this.TaxAfterNonrefundableCredits - this.TotalTaxPayments; }
        }

        public decimal TotalTaxPayments {
            get { return this.TotalPayments; }
        }

        public decimal SelfEmploymentTax {
            get { return this.F1040.line56; }
        }

        public decimal TotalTax {
            get { return this.F1040.line60; }
        }

        public override decimal EIC {
            get { return this.F1040.line64a; }
        }

        public decimal TotalPayments {
            get { return this.F1040.line72; }
        }

        public decimal FederalTaxOwed {
            get { return this.F1040.line76; }
        }

        /// <summary>
        /// Taken from the inherited Form 2441 object rather than from Form 1040.
        /// </summary>
        public decimal CdccAmountSansLimitation {
            get { return this.F2441.line9; }
        }

        public decimal HealthInsFromSeToAgi {
            get { return this.mHealthInsFromSeToAgi; }
            set { this.mHealthInsFromSeToAgi = value; }
        }

        public decimal HealthInsFromSeToSchedA {
            get { return this.mHealthInsFromSeToSchedA; }
            set { this.mHealthInsFromSeToSchedA = value; }
        }
        #endregion

        #region *** Methods ***
        public override decimal GetCredit(string creditName) {
            string lName = creditName.ToLower();

            if (lName == "ctc")
                return this.CTC;
            if (lName == "eic")
                return this.EIC;
            if (lName == "aeic")
                return this.AEIC;
            if (lName == "ccc" || lName == "cdcc")
                return this.CDCC;

            return 0;
        }

        /// <summary>
        /// The base details are written first and these properties follow them. Amounts go through
        /// Math.Round with its default to-even rounding, so 2.5 becomes 2. Exemption and child
        /// counts are written unrounded. The fica and medicare values come only from the primary
        /// taxpayer's payroll object.
        /// </summary>
        public override void getCustomComputationDetails(LitJson.JsonWriter w) {
            base.getCustomComputationDetails(w);
            w.WriteProperty("incomeTax", Math.Round(this.IncomeTaxDue));
            w.WriteProperty("wageTax", Math.Round(this.WageTaxes));
            w.WriteProperty("selfEmploymentTax", Math.Round(this.SelfEmploymentTax));
            w.WriteProperty("fica", Math.Round(this.mPayrollSeTaxes.SocialSecurity));
            w.WriteProperty("medicare", Math.Round(this.mPayrollSeTaxes.TotalMedicare));
            w.WriteProperty("dependentExemptions", base.DependentExemptions);
            w.WriteProperty("specialExemptions", base.SpecialExemptions);
            w.WriteProperty("personalExemptions", base.PersonalExemptions);
            w.WriteProperty("spouseExemptions", base.SpouseExemptions);
            w.WriteProperty("ctcKids", base.EffectiveCtcCount);
            w.WriteProperty("cccKids", base.EffectiveCccCount);
            w.WriteProperty("eicKids", base.EffectiveEicCount);
        }
        #endregion
    }
}

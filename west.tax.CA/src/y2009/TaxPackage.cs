/*
 * Computes the 2009 California totals from the lines of the inherited F540 form. Tax figures are
 * scaled by Multiplier, and CASDI amounts are added to form the liability and wage-tax totals. The
 * package also lists the forms it uses and writes rounded results to JSON.
 */
using System;
using System.Collections.Generic;
using LitJson;
using west.tax;

namespace west.tax.state.ca.y2009 {

	[Serializable]
	public class TaxPackage : TaxPackageBase {
		protected decimal mStandardDeduction;
		protected decimal mItemizedDeduction;
		protected bool mItemized;
		protected bool mQualifiesForJchhCredit;
		protected bool mQualifiesForRentCredit;

		protected int mPersonalExemptions;


		public TaxPackage( int year ) : base(year) {}

		/// <summary>
		/// A new list is built on each read, in this fixed form order.
		/// </summary>
		public override List<string> FormNames {
			get {
				return new List<string>( new string[]{
					Form540.FormName,
					ScheduleCA540.FormName,
					ScheduleP540.FormName,
					ItemizedDeductionWorksheet.FormName,
					AMTWorksheet.FormName,
					AMTIWorksheet.FormName
				});
			}
		}

		public override bool UsingAmt {
			get { return Amt > 0; }
		}

		public decimal StandardDeduction { get { return mStandardDeduction; } set { mStandardDeduction = value; }}
		/// <summary>
		/// Reads the total-tax line (64), while IncomeTaxDue reads the balance-due line (94), which
		/// comes after payments.
		/// </summary>
		public override decimal IncomeTax { get { return (decimal)Multiplier *F540.line64; } }
		public override decimal IncomeTaxDue { get { return (decimal)Multiplier *F540.line94; } }
		public decimal ItemizedDeduction { get { return mItemizedDeduction; } set { mItemizedDeduction = value; }}

		public decimal Amt { get { return F540.line61; } }

		public bool Itemized { get { return mItemized; } set { mItemized = value; }}
		public bool QualifiesForJchhCredit { get { return mQualifiesForJchhCredit; } set { mQualifiesForJchhCredit = value; }}
		public bool QualifiesForRentCredit { get { return mQualifiesForRentCredit; } set { mQualifiesForRentCredit = value; }}
		public int PersonalExemptions { get { return mPersonalExemptions; } set { mPersonalExemptions = value; }}

		/// <summary>
		/// For example, 1200 due plus CASDI of 300 and 250 gives a liability of 1750.
		/// </summary>
		public override decimal TaxLiability { get {
			return
				this.IncomeTaxDue +
				this.CasdiOwed +
				this.SpouseCasdiOwed;
		} }

		public override decimal WageTaxes { get { return PrimaryWageTaxes+SpouseWageTaxes; } }
		public override decimal PrimaryWageTaxes { get { return this.CasdiOwed; } }
		public override decimal SpouseWageTaxes { get { return this.SpouseCasdiOwed; } }

		/// <summary>
		/// Returns zero for any credit name.
		/// </summary>
		public override decimal GetCredit(string creditName) {
			return 0.0M;
		}
		public override void getCustomComputationDetails( JsonWriter w ) {
			base.getCustomComputationDetails(w);
			// Math.Round on a decimal rounds halves to even, so 2.5 is written as 2. These
			// properties follow the ones written by the base method.
			w.WriteProperty( "incomeTax", Math.Round(IncomeTaxDue) );
			w.WriteProperty( "casdi", Math.Round(WageTaxes) );
		}

	}

}

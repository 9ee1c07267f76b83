using System;
using System.Collections.Generic;
using LitJson;
using west.tax;
using west.tax.state;

namespace west.tax.state.ca.y2010 {
	[Serializable]
		public class TaxPackage : TaxPackageBase {

			protected decimal mStandardDeduction;
			protected decimal mItemizedDeduction;
			protected bool mItemized;
			protected bool mQualifiesForJchhCredit;
			protected bool mQualifiesForRentCredit;
			protected int mPersonalExemptions;

			public TaxPackage(int year) : base(year) {
			}

			/// <summary>
			/// A new list is built on every read, so callers can change it without affecting the
			/// package.
			/// </summary>
			public override List<string> FormNames {
				get {
					return new List<string>
						(new[] {
							Form540.FormName,
							SchedCa540.FormName,
							SchedP540.FormName,
							Form540ItemDeducWs.FormName,
							AmtExemptWs.FormName,
							AmtiWs.FormName,
						});
				}
			}

			public override bool UsingAmt =>
				Amt > 0;

			public decimal StandardDeduction {
				get {
					return mStandardDeduction;
				}

				set {
					mStandardDeduction = value;
				}
			}

			/// <summary>
			/// Multiplier comes from the base type and is cast to decimal; for example, a
			/// Multiplier of 1 with line64 at 1200 gives 1200.
			/// </summary>
			public override decimal IncomeTax {
				get {
					return ((decimal)Multiplier * F540.line64);
				}
			}

			public override decimal IncomeTaxDue {
				get {
					return ((decimal)Multiplier * F540.line94);
				}
			}

			public decimal ItemizedDeduction {
				get {
					return mItemizedDeduction;
				}

				set {
					mItemizedDeduction = value;
				}
			}

			/// <summary>
			/// Reading this creates Form540 through F540 if it has not been built yet.
			/// </summary>
			public decimal Amt {
				get {
					return F540.line61;
				}
			}

			public bool Itemized {
				get {
					return mItemized;
				}

				set {
					mItemized = value;
				}
			}

			public bool QualifiesForJchhCredit {
				get {
					return mQualifiesForJchhCredit;
				}

				set {
					mQualifiesForJchhCredit = value;
				}
			}

			public bool QualifiesForRentCredit {
				get {
					return mQualifiesForRentCredit;
				}

				set {
					mQualifiesForRentCredit = value;
				}
			}

			public int PersonalExemptions {
				get {
					return mPersonalExemptions;
				}

				set {
					mPersonalExemptions = value;
				}
			}

			/// <summary>
			/// For example, tax due 500 plus CASDI 100 plus spouse CASDI 80 gives 580.
			/// </summary>
			public override decimal TaxLiability =>
				IncomeTaxDue + CasdiOwed + SpouseCasdiOwed;

			public override decimal WageTaxes =>
				PrimaryWageTaxes + SpouseWageTaxes;

			public override decimal PrimaryWageTaxes =>
				CasdiOwed;

			public override decimal SpouseWageTaxes =>
				SpouseCasdiOwed;

			/// <summary>
			/// Returns 0 for every name, including names that match no credit.
			/// </summary>
			public override decimal GetCredit(string creditName) {
				return 0;
			}

			/// <summary>
			/// The base class writes its properties first, and these two follow. Math.Round on
			/// decimal rounds midpoints to the even number, so 2.5 becomes 2.
			/// </summary>
			public override void getCustomComputationDetails(JsonWriter w) {
				base.getCustomComputationDetails(w);

				w.WriteProperty("incomeTax", Math.Round(IncomeTaxDue));
				// The "casdi" figure is WageTaxes, meaning primary plus spouse CASDI.
				w.WriteProperty("casdi", Math.Round(WageTaxes));
			}
		}
}

/*
 * Builds the 2019 California state tax package. The constructor registers twelve form names with
 * no instance, and each form property creates its form on first read through getForm, caching it
 * both in mForms and in a private field. Totals such as IncomeTax, IncomeTaxDue, Amt and
 * EarnedIncomeCredit read fixed Form540 lines, so they report whatever values are stored there;
 * the package does no line arithmetic itself. Wage taxes come from CasdiOwed and SpouseCasdiOwed,
 * and getCustomComputationDetails adds rounded income tax and CASDI figures to the JSON the base
 * class writes.
 */
namespace west.tax.state.ca.y2019
{
	using System;
	using LitJson;
	using west.tax.state;
	using west.tax.state.ca;
	using west.util;

	/// <summary>
	/// California State Tax (2019)
	/// </summary>
	[Serializable]
	public class CaTaxPackage2019 : StateTaxPackage
	{
		/// <summary>
		/// These deduction amounts, flags and the exemption count are set by callers through the
		/// matching properties; nothing in this class reads them in a computation.
		/// </summary>
		protected decimal mStandardDeduction = 0m;
		protected decimal mItemizedDeduction = 0m;
		protected bool mItemized = false;
		protected bool mQualifiesForJchhCredit = false;
		protected bool mQualifiesForRentCredit = false;
		protected int mPersonalExemptions = 0;

		/// <summary>
		/// Per-form caches filled by the accessor properties; null means the form has not been read
		/// yet.
		/// </summary>
		private AmtiWs mAmtiWs = null;
		private CaEicInvestmentWorksheet mCaEicInvestmentWs = null;
		private Form540 mF540 = null;
		private Form3514 mF3514 = null;
		private CaEicWorksheet mCaEicWs = null;
		private AmtExemptWs mAmtExemptWs = null;
		private Form540ItemDeducWs mF540ItemDeducWs = null;
		private SchedCa540 mSchedCa540 = null;
		private CaFsAdjWs mCaFsAdjWs = null;
		private StudentLoanWS mStudentLoanWS = null;
		private SchedP540 mSchedP540 = null;
		private CaEicBusinessWorksheet mCaEicBusinessWs = null;

		/// <summary>
		/// year is the caller's tax year, which is passed to the base together with the fixed 2019.
		/// </summary>
		public CaTaxPackage2019(int year)
			: base(Jurisdiction.CA, year, 2019)
		{
			// Register all of the forms; each is created on first use
			this.mForms[Form540.FormName] = null;
			this.mForms[Form540ItemDeducWs.FormName] = null;
			this.mForms[SchedCa540.FormName] = null;
			this.mForms[SchedP540.FormName] = null;
			this.mForms[CaFsAdjWs.FormName] = null;
			this.mForms[AmtiWs.FormName] = null;
			this.mForms[AmtExemptWs.FormName] = null;
			// Student loan interest deduction worksheet
			this.mForms[StudentLoanWS.FormName] = null;
			this.mForms[Form3514.FormName] = null;
			this.mForms[CaEicWorksheet.FormName] = null;
			this.mForms[CaEicInvestmentWorksheet.FormName] = null;
			this.mForms[CaEicBusinessWorksheet.FormName] = null;
			// Localized field name access

			this.mFormLineMap = new System.Collections.Generic.Dictionary<string, System.Func<decimal>>
			{
				{ "CAEITC", () => this.F540.line75 }
			};
		}

		public AmtiWs AmtiWs
		{
			get
			{
				// The first read stores the form that getForm returns; later reads return the
				// cached field without touching mForms.
				return (this.mAmtiWs == null) ? (this.mAmtiWs = this.getForm<AmtiWs>(AmtiWs.FormName)) : this.mAmtiWs;
			}
		}

		/// <summary>
		/// California Earned Income Credit Worksheet
		/// </summary>
		public CaEicInvestmentWorksheet CaEicInvestmentWs
		{
			get
			{
				return (this.mCaEicInvestmentWs == null) ? (this.mCaEicInvestmentWs = this.getForm<CaEicInvestmentWorksheet>(CaEicInvestmentWorksheet.FormName)) : this.mCaEicInvestmentWs;
			}
		}

		/// <summary>
		/// California - Resident Income Tax Return
		/// </summary>
		public Form540 F540
		{
			get
			{
				return (this.mF540 == null) ? (this.mF540 = this.getForm<Form540>(Form540.FormName)) : this.mF540;
			}
		}

		public Form3514 F3514
		{
			get
			{
				return (this.mF3514 == null) ? (this.mF3514 = this.getForm<Form3514>(Form3514.FormName)) : this.mF3514;
			}
		}

		public CaEicWorksheet CaEicWs
		{
			get
			{
				return (this.mCaEicWs == null) ? (this.mCaEicWs = this.getForm<CaEicWorksheet>(CaEicWorksheet.FormName)) : this.mCaEicWs;
			}
		}

		public AmtExemptWs AmtExemptWs
		{
			get
			{
				return (this.mAmtExemptWs == null) ? (this.mAmtExemptWs = this.getForm<AmtExemptWs>(AmtExemptWs.FormName)) : this.mAmtExemptWs;
			}
		}

		/// <summary>
		/// Itemized deductions worksheet
		/// </summary>
		public Form540ItemDeducWs F540ItemDeducWs
		{
			get
			{
				return (this.mF540ItemDeducWs == null) ? (this.mF540ItemDeducWs = this.getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName)) : this.mF540ItemDeducWs;
			}
		}

		public SchedCa540 SchedCa540
		{
			get
			{
				return (this.mSchedCa540 == null) ? (this.mSchedCa540 = this.getForm<SchedCa540>(SchedCa540.FormName)) : this.mSchedCa540;
			}
		}

		public CaFsAdjWs CaFsAdjWs
		{
			get
			{
				return (this.mCaFsAdjWs == null) ? (this.mCaFsAdjWs = this.getForm<CaFsAdjWs>(CaFsAdjWs.FormName)) : this.mCaFsAdjWs;
			}
		}

		/// <summary>
		/// Student Loan Interest Deduction Worksheet
		/// </summary>
		public StudentLoanWS StudentLoanWS
		{
			get
			{
				return (this.mStudentLoanWS == null) ? (this.mStudentLoanWS = this.getForm<StudentLoanWS>(StudentLoanWS.FormName)) : this.mStudentLoanWS;
			}
		}

		public SchedP540 SchedP540
		{
			get
			{
				return (this.mSchedP540 == null) ? (this.mSchedP540 = this.getForm<SchedP540>(SchedP540.FormName)) : this.mSchedP540;
			}
		}

		public CaEicBusinessWorksheet CaEicBusinessWs
		{
			get
			{
				return (this.mCaEicBusinessWs == null) ? (this.mCaEicBusinessWs = this.getForm<CaEicBusinessWorksheet>(CaEicBusinessWorksheet.FormName)) : this.mCaEicBusinessWs;
			}
		}

		public override bool UsingAmt
		{
			get
			{
				return this.Amt > 0m;
			}
		}

		public decimal StandardDeduction
		{
			get
			{
				return this.mStandardDeduction;
			}

			set
			{
				this.mStandardDeduction = value;
			}
		}

		public override decimal IncomeTax
		{
			get
			{
				return (decimal)this.Multiplier * this.F540.line65;
			}
		}

		public override decimal IncomeTaxDue
		{
			get
			{
				return (decimal)this.Multiplier * this.F540.line100;
			}
		}

		public decimal ItemizedDeduction
		{
			get
			{
				return this.mItemizedDeduction;
			}

			set
			{
				this.mItemizedDeduction = value;
			}
		}

		public decimal Amt
		{
			get
			{
				return this.F540.line61;
			}
		}

		public bool Itemized
		{
			get
			{
				return this.mItemized;
			}

			set
			{
				this.mItemized = value;
			}
		}

		public bool QualifiesForJchhCredit
		{
			get
			{
				return this.mQualifiesForJchhCredit;
			}

			set
			{
				this.mQualifiesForJchhCredit = value;
			}
		}

		public bool QualifiesForRentCredit
		{
			get
			{
				return this.mQualifiesForRentCredit;
			}

			set
			{
				this.mQualifiesForRentCredit = value;
			}
		}

		public int PersonalExemptions
		{
			get
			{
				return this.mPersonalExemptions;
			}

			set
			{
				this.mPersonalExemptions = value;
			}
		}

		public override decimal TaxLiability
		{
			get
			{
				// This equals IncomeTaxDue plus WageTaxes, because WageTaxes sums the same two
				// CASDI amounts.
				return this.IncomeTaxDue + this.CasdiOwed + this.SpouseCasdiOwed;
			}
		}

		public override decimal WageTaxes
		{
			get
			{
				return this.PrimaryWageTaxes + this.SpouseWageTaxes;
			}
		}

		public override decimal PrimaryWageTaxes
		{
			get
			{
				return this.CasdiOwed;
			}
		}

		public override decimal SpouseWageTaxes
		{
			get
			{
				return this.SpouseCasdiOwed;
			}
		}

		public override decimal EffectiveTaxRate
		{
			get
			{
				// Guards the division: a line17 of zero or less gives 0 instead of a
				// DivideByZeroException. For example, IncomeTax 4,000 over line17 80,000 gives
				// 0.05.
				return (this.F540.line17 > 0.0m) ? (this.IncomeTax / this.F540.line17) : 0.0m;
			}
		}

		public virtual decimal EarnedIncomeCredit
		{
			get
			{
				return this.F540.line75;
			}
		}

		public override decimal GetCredit(string creditName)
		{
			// Returns 0 for every credit name; the California EITC is read through
			// EarnedIncomeCredit or the CAEITC entry of mFormLineMap.
			return 0m;
		}

		public override void getCustomComputationDetails(JsonWriter w)
		{
			// The base writes its details first, so these two properties come after them in the
			// JSON.
			base.getCustomComputationDetails(w);
			// Math.Round on a decimal rounds halves to even, so 1,234.5 becomes 1,234 and 1,235.5
			// becomes 1,236.
			w.WriteProperty("incomeTax", System.Math.Round(this.IncomeTaxDue));
			w.WriteProperty("casdi", System.Math.Round(this.WageTaxes));
		}

		/// <summary>
		/// Returns the names of all the forms in this tax package.
		/// </summary>
		public override System.Collections.Generic.List<string> FormNames
		{
			get
			{
				// Builds a new list on each call, so callers can change it without affecting the
				// package. It names the same twelve forms, in the same order, that the constructor
				// registers.
				return new System.Collections.Generic.List<string>
				{
					Form540.FormName,
					Form540ItemDeducWs.FormName,
					SchedCa540.FormName,
					SchedP540.FormName,
					CaFsAdjWs.FormName,
					AmtiWs.FormName,
					AmtExemptWs.FormName,
					StudentLoanWS.FormName,
					Form3514.FormName,
					CaEicWorksheet.FormName,
					CaEicInvestmentWorksheet.FormName,
					CaEicBusinessWorksheet.FormName
				};
			}
		}

		/// <summary>
		/// Returns the registered form for name. When the entry is null, it creates a T with its
		/// parameterless constructor and stores it in mForms. The as cast yields null if the stored
		/// form is of another type.
		/// </summary>
		private T getForm<T>(string name) where T : CTaxForm, new()
		{
			CTaxForm form = this.mForms[name];
			if (form == null)
				this.mForms[name] = form = new T();

			return form as T;
		}

	} // CaTaxPackage2019
}

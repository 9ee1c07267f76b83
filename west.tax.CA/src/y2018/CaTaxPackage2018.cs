/*
 * Gathers the California 2018 forms and worksheets into one state tax package and reports summary
 * figures from them. The constructor registers every form name with a null entry in mForms. Each
 * typed accessor then creates its form on first use through getForm, stores it in mForms and keeps
 * it in its own field. The summary properties read fixed Form540 lines, so reading any of them
 * creates Form540 if it is missing. The JSON details and mFormLineMap draw on those same lines.
 */
namespace west.tax.state.ca.y2018
{
	using System;
	using System.Collections.Generic;
	using west.util;
	using LitJson;
	
	[Serializable]
	public class CaTaxPackage2018 : west.tax.state.StateTaxPackage
	{		
		/// <summary>
		/// Plain values that callers set and read; nothing in this class computes them, and the two
		/// credit flags start false.
		/// </summary>
		protected decimal mStandardDeduction = 0.0m;
		protected decimal mItemizedDeduction = 0.0m;
		protected bool mItemized = false;
		protected bool mQualifiesForJchhCredit;
		protected bool mQualifiesForRentCredit;
		protected int mPersonalExemptions = 0;
		
		public decimal StandardDeduction { get { return mStandardDeduction; } set { mStandardDeduction = value; } }
		/// <summary>
		/// Scaled by the base's Multiplier after converting it to decimal: with Multiplier 1 and
		/// line65 at 1,000, the result is 1,000.
		/// </summary>
		public override decimal IncomeTax { get { return (decimal)Multiplier * F540.line65; } }
		public override decimal IncomeTaxDue { get { return (decimal)Multiplier * F540.line100; } }
		public decimal ItemizedDeduction { get { return mItemizedDeduction; } set { mItemizedDeduction = value; } }
		public decimal Amt { get { return F540.line61; } }
		/// <summary>
		/// True only when Form540 line61 is above zero; a zero or negative entry counts as not
		/// using it.
		/// </summary>
		public override bool UsingAmt { get { return Amt > 0.0m; } }
		public bool Itemized { get { return mItemized; } set { mItemized = value; } }
		public bool QualifiesForJchhCredit { get { return mQualifiesForJchhCredit; } set { mQualifiesForJchhCredit = value; } }		
		public bool QualifiesForRentCredit { get { return mQualifiesForRentCredit; } set { mQualifiesForRentCredit = value; } }		
		public int PersonalExemptions { get { return mPersonalExemptions; } set { mPersonalExemptions = value; } }		
		

		AmtiWs mAmtiWs;
		CaEicInvestmentWorksheet mCaEicInvestmentWs;
		Form540 mF540;
		Form3514 mF3514;
		CaEicWorksheet mCaEicWs;
		AmtExemptWs mAmtExemptWs;
		Form540ItemDeducWs mF540ItemDeducWs;
		SchedCa540 mSchedCa540;
		CaFsAdjWs mCaFsAdjWs;
		StudentLoanWS mStudentLoanWS;
		SchedP540 mSchedP540;
		CaEicBusinessWorksheet mCaEicBusinessWs;
		
		/// <summary>
		/// All twelve names get an entry before getForm reads them. The CAEITC map entry is a
		/// lambda, so it reads F540.line75 when looked up, not when the package is built.
		/// </summary>
		public CaTaxPackage2018(int year) : base(Jurisdiction.CA, year, 2018)
		{
			// Forms or worksheets that haven't been added through code yet
			mForms[Form540.FormName] = null;
			mForms[Form540ItemDeducWs.FormName] = null;
			mForms[SchedCa540.FormName] = null;
			mForms[SchedP540.FormName] = null;
			mForms[CaFsAdjWs.FormName] = null;
			mForms[AmtiWs.FormName] = null;
			mForms[AmtExemptWs.FormName] = null;
			mForms[StudentLoanWS.FormName] = null;
			mForms[Form3514.FormName] = null;		
			mForms[CaEicWorksheet.FormName] = null;		
			mForms[CaEicInvestmentWorksheet.FormName] = null;		
			mForms[CaEicBusinessWorksheet.FormName] = null;		
			
			mFormLineMap = new Dictionary<string, System.Func<decimal>> {
				{ "CAEITC", () => F540.line75 }
			};
		}

		/// <summary>
		/// Each accessor caches its form in the field on first use. After that the field is
		/// returned even if the mForms entry is later replaced.
		/// </summary>
		public AmtiWs AmtiWs { get { return mAmtiWs ?? (mAmtiWs = getForm<AmtiWs>(AmtiWs.FormName)); } }
		public CaEicInvestmentWorksheet CaEicInvestmentWs { get { return mCaEicInvestmentWs ?? (mCaEicInvestmentWs = getForm<CaEicInvestmentWorksheet>(CaEicInvestmentWorksheet.FormName)); } }
		public Form540 F540 { get { return mF540 ?? (mF540 = getForm<Form540>(Form540.FormName)); } }
		public Form3514 F3514 { get { return mF3514 ?? (mF3514 = getForm<Form3514>(Form3514.FormName)); } }		
		public CaEicWorksheet CaEicWs { get { return mCaEicWs ?? (mCaEicWs = getForm<CaEicWorksheet>(CaEicWorksheet.FormName)); } }
		public AmtExemptWs AmtExemptWs { get { return mAmtExemptWs ?? (mAmtExemptWs = getForm<AmtExemptWs>(AmtExemptWs.FormName)); } }
		public Form540ItemDeducWs F540ItemDeducWs { get { return mF540ItemDeducWs ?? (mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName)); } }
		public SchedCa540 SchedCa540 { get { return mSchedCa540 ?? (mSchedCa540 = getForm<SchedCa540>(SchedCa540.FormName)); } }
		public CaFsAdjWs CaFsAdjWs { get { return mCaFsAdjWs ?? (mCaFsAdjWs = getForm<CaFsAdjWs>(CaFsAdjWs.FormName)); } }
		public StudentLoanWS StudentLoanWS { get { return mStudentLoanWS ?? (mStudentLoanWS = getForm<StudentLoanWS>(StudentLoanWS.FormName)); } }
		public SchedP540 SchedP540 { get { return mSchedP540 ?? (mSchedP540 = getForm<SchedP540>(SchedP540.FormName)); } }
		public CaEicBusinessWorksheet CaEicBusinessWs { get { return mCaEicBusinessWs ?? (mCaEicBusinessWs = getForm<CaEicBusinessWorksheet>(CaEicBusinessWorksheet.FormName)); } }
		
		/// <summary>
		/// Adds state income tax due to both CASDI amounts from the base. WageTaxes sums the same
		/// two CASDI values.
		/// </summary>
		public override decimal TaxLiability => IncomeTaxDue + CasdiOwed + SpouseCasdiOwed;
		public override decimal WageTaxes => PrimaryWageTaxes + SpouseWageTaxes;
		public override decimal PrimaryWageTaxes => CasdiOwed;
		public override decimal SpouseWageTaxes => SpouseCasdiOwed;
		/// <summary>
		/// The guard returns 0 instead of dividing when line17 is zero or negative. For example,
		/// IncomeTax of 2,000 over line17 of 50,000 gives 0.04.
		/// </summary>
		public override decimal EffectiveTaxRate => F540.line17 > 0.0m ? IncomeTax / F540.line17 : 0.0m;
		public virtual decimal EarnedIncomeCredit => F540.line75;
		/// <summary>
		/// Returns 0 for every credit name; the earned income credit is read through
		/// EarnedIncomeCredit.
		/// </summary>
		public override decimal GetCredit(string creditName) => 0;
		

		public override void getCustomComputationDetails(JsonWriter w) 
		{
			base.getCustomComputationDetails(w);
			// The base's details are written first. Math.Round on a decimal rounds halves to even,
			// so 1234.5 is written as 1234 and 1235.5 as 1236.
			w.WriteProperty("incomeTax", System.Math.Round(IncomeTaxDue));
			w.WriteProperty("casdi", System.Math.Round(WageTaxes));
		}

		private T getForm<T>(string name) where T : CTaxForm, new()
		{
			// The cast throws InvalidCastException if the entry holds another form type. A null
			// entry is replaced by a new T that is stored back, so later lookups share that
			// instance.
			var form = (T)mForms[name];
			if (form == null) {
				mForms[name] = form = new T();
			}
			return form;
		}

		/// <summary>
		/// Builds a new list on each read, in the same order as the constructor's registrations.
		/// </summary>
		public override List<string> FormNames => new List<string> {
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

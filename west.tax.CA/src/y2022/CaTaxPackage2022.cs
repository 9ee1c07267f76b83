using System;
using System.Collections.Generic;

using LitJson;

using west.tax;
using west.tax.state;
using west.util;

using __year = west.tax.state.ca.y2022;

namespace west.tax.state.ca.y2022
{
	[Serializable]
	public class CaTaxPackage2022 : StateTaxPackage
	{
		/// <summary>
		/// The deduction, itemizing, credit-qualification and exemption fields are plain stores
		/// behind their properties; nothing in this class computes them or reads them for any other
		/// purpose.
		/// </summary>
		protected decimal mStandardDeduction = 0;
		protected decimal mItemizedDeduction = 0;
		protected bool mItemized = false;
		protected bool mQualifiesForJchhCredit = false;
		protected bool mQualifiesForRentCredit = false;
		protected int mPersonalExemptions;

		public CaTaxPackage2022(int year)
			: base(Jurisdiction.CA, year, 2022)
		{
			// Every key is seeded with null so that getForm finds an entry and can tell the form
			// has not been built yet; FormNames lists the same thirteen names in the same order.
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
			mForms[ExemptionCreditPhaseoutWs.FormName] = null;

			// Maps a line key to a delegate, so the value is read from Form 540 at the time it is
			// asked for rather than copied when the package is built.
			mFormLineMap = new Dictionary<string, System.Func<decimal>>()
			 {
			 { "CAEITC", () => F540.line75},
			 };
		}

		private Form540ItemDeducWs mF540ItemDeducWs;
		private ExemptionCreditPhaseoutWs mExemptionCreditPhaseoutWs;
		private CaEicInvestmentWorksheet mCaEicInvestmentWs;
		private Form540 mF540;
		private Form3514 mF3514;
		private CaEicWorksheet mCaEicWs;
		private AmtExemptWs mAmtExemptWs;
		private SchedP540 mSchedP540;
		private SchedCa540 mSchedCa540;
		private CaEicBusinessWorksheet mCaEicBusinessWs;
		private CaFsAdjWs mCaFsAdjWs;
		private StudentLoanWS mStudentLoanWS;
		private AmtiWs mAmtiWs;

		/// <summary>
		/// Each form property fills its private field once from getForm, so later reads skip the
		/// map lookup and return the same instance.
		/// </summary>
		public Form540ItemDeducWs F540ItemDeducWs { get { return mF540ItemDeducWs ?? (mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName)); } }
		public ExemptionCreditPhaseoutWs ExemptionCreditPhaseoutWs { get { return mExemptionCreditPhaseoutWs ?? (mExemptionCreditPhaseoutWs = getForm<ExemptionCreditPhaseoutWs>(y2022.ExemptionCreditPhaseoutWs.FormName)); } }
		public CaEicInvestmentWorksheet CaEicInvestmentWs { get { return mCaEicInvestmentWs ?? (mCaEicInvestmentWs = getForm<CaEicInvestmentWorksheet>(CaEicInvestmentWorksheet.FormName)); } }
		public Form540 F540 { get { return mF540 ?? (mF540 = getForm<Form540>(Form540.FormName)); } }
		public Form3514 F3514 { get { return mF3514 ?? (mF3514 = getForm<Form3514>(Form3514.FormName)); } }
		public CaEicWorksheet CaEicWs { get { return mCaEicWs ?? (mCaEicWs = getForm<CaEicWorksheet>(CaEicWorksheet.FormName)); } }
		public AmtExemptWs AmtExemptWs { get { return mAmtExemptWs ?? (mAmtExemptWs = getForm<AmtExemptWs>(y2022.AmtExemptWs.FormName)); } }
		public SchedP540 SchedP540 { get { return mSchedP540 ?? (mSchedP540 = getForm<SchedP540>(y2022.SchedP540.FormName)); } }
		public SchedCa540 SchedCa540 { get { return mSchedCa540 ?? (mSchedCa540 = getForm<SchedCa540>(y2022.SchedCa540.FormName)); } }
		public CaEicBusinessWorksheet CaEicBusinessWs { get { return mCaEicBusinessWs ?? (mCaEicBusinessWs = getForm<CaEicBusinessWorksheet>(CaEicBusinessWorksheet.FormName)); } }
		public CaFsAdjWs CaFsAdjWs { get { return mCaFsAdjWs ?? (mCaFsAdjWs = getForm<CaFsAdjWs>(y2022.CaFsAdjWs.FormName)); } }
		public StudentLoanWS StudentLoanWS { get { return mStudentLoanWS ?? (mStudentLoanWS = getForm<StudentLoanWS>(y2022.StudentLoanWS.FormName)); } }
		public AmtiWs AmtiWs { get { return mAmtiWs ?? (mAmtiWs = getForm<AmtiWs>(y2022.AmtiWs.FormName)); } }

		public override bool UsingAmt { get { return Amt > 0; } }

		public decimal StandardDeduction
		{
			get { return mStandardDeduction; }
			set { mStandardDeduction = value; }
		}

		public override decimal IncomeTax { get { return (decimal)Multiplier * F540.line65; } }

		public override decimal IncomeTaxDue { get { return (decimal)Multiplier * F540.line100; } }

		public decimal ItemizedDeduction
		{
			get { return mItemizedDeduction; }
			set { mItemizedDeduction = value; }
		}

		public decimal Amt { get { return F540.line61; } }

		public bool Itemized
		{
			get { return mItemized; }
			set { mItemized = value; }
		}

		public bool QualifiesForJchhCredit
		{
			get { return mQualifiesForJchhCredit; }
			set { mQualifiesForJchhCredit = value; }
		}

		public bool QualifiesForRentCredit
		{
			get { return mQualifiesForRentCredit; }
			set { mQualifiesForRentCredit = value; }
		}

		public int PersonalExemptions
		{
			get { return mPersonalExemptions; }
			set { mPersonalExemptions = value; }
		}

		public override decimal TaxLiability
		{
			get
			{
				return IncomeTaxDue
				+ CasdiOwed
				+ SpouseCasdiOwed;
			}
		}

		public override decimal WageTaxes { get { return PrimaryWageTaxes + SpouseWageTaxes; } }

		public override decimal PrimaryWageTaxes { get { return CasdiOwed; } }

		public override decimal SpouseWageTaxes { get { return SpouseCasdiOwed; } }

		public override decimal EffectiveTaxRate
		{
			get
			{
				return F540.line17 <= 0.0M
					? 0.0M
					: IncomeTax / F540.line17;
			}
		}

		public virtual decimal EarnedIncomeCredit { get { return F540.line75; } }

		public override decimal GetCredit(string creditName)
		{
			// Every credit name yields 0; the earned income credit is reached through
			// EarnedIncomeCredit or the "CAEITC" map entry instead.
			return 0;
		}

		public override void getCustomComputationDetails(JsonWriter w)
		{
			base.getCustomComputationDetails(w);
			// Math.Round on a decimal rounds halves to the even neighbour, so 1,234.5 is written
			// as 1234 and 1,235.5 as 1236.
			w.WriteProperty("incomeTax", System.Math.Round(IncomeTaxDue));
			w.WriteProperty("casdi", System.Math.Round(WageTaxes));
		}

		public override List<string> FormNames
		{
			get
			{
				return new List<string>(new string[]{
						Form540.FormName,
						Form540ItemDeducWs.FormName,
						__year.SchedCa540.FormName,
						__year.SchedP540.FormName,
						CaFsAdjWs.FormName,
						__year.AmtiWs.FormName,
						__year.AmtExemptWs.FormName,
						__year.StudentLoanWS.FormName,
						Form3514.FormName,
						CaEicWorksheet.FormName,
						CaEicInvestmentWorksheet.FormName,
						CaEicBusinessWorksheet.FormName,
						__year.ExemptionCreditPhaseoutWs.FormName,
			});
			}
		}

		/// <summary>
		/// Reads the entry stored under name; when it is null, creates a T and stores it back so
		/// the next call reuses it, then returns the form cast to T, which throws
		/// InvalidCastException if another form type sits under that name.
		/// </summary>
		private T getForm<T>(string name) where T : CTaxForm, new()
		{
			CTaxForm form = this.mForms[name];
			if (form == null)
			{
				this.mForms[name] = form = new T();
			}
			return (T)form;
		}



		/* get a form. If the form has not been requested before, instantiate it and
             * store for the future.
             */

	}
}

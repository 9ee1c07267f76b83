/*
 * Collects the 2021 US federal forms and worksheets into one package and reads its totals off
 * their lines. The constructor enters every form name into the inherited mForms registry with a
 * null value. Each typed getter then fetches its form through getForm under that same name on
 * first read and keeps it in a field. Figures such as AGI, taxable income, credits and amounts
 * owed read current lines of Form1040, Sched2, Sched3 and Form2441 at call time, so they reflect
 * whatever those forms hold at that moment. Wage and self-employment taxes come from the inherited
 * mPayrollSeTaxes and mSpousePayrollSeTaxes. GetCredit and getCustomComputationDetails expose the
 * results by name and as JSON.
 */
using System.Collections.Generic;
using LitJson;
using west.util;

namespace west.tax.us.y2021
{
	[System.Serializable]
	public class TaxPackage2021 : UsTaxPackage
	{
		#region member variables
		/// <summary>
		/// These deduction amounts and the itemized flag are only stored here; no code in this
		/// class computes them, so callers must set them through the matching properties.
		/// </summary>
		private decimal mItemizedDeduction;
		private decimal mStandardDeduction;
		private decimal mHealthInsFromSeToAgi;
		private decimal mHealthInsFromSeToSchedA;
		private bool mItemized;
		/// <summary>
		/// Holds whatever form a caller assigns through TaxWorksheet; nothing in this class sets or
		/// reads it otherwise.
		/// </summary>
		private CTaxForm mTaxWorksheet;
		private decimal mNonTaxableEarnedIncome;
		/// <summary>
		/// Each form field starts null and is filled by its matching getter on first access; code
		/// should read forms through the getters, not these fields.
		/// </summary>
		private DedAndAdjWs mDedAndAdjWs;
		private SchedSE mSchedSE;
		private Pub972 mPub972;
		private Sched1 mSched1;
		private Sched3 mSched3;
		private Sched2 mSched2;
		private EicWsB mEicWsB;
		private EicWsA mEicWsA;
		private AMTexemptionWS mAMTexemptionWS;
		private Form6251 mF6251;
		private ExemptionPhaseoutWs mExemptionPhaseoutWs;
		private Form8960 mF8960;
		private CtcWs_RescuePlan mCtcWs_RescuePlan;
		private AllowancesWs mAllowancesWs;
		private CtcWs mCtcWs;
		private SSBeneWs mSSBeneWs;
		private CapLossWs mCapLossWs;
		private LongSchedSE mLongSchedSE;
		private FormW4 mFW4;
		private DivCgWs mDivCgWs;
		private EicQualWs mEicQualWs;
		private CtcAc2021 mCtcAc2021;
		private Form8812_RescuePlan mF8812_RescuePlan;
		private Form2441_RescuePlan mF2441_RescuePlan;
		private SchedA mSchedA;
		private Form8959 mF8959;
		private SchedC mSchedC;
		private ItemDedWs mItemDedWs;
		private FedStudentLoanDeductionWs mFedStudentLoanDeductionWs;
		private Form8917 mF8917;
		private Form1040 mF1040;
		private SchedDTaxWs mSchedDTaxWs;
		private Form2441 mF2441;
		private SchedD mSchedD;
		private Form8812 mF8812;
		#endregion
		#region construction
		public TaxPackage2021() : this(2021)
		{}
		public TaxPackage2021(int year) : base(Jurisdiction.US, year, 2021)
		{
            // Every form name is entered with a null value before any form is read. The getters
            // below look up their forms by these same FormName keys.
            mForms[DedAndAdjWs.FormName] = null;
            mForms[SchedSE.FormName] = null;
            mForms[Pub972.FormName] = null;
            mForms[Sched1.FormName] = null;
            mForms[Sched3.FormName] = null;
            mForms[Sched2.FormName] = null;
            mForms[EicWsB.FormName] = null;
            mForms[EicWsA.FormName] = null;
            mForms[AMTexemptionWS.FormName] = null;
            mForms[Form6251.FormName] = null;
            mForms[ExemptionPhaseoutWs.FormName] = null;
            mForms[Form8960.FormName] = null;
            mForms[CtcWs_RescuePlan.FormName] = null;
            mForms[AllowancesWs.FormName] = null;
            mForms[CtcWs.FormName] = null;
            mForms[SSBeneWs.FormName] = null;
            mForms[CapLossWs.FormName] = null;
            mForms[LongSchedSE.FormName] = null;
            mForms[FormW4.FormName] = null;
            mForms[DivCgWs.FormName] = null;
            mForms[EicQualWs.FormName] = null;
            mForms[CtcAc2021.FormName] = null;
            mForms[Form8812_RescuePlan.FormName] = null;
            mForms[Form2441_RescuePlan.FormName] = null;
            mForms[SchedA.FormName] = null;
            mForms[Form8959.FormName] = null;
            mForms[SchedC.FormName] = null;
            mForms[ItemDedWs.FormName] = null;
            mForms[FedStudentLoanDeductionWs.FormName] = null;
            mForms[Form8917.FormName] = null;
            mForms[Form1040.FormName] = null;
            mForms[SchedDTaxWs.FormName] = null;
            mForms[Form2441.FormName] = null;
            mForms[SchedD.FormName] = null;
            mForms[Form8812.FormName] = null;
			// The lambdas are evaluated each time an entry is looked up, not when the map is
			// built, so they return current Form1040 values. Each one goes through the F1040
			// getter, which fetches and caches the form if needed.
			mFormLineMap = new Dictionary<string, System.Func<decimal>>
			{
				{ "Deduction", () => F1040.line9 },
				{ "TaxableIncome", () => F1040.line11b },
				{ "NetCapitalGains", () => F1040.line6 },
				{ "QBID", () => F1040.line10 }
			};
		}
		#endregion
		#region custom getters
		/// <summary>
		/// The null-coalescing assignment calls getForm only while the cached field is null. Once a
		/// non-null form is stored, later reads return the same instance. If getForm returns null,
		/// it is called again on the next read.
		/// </summary>
		public DedAndAdjWs DedAndAdjWs => mDedAndAdjWs ?? (mDedAndAdjWs = getForm<DedAndAdjWs>(DedAndAdjWs.FormName));
		public SchedSE SchedSE => mSchedSE ?? (mSchedSE = getForm<SchedSE>(SchedSE.FormName));
		public Pub972 Pub972 => mPub972 ?? (mPub972 = getForm<Pub972>(Pub972.FormName));
		public Sched1 Sched1 => mSched1 ?? (mSched1 = getForm<Sched1>(Sched1.FormName));
		public Sched3 Sched3 => mSched3 ?? (mSched3 = getForm<Sched3>(Sched3.FormName));
		public Sched2 Sched2 => mSched2 ?? (mSched2 = getForm<Sched2>(Sched2.FormName));
		public EicWsB EicWsB => mEicWsB ?? (mEicWsB = getForm<EicWsB>(EicWsB.FormName));
		public EicWsA EicWsA => mEicWsA ?? (mEicWsA = getForm<EicWsA>(EicWsA.FormName));
		public AMTexemptionWS AMTexemptionWS => mAMTexemptionWS ?? (mAMTexemptionWS = getForm<AMTexemptionWS>(AMTexemptionWS.FormName));
		public Form6251 F6251 => mF6251 ?? (mF6251 = getForm<Form6251>(Form6251.FormName));
		public ExemptionPhaseoutWs ExemptionPhaseoutWs => mExemptionPhaseoutWs ?? (mExemptionPhaseoutWs = getForm<ExemptionPhaseoutWs>(ExemptionPhaseoutWs.FormName));
		public Form8960 F8960 => mF8960 ?? (mF8960 = getForm<Form8960>(Form8960.FormName));
		public CtcWs_RescuePlan CtcWs_RescuePlan => mCtcWs_RescuePlan ?? (mCtcWs_RescuePlan = getForm<CtcWs_RescuePlan>(CtcWs_RescuePlan.FormName));
		public AllowancesWs AllowancesWs => mAllowancesWs ?? (mAllowancesWs = getForm<AllowancesWs>(AllowancesWs.FormName));
		public CtcWs CtcWs => mCtcWs ?? (mCtcWs = getForm<CtcWs>(CtcWs.FormName));
		public SSBeneWs SSBeneWs => mSSBeneWs ?? (mSSBeneWs = getForm<SSBeneWs>(SSBeneWs.FormName));
		public CapLossWs CapLossWs => mCapLossWs ?? (mCapLossWs = getForm<CapLossWs>(CapLossWs.FormName));
		public LongSchedSE LongSchedSE => mLongSchedSE ?? (mLongSchedSE = getForm<LongSchedSE>(LongSchedSE.FormName));
		public FormW4 FW4 => mFW4 ?? (mFW4 = getForm<FormW4>(FormW4.FormName));
		public DivCgWs DivCgWs => mDivCgWs ?? (mDivCgWs = getForm<DivCgWs>(DivCgWs.FormName));
		public EicQualWs EicQualWs => mEicQualWs ?? (mEicQualWs = getForm<EicQualWs>(EicQualWs.FormName));
		public CtcAc2021 CtcAc2021 => mCtcAc2021 ?? (mCtcAc2021 = getForm<CtcAc2021>(CtcAc2021.FormName));
		public Form8812_RescuePlan F8812_RescuePlan => mF8812_RescuePlan ?? (mF8812_RescuePlan = getForm<Form8812_RescuePlan>(Form8812_RescuePlan.FormName));
		public Form2441_RescuePlan F2441_RescuePlan => mF2441_RescuePlan ?? (mF2441_RescuePlan = getForm<Form2441_RescuePlan>(Form2441_RescuePlan.FormName));
		public SchedA SchedA => mSchedA ?? (mSchedA = getForm<SchedA>(SchedA.FormName));
		public Form8959 F8959 => mF8959 ?? (mF8959 = getForm<Form8959>(Form8959.FormName));
		public SchedC SchedC => mSchedC ?? (mSchedC = getForm<SchedC>(SchedC.FormName));
		public ItemDedWs ItemDedWs => mItemDedWs ?? (mItemDedWs = getForm<ItemDedWs>(ItemDedWs.FormName));
		public FedStudentLoanDeductionWs FedStudentLoanDeductionWs => mFedStudentLoanDeductionWs ?? (mFedStudentLoanDeductionWs = getForm<FedStudentLoanDeductionWs>(FedStudentLoanDeductionWs.FormName));
		public Form8917 F8917 => mF8917 ?? (mF8917 = getForm<Form8917>(Form8917.FormName));
		public Form1040 F1040 => mF1040 ?? (mF1040 = getForm<Form1040>(Form1040.FormName));
		public SchedDTaxWs SchedDTaxWs => mSchedDTaxWs ?? (mSchedDTaxWs = getForm<SchedDTaxWs>(SchedDTaxWs.FormName));
		public Form2441 F2441 => mF2441 ?? (mF2441 = getForm<Form2441>(Form2441.FormName));
		public SchedD SchedD => mSchedD ?? (mSchedD = getForm<SchedD>(SchedD.FormName));
		public Form8812 F8812 => mF8812 ?? (mF8812 = getForm<Form8812>(Form8812.FormName));
		#endregion
		/// <summary>
		/// Builds a new list on every read. It holds the same 35 names the constructor registers,
		/// but in a different order that starts with Form1040.
		/// </summary>
		public override List<string> FormNames => new List<string>
        {
            Form1040.FormName,
            Sched1.FormName,
            Sched2.FormName,
            Sched3.FormName,
            SchedA.FormName,
            ItemDedWs.FormName,
            SchedC.FormName,
            SchedSE.FormName,
            LongSchedSE.FormName,
            SchedD.FormName,
            SchedDTaxWs.FormName,
            CapLossWs.FormName,
            Form2441_RescuePlan.FormName,
            Form2441.FormName, 
            Form6251.FormName,
            AMTexemptionWS.FormName,
            Form8812_RescuePlan.FormName,
            Form8812.FormName,
            Pub972.FormName,
            Form8959.FormName,
            Form8960.FormName,
            EicQualWs.FormName, 
            EicWsA.FormName, 
            EicWsB.FormName, 
            CtcAc2021.FormName,
            CtcWs_RescuePlan.FormName,
            CtcWs.FormName,
            SSBeneWs.FormName,
            DivCgWs.FormName,
            ExemptionPhaseoutWs.FormName,
            FedStudentLoanDeductionWs.FormName,
            Form8917.FormName,
            FormW4.FormName,
            DedAndAdjWs.FormName,
            AllowancesWs.FormName
        };

		#region property accessors/modifiers
        public override bool UsingAmt => Amt > 0;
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

		public bool Itemized
		{
			get { return mItemized; }
			set { mItemized = value; }
		}

		public CTaxForm TaxWorksheet
		{
			get { return mTaxWorksheet; }
			set { mTaxWorksheet = value; }
		}

		/// <summary>
		/// Adds income tax due to the primary and spouse payroll/SE totals; for example, 3,000 +
		/// 5,000 + 2,000 gives 10,000.
		/// </summary>
		public override decimal TaxLiability => IncomeTaxDue + mPayrollSeTaxes.TotalTaxes + mSpousePayrollSeTaxes.TotalTaxes;

		/// <summary>
		/// Reads the same Schedule 2 line as TaxBeforeCredits below, so both always agree.
		/// </summary>
		public override decimal IncomeTax => Sched2.line2;

		public override decimal WageTaxes => PrimaryWageTaxes + SpouseWageTaxes;

		public override decimal PrimaryWageTaxes => mPayrollSeTaxes.TotalTaxes;

		public override decimal SpouseWageTaxes => mSpousePayrollSeTaxes.TotalTaxes;

		public decimal NonTaxableEarnedIncome
		{
			get { return mNonTaxableEarnedIncome; }
			set { mNonTaxableEarnedIncome = value; }
		}
		/// <summary>
		/// The count comes from a Form1040 dependent line, not from the exemption values written in
		/// getCustomComputationDetails.
		/// </summary>
		public int PersonalExemptionsCount => F1040.lineNumDependent_hide;
		public decimal Agi => F1040.line8b;
		/// <summary>
		/// Line 8b minus line 9, AGI minus deductions: with AGI 50,000 and deduction 12,550
		/// this yields 37,450.
		/// </summary>
		public decimal AgiMinusDeductions => (F1040.line8b - F1040.line9);
		public decimal TaxableIncome => F1040.line11b;
		public decimal Amt => Sched2.line1;
		public decimal TaxBeforeCredits => Sched2.line2;
		public decimal CDCC => Sched3.line1;
		public decimal CTC => F1040.line13a;
		/// <summary>
		/// Fixed at zero, so GetCredit("aeic") always returns 0 for this year.
		/// </summary>
		public decimal AEIC => 0;
		public decimal TaxAfterNonrefundableCredits => F1040.line14;
		public override decimal IncomeTaxDue => this.FederalTaxOwed - this.SelfEmploymentTax;
		public decimal TotalTaxPayments => this.TotalPayments;
		public decimal SelfEmploymentTax => this.Sched2.line4;
		public decimal TotalTax => F1040.line16;
		public override decimal EIC => F1040.line18a;
		public decimal TotalPayments => F1040.line19;
		public decimal FederalTaxOwed => F1040.line23;
		/// <summary>
		/// Reads the plain Form2441, not the Form2441_RescuePlan variant.
		/// </summary>
		public decimal CdccAmountSansLimitation => F2441.line9;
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
		public decimal AdditionalChildTaxCredit => F1040.line18b;
		#endregion
		public override decimal GetCredit(string creditName)
		{
			// The name is lowercased first, so "CTC" and "Ctc" both match. A null name throws a
			// NullReferenceException from ToLower.
			switch(creditName.ToLower())
			{
				case "ctc":
					return CTC;
				case "eic":
					return EIC;
				case "aeic":
					return AEIC;
				case "ccc":
				case "cdcc":
					return CDCC;
				// Unknown credit names return 0 rather than throwing, so a misspelled name looks
				// like a zero credit.
				default:
					return 0;
			}
		}
		public override void getCustomComputationDetails(JsonWriter w)
		{
			// Base details are written before the fields added here.
			base.getCustomComputationDetails(w);
			// System.Math.Round on a decimal uses banker's rounding by default: 2.5 becomes 2 and
			// 3.5 becomes 4.
			w.WriteProperty("incomeTax", System.Math.Round(IncomeTaxDue));
			w.WriteProperty("wageTax", System.Math.Round(WageTaxes));
			w.WriteProperty("selfEmploymentTax", System.Math.Round(SelfEmploymentTax));
			// fica and medicare use only the primary filer's mPayrollSeTaxes, while wageTax above
			// sums primary and spouse.
			w.WriteProperty("fica", System.Math.Round(mPayrollSeTaxes.SocialSecurity));
			w.WriteProperty("medicare", System.Math.Round(mPayrollSeTaxes.TotalMedicare));
			// The exemption values and effective child counts are written as they stand, without
			// rounding.
			w.WriteProperty("dependentExemptions", DependentExemptions);
			w.WriteProperty("specialExemptions", SpecialExemptions);
			w.WriteProperty("personalExemptions", PersonalExemptions);
			w.WriteProperty("spouseExemptions", SpouseExemptions);
			w.WriteProperty("ctcKids", EffectiveCtcCount);
			w.WriteProperty("cccKids", EffectiveCccCount);
			w.WriteProperty("eicKids", EffectiveEicCount);
		}
	}
}

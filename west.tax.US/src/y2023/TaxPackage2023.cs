/*
 * Assembles the 2023 federal return from a fixed set of forms and worksheets, and reads the
 * summary figures from specific form lines. The constructor registers every form name in mForms
 * with a null value and fills mFormLineMap with lambdas over Form1040 lines. Each form property
 * loads its form through getForm on first use and keeps it in a backing field. Summary properties
 * such as Agi, Amt, IncomeTaxDue and TaxLiability read Form1040, Sched2 and Sched3 lines through
 * those properties, and some combine them with the payroll tax objects. GetCredit and
 * getCustomComputationDetails expose those figures by credit name and as rounded JSON.
 */
using west.util;
using Math = System.Math;
using System;
using System.Collections.Generic;
using LitJson;

namespace west.tax.us.y2023
{
    [Serializable]
    public class TaxPackage2023 : UsTaxPackage
    {
        #region Members
        /// <summary>
        /// Plain storage behind StandardDeduction and ItemizedDeduction. Nothing in this class
        /// computes them; they hold whatever callers assign.
        /// </summary>
        protected decimal mItemizedDeduction;
        protected decimal mStandardDeduction;
        protected decimal mHealthInsFromSeToAgi;
        protected decimal mHealthInsFromSeToSchedA;

        /// <summary>
        /// Defaults to false, so the return counts as not itemized until a caller sets Itemized.
        /// </summary>
        protected bool mItemized = false;

        //Worksheet:
        protected CTaxForm mTaxWorksheet;

        /// <summary>
        /// Exposed only through NonTaxableEarnedIncome; no summary property in this class reads it.
        /// </summary>
        protected decimal mNonTaxableEarnedIncome;

		/// <summary>
		/// Backing caches for the form properties below. Each stays null until its property is
		/// first read, and it is never assigned anywhere else.
		/// </summary>
		protected DedAndAdjWs mDedAndAdjWs;
		protected Form8995 mF8995;
		protected SchedSE mSchedSE;
		protected Pub972 mPub972;
		protected Sched1 mSched1;
		protected Sched3 mSched3;
		protected Sched2 mSched2;
		protected EicWsB mEicWsB;
		protected EicWsA mEicWsA;
		protected AMTexemptionWS mAMTexemptionWS;
		protected Form8995_SchedA mF8995_SchedA;
		protected Form6251 mF6251;
		protected ExemptionPhaseoutWs mExemptionPhaseoutWs;
		protected Form8960 mF8960;
		protected CtcWs_RescuePlan mCtcWs_RescuePlan;
		protected AllowancesWs mAllowancesWs;
		protected CtcWs mCtcWs;
		protected SSBeneWs mSSBeneWs;
		protected CapLossWs mCapLossWs;
		protected LongSchedSE mLongSchedSE;
		protected FormW4 mFW4;
		protected DivCgWs mDivCgWs;
		protected EicQualWs mEicQualWs;
		protected CtcAc2021 mCtcAc2021;
		protected Form8812_RescuePlan mF8812_RescuePlan;
		protected Form2441_RescuePlan mF2441_RescuePlan;
		protected SchedA mSchedA;
		protected Form8959 mF8959;
		protected SchedC mSchedC;
		protected ItemDedWs mItemDedWs;
		protected FedStudentLoanDeductionWs mFedStudentLoanDeductionWs;
		protected Form8917 mF8917;
		protected Form1040 mF1040;
		protected SchedDTaxWs mSchedDTaxWs;
		protected Form2441 mF2441;
		protected SchedD mSchedD;
		protected Form8812 mF8812;
		#endregion

		#region Constructors
		/// <summary>
		/// Delegates to the year constructor with 2023, so a package made this way has 2023 as both
		/// of its year arguments.
		/// </summary>
		public TaxPackage2023() 
            : this(2023)
        {
		}

        /// <summary>
        /// The caller's year is passed as the first year argument, while the third is fixed at 2023
        /// whatever year is given.
        /// </summary>
        public TaxPackage2023(int year)
            : base(Jurisdiction.US, year, 2023)
        {
			// Each statement adds a form name as a key with a null value. The indexer overwrites
			// instead of throwing, so a name that repeats among these keys would leave one entry.
			this.mForms[DedAndAdjWs.FormName] = null;
			this.mForms[Form8995.FormName] = null;
			this.mForms[SchedSE.FormName] = null;
			this.mForms[Pub972.FormName] = null;
			this.mForms[Sched1.FormName] = null;
			this.mForms[Sched3.FormName] = null;
			this.mForms[Sched2.FormName] = null;
			this.mForms[EicWsB.FormName] = null;
			this.mForms[EicWsA.FormName] = null;
			this.mForms[AMTexemptionWS.FormName] = null;
			this.mForms[Form8995_SchedA.FormName] = null;
			this.mForms[Form6251.FormName] = null;
			this.mForms[ExemptionPhaseoutWs.FormName] = null;
			this.mForms[Form8960.FormName] = null;
			this.mForms[CtcWs_RescuePlan.FormName] = null;
			this.mForms[AllowancesWs.FormName] = null;
			this.mForms[CtcWs.FormName] = null;
			this.mForms[SSBeneWs.FormName] = null;
			this.mForms[CapLossWs.FormName] = null;
			this.mForms[LongSchedSE.FormName] = null;
			this.mForms[FormW4.FormName] = null;
			this.mForms[DivCgWs.FormName] = null;
			this.mForms[EicQualWs.FormName] = null;
			this.mForms[CtcAc2021.FormName] = null;
			this.mForms[Form8812_RescuePlan.FormName] = null;
			this.mForms[Form2441_RescuePlan.FormName] = null;
			this.mForms[SchedA.FormName] = null;
			this.mForms[Form8959.FormName] = null;
			this.mForms[SchedC.FormName] = null;
			this.mForms[ItemDedWs.FormName] = null;
			this.mForms[FedStudentLoanDeductionWs.FormName] = null;
			this.mForms[Form8917.FormName] = null;
			this.mForms[Form1040.FormName] = null;
			this.mForms[SchedDTaxWs.FormName] = null;
			this.mForms[Form2441.FormName] = null;
			this.mForms[SchedD.FormName] = null;
			this.mForms[Form8812.FormName] = null;
			// The lambdas run each time a value is looked up, so they return the current Form1040
			// lines. The first lookup also forces F1040 to load.
			this.mFormLineMap = new Dictionary<string, Func<decimal>>()
            {
                { "Deduction", () => this.F1040.line9 },
                { "TaxableIncome", () => this.F1040.line11b },
                { "NetCapitalGains", () => this.F1040.line6 },
                { "QBID", () => this.F1040.line10 },
            };
        }
		#endregion

		#region Forms
		/// <summary>
		/// Every form property follows this pattern. The ?? test returns the cached form when there
		/// is one; otherwise getForm is called and its result stored. If getForm returns null, the
		/// field stays null and the next read calls getForm again.
		/// </summary>
		public DedAndAdjWs DedAndAdjWs
		{ 
			get
			{
				return this.mDedAndAdjWs ?? (this.mDedAndAdjWs = this.getForm<DedAndAdjWs>(DedAndAdjWs.FormName));
			}
		}
		
		public Form8995 F8995
		{ 
			get
			{
				return this.mF8995 ?? (this.mF8995 = this.getForm<Form8995>(Form8995.FormName));
			}
		}
		
		public SchedSE SchedSE
		{ 
			get
			{
				return this.mSchedSE ?? (this.mSchedSE = this.getForm<SchedSE>(SchedSE.FormName));
			}
		}
		
		public Pub972 Pub972
		{ 
			get
			{
				return this.mPub972 ?? (this.mPub972 = this.getForm<Pub972>(Pub972.FormName));
			}
		}
		
		public Sched1 Sched1
		{ 
			get
			{
				return this.mSched1 ?? (this.mSched1 = this.getForm<Sched1>(Sched1.FormName));
			}
		}
		
		public Sched3 Sched3
		{ 
			get
			{
				return this.mSched3 ?? (this.mSched3 = this.getForm<Sched3>(Sched3.FormName));
			}
		}
		
		public Sched2 Sched2
		{ 
			get
			{
				return this.mSched2 ?? (this.mSched2 = this.getForm<Sched2>(Sched2.FormName));
			}
		}
		
		public EicWsB EicWsB
		{ 
			get
			{
				return this.mEicWsB ?? (this.mEicWsB = this.getForm<EicWsB>(EicWsB.FormName));
			}
		}
		
		public EicWsA EicWsA
		{ 
			get
			{
				return this.mEicWsA ?? (this.mEicWsA = this.getForm<EicWsA>(EicWsA.FormName));
			}
		}
		
		public AMTexemptionWS AMTexemptionWS
		{ 
			get
			{
				return this.mAMTexemptionWS ?? (this.mAMTexemptionWS = this.getForm<AMTexemptionWS>(AMTexemptionWS.FormName));
			}
		}
		
		public Form8995_SchedA F8995_SchedA
		{ 
			get
			{
				return this.mF8995_SchedA ?? (this.mF8995_SchedA = this.getForm<Form8995_SchedA>(Form8995_SchedA.FormName));
			}
		}
		
		public Form6251 F6251
		{ 
			get
			{
				return this.mF6251 ?? (this.mF6251 = this.getForm<Form6251>(Form6251.FormName));
			}
		}
		
		public ExemptionPhaseoutWs ExemptionPhaseoutWs
		{ 
			get
			{
				return this.mExemptionPhaseoutWs ?? (this.mExemptionPhaseoutWs = this.getForm<ExemptionPhaseoutWs>(ExemptionPhaseoutWs.FormName));
			}
		}
		
		public Form8960 F8960
		{ 
			get
			{
				return this.mF8960 ?? (this.mF8960 = this.getForm<Form8960>(Form8960.FormName));
			}
		}
		
		public CtcWs_RescuePlan CtcWs_RescuePlan
		{ 
			get
			{
				return this.mCtcWs_RescuePlan ?? (this.mCtcWs_RescuePlan = this.getForm<CtcWs_RescuePlan>(CtcWs_RescuePlan.FormName));
			}
		}
		
		public AllowancesWs AllowancesWs
		{ 
			get
			{
				return this.mAllowancesWs ?? (this.mAllowancesWs = this.getForm<AllowancesWs>(AllowancesWs.FormName));
			}
		}
		
		public CtcWs CtcWs
		{ 
			get
			{
				return this.mCtcWs ?? (this.mCtcWs = this.getForm<CtcWs>(CtcWs.FormName));
			}
		}
		
		public SSBeneWs SSBeneWs
		{ 
			get
			{
				return this.mSSBeneWs ?? (this.mSSBeneWs = this.getForm<SSBeneWs>(SSBeneWs.FormName));
			}
		}
		
		public CapLossWs CapLossWs
		{ 
			get
			{
				return this.mCapLossWs ?? (this.mCapLossWs = this.getForm<CapLossWs>(CapLossWs.FormName));
			}
		}
		
		public LongSchedSE LongSchedSE
		{ 
			get
			{
				return this.mLongSchedSE ?? (this.mLongSchedSE = this.getForm<LongSchedSE>(LongSchedSE.FormName));
			}
		}
		
		public FormW4 FW4
		{ 
			get
			{
				return this.mFW4 ?? (this.mFW4 = this.getForm<FormW4>(FormW4.FormName));
			}
		}
		
		public DivCgWs DivCgWs
		{ 
			get
			{
				return this.mDivCgWs ?? (this.mDivCgWs = this.getForm<DivCgWs>(DivCgWs.FormName));
			}
		}
		
		public EicQualWs EicQualWs
		{ 
			get
			{
				return this.mEicQualWs ?? (this.mEicQualWs = this.getForm<EicQualWs>(EicQualWs.FormName));
			}
		}
		
		public CtcAc2021 CtcAc2021
		{ 
			get
			{
				return this.mCtcAc2021 ?? (this.mCtcAc2021 = this.getForm<CtcAc2021>(CtcAc2021.FormName));
			}
		}
		
		public Form8812_RescuePlan F8812_RescuePlan
		{ 
			get
			{
				return this.mF8812_RescuePlan ?? (this.mF8812_RescuePlan = this.getForm<Form8812_RescuePlan>(Form8812_RescuePlan.FormName));
			}
		}
		
		public Form2441_RescuePlan F2441_RescuePlan
		{ 
			get
			{
				return this.mF2441_RescuePlan ?? (this.mF2441_RescuePlan = this.getForm<Form2441_RescuePlan>(Form2441_RescuePlan.FormName));
			}
		}
		
		public SchedA SchedA
		{ 
			get
			{
				return this.mSchedA ?? (this.mSchedA = this.getForm<SchedA>(SchedA.FormName));
			}
		}
		
		public Form8959 F8959
		{ 
			get
			{
				return this.mF8959 ?? (this.mF8959 = this.getForm<Form8959>(Form8959.FormName));
			}
		}
		
		public SchedC SchedC
		{ 
			get
			{
				return this.mSchedC ?? (this.mSchedC = this.getForm<SchedC>(SchedC.FormName));
			}
		}
		
		public ItemDedWs ItemDedWs
		{ 
			get
			{
				return this.mItemDedWs ?? (this.mItemDedWs = this.getForm<ItemDedWs>(ItemDedWs.FormName));
			}
		}
		
		public FedStudentLoanDeductionWs FedStudentLoanDeductionWs
		{ 
			get
			{
				return this.mFedStudentLoanDeductionWs ?? (this.mFedStudentLoanDeductionWs = this.getForm<FedStudentLoanDeductionWs>(FedStudentLoanDeductionWs.FormName));
			}
		}
		
		public Form8917 F8917
		{ 
			get
			{
				return this.mF8917 ?? (this.mF8917 = this.getForm<Form8917>(Form8917.FormName));
			}
		}
		
		/// <summary>
		/// Most summary properties and all four entries in mFormLineMap go through this accessor,
		/// so its first use loads Form1040 for the whole package.
		/// </summary>
		public Form1040 F1040
		{ 
			get
			{
				return this.mF1040 ?? (this.mF1040 = this.getForm<Form1040>(Form1040.FormName));
			}
		}
		
		public SchedDTaxWs SchedDTaxWs
		{ 
			get
			{
				return this.mSchedDTaxWs ?? (this.mSchedDTaxWs = this.getForm<SchedDTaxWs>(SchedDTaxWs.FormName));
			}
		}
		
		public Form2441 F2441
		{ 
			get
			{
				return this.mF2441 ?? (this.mF2441 = this.getForm<Form2441>(Form2441.FormName));
			}
		}
		
		public SchedD SchedD
		{ 
			get
			{
				return this.mSchedD ?? (this.mSchedD = this.getForm<SchedD>(SchedD.FormName));
			}
		}
		
		public Form8812 F8812
		{ 
			get
			{
				return this.mF8812 ?? (this.mF8812 = this.getForm<Form8812>(Form8812.FormName));
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// A new list is built on each read, so callers can change it without affecting later
		/// reads. It holds the same 37 names the constructor registers, in a different order:
		/// Form1040 and its schedules come first.
		/// </summary>
		public override List<string> FormNames
        {
            get
            {
				return new List<string>()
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
					AllowancesWs.FormName,
					Form8995.FormName,
					Form8995_SchedA.FormName,
				};
			}
        }

        public override bool UsingAmt
        {
            get
            {
                return (this.Amt > 0);
            }
        }

        public decimal StandardDeduction
        {
            get { return this.mStandardDeduction; }
            set { this.mStandardDeduction = value; }
        }

        public decimal ItemizedDeduction
        {
            get { return this.mItemizedDeduction; }
            set { this.mItemizedDeduction = value; }
        }

        public bool Itemized
        {
            get { return this.mItemized; }
            set { this.mItemized = value; }
        }

        public CTaxForm TaxWorksheet
        {
            get { return this.mTaxWorksheet; }
            set { this.mTaxWorksheet = value; }
        }

        /// <summary>
        /// Equals IncomeTaxDue plus both payroll totals, which is IncomeTaxDue plus WageTaxes.
        /// Example: IncomeTaxDue 3800, primary payroll 4000, spouse 2500 gives 10300.
        /// </summary>
        public override decimal TaxLiability
        {
            get { return this.IncomeTaxDue + this.mPayrollSeTaxes.TotalTaxes + this.mSpousePayrollSeTaxes.TotalTaxes; }
        }

        /// <summary>
        /// Reads the same line as TaxBeforeCredits, so the two properties always agree.
        /// </summary>
        public override decimal IncomeTax { get { return Sched2.line2; } }

        public override decimal WageTaxes
        {
            get { return this.PrimaryWageTaxes + this.SpouseWageTaxes; }
        }

        public override decimal PrimaryWageTaxes
        {
            get { return this.mPayrollSeTaxes.TotalTaxes; }
        }

        public override decimal SpouseWageTaxes
        {
            get { return this.mSpousePayrollSeTaxes.TotalTaxes; }
        }

        public decimal NonTaxableEarnedIncome
        {
            get { return this.mNonTaxableEarnedIncome; }
            set { this.mNonTaxableEarnedIncome = value; }
        }

        #region 1040

        /// <summary>
        /// An integer field of Form1040 rather than a money line, so it can be returned as a count
        /// directly.
        /// </summary>
        public int PersonalExemptionsCount
        {
            get { return this.F1040.lineNumDependent_hide; }
        }

        public decimal Agi
        {
            get { return this.F1040.line8b; }
        }

        public decimal AgiMinusDeductions
        {
            get { return this.F1040.line8b - this.F1040.line9; }
        }

        public decimal TaxableIncome
        {
            get { return this.F1040.line11b; }
        }

        /// <summary>
        /// UsingAmt depends on this value.
        /// </summary>
        public decimal Amt
        {
            get { return this.Sched2.line1; }
        }

        public decimal TaxBeforeCredits
        {
            get { return this.Sched2.line2; }
        }

        public decimal CDCC
        {
            get { return this.Sched3.line1; }
        }

        public decimal CTC
        {
            get { return this.F1040.line13a; }
        }

        /// <summary>
        /// Always zero, so GetCredit("aeic") also returns zero whatever the return holds.
        /// </summary>
        public decimal AEIC
        {
            get { return 0; }
        }

        public decimal TaxAfterNonrefundableCredits
        {
            get { return this.F1040.line14; }
        }

        public override decimal IncomeTaxDue
        {
            get { return this.FederalTaxOwed - this.SelfEmploymentTax; }
        }

        public decimal TotalTaxPayments
        {
            get { return TotalPayments; }
        }

        public decimal SelfEmploymentTax
        {
            get { return this.Sched2.line4; }
        }

        public decimal TotalTax
        {
            get { return this.F1040.line16; }
        }

        public override decimal EIC
        {
            get { return this.F1040.line18a; }
        }

        public decimal TotalPayments
        {
            get { return this.F1040.line19; }
        }

        public decimal FederalTaxOwed
        {
            get { return this.F1040.line23; }
        }
        #endregion

        #region Form 2441
        public decimal CdccAmountSansLimitation
        {
            get { return this.F2441.line9; }
        }
        #endregion

        #region Schedule A

        /// <summary>
        /// These two values are only stored here; the class does not split health insurance between
        /// them itself.
        /// </summary>
        public decimal HealthInsFromSeToAgi
        {
            get { return this.mHealthInsFromSeToAgi; }
            set { this.mHealthInsFromSeToAgi = value; }
        }
        public decimal HealthInsFromSeToSchedA
        {
            get { return this.mHealthInsFromSeToSchedA; }
            set { this.mHealthInsFromSeToSchedA = value; }
        }
        #endregion

        #region new additions
        public decimal AdditionalChildTaxCredit
        {
            get { return this.F1040.line18b; }
        }
        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Matches after ToLower, so "CTC" and "Ctc" both reach the ctc case. "ccc" and "cdcc" both
        /// return CDCC. An unknown name returns 0 instead of throwing, and a null name throws
        /// NullReferenceException from ToLower.
        /// </summary>
        public override decimal GetCredit(string creditName)
        {
            switch (creditName.ToLower())
            {
                case "ctc": return this.CTC;
                case "eic": return this.EIC;
                case "aeic": return this.AEIC;
                case "ccc":
                case "cdcc": return this.CDCC;
                default: return 0;
            }
        }
        #endregion

        #region serialization

        /// <summary>
        /// The base fields are written first, then these figures are appended to the same object.
        /// </summary>
        public override void getCustomComputationDetails(JsonWriter w)
        {
            base.getCustomComputationDetails(w);

            // Math.Round on decimal rounds midpoints to even by default, so 2.5 becomes 2 and 3.5
            // becomes 4.
            w.WriteProperty("incomeTax", Math.Round(this.IncomeTaxDue));
            w.WriteProperty("wageTax", Math.Round(this.WageTaxes));
            w.WriteProperty("selfEmploymentTax", Math.Round(this.SelfEmploymentTax));
            // fica and medicare come from the primary payroll object only, while wageTax on the
            // line above also includes the spouse's taxes.
            w.WriteProperty("fica", Math.Round(this.mPayrollSeTaxes.SocialSecurity));
            w.WriteProperty("medicare", Math.Round(this.mPayrollSeTaxes.TotalMedicare));
            // Exemption and child counts are written as they are, without rounding.
            w.WriteProperty("dependentExemptions", this.DependentExemptions);
            w.WriteProperty("specialExemptions", this.SpecialExemptions);
            w.WriteProperty("personalExemptions", this.PersonalExemptions);
            w.WriteProperty("spouseExemptions", this.SpouseExemptions);
            w.WriteProperty("ctcKids", this.EffectiveCtcCount);
            w.WriteProperty("cccKids", this.EffectiveCccCount);
            w.WriteProperty("eicKids", this.EffectiveEicCount);
        }
        #endregion
    }
}

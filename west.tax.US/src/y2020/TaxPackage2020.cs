/*
 * Holds one 2020 US return as a set of form and worksheet objects and reads summary figures from
 * their lines. The constructor seeds the form table with every form name mapped to null and builds
 * a map from a few line names to delegates that read Form 1040. Each form property fetches its
 * form through getForm on first use and caches it in its own field. Summary properties such as
 * Agi, Amt and TotalTax read form lines on every call, so they reflect the forms' current values.
 * GetCredit and getCustomComputationDetails pass these figures on to callers by name or as JSON.
 */
using System;
using System.Collections.Generic;
using LitJson;
using west.tax;
using west.tax.us.y2020;

namespace west.tax.us.y2020
{
	/// <summary>
	/// A package type for the 2020 US federal return, built on UsTaxPackage, that adds typed form
	/// accessors and figures read from specific form lines.
	/// </summary>
	[Serializable]
	public class TaxPackage2020 : UsTaxPackage
	{
		/// <summary>
		/// The itemized total, the standard total and the Itemized flag are only stored and
		/// returned here; no code in this class fills them or picks between them.
		/// </summary>
		private decimal mItemizedDeduction;

		private decimal mStandardDeduction;

		/// <summary>
		/// This and the next field hold two parts of self-employed health insurance, one tied to
		/// AGI and one to Schedule A. They are set from outside through their properties.
		/// </summary>
		private decimal mHealthInsFromSeToAgi;

		private decimal mHealthInsFromSeToSchedA;

		private bool mItemized;

		/// <summary>
		/// Holds whatever CTaxForm a caller assigns; no code in this class reads or sets it.
		/// </summary>
		private west.tax.CTaxForm mTaxWorksheet;

		/// <summary>
		/// Stored through its property only; no figure in this class uses it.
		/// </summary>
		private decimal mNonTaxableEarnedIncome;

		/// <summary>
		/// Each form field starts null and is filled on the first read of its matching property.
		/// All the form properties below follow this same cache pattern.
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

		public DedAndAdjWs DedAndAdjWs
		{
			get
			{
				// The first read calls getForm with the form's name and stores the result, so
				// later reads return the same instance. If getForm returns null, the field stays
				// null and the next read calls getForm again.
				if (mDedAndAdjWs == null)
				{
					return mDedAndAdjWs = getForm<DedAndAdjWs>(DedAndAdjWs.FormName);
				}
				return mDedAndAdjWs;
			}
		}

		public SchedSE SchedSE
		{
			get
			{
				if (mSchedSE == null)
				{
					return mSchedSE = getForm<SchedSE>(SchedSE.FormName);
				}
				return mSchedSE;
			}
		}

		public Pub972 Pub972
		{
			get
			{
				if (mPub972 == null)
				{
					return mPub972 = getForm<Pub972>(Pub972.FormName);
				}
				return mPub972;
			}
		}

		public Sched1 Sched1
		{
			get
			{
				if (mSched1 == null)
				{
					return mSched1 = getForm<Sched1>(Sched1.FormName);
				}
				return mSched1;
			}
		}

		public Sched3 Sched3
		{
			get
			{
				if (mSched3 == null)
				{
					return mSched3 = getForm<Sched3>(Sched3.FormName);
				}
				return mSched3;
			}
		}

		public Sched2 Sched2
		{
			get
			{
				if (mSched2 == null)
				{
					return mSched2 = getForm<Sched2>(Sched2.FormName);
				}
				return mSched2;
			}
		}

		public EicWsB EicWsB
		{
			get
			{
				if (mEicWsB == null)
				{
					return mEicWsB = getForm<EicWsB>(EicWsB.FormName);
				}
				return mEicWsB;
			}
		}

		public EicWsA EicWsA
		{
			get
			{
				if (mEicWsA == null)
				{
					return mEicWsA = getForm<EicWsA>(EicWsA.FormName);
				}
				return mEicWsA;
			}
		}

		public AMTexemptionWS AMTexemptionWS
		{
			get
			{
				if (mAMTexemptionWS == null)
				{
					return mAMTexemptionWS = getForm<AMTexemptionWS>(AMTexemptionWS.FormName);
				}
				return mAMTexemptionWS;
			}
		}

		public Form6251 F6251
		{
			get
			{
				if (mF6251 == null)
				{
					return mF6251 = getForm<Form6251>(Form6251.FormName);
				}
				return mF6251;
			}
		}

		public ExemptionPhaseoutWs ExemptionPhaseoutWs
		{
			get
			{
				if (mExemptionPhaseoutWs == null)
				{
					return mExemptionPhaseoutWs = getForm<ExemptionPhaseoutWs>(ExemptionPhaseoutWs.FormName);
				}
				return mExemptionPhaseoutWs;
			}
		}

		public Form8960 F8960
		{
			get
			{
				if (mF8960 == null)
				{
					return mF8960 = getForm<Form8960>(Form8960.FormName);
				}
				return mF8960;
			}
		}

		public CtcWs_RescuePlan CtcWs_RescuePlan
		{
			get
			{
				if (mCtcWs_RescuePlan == null)
				{
					return mCtcWs_RescuePlan = getForm<CtcWs_RescuePlan>(CtcWs_RescuePlan.FormName);
				}
				return mCtcWs_RescuePlan;
			}
		}

		public AllowancesWs AllowancesWs
		{
			get
			{
				if (mAllowancesWs == null)
				{
					return mAllowancesWs = getForm<AllowancesWs>(AllowancesWs.FormName);
				}
				return mAllowancesWs;
			}
		}

		public CtcWs CtcWs
		{
			get
			{
				if (mCtcWs == null)
				{
					return mCtcWs = getForm<CtcWs>(CtcWs.FormName);
				}
				return mCtcWs;
			}
		}

		public SSBeneWs SSBeneWs
		{
			get
			{
				if (mSSBeneWs == null)
				{
					return mSSBeneWs = getForm<SSBeneWs>(SSBeneWs.FormName);
				}
				return mSSBeneWs;
			}
		}

		public CapLossWs CapLossWs
		{
			get
			{
				if (mCapLossWs == null)
				{
					return mCapLossWs = getForm<CapLossWs>(CapLossWs.FormName);
				}
				return mCapLossWs;
			}
		}

		public LongSchedSE LongSchedSE
		{
			get
			{
				if (mLongSchedSE == null)
				{
					return mLongSchedSE = getForm<LongSchedSE>(LongSchedSE.FormName);
				}
				return mLongSchedSE;
			}
		}

		public FormW4 FW4
		{
			get
			{
				if (mFW4 == null)
				{
					return mFW4 = getForm<FormW4>(FormW4.FormName);
				}
				return mFW4;
			}
		}

		public DivCgWs DivCgWs
		{
			get
			{
				if (mDivCgWs == null)
				{
					return mDivCgWs = getForm<DivCgWs>(DivCgWs.FormName);
				}
				return mDivCgWs;
			}
		}

		public EicQualWs EicQualWs
		{
			get
			{
				if (mEicQualWs == null)
				{
					return mEicQualWs = getForm<EicQualWs>(EicQualWs.FormName);
				}
				return mEicQualWs;
			}
		}

		public CtcAc2021 CtcAc2021
		{
			get
			{
				if (mCtcAc2021 == null)
				{
					return mCtcAc2021 = getForm<CtcAc2021>(CtcAc2021.FormName);
				}
				return mCtcAc2021;
			}
		}

		public Form8812_RescuePlan F8812_RescuePlan
		{
			get
			{
				if (mF8812_RescuePlan == null)
				{
					return mF8812_RescuePlan = getForm<Form8812_RescuePlan>(Form8812_RescuePlan.FormName);
				}
				return mF8812_RescuePlan;
			}
		}

		public Form2441_RescuePlan F2441_RescuePlan
		{
			get
			{
				if (mF2441_RescuePlan == null)
				{
					return mF2441_RescuePlan = getForm<Form2441_RescuePlan>(Form2441_RescuePlan.FormName);
				}
				return mF2441_RescuePlan;
			}
		}

		public SchedA SchedA
		{
			get
			{
				if (mSchedA == null)
				{
					return mSchedA = getForm<SchedA>(SchedA.FormName);
				}
				return mSchedA;
			}
		}

		public Form8959 F8959
		{
			get
			{
				if (mF8959 == null)
				{
					return mF8959 = getForm<Form8959>(Form8959.FormName);
				}
				return mF8959;
			}
		}

		public SchedC SchedC
		{
			get
			{
				if (mSchedC == null)
				{
					return mSchedC = getForm<SchedC>(SchedC.FormName);
				}
				return mSchedC;
			}
		}

		public ItemDedWs ItemDedWs
		{
			get
			{
				if (mItemDedWs == null)
				{
					return mItemDedWs = getForm<ItemDedWs>(ItemDedWs.FormName);
				}
				return mItemDedWs;
			}
		}

		public FedStudentLoanDeductionWs FedStudentLoanDeductionWs
		{
			get
			{
				if (mFedStudentLoanDeductionWs == null)
				{
					return mFedStudentLoanDeductionWs = getForm<FedStudentLoanDeductionWs>(FedStudentLoanDeductionWs.FormName);
				}
				return mFedStudentLoanDeductionWs;
			}
		}

		public Form8917 F8917
		{
			get
			{
				if (mF8917 == null)
				{
					return mF8917 = getForm<Form8917>(Form8917.FormName);
				}
				return mF8917;
			}
		}

		public Form1040 F1040
		{
			get
			{
				if (mF1040 == null)
				{
					return mF1040 = getForm<Form1040>(Form1040.FormName);
				}
				return mF1040;
			}
		}

		public SchedDTaxWs SchedDTaxWs
		{
			get
			{
				if (mSchedDTaxWs == null)
				{
					return mSchedDTaxWs = getForm<SchedDTaxWs>(SchedDTaxWs.FormName);
				}
				return mSchedDTaxWs;
			}
		}

		public Form2441 F2441
		{
			get
			{
				if (mF2441 == null)
				{
					return mF2441 = getForm<Form2441>(Form2441.FormName);
				}
				return mF2441;
			}
		}

		public SchedD SchedD
		{
			get
			{
				if (mSchedD == null)
				{
					return mSchedD = getForm<SchedD>(SchedD.FormName);
				}
				return mSchedD;
			}
		}

		public Form8812 F8812
		{
			get
			{
				if (mF8812 == null)
				{
					return mF8812 = getForm<Form8812>(Form8812.FormName);
				}
				return mF8812;
			}
		}

		/// <summary>
		/// A new list is built on each read. It holds the same 35 form names that the constructor
		/// seeds into mForms, in a different order.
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

		public override bool UsingAmt => Amt > 0;

		public decimal StandardDeduction
		{
			get
			{
				return mStandardDeduction;
			}
			set
			{
				mStandardDeduction = value;
			}
		}

		public decimal ItemizedDeduction
		{
			get
			{
				return mItemizedDeduction;
			}
			set
			{
				mItemizedDeduction = value;
			}
		}

		public bool Itemized
		{
			get
			{
				return mItemized;
			}
			set
			{
				mItemized = value;
			}
		}

		public west.tax.CTaxForm TaxWorksheet
		{
			get
			{
				return mTaxWorksheet;
			}
			set
			{
				mTaxWorksheet = value;
			}
		}

		public override decimal TaxLiability => (IncomeTaxDue + mPayrollSeTaxes.TotalTaxes) + mSpousePayrollSeTaxes.TotalTaxes;

		public override decimal IncomeTax => Sched2.line2;

		public override decimal WageTaxes => PrimaryWageTaxes + SpouseWageTaxes;

		public override decimal PrimaryWageTaxes => mPayrollSeTaxes.TotalTaxes;

		public override decimal SpouseWageTaxes => mSpousePayrollSeTaxes.TotalTaxes;

		public decimal NonTaxableEarnedIncome
		{
			get
			{
				return mNonTaxableEarnedIncome;
			}
			set
			{
				mNonTaxableEarnedIncome = value;
			}
		}

		/// <summary>
		/// Reads lineNumDependent_hide from Form 1040 as a count.
		/// </summary>
		public int PersonalExemptionsCount => F1040.lineNumDependent_hide;

		public decimal Agi => F1040.line8b;

		/// <summary>
		/// Computed as line 8b minus line 9, so with 60,000 of AGI and a 24,800 deduction the
		/// result is 35,200.
		/// </summary>
		public decimal AgiMinusDeductions => F1040.line8b - F1040.line9;

		public decimal TaxableIncome => F1040.line11b;

		public decimal Amt => Sched2.line1;

		public decimal TaxBeforeCredits => Sched2.line2;

		public decimal CDCC => Sched3.line1;

		public decimal CTC => F1040.line13a;

		/// <summary>
		/// Always zero, so GetCredit with "aeic" also returns zero.
		/// </summary>
		public decimal AEIC => 0m;

		public decimal TaxAfterNonrefundableCredits => F1040.line14;

		public override decimal IncomeTaxDue => FederalTaxOwed - SelfEmploymentTax;

		public decimal TotalTaxPayments => TotalPayments;

		public decimal SelfEmploymentTax => Sched2.line4;

		public decimal TotalTax => F1040.line16;

		public override decimal EIC => F1040.line18a;

		public decimal TotalPayments => F1040.line19;

		public decimal FederalTaxOwed => F1040.line23;

		public decimal CdccAmountSansLimitation => F2441.line9;

		public decimal HealthInsFromSeToAgi
		{
			get
			{
				return mHealthInsFromSeToAgi;
			}
			set
			{
				mHealthInsFromSeToAgi = value;
			}
		}

		public decimal HealthInsFromSeToSchedA
		{
			get
			{
				return mHealthInsFromSeToSchedA;
			}
			set
			{
				mHealthInsFromSeToSchedA = value;
			}
		}

		public decimal AdditionalChildTaxCredit => F1040.line18b;

		/// <summary>
		/// The parameterless constructor builds a 2020 package.
		/// </summary>
		public TaxPackage2020()
			: this(2020)
		{
		}

		/// <summary>
		/// Passes the caller's year and a fixed 2020 to the base constructor along with the US
		/// jurisdiction.
		/// </summary>
		public TaxPackage2020(int year)
			: base(Jurisdiction.US, year, 2020)
		{
			// Each form name is entered into mForms as a key with a null value before any form
			// property is read. The names here match the FormNames list.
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
			// Each entry holds a delegate instead of a number, so a lookup reads the Form 1040
			// line at call time. Each lookup goes through the cached F1040 property.
			mFormLineMap = new Dictionary<string, Func<decimal>>
			{
				{
					"Deduction",
					() => F1040.line9
				},
				{
					"TaxableIncome",
					() => F1040.line11b
				},
				{
					"NetCapitalGains",
					() => F1040.line6
				},
				{
					"QBID",
					() => F1040.line10
				}
			};
		}

		public override decimal GetCredit(string creditName)
		{
			// Lower-casing makes the match case-insensitive, so "CTC" and "ctc" both return CTC. A
			// null name throws NullReferenceException here.
			switch (creditName.ToLower())
			{
			case "ctc":
				return CTC;
			case "eic":
				return EIC;
			case "aeic":
				return AEIC;
			// "ccc" and "cdcc" are two names for the same Schedule 3 figure.
			case "ccc":
			case "cdcc":
				return CDCC;
			// An unknown credit name returns zero and does not throw.
			default:
				return 0m;
			}
		}

		public override void getCustomComputationDetails(JsonWriter w)
		{
			// The base class writes its properties first, then this method adds US detail to the
			// same JSON object.
			base.getCustomComputationDetails(w);
			// Math.Round on a decimal rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
			w.WriteProperty("incomeTax", Math.Round(IncomeTaxDue));
			w.WriteProperty("wageTax", Math.Round(WageTaxes));
			w.WriteProperty("selfEmploymentTax", Math.Round(SelfEmploymentTax));
			// The fica and medicare values use only the primary filer's payroll figures, while
			// wageTax also includes the spouse.
			w.WriteProperty("fica", Math.Round(mPayrollSeTaxes.SocialSecurity));
			w.WriteProperty("medicare", Math.Round(mPayrollSeTaxes.TotalMedicare));
			// Exemption amounts and child counts are written as they are, without rounding.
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

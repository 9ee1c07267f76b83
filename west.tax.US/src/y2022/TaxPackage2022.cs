/*
 * Builds a 2022 US federal tax package out of form objects and reads summary figures from their
 * lines. The constructor enters every form name into the inherited mForms collection with a null
 * value and maps four lookup keys to Form1040 line readers. Each form property asks getForm for
 * its form by name on first read and caches the result in its private field. Summary properties
 * such as Agi, Amt and TaxLiability only read lines off those forms, so their values are whatever
 * the forms currently hold. GetCredit and getCustomComputationDetails expose a subset of these
 * figures by name and as JSON.
 */
namespace west.tax.us.y2022
{
    /// <summary>
    /// Marks the class for runtime serialization, so every instance field, including the cached
    /// form references below, is part of the serialized state unless excluded elsewhere.
    /// </summary>
    [System.Serializable]
    public class TaxPackage2022 : UsTaxPackage
    {
        /// <summary>
        /// The deduction amounts, the itemize flag and the health-insurance split below are plain
        /// storage written through their public properties; nothing in this class derives them or
        /// reads them other than through those properties.
        /// </summary>
        private decimal mItemizedDeduction;
        private decimal mStandardDeduction;
        private bool mItemized;
        /// <summary>
        /// The self-employed health insurance amount is kept as two parts, one routed toward AGI
        /// and one toward Schedule A, each with its own property.
        /// </summary>
        private decimal mHealthInsFromSeToAgi;
        private decimal mHealthInsFromSeToSchedA;
        /// <summary>
        /// Holds whichever CTaxForm a caller assigns through TaxWorksheet; this class never fills
        /// it itself.
        /// </summary>
        private CTaxForm mTaxWorksheet;
        private decimal mNonTaxableEarnedIncome;
        #region Forms
        /// <summary>
        /// Cache fields for the form properties: each stays null until its property is first read,
        /// then holds what getForm returned. If getForm returns null, the field stays null and the
        /// next read calls getForm again.
        /// </summary>
        private DedAndAdjWs mDedAndAdjWs;
        private Form8995 mF8995;
        private SchedSE mSchedSE;
        private Pub972 mPub972;
        private Sched1 mSched1;
        private Sched3 mSched3;
        private Sched2 mSched2;
        private EicWsB mEicWsB;
        private EicWsA mEicWsA;
        private AMTexemptionWS mAMTexemptionWS;
        private Form8995_SchedA mF8995_SchedA;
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
        #endregion Forms

        /// <summary>
        /// The parameterless form fixes the year argument at 2022.
        /// </summary>
        public TaxPackage2022() : this(2022) {}
        /// <summary>
        /// The third base argument is the literal 2022 whatever year is passed, so this package
        /// keeps the same form set even when constructed with another year.
        /// </summary>
        public TaxPackage2022(int year) : base(Jurisdiction.US, year, 2022)
        {
            #region Forms
            // Each form name is entered into the inherited mForms collection with a null value, so
            // a key exists for every form of this package before any form object is fetched. A new
            // form needs an entry here, a cache field, a property and a place in FormNames.
            mForms[DedAndAdjWs.FormName]               = null;
            mForms[Form8995.FormName]                  = null;
            mForms[SchedSE.FormName]                   = null;
            mForms[Pub972.FormName]                    = null;
            mForms[Sched1.FormName]                    = null;
            mForms[Sched3.FormName]                    = null;
            mForms[Sched2.FormName]                    = null;
            mForms[EicWsB.FormName]                    = null;
            mForms[EicWsA.FormName]                    = null;
            mForms[AMTexemptionWS.FormName]            = null;
            mForms[Form8995_SchedA.FormName]           = null;
            mForms[Form6251.FormName]                  = null;
            mForms[ExemptionPhaseoutWs.FormName]       = null;
            mForms[Form8960.FormName]                  = null;
            mForms[CtcWs_RescuePlan.FormName]          = null;
            mForms[AllowancesWs.FormName]              = null;
            mForms[CtcWs.FormName]                     = null;
            mForms[SSBeneWs.FormName]                  = null;
            mForms[CapLossWs.FormName]                 = null;
            mForms[LongSchedSE.FormName]               = null;
            mForms[FormW4.FormName]                    = null;
            mForms[DivCgWs.FormName]                   = null;
            mForms[EicQualWs.FormName]                 = null;
            mForms[CtcAc2021.FormName]                 = null;
            mForms[Form8812_RescuePlan.FormName]       = null;
            mForms[Form2441_RescuePlan.FormName]       = null;
            mForms[SchedA.FormName]                    = null;
            mForms[Form8959.FormName]                  = null;
            mForms[SchedC.FormName]                    = null;
            mForms[ItemDedWs.FormName]                 = null;
            mForms[FedStudentLoanDeductionWs.FormName] = null;
            mForms[Form8917.FormName]                  = null;
            mForms[Form1040.FormName]                  = null;
            mForms[SchedDTaxWs.FormName]               = null;
            mForms[Form2441.FormName]                  = null;
            mForms[SchedD.FormName]                    = null;
            mForms[Form8812.FormName]                  = null;
            #endregion Forms
            // The lambdas read F1040 when invoked, not when the map is built, so each lookup
            // returns the line's current value and the first lookup triggers the F1040 fetch. For
            // example, looking up "TaxableIncome" calls F1040.line11b at that moment.
            mFormLineMap = new System.Collections.Generic.Dictionary<string, System.Func<decimal>>()
            {
                { "Deduction",       () => F1040.line9  },
                { "TaxableIncome",   () => F1040.line11b},
                { "NetCapitalGains", () => F1040.line6  },
                { "QBID",            () => F1040.line10 },
            };
        }

        #region Property Forms
        /// <summary>
        /// Every form property follows the same lazy pattern: when the cache field is null, the
        /// assignment expression stores getForm's result and also returns it; otherwise the cached
        /// object is returned without calling getForm.
        /// </summary>
        public DedAndAdjWs               DedAndAdjWs      { get { return mDedAndAdjWs     == null ? mDedAndAdjWs      = getForm<DedAndAdjWs>              (DedAndAdjWs.FormName)              : mDedAndAdjWs;      } }
        public Form8995                  F8995            { get { return mF8995           == null ? mF8995            = getForm<Form8995>                 (Form8995.FormName)                 : mF8995;            } }
        public SchedSE                   SchedSE          { get { return mSchedSE         == null ? mSchedSE          = getForm<SchedSE>                  (SchedSE.FormName)                  : mSchedSE;          } }
        public Pub972                    Pub972           { get { return mPub972          == null ? mPub972           = getForm<Pub972>                   (Pub972.FormName)                   : mPub972;           } }
        public Sched1                    Sched1           { get { return mSched1          == null ? mSched1           = getForm<Sched1>                   (Sched1.FormName)                   : mSched1;           } }
        public Sched3                    Sched3           { get { return mSched3          == null ? mSched3           = getForm<Sched3>                   (Sched3.FormName)                   : mSched3;           } }
        public Sched2                    Sched2           { get { return mSched2          == null ? mSched2           = getForm<Sched2>                   (Sched2.FormName)                   : mSched2;           } }
        public EicWsB                    EicWsB           { get { return mEicWsB          == null ? mEicWsB           = getForm<EicWsB>                   (EicWsB.FormName)                   : mEicWsB;           } }
        public EicWsA                    EicWsA           { get { return mEicWsA          == null ? mEicWsA           = getForm<EicWsA>                   (EicWsA.FormName)                   : mEicWsA;           } }
        public AMTexemptionWS            AMTexemptionWS   { get { return mAMTexemptionWS  == null ? mAMTexemptionWS   = getForm<AMTexemptionWS>           (AMTexemptionWS.FormName)           : mAMTexemptionWS;   } }
        public Form8995_SchedA           F8995_SchedA     { get { return mF8995_SchedA    == null ? mF8995_SchedA     = getForm<Form8995_SchedA>          (Form8995_SchedA.FormName)          : mF8995_SchedA;     } }
        public Form6251                  F6251            { get { return mF6251           == null ? mF6251            = getForm<Form6251>                 (Form6251.FormName)                 : mF6251;            } }
        public ExemptionPhaseoutWs       ExemptionPhaseoutWs      { get { return mExemptionPhaseoutWs     == null ? mExemptionPhaseoutWs      = getForm<ExemptionPhaseoutWs>      (ExemptionPhaseoutWs.FormName)      : mExemptionPhaseoutWs;      } }
        public Form8960                  F8960            { get { return mF8960           == null ? mF8960            = getForm<Form8960>                 (Form8960.FormName)                 : mF8960;            } }
        public CtcWs_RescuePlan          CtcWs_RescuePlan { get { return mCtcWs_RescuePlan== null ? mCtcWs_RescuePlan = getForm<CtcWs_RescuePlan>         (CtcWs_RescuePlan.FormName)         : mCtcWs_RescuePlan; } }
        public AllowancesWs              AllowancesWs     { get { return mAllowancesWs    == null ? mAllowancesWs     = getForm<AllowancesWs>             (AllowancesWs.FormName)             : mAllowancesWs;     } }
        public CtcWs                     CtcWs            { get { return mCtcWs           == null ? mCtcWs            = getForm<CtcWs>                    (CtcWs.FormName)                    : mCtcWs;            } }
        public SSBeneWs                  SSBeneWs         { get { return mSSBeneWs        == null ? mSSBeneWs         = getForm<SSBeneWs>                 (SSBeneWs.FormName)                 : mSSBeneWs;         } }
        public CapLossWs                 CapLossWs        { get { return mCapLossWs       == null ? mCapLossWs        = getForm<CapLossWs>                (CapLossWs.FormName)                : mCapLossWs;        } }
        public LongSchedSE               LongSchedSE      { get { return mLongSchedSE     == null ? mLongSchedSE      = getForm<LongSchedSE>              (LongSchedSE.FormName)              : mLongSchedSE;      } }
        public FormW4                    FW4              { get { return mFW4             == null ? mFW4              = getForm<FormW4>                   (FormW4.FormName)                   : mFW4;              } }
        public DivCgWs                   DivCgWs          { get { return mDivCgWs         == null ? mDivCgWs          = getForm<DivCgWs>                  (DivCgWs.FormName)                  : mDivCgWs;          } }
        public EicQualWs                 EicQualWs        { get { return mEicQualWs       == null ? mEicQualWs        = getForm<EicQualWs>                (EicQualWs.FormName)                : mEicQualWs;        } }
        public CtcAc2021                 CtcAc2021        { get { return mCtcAc2021       == null? mCtcAc2021         = getForm<CtcAc2021>                (CtcAc2021.FormName)                : mCtcAc2021;        } }
        public Form8812_RescuePlan       F8812_RescuePlan { get { return mF8812_RescuePlan== null ? mF8812_RescuePlan = getForm<Form8812_RescuePlan>      (Form8812_RescuePlan.FormName)      : mF8812_RescuePlan; } }
        public Form2441_RescuePlan       F2441_RescuePlan { get { return mF2441_RescuePlan== null ? mF2441_RescuePlan = getForm<Form2441_RescuePlan>      (Form2441_RescuePlan.FormName)      : mF2441_RescuePlan; } }
        public SchedA                    SchedA           { get { return mSchedA          == null ? mSchedA           = getForm<SchedA>                   (SchedA.FormName)                   : mSchedA;           } }
        public Form8959                  F8959            { get { return mF8959           == null ? mF8959            = getForm<Form8959>                 (Form8959.FormName)                 : mF8959;            } }
        public SchedC                    SchedC           { get { return mSchedC          == null ? mSchedC           = getForm<SchedC>                   (SchedC.FormName)                   : mSchedC;           } }
        public ItemDedWs                 ItemDedWs        { get { return mItemDedWs       == null ? mItemDedWs        = getForm<ItemDedWs>                (ItemDedWs.FormName)                : mItemDedWs;        } }
        public FedStudentLoanDeductionWs FedStudentLoanDeductionWs { get { return mFedStudentLoanDeductionWs== null ? mFedStudentLoanDeductionWs = getForm<FedStudentLoanDeductionWs>(FedStudentLoanDeductionWs.FormName) : mFedStudentLoanDeductionWs; } }
        public Form8917                  F8917            { get { return mF8917           == null ? mF8917            = getForm<Form8917>                 (Form8917.FormName)                 : mF8917;            } }
        /// <summary>
        /// Most summary properties below, and all four entries of mFormLineMap, read their values
        /// from this form.
        /// </summary>
        public Form1040                  F1040            { get { return mF1040           == null ? mF1040            = getForm<Form1040>                 (Form1040.FormName)                 : mF1040;            } }
        public SchedDTaxWs               SchedDTaxWs      { get { return mSchedDTaxWs     == null ? mSchedDTaxWs      = getForm<SchedDTaxWs>              (SchedDTaxWs.FormName)              : mSchedDTaxWs;      } }
        public Form2441                  F2441            { get { return mF2441           == null ? mF2441            = getForm<Form2441>                 (Form2441.FormName)                 : mF2441;            } }
        public SchedD                    SchedD           { get { return mSchedD          == null ? mSchedD           = getForm<SchedD>                   (SchedD.FormName)                   : mSchedD;           } }
        public Form8812                  F8812            { get { return mF8812           == null ? mF8812            = getForm<Form8812>                 (Form8812.FormName)                 : mF8812;            } }
        #endregion Property Forms
        
        /// <summary>
        /// Builds a new list on every read, so a caller can change the returned list without
        /// affecting the package. It holds the same 37 names the constructor enters into mForms,
        /// but ordered with Form1040 and the schedules first and the worksheets after.
        /// </summary>
        public override System.Collections.Generic.List<string> FormNames
        {
            get
            {
                return new System.Collections.Generic.List<string> 
                {
                    Form1040.FormName         ,
                    Sched1.FormName           ,
                    Sched2.FormName           ,
                    Sched3.FormName           ,
                    SchedA.FormName           ,
                    ItemDedWs.FormName        ,
                    SchedC.FormName           ,
                    SchedSE.FormName          ,
                    LongSchedSE.FormName      ,
                    SchedD.FormName           ,
                    SchedDTaxWs.FormName      ,
                    CapLossWs.FormName        ,
                    Form2441_RescuePlan.FormName,
                    Form2441.FormName         ,
                    Form6251.FormName         ,
                    AMTexemptionWS.FormName   ,
                    Form8812_RescuePlan.FormName,
                    Form8812.FormName         ,
                    Pub972.FormName           ,
                    Form8959.FormName         ,
                    Form8960.FormName         ,
                    EicQualWs.FormName        ,
                    EicWsA.FormName           ,
                    EicWsB.FormName           ,
                    CtcAc2021.FormName        ,
                    CtcWs_RescuePlan.FormName ,
                    CtcWs.FormName            ,
                    SSBeneWs.FormName         ,
                    DivCgWs.FormName          ,
                    ExemptionPhaseoutWs.FormName  ,
                    FedStudentLoanDeductionWs.FormName,
                    Form8917.FormName         ,
                    FormW4.FormName           ,
                    DedAndAdjWs.FormName      ,
                    AllowancesWs.FormName     ,
                    Form8995.FormName         ,
                    Form8995_SchedA.FormName  ,
                };
            }
        }
        public override bool UsingAmt { get { return Amt > 0M; } }

        #region SimpleProperty
        /// <summary>
        /// Plain read-write wrappers over the fields above, with no checks on sign or range.
        /// </summary>
        public decimal StandardDeduction       { get { return mStandardDeduction;    } set { mStandardDeduction    = value; } }   
        public decimal ItemizedDeduction       { get { return mItemizedDeduction;    } set { mItemizedDeduction    = value; } }
        public bool    Itemized                { get { return mItemized;             } set { mItemized             = value; } }
        public CTaxForm TaxWorksheet           { get { return mTaxWorksheet;         } set { mTaxWorksheet = value; } }


        /// <summary>
        /// Replaces the self-employment tax inside the income tax figure with the payroll and
        /// self-employment totals of both filers. Example: line23 5000, Sched2 line4 800, primary
        /// total 3000 and spouse total 1000 give IncomeTaxDue 4200 and TaxLiability 4200 + 3000 +
        /// 1000 = 8200.
        /// </summary>
        public override decimal TaxLiability { get { return IncomeTaxDue + mPayrollSeTaxes.TotalTaxes + mSpousePayrollSeTaxes.TotalTaxes; } }
        /// <summary>
        /// IncomeTax and TaxBeforeCredits read the same Schedule 2 line, so they always report the
        /// same amount.
        /// </summary>
        public override decimal IncomeTax    { get { return Sched2.line2;    } }
        /// <summary>
        /// Adds the primary and spouse payroll totals, the same two amounts TaxLiability adds.
        /// </summary>
        public override decimal WageTaxes    { get { return PrimaryWageTaxes + SpouseWageTaxes; } }
        public override decimal PrimaryWageTaxes { get { return mPayrollSeTaxes.TotalTaxes; } }
        public override decimal SpouseWageTaxes  { get { return mSpousePayrollSeTaxes.TotalTaxes; } }
        public decimal NonTaxableEarnedIncome { get { return mNonTaxableEarnedIncome; } set { mNonTaxableEarnedIncome = value; } }
        /// <summary>
        /// Reads the count from the Form1040 member lineNumDependent_hide instead of computing it
        /// here.
        /// </summary>
        public int     PersonalExemptionsCount { get { return F1040.lineNumDependent_hide; } }
        public decimal Agi                   { get { return F1040.line8b;                } }
        /// <summary>
        /// Not clamped at zero: AGI 40000 with a 50000 deduction gives -10000.
        /// </summary>
        public decimal AgiMinusDeductions    { get { return F1040.line8b - F1040.line9;  } }
        public decimal TaxableIncome         { get { return F1040.line11b;  } }
        public decimal Amt                   { get { return Sched2.line1;                } }
        public decimal TaxBeforeCredits      { get { return Sched2.line2;                } }
        public decimal CDCC                   { get { return Sched3.line1;            } }
        public decimal CTC                   { get { return F1040.line13a;               } }
        /// <summary>
        /// Always zero; GetCredit("aeic") therefore also returns zero.
        /// </summary>
        public decimal AEIC                  { get { return 0M;                          } }
        public decimal TaxAfterNonrefundableCredits  { get { return F1040.line14;        } }
        /// <summary>
        /// Form1040 line23 minus Schedule 2 line4; TaxLiability builds on this value.
        /// </summary>
        public override decimal IncomeTaxDue { get { return FederalTaxOwed - SelfEmploymentTax;   } }
        public decimal TotalTaxPayments      { get { return TotalPayments;               } }
        /// <summary>
        /// The Schedule 2 line subtracted in IncomeTaxDue and written as selfEmploymentTax in the
        /// JSON details.
        /// </summary>
        public decimal SelfEmploymentTax     { get { return Sched2.line4;                } }
        public decimal TotalTax              { get { return F1040.line16;               } }
        public override decimal EIC          { get { return F1040.line18a;               } }
        public decimal TotalPayments         { get { return F1040.line19;               } }
        public decimal FederalTaxOwed        { get { return F1040.line23;               } }
        /// <summary>
        /// Reads line9 of the plain Form2441, not the F2441_RescuePlan variant, whereas CDCC reads
        /// Schedule 3 line1.
        /// </summary>
        public decimal CdccAmountSansLimitation { get { return F2441.line9; } }
        public decimal HealthInsFromSeToAgi  { get { return mHealthInsFromSeToAgi; } set { mHealthInsFromSeToAgi = value; } }
        public decimal HealthInsFromSeToSchedA { get { return mHealthInsFromSeToSchedA; } set { mHealthInsFromSeToSchedA = value; } }
        /// <summary>
        /// Form1040 line18b, kept apart from CTC, which reads line13a.
        /// </summary>
        public decimal AdditionalChildTaxCredit { get { return F1040.line18b; } }
        #endregion SimpleProperty

        /// <summary>
        /// Matches the lower-cased name, so "CTC", "Ctc" and "ctc" all return CTC. "ccc" and "cdcc"
        /// share one branch and both return CDCC. An unknown name returns 0 rather than throwing,
        /// so a misspelled name reads as no credit. A null creditName throws at ToLower.
        /// </summary>
        public override decimal GetCredit(string creditName)
        {
             switch (creditName.ToLower())
             {
                 case "ctc":   return CTC;
                 case "eic":   return EIC;
                 case "aeic":  return AEIC;
                 case "ccc":
                 case "cdcc":  return CDCC;
                 default:      return 0M; 
             }
        }
        
        /// <summary>
        /// Writes the base class's properties first, then appends these to the same writer, so the
        /// JSON object holds both sets.
        /// </summary>
        public override void getCustomComputationDetails(LitJson.JsonWriter w)
        {
            base.getCustomComputationDetails(w);
            // System.Math.Round on a decimal uses round-half-to-even by default: 2.5 is written as
            // 2 and 3.5 as 4. The exemption and child counts further down are written without
            // rounding.
            w.WriteProperty("incomeTax",          System.Math.Round(IncomeTaxDue));
            w.WriteProperty("wageTax",            System.Math.Round(WageTaxes));
            w.WriteProperty("selfEmploymentTax",  System.Math.Round(SelfEmploymentTax));
            // fica and medicare come only from the primary filer's payroll taxes, while wageTax
            // above also includes the spouse's total.
            w.WriteProperty("fica",               System.Math.Round(mPayrollSeTaxes.SocialSecurity));
            w.WriteProperty("medicare",           System.Math.Round(mPayrollSeTaxes.TotalMedicare));
            w.WriteProperty("dependentExemptions",DependentExemptions);
            w.WriteProperty("specialExemptions",  SpecialExemptions);
            w.WriteProperty("personalExemptions", PersonalExemptions);
            w.WriteProperty("spouseExemptions",   SpouseExemptions);
            // The three child counts come from base-class members and are written as they are.
            w.WriteProperty("ctcKids",            EffectiveCtcCount);
            w.WriteProperty("cccKids",            EffectiveCccCount);
            w.WriteProperty("eicKids",            EffectiveEicCount);
        }
    }
}

/*
 * Gathers one year's federal forms behind typed properties and reads the return's key figures off
 * them. Each form property fetches its instance from the base class through getForm and caches it
 * in a private field. getForm is keyed by the same FormName strings that the constructor places in
 * mForms and that FormNames lists. The line-based summary properties read Form 1040 through F1040,
 * or Form 2441 for CdccAmountSansLimitation, so reading one of them fetches its form. TaxLiability
 * and the wage figures also add the base class's payroll totals for both spouses. The deduction,
 * itemizing, tax worksheet and health insurance values are plain stores with no logic in this
 * class.
 */
using System;
using System.Collections.Generic;
using west.tax;

namespace west.tax.us.y2015
{
    /// <summary>
    /// 2015 federal return package. Each form is created on first use through its property and
    /// then kept, so the same instance is seen by every later read.
    /// </summary>
    [Serializable]
    public class TaxPackage2015 : UsTaxPackage
    {
        #region *** Fields ***
        /// <summary>
        /// Cached forms, one per name the constructor registers; each stays null until its property
        /// is first read. Adding a form takes four changes, all using the form's FormName: a field
        /// here, a registration in the constructor, a property, and an entry in FormNames.
        /// </summary>
        private Form1040 mF1040;
        private SchedA mSchedA;
        private ItemDedWs mItemDedWs;
        private SchedD mSchedD;
        private SchedDTaxWs mSchedDTaxWs;
        private DivCgWs mDivCgWs;
        private Form2441 mF2441;
        private Form6251 mF6251;
        private AMTexemptionWS mAMTexemptionWS;
        private Form8812 mF8812;
        private CtcWs mCtcWs;
        private Pub972 mPub972;
        private Form8959 mF8959;
        private Form8960 mF8960;
        private EicQualWs mEicQualWs;
        private EicWsA mEicWsA;
        private EicWsB mEicWsB;
        private SSBeneWs mSSBeneWs;
        private ExemptionPhaseoutWs mExemptionPhaseoutWs;
        private FedStudentLoanDeductionWs mFedStudentLoanDeductionWs;
        private Form8917 mF8917;
        /// <summary>
        /// These amounts and the Itemized flag are stored exactly as set. Nothing in this class
        /// compares the two deductions or keeps Itemized in step with them.
        /// </summary>
        private decimal mItemizedDeduction;
        private decimal mStandardDeduction;
        private decimal mHealthInsFromSeToAgi;
        private decimal mHealthInsFromSeToSchedA;
        private bool mItemized;
        private CTaxForm mTaxWorksheet;
        private decimal mNonTaxableEarnedIncome;
        #endregion

        #region *** Constructors ***
        /// <summary>
        /// Every form is registered by name with a null value, so the package lists all of its
        /// forms before any of them exists.
        /// </summary>
        public TaxPackage2015(int year) : base(Jurisdiction.US, year, 2015)
        {
            // Keys are each form's FormName. The properties pass the same strings to getForm and
            // FormNames returns them, so a renamed form must change in all three places.
            mForms[Form1040.FormName] = null;
            mForms[SchedA.FormName] = null;
            mForms[ItemDedWs.FormName] = null;
            mForms[SchedD.FormName] = null;
            mForms[SchedDTaxWs.FormName] = null;
            mForms[DivCgWs.FormName] = null;
            mForms[Form2441.FormName] = null;
            mForms[Form6251.FormName] = null;
            mForms[AMTexemptionWS.FormName] = null;
            mForms[Form8812.FormName] = null;
            mForms[CtcWs.FormName] = null;
            mForms[Pub972.FormName] = null;
            mForms[Form8959.FormName] = null;
            mForms[Form8960.FormName] = null;
            mForms[EicQualWs.FormName] = null;
            mForms[EicWsA.FormName] = null;
            mForms[EicWsB.FormName] = null;
            mForms[SSBeneWs.FormName] = null;
            mForms[ExemptionPhaseoutWs.FormName] = null;
            mForms[FedStudentLoanDeductionWs.FormName] = null;
            mForms[Form8917.FormName] = null;
        }

        /// <summary>
        /// Chains with the year argument 2015, so the package year equals the fixed 2015 that is
        /// also passed to the base.
        /// </summary>
        public TaxPackage2015() : this(2015) { }
        #endregion

        #region *** Forms ***
        /// <summary>
        /// The summary properties further down all go through F1040, so reading any of them fetches
        /// Form 1040.
        /// </summary>
        public Form1040 F1040
        {
            // The ?? stores only a non-null result. If getForm returns null, the field stays null
            // and the next read calls getForm again. Once the field is set, mForms is no longer
            // consulted by this property.
            get { return mF1040 ?? (mF1040 = getForm<Form1040>(Form1040.FormName)); }
        }

        public SchedA SchedA
        {
            // Same pattern as F1040. If the mForms entry for this name is later replaced, the
            // cached mSchedA still returns the earlier instance.
            get { return mSchedA ?? (mSchedA = getForm<SchedA>(SchedA.FormName)); }
        }

        public ItemDedWs ItemDedWs
        {
            get { return mItemDedWs ?? (mItemDedWs = getForm<ItemDedWs>(ItemDedWs.FormName)); }
        }

        public SchedD SchedD
        {
            get { return mSchedD ?? (mSchedD = getForm<SchedD>(SchedD.FormName)); }
        }

        public SchedDTaxWs SchedDTaxWs
        {
            get { return mSchedDTaxWs ?? (mSchedDTaxWs = getForm<SchedDTaxWs>(SchedDTaxWs.FormName)); }
        }

        public DivCgWs DivCgWs
        {
            get { return mDivCgWs ?? (mDivCgWs = getForm<DivCgWs>(DivCgWs.FormName)); }
        }

        public Form2441 F2441
        {
            get { return mF2441 ?? (mF2441 = getForm<Form2441>(Form2441.FormName)); }
        }

        public Form6251 F6251
        {
            get { return mF6251 ?? (mF6251 = getForm<Form6251>(Form6251.FormName)); }
        }

        public AMTexemptionWS AMTexemptionWS
        {
            get { return mAMTexemptionWS ?? (mAMTexemptionWS = getForm<AMTexemptionWS>(AMTexemptionWS.FormName)); }
        }

        public Form8812 F8812
        {
            get { return mF8812 ?? (mF8812 = getForm<Form8812>(Form8812.FormName)); }
        }

        public CtcWs CtcWs
        {
            get { return mCtcWs ?? (mCtcWs = getForm<CtcWs>(CtcWs.FormName)); }
        }

        public Pub972 Pub972
        {
            get { return mPub972 ?? (mPub972 = getForm<Pub972>(Pub972.FormName)); }
        }

        public Form8959 F8959
        {
            get { return mF8959 ?? (mF8959 = getForm<Form8959>(Form8959.FormName)); }
        }

        public Form8960 F8960
        {
            get { return mF8960 ?? (mF8960 = getForm<Form8960>(Form8960.FormName)); }
        }

        public EicQualWs EicQualWs
        {
            get { return mEicQualWs ?? (mEicQualWs = getForm<EicQualWs>(EicQualWs.FormName)); }
        }

        public EicWsA EicWsA
        {
            get { return mEicWsA ?? (mEicWsA = getForm<EicWsA>(EicWsA.FormName)); }
        }

        public EicWsB EicWsB
        {
            get { return mEicWsB ?? (mEicWsB = getForm<EicWsB>(EicWsB.FormName)); }
        }

        public SSBeneWs SSBeneWs
        {
            get { return mSSBeneWs ?? (mSSBeneWs = getForm<SSBeneWs>(SSBeneWs.FormName)); }
        }

        public ExemptionPhaseoutWs ExemptionPhaseoutWs
        {
            get { return mExemptionPhaseoutWs ?? (mExemptionPhaseoutWs = getForm<ExemptionPhaseoutWs>(ExemptionPhaseoutWs.FormName)); }
        }

        public FedStudentLoanDeductionWs FedStudentLoanDeductionWs
        {
            get { return mFedStudentLoanDeductionWs ?? (mFedStudentLoanDeductionWs = getForm<FedStudentLoanDeductionWs>(FedStudentLoanDeductionWs.FormName)); }
        }

        public Form8917 F8917
        {
            get { return mF8917 ?? (mF8917 = getForm<Form8917>(Form8917.FormName)); }
        }

        #endregion

        #region *** Properties ***
        /// <summary>
        /// Returns the same 21 names, in the same order, that the constructor registers. The list
        /// is kept by hand rather than read from mForms, so both must change together.
        /// </summary>
        public override List<string> FormNames
        {
            get
            {
                // A new list on every read, so a caller changing it leaves the package alone.
                return new List<string>(new string[] {
                    Form1040.FormName,
                    SchedA.FormName,
                    ItemDedWs.FormName,
                    SchedD.FormName,
                    SchedDTaxWs.FormName,
                    DivCgWs.FormName,
                    Form2441.FormName,
                    Form6251.FormName,
                    AMTexemptionWS.FormName,
                    Form8812.FormName,
                    CtcWs.FormName,
                    Pub972.FormName,
                    Form8959.FormName,
                    Form8960.FormName,
                    EicQualWs.FormName,
                    EicWsA.FormName,
                    EicWsB.FormName,
                    SSBeneWs.FormName,
                    ExemptionPhaseoutWs.FormName,
                    FedStudentLoanDeductionWs.FormName,
                    Form8917.FormName
                });
            }
        }

        /// <summary>
        /// True only when the alternative minimum tax line is positive.
        /// </summary>
        public override bool UsingAmt { get { return Amt > 0; } }

        /// <summary>
        /// StandardDeduction, ItemizedDeduction and Itemized are plain get/set pairs with no checks
        /// or side effects.
        /// </summary>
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

        /// <summary>
        /// The worksheet that figured line 44 (Schedule D or qualified dividends), or null for the
        /// plain tax table.
        /// </summary>
        public CTaxForm TaxWorksheet
        {
            get { return mTaxWorksheet; }
            set { mTaxWorksheet = value; }
        }

        /// <summary>
        /// Income tax due plus both spouses' payroll and self-employment taxes.
        /// </summary>
        public override decimal TaxLiability
        {
            // IncomeTaxDue goes negative when payments exceed the tax, and that lowers this total.
            // Tax after credits of 5,000 and payments of 6,000 give −1,000. With payroll and
            // self-employment taxes of 3,000 for the primary and 0 for the spouse, the liability
            // is 2,000.
            get { return IncomeTaxDue + mPayrollSeTaxes.TotalTaxes + mSpousePayrollSeTaxes.TotalTaxes; }
        }

        /// <summary>
        /// Tax before credits, the same line as TaxBeforeCredits.
        /// </summary>
        public override decimal IncomeTax { get { return TaxBeforeCredits; } }

        /// <summary>
        /// WageTaxes sums the same two payroll totals that TaxLiability adds, so TaxLiability
        /// always equals IncomeTaxDue plus WageTaxes.
        /// </summary>
        public override decimal WageTaxes { get { return PrimaryWageTaxes + SpouseWageTaxes; } }
        public override decimal PrimaryWageTaxes { get { return mPayrollSeTaxes.TotalTaxes; } }
        public override decimal SpouseWageTaxes { get { return mSpousePayrollSeTaxes.TotalTaxes; } }

        public decimal NonTaxableEarnedIncome
        {
            get { return mNonTaxableEarnedIncome; }
            set { mNonTaxableEarnedIncome = value; }
        }

        /// <summary>
        /// Form 1040 line 6d: the count of exemptions, dependents included.
        /// </summary>
        public int PersonalExemptionsCount { get { return F1040.line6d; } }

        public decimal Agi { get { return F1040.line37; } }
        public decimal AgiMinusDeductions { get { return F1040.line41; } }
        public decimal TaxableIncome { get { return F1040.line43; } }
        public decimal Amt { get { return F1040.line45; } }
        public decimal TaxBeforeCredits { get { return F1040.line47; } }
        public decimal CDCC { get { return F1040.line49; } }
        public decimal CTC { get { return F1040.line52; } }

        /// <summary>
        /// Always zero: the advance earned income credit is not figured.
        /// </summary>
        public decimal AEIC { get { return 0; } }

        public decimal TaxAfterNonrefundableCredits { get { return F1040.line56; } }

        /// <summary>
        /// Tax after nonrefundable credits less total payments; negative when payments exceed the tax.
        /// </summary>
        public override decimal IncomeTaxDue { get { return TaxAfterNonrefundableCredits - TotalTaxPayments; } }

        public decimal TotalTaxPayments { get { return TotalPayments; } }
        public decimal SelfEmploymentTax { get { return F1040.line57; } }
        public decimal TotalTax { get { return F1040.line63; } }
        public override decimal EIC { get { return F1040.line66a; } }
        public decimal TotalPayments { get { return F1040.line74; } }
        public decimal FederalTaxOwed { get { return F1040.line78; } }

        /// <summary>
        /// Form 2441 line 9: the care credit before the limit set by the tax on the return.
        /// </summary>
        public decimal CdccAmountSansLimitation { get { return F2441.line9; } }

        /// <summary>
        /// Self-employed health insurance is split between the adjustment to income and Schedule A;
        /// these two hold the parts.
        /// </summary>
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

        #endregion

        #region *** Methods ***
        /// <summary>
        /// Looks a credit up by short code, ignoring case; "ccc" and "cdcc" both name the care credit.
        /// An unknown code gives zero.
        /// </summary>
        public override decimal GetCredit(string creditName)
        {
            // ToLower makes the match ignore case, so "CTC" and "Ctc" both reach the ctc case. A
            // null name throws here because ToLower is called on it.
            switch (creditName.ToLower())
            {
                case "ctc":
                    return CTC;
                case "eic":
                    return EIC;
                // The aeic code always gives zero, since AEIC is fixed at zero.
                case "aeic":
                    return AEIC;
                case "ccc":
                case "cdcc":
                    return CDCC;
                // Any other code gives zero instead of throwing, so a misspelled name reads the
                // same as a credit of nothing.
                default:
                    return 0;
            }
        }

        public override void getCustomComputationDetails(LitJson.JsonWriter w)
        {
            // The base writes its entries first, and these follow on the same writer.
            base.getCustomComputationDetails(w);
            // Math.Round on a decimal rounds halves to the even whole number, so 1,234.5 becomes
            // 1,234 and 1,235.5 becomes 1,236. incomeTax is negative when payments exceed the tax.
            w.WriteProperty("incomeTax", Math.Round(IncomeTaxDue));
            w.WriteProperty("wageTax", Math.Round(WageTaxes));
            w.WriteProperty("selfEmploymentTax", Math.Round(SelfEmploymentTax));
            // fica and medicare use only the primary taxpayer's payroll figures, while wageTax
            // above includes the spouse.
            w.WriteProperty("fica", Math.Round(mPayrollSeTaxes.SocialSecurity));
            w.WriteProperty("medicare", Math.Round(mPayrollSeTaxes.TotalMedicare));
            // Exemption and child counts are written as the base supplies them, without rounding.
            w.WriteProperty("dependentExemptions", DependentExemptions);
            w.WriteProperty("specialExemptions", SpecialExemptions);
            w.WriteProperty("personalExemptions", PersonalExemptions);
            w.WriteProperty("spouseExemptions", SpouseExemptions);
            w.WriteProperty("ctcKids", EffectiveCtcCount);
            w.WriteProperty("cccKids", EffectiveCccCount);
            w.WriteProperty("eicKids", EffectiveEicCount);
        }
        #endregion
    }
}

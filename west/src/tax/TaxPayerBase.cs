/*
 * Holds one taxpayer's income, adjustment, deduction, credit, California and AMT amounts as
 * settable decimal properties, and derives totals from them for the tax calculations. Most
 * properties are virtual and read or write a protected backing field, so subclasses can replace
 * single values. Derived figures such as TaxableWages, the gross income totals and the
 * capital-gain totals are recomputed from the stored amounts on each read. Adjustments to income
 * are found at run time by reflection over properties marked with the ATI attribute, and
 * TotalAdjustments and clearATI both use that same lookup. Support income and support paid are
 * computed against IUsTaxSettings, which decides per support type whether amounts count and
 * whether the Out amounts replace the in-household ones under married filing jointly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using west.tax.us;

namespace west.tax {

  [Serializable]
  public class TaxPayerBase : Person, ITaxPayer {
    /// <summary>
    /// Backing store for TaxSpouse; it is null until a spouse is assigned through that property.
    /// </summary>
    protected ITaxPayer mTaxSpouse;

    /// <summary>
    /// Backing fields for the amounts below. As decimal fields they start at zero, so an amount
    /// that is never entered adds nothing to any derived total.
    /// </summary>
    protected decimal mWages;
    protected decimal mTaxableInterest;
    protected decimal mTaxExemptInterest;
    protected decimal mNonqualifiedDividends;
    protected decimal mQualifiedDividends;
    protected decimal mOrdinaryDividends;
    protected decimal mTaxableRefunds;
    protected decimal mAlimonyReceived;
    protected decimal mSelfEmployedIncome;
    protected decimal mOperatingLosses;
    protected decimal mShortTermCapitalGain;
    protected decimal mLongTermCapitalGain;
    protected decimal mOtherGains;
    protected decimal mIraDistributions;
    protected decimal mPensionDistributions;
    protected decimal mRentalIncome;
    protected decimal mRoyaltiesEtcIncome;
    protected decimal mRoyaltiesEtcIncomeSEtaxable;
    protected decimal mRoyaltiesEtcIncomePassive;
    protected decimal mFarmIncome;
    protected decimal mUnemploymentCompenstation;
    protected decimal mSocialSecurityBenefits;
    protected decimal mShortTermLossCarryOver;
    protected decimal mLongTermLossCarryOver;
    protected decimal mShortTermK1Gain;
    protected decimal mLongTermK1Gain;
    protected decimal mLongTermCapitalDistributions;
    protected decimal mHeathCareIndividualResponsibilityTax;
    protected decimal mMiscTaxableIncome;
    protected decimal mUnrecapturedSec1250Gain;
    protected decimal mOtherAdjustmentsToIncome;
    protected decimal mNonTaxableCombatPay;
    protected decimal mMiscNonTaxableIncome;
    protected decimal mEducatorExpenses;
    protected decimal mBusinessExpenses;
    protected decimal mIraDeduction;
    protected decimal mStudentLoanInterest;
    protected decimal mTuitionAndFees;
    protected decimal mDomesticProductionDed;
    protected decimal mHealthSavingsAccountDeduction;
    protected decimal mMovingExpenses;
    protected decimal mSelfEmployedHealthInsuranceDeduction;
    protected decimal mSelfEmployedSep;
    protected decimal mEarlyWithdrawalPenalty;
    protected decimal mAlimonyPaid;
    protected decimal mHardshipDependentChildrenCount;
    protected decimal mHardshipChildCarePaid;
    protected decimal mRDPSupportReceived;
    protected decimal mRDPSupportOutReceived;
    protected decimal mRDPSupportPaid;
    protected decimal mRDPSupportOutPaid;
    protected decimal mMaritalSupportPaid;
    protected decimal mMaritalSupportOutPaid;
    protected decimal mMaritalSupportReceived;
    protected decimal mMaritalSupportOutReceived;
    protected decimal mHealthInsuranceWageDed;
    protected decimal mHealthInsurancePreTaxWageDed;
    protected decimal mRequiredUnionDues;
    protected decimal mMandatoryRetirementContributions;
    protected decimal mJobRelatedExpenses;
    protected decimal mExtraordinaryHealthExpenses;
    protected decimal mUninsuredCatastrophicLosses;
    protected decimal mPropertyTax;
    protected decimal mMedicalExpenses;
    protected decimal mDeductibleInterestExpense;
    protected decimal mCharitableContributions;
    protected decimal mMiscellaneuosItemizedDeductions;
    protected decimal mChildCarePaid;
    protected decimal mCaAdjustmentToAgi;
    protected decimal mCaAdjustmentToItemizedDeductions;
    protected decimal mCaStateSalesTaxPaid;
    protected decimal mCaNetOperatingLoss;
    protected decimal mElectivePtePayment;
    protected decimal mCaAmtNetOperatingLoss;
    protected decimal mCaAmtIncomeExclusion;
    protected decimal mNondeductibleSpousalSupportPaid;
    protected decimal mAmtMortgageInterestAjustment;
    protected decimal mAmtInvestmentInterestExpense;
    protected decimal mAmtPost1986Depreciation;
    protected decimal mAmtOtherAdjustments;
    protected decimal mAmtExcerciseOfIso;
    protected decimal mAmtPassiveActivities;
    protected decimal mAmtEstatesAndTrusts;
    protected decimal mAmtPrivateActivityBondInterest;
    protected decimal mAmtResearchAndExperimentalCosts;
    protected decimal mAmtNetOperatingLossDeduction;
    protected decimal mAmtForeignTaxCredit;
    protected decimal mCreditForSickLeave;
    /// <summary>
    /// Starts as true, so a payer whose LivedWithSpouse is never set reads as having lived with the
    /// spouse.
    /// </summary>
    protected bool mLivedWithSpouse = true;
    /// <summary>
    /// These two are private, unlike the protected fields above, so subclasses can reach them only
    /// through VoluntaryRetirement and OtherPreTaxDeductions.
    /// </summary>
    private decimal mVoluntaryRetirement;
    private decimal mOtherPreTaxDeductions;

    /// <summary>
    /// Creates the Children dictionary and the QbidWorksheets list up front, so that Dependents and
    /// the QualifiedBusinessIncomeDeduction getter can be read on a new object without a null
    /// check.
    /// </summary>
    public TaxPayerBase() {
      Children = new Dictionary<string, Child>();
      QbidWorksheets = new List<QualifiedBusinessIncomeDeduction>();
    }

    public virtual Dictionary<string, Child> Children {
      get;
      set;
    }

    /// <summary>
    /// Unlike Children, the constructor does not create this dictionary, so it stays null until a
    /// caller assigns one.
    /// </summary>
    public virtual Dictionary<string, Child> StepChildren {
      get;
      set;
    }

    /// <summary>
    /// Returns the Children dictionary itself rather than a copy, so adding to or removing from
    /// Dependents changes Children as well.
    /// </summary>
    public virtual Dictionary<string, Child> Dependents {
      get {
        return Children;
      }
    }

    /// <summary>
    /// Returns zero for any child at this level. This method and GetAvailableChildCareCredit are
    /// virtual so that subclasses can supply per-child amounts.
    /// </summary>
    public virtual decimal GetChildCareExpenses(ITaxDependent child) {
      return decimal.Zero;
    }

    public virtual decimal GetAvailableChildCareCredit(ITaxDependent child) {
      return decimal.Zero;
    }

    /// <summary>
    /// The getter returns this object, and the setter drops whatever value it is given, so at this
    /// level assigning PrimaryPayer has no effect.
    /// </summary>
    public virtual west.tax.ITaxPayer PrimaryPayer {
      get {
        return this;
      }
      set {

      }
    }

    public ITaxPayer TaxSpouse {
      set {
        mTaxSpouse = value;
      }
      get {
        return mTaxSpouse;
      }
    }

    /* Income */
    [DMSerialization]
    public virtual decimal Wages {
      get {
        return mWages;
      }
      set {
        mWages = value;
      }
    }

    /// <summary>
    /// Takes three separate pre-tax items off gross wages. For example, Wages 50,000, pre-tax
    /// health 2,000, voluntary retirement 3,000 and other pre-tax 500 give 44,500. With the same
    /// inputs SdiWages below gives 48,000.
    /// </summary>
    public virtual decimal TaxableWages {
      get {
        return this.Wages - PreTaxWageDeductions - VoluntaryRetirement - OtherPreTaxDeductions;
      }
    }

    /// <summary>
    /// SdiWages and PayrollTaxableWages use the same formula. Each subtracts only
    /// PreTaxWageDeductions, so voluntary retirement and other pre-tax deductions stay inside both
    /// figures.
    /// </summary>
    public virtual decimal SdiWages {
      get {
        return this.Wages - PreTaxWageDeductions;
      }
    }

    public virtual decimal PayrollTaxableWages {
      get {
        return this.Wages - PreTaxWageDeductions;
      }
    }

    /// <summary>
    /// Only the pre-tax health insurance amount counts here. HealthInsuranceWageDed is a separate
    /// field and is not subtracted. An override of this property changes TaxableWages, SdiWages and
    /// PayrollTaxableWages together.
    /// </summary>
    public virtual decimal PreTaxWageDeductions {
      get {
        return mHealthInsurancePreTaxWageDed;
      }
    }

    [DMSerialization]
    public virtual decimal TaxableInterest {
      get {
        return mTaxableInterest;
      }
      set {
        mTaxableInterest = value;
      }
    }

    [DMSerialization]
    public virtual decimal TaxExemptInterest {
      get {
        return mTaxExemptInterest;
      }
      set {
        mTaxExemptInterest = value;
      }
    }

    [DMSerialization]
    public virtual decimal NonqualifiedDividends {
      get {
        return mNonqualifiedDividends;
      }
      set {
        mNonqualifiedDividends = value;
      }
    }

    [DMSerialization]
    public virtual decimal QualifiedDividends {
      get {
        return mQualifiedDividends;
      }
      set {
        mQualifiedDividends = value;
      }
    }

    /// <summary>
    /// Recomputed from the two dividend fields on each read rather than stored, so there is no
    /// setter. For example, qualified 1,000 plus nonqualified 300 gives 1,300.
    /// </summary>
    public virtual decimal OrdinaryDividends {
      get {
        return mQualifiedDividends + mNonqualifiedDividends;
      }
    }

    [DMSerialization]
    public virtual decimal TaxableRefunds {
      set {
        mTaxableRefunds = value;
      }
      get {
        return mTaxableRefunds;
      }
    }

    [DMSerialization]
    public virtual decimal AlimonyReceived {
      set {
        mAlimonyReceived = value;
      }
      get {
        return mAlimonyReceived;
      }
    }

    /// <summary>
    /// Reads and writes mAlimonyReceived, the same field as AlimonyReceived, so setting either
    /// property changes both. GrossIncome adds AlimonyReceived only once, so the amount is not
    /// counted twice.
    /// </summary>
    [DMSerialization]
    public virtual decimal MaritalSupportReceived {
      set {
        mAlimonyReceived = value;
      }
      get {
        return mAlimonyReceived;
      }
    }
    /// <summary>
    /// Has its own backing field, separate from MaritalSupportReceived.
    /// CalculateTaxableSpousalSupportIncome picks it when settings.IsMfjIn is true.
    /// </summary>
    [DMSerialization]
    public virtual decimal MaritalSupportOutReceived {
      set {
        mMaritalSupportOutReceived = value;
      }
      get {
        return mMaritalSupportOutReceived;
      }
    }

    /// <summary>
    /// Auto-property with no backing field above. CalculateSupportPaid adds it whenever
    /// domestic-partner support paid is deductible, whatever the filing mode.
    /// </summary>
    [DMSerialization]
    public virtual decimal PartnerSupportPaidOther {
      get;
      set;
    }


    [DMSerialization]
    public virtual decimal SelfEmployedIncome {
      set {
        mSelfEmployedIncome = value;
      }
      get {
        return mSelfEmployedIncome;
      }
    }

    [DMSerialization]
    public virtual decimal OperatingLosses {
      set {
        mOperatingLosses = value;
      }
      get {
        return mOperatingLosses;
      }
    }

    [DMSerialization]
    public virtual decimal ShortTermCapitalGain {
      set {
        mShortTermCapitalGain = value;
      }
      get {
        return mShortTermCapitalGain;
      }
    }

    [DMSerialization]
    public virtual decimal LongTermCapitalGain {
      set {
        mLongTermCapitalGain = value;
      }
      get {
        return mLongTermCapitalGain;
      }
    }

    [DMSerialization]
    public virtual decimal ShortTermK1Gain {
      set {
        mShortTermK1Gain = value;
      }
      get {
        return mShortTermK1Gain;
      }
    }

    [DMSerialization]
    public virtual decimal ShortTermLossCarryOver {
      set {
        mShortTermLossCarryOver = value;
      }
      get {
        return mShortTermLossCarryOver;
      }
    }

    [DMSerialization]
    public virtual decimal LongTermK1Gain {
      set {
        mLongTermK1Gain = value;
      }
      get {
        return mLongTermK1Gain;
      }
    }

    [DMSerialization]
    public virtual decimal LongTermCapitalDistributions {
      set {
        mLongTermCapitalDistributions = value;
      }
      get {
        return mLongTermCapitalDistributions;
      }
    }

    [DMSerialization]
    public virtual decimal LongTermLossCarryOver {
      set {
        mLongTermLossCarryOver = value;
      }
      get {
        return mLongTermLossCarryOver;
      }
    }

    /// <summary>
    /// Adds long-term gains from sales, K-1s and distributions, then subtracts the carryover. For
    /// example, 10,000 + 2,000 + 500 - 3,000 gives 9,500. The result can be negative.
    /// </summary>
    public decimal TotalLongTermCapitalGain {
      get {
        return LongTermCapitalGain + LongTermK1Gain + LongTermCapitalDistributions - LongTermLossCarryOver;
      }
    }

    /// <summary>
    /// Short-term counterpart with no distributions term. For example, 4,000 + 1,000 - 6,000 gives
    /// -1,000, so a carryover larger than the gains gives a negative total.
    /// </summary>
    public decimal TotalShortTermCapitalGain {
      get {
        return ShortTermCapitalGain + ShortTermK1Gain - ShortTermLossCarryOver;
      }
    }

    [DMSerialization]
    public virtual decimal OtherGains {
      set {
        mOtherGains = value;
      }
      get {
        return mOtherGains;
      }
    }

    [DMSerialization]
    public virtual decimal IraDistributions {
      set {
        mIraDistributions = value;
      }
      get {
        return mIraDistributions;
      }
    }

    [DMSerialization]
    public virtual decimal PensionDistributions {
      set {
        mPensionDistributions = value;
      }
      get {
        return mPensionDistributions;
      }
    }

    [DMSerialization]
    public virtual decimal RentalIncome {
      set {
        mRentalIncome = value;
      }
      get {
        return mRentalIncome;
      }
    }

    /// <summary>
    /// Has a setter but no getter, and the setter keeps nothing, so values assigned here are
    /// dropped.
    /// </summary>
    public virtual decimal RoyaltiesEtcIncomeSEnonTaxable {
      set {
      }
    }

    [DMSerialization]
    public virtual decimal RoyaltiesEtcIncome {
      set {
        mRoyaltiesEtcIncome = value;
      }
      get {
        return mRoyaltiesEtcIncome;
      }
    }

    [DMSerialization]
    public virtual decimal RoyaltiesEtcIncomeSEtaxable {
      set {
        mRoyaltiesEtcIncomeSEtaxable = value;
      }
      get {
        return mRoyaltiesEtcIncomeSEtaxable;
      }
    }

    [DMSerialization]
    public virtual decimal RoyaltiesEtcIncomePassive {
      set {
        mRoyaltiesEtcIncomePassive = value;
      }
      get {
        return mRoyaltiesEtcIncomePassive;
      }
    }

    [DMSerialization]
    public virtual decimal FarmIncome {
      set {
        mFarmIncome = value;
      }
      get {
        return mFarmIncome;
      }
    }

    [DMSerialization]
    public virtual decimal UnemploymentCompensation {
      set {
        mUnemploymentCompenstation = value;
      }
      get {
        return mUnemploymentCompenstation;
      }
    }

    [DMSerialization]
    public virtual decimal SocialSecurityBenefits {
      set {
        mSocialSecurityBenefits = value;
      }
      get {
        return mSocialSecurityBenefits;
      }
    }

    [DMSerialization]
    public virtual decimal MiscTaxableIncome {
      set {
        mMiscTaxableIncome = value;
      }
      get {
        return mMiscTaxableIncome;
      }
    }

    /// <summary>
    /// Recomputed on each read by calculateTotalOtherTaxableIncome, which subclasses can override.
    /// </summary>
    public virtual decimal OtherTaxableIncome {
      get {
        return calculateTotalOtherTaxableIncome();
      }
    }

    /// <summary>
    /// Returns null at this level and ignores assignment, so calculateTotalOtherTaxableIncome skips
    /// its loop unless a subclass supplies a manager.
    /// </summary>
    public virtual CustomPropertyManager<decimal> OtherTaxableIncomeManager {
      set {

      }
      get {
        return null;
      }
    }

    [DMSerialization]
    public virtual decimal UnrecapturedSec1250Gain {
      set {
        mUnrecapturedSec1250Gain = value;
      }
      get {
        return mUnrecapturedSec1250Gain;
      }
    }

    [DMSerialization]
    public virtual decimal MedicalExpenses {
      set {
        mMedicalExpenses = value;
      }
      get {
        return mMedicalExpenses;
      }
    }

    [DMSerialization]
    public virtual decimal PropertyTax {
      set {
        mPropertyTax = value;
      }
      get {
        return mPropertyTax;
      }
    }

    [DMSerialization]
    public virtual decimal NonTaxableCombatPay {
      set {
        mNonTaxableCombatPay = value;
      }
      get {
        return mNonTaxableCombatPay;
      }
    }

    [DMSerialization]
    public virtual decimal MiscNonTaxableIncome {
      set {
        mMiscNonTaxableIncome = value;
      }
      get {
        return mMiscNonTaxableIncome;
      }
    }

    /// <summary>
    /// Recomputed on each read by calculateTotalNonTaxableIncome. It feeds
    /// GrossNonsupportNontaxableIncome.
    /// </summary>
    public virtual decimal NonTaxableIncome {
      get {
        return calculateTotalNonTaxableIncome();
      }
    }

    /// <summary>
    /// Null here for the same reason as OtherTaxableIncomeManager, which leaves NonTaxableIncome
    /// equal to MiscNonTaxableIncome in this class.
    /// </summary>
    public virtual CustomPropertyManager<decimal> NonTaxableIncomeManager {
      set {

      }
      get {
        return null;
      }
    }

    /* Adjustments */
    public decimal TotalAdjustments {
      get {
        // Adds every ATI-marked property of the runtime type, so subclasses that mark more
        // properties extend the total with no change here. With nothing marked or all values zero,
        // the result is 0.
        decimal total = 0.0M;
        foreach (var prop in getATIfields()) {
          // The unboxing cast requires each ATI-marked property to be a decimal; a marked property
          // of any other type would throw InvalidCastException here.
          total += (decimal)prop.GetValue(this, null);
        }
        return total;
      }
    }

    /// <summary>
    /// Resets every ATI-marked property to zero through its setter. This needs each marked property
    /// to be writable, and a virtual setter that has been overridden runs its override.
    /// </summary>
    public void clearATI() {
      foreach (var prop in getATIfields()) {
        prop.SetValue(this, decimal.Zero, null);
      }
    }

    /// <summary>
    /// Collects the public properties of the runtime type that carry the ATI attribute. The list is
    /// rebuilt by reflection on each call rather than cached.
    /// </summary>
    private System.Collections.Generic.List<System.Reflection.PropertyInfo> getATIfields() {
      System.Type type = this.GetType();
      var props = type.GetProperties();
      System.Collections.Generic.List<System.Reflection.PropertyInfo> propList =
         new System.Collections.Generic.List<System.Reflection.PropertyInfo>();
      foreach (var prop in props) {
        // Only whether the ATI attribute is present matters; the attribute instances themselves
        // are not read.
        Object[] attrs = prop.GetCustomAttributes(typeof(ATI), false);
        if (attrs.Length > 0) {
          propList.Add(prop);
        }
      }
      return propList;
    }

    /// <summary>
    /// EducatorExpenses is the first of the eleven properties in this class marked ATI, which makes
    /// it part of TotalAdjustments and clearATI.
    /// </summary>
    [DMSerialization]
    [ATI]
    public virtual decimal EducatorExpenses {
      set {
        mEducatorExpenses = value;
      }
      get {
        return mEducatorExpenses;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal BusinessExpenses {
      set {
        mBusinessExpenses = value;
      }
      get {
        return mBusinessExpenses;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal IraDeduction {
      set {
        mIraDeduction = value;
      }
      get {
        return mIraDeduction;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal StudentLoanInterest {
      set {
        mStudentLoanInterest = value;
      }
      get {
        return mStudentLoanInterest;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal TuitionAndFees {
      set {
        mTuitionAndFees = value;
      }
      get {
        return mTuitionAndFees;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal DomesticProductionDed {
      set {
        mDomesticProductionDed = value;
      }
      get {
        return mDomesticProductionDed;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal HealthSavingsAccountDeduction {
      set {
        mHealthSavingsAccountDeduction = value;
      }
      get {
        return mHealthSavingsAccountDeduction;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal MovingExpenses {
      set {
        mMovingExpenses = value;
      }
      get {
        return mMovingExpenses;
      }
    }

    /// <summary>
    /// Not marked ATI, so this deduction stays out of TotalAdjustments and is left unchanged by
    /// clearATI.
    /// </summary>
    [DMSerialization]
    public virtual decimal SelfEmployedHealthInsuranceDeduction {
      set {
        mSelfEmployedHealthInsuranceDeduction = value;
      }
      get {
        return mSelfEmployedHealthInsuranceDeduction;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal SelfEmployedSep {
      set {
        mSelfEmployedSep = value;
      }
      get {
        return mSelfEmployedSep;
      }
    }

    [DMSerialization]
    [ATI]
    public virtual decimal EarlyWithdrawalPenalty {
      set {
        mEarlyWithdrawalPenalty = value;
      }
      get {
        return mEarlyWithdrawalPenalty;
      }
    }

    /// <summary>
    /// Neither marked ATI nor read by CalculateSupportPaid, so it enters no total in this class.
    /// </summary>
    [DMSerialization]
    public virtual decimal AlimonyPaid {
      set {
        mAlimonyPaid = value;
      }
      get {
        return mAlimonyPaid;
      }
    }

    /// <summary>
    /// In CalculateSupportPaid this amount has MaritalSupportOutPaid taken off it when marital
    /// support paid is deductible and the filing is not married filing jointly.
    /// </summary>
    [DMSerialization]
    public virtual decimal MaritalSupportPaidCurrentMarriage {
      set {
        mMaritalSupportPaid = value;
      }
      get {
        return mMaritalSupportPaid;
      }
    }
    /// <summary>
    /// Used twice in CalculateSupportPaid: it is subtracted in the current-marriage step and added
    /// back when support paid in other marriages is deductible.
    /// </summary>
    [DMSerialization]
    public virtual decimal MaritalSupportOutPaid {
      set {
        mMaritalSupportOutPaid = value;
      }
      get {
        return mMaritalSupportOutPaid;
      }
    }

    [DMSerialization]
    public virtual decimal HardshipDependentChildrenCount {
      set {
        mHardshipDependentChildrenCount = value;
      }
      get {
        return mHardshipDependentChildrenCount;
      }
    }

    [DMSerialization]
    public virtual decimal RDPSupportReceived {
      set {
        mRDPSupportReceived = value;
      }
      get {
        return mRDPSupportReceived;
      }
    }
    [DMSerialization]
    public virtual decimal RDPSupportOutReceived {
      set {
        mRDPSupportOutReceived = value;
      }
      get {
        return mRDPSupportOutReceived;
      }
    }

    /// <summary>
    /// CalculateSupportPaid picks this amount when not filing jointly and RDPSupportOutPaid when it
    /// is.
    /// </summary>
    [DMSerialization]
    public virtual decimal RDPSupportPaid {
      set {
        mRDPSupportPaid = value;
      }
      get {
        return mRDPSupportPaid;
      }
    }

    [DMSerialization]
    public virtual decimal RDPSupportOutPaid {
      set {
        mRDPSupportOutPaid = value;
      }
      get {
        return mRDPSupportOutPaid;
      }
    }

    /// <summary>
    /// Stored apart from HealthInsurancePreTaxWageDed and not subtracted by PreTaxWageDeductions,
    /// so it does not lower any wage figure here.
    /// </summary>
    [DMSerialization]
    public virtual decimal HealthInsuranceWageDed {
      set {
        mHealthInsuranceWageDed = value;
      }
      get {
        return mHealthInsuranceWageDed;
      }
    }

    [DMSerialization]
    public virtual decimal HealthInsurancePreTaxWageDed {
      set {
        mHealthInsurancePreTaxWageDed = value;
      }
      get {
        return mHealthInsurancePreTaxWageDed;
      }
    }

    /// <summary>
    /// Lowers TaxableWages only, not SdiWages or PayrollTaxableWages. OtherPreTaxDeductions below
    /// works the same way.
    /// </summary>
    [DMSerialization]
    public virtual decimal VoluntaryRetirement {
      get { return mVoluntaryRetirement; }
      set { mVoluntaryRetirement = value; }
    }

    [DMSerialization]
    public virtual decimal OtherPreTaxDeductions {
      get { return mOtherPreTaxDeductions; }
      set { mOtherPreTaxDeductions = value; }
    }

    [DMSerialization]
    public virtual decimal RequiredUnionDues {
      set {
        mRequiredUnionDues = value;
      }
      get {
        return mRequiredUnionDues;
      }
    }

    [DMSerialization]
    public virtual decimal MandatoryRetirementContributions {
      set {
        mMandatoryRetirementContributions = value;
      }
      get {
        return mMandatoryRetirementContributions;
      }
    }

    [DMSerialization]
    public virtual decimal JobRelatedExpenses {
      set {
        mJobRelatedExpenses = value;
      }
      get {
        return mJobRelatedExpenses;
      }
    }


    [DMSerialization]
    public virtual decimal ExtraordinaryHealthExpenses {
      set {
        mExtraordinaryHealthExpenses = value;
      }
      get {
        return mExtraordinaryHealthExpenses;
      }
    }


    [DMSerialization]
    public virtual decimal UninsuredCatastrophicLosses {
      set {
        mUninsuredCatastrophicLosses = value;
      }
      get {
        return mUninsuredCatastrophicLosses;
      }
    }

    /// <summary>
    /// Last ATI-marked property in this class; like the others, it is summed by TotalAdjustments
    /// and zeroed by clearATI.
    /// </summary>
    [DMSerialization]
    [ATI]
    public virtual decimal OtherAdjustmentsToIncome {
      set {
        mOtherAdjustmentsToIncome = value;
      }
      get {
        return mOtherAdjustmentsToIncome;
      }
    }

    /* Deductions */
    [DMSerialization]
    public virtual decimal DeductibleInterestExpense {
      set {
        mDeductibleInterestExpense = value;
      }
      get {
        return mDeductibleInterestExpense;
      }
    }

    [DMSerialization]
    public virtual decimal CharitableContributions {
      set {
        mCharitableContributions = value;
      }
      get {
        return mCharitableContributions;
      }
    }

    [DMSerialization]
    public virtual decimal MiscellaneuosItemizedDeductions {
      set {
        mMiscellaneuosItemizedDeductions = value;
      }
      get {
        return mMiscellaneuosItemizedDeductions;
      }
    }

    /* Credits */
    [DMSerialization]
    public virtual decimal ChildCarePaid {
      set {
        mChildCarePaid = value;
      }
      get {
        return mChildCarePaid;
      }
    }

    [DMSerialization]
    public virtual decimal HardshipChildCarePaid {
      set {
        mHardshipChildCarePaid = value;
      }
      get {
        return mHardshipChildCarePaid;
      }
    }

    /* California additions and subtractions */
    [DMSerialization]
    public virtual decimal CaAdjustmentToAgi {
      set {
        mCaAdjustmentToAgi = value;
      }
      get {
        return mCaAdjustmentToAgi;
      }
    }

    [DMSerialization]
    public virtual decimal CaAdjustmentToItemizedDeductions {
      set {
        mCaAdjustmentToItemizedDeductions = value;
      }
      get {
        return mCaAdjustmentToItemizedDeductions;
      }
    }

    [DMSerialization]
    public virtual decimal CaStateSalesTaxPaid {
      set {
        mCaStateSalesTaxPaid = value;
      }
      get {
        return mCaStateSalesTaxPaid;
      }
    }

    [DMSerialization]
    public virtual decimal CaNetOperatingLoss {
      set {
        mCaNetOperatingLoss = value;
      }
      get {
        return mCaNetOperatingLoss;
      }
    }

    [DMSerialization]
    public virtual decimal ElectivePtePayment {
      set {
        mElectivePtePayment = value;
      }
      get {
        return mElectivePtePayment;
      }
    }

    [DMSerialization]
    public virtual decimal CaAmtNetOperatingLoss {
      set {
        mCaAmtNetOperatingLoss = value;
      }
      get {
        return mCaAmtNetOperatingLoss;
      }
    }

    [DMSerialization]
    public virtual decimal CaAmtIncomeExclusion {
      set {
        mCaAmtIncomeExclusion = value;
      }
      get {
        return mCaAmtIncomeExclusion;
      }
    }

    [DMSerialization]
    public virtual decimal NondeductibleSpousalSupportPaid {
      set {
        mNondeductibleSpousalSupportPaid = value;
      }
      get {
        return mNondeductibleSpousalSupportPaid;
      }
    }

    /* AMT */
    [DMSerialization]
    public virtual decimal AmtMortgageInterestAjustment {
      set {
        mAmtMortgageInterestAjustment = value;
      }
      get {
        return mAmtMortgageInterestAjustment;
      }
    }

    [DMSerialization]
    public virtual decimal AmtInvestmentInterestExpense {
      set {
        mAmtInvestmentInterestExpense = value;
      }
      get {
        return mAmtInvestmentInterestExpense;
      }
    }

    [DMSerialization]
    public virtual decimal AmtPost1986Depreciation {
      set {
        mAmtPost1986Depreciation = value;
      }
      get {
        return mAmtPost1986Depreciation;
      }
    }

    [DMSerialization]
    public virtual decimal AmtOtherAdjustments {
      set {
        mAmtOtherAdjustments = value;
      }
      get {
        return mAmtOtherAdjustments;
      }
    }

    [DMSerialization]
    public virtual decimal AmtExcerciseOfIso {
      set {
        mAmtExcerciseOfIso = value;
      }
      get {
        return mAmtExcerciseOfIso;
      }
    }

    [DMSerialization]
    public virtual decimal AmtPassiveActivities {
      set {
        mAmtPassiveActivities = value;
      }
      get {
        return mAmtPassiveActivities;
      }
    }

    [DMSerialization]
    public virtual decimal AmtEstatesAndTrusts {
      set {
        mAmtEstatesAndTrusts = value;
      }
      get {
        return mAmtEstatesAndTrusts;
      }
    }

    [DMSerialization]
    public virtual decimal AmtPrivateActivityBondInterest {
      set {
        mAmtPrivateActivityBondInterest = value;
      }
      get {
        return mAmtPrivateActivityBondInterest;
      }
    }

    [DMSerialization]
    public virtual decimal AmtResearchAndExperimentalCosts {
      set {
        mAmtResearchAndExperimentalCosts = value;
      }
      get {
        return mAmtResearchAndExperimentalCosts;
      }
    }

    [DMSerialization]
    public virtual decimal AmtNetOperatingLossDeduction {
      set {
        mAmtNetOperatingLossDeduction = value;
      }
      get {
        return mAmtNetOperatingLossDeduction;
      }
    }

    [DMSerialization]
    public virtual decimal AmtForeignTaxCredit {
      set {
        mAmtForeignTaxCredit = value;
      }
      get {
        return mAmtForeignTaxCredit;
      }
    }


    /// <summary>
    /// Its backing field starts at true, so the default is having lived with the spouse.
    /// </summary>
    [DMSerialization]
    public virtual bool LivedWithSpouse {
      set {
        mLivedWithSpouse = value;
      }
      get {
        return mLivedWithSpouse;
      }
    }


    /// <summary>
    /// When any QBI worksheets exist, the result is the sum of their TotalQbi and the user-entered
    /// value is ignored. For example, worksheets of 1,200 and 800 give 2,000 even if 5,000 was
    /// entered. The setter writes only UserQualifiedBusinessIncomeDeduction.
    /// </summary>
    public virtual decimal QualifiedBusinessIncomeDeduction {
      set {
        UserQualifiedBusinessIncomeDeduction = value;
      }
      get {
        return QbidWorksheets.Count > 0 ? QbidWorksheets.Sum(q => q.TotalQbi) : UserQualifiedBusinessIncomeDeduction;
      }
    }

    /// <summary>
    /// Used only as the fallback when QbidWorksheets is empty.
    /// </summary>
    [DMSerialization]
    public virtual decimal UserQualifiedBusinessIncomeDeduction {
      set; get;
    }

    /// <summary>
    /// True if any of the eight listed amounts is non-zero. A loss carryover or an unrecaptured
    /// section 1250 gain alone makes it true, while OtherGains is not checked.
    /// </summary>
    public bool hasGain {
      get {
        return ShortTermCapitalGain != decimal.Zero
              || LongTermCapitalGain != decimal.Zero
              || ShortTermK1Gain != decimal.Zero
              || UnrecapturedSec1250Gain != decimal.Zero
              || LongTermK1Gain != decimal.Zero
              || ShortTermLossCarryOver != decimal.Zero
              || LongTermLossCarryOver != decimal.Zero
              || LongTermCapitalDistributions != decimal.Zero;
      }
    }


    /// <summary>
    /// Sums the raw short-term and long-term gains rather than the totals above, so K-1 gains,
    /// capital-gain distributions and loss carryovers are left out. Distributions, rents, passive
    /// royalties, dividends and interest are included.
    /// </summary>
    public decimal NetInvestmentIncome {
      get {
        return IraDistributions
            + PensionDistributions
            + ShortTermCapitalGain
            + LongTermCapitalGain
            + OtherGains
            + RentalIncome
            + RoyaltiesEtcIncomePassive
            + OrdinaryDividends
            + TaxableInterest;
      }
    }

    /// <summary>
    /// Starts from MiscTaxableIncome and adds, for each custom property the manager lists, this
    /// payer's value looked up by Id. With no manager the result is just MiscTaxableIncome.
    /// </summary>
    protected virtual decimal calculateTotalOtherTaxableIncome() {
      decimal otherIncome = MiscTaxableIncome;
      if (OtherTaxableIncomeManager != null) {
        foreach (CustomProperty<decimal> item in OtherTaxableIncomeManager.Properties) {
          decimal value = item.GetValue(this.Id);
          otherIncome += value;
        }
      }
      return otherIncome;
    }

    /// <summary>
    /// Same pattern as calculateTotalOtherTaxableIncome, starting from MiscNonTaxableIncome. It
    /// reads each value through the indexer rather than GetValue.
    /// </summary>
    protected virtual decimal calculateTotalNonTaxableIncome() {
      decimal nonTaxableIncome = MiscNonTaxableIncome;
      if (NonTaxableIncomeManager != null) {
        foreach (CustomProperty<decimal> item in NonTaxableIncomeManager.Properties) {
          decimal value = item[this.Id];
          nonTaxableIncome += value;
        }
      }
      return nonTaxableIncome;
    }

    /* "Taxpayer responsibility expenses",
     * the parts of uninsuredChildrenHealthExpenses the taxpayer is charged with.
     * See Rev & Tax Code 17052.6
     *
     * Dependent's can't count these.
     */
    public virtual decimal UninsuredChildrenHealthExpenses {
      get {
        // Zero at this level; a subclass has to override this property for the amount to be
        // anything else.
        return Decimal.Zero;
      }
    }

    /// <summary>
    /// Taxable plus nontaxable income before support amounts. GrossIncome builds on it.
    /// </summary>
    public virtual decimal GrossNonSupportIncome {
      get {
        return GrossNonsupportTaxableIncome + GrossNonsupportNontaxableIncome;
      }
    }

    /// <summary>
    /// Adds received support and the elective pass-through payment to the non-support total. For
    /// example, non-support income of 60,000, support of 12,000 and a payment of 3,000 give 75,000.
    /// </summary>
    public virtual decimal GrossIncome {
      get {
        return GrossNonSupportIncome + AlimonyReceived + ElectivePtePayment;
      }
    }

    /// <summary>
    /// Starts from GrossIncome, so besides taxable amounts it also holds the nontaxable income,
    /// support received and elective payment, with only wages taken out.
    /// </summary>
    public virtual decimal GrossNonWageTaxableIncome {
      get {
        return GrossIncome - Wages;
      }
    }

    /// <summary>
    /// Subtracts OperatingLosses from the listed sources. IRA and pension distributions, farm
    /// income and the passive and self-employment royalty amounts are not part of this sum. Social
    /// security benefits enter in full.
    /// </summary>
    public virtual decimal GrossNonsupportTaxableIncome {
      get {
        return OtherGains
            + Wages
            + SelfEmployedIncome
            + OtherTaxableIncome
            + ShortTermCapitalGain
            + ShortTermK1Gain
            + LongTermK1Gain
            + LongTermCapitalGain
            + LongTermCapitalDistributions
            + NonqualifiedDividends
            + QualifiedDividends
            + TaxableInterest
            + SocialSecurityBenefits
            + UnemploymentCompensation
            + RentalIncome
            + RoyaltiesEtcIncome
            - OperatingLosses;
      }
    }

    /// <summary>
    /// With Wages 40,000 and a taxable total of 55,000 this gives 15,000.
    /// </summary>
    public virtual decimal GrossNonsupportNonwageTaxableIncome {
      get {
        return GrossNonsupportTaxableIncome - Wages;
      }
    }

    /// <summary>
    /// Tax-exempt interest plus NonTaxableIncome, which includes any values from the custom
    /// manager.
    /// </summary>
    public virtual decimal GrossNonsupportNontaxableIncome {
      get {
        return TaxExemptInterest + NonTaxableIncome;
      }
    }

    /* EarnedIncome excludes CA Royalties */
    public virtual decimal EarnedIncome {
      get {
        // Only wages and self-employment income count; interest, dividends, gains and
        // distributions are left out.
        return Wages + SelfEmployedIncome;
      }
    }

    [DMSerialization]
    public virtual decimal HeathCareIndividualResponsibilityTax {
      get { return mHeathCareIndividualResponsibilityTax; }
      set { mHeathCareIndividualResponsibilityTax = value; }
    }

    /// <summary>
    /// The constructor creates an empty list, but the public setter can replace it, and the
    /// QualifiedBusinessIncomeDeduction getter reads Count on whatever list is set.
    /// </summary>
    [DMSerialization(Recurse = true)]
    public List<QualifiedBusinessIncomeDeduction> QbidWorksheets { get; set; }

    [DMSerialization]
    public decimal CreditForSickLeave {
      get { return mCreditForSickLeave; }
      set { mCreditForSickLeave = value; }
    }

    /// <summary>
    /// Returns 0 when neither support type is taxable. For example, under married filing jointly
    /// with marital support taxable and domestic-partner support not taxable, the result is
    /// MaritalSupportOutReceived alone.
    /// </summary>
    public virtual decimal CalculateTaxableSpousalSupportIncome(IUsTaxSettings settings) {
      decimal result = 0.0M;
      if (settings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Taxable) {
        // Under married-filing-jointly the out-received amount is used instead of the in-household
        // one. The out-received amount has its own backing field, while the in-household getter
        // reads the same backing field as AlimonyReceived.
        result += settings.IsMfjIn ? MaritalSupportOutReceived : MaritalSupportReceived;
      }
      if (settings.DpSupportReceivedIsTaxable == TaxabilityMode.Taxable) {
        // The domestic-partner amount uses the same IsMfjIn choice between the Out amount and the
        // in-household amount.
        result += settings.IsMfjIn ? RDPSupportOutReceived : RDPSupportReceived;
      }
      return result;
    }

    /// <summary>
    /// Each deductibility setting adds its own part. For example, not filing jointly with all three
    /// deductible, current 10,000, out 4,000, RDP 1,000 and other partner 500 gives 6,000 + 1,500 +
    /// 4,000 = 11,500.
    /// </summary>
    public virtual decimal CalculateSupportPaid(IUsTaxSettings settings) {
      decimal result = 0.0M;
      if (settings.MaritalSupportPaidIsDeductible == DeductibilityMode.Deductible) {
        // Under married filing jointly the current-marriage step adds nothing, though the
        // other-marriages step below can still add MaritalSupportOutPaid.
        if (!settings.IsMfjIn) {
          result += MaritalSupportPaidCurrentMarriage - MaritalSupportOutPaid;
        }
      }
      if (settings.DpSupportPaidIsDeductible == DeductibilityMode.Deductible) {
        result += settings.IsMfjIn ? RDPSupportOutPaid : RDPSupportPaid;
        // Added under either filing mode whenever domestic-partner support paid is deductible.
        result += PartnerSupportPaidOther;
      }
      // When this setting and the current-marriage setting are both deductible and the filing is
      // not joint, this addition cancels the earlier subtraction, so the two steps together give
      // MaritalSupportPaidCurrentMarriage.
      if (settings.MaritalSupportPaidOtherMarriagesIsDeductible == DeductibilityMode.Deductible) {
        result += MaritalSupportOutPaid;
      }
      return result;
    }
  }
}

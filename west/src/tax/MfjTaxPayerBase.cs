/*
 * Abstract base that lets a married couple filing jointly act as one ITaxPayer. A subclass
 * supplies the two people through PrimaryPayer and TaxSpouse. Nearly every monetary member reads
 * the same member on both people and returns the sum. A few setters split the assigned amount
 * evenly between the two. Single-person facts such as age and blindness come from the primary
 * payer alone. The class keeps no amounts of its own, so every read reflects the two payers'
 * current values, and both must be non-null before any combined member is used.
 */
using System;
using System.Collections.Generic;
using west.tax.us;

namespace west.tax
{
    [Serializable()]
    public abstract class MfjTaxPayerBase : ObjId, ITaxPayer
    {
        /// <summary>
        /// Holds no state. Each member fetches PrimaryPayer and TaxSpouse again whenever it is
        /// read.
        /// </summary>
        public MfjTaxPayerBase() { }

        /// <summary>
        /// Provided by the subclass and read on every call. It is the sole source for age and
        /// blindness and the first operand of every sum.
        /// </summary>
        public abstract ITaxPayer PrimaryPayer { get; set; }

        /// <summary>
        /// Returns the primary payer's age only. For a primary payer aged 64 and a spouse aged 70,
        /// the result is 64.
        /// </summary>
        public short GetAgeAsOf(DateTime date) { return PrimaryPayer.GetAgeAsOf(date); }

        /// <summary>
        /// Second operand of every sum. It has only a getter here, so the subclass controls which
        /// object fills this role.
        /// </summary>
        public abstract ITaxPayer TaxSpouse { get; }
        /// <summary>
        /// Reflects the primary payer alone. A blind spouse does not change this value.
        /// </summary>
        public bool Blind => PrimaryPayer.Blind;

        #region CompoundProperties
        /// <summary>
        /// Lets a caller pick any per-person decimal value to combine without a dedicated property.
        /// </summary>
        public delegate decimal TaxPayerGetterDelegate(ITaxPayer tp);
        /// <summary>
        /// Calls the getter once for each person and adds the results. Passing tp =&gt; tp.Wages
        /// gives the same number as Wages.
        /// </summary>
        public decimal getCombinedProperty(TaxPayerGetterDelegate getter)
        {
            return getter(PrimaryPayer) + getter(TaxSpouse);
        }

        /// <summary>
        /// Passes the same child to both people and adds what each reports as expenses for that
        /// child.
        /// </summary>
        public decimal GetChildCareExpenses(ITaxDependent child)
        {
            return PrimaryPayer.GetChildCareExpenses(child) + TaxSpouse.GetChildCareExpenses(child);

        }

        /// <summary>
        /// Same pattern as GetChildCareExpenses: each person's available credit for the given child
        /// is computed independently and then summed.
        /// </summary>
        public decimal GetAvailableChildCareCredit(ITaxDependent child)
        {
            return PrimaryPayer.GetAvailableChildCareCredit(child) + TaxSpouse.GetAvailableChildCareCredit(child);
        }

        /// <summary>
        /// The setter splits the amount evenly between the two people. Assigning 90000 gives each
        /// 45000. The chained assignment stores value / 2 on TaxSpouse first and then the same
        /// amount on PrimaryPayer. Because decimal division is exact here, assigning 100.01 stores
        /// 50.005 on each and the getter returns 100.01.
        /// </summary>
        public decimal Wages
        {
            get { return PrimaryPayer.Wages + TaxSpouse.Wages; }
            set { PrimaryPayer.Wages = TaxSpouse.Wages = value / 2; }
        }

        /// <summary>
        /// Read-only. Each person computes their own taxable wages, and only the results are added,
        /// so no taxable amount is derived from the combined Wages.
        /// </summary>
        public decimal TaxableWages
        {
            get { return PrimaryPayer.TaxableWages + TaxSpouse.TaxableWages; }
        }
        public decimal SdiWages
        {
            get { return PrimaryPayer.SdiWages + TaxSpouse.SdiWages; }
        }
        public decimal PayrollTaxableWages
        {
            get { return PrimaryPayer.PayrollTaxableWages + TaxSpouse.PayrollTaxableWages; }
        }
        public decimal PreTaxWageDeductions
        {
            get { return PrimaryPayer.PreTaxWageDeductions + TaxSpouse.PreTaxWageDeductions; }

        }
        public decimal TaxableInterest
        {
            get { return PrimaryPayer.TaxableInterest + TaxSpouse.TaxableInterest; }
        }
        public decimal TaxExemptInterest
        {
            get { return PrimaryPayer.TaxExemptInterest + TaxSpouse.TaxExemptInterest; }
        }
        /// <summary>
        /// Uses the same even split as Wages. Assigning 3000 gives each person 1500, and the getter
        /// returns 3000.
        /// </summary>
        public decimal NonqualifiedDividends
        {
            get { return PrimaryPayer.NonqualifiedDividends + TaxSpouse.NonqualifiedDividends; }
            set { PrimaryPayer.NonqualifiedDividends = TaxSpouse.NonqualifiedDividends = value / 2; }
        }
        /// <summary>
        /// Uses the even split as well. It is set independently of NonqualifiedDividends, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public decimal QualifiedDividends
        {
            get { return PrimaryPayer.QualifiedDividends + TaxSpouse.QualifiedDividends; }
            set { PrimaryPayer.QualifiedDividends = TaxSpouse.QualifiedDividends = value / 2; }
        }
        /// <summary>
        /// Read-only. It sums each person's own OrdinaryDividends rather than adding the combined
        /// qualified and nonqualified amounts above.
        /// </summary>
        public decimal OrdinaryDividends
        {
            get { return PrimaryPayer.OrdinaryDividends + TaxSpouse.OrdinaryDividends; }
        }
        public decimal TaxableRefunds
        {
            get { return PrimaryPayer.TaxableRefunds + TaxSpouse.TaxableRefunds; }
        }
        public decimal AlimonyReceived
        {
            get { return PrimaryPayer.AlimonyReceived + TaxSpouse.AlimonyReceived; }
        }
        public decimal MaritalSupportReceived
        {
            get { return PrimaryPayer.MaritalSupportReceived + TaxSpouse.MaritalSupportReceived; }
        }
        public decimal MaritalSupportOutReceived
        {
            get { return PrimaryPayer.MaritalSupportOutReceived + TaxSpouse.MaritalSupportOutReceived; }
        }
        /// <summary>
        /// Summed per person. Any rule that depends on which spouse earned the income has to be
        /// applied inside each payer, because only the total leaves this class.
        /// </summary>
        public decimal SelfEmployedIncome
        {
            get { return PrimaryPayer.SelfEmployedIncome + TaxSpouse.SelfEmployedIncome; }
        }
        public decimal OperatingLosses
        {
            get { return PrimaryPayer.OperatingLosses + TaxSpouse.OperatingLosses; }
        }
        public decimal OtherGains
        {
            get { return PrimaryPayer.OtherGains + TaxSpouse.OtherGains; }
        }
        public decimal IraDistributions
        {
            get { return PrimaryPayer.IraDistributions + TaxSpouse.IraDistributions; }
        }
        public decimal PensionDistributions
        {
            get { return PrimaryPayer.PensionDistributions + TaxSpouse.PensionDistributions; }
        }
        public decimal FarmIncome
        {
            get { return PrimaryPayer.FarmIncome + TaxSpouse.FarmIncome; }
        }

        public decimal UnemploymentCompensation
        {
            get { return PrimaryPayer.UnemploymentCompensation + TaxSpouse.UnemploymentCompensation; }
        }
        public decimal SocialSecurityBenefits
        {
            get { return PrimaryPayer.SocialSecurityBenefits + TaxSpouse.SocialSecurityBenefits; }
        }
        public decimal OtherTaxableIncome
        {
            get { return PrimaryPayer.OtherTaxableIncome + TaxSpouse.OtherTaxableIncome; }
        }
        public decimal NonTaxableIncome
        {
            get { return PrimaryPayer.NonTaxableIncome + TaxSpouse.NonTaxableIncome; }
        }
        public decimal NonTaxableCombatPay
        {
            get { return PrimaryPayer.NonTaxableCombatPay + TaxSpouse.NonTaxableCombatPay; }
        }
        public decimal EducatorExpenses
        {
            get { return PrimaryPayer.EducatorExpenses + TaxSpouse.EducatorExpenses; }
        }
        public decimal BusinessExpenses
        {
            get { return PrimaryPayer.BusinessExpenses + TaxSpouse.BusinessExpenses; }
        }
        /// <summary>
        /// Adds each person's own computed deduction. Any limits are applied per person before the
        /// sum.
        /// </summary>
        public decimal IraDeduction
        {
            get { return PrimaryPayer.IraDeduction + TaxSpouse.IraDeduction; }
        }
        public decimal StudentLoanInterest
        {
            get { return PrimaryPayer.StudentLoanInterest + TaxSpouse.StudentLoanInterest; }
        }
        public decimal TuitionAndFees
        {
            get { return PrimaryPayer.TuitionAndFees + TaxSpouse.TuitionAndFees; }
        }
        public decimal HealthSavingsAccountDeduction
        {
            get { return PrimaryPayer.HealthSavingsAccountDeduction + TaxSpouse.HealthSavingsAccountDeduction; }
        }
        public decimal MovingExpenses
        {
            get { return PrimaryPayer.MovingExpenses + TaxSpouse.MovingExpenses; }
        }
        public decimal SelfEmployedHealthInsuranceDeduction
        {
            get { return PrimaryPayer.SelfEmployedHealthInsuranceDeduction + TaxSpouse.SelfEmployedHealthInsuranceDeduction; }
        }
        public decimal SelfEmployedSep
        {
            get { return PrimaryPayer.SelfEmployedSep + TaxSpouse.SelfEmployedSep; }
        }
        public decimal EarlyWithdrawalPenalty
        {
            get { return PrimaryPayer.EarlyWithdrawalPenalty + TaxSpouse.EarlyWithdrawalPenalty; }
        }
        public decimal AlimonyPaid
        {
            get { return PrimaryPayer.AlimonyPaid + TaxSpouse.AlimonyPaid; }
        }
        public decimal MaritalSupportPaidCurrentMarriage
        {
            get { return PrimaryPayer.MaritalSupportPaidCurrentMarriage + TaxSpouse.MaritalSupportPaidCurrentMarriage; }
        }
        public decimal MaritalSupportOutPaid
        {
            get { return PrimaryPayer.MaritalSupportOutPaid + TaxSpouse.MaritalSupportOutPaid; }
        }
        public decimal PartnerSupportPaidOther
        {
            get { return PrimaryPayer.PartnerSupportPaidOther + TaxSpouse.PartnerSupportPaidOther; }
        }
        public decimal ShortTermCapitalGain
        {
            get { return PrimaryPayer.ShortTermCapitalGain + TaxSpouse.ShortTermCapitalGain; }
        }
        public decimal LongTermCapitalGain
        {
            get { return PrimaryPayer.LongTermCapitalGain + TaxSpouse.LongTermCapitalGain; }
            set {  }
        }

        public decimal RDPSupportReceived
        {
            get { return PrimaryPayer.RDPSupportReceived + TaxSpouse.RDPSupportReceived; }
        }
        public decimal RDPSupportOutReceived
        {
            get { return PrimaryPayer.RDPSupportOutReceived + TaxSpouse.RDPSupportOutReceived; }
        }
        public decimal RDPSupportPaid
        {
            get { return PrimaryPayer.RDPSupportPaid + TaxSpouse.RDPSupportPaid; }
        }
        public decimal RDPSupportOutPaid
        {
            get { return PrimaryPayer.RDPSupportOutPaid + TaxSpouse.RDPSupportOutPaid; }
        }
        public decimal HealthInsuranceWageDed
        {
            get { return PrimaryPayer.HealthInsuranceWageDed + TaxSpouse.HealthInsuranceWageDed; }
        }
        public decimal HealthInsurancePreTaxWageDed
        {
            get { return PrimaryPayer.HealthInsurancePreTaxWageDed + TaxSpouse.HealthInsurancePreTaxWageDed; }
        }
        public decimal RequiredUnionDues
        {
            get { return PrimaryPayer.RequiredUnionDues + TaxSpouse.RequiredUnionDues; }
            set {  }
        }
        public decimal MandatoryRetirementContributions
        {
            get { return PrimaryPayer.MandatoryRetirementContributions + TaxSpouse.MandatoryRetirementContributions; }
        }
        public decimal JobRelatedExpenses
        {
            get { return PrimaryPayer.JobRelatedExpenses + TaxSpouse.JobRelatedExpenses; }
        }
        public decimal ExtraordinaryHealthExpenses
        {
            get { return PrimaryPayer.ExtraordinaryHealthExpenses + TaxSpouse.ExtraordinaryHealthExpenses; }
        }

        public decimal UninsuredCatastrophicLosses
        {
            get { return PrimaryPayer.UninsuredCatastrophicLosses + TaxSpouse.UninsuredCatastrophicLosses; }
        }
        public decimal RentalIncome
        {
            get { return PrimaryPayer.RentalIncome + TaxSpouse.RentalIncome; }
        }
        public decimal RoyaltiesEtcIncome
        {
            get { return PrimaryPayer.RoyaltiesEtcIncome + TaxSpouse.RoyaltiesEtcIncome; }
        }
        public decimal RoyaltiesEtcIncomeSEtaxable
        {
            get { return PrimaryPayer.RoyaltiesEtcIncomeSEtaxable + TaxSpouse.RoyaltiesEtcIncomeSEtaxable; }
        }
        public decimal RoyaltiesEtcIncomePassive
        {
            get { return PrimaryPayer.RoyaltiesEtcIncomePassive + TaxSpouse.RoyaltiesEtcIncomePassive; }
        }
        public decimal UnrecapturedSec1250Gain
        {
            get { return PrimaryPayer.UnrecapturedSec1250Gain + TaxSpouse.UnrecapturedSec1250Gain; }
        }
        public decimal MedicalExpenses
        {
            get { return PrimaryPayer.MedicalExpenses + TaxSpouse.MedicalExpenses; }
        }
        /// <summary>
        /// Splits an assigned amount evenly, like Wages. Assigning 8000 gives each 4000.
        /// </summary>
        public decimal PropertyTax
        {
            get { return PrimaryPayer.PropertyTax + TaxSpouse.PropertyTax; }
            set { PrimaryPayer.PropertyTax = TaxSpouse.PropertyTax = value / 2; }
        }
        public decimal NetInvestmentIncome
        {
            get { return PrimaryPayer.NetInvestmentIncome + TaxSpouse.NetInvestmentIncome; }
        }
        public decimal DomesticProductionDed
        {
            get { return PrimaryPayer.DomesticProductionDed + TaxSpouse.DomesticProductionDed; }
        }
        public decimal OtherAdjustmentsToIncome
        {
            get { return PrimaryPayer.OtherAdjustmentsToIncome + TaxSpouse.OtherAdjustmentsToIncome; }
        }
        public decimal DeductibleInterestExpense
        {
            get { return PrimaryPayer.DeductibleInterestExpense + TaxSpouse.DeductibleInterestExpense; }
        }
        /// <summary>
        /// Even split: assigning 5000 stores 2500 on each person. The getter sums them back to
        /// 5000.
        /// </summary>
        public decimal CharitableContributions
        {
            get { return PrimaryPayer.CharitableContributions + TaxSpouse.CharitableContributions; }
            set { PrimaryPayer.CharitableContributions = TaxSpouse.CharitableContributions = value / 2; }
        }
        /// <summary>
        /// Even split under the member name as it stands. Assigning 1000 leaves each person with
        /// 500.
        /// </summary>
        public decimal MiscellaneuosItemizedDeductions
        {
            get { return PrimaryPayer.MiscellaneuosItemizedDeductions + TaxSpouse.MiscellaneuosItemizedDeductions; }
            set { PrimaryPayer.MiscellaneuosItemizedDeductions = TaxSpouse.MiscellaneuosItemizedDeductions = value / 2; }
        }
        public decimal ChildCarePaid
        {
            get { return PrimaryPayer.ChildCarePaid + TaxSpouse.ChildCarePaid; }
        }
        /// <summary>
        /// California-specific adjustments below are summed per person like the federal amounts.
        /// Each payer keeps its own state values.
        /// </summary>
        public decimal CaAdjustmentToAgi
        {
            get { return PrimaryPayer.CaAdjustmentToAgi + TaxSpouse.CaAdjustmentToAgi; }
        }

        public decimal CaAdjustmentToItemizedDeductions
        {
            get { return PrimaryPayer.CaAdjustmentToItemizedDeductions + TaxSpouse.CaAdjustmentToItemizedDeductions; }
        }

        public decimal CaStateSalesTaxPaid
        {
            get { return PrimaryPayer.CaStateSalesTaxPaid + TaxSpouse.CaStateSalesTaxPaid; }
        }

        public decimal CaNetOperatingLoss
        {
            get { return PrimaryPayer.CaNetOperatingLoss + TaxSpouse.CaNetOperatingLoss; }
        }

        public decimal CaAmtNetOperatingLoss
        {
            get { return PrimaryPayer.CaAmtNetOperatingLoss + TaxSpouse.CaAmtNetOperatingLoss; }
        }

        public decimal CaAmtIncomeExclusion
        {
            get { return PrimaryPayer.CaAmtIncomeExclusion + TaxSpouse.CaAmtIncomeExclusion; }
        }

        /// <summary>
        /// The alternative minimum tax adjustments from here onward all follow the same rule: each
        /// person's value is read separately and the two are added.
        /// </summary>
        public decimal AmtMortgageInterestAjustment
        {
            get { return PrimaryPayer.AmtMortgageInterestAjustment + TaxSpouse.AmtMortgageInterestAjustment; }
        }

        public decimal AmtInvestmentInterestExpense
        {
            get { return PrimaryPayer.AmtInvestmentInterestExpense + TaxSpouse.AmtInvestmentInterestExpense; }
        }

        public decimal AmtPost1986Depreciation
        {
            get { return PrimaryPayer.AmtPost1986Depreciation + TaxSpouse.AmtPost1986Depreciation; }
        }

        public decimal AmtOtherAdjustments
        {
            get { return PrimaryPayer.AmtOtherAdjustments + TaxSpouse.AmtOtherAdjustments; }
        }

        public decimal AmtExcerciseOfIso
        {
            get { return PrimaryPayer.AmtExcerciseOfIso + TaxSpouse.AmtExcerciseOfIso; }
        }

        public decimal AmtPassiveActivities
        {
            get { return PrimaryPayer.AmtPassiveActivities + TaxSpouse.AmtPassiveActivities; }
        }

        public decimal AmtEstatesAndTrusts
        {
            get { return PrimaryPayer.AmtEstatesAndTrusts + TaxSpouse.AmtEstatesAndTrusts; }
        }

        public decimal AmtPrivateActivityBondInterest
        {
            get { return PrimaryPayer.AmtPrivateActivityBondInterest + TaxSpouse.AmtPrivateActivityBondInterest; }
        }

        public decimal AmtResearchAndExperimentalCosts
        {
            get { return PrimaryPayer.AmtResearchAndExperimentalCosts + TaxSpouse.AmtResearchAndExperimentalCosts; }
        }

        public decimal AmtNetOperatingLossDeduction
        {
            get { return PrimaryPayer.AmtNetOperatingLossDeduction + TaxSpouse.AmtNetOperatingLossDeduction; }
        }

        public decimal AmtForeignTaxCredit
        {
            get { return PrimaryPayer.AmtForeignTaxCredit + TaxSpouse.AmtForeignTaxCredit; }
        }

        /// <summary>
        /// Gross totals are each person's own gross income summed. This class keeps no separate
        /// total of the individual income members.
        /// </summary>
        public decimal GrossIncome
        {
            get { return PrimaryPayer.GrossIncome + TaxSpouse.GrossIncome; }
        }

        public decimal GrossNonSupportIncome
        {
            get { return PrimaryPayer.GrossNonSupportIncome + TaxSpouse.GrossNonSupportIncome; }
        }

        public decimal GrossNonsupportTaxableIncome
        {
            get { return PrimaryPayer.GrossNonsupportTaxableIncome + TaxSpouse.GrossNonsupportTaxableIncome; }
        }

        public decimal GrossNonWageTaxableIncome
        {
            get { return PrimaryPayer.GrossNonWageTaxableIncome + TaxSpouse.GrossNonWageTaxableIncome; }
        }


        /// <summary>
        /// A constant true, whatever either payer holds, since both people are treated as one
        /// household.
        /// </summary>
        public bool LivedWithSpouse => true;

        public decimal HardshipChildCarePaid
        {
            get { return PrimaryPayer.HardshipChildCarePaid + TaxSpouse.HardshipChildCarePaid; }
        }

        /// <summary>
        /// Adds two decimal counts. A child counted by both people therefore contributes 2 to the
        /// result.
        /// </summary>
        public decimal HardshipDependentChildrenCount
        {
            get { return PrimaryPayer.HardshipDependentChildrenCount + TaxSpouse.HardshipDependentChildrenCount; }
        }

        /// <summary>
        /// Returns true for any argument, including null, without looking at the Children,
        /// StepChildren or Dependents dictionaries.
        /// </summary>
        public bool IsCustodianOf(ITaxDependent child) => true;

        /// <summary>
        /// Virtual, so a subclass can replace the plain sum with its own rule. The same holds for
        /// the other virtual members below.
        /// </summary>
        public virtual decimal UninsuredChildrenHealthExpenses
        {
            get { return PrimaryPayer.UninsuredChildrenHealthExpenses + TaxSpouse.UninsuredChildrenHealthExpenses; }
        }

        /// <summary>
        /// Adds each person's earned income. For example, 30000 and 20000 give 50000.
        /// </summary>
        public virtual decimal EarnedIncome
        {
            get { return PrimaryPayer.EarnedIncome + TaxSpouse.EarnedIncome; }
        }
        public virtual decimal NondeductibleSpousalSupportPaid
        {
            get { return PrimaryPayer.NondeductibleSpousalSupportPaid + TaxSpouse.NondeductibleSpousalSupportPaid; }
        }
        /// <summary>
        /// Combines with a short-circuit OR. When the primary payer has a gain, the spouse's
        /// hasGain is never read.
        /// </summary>
        public bool hasGain
        {
            get { return PrimaryPayer.hasGain || TaxSpouse.hasGain; }
        }

        /// <summary>
        /// Left to the subclass, because this flag cannot be built from the two people's values.
        /// </summary>
        public abstract bool SeparatedButQualifiedForFedEITCStatus { get; }

        /// <summary>
        /// The child collections are keyed by string and supplied by the subclass. Nothing in this
        /// class merges the two people's children.
        /// </summary>
        public abstract Dictionary<string, Child> Children { get; }
        public abstract Dictionary<string, Child> StepChildren { get; }
        public abstract Dictionary<string, Child> Dependents { get; }

        /// <summary>
        /// The getter adds each person's deduction.
        /// </summary>
        public virtual decimal QualifiedBusinessIncomeDeduction
        {
            get { return PrimaryPayer.QualifiedBusinessIncomeDeduction + TaxSpouse.QualifiedBusinessIncomeDeduction; }
            set { throw new Exception(); }
        }

        /// <summary>
        /// The getter sums each person's user-entered figure.
        /// </summary>
        public virtual decimal UserQualifiedBusinessIncomeDeduction
        {
            get { return PrimaryPayer.UserQualifiedBusinessIncomeDeduction + TaxSpouse.UserQualifiedBusinessIncomeDeduction; }
            set { throw new Exception(); }
        }
        /// <summary>
        /// The capital-gain parts below, covering K-1 gains, distributions and loss carryovers, are
        /// summed per person.
        /// </summary>
        public decimal ShortTermK1Gain
        {
            get { return PrimaryPayer.ShortTermK1Gain + TaxSpouse.ShortTermK1Gain; }
        }
        public decimal ShortTermLossCarryOver
        {
            get { return PrimaryPayer.ShortTermLossCarryOver + TaxSpouse.ShortTermLossCarryOver; }
        }
        public decimal LongTermK1Gain
        {
            get { return PrimaryPayer.LongTermK1Gain + TaxSpouse.LongTermK1Gain; }
        }
        public decimal LongTermCapitalDistributions
        {
            get { return PrimaryPayer.LongTermCapitalDistributions + TaxSpouse.LongTermCapitalDistributions; }
        }
        public decimal LongTermLossCarryOver
        {
            get { return PrimaryPayer.LongTermLossCarryOver + TaxSpouse.LongTermLossCarryOver; }
        }

        /// <summary>
        /// Virtual sum of each person's amount.
        /// </summary>
        public virtual decimal HeathCareIndividualResponsibilityTax
        {
            get { return PrimaryPayer.HeathCareIndividualResponsibilityTax + TaxSpouse.HeathCareIndividualResponsibilityTax; }
        }

        /// <summary>
        /// The getter builds a new list on every read, with the primary payer's worksheets first
        /// and then the spouse's. Adding to or removing from the returned list does not change
        /// either payer's own list. AddRange throws ArgumentNullException if either payer returns
        /// null.
        /// </summary>
        public List<QualifiedBusinessIncomeDeduction> QbidWorksheets
        {
            get
            {
                List<QualifiedBusinessIncomeDeduction> wss = new List<QualifiedBusinessIncomeDeduction>();
                wss.AddRange(PrimaryPayer.QbidWorksheets);
                wss.AddRange(TaxSpouse.QbidWorksheets);
                return wss;
            }
            set { }
        }

        /// <summary>
        /// Summed per person, like the other credits and payments below.
        /// </summary>
        public decimal CreditForSickLeave
        {
            get { return PrimaryPayer.CreditForSickLeave + TaxSpouse.CreditForSickLeave; }
        }

        public decimal ElectivePtePayment
        {
            get { return PrimaryPayer.ElectivePtePayment + TaxSpouse.ElectivePtePayment; }
        }

        public decimal MiscTaxableIncome
        {
            get { return PrimaryPayer.MiscTaxableIncome + TaxSpouse.MiscTaxableIncome; }
        }

        /// <summary>
        /// Passes the same settings to both people, so each applies the same rules to their own
        /// support received, and adds the two results.
        /// </summary>
        public decimal CalculateTaxableSpousalSupportIncome(IUsTaxSettings settings)
        {
            return this.PrimaryPayer.CalculateTaxableSpousalSupportIncome(settings) + this.TaxSpouse.CalculateTaxableSpousalSupportIncome(settings);
        }

        /// <summary>
        /// Uses the same settings for both people and adds each one's support paid. For example,
        /// 6000 and 0 give 6000.
        /// </summary>
        public decimal CalculateSupportPaid(IUsTaxSettings settings)
        {
            return this.PrimaryPayer.CalculateSupportPaid(settings) + this.TaxSpouse.CalculateSupportPaid(settings);
        }
        #endregion
    }
}

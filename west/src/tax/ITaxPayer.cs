using System.Collections.Generic;
using west.tax.us;

namespace west.tax
{
    /// <summary>
    /// Taxpayer tax calculation interface.
    /// </summary>
    public interface ITaxPayer
    {
        /// <summary>
        /// Unique id of this payer; keys the per-payer liabilities.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Get or set the primary payer on this case.
        /// </summary>
        ITaxPayer PrimaryPayer { get; set; }

        /// <summary>
        /// Return the tax spouse of this ITaxPayer, or null if unmarried.
        /// </summary>
        ITaxPayer TaxSpouse { get; }

        /// <summary>
        /// Status of spouse who could claim married filing separate but 
        /// instead claims qualified widow(er) status.
        /// </summary>
        bool SeparatedButQualifiedForFedEITCStatus { get; }

        /// <summary>
        /// Return credit for paid sick leave used to offset FICA tax liability.
        /// </summary>
        decimal CreditForSickLeave { get; }

        // Income
        /// <summary>
        /// Return age as of a date.
        /// </summary>
        /// <param name="date">Date as of which to calulate age.</param>
        /// <returns>Age as integer in years.</returns>
        short GetAgeAsOf(System.DateTime date);

        /// <summary>
        /// True if taxpayer is legally blind.
        /// </summary>
        bool Blind { get; }

        /// <summary>
        /// Get or set wage income (not including SDI benefits).
        /// </summary>
        decimal Wages { get; set; }

        /// <summary>
        /// Disability wage income.
        /// </summary>
        decimal SdiWages { get; }

        /// <summary>
        /// Wages less salary deferral tax benefit amounts.
        /// </summary>
        decimal TaxableWages { get; }

        /// <summary>
        /// Wages less salary deferral tax benefit amounts.
        /// </summary>
        decimal PayrollTaxableWages { get; }

        /// <summary>
        /// Wage deductions that provide tax benefit. 
        /// </summary>
        decimal PreTaxWageDeductions { get; }

        /// <summary>
        /// Taxable Interest Earned.
        /// </summary>
        decimal TaxableInterest { get; }

        /// <summary>
        /// Tax-exempt interest earned.
        /// </summary>
        decimal TaxExemptInterest { get; }

        /// <summary>
        /// Ordinary dividends income.
        /// </summary>
        decimal OrdinaryDividends { get; }

        /// <summary>
        /// Nonqualified dividends income.
        /// </summary>
        decimal NonqualifiedDividends { get; set; }

        /// <summary>
        /// Qualified dividends income.
        /// </summary>
        decimal QualifiedDividends { get; set; }

        /// <summary>
        /// Federal tax refund received this year.
        /// </summary>
        decimal TaxableRefunds { get; }

        /// <summary>
        /// Alimony Received.
        /// </summary>
        decimal AlimonyReceived { get; }

        /// <summary>
        /// Marital support received for this marriage.
        /// </summary>
        decimal MaritalSupportReceived { get; }

        /// <summary>
        /// Marital support received for other marriages.
        /// </summary>
        decimal MaritalSupportOutReceived { get; }

        /// <summary>
        /// Domestic Partnership spouse support received for this marriage.
        /// </summary>
        decimal RDPSupportReceived { get; }

        /// <summary>
        /// Domestic Partnership spouse support received for other marriages.
        /// </summary>
        decimal RDPSupportOutReceived { get; }

        /// <summary>
        /// Taxable business earnings (i.e., form 1099 income).
        /// </summary>
        decimal SelfEmployedIncome { get; }

        /// <summary>
        /// Operating losses.
        /// </summary>
        decimal OperatingLosses { get; }

        /// <summary>
        /// Short term capital gain.
        /// </summary>
        decimal ShortTermCapitalGain { get; }

        /// <summary>
        /// Schedule D Long term capital gain.
        /// </summary>
        decimal LongTermCapitalGain { get; set; }

        /// <summary>
        /// Other (non-schedule D) capital gain.
        /// </summary>
        decimal OtherGains { get; }

        /// <summary>
        /// Taxable IRA distributions.
        /// </summary>
        decimal IraDistributions { get; }

        /// <summary>
        /// Taxable pension and annuity distributions.
        /// </summary>
        decimal PensionDistributions { get; }

        /// <summary>
        /// Rental income.
        /// </summary>
        decimal RentalIncome { get; }

        /// <summary>
        /// Royalties, estate, trust income.
        /// </summary>
        decimal RoyaltiesEtcIncome { get; }

        /// <summary>
        /// Royalties, estate, trust income subject to SE tax.
        /// </summary>
        decimal RoyaltiesEtcIncomeSEtaxable { get; }

        /// <summary>
        /// Passive royalties, estate, trust income.
        /// </summary>
        decimal RoyaltiesEtcIncomePassive { get; }

        /// <summary>
        /// Short term capital gain from an LLC (Form K-1).
        /// </summary>
        decimal ShortTermK1Gain { get; }

        /// <summary>
        /// Short Term Capital Loss Carryover
        /// </summary>
        decimal ShortTermLossCarryOver { get; }

        /// <summary>
        /// Long term capital gain from an LLC (Form K-1).
        /// </summary>
        decimal LongTermK1Gain { get; }

        /// <summary>
        /// Long Term Capital Loss Carryover
        /// </summary>
        decimal LongTermLossCarryOver { get; }

        /// <summary>
        /// Long term capital gain distribution from a mutual fund.
        /// </summary>
        decimal LongTermCapitalDistributions { get; }

        /// <summary>
        /// Do I have any capital gain income?
        /// </summary>
        bool hasGain { get; }

        /// <summary>
        /// Farm income.
        /// </summary>
        decimal FarmIncome { get; }

        /// <summary>
        /// Unemployment Compensation.
        /// </summary>
        decimal UnemploymentCompensation { get; }

        /// <summary>
        /// Social Security benefits.  This should NOT be the amount of benefits that are taxable.
        /// </summary>
        decimal SocialSecurityBenefits { get; }

        /// <summary>
        /// Any other taxable income that is not listed above.
        /// </summary>
        decimal OtherTaxableIncome { get; }

        /// <summary>
        /// Net investment income.
        /// </summary>
        decimal NetInvestmentIncome { get; }

        // deductions
        /// <summary>
        /// Educator expenses (generally capped at $250).
        /// </summary>
        decimal EducatorExpenses { get; }

        /// <summary>
        /// Business expenses.
        /// </summary>
        decimal BusinessExpenses { get; }

        /// <summary>
        /// Deductible IRA contribution.
        /// </summary>
        decimal IraDeduction { get; }

        /// <summary>
        /// Deductible student loan interest payments (maximum of $2,500).
        /// </summary>
        decimal StudentLoanInterest { get; }

        /// <summary>
        /// Tuition and fees.
        /// </summary>
        decimal TuitionAndFees { get; }

        /// <summary>
        /// HSA contribution.
        /// </summary>
        decimal HealthSavingsAccountDeduction { get; }

        /// <summary>
        /// Job-related moving expenses.
        /// </summary>
        decimal MovingExpenses { get; }

        /// <summary>
        /// Self-employed health insurance deduction.
        /// </summary>
        decimal SelfEmployedHealthInsuranceDeduction { get; }

        /// <summary>
        /// Self-employment retirement account deduction (e.g., SEP).
        /// </summary>
        decimal SelfEmployedSep { get; }

        /// <summary>
        /// Early withdrawal penalty from a certificate of deposit.
        /// </summary>
        decimal EarlyWithdrawalPenalty { get; }

        /// <summary>
        /// Any domestic production deductions applicable to the current tax year.
        /// </summary>
        decimal DomesticProductionDed { get; }

        /// <summary>
        /// Alimony Paid.
        /// </summary>
        decimal AlimonyPaid { get; }

        /// <summary>
        /// Marital support paid for this marriage.
        /// </summary>
        decimal MaritalSupportPaidCurrentMarriage { get; }

        /// <summary>
        /// Paired with MaritalSupportPaidCurrentMarriage: this one is support paid for other
        /// marriages.
        /// </summary>
        decimal MaritalSupportOutPaid { get; }

        /// <summary>
        /// Domestic Partnership spouse support paid to others.
        /// </summary>
        decimal PartnerSupportPaidOther { get; }

        /// <summary>
        /// Paired with RDPSupportOutPaid in the same way the received RDP amounts are split.
        /// </summary>
        decimal RDPSupportPaid { get; }

        decimal RDPSupportOutPaid { get; }

        /// <summary>
        /// Wage Deductions for health insurance premiums that receive no special tax benefit. 
        /// </summary>
        decimal HealthInsuranceWageDed { get; }

        /// <summary>
        /// Wage Deductions for health insurance premiums that receive a tax benefit. 
        /// </summary>
        decimal HealthInsurancePreTaxWageDed { get; }

        /// <summary>
        /// Required union dues.  Appears only in 
        /// state code, is a pre-tax non-deductible federal deduction
        /// </summary>
        decimal RequiredUnionDues { get; set; }

        /// <summary>
        /// Mandatory Retirement contributions required by law
        /// </summary>
        decimal MandatoryRetirementContributions { get; }

        /// <summary>
        /// Job-related Expenses for non-itemized or itemized taxpayers.
        /// </summary>
        decimal JobRelatedExpenses { get; }

        /// <summary>
        /// Medical Expenses not of the "normal" variety, such as insurance, co-pay and deductibles.
        /// </summary>
        decimal ExtraordinaryHealthExpenses { get; }

        /// <summary>
        /// An amount that goes into this payer's deductions.
        /// </summary>
        decimal UninsuredCatastrophicLosses { get; }

        /// <summary>
        /// A gain amount kept apart from LongTermCapitalGain.
        /// </summary>
        decimal UnrecapturedSec1250Gain { get; }

        /// <summary>
        /// A catch-all for adjustments to income not covered by the named properties.
        /// </summary>
        decimal OtherAdjustmentsToIncome { get; }

        /// <summary>
        /// Non-taxable portion of wages and other taxable income.
        /// </summary>
        decimal NonTaxableCombatPay { get; }

        /// <summary>
        /// Non-taxable percentage of non-taxable income.  This is the amount that will be excluded from AGI.
        /// </summary>
        decimal NonTaxableIncome { get; }

        /// <summary>
        /// Get or set total medical expenses (before AGI limitations are applied).
        /// </summary>
        decimal MedicalExpenses { get; }

        /// <summary>
        /// Sum for property tax and any assimilated taxes paid.
        /// </summary>
        decimal PropertyTax { get; set; }

        /// <summary>
        /// Mortage interest paid this year.
        /// </summary>
        decimal DeductibleInterestExpense { get; }

        /// <summary>
        /// Charitable contributions paid this year.
        /// </summary>
        decimal CharitableContributions { get; set; }

        /// <summary>
        /// Gets or sets Miscellaneous Itemized deductions paid this year.
        /// </summary>
        decimal MiscellaneuosItemizedDeductions { get; set; }

        /// <summary>
        /// Get child care actually paid.
        /// </summary>
        decimal ChildCarePaid { get; }

        /// <summary>
        /// Get child care actually paid, as person with less than 50% custody.
        /// </summary>
        decimal HardshipChildCarePaid { get; }

        /// <summary>
        /// Get average number of dependent children count as presented on hardship schedule.
        /// </summary>
        decimal HardshipDependentChildrenCount { get; }

        /// <summary>
        /// Get children as <see cref="Child"/>.
        /// </summary>
        Dictionary<string, Child> Children { get; }

        /// <summary>
        /// Get dependents.
        /// </summary>
        Dictionary<string, Child> Dependents { get; }

        /// <summary>
        /// Get uninsured children's health expenses.
        /// </summary>
        decimal UninsuredChildrenHealthExpenses { get; }

        /// <summary>
        /// Get actual child care expense for this child.
        /// </summary>
        /// <param name="child"><see cref="ITaxDependent"/> whose child care expense is requested.</param>
        /// <returns>Child care expenses paid.</returns>
        decimal GetChildCareExpenses(ITaxDependent child);

        /// <summary>
        /// Get potentially available child care credit share to this ITaxPayer.
        /// </summary>
        /// <param name="child"><see cref="ITaxDependent"/> whose child care expense is requested.</param>
        /// <returns>Child care credit share to this <see cref="ITaxPayer"/> payer</returns>
        decimal GetAvailableChildCareCredit(ITaxDependent child);

        /// <summary>
        /// Get Gross Income not including Support received, subject to taxation on 1040.
        /// </summary>
        decimal GrossNonsupportTaxableIncome { get; }

        /// <summary>
        /// Taxpayer gross income that is not wages, not used on 1040.
        /// </summary>
        decimal GrossNonWageTaxableIncome { get; }

        /// <summary>
        /// Gross income for state calculations.
        /// </summary>
        decimal GrossNonSupportIncome { get; }

        /// <summary>
        /// Gross income for 1040 calculations.
        /// </summary>
        decimal GrossIncome { get; }

        /// <summary>
        /// Is spousal support paid to someone else in the 
        /// Courts database that is not declared as deductible?
        /// </summary>
        decimal NondeductibleSpousalSupportPaid { get; }

        /// <summary>
        /// Did the taxpayer live with a partner during the relevant tax year?
        /// </summary>
        bool LivedWithSpouse { get; }

        /// <summary>
        /// Earned income.
        /// </summary>
        decimal EarnedIncome { get; }

        /// <summary>
        /// Compute CA Adjustment to AGI.
        /// </summary>
        decimal CaAdjustmentToAgi { get; }

        /// <summary>
        /// Compute CA Adjustments to itemized deductions.
        /// </summary>
        decimal CaAdjustmentToItemizedDeductions { get; }

        /// <summary>
        /// CA sales tax paid.
        /// </summary>
        decimal CaStateSalesTaxPaid { get; }

        /// <summary>
        /// Net Operating Loss Carryover.
        /// </summary>
        decimal CaNetOperatingLoss { get; }

        /// <summary>
        /// Sum for all other taxable income entries that do not fit into another category.
        /// </summary>
        decimal MiscTaxableIncome { get; }

        /// <summary>
        /// Amount of net operating lost deduction from earlier year.
        /// </summary>
        decimal CaAmtNetOperatingLoss { get; }

        /// <summary>
        /// Appears on 540-2019, and if included it is subtracted from total tax
        /// after all credits.
        /// </summary>
        decimal ElectivePtePayment { get; }

        /// <summary>
        /// Get amount of CA AMT exclusion.
        /// </summary>
        decimal CaAmtIncomeExclusion { get; }

        /// <summary>
        /// Mortgage interest deduction for CA SAFMR.
        /// </summary>
        decimal AmtMortgageInterestAjustment { get; }

        /// <summary>
        /// Itemized investment interest deduction for CA SAFMR.
        /// </summary>
        decimal AmtInvestmentInterestExpense { get; }

        // FMV - Adj Basis - AMT - Original Cost.
        /// <summary>
        /// Post 1986 Depreciation for CA SAFMR.  Input AMT Depreciation - Regular Tax Depreciation.
        /// </summary>
        decimal AmtPost1986Depreciation { get; }

        /// <summary>
        /// Other adjustments for CA SAFMR (SafmrOtherAdjustments)
        /// </summary>
        decimal AmtOtherAdjustments { get; }

        /// <summary>
        /// The excess of the amount realized on a disqualifying disposition as defined in Internal Revenue Code (IRC)
        ///  Section 422(c)(2) at the time of disposition over the employee's basis in
        ///  the stock under IRC Section 422(c)(1).
        /// </summary>
        decimal AmtExcerciseOfIso { get; }

        /// <summary>
        /// Adjustments and tax preference items from passive activities (See Safmr Instructions)
        /// Safmr Passive Activities +/-
        /// </summary>
        decimal AmtPassiveActivities { get; }

        /// <summary>
        /// Estate and Trust Preferences (SafmrEstatesAndTrusts).
        /// </summary>
        decimal AmtEstatesAndTrusts { get; }

        /// <summary>
        /// Get AMT interest from CA private activity bonds for CA SAFMR calculations.
        /// </summary>
        decimal AmtPrivateActivityBondInterest { get; }

        /// <summary>
        /// Get Amt Research and Experimental (Section 174) Expenditures.
        /// </summary>
        decimal AmtResearchAndExperimentalCosts { get; }

        /// <summary>
        /// Get Amt Net Operating Loss deduction.
        /// </summary>
        decimal AmtNetOperatingLossDeduction { get; }

        /// <summary>
        /// Get US (non CA) foreign tax credit.
        /// </summary>
        decimal AmtForeignTaxCredit { get; }

        /// <summary>
        /// Get total health insurance responsibility tax (Covered California penalty).
        /// </summary>
        decimal HeathCareIndividualResponsibilityTax { get; }

        /// <summary>
        /// QBI.
        /// </summary>
        decimal QualifiedBusinessIncomeDeduction { get; set; }

        /// <summary>
        /// QBI as entered by user on a 8995.  Used for debug verification/comparison.
        /// </summary>
        decimal UserQualifiedBusinessIncomeDeduction { get; set; }

        /// <summary>
        /// Qualified Business Income Deduction worksheets maintained by a case.
        /// </summary>
        List<QualifiedBusinessIncomeDeduction> QbidWorksheets { get; set; }

        /// <summary>
        /// Calculate taxable spousal support received for this payer as determined by setting.
        /// </summary>
        /// <param name="settings">US tax settings.</param>
        /// <returns>Taxable spousal support income.</returns>
        decimal CalculateTaxableSpousalSupportIncome(IUsTaxSettings settings);

        /// <summary>
        /// Determines the proper support paid to be reported on form 540.
        /// </summary>
        /// <param name="settings">Settings describing how to determine deductibility when the deductibility
        /// is set by the user in the UI rather than set to auto.</param>
        /// <returns>Amount of deductible.</returns>
        decimal CalculateSupportPaid(IUsTaxSettings settings);
    }
}

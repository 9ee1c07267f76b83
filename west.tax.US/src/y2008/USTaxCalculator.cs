/*
 * Computes a 2008-style US federal return for one tax payer and fills the forms held on a US tax
 * package that it stores in the master package. Calculate drives everything in a fixed order: it
 * gets payroll and self-employment taxes for each earner, qualifies dependents and sets count
 * overrides, then fills Form 1040 line by line. Each form helper reads lines that earlier helpers
 * have already written on the shared package (F1040, Schedule A and D, worksheets, Forms 6251,
 * 2441 and 8812), so the call order inside calcForm1040 matters. Every rate, threshold and table
 * comes from the static Data object for the chosen TaxDataType. A separate method works out
 * monthly withholding allowances against a target annual tax.
 */
using System;
using System.Collections.Generic;

using west.support;
using west.tax;

namespace west.tax.us.y2008 {

  /// <summary>
  /// Generic over the tax-data type so one calculator body can be driven by different rate tables;
  /// the base class holds the payer, settings, master package, state calculator and year.
  /// </summary>
  public class USTaxCalculator<TaxDataType> : USTaxCalculatorBase
    where TaxDataType : class, ITaxData
  {
    /// <summary>
    /// Builds a calculator fixed to tax year 2008; initData runs after the base constructor so it
    /// sees base.Year.
    /// </summary>
    public USTaxCalculator(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
      Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator)
      : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2008)
    { initData(); }

    /// <summary>
    /// Same as the 2008 constructor but for any year; several methods below branch on Year or mYear
    /// (2006–2010), so the year passed here changes phase-out percentages, divisors and credits.
    /// </summary>
    public USTaxCalculator(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings,
      Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator,
      int year)
      : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
    {    initData();    }

    /// <summary>
    /// Virtual and called from both constructors, so an override runs before any subclass
    /// constructor body; it replaces the 2008 default of mLastDayOfTaxYear with December 31 of the
    /// base year.
    /// </summary>
    protected virtual void initData() {
      mLastDayOfTaxYear = new DateTime(base.Year, 12, 31);
    }

    /// <summary>
    /// Returns the package type this class casts to in UsTaxPackage; Calculate installs it as the
    /// master's US package at the start of each run.
    /// </summary>
    public override west.tax.TaxPackage CreateTaxPackage()
    {  return new TaxPackage(Year);;  }

    /// <summary>
    /// Every rate, bracket schedule and cap used by the calculation is read through this static
    /// value.
    /// </summary>
    public TaxDataType Data { get { return mTaxData; } }

    /// <summary>
    /// Casts the master's US package to this namespace's TaxPackage; it works only after Calculate
    /// (or a caller) has stored a package built by CreateTaxPackage.
    /// </summary>
    public TaxPackage UsTaxPackage { get { return (TaxPackage)mMasterTp.UsTaxPackage; } }
    public TaxPackage ustp { get { return this.UsTaxPackage; } }
    public west.tax.TaxPackage StateTaxPackage { get { return mMasterTp.StateTaxPackage; } }
    public west.tax.TaxPackage statetp { get { return StateTaxPackage; } }

    /// <summary>
    /// Casts the base settings, so the settings passed to the constructor must implement
    /// IUsTaxSettings or every settings access throws.
    /// </summary>
    public IUsTaxSettings UsTaxSettings { get { return (IUsTaxSettings)base.Settings; } }
    public IUsTaxSettings settings { get { return this.UsTaxSettings; } }
    public ITaxPayer payer { get { return base.Payer; } }


    public override MasterTaxPackage Calculate() {
      mMasterTp.UsTaxPackage = CreateTaxPackage();
      calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
      if (settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
        calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
      }
      qualifyDependents();
      determineDependentCount();
      calcForm1040();

      return mMasterTp;
    }



    /// <summary>
    /// Fills one earner's Social Security, self-employment and Medicare amounts into pseTaxes;
    /// SetBasis carries the part of the wage base not used by wages so self-employment tax is
    /// capped by what remains.
    /// </summary>
    protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes) {
      IUsTaxSettings s = settings;
      // With an "In" married-filing-jointly setup, each partner's own settings decide which taxes
      // apply; otherwise the shared settings are used for both earners.
      if ((settings is MfjTaxSettings) && (settings.MfjType == MfjType.In)) {
        s = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
      }
      decimal wages = p.PayrollTaxableWages;
      decimal hsa = p.HealthSavingsAccountDeduction;
      decimal lim = Data.FicaBasis;

      // SetBasis starts at the full wage base, so an earner with no wages (or with Social Security
      // excluded) can use the whole base for self-employment tax.
      pseTaxes.SetBasis = Data.FicaBasis;
      if (s.IncludeSocialSecurity && wages > 0) {
        // Example with a FicaBasis of 100,000 and wages of 60,000: Social Security is 60,000 less
        // the HSA deduction times FicaRate, and 40,000 of base is left for self-employment income.
        if (wages <= lim) {
          pseTaxes.SocialSecurity = (wages - hsa) * Data.FicaRate;
          pseTaxes.SetBasis = lim - wages;
        }
        else {
          // Wages above the base are taxed only up to the base, the HSA deduction is not
          // subtracted in this branch, and no base is left for self-employment tax.
          pseTaxes.SocialSecurity = lim * Data.FicaRate;
          pseTaxes.SetBasis = 0M;
        }
      }
      else {
        pseTaxes.SocialSecurity = 0M;
      }

      // Self-employment income is scaled by SelfEmpNetMult before any test; at or below
      // SelfEmpFloor, or when IncludeSet is off, no self-employment tax or self-employment
      // Medicare is charged.
      decimal selfEmpIncome = p.SelfEmployedIncome * Data.SelfEmpNetMult;
      bool includeSeInc = s.IncludeSet && (selfEmpIncome > Data.SelfEmpFloor);
      if (includeSeInc) {
        // Self-employment tax applies to the smaller of the scaled income and the remaining base;
        // with 40,000 left and 55,000 of scaled income, only 40,000 is taxed at SelfEmpRate.
        pseTaxes.SeTax = (selfEmpIncome <= pseTaxes.SetBasis)
          ? Data.SelfEmpRate * selfEmpIncome
          : Data.SelfEmpRate * pseTaxes.SetBasis;
      }
      else {
        pseTaxes.SeTax = 0m;
      }

      // Medicare has no wage base here: wage Medicare uses wages less the HSA deduction and
      // self-employment Medicare uses the full scaled income, both only when their sources are
      // positive.
      if (s.IncludeMedicare) {
        pseTaxes.MedicareDueToWages = (wages > 0)
          ? (Data.MedicareWageRate * (wages - hsa))
          : 0m;
        pseTaxes.MedicareDueToSe = (includeSeInc && (selfEmpIncome > 0))
          ? Data.MedicareSelfEmpRate * selfEmpIncome
          : 0m;
      }
      else {
        pseTaxes.MedicareDueToWages = 0;
        pseTaxes.MedicareDueToSe = 0;
      }
    }


    private void calcForm1040() {
      Form1040 f1040 = ustp.F1040;
      ScheduleD schedD = ustp.ScheduleD;
      if (f1040.Used) {
        f1040.Clear();
      }
      f1040.Used = true;
      ((west.tax.TaxPackage)ustp).FilingStatus = settings.FilingStatus;
      calcForm1040UpToAGI();

      int numUnearned = 0;
      // Age is measured as of January 1 of the following year rather than mLastDayOfTaxYear; each
      // of up to four age-or-blind boxes adds one to line39a, which calcStandardDeduction then
      // multiplies by the extra amount.
      DateTime yearEnd = new DateTime(Year + 1, 1, 1);
      if (payer.GetAgeAsOf(yearEnd) >= 65) {
        f1040.line39aBox1 = true;
        numUnearned += 1;
      }
      if (payer.Blind) {
        f1040.line39aBox2 = true;
        numUnearned += 1;
      }

      if (settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
        ITaxPayer spouse = payer.TaxSpouse;
        if (spouse.GetAgeAsOf(yearEnd) >= 65) {
          f1040.line39aBox3 = true;
          numUnearned += 1;
        }
        if (spouse.Blind) {
          f1040.line39aBox4 = true;
          numUnearned += 1;
        }
      }
      f1040.line39a = numUnearned;
      f1040.line39b = false;       // cannot you be dependent

      // determine state tax now that we need it.
      if (mStateTaxCalculator != null) {
        // The state package is built and calculated only when none exists yet; Schedule A and Form
        // 2441 are filled first so they are on the US package before the state calculator runs,
        // and Schedule A is computed again below once the state package exists.
        if (MasterTaxPackage.StateTaxPackage == null) {
          MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();

          calcForm1040SchedA();
          calcForm2441();
          mStateTaxCalculator.Calculate();
        }
      }
      else {
        // With no state calculator, any state package is dropped, so Schedule A's state-tax line
        // comes out zero.
        MasterTaxPackage.StateTaxPackage = null;
      }

      ustp.StandardDeduction = calcStandardDeduction();
      // Schedule A may come out negative, so it is floored at zero before being compared with the
      // standard deduction.
      ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());
      decimal ded;
      ded = 0M;

      if (shouldItemize()) {
        ded = ustp.ItemizedDeduction;
        ustp.Itemized = true;
      }
      else {
        ded = ustp.StandardDeduction;
        ustp.Itemized = false;
      }

      f1040.line40 = ustp.DeductionsTotal = ded;
      f1040.line41 = f1040.line38 - f1040.line40;
      f1040.line42 = calcPersonalExemption();
      f1040.line43 = NotLessThanZero(f1040.line41 - f1040.line42);

      Bracket bracket = null;
      SchedDTaxWorksheet schedDTaxWs = ustp.SchedDTaxWs;
      QualifiedDividendsandCaptialGainTaxWorksheet qualDivCapGainTaxWs = ustp.QualifiedDividendsandCaptialGainTaxWs;

      // When Schedule D was filled, calcForm1040SchedD has already chosen the tax worksheet;
      // otherwise the qualified-dividends worksheet is used only when there are qualified
      // dividends, else none and the plain rate schedule applies.
      if (!schedD.Used) {
        ustp.TaxWorksheet = (payer.QualifiedDividends > 0m) ? qualDivCapGainTaxWs : null;
      }

      if (ustp.TaxWorksheet == schedDTaxWs) {
        f1040.line44 = calcSchedDTaxWorksheet(out bracket);
      }
      else if (ustp.TaxWorksheet == qualDivCapGainTaxWs)  {
        f1040.line44 = calcForm1040QualDivCapGainTaxWorksheet(out bracket);
      }
      else {
        f1040.line44 = getTaxOwed(settings.FilingStatus, f1040.line43, out bracket);
      }
      ((west.tax.TaxPackage)ustp).IncomeTaxBracket = bracket;

      f1040.line45 = calcForm6251();
      f1040.line46 = f1040.line44 + f1040.line45;
      if (settings.IncludeCcdc && (ustp.EffectiveCccCount > 0)) {
        f1040.line48 = calcForm2441();
      }
      else {
        f1040.line48 = 0m;
      }
      f1040.line49 = 0m;
      f1040.line50 = 0m;
      f1040.line47 = 0m;
      f1040.line52 = settings.IncludeCtc ? calcCtc() : 0m;
      f1040.line51 = 0m;
      f1040.line53 = 0m;
      f1040.line54 = 0m;
      f1040.line55 = f1040.SumRangeDec(Form1040.L47, Form1040.L54, true);
      f1040.line56 = NotLessThanZero(f1040.line46 - f1040.line55);
      f1040.line57 = ustp.PayrollSeTaxes.SelfEmploymentTaxes
          + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
      f1040.line58 = 0m;
      f1040.line59 = 0m;
      f1040.line60 = 0m;
      f1040.line61 = f1040.SumRangeDec(Form1040.L56, Form1040.L60, true);
      f1040.line62 = 0m;
      f1040.line63 = 0m;
      if (settings.IncludeEic) {
        f1040.line64a = calcSchedEic();
      }
      else {
        f1040.line64a = 0M;
      }
      f1040.line64b = payer.NonTaxableCombatPay;
      ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
      f1040.line65 = 0m;
      if (settings.IncludeCtc) {
        f1040.line66 = calcForm8812();
      }
      else {
        f1040.line66 = 0m;
      }
      f1040.line67 = 0m;
      f1040.line68 = 0m;
      f1040.line69 = 0m;
      f1040.line70 = 0m;
      decimal makeWorkPayCredit = calculateMakeWorkPayCredit();
      f1040.line71 = f1040.SumDec(Form1040.L62, Form1040.L63, new int[] { Form1040.L64a })
        + f1040.SumRangeDec(Form1040.L65, Form1040.L70, true) + makeWorkPayCredit;
      f1040.line72 = 0m;
      f1040.line73a = 0m;
      f1040.line74 = 0m;
      f1040.line75 = f1040.line61 - f1040.line71;
    }




    /// <summary>
    /// Automatic itemizes only when Schedule A is strictly larger, so a tie takes the standard
    /// deduction; Itemized forces itemizing even when the standard deduction is larger.
    /// </summary>
    private bool shouldItemize() {
      bool answer = false;

      if (((settings.EffectiveDeductionMethod == DeductionMethod.Automatic)
        && (ustp.ItemizedDeduction > ustp.StandardDeduction))
        || (settings.EffectiveDeductionMethod == DeductionMethod.Itemized))
      {
        answer = true;
      }
      else
      {
        answer = false;
      }

      return answer;
    }


    private decimal calcForm1040UpToAGI() {
      Form1040 f1040 = ustp.F1040;
      ScheduleD schedD = ustp.ScheduleD;

      // Calc Form 1040
      ((west.tax.TaxPackage)ustp).FilingStatus = settings.FilingStatus;
      f1040.line1 = settings.FilingStatus == FilingStatus.Single;
      f1040.line2 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
      f1040.line3 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
      f1040.line4 = settings.FilingStatus == FilingStatus.HeadOfHousehold;
      f1040.line5 = settings.FilingStatus == FilingStatus.SurvivingSpouse;

      f1040.line6c4 = ustp.EffectiveCtcCount;
      // Counting exemptions also writes the personal, spouse, dependent and special counts to the
      // package that calcPersonalExemption later uses.
      f1040.line6d = calculateNumberOfExemptions();

      decimal lin7Wages = payer.TaxableWages;
      if (payer.HealthInsurancePreTaxWageDed > 0) {
        ((west.tax.TaxPackage)ustp).Annotate(f1040.Lines[Form1040.L7],
          String.Format("Wages reduced by health insurance deduction in the amount of ${0}", payer.HealthInsurancePreTaxWageDed));
      }
      f1040.line7 = lin7Wages;

      f1040.line8a = payer.TaxableInterest;
      f1040.line8b = payer.TaxExemptInterest;
      f1040.line9a = payer.NonqualifiedDividends + payer.QualifiedDividends;
      f1040.line9b = payer.QualifiedDividends;
      f1040.line10 = payer.TaxableRefunds;
      f1040.line11 = payer.CalculateTaxableSpousalSupportIncome(settings);
      f1040.line12 = payer.SelfEmployedIncome;
      // Schedule D is filled only when some capital gain figure is non-zero; otherwise a Schedule
      // D left from earlier is cleared so its Used flag does not steer the tax-worksheet choice in
      // calcForm1040.
      if ((payer.ShortTermCapitalGain != 0M)
        || (payer.LongTermCapitalGain != 0M)
        || (payer.UnrecapturedSec1250Gain != 0M))
      {
        f1040.line13 = calcForm1040SchedD();
      }
      else {
        if (ustp.ScheduleD.Used) {
          ustp.ScheduleD.Clear();
        }
        f1040.line13 = 0m;
      }
      f1040.line14 = payer.OtherGains;
      f1040.line15a = 0m;
      f1040.line15b = payer.IraDistributions;
      f1040.line16a = 0m;
      f1040.line16b = payer.PensionDistributions;
      f1040.line17 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
      f1040.line18 = payer.FarmIncome;
      if (mYear == 2009) {
        // per PL 111-5
        decimal dur = Math.Max(0m, payer.UnemploymentCompensation - 2400m);
        if (settings.FilingStatus == tax.us.FilingStatus.MarriedFilingJoint)
        {
          dur = Math.Max(0m, payer.PrimaryPayer.UnemploymentCompensation - 2400m);
          dur += Math.Max(0m, payer.TaxSpouse.UnemploymentCompensation - 2400m);
        }
        f1040.line19 = dur;
      }
      else {
        f1040.line19 = payer.UnemploymentCompensation;
      }
      f1040.line20a = payer.SocialSecurityBenefits;
      f1040.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;
      f1040.line27 = (ustp.PayrollSeTaxes.SelfEmploymentTaxes
        + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2m;
      f1040.line23 = 0m;
      f1040.line24 = payer.BusinessExpenses;
      f1040.line25 = payer.HealthSavingsAccountDeduction;
      f1040.line31a = payer.CalculateSupportPaid(settings);
      f1040.line32 = payer.IraDeduction + payer.OtherAdjustmentsToIncome
        + payer.MandatoryRetirementContributions;
      f1040.line20b = calculateFicaWorksheet();  // Calculated after 'line 31a' to be able to reference
      // value for worksheet.
      f1040.line22 = f1040.SumDec(Form1040.L7, Form1040.L8a, new int[] { Form1040.L9a, })
        + f1040.SumRangeDec(Form1040.L10, Form1040.L14)
        + f1040.SumDec(Form1040.L15b, Form1040.L16b)
        + f1040.SumRangeDec(Form1040.L17, Form1040.L19)
        + f1040.SumDec(Form1040.L20b, Form1040.L21);
      f1040.line26 = payer.MovingExpenses;
      f1040.line28 = payer.SelfEmployedSep;
      f1040.line29 = ustp.HealthInsFromSeToAgi =
        Math.Min(NotLessThanZero(payer.SelfEmployedIncome), payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed);
      ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
      f1040.line30 = payer.EarlyWithdrawalPenalty;
      f1040.line33 = payer.StudentLoanInterest;
      f1040.line36 = f1040.SumRangeDec(Form1040.L23, Form1040.L31a) + f1040.SumRangeDec(Form1040.L32, Form1040.L35);
      return f1040.line38 = f1040.line37 = f1040.line22 - f1040.line36;
    }

    /// <summary>
    /// User mode copies each count from the settings and returns their stored total; automatic mode
    /// counts one for the payer, one for a joint spouse, the effective dependent count and the
    /// user's special count.
    /// </summary>
    protected int calculateNumberOfExemptions() {
      int answer = 0;
      if (settings.ExemptionCountMethod == ExemptionCountMethod.User) {
        ustp.DependentExemptions = settings.UserExemptions.Dependent;
        ustp.SpecialExemptions = settings.UserExemptions.Special;
        ustp.PersonalExemptions = settings.UserExemptions.Personal;
        ustp.SpouseExemptions = settings.UserExemptions.Spouse;
        answer = settings.UserExemptions.Total;
      }
      else {
        answer = answer + 1;
        ustp.PersonalExemptions = 1;
        if (settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
          ustp.SpouseExemptions = 1;
          answer = answer + 1;
        }
        answer = answer + (ustp.DependentExemptions = ustp.EffectiveDependentCount);
        answer = answer + (ustp.SpecialExemptions = settings.UserExemptions.Special);
      }
      return answer;
    }


    /// <summary>
    /// Looks up the filing status's rate schedule and returns its tax, also reporting which bracket
    /// the amount fell in.
    /// </summary>
    private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket) {
      return Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
    }


    protected virtual decimal calcForm1040SchedA() {
      Form1040 f1040 = ustp.F1040;
      ScheduleA schedA = ustp.ScheduleA;
      if (schedA.Used) {
        schedA.Clear();
      }
      schedA.Used = true;
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA
        + payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
      schedA.line2 = ustp.Agi;
      schedA.line3 = NotLessThanZero(schedA.line2 * 0.075M);
      schedA.line4 = NotLessThanZero(schedA.line1 - schedA.line3);
      decimal stateTax;
      stateTax = 0M;
      // State tax is used only when a state package exists and itemizing state taxes is on; a
      // separate filer with its own liability entry uses that amount, otherwise the whole state
      // liability is used.
      if ((StateTaxPackage != null) && settings.ItemizeStateTaxes) {
        string payerKey = ((ObjId)mPayer).Id;
        if ((settings.FilingStatus != FilingStatus.MarriedFilingJoint)
          && StateTaxPackage.PayerLiability.ContainsKey(payerKey)) {
          stateTax = StateTaxPackage.PayerLiability[payerKey];
        }
        else {
          stateTax = StateTaxPackage.TaxLiability;
        }
        decimal stateStax = stateTax;
        switch (settings.StateSalesTaxDeductionOption) {
          case StateSalesTaxDeductionOption.Automatic :
            if (stateStax >= payer.CaStateSalesTaxPaid) {
              stateTax = stateStax;
              schedA.line5a = true;
            }
            else {
              stateTax = payer.CaStateSalesTaxPaid;
              schedA.line5b = true;
            }
            break;
          case StateSalesTaxDeductionOption.Sales :
            stateTax = payer.CaStateSalesTaxPaid;
            schedA.line5b = true;
            break;
          case StateSalesTaxDeductionOption.Income :
            stateTax = stateStax;
            schedA.line5a = true;
            break;
          default :
            // code should never arrive here
            stateTax = stateStax;
            schedA.line5a = true;
            break;
        }
      }
      schedA.line5 = stateTax;
      schedA.line6 = 0m;
      schedA.line7 = payer.PropertyTax;
      schedA.line8 = 0m;  // 'other taxes' no standard file
      schedA.line9 = schedA.SumRangeDec(ScheduleA.L5, ScheduleA.L8, true);
      schedA.line10 = payer.DeductibleInterestExpense;
      schedA.line11 = 0m;
      schedA.line12 = 0m;
      schedA.line13 = 0m;
      schedA.line14 = 0m;
      schedA.line15 = schedA.SumRangeDec(ScheduleA.L10, ScheduleA.L14);
      // Charitable contributions are capped at half of AGI.
      schedA.line16 = Math.Min(payer.CharitableContributions, (ustp.Agi / 2m));
      schedA.line17 = 0m;
      schedA.line18 = 0m;
      schedA.line19 = schedA.SumRangeDec(ScheduleA.L16, ScheduleA.L18);
      schedA.line20 = 0m;
      schedA.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
      schedA.line22 = 0m;
      schedA.line23 = payer.MiscellaneuosItemizedDeductions;
      schedA.line24 = schedA.SumRangeDec(ScheduleA.L21, ScheduleA.L23);
      schedA.line25 = f1040.line38;
      schedA.line26 = NotLessThanZero(schedA.line25 * 0.02m);
      schedA.line27 = NotLessThanZero(schedA.line24 - schedA.line26);
      schedA.line28 = 0m;
      if (f1040.line38 > data.ItemDedThresh) {
        calcItemizedDeductionWorksheet();
      }
      else {
        ustp.SchedAItemizedDeductionWs.Used = false;
        schedA.line29 = schedA.SumDec(ScheduleA.L4, ScheduleA.L9, new int[] { ScheduleA.L15, ScheduleA.L19,
          ScheduleA.L20, ScheduleA.L27, ScheduleA.L28 });
      }
      return schedA.line29;
    }


    private decimal calculateFicaWorksheet() {
      Form1040 f1040 = ustp.F1040;
      SocialSecurityBenefitsWorksheet ssBenWs = ustp.SocialSecurityBenefitsWs;
      if (ssBenWs.Used) {
        ssBenWs.Clear();
      }
      ssBenWs.Used = true;

      ssBenWs.line1 = f1040.line20a;
      if (ssBenWs.line1 <= 0) {
        return 0m;
      }

      ssBenWs.line2 = ssBenWs.line1 / 2;
      ssBenWs.line3 = f1040.SumDec(Form1040.L7, Form1040.L8a, new int[] { Form1040.L9a, Form1040.L10,
        Form1040.L11, Form1040.L12, Form1040.L13, Form1040.L14, Form1040.L15b, Form1040.L16b, Form1040.L17,
        Form1040.L18, Form1040.L19, Form1040.L21 });
      ssBenWs.line4 = f1040.line8b;
      ssBenWs.line5 = ssBenWs.line2 + ssBenWs.line3 + ssBenWs.line4;
      ssBenWs.line6 = f1040.line23 + f1040.line24 + f1040.line32 +
        f1040.line25 + f1040.line31a + f1040.line34;  // see Pub. 17, "Understanding the
        // worksheet"  Just remember, 'Adjusted Gross Income' for FICA taxes has nothing to do with
        // the Adjusted Gross Income seen elsewhere in the tax doc..
      if (ssBenWs.line6 < ssBenWs.line5) {
        ssBenWs.line7 = ssBenWs.line5 - ssBenWs.line6;
        FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
        if ((settings.FilingStatus == FilingStatus.MarriedFilingSeparate) && payer.LivedWithSpouse) {
          ssBenWs.line16 = ssBenWs.line7 * 0.85m;
        }
        else {  // compute a FICA
          ssBenWs.line8 = data.FicaWkshtLine8;
          // Income at or below the first base amount means no benefits are taxed and zero is
          // returned at once.
          if (ssBenWs.line8 > ssBenWs.line7) return 0m;
          ssBenWs.line9 = ssBenWs.line7 - ssBenWs.line8;
          ssBenWs.line10 = data.FicaWkshtLine10;
          ssBenWs.line11 = Math.Max(ssBenWs.line9 - ssBenWs.line10, 0m);
          ssBenWs.line12 = Math.Min(ssBenWs.line10, ssBenWs.line9);
          ssBenWs.line13 = ssBenWs.line12 / 2;
          ssBenWs.line14 = Math.Min(ssBenWs.line2, ssBenWs.line13);
          ssBenWs.line15 = ssBenWs.line11 * 0.85m;
          ssBenWs.line16 = ssBenWs.line14 + ssBenWs.line15;
        }
        ssBenWs.line17 = ssBenWs.line1 * 0.85m;
        ssBenWs.line18 = Math.Min(ssBenWs.line16, ssBenWs.line17);
      }
      return ssBenWs.line18;
    }



    protected virtual decimal calcItemizedDeductionWorksheet() {
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      SchedAItemizedDeductionWorksheet schedAItemizedDedWs = ustp.SchedAItemizedDeductionWs;
      ScheduleA sadA = ustp.ScheduleA;
      Form1040 f1040 = ustp.F1040;
      if (schedAItemizedDedWs.Used) {
        schedAItemizedDedWs.Clear();
      }
      schedAItemizedDedWs.Used = true;

      // Sched. Deduction Itemized Deduction Worksheet - Single or Married Filing Separately
      schedAItemizedDedWs.line1 = sadA.SumDec(ScheduleA.L4, ScheduleA.L9, new int[] { ScheduleA.L15, 
        ScheduleA.L19, ScheduleA.L20, ScheduleA.L27, ScheduleA.L28 });
      schedAItemizedDedWs.line2 = sadA.SumDec(ScheduleA.L4, ScheduleA.L14, new int[] { ScheduleA.L20 });
      if (schedAItemizedDedWs.line2 <= schedAItemizedDedWs.line1) {
        schedAItemizedDedWs.line3 = schedAItemizedDedWs.line1 - schedAItemizedDedWs.line2;
        schedAItemizedDedWs.line4 = schedAItemizedDedWs.line3 * .80m;
        schedAItemizedDedWs.line5 = f1040.line38;
        schedAItemizedDedWs.line6 = data.ItemDedThresh;
        if (schedAItemizedDedWs.line6 <= schedAItemizedDedWs.line5) {
          schedAItemizedDedWs.line7 = schedAItemizedDedWs.line5 - schedAItemizedDedWs.line6;
          // Reduction is the smaller of 80% of the limited deductions and 3% of AGI above the
          // threshold.
          schedAItemizedDedWs.line8 = schedAItemizedDedWs.line7 * .03m;
          schedAItemizedDedWs.line9 = Math.Min(schedAItemizedDedWs.line4,
            schedAItemizedDedWs.line8);
          decimal line10Divisor = 1m;
          switch (Year) {
            case 2008 :
            case 2009 :
              line10Divisor = 1.5m;
              break;
            default :
              line10Divisor = 1m;
              break;
          }
          schedAItemizedDedWs.line10 = schedAItemizedDedWs.line9 / line10Divisor;
          schedAItemizedDedWs.line11 = schedAItemizedDedWs.line9 - schedAItemizedDedWs.line10;
          sadA.line29 = schedAItemizedDedWs.line12 = schedAItemizedDedWs.line1 - schedAItemizedDedWs.line11;
        }
        else {
          sadA.line29 = schedAItemizedDedWs.line1;
        }
      }
      else {
        sadA.line29 = schedAItemizedDedWs.line1;
      }
      return sadA.line29;
    }


    private decimal calcForm1040SchedD() {
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      ScheduleD schedD = ustp.ScheduleD;
      Form1040 f1040 = ustp.F1040;
      if (schedD.Used) {
        schedD.Clear();
      }
      schedD.Used = true;

      decimal line22amount;
      line22amount = 0m;

      schedD.line7 = payer.ShortTermCapitalGain;
      schedD.line11 = payer.UnrecapturedSec1250Gain;
      schedD.line13 = payer.LongTermCapitalDistributions;
      schedD.line15 = payer.LongTermCapitalGain + schedD.line11 + schedD.line13;
      schedD.line16 = schedD.line7 + schedD.line15;

      if (schedD.line16 < 0m) {
        schedD.line17 = false;
        schedD.line18 = 0m;
        schedD.line19 = 0m;
        schedD.line20 = false;
        line22amount = schedD.line21 = -Math.Min(Math.Abs(schedD.line16), data.CapitalLossCap);
        schedD.line22 = (f1040.line9b > 0m) ? true : false;
        ustp.TaxWorksheet = schedD.line22 ? ustp.QualifiedDividendsandCaptialGainTaxWs : null;
      }
      else {
        line22amount = schedD.line16;
        schedD.line17 = (schedD.line15 >= 0m) && (schedD.line16 >= 0m);
        if (!schedD.line17) {
          schedD.line18 = 0m;
          schedD.line19 = 0m;
          schedD.line20 = false;
          schedD.line21 = 0m;
          schedD.line22 = (f1040.line9b > 0m);
          ustp.TaxWorksheet = schedD.line22 ? ustp.QualifiedDividendsandCaptialGainTaxWs : null;
        }
        else {
          schedD.line18 = 0m;
          schedD.line19 = payer.UnrecapturedSec1250Gain;
          // next condition is probably except when in 12% or 15% bracket.
          schedD.line20 = (schedD.line19 == 0m) && (schedD.line18 == 0m);
          ustp.TaxWorksheet = !schedD.line20 ? (CTaxForm)ustp.SchedDTaxWs : ustp.QualifiedDividendsandCaptialGainTaxWs;
          schedD.line21 = 0m;
        }
      }
      return line22amount;
    }


    /// <summary>
    /// Computes tax with capital gains taxed at lower rates and returns the smaller of that and the
    /// regular tax on all taxable income, reporting the matching bracket.
    /// </summary>
    private decimal calcSchedDTaxWorksheet(out Bracket bracket) {
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      ScheduleD schedD = ustp.ScheduleD;
      SchedDTaxWorksheet schedDTaxWs = ustp.SchedDTaxWs;
      schedDTaxWs.line1 = ustp.TaxableIncome;
      schedDTaxWs.line2 = ustp.F1040.line9b;
      schedDTaxWs.line3 = 0m;
      schedDTaxWs.line4 = 0m;
      schedDTaxWs.line5 = schedDTaxWs.line4 - schedDTaxWs.line3;
      schedDTaxWs.line6 = schedDTaxWs.line2 - schedDTaxWs.line5;
      schedDTaxWs.line7 = Math.Min(schedD.line15, schedD.line16);
      schedDTaxWs.line8 = Math.Min(schedDTaxWs.line3, schedDTaxWs.line4);
      schedDTaxWs.line9 = Math.Max(0m, schedDTaxWs.line7 - schedDTaxWs.line8);
      schedDTaxWs.line10 = schedDTaxWs.line6 + schedDTaxWs.line9;
      schedDTaxWs.line11 = schedD.line18 + schedD.line19;
      schedDTaxWs.line12 = Math.Min(schedDTaxWs.line9, schedDTaxWs.line11);
      schedDTaxWs.line13 = schedDTaxWs.line10 - schedDTaxWs.line12;
      schedDTaxWs.line14 = Math.Max(schedDTaxWs.line1 - schedDTaxWs.line13, 0m);
      // The upper bound of the 15% bracket marks how much income can still be taxed at ordinary
      // rates before gains move to the 15% rate.
      decimal[] bracketIncomeRange = data.IncomeTaxSchedule.getBracketIncomeRange(0.15m);
      schedDTaxWs.line15 = Math.Min(schedDTaxWs.line1, bracketIncomeRange[1]);
      schedDTaxWs.line16 = Math.Min(schedDTaxWs.line14, schedDTaxWs.line15);
      schedDTaxWs.line17 = Math.Max(schedDTaxWs.line1 - schedDTaxWs.line10, 0m);
      schedDTaxWs.line18 = Math.Max(schedDTaxWs.line16, schedDTaxWs.line17);
      if (schedDTaxWs.line15 == schedDTaxWs.line16) {
        schedDTaxWs.line19 = 0m;
      }
      else {
        schedDTaxWs.line19 = schedDTaxWs.line15 - schedDTaxWs.line16;
      }
      // When all taxable income fits under the 15% bracket bound, the 15%, 25% and 28% portions
      // are all zero.
      if (schedDTaxWs.line1 == schedDTaxWs.line15) {
        schedDTaxWs.line20 = 0m;
        schedDTaxWs.line21 = 0m;
        schedDTaxWs.line22 = 0m;
        schedDTaxWs.line23 = 0m;
        schedDTaxWs.line24 = 0m;
        schedDTaxWs.line25 = 0m;
        schedDTaxWs.line26 = 0m;
        schedDTaxWs.line27 = 0m;
        schedDTaxWs.line28 = 0m;
        schedDTaxWs.line29 = 0m;
        schedDTaxWs.line30 = 0m;
        schedDTaxWs.line31 = 0m;
        schedDTaxWs.line32 = 0m;
      }
      else {
        schedDTaxWs.line20 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line13);
        schedDTaxWs.line21 = schedDTaxWs.line19;
        schedDTaxWs.line22 = Math.Max(0m, schedDTaxWs.line20 - schedDTaxWs.line21);
        schedDTaxWs.line23 = schedDTaxWs.line22 * 0.15M;
        if (schedD.line19 == 0m) {
          schedDTaxWs.line24 = 0m;
          schedDTaxWs.line25 = 0m;
          schedDTaxWs.line26 = 0m;
          schedDTaxWs.line27 = 0m;
          schedDTaxWs.line28 = 0m;
          schedDTaxWs.line29 = 0m;
        }
        else {
          schedDTaxWs.line24 = Math.Min(schedDTaxWs.line9, schedD.line19);
          schedDTaxWs.line25 = schedDTaxWs.line10 + schedDTaxWs.line18;
          schedDTaxWs.line26 = schedDTaxWs.line1;
          schedDTaxWs.line27 = NotLessThanZero(schedDTaxWs.line25 - schedDTaxWs.line26);
          schedDTaxWs.line28 = NotLessThanZero(schedDTaxWs.line24 - schedDTaxWs.line27);
          schedDTaxWs.line29 = schedDTaxWs.line28 * 0.25M;
        }
        if (schedD.line18 == 0.0M) {
          schedDTaxWs.line30 = 0m;
          schedDTaxWs.line31 = 0m;
          schedDTaxWs.line32 = 0m;
        }
        else {
          schedDTaxWs.line30 = schedDTaxWs.SumDec(SchedDTaxWorksheet.L18, SchedDTaxWorksheet.L19,
            new int[] { SchedDTaxWorksheet.L22, SchedDTaxWorksheet.L28 });
          schedDTaxWs.line31 = schedDTaxWs.line1 - schedDTaxWs.line30;
          schedDTaxWs.line32 = schedDTaxWs.line31 * .28M;
        }
      }
      Bracket lientireAmountBracket = null;
      Bracket actualAmountBracket = null;
      schedDTaxWs.line33 = getTaxOwed(((west.tax.TaxPackage)ustp).FilingStatus, schedDTaxWs.line18,
        out lientireAmountBracket);
      schedDTaxWs.line34 = schedDTaxWs.SumDec(SchedDTaxWorksheet.L23, SchedDTaxWorksheet.L29, new int[] {
        SchedDTaxWorksheet.L32, SchedDTaxWorksheet.L33 });
      schedDTaxWs.line35 = getTaxOwed(((west.tax.TaxPackage)ustp).FilingStatus, schedDTaxWs.line1, out actualAmountBracket);
      // A tie keeps the worksheet result and its bracket; the regular tax wins only when it is
      // strictly smaller.
      if (schedDTaxWs.line34 <= schedDTaxWs.line35) {
        bracket = lientireAmountBracket;
        schedDTaxWs.line36 = schedDTaxWs.line34;
      }
      else {
        bracket = actualAmountBracket;
        schedDTaxWs.line36 = schedDTaxWs.line35;
      }
      return schedDTaxWs.line36;
    }


    private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket) {
      QualifiedDividendsandCaptialGainTaxWorksheet wS = ustp.QualifiedDividendsandCaptialGainTaxWs;
      Form1040 f1040 = ustp.F1040;
      ScheduleD schedD = ustp.ScheduleD;
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      wS.line1 = f1040.line43;
      wS.line2 = f1040.line9b;
      wS.line3 = schedD.Used ? NotLessThanZero(Math.Min(schedD.line15, schedD.line16)) : f1040.line13;
      wS.line4 = wS.line2 + wS.line3;
      wS.line5 = 0m;
      wS.line6 = NotLessThanZero(wS.line4 - wS.line5);
      wS.line7 = NotLessThanZero(wS.line1 - wS.line6);
      decimal[] bracketIncomeRange = data.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
      wS.line8 = Math.Min(bracketIncomeRange[1], wS.line1);
      if (wS.line7 >= wS.line8) {
        wS.line9 = 0m;
        wS.line10 = 0m;
      }
      else {
        wS.line9 = wS.line7;
        wS.line10 = wS.line8 - wS.line9;
      }
      if (wS.line6 == wS.line10) {
        wS.line11 = 0m;
        wS.line12 = 0m;
        wS.line13 = 0m;
        wS.line14 = 0m;
      }
      else {
        wS.line11 = Math.Min(wS.line1, wS.line6);
        wS.line12 = wS.line10;
        wS.line13 = wS.line11 - wS.line12;
        wS.line14 = wS.line13 * Data.ShortTermCapGainsRate;
      }
      Bracket lientireAmountBracket = null;
      Bracket actualAmountBracket = null;
      wS.line15 = getTaxOwed(settings.FilingStatus, wS.line7, out lientireAmountBracket);
      wS.line16 = wS.line14 + wS.line15;
      wS.line17 = getTaxOwed(settings.FilingStatus, wS.line1, out actualAmountBracket);
      // Here a tie takes the regular tax and its bracket, unlike the Schedule D worksheet.
      if (wS.line16 < wS.line17) {
        bracket = lientireAmountBracket;
        wS.line18 = wS.line16;
      }
      else {
        bracket = actualAmountBracket;
        wS.line18 = wS.line17;
      }
      return wS.line18;
    }


    /// <summary>
    /// Example: standard deduction S for the status, one elderly box and 800 of property tax on a
    /// single return gives S plus ElderlyBlindStdExemptionUnmarried plus 500, since property tax is
    /// capped at 500 (1,000 for joint).
    /// </summary>
    private decimal calcStandardDeduction() {
      decimal answer = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;

      int ebCount = ustp.F1040.line39a;
      if (ebCount > 0) {
        if (settings.IsFilingAsMarried) {
          answer += (Data.ElderlyBlindStdExemptionMarried * ebCount);
        }
        else {
          answer += (Data.ElderlyBlindStdExemptionUnmarried * ebCount);
        }
      }

      answer += Math.Min(
        settings.FilingStatus == FilingStatus.MarriedFilingJoint ? 1000m : 500m,
        payer.PropertyTax
      );
      return answer;
    }


    /// <summary>
    /// Full exemptions below the phase-out start; above it each step of 2,500 (1,250 for separate
    /// filers), rounded up, removes 2% of the exemption total, scaled by a year-based percent.
    /// </summary>
    private decimal calcPersonalExemption() {
      decimal exemptionPhaseOut = Data.FilingStatusData[settings.FilingStatus].ExemptionPhaseout;
      decimal personalExemptionCost = Data.PersonalExemption;

      bool phaseedOut = ustp.Agi >= exemptionPhaseOut;
      
      if (!phaseedOut) {
        return ustp.PersonalExemptionsCount * personalExemptionCost;
      }
      
      decimal gross = ustp.PersonalExemptionsCount * personalExemptionCost;
      decimal phaseOut = exemptionPhaseOut;
      // Example: AGI 5,000 over the start, not separate, gross 7,000, year 2008: 2 steps, 0.04
      // applied; reduction is 7,000 × 0.04 × 1/3 = 93.33, so 6,906.67 is returned.
      decimal phaseOutTimes = Math.Ceiling((ustp.Agi - phaseOut)
        / (settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250m : 2500m));
      decimal phaseoutLimitApplies = (1.0M * (phaseOutTimes)) / 50.0M;

      decimal phaseoutPercent;
      switch (Year) {
        case 2006 :
        case 2007 :
          phaseoutPercent = 2.0m / 3.0m;
          break;
        case 2008: 
        case 2009:
          phaseoutPercent = 1.0m / 3.0m;
          break;
        default :
          phaseoutPercent = 1m;
          break;
      }

      decimal reduction = gross * phaseoutLimitApplies * phaseoutPercent;

      // Math.Max keeps the result no lower than the part not subject to phase-out, so for 2008 at
      // least two thirds of the gross remains however high AGI goes.
      personalExemptionCost = Math.Max(gross * (1m - phaseoutPercent), gross - reduction);

      return personalExemptionCost;
    }


    private decimal calcPub972() {
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      Pub972 pub972 = ustp.Pub972;
      pub972.Used = true;
      Form1040 f1040 = ustp.F1040;
      pub972.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
      pub972.line2 = f1040.line38;
      pub972.line3 = 0m;
      pub972.line4 = pub972.line2 + pub972.line3;
      pub972.line5 = data.CtcPhaseout;
      if (pub972.line4 > pub972.line5) {
        pub972.line6 = west.util.Math.RoundUp(pub972.line4 - pub972.line5, 1000m);
        pub972.line7 = pub972.line6 * .05M;
      }
      else {
        pub972.line6 = 0m;
        pub972.line7 = 0m;
      }
      if (pub972.line1 > pub972.line7) {
        pub972.line8 = pub972.line1 - pub972.line7;
        pub972.line9 = f1040.line46;
        pub972.line10 = f1040.SumDec(Form1040.L47, Form1040.L48,
          new int[] { Form1040.L49, Form1040.L50, Form1040.L51 });
        pub972.line11 = pub972.line10;
        pub972.line12 = pub972.line9 - pub972.line11;
        return pub972.line13 = Math.Min(pub972.line12, pub972.line8);

      }
      else {
        return 0m;
      }
    }


    private decimal calcForm6251() {
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      Form1040 f1040 = ustp.F1040;
      Form6251 f6251 = ustp.F6251;
      ScheduleA schedA = ustp.ScheduleA;

      if (f6251.Used) {
        f6251.Clear();
      }
      f6251.Used = true;

      if (ustp.Itemized) {
        f6251.line1 = f1040.line41;
        f6251.line2 = Math.Min(0.025M * ustp.Agi, schedA.line4);
        f6251.line3 = schedA.line9;
        f6251.line4 = payer.AmtMortgageInterestAjustment;
        f6251.line5 = schedA.line27;
        f6251.line6 = ((ustp.Agi > data.ItemDedThresh) ?
          -ustp.SchedAItemizedDeductionWs.line11 : 0);
      }
      else {
        f6251.line1 = f1040.line38;
      }
      f6251.line7 = 0m;
      f6251.line8 = -f1040.line10;
      f6251.line9 = payer.AmtInvestmentInterestExpense;
      f6251.line10 = 0m;
      f6251.line11 = payer.OperatingLosses;
      f6251.line12 = payer.AmtPrivateActivityBondInterest;
      f6251.line13 = 0m;
      f6251.line14 = payer.AmtExcerciseOfIso;
      f6251.line15 = payer.AmtEstatesAndTrusts;
      f6251.line16 = 0m;
      f6251.line17 = 0m;
      f6251.line18 = payer.AmtPost1986Depreciation;
      f6251.line19 = payer.AmtPassiveActivities;
      f6251.line20 = 0m;
      f6251.line21 = 0m;
      f6251.line22 = 0m;
      f6251.line23 = 0m;
      f6251.line24 = payer.AmtResearchAndExperimentalCosts;
      f6251.line25 = 0m;
      f6251.line26 = payer.AmtOtherAdjustments;
      f6251.line27 = 0m;
      f6251.line28 = 0m;
      decimal net = f6251.SumRangeDec(Form6251.L1, Form6251.L28) +
        payer.DomesticProductionDed;
      f6251.line27 = -Math.Min(0.9M * net, payer.AmtNetOperatingLossDeduction);
      f6251.line29 = f6251.SumRangeDec(Form6251.L1, Form6251.L28);

      if (settings.FilingStatus == tax.us.FilingStatus.MarriedFilingSeparate) {
        if (f6251.line29 > data.AmtCeiling) {
          // For separate filers above AmtCeiling, a quarter of the excess is added back, capped at
          // 34,975.
          f6251.line29 += Math.Min(34975m,
            ((f6251.line29 - data.AmtCeiling) * .25M));
        }
      }

      decimal phaseoutStart = 0m;
      decimal exemption = 0m;
      decimal ceiling = 0m;

      phaseoutStart = data.AmtPhaseoutStart;
      exemption = data.AmtExemption;
      ceiling = data.AmtCeiling;

      if (f6251.line29 <= phaseoutStart) {
        f6251.line30 = exemption;
      }
      else if (f6251.line29 >= ceiling) {
        f6251.line30 = 0m;
      }
      else f6251.line30 = NotLessThanZero(exemption - NotLessThanZero(f6251.line29 - phaseoutStart) * .25m);

      f6251.line31 = NotLessThanZero(f6251.line29 - f6251.line30);
      if (f6251.line31 <= 0m) {
        f6251.line34 = 0m;
        return f6251.line36;
      }

      // Part III is used whenever there is positive capital gain income, qualified dividends, or
      // positive Schedule D long-term and total gains.
      if ((f1040.line13 > 0m) ||
        (f1040.line9b > 0m) ||
        ((ustp.ScheduleD.line15 > 0m) &&
        (ustp.ScheduleD.line16 > 0m))) {
        f6251.line32 = calcForm6251PartIII();
      }
      else {
        decimal form2448Ceiling;
        decimal form2448CeilingAdj;
        
        form2448Ceiling = 0m;
        form2448CeilingAdj = 0m;

        if (settings.FilingStatus == tax.us.FilingStatus.MarriedFilingSeparate) {
          form2448Ceiling = 87500m;
          form2448CeilingAdj = 1750m;
        }
        else {
          form2448Ceiling = 175000m;
          form2448CeilingAdj = 3500m;
        }

        // The two rates meet at the threshold: 175,000 at 26% is 45,500 and at 28% less 3,500 is
        // also 45,500; 200,000 gives 52,500.
        if (f6251.line31 <= form2448Ceiling) {
          f6251.line32 = f6251.line31 * .26m;
        }
        else {
          f6251.line32 = f6251.line31 * .28m - form2448CeilingAdj;
        }
      }
      f6251.line33 = 0m;
      f6251.line34 = f6251.line32 - f6251.line33;
      f6251.line35 = f1040.line44;
      return f6251.line36 = NotLessThanZero(f6251.line34 - f6251.line35);
    }


    protected virtual decimal calcForm6251PartIII() {
      Form6251 f6251 = ustp.F6251;
      QualifiedDividendsandCaptialGainTaxWorksheet qualDivAndCapGainTaxWs = ustp.QualifiedDividendsandCaptialGainTaxWs;
      ScheduleD schedD = ustp.ScheduleD;
      SchedDTaxWorksheet schedDTaxWs = ustp.SchedDTaxWs;
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      f6251.line37 = f6251.line31;
      if (ustp.TaxWorksheet == qualDivAndCapGainTaxWs) {
        f6251.line38 = qualDivAndCapGainTaxWs.line6;
      }
      else if (ustp.TaxWorksheet == schedDTaxWs) {
        f6251.line38 = schedDTaxWs.line13;
      }
      else {
        f6251.line38 = 0m;
      }
      f6251.line39 = schedD.line19;
      f6251.line40 = ustp.TaxWorksheet == schedDTaxWs ?
          Math.Min(f6251.line38 + f6251.line39, schedDTaxWs.line10) : f6251.line38;
      f6251.line41 = Math.Min(f6251.line37, f6251.line40);
      f6251.line42 = f6251.line37 - f6251.line41;
      decimal section3PhaseOutCeiling = 0m;
      decimal section3PhaseOutDiff = 0m;

      if (settings.FilingStatus == tax.us.FilingStatus.MarriedFilingSeparate) {
        section3PhaseOutCeiling  = 87500m;
        section3PhaseOutDiff = 1750m;
      }
      else {
        section3PhaseOutCeiling  = 175000m;
        section3PhaseOutDiff = 3500m;
      }

      f6251.line43 = f6251.line42 <= section3PhaseOutCeiling ?
        f6251.line42 * .26m : f6251.line42 * .28m - section3PhaseOutDiff;
      decimal[] bracketIncomeRange = data.IncomeTaxSchedule.getBracketIncomeRange(0.15M);
      f6251.line44 = bracketIncomeRange[1];
      if (ustp.TaxWorksheet == qualDivAndCapGainTaxWs) {
        f6251.line45 = qualDivAndCapGainTaxWs.line7;
      }
      else if (ustp.TaxWorksheet == schedDTaxWs) {
        f6251.line45 = schedDTaxWs.line14;
      }
      else {
        f6251.line45 = 0m;
      }
      f6251.line46 = NotLessThanZero(f6251.line44 - f6251.line45);
      f6251.line47 = Math.Min(f6251.line37, f6251.line38);
      f6251.line48 = Math.Min(f6251.line46, f6251.line47);
      f6251.line49 = f6251.line47 - f6251.line48;
      f6251.line50 = f6251.line49 * .15m;
      if (f6251.line39 == 0m) {
        f6251.line51 = 0m;
        f6251.line52 = 0m;
      }
      else {
        f6251.line51 = f6251.line41 - f6251.line47;
        f6251.line52 = f6251.line51 * .25M;
      }
      f6251.line53 = f6251.line43 + f6251.line50 + f6251.line52;
      f6251.line54 = f6251.line37 <= section3PhaseOutCeiling ?
        f6251.line37 * .26m : f6251.line37 * .28m - section3PhaseOutDiff;
      return f6251.line55 = Math.Min(f6251.line53, f6251.line54);
    }

    private decimal calcForm2441() {
      Form2441 f2441 = ustp.F2441;
      Form1040 f1040 = ustp.F1040;
      if ((settings.FilingStatus == FilingStatus.MarriedFilingSeparate) && payer.LivedWithSpouse) {
        f2441.Clear();
        return 0m;
      }

      long kidCount = ustp.EffectiveCccCount;
      f2441.line2 = (int)kidCount;
      decimal preLimitCccExpenses = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);
      if (kidCount <= 0) {
        f2441.line3 = 0m;
      }
      else if (kidCount == 1) {
        // One child uses CccBase[0]; two or more use CccBase[1]; zero children leave expenses at
        // zero.
        f2441.line3 = Math.Min(preLimitCccExpenses, Data.CccBase[0]);
      }
      else {
        f2441.line3 = Math.Min(preLimitCccExpenses, Data.CccBase[1]);
      }
      f2441.line4 = payer.PrimaryPayer.EarnedIncome;
      if (settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
        f2441.line5 = payer.TaxSpouse.EarnedIncome;
      }
      else {
        // Outside a joint return the payer's own earned income fills both lines, so the second
        // limit matches the first.
        f2441.line5 = f2441.line4;
      }
      f2441.line6 = Math.Min(Math.Min(f2441.line3, f2441.line4),
        f2441.line5);
      f2441.line7 = ustp.Agi;
      f2441.line8 = Data.Cdcc.getRate(f2441.line7);
      f2441.line9 = f2441.line6 * f2441.line8;
      f2441.line10 = f1040.line46;
      f2441.line11 = f1040.line47;
      f2441.line12 = f2441.line10 - f2441.line11;
      if (f2441.line12 <= 0) {
        f2441.line13 = 0m;
      }
      else {
        f2441.line13 = Math.Min(f2441.line9, f2441.line12);
      }
      return f2441.line13;
    }


    /// <summary>
    /// Above the phase-out the Pub 972 path is used and sets pub972.Used, which Form 8812 checks;
    /// otherwise the short worksheet credit is the smaller of per-child credit and tax left after
    /// earlier credits.
    /// </summary>
    private decimal calcCtc() {
      FilingStatusData data = Data.FilingStatusData[settings.FilingStatus];
      decimal answer;
      answer = 0m;
      if (ustp.Agi > data.CtcPhaseout) {
        answer = calcPub972();
      }
      else {
        CtcWorksheet ctcWs = ustp.CtcWs;
        Form1040 f1040 = ustp.F1040;
        ctcWs.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
        ctcWs.line2 = f1040.line46;
        ctcWs.line3 = f1040.SumDec(Form1040.L47, Form1040.L48, new int[] { Form1040.L49, Form1040.L50,
          Form1040.L51 });
        if ((ctcWs.line2 - ctcWs.line3) < .01M) {
          answer = 0m;
        }
        else {
          ctcWs.line4 = ctcWs.line2 - ctcWs.line3;
          answer = ctcWs.line5 = Math.Min(ctcWs.line1, ctcWs.line4);
        }
      }
      return answer;
    }

    protected virtual decimal calcForm8812() {
      Form8812 f8812 = ustp.F8812;
      Form1040 f1040 = ustp.F1040;
      Pub972 pub972 = ustp.Pub972;
      CtcWorksheet ctcWs = ustp.CtcWs;
      decimal answer;
      answer = 0m;
      if (pub972.Used) {
        f8812.line1 = pub972.line8;
      }
      else {
        f8812.line1 = ctcWs.line1;
      }
      f8812.line2 = ustp.CTC;
      f8812.line3 = f8812.line1 - f8812.line2;
      if (f8812.line3 <= 0) {
        f8812.line3 = 0;
        answer = 0m;
      }
      else {
        decimal combatPay = payer.NonTaxableCombatPay;
        // Earned income comes from Pub 972's worksheet, the EIC worksheets when EIC was granted,
        // Pub 972's worksheet again for self-employment income, or wages otherwise; combat pay is
        // added when EIC did not already include it.
        if (pub972.Used) {
          f8812.line4a = calcPub972TaxableEarnedIncomeWs();
        }
        else if (ustp.EIC > 0m) {
          EicWorksheetB lineEicWsB = ustp.EicWsB;
          EicQualificationWorksheet lineEicqw = ustp.EicQualificationWs;
          decimal lin4a = 0m;
          if (lineEicWsB.Used) {
            lin4a = lineEicWsB.line4b;
          }
          else {
            lin4a = lineEicqw.line5_2;
          }
          if (!settings.IncludeNonTaxableCombatPayForEic) lin4a += combatPay;
          f8812.line4a = lin4a;
        }
        else if (payer.SelfEmployedIncome > 0) {
          f8812.line4a = calcPub972TaxableEarnedIncomeWs();
        }
        else {
          decimal lin4a = 0m;
          lin4a = payer.TaxableWages;
          if (!settings.IncludeNonTaxableCombatPayForEic) lin4a += combatPay;
          f8812.line4a = lin4a;
        }
        f8812.line4b = combatPay;
        decimal earnThreshold = Data.CtcRefundThreshhold;
        if (f8812.line4a > earnThreshold) {
          f8812.line5 = f8812.line4a - earnThreshold;
          f8812.line6 = f8812.line5 * .15M;
        }
        else {
          f8812.line6 = f8812.line5 = 0m;
        }

        if (ustp.EffectiveCtcCount < 3) {
          if (f8812.line6 == 0m) {
            // line came out zero.. do nothing.
            f8812.line13 = 0m;
            answer = 0m;
          }
          else {
            answer = f8812.line13 = Math.Min(f8812.line6, f8812.line3);
          }
        }
        else {
          if (f8812.line6 >= f8812.line3) {
            answer = f8812.line13 = f8812.line3;
          }
          else {
            f8812.line7 = ustp.PayrollSeTaxes.WageTaxes + ustp.SpousePayrollSeTaxes.WageTaxes;
            f8812.line8 = f1040.line27 + f1040.line58;
            f8812.line9 = f8812.line7 + f8812.line8;
            f8812.line10 = f1040.line64a + f1040.line65;
            f8812.line11 = Math.Max(0m, f8812.line9 - f8812.line10);
            f8812.line12 = Math.Max(f8812.line6, f8812.line11);
            answer = f8812.line13 = Math.Min(f8812.line3, f8812.line12);
          }
        }
      }

      return answer;
    }

    /// <summary>
    /// Earned income is wages, combat pay and self-employment income less half of self-employment
    /// tax; when that sum is zero or negative, zero is returned.
    /// </summary>
    protected virtual decimal calcPub972TaxableEarnedIncomeWs()
    {
      decimal result;
      result = 0M;
      decimal wages = ustp.F1040.line7;
      decimal combatPay = payer.NonTaxableCombatPay;
      decimal seInc = payer.SelfEmployedIncome;

      decimal totWages = wages + combatPay + seInc;

      if (totWages > 0) {
        decimal half = ustp.SelfEmploymentTax / 2;
        result = totWages - half;
      }
      return result;
    }

    /// <summary>
    /// Up to 2008 one child uses the one-child formula and two or more the two-child formula; later
    /// years add a tier for three or more; no children uses the no-child formula.
    /// </summary>
    protected CreditFormula getEicFormula() {
      EicFormulaType numKids = EicFormulaType.NoKids;
      int kidCount = ustp.EffectiveEicCount;
      if (kidCount != 0) {
        if (mYear <= 2008) {
          numKids = (kidCount < 2) ? EicFormulaType.OneKid : EicFormulaType.TwoKids;
        }
        else {
          switch (kidCount) {
            case 1:
              numKids = EicFormulaType.OneKid;
              break;
            case 2:
              numKids = EicFormulaType.TwoKids;
              break;
            default:
              numKids = EicFormulaType.ThreeOrMoreKids;
              break;
          }
        }
      }

      return Data.EicFormulas[numKids];
    }

    /// <summary>
    /// Walks the EIC qualification steps, stopping with zero at the first disqualifying answer, and
    /// otherwise returns the credit from worksheet A or B.
    /// </summary>
    protected virtual decimal calcSchedEic() {
      EicQualificationWorksheet eicQw = ustp.EicQualificationWs;
      Form1040 f1040 = ustp.F1040;
      decimal answer = 0m;
      if (eicQw.Used) {
        eicQw.Clear();
      }
      eicQw.Used = true;
      // Income limit for the credit is where the formula reaches zero, raised for joint filers by
      // getEicPhaseOutIncrease.
      decimal amount = getEicFormula().GetPhasedOutAt(getEicPhaseOutIncrease(settings.FilingStatus));
      if (ustp.Agi >= amount) {
        eicQw.line1_1 = false;
        answer = 0m;
        return answer;
      }
      eicQw.line1_1 = true;
      eicQw.line1_2 = true;
      if (settings.FilingStatus == tax.us.FilingStatus.MarriedFilingSeparate) {
        eicQw.line1_3 = true;
        return answer;
      }
      eicQw.line1_3 = false;
      eicQw.line1_4 = false;
      eicQw.line1_5 = false;
      eicQw.line2_1 = f1040.line8a + f1040.line8b + f1040.line9a + NotLessThanZero(f1040.line13) + payer.RoyaltiesEtcIncome;  // scheduleD can be negative
      if (payer.RoyaltiesEtcIncome > 0) {
        ((west.tax.TaxPackage)ustp).Annotate(eicQw.Lines[EicQualificationWorksheet.L2_1],
          String.Format("Amount includes royalties of {0:0.00}", payer.RoyaltiesEtcIncome));
      }
      // Investment income above EicInvestCap disqualifies the return.
      if (eicQw.line2_1 > Data.EicInvestCap) {
        eicQw.line2_2 = true;
        eicQw.line2_3 = false;
        return answer;
      }
      eicQw.line2_2 = false;
      eicQw.line2_3 = false;
      eicQw.line2_4 = false;
      // Without qualifying children, AGI must be below the limit and neither the payer nor a joint
      // spouse may be 65 or older.
      if (ustp.EffectiveEicCount == 0) {
        eicQw.line3_1 = false;
        if (f1040.line38 < amount) {
          eicQw.line4_1 = true;
        }
        else {
          eicQw.line4_1 = false;
          answer = 0m;
          return answer;
        }
        eicQw.line4_2 = false;
        eicQw.line4_3 = false;
        if (f1040.line39aBox1 ||
          ((settings.FilingStatus == tax.us.FilingStatus.MarriedFilingJoint) &&
            f1040.line39aBox3))
        {
          eicQw.line4_4 = false;
          answer = 0m;
          return answer;
        }
        eicQw.line4_4 = true;
        eicQw.line4_5 = true;
      }
      else {
        eicQw.line3_1 = true;
        eicQw.line3_2 = false;
      }
      eicQw.line5_1 = false;
      eicQw.line5_2 = f1040.line7;
      if (settings.IncludeNonTaxableCombatPayForEic)
        eicQw.line5_2 += payer.NonTaxableCombatPay;
      // Any self-employment income sends the calculation to worksheet B; otherwise earned income
      // must be below the limit for worksheet A.
      if (payer.SelfEmployedIncome > 0) {
        eicQw.line5_3 = true;
        return answer = calcEicWorksheetB();
      }
      else if (eicQw.line5_2 < amount) {
        eicQw.line5_4 = true;
        answer = calcEicWorksheetA();
      }
      else {
        eicQw.line5_4 = false;
        answer = 0m;
        return answer;
      }
      eicQw.line6_1 = false;

      return answer;
    }

    /// <summary>
    /// Credit is figured on earned income and, when AGI differs and has reached the phase-out
    /// start, on AGI as well; the smaller credit is used.
    /// </summary>
    protected virtual decimal calcEicWorksheetA() {
      EicWorksheetA eicWs = ustp.EicWsA;
      Form1040 f1040 = ustp.F1040;
      if (eicWs.Used) {
        eicWs.Clear();
      }
      eicWs.Used = true;
      decimal answer = 0m;

      CreditFormula eicFormula = getEicFormula();
      decimal phaseOutValue = getEicPhaseOutIncrease(settings.FilingStatus);

      eicWs.line1 = ustp.EicQualificationWs.line5_2;
      eicWs.line2 = eicFormula.GetCredit(eicWs.line1, phaseOutValue);
      if (eicWs.line2 == 0M) {
        return answer;
      }
      eicWs.line3 = f1040.line37;
      if (eicWs.line1 == eicWs.line3) {
        answer = eicWs.line6 = eicWs.line2;
      }
      else {
        // 'Preemptively collapses it as a condition for step 5
        if (eicWs.line3 < eicFormula.StartPhaseOut + phaseOutValue) {
          eicWs.line6 = eicWs.line2;
        }
        else {
          eicWs.line5 = eicFormula.GetCredit(eicWs.line3, phaseOutValue);
          eicWs.line6 = Math.Min(eicWs.line5, eicWs.line2);
        }
        answer = eicWs.line6;
      }

      return answer;
    }

    protected virtual decimal calcEicWorksheetB() {
      EicWorksheetB eicWs = ustp.EicWsB;
      Form1040 f1040 = ustp.F1040;
      if (eicWs.Used) {
        eicWs.Clear();
      }
      eicWs.Used = true;
      decimal answer = 0m;

      CreditFormula eicFormula = getEicFormula();
      decimal phaseOutValue = getEicPhaseOutIncrease(settings.FilingStatus);

      eicWs.line1a = payer.SelfEmployedIncome;
      eicWs.line1b = 0m;
      eicWs.line1c = eicWs.line1a + eicWs.line1b;
      eicWs.line1d = (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2M;
      eicWs.line1e = eicWs.line1c - eicWs.line1d;
      eicWs.line2a = 0m;
      eicWs.line2b = 0m;
      eicWs.line2c = eicWs.line2b + eicWs.line2a;
      eicWs.line3 = 0m;
      eicWs.line4a = ustp.EicQualificationWs.line5_2;
      eicWs.line4b = eicWs.line1e + eicWs.line2c + eicWs.line3 + eicWs.line4a;
      if (eicWs.line4b >= eicFormula.GetPhasedOutAt(phaseOutValue)) {
        eicWs.line5 = false;
        return answer;
      }
      eicWs.line5 = true;
      eicWs.line6 = eicWs.line4b;
      eicWs.line7 = eicFormula.GetCredit(eicWs.line6, phaseOutValue);
      if (eicWs.line7 == 0M) {
        return answer;
      }
      eicWs.line8 = f1040.line38;
      if (eicWs.line8 == eicWs.line6) {
        answer = eicWs.line11 = eicWs.line7;
      }
      else {
        // 'Preemptively collapses it as a condition for step 10
        if (eicWs.line8 < eicFormula.StartPhaseOut + phaseOutValue) {
          answer = eicWs.line11 = eicWs.line7;
        }
        else {
          eicWs.line10 = eicFormula.GetCredit(eicWs.line8, phaseOutValue);
          answer = eicWs.line11 = Math.Min(eicWs.line7, eicWs.line10);
        }
      }

      return answer;
    }

    /// <summary>
    /// Joint filers get a higher EIC phase-out range: 3,000 from 2008 on and 2,000 before; every
    /// other status gets none.
    /// </summary>
    protected virtual decimal getEicPhaseOutIncrease(FilingStatus fs) {
      decimal retValue;
      retValue = 0m;
      if (fs == FilingStatus.MarriedFilingJoint) {
        retValue = base.Year >= 2008 ? 3000m : 2000m;
      }
      return retValue;
    }

    /// <summary>
    /// Adds a qualification record for each dependent not omitted with a non-negative age at year
    /// end; custodians can get all three credits, while a non-custodian holding the exemption gets
    /// only the child tax credit.
    /// </summary>
    private void qualifyDependents() {
      foreach (Child dependent in this.payer.Dependents.Values) {
        int age = dependent.GetAgeAsOf(mLastDayOfTaxYear);
        if (!dependent.Omit && (age >= 0)) {
          DependentQualifications dq = ustp.AddDependent(((ObjId)dependent).Id);
          IChildSettings kidSettings = ChildSettings[dependent];
          bool haveExemption = settings.ReceivesExemption(dependent);
          if (settings.IsCustodianOf(dependent)) {
            dq.Ccdc = resolveCreditOption(kidSettings.EnableChildCareCredit,
              age <= USTaxCalculatorBase.MaxCdccAge);
            dq.Eic = resolveCreditOption(kidSettings.EnableEarnedIncomeCredit, age <= MaxEicAge);
            // The child tax credit also requires the exemption, so a custodian who released it
            // gets child care and EIC credits but not this one.
            dq.Ctc = resolveCreditOption(kidSettings.EnableChildTaxCredit, age <= MaxCtcAge) && haveExemption;
            dq.ExemptionRelease = !haveExemption;
            dq.Dependent = haveExemption;
          }
          else if (haveExemption) {
            dq.Ctc = resolveCreditOption(kidSettings.EnableChildTaxCredit, age <= MaxCtcAge);
            dq.Dependent = true;
            dq.ExemptionRelease = true;
          }
        }
      }
    }

    /// <summary>
    /// Qualify and Exclude override the age test; any other mode uses the age-based answer passed
    /// in.
    /// </summary>
    private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer) {
      switch (option) {
        case CreditQualificationMode.Qualify :
          return true;
        case CreditQualificationMode.Exclude :
          return false;
        default:
          return autoAnswer;
      }
    }

    /// <summary>
    /// Count overrides apply only when exemptions are not counted automatically; each credit count
    /// is capped at the user's dependent total.
    /// </summary>
    private void determineDependentCount() {
      ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
      ustp.CtcCountOverride = ustp.DependentCountOverride = -1;
      if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic) {
        ustp.CtcCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
        ustp.CccCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
        ustp.EicCountOverride = Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.EicKids);
        // The dependent override is set only when the user's count differs from the qualified
        // count, so it stays -1 when they agree.
        if (ustp.QualifiedDependentCount != settings.UserExemptions.Dependent) {
          ustp.DependentCountOverride = settings.UserExemptions.Dependent;
        }
      }
    }



    /// <summary>
    /// Example for a single filer in 2009: earned 5,000 gives min(400, 310) = 310; earned 80,000
    /// gives 400 less 2% of 5,000 = 300; at 95,000 and above it is zero.
    /// </summary>
    protected decimal calculateMakeWorkPayCredit() {
      decimal answer = 0m;
      if ((mYear == 2009) || (mYear == 2010)) {
        decimal earned = mPayer.EarnedIncome;
        decimal cap = 400m;
        decimal phaseOut = 75000m;
        decimal reduce = 2M/(100M);

        if (((west.tax.TaxPackage)ustp).FilingStatus == tax.us.FilingStatus.MarriedFilingJoint) {
          cap = 800m;
          phaseOut = 150000m;
        }
        decimal limit = phaseOut + cap / (2m/(100m));

        if (earned < limit) {
          if (earned > phaseOut) {
            answer = cap - ((earned - phaseOut) * reduce);
          }
          else {
            answer = Math.Min(cap, earned * .062M);
          }
        }
      }

      return answer;
    }

    

    /// <summary>
    /// Finds the largest allowance count whose monthly withholding still reaches the target monthly
    /// tax, and reports any shortfall as estimated taxes when no allowance fits.
    /// </summary>
    public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings,
      decimal targetAnnualIncomeTax, west.tax.TaxPackage fedTaxPkg)
    {
      WithholdingDetails wd = new WithholdingDetails();
      bool isMarriedViaSettings = pSettings.IsFilingAsMarried;
      wd.WithholdingAllowance = 0M;
      wd.WithholdingAllowanceCount = 0;
      wd.Withholding = 0M;
      decimal taxablePay = ((TaxPayerBase)p).TaxableWages / 12m;
      // Target is the annual tax plus EIC, spread over 12 months and floored at zero.
      decimal minWithhold = Math.Max((targetAnnualIncomeTax + ((TaxPackage)fedTaxPkg).EIC) / 12m, 0M);
      TaxRateSchedule taxSchedule = Data.WithholdingTables[isMarriedViaSettings
        ? MaritalStatus.Married
        : MaritalStatus.Unmarried];
      Bracket irrelevant = null;
      wd.Aeic = 0m;
      if (taxablePay > 0m) {
        wd.WithholdingAllowance = Data.WhAllowance;
        wd.Withholding = taxSchedule.getTax(taxablePay, out irrelevant);
        // Adds one allowance at a time until withholding drops to the target or below, then steps
        // back one so withholding stays above it; with no allowances the loop is skipped.
        while ((wd.Withholding - minWithhold) > 0M) {
          wd.WithholdingAllowanceCount = wd.WithholdingAllowanceCount + 1;
          wd.Withholding = taxSchedule.getTax(taxablePay
            - (wd.WithholdingAllowanceCount * wd.WithholdingAllowance), out irrelevant);
        }
        if (wd.WithholdingAllowanceCount > 0) {
          // one less allowance (so it can be > 0), recalculate withholding
          wd.WithholdingAllowanceCount = wd.WithholdingAllowanceCount - 1;
          wd.Withholding = taxSchedule.getTax(taxablePay
            - (wd.WithholdingAllowanceCount * wd.WithholdingAllowance), out irrelevant);
        }
      }
      else {
        wd.Withholding = taxSchedule.getTax(taxablePay, out irrelevant);
      }
      // Estimated tax is needed only when even zero allowances fall short of the target.
      wd.EstimatedTaxes = (wd.WithholdingAllowanceCount == 0)
        ? Math.Max(minWithhold - wd.Withholding, 0M)
        : 0M;

      bool aeic = ((IUsTaxSettings)pSettings).IncludeAeic;
      if (aeic && (((TaxPackage)fedTaxPkg).EIC > 0M)) {
        // Head of household and single use the unmarried advance EIC table; every other filing
        // status uses the married one.
        MaritalStatus maritalStatus = (
          ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold ||
          ((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single)
          ? MaritalStatus.Unmarried
          : MaritalStatus.Married;
        wd.Aeic = Data.AeicFormulas[maritalStatus].GetCredit(taxablePay);
      }
      else {
        wd.Aeic = 0M;
      }

      return wd;
    }

    

    /// <summary>
    /// Static, so one value is shared by every calculator built with the same TaxDataType.
    /// </summary>
    protected static TaxDataType mTaxData = default(TaxDataType);
    /// <summary>
    /// Used to determine max age of child under who has an earned income credit for a given year
    /// </summary>
    protected static readonly int MaxEicAge = 18;
    /// <summary>
    /// Used to determine max age of child under who has a child tax credit for a given year
    /// </summary>
    protected static readonly int MaxCtcAge = 16;
    /// <summary>
    /// Placeholder for 2008; initData resets it to December 31 of base.Year during construction,
    /// and qualifyDependents measures ages against it.
    /// </summary>
    private DateTime mLastDayOfTaxYear = new DateTime(2008, 12, 31);
  }


}

/*
 * Computes a US federal return for one tax year and also suggests a withholding setup. Calculate
 * builds a fresh TaxPackage, computes payroll and self-employment taxes for each filer, marks
 * which dependents qualify for which credits, and then calcForm1040 fills Form 1040 from top to
 * bottom. Along the way it calls schedule, form and worksheet methods that read and write the
 * shared forms on ustp, so many steps rely on lines an earlier step has filled and the call order
 * matters. Rates, brackets and thresholds come from the static tax data, mostly through
 * FilingStatusData for the current filing status.
 */
using System;
using System.Collections.Generic;
using System.Text;
using west.support;
using west.tax;

namespace west.tax.us.y2012
{
  /// <summary>
  /// The class is generic over the tax-data type, so each closed type has its own static mTaxData.
  /// Every rate and threshold used below is read from that object.
  /// </summary>
  public class USTaxCalculator<TaxDataType> : USTaxCalculatorBase where TaxDataType : class, ITaxData
  {
    /// <summary>
    /// This constructor fixes the year at 2012. initData then sets the year-end date from Year.
    /// </summary>
    public USTaxCalculator(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator) : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2012)
    {
      initData();
    }
    /// <summary>
    /// Lets callers reuse these rules for another year. Several branches below test Year, for
    /// example the itemized-deduction limit and the 20% capital-gains tier, which apply only after
    /// 2012.
    /// </summary>
    public USTaxCalculator(MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year) : base(Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year)
    {
      initData();
    }
    /// <summary>
    /// initData is virtual and both constructors call it. An override therefore runs before a
    /// derived constructor's body and cannot rely on fields that body sets.
    /// </summary>
    protected virtual void initData() { mLastDayOfTaxYear = new DateTime(Year, 12, 31); }
    /// <summary>
    /// Year-end date used for dependent ages and for the no-child EIC age test. initData overwrites
    /// this initializer with the date for Year.
    /// </summary>
    private DateTime mLastDayOfTaxYear = new DateTime(2012, 12, 31);
    public override west.tax.TaxPackage CreateTaxPackage() { return new west.tax.us.y2012.TaxPackage(Year); }
    /// <summary>
    /// Inclusive upper age limits; qualifyDependents compares them with &lt;= in its automatic
    /// credit checks.
    /// </summary>
    protected static readonly int MaxEicAge = 18;
    protected static readonly int MaxCtcAge = 16;
    #region accessors
    public TaxDataType Data { get { return mTaxData; } }
    /// <summary>
    /// Direct cast of the master package's US package; if a different package type were stored
    /// there, the cast would throw InvalidCastException.
    /// </summary>
    public TaxPackage UsTaxPackage { get { return (west.tax.us.y2012.TaxPackage)mMasterTp.UsTaxPackage; } }
    public TaxPackage ustp { get { return UsTaxPackage; } }
    public west.tax.TaxPackage StateTaxPackage { get { return mMasterTp.StateTaxPackage; } }
    public west.tax.TaxPackage statetp { get { return StateTaxPackage; } }
    public IUsTaxSettings UsTaxSettings { get { return (IUsTaxSettings)Settings; } }
    public IUsTaxSettings settings { get { return UsTaxSettings; } }
    public ITaxPayer payer { get { return Payer; } }
    #endregion
    /// <summary>
    /// A static field, shared by all instances with the same TaxDataType. It starts as null, so
    /// Data and every rate lookup depend on it being assigned before any calculation.
    /// </summary>
    protected static TaxDataType mTaxData = default(TaxDataType);

    /// <summary>
    /// The order matters. Payroll and SE taxes must exist before calcForm1040, because the SE
    /// deduction and Form 8812 read them. Dependents must be qualified and counted before the
    /// exemption, CTC, EIC and child-care steps use the effective counts. The spouse's payroll
    /// taxes are computed only for joint filers.
    /// </summary>
    public override MasterTaxPackage Calculate()
    {
      mMasterTp.UsTaxPackage = CreateTaxPackage();
      calculatePayrollAndSeTaxes(payer.PrimaryPayer, ustp.PayrollSeTaxes);
      if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
      {
        calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes);
      }
      this.qualifyDependents();
      this.determineDependentCount();
      calcForm1040();
      return mMasterTp;
    }

    /// <summary>
    /// Social security applies to wages up to the FICA basis, and the unused part of the basis is
    /// left in SetBasis for self-employment tax. Example with a basis of 110,000: wages 50,000 and
    /// HSA 0 give SS = 50,000 × FicaRate and leave SetBasis 60,000. Net SE income of 80,000 is then
    /// taxed only on 60,000.
    /// </summary>
    protected void calculatePayrollAndSeTaxes(ITaxPayer p, PayrollAndSETaxes pseTaxes)
    {
      var ussettings = settings;
      // For an MFJ settings object of type In, each partner's own settings decide which taxes are
      // included.
      if ((settings is MfjTaxSettings) && (settings.MfjType == MfjType.In))
      {
        ussettings = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
      }
      decimal taxableWages = p.PayrollTaxableWages;
      decimal hsa = p.HealthSavingsAccountDeduction;
      decimal basis = Data.FicaBasis;
      // SetBasis starts at the full basis. A filer with no wages, or with social security
      // excluded, therefore keeps the whole basis for SE tax.
      pseTaxes.SetBasis = Data.FicaBasis;
      if (ussettings.IncludeSocialSecurity && taxableWages > 0)
      {
        // Under the basis, the HSA deduction reduces the taxed wages. Over it, tax is the basis
        // times the rate, with no HSA reduction, and no basis is left for SE tax.
        if (taxableWages <= basis)
        {
          pseTaxes.SocialSecurity = (taxableWages - hsa) * Data.FicaRate;
          pseTaxes.SetBasis = basis - taxableWages;
        }
        else
        {
          pseTaxes.SocialSecurity = basis * Data.FicaRate;
          pseTaxes.SetBasis = 0;
        }
      }
      else
      {
        pseTaxes.SocialSecurity = 0;
      }

      // Net SE income is the scaled amount. Both the SE tax and the SE part of Medicare require it
      // to exceed SelfEmpFloor and require SE tax to be enabled.
      var seIncome = p.SelfEmployedIncome * Data.SelfEmpNetMult;
      bool workingSetThreshold = ussettings.IncludeSet && (seIncome > Data.SelfEmpFloor);
      if (workingSetThreshold)
      {
        // Only income up to the remaining basis gets the SE rate: min(seIncome, SetBasis) ×
        // SelfEmpRate.
        pseTaxes.SeTax = ((seIncome <= pseTaxes.SetBasis) ? Data.SelfEmpRate * seIncome : Data.SelfEmpRate * pseTaxes.SetBasis);
      }
      else
      {
        pseTaxes.SeTax = 0;
      }
      if (ussettings.IncludeMedicare)
      {
        // Medicare has no basis cap. Wages (less HSA) and all net SE income above the floor are
        // taxed at their own rates.
        pseTaxes.MedicareDueToWages = ((taxableWages > 0) ? Data.MedicareWageRate * (taxableWages - hsa) : 0);
        pseTaxes.MedicareDueToSe = ((workingSetThreshold && seIncome > 0) ? Data.MedicareSelfEmpRate * seIncome : 0);
      }
      else
      {
        pseTaxes.MedicareDueToWages = 0;
        pseTaxes.MedicareDueToSe = 0;
      }
    }

    bool IncludeSpouse
    {
      get { return settings.FilingStatus == FilingStatus.MarriedFilingJoint; }
    }
    /// <summary>
    /// Combines wages (floored at 0) and SE income (only when SE tax is included) for both filers.
    /// The tax is the excess over the bracket threshold times its rate, split in proportion to each
    /// filer's share. Example: primary 150,000 and spouse 50,000 give percentPrimary 0.75, so 75%
    /// goes to the primary filer and the rest to the spouse. Returns the combined amount, which is
    /// 0 when there is no bracket or Medicare is excluded.
    /// </summary>
    protected decimal calculateAdditionalMedicareTaxes()
    {
      var primarySe = ustp.PayrollSeTaxes;
      var primary = payer.PrimaryPayer;
      ITaxPayer spouse = (IncludeSpouse) ? payer.TaxSpouse : null;
      decimal additionalMedicareTax = 0.0m;

      var tb = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
      if (tb != null && settings.IncludeMedicare)
      {
        decimal percentPrimary = 1.0m;
        decimal startThreshold = tb.IncomeThreshold;
        decimal primarySeIncome = settings.IncludeSet ? Math.Max(primary.SelfEmployedIncome, 0) : 0;
        decimal primaryMedicableWagesAndTips = (Math.Max(primary.Wages, 0) + primarySeIncome);
        decimal spouseMedicableWagesAndTips = 0;
        if (IncludeSpouse)
        {
            decimal spouseSeIncome = settings.IncludeSet ? Math.Max(spouse.SelfEmployedIncome, 0) : 0;
            spouseMedicableWagesAndTips = (Math.Max(spouse.Wages, 0) + spouseSeIncome);
            // Guards the division. When both amounts are zero, percentPrimary stays 1 and the tax
            // is zero anyway.
            if (primaryMedicableWagesAndTips != 0 || spouseMedicableWagesAndTips != 0)
            {
                percentPrimary = primaryMedicableWagesAndTips / (primaryMedicableWagesAndTips + spouseMedicableWagesAndTips);
            }
        }

        additionalMedicareTax = (Math.Max(primaryMedicableWagesAndTips + spouseMedicableWagesAndTips - startThreshold, 0) * tb.TaxRate);
        primarySe.AdditionalMedicare = additionalMedicareTax * percentPrimary;
        if (IncludeSpouse && spouse != null)
        {
            // The spouse gets the remainder rather than a second product, so the two shares always
            // add up exactly to the total.
            ustp.SpousePayrollSeTaxes.AdditionalMedicare = additionalMedicareTax - primarySe.AdditionalMedicare;
        }
      }

      return additionalMedicareTax;
    }

    /// <summary>
    /// Estimates state tax on investment income as net investment income times the state package's
    /// effective rate.
    /// </summary>
    private decimal getStateInvTaxDeduction()
    {
        return payer.NetInvestmentIncome * MasterTaxPackage.StateTaxPackage.EffectiveTaxRate;
    }

    private decimal getItemizedPhaseoutRate()
    {
        return (ustp.ItemDedWs.line1 != decimal.Zero) ? ustp.ItemDedWs.line12 / ustp.ItemDedWs.line1 : 1.0m;
    }
    /// <summary>
    /// For 2011 and 2012, a total SE tax below the limit gives 0.5751 × tax; for example, 1,000
    /// gives 575.10. At or above the limit it gives half the tax plus 0.0751 × limit rounded to a
    /// whole amount. In other years it is simply half.
    /// </summary>
    private decimal calculateSeTaxDeduction()
    {
        decimal deduction;
        decimal totalSeTax = ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
        if (Year == 2011 || Year == 2012)
        {
            decimal seSocSecLimit = Data.FicaBasis * (Data.SelfEmpRate + Data.MedicareSelfEmpRate);
            deduction = (totalSeTax < seSocSecLimit)
                ? .5751m * totalSeTax
                : .5m * totalSeTax + Math.Round(.0751m * seSocSecLimit);
        }
        else
        {
            deduction = totalSeTax / 2;
        }
        return deduction;
      }

    /// <summary>
    /// Fills Form 1040 in dependency order: income and AGI first, then the age/blind boxes that the
    /// standard deduction reads, then deductions, taxable income, regular tax, AMT, credits, other
    /// taxes, payments and the balance. Moving a step earlier can make it read a line that is not
    /// yet set.
    /// </summary>
    private void calcForm1040()
    {
      Form1040 f1040 = ustp.F1040;
      SchedD schedD = ustp.SchedD;
      // The form is cleared before reuse so values from an earlier run cannot leak into lines this
      // pass leaves unset.
      if (f1040.Used)
      {
        f1040.Clear();
      }
      f1040.Used = true;
      ustp.FilingStatus = settings.FilingStatus;
      calcForm1040UpToAGI();

      #region determine elderly and/or blind
      int exemptionCountForElderlyOrBlind = 0;
      // Age is measured as of January 1 after the tax year, not at year end.
      DateTime startOf2015 = new DateTime(Year + 1, 1, 1);

      if (payer.GetAgeAsOf(startOf2015) >= 65)
      {
        f1040.line39aBox1 = true;
        exemptionCountForElderlyOrBlind++;
      }
      if (payer.Blind)
      {
        f1040.line39aBox2 = true;
        exemptionCountForElderlyOrBlind++;
      }
      if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
      {
          ITaxPayer spouse = payer.TaxSpouse;
          if (spouse.GetAgeAsOf(startOf2015) >= 65)
        {
          f1040.line39aBox3 = true;
          exemptionCountForElderlyOrBlind++;
        }
        if (spouse.Blind)
        {
          f1040.line39aBox4 = true;
          exemptionCountForElderlyOrBlind++;
        }
      }
      // calcStandardDeduction reads this count to add the extra amount per checked box.
      f1040.line39a = exemptionCountForElderlyOrBlind;
      f1040.line39b = false;
      #endregion

      #region deductions and state tax if calculator exists
      if (mStateTaxCalculator != null)
      {
          //only get the state tax data the first time through
          if ((MasterTaxPackage.StateTaxPackage) == null)
          {
              MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
              bool oldAM = AnnotationMode;
              try
              {
                  // A preliminary Schedule A, and Form 2441 when the credit applies, are computed
                  // with annotations off before the state calculator runs. The finally block
                  // restores the previous mode even if one of them throws.
                  AnnotationMode = false;
                  calcForm1040SchedA();
                  if ((UsTaxSettings.IncludeCcdc && ustp.EffectiveCccCount > 0))
                  {
                      calcForm2441();
                  }
              }
              finally
              {
                  AnnotationMode = oldAM;
              }
              mStateTaxCalculator.Calculate();
          }
      }
      else
      {
          // With no state calculator the state package is null, so Schedule A claims no state
          // income tax.
          MasterTaxPackage.StateTaxPackage = null;
      }

      ustp.StandardDeduction = calcStandardDeduction();
      // Schedule A is recomputed here, now with any state liability available, and clamped at
      // zero.
      ustp.ItemizedDeduction = this.NotLessThanZero(calcForm1040SchedA());
      decimal deduction = 0;
      // Reads both deduction values, so they must be stored first.
      if (shouldItemize())//if itemize exceed standard then itemize
      {
        deduction = ustp.ItemizedDeduction;
        ustp.Itemized = true;
      }
      else
      {
        deduction = ustp.StandardDeduction;
        ustp.Itemized = false;
      }
      f1040.line40 = ustp.DeductionsTotal = deduction;
      #endregion

      f1040.line41 = f1040.line38 - f1040.line40;

      f1040.line42 = calcPersonalExemption();
      // Taxable income is never below zero, even when deductions and exemptions exceed AGI.
      f1040.line43 = this.NotLessThanZero(f1040.line41 - f1040.line42);

      #region calculate income tax
      Bracket taxBracket = null;
      SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;
      DivCgWs divCgWs = ustp.DivCgWs;
      // Without Schedule D, the worksheet depends only on qualified dividends. With Schedule D,
      // calcForm1040SchedD already chose it.
      if (!schedD.Used)
      {
          ustp.TaxWorksheet = payer.QualifiedDividends > 0 ? divCgWs : null;
      }

      // Picks the tax computation from the worksheet chosen earlier. Each path also returns the
      // bracket, which is stored as IncomeTaxBracket.
      if (ustp.TaxWorksheet == schedDTaxWs)
      {
          f1040.line44 = this.calcSchedDTaxWorksheet(out taxBracket);
      }
      else if (ustp.TaxWorksheet == divCgWs)
      {
          f1040.line44 = Year >= 2013 
              ? this.calcForm1040QualDivCapGainTaxWorksheetWithNewBracket(out taxBracket) 
              : this.calcForm1040QualDivCapGainTaxWorksheet(out taxBracket);
      }
      else
      {
          f1040.line44 = getTaxOwed(settings.FilingStatus, f1040.line43, out taxBracket);
      }
      ustp.IncomeTaxBracket = taxBracket;
      #endregion

      f1040.line45 = calcForm6251();
      f1040.NiiTax = MedicareFromNII();
      f1040.AmTax = this.calculateAdditionalMedicareTaxes();
      f1040.line46 = f1040.line44 + f1040.line45;
      f1040.line47 = 0;
      if (UsTaxSettings.IncludeCcdc && ustp.EffectiveCccCount > 0)
      {
        f1040.line48 = calcForm2441();
      }
      else
      {
        f1040.line48 = 0;
      }
      f1040.line49 = 0;
      f1040.line50 = 0;
      f1040.line51 = UsTaxSettings.IncludeCtc ? calcCtc() : 0;
      f1040.line52 = 0;
      f1040.line53 = 0;
      f1040.line54 = f1040.SumRangeDec(Form1040.L47, Form1040.L53);
      f1040.line55 = this.NotLessThanZero(f1040.line46 - f1040.line54);
      // Combined SE tax for both filers, from the amounts Calculate computed before this method
      // ran.
      f1040.line56 = //SE TAX:
          ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
      f1040.line57 = 0;
      f1040.line58 = 0;
      f1040.line59a = 0;
      f1040.line59b = 0;
      f1040.line60 = 0;
      f1040.line61 = f1040.SumRangeDec(Form1040.L55, Form1040.L60);

      #region Successors to line 61 are payments
      f1040.line62 = 0;
      f1040.line63 = 0;
      f1040.line64a = settings.IncludeEic ? calcSchedEic() : 0;
      f1040.line64b = payer.NonTaxableCombatPay;
      ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
      f1040.line65 = settings.IncludeCtc ? this.calcForm8812() : 0;
      f1040.line66 = 0;
      f1040.line67 = 0;
      f1040.line68 = 0;
      f1040.line69 = 0;
      f1040.line70 = 0;
      f1040.line71 = 0;
      f1040.line72 = f1040.SumDec(Form1040.L62, Form1040.L63, Form1040.L64a) + f1040.SumRangeDec(Form1040.L65, Form1040.L71);
      #endregion

      f1040.line73 = 0;
      f1040.line74a = 0;
      f1040.line75 = 0;
      // Total tax less payments, plus the NII tax and Additional Medicare tax. A positive result
      // is an amount owed; a negative one is an overpayment.
      f1040.line76 = (f1040.line61 + 0) - f1040.line72 + f1040.NiiTax + f1040.AmTax;
    }

    /// <summary>
    /// Builds the NII calculator from the bracket, AGI, investment income and the itemized-phaseout
    /// ratio. A user-supplied basis is used when calculated NII is turned off. The same amount due
    /// is stored for both filers and returned.
    /// </summary>
    private decimal MedicareFromNII()
    {
        var bracketUnearnedIncome = Data.FilingStatusData[settings.FilingStatus].UnearnedIncomeMedicareContributionBracket;
        if (bracketUnearnedIncome != null)
        {
            ustp.MedicareFromNii = new MedicareNiiTaxCalculator()
            {
                AgiThreshold = bracketUnearnedIncome.IncomeThreshold,
                TaxRate = bracketUnearnedIncome.TaxRate,
                AGI = ustp.Agi,
                UseCustomTaxBasis = !settings.UseCalculatedNII,
                CustomTaxBasis = settings.CustomNiiBasis,
                GrossInvIncome = payer.NetInvestmentIncome,
                ItemDedPhaseoutRate = getItemizedPhaseoutRate()
            };

            // When state taxes are included, the estimated state tax on investment income is
            // passed to the NII calculation.
            if (settings.IncludeStateTaxes)
            {
                //compute state deductions for MNC on Inv income
                ustp.MedicareFromNii.StateTaxOnInvIncome = getStateInvTaxDeduction();
            }
            ustp.PayrollSeTaxes.UnearnedIncomeMedicareContributionTax = ustp.MedicareFromNii.NiiTaxDue;
            if (IncludeSpouse)
            {
                ustp.SpousePayrollSeTaxes.UnearnedIncomeMedicareContributionTax = ustp.MedicareFromNii.NiiTaxDue;
            }
        }
        return ustp.MedicareFromNii.NiiTaxDue;
    }

    /// <summary>
    /// Itemizes when forced to, or in automatic mode when itemized strictly exceeds standard. A tie
    /// uses the standard deduction.
    /// </summary>
    private bool shouldItemize()
    {
        bool doItemize = false;
        if (((settings.EffectiveDeductionMethod == DeductionMethod.Automatic) && (ustp.ItemizedDeduction > ustp.StandardDeduction))
            || (settings.EffectiveDeductionMethod == DeductionMethod.Itemized))
        {
            doItemize = true;
        }
        else
        {
            doItemize = false;
        }
        return doItemize;
    }
    private decimal calcForm1040UpToAGI()
    {
      Form1040 f1040 = ustp.F1040;
      SchedD schedD = ustp.SchedD;
      ustp.FilingStatus = settings.FilingStatus;
      f1040.line1 = (settings.FilingStatus == FilingStatus.Single);
      f1040.line2 = (settings.FilingStatus == FilingStatus.MarriedFilingJoint);
      f1040.line3 = (settings.FilingStatus == FilingStatus.MarriedFilingSeparate);
      f1040.line4 = (settings.FilingStatus == FilingStatus.HeadOfHousehold);
      f1040.line5 = (settings.FilingStatus == FilingStatus.SurvivingSpouse);

      f1040.line6c4 = ustp.EffectiveCtcCount;
      f1040.line6d = calculateNumberOfExemptions();
      decimal wagesTaxable = payer.TaxableWages;
      // Taxable wages are taken as already reduced. The annotation only records the
      // health-insurance amount in annotation mode.
      if (AnnotationMode && payer.HealthInsurancePreTaxWageDed > 0)
      {
          ustp.Annotate(f1040.Lines[Form1040.L7], String.Format("Wages reduced by health insurance deduction in the amount of ${0}", payer.HealthInsurancePreTaxWageDed));
      }

      f1040.line7 = wagesTaxable;
      f1040.line8a = payer.TaxableInterest;
      f1040.line8b = payer.TaxExemptInterest;
      f1040.line9a = payer.NonqualifiedDividends + payer.QualifiedDividends;
      f1040.line9b = payer.QualifiedDividends;
      f1040.line10 = payer.TaxableRefunds;
      f1040.line11 = payer.CalculateTaxableSpousalSupportIncome(settings);
      f1040.line12 = payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
      //calc 13
      if (payer.ShortTermCapitalGain != 0 || payer.LongTermCapitalGain != 0 || payer.UnrecapturedSec1250Gain != 0)
      {
        // Schedule D runs only when any capital item is nonzero.
        f1040.line13 = this.calcForm1040SchedD();
      }
      else
      {
        // Otherwise a Schedule D left from an earlier run is cleared so it cannot influence the
        // tax worksheet choice or AMT.
        if (ustp.SchedD.Used) ustp.SchedD.Clear();
        f1040.line13 = 0;
      }

      f1040.line14 = payer.OtherGains;
      f1040.line15a = 0;
      f1040.line15b = payer.IraDistributions;
      f1040.line16a = 0;
      f1040.line16b = payer.PensionDistributions;
      f1040.line17 = payer.RentalIncome + payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomeSEtaxable;
      f1040.line18 = payer.FarmIncome;
      f1040.line19 = payer.UnemploymentCompensation;
      f1040.line20a = payer.SocialSecurityBenefits;
      f1040.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;

      decimal seTaxDeduction = calculateSeTaxDeduction();
      f1040.line27 = seTaxDeduction;
      f1040.line23 = AdjustEducatorExpensesCap(payer.EducatorExpenses);
      f1040.line24 = payer.BusinessExpenses;
      f1040.line25 = payer.HealthSavingsAccountDeduction;
      f1040.line31a = payer.CalculateSupportPaid(settings);
      f1040.line26 = payer.MovingExpenses;
      f1040.line28 = payer.SelfEmployedSep;
      // SE health insurance to AGI is the smaller of SE income less the SE deduction (floored at
      // 0) and the deduction times SelfEmpHeaInsDed. Example: SE income 10,000, SE deduction 700
      // and a product of 12,000 give 9,300.
      f1040.line29 = ustp.HealthInsFromSeToAgi = Math.Min(this.NotLessThanZero(payer.SelfEmployedIncome - seTaxDeduction), payer.SelfEmployedHealthInsuranceDeduction * USTaxCalculator<TaxDataType>.mTaxData.SelfEmpHeaInsDed);
      ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
      f1040.line30 = payer.EarlyWithdrawalPenalty;
      f1040.line32 = payer.IraDeduction + payer.OtherAdjustmentsToIncome + payer.MandatoryRetirementContributions;
      f1040.line20b = calculateFicaWorksheet();
      f1040.line22 =
          f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a) +
          f1040.SumRangeDec(Form1040.L10, Form1040.L14) +
          f1040.SumDec(Form1040.L15b, Form1040.L16b) +
          f1040.SumRangeDec(Form1040.L17, Form1040.L19) +
          f1040.SumDec(Form1040.L20b, Form1040.L21);
      f1040.line33 = payer.StudentLoanInterest; // student loan interest is included in agi immediately following line 32
      f1040.line36 = f1040.SumRangeDec(Form1040.L23, Form1040.L31a) +
                     f1040.SumRangeDec(Form1040.L32, Form1040.L35);

      return f1040.line38 = f1040.line37 = (f1040.line22 - f1040.line36);
    }

    /// <summary>
    /// Caps educator expenses at 500 for joint filers and 250 otherwise. Amounts under the cap,
    /// including negative ones, pass through unchanged.
    /// </summary>
    private decimal AdjustEducatorExpensesCap(decimal educatorExpenses)
    {
        decimal singleOrMarriedSepEducatorExpenseCap;
        decimal marriedFilingJointEducatorExpenseCap;
        // educators may claim the lessor of their qualified educator expenses or a capped amount
        singleOrMarriedSepEducatorExpenseCap = new decimal(250);
        marriedFilingJointEducatorExpenseCap = new decimal(500);
        if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
        {
            return educatorExpenses < marriedFilingJointEducatorExpenseCap ? educatorExpenses : marriedFilingJointEducatorExpenseCap;
        }
        else
        {
            return educatorExpenses < singleOrMarriedSepEducatorExpenseCap ? educatorExpenses : singleOrMarriedSepEducatorExpenseCap;
        }        
    }

    /// <summary>
    /// User mode takes all four counts from settings. AutomaticForDependents takes special,
    /// personal and spouse counts from settings but the dependent count from qualification.
    /// Automatic mode gives 1 personal exemption, 1 spouse exemption for joint filers, the
    /// qualified dependents and the user's special count. Each branch stores the parts on ustp and
    /// returns their sum.
    /// </summary>
    protected int calculateNumberOfExemptions()
    {
      int count = 0;
      if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
      {
        ustp.DependentExemptions = settings.UserExemptions.Dependent;
        ustp.SpecialExemptions = settings.UserExemptions.Special;
        ustp.PersonalExemptions = settings.UserExemptions.Personal;
        ustp.SpouseExemptions = settings.UserExemptions.Spouse;
        count = settings.UserExemptions.Total;
      }
      else if (settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
      {
        count += ustp.SpecialExemptions = settings.UserExemptions.Special;
        count += ustp.PersonalExemptions = settings.UserExemptions.Personal;
        count += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
        count += ustp.DependentExemptions = ustp.EffectiveDependentCount;
      }
      else
      {
        ++count;
        ustp.PersonalExemptions = 1;

        if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
        {
          ustp.SpouseExemptions = 1;
          ++count;
        }
        count += ustp.DependentExemptions = ustp.EffectiveDependentCount;
        count += ustp.SpecialExemptions = settings.UserExemptions.Special;
      }
      return count;
    }
    /// <summary>
    /// Looks up the regular tax for an amount on the filing status's schedule and returns the
    /// matching bracket through the out parameter.
    /// </summary>
    private decimal getTaxOwed(FilingStatus filingStatus, decimal amount, out Bracket bracket)
    {
      return mTaxData.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax(amount, out bracket);
    }
    protected virtual decimal calcForm1040SchedA()
    {
      Form1040 f1040 = ustp.F1040;
      SchedA schedA = ustp.SchedA;
      if (schedA.Used)
      {
        schedA.Clear();
      }
      schedA.Used = true;
      var fsData = mTaxData.FilingStatusData[settings.FilingStatus];
      schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA + payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + payer.UninsuredChildrenHealthExpenses;
      schedA.line2 = ustp.Agi;

      short age = payer.PrimaryPayer.GetAgeAsOf(new DateTime(2013, 12, 31));
      if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
      {
          age = Math.Max(age, payer.TaxSpouse.GetAgeAsOf(new DateTime(2013, 12, 31)));
      }
      // The medical floor is 7.5% of AGI if the older filer is 65 or over; otherwise it is
      // MedicalDeductionCap. Example: AGI 60,000 at 7.5% leaves only medical costs above 4,500.
      decimal percentMedicalCost = age >= 65 ? 0.075m : mTaxData.MedicalDeductionCap;

      schedA.line3 = this.NotLessThanZero(schedA.line2 * (percentMedicalCost));
      schedA.line4 = this.NotLessThanZero(schedA.line1 - (schedA.line3));

      decimal stateTaxDeduction = 0.0m;
      if (StateTaxPackage != null && ((settings as IUsTaxSettings).ItemizeStateTaxes))
      {
          string id = ((ObjId)mPayer).Id;
          // A filer who is not filing jointly uses their own liability when the state package has
          // an entry for their id. Otherwise the whole state liability is used.
          if ((settings.FilingStatus != FilingStatus.MarriedFilingJoint) && (StateTaxPackage.PayerLiability.ContainsKey(id)))
          {
              stateTaxDeduction = StateTaxPackage.PayerLiability[id];
          }
          else
          {
              stateTaxDeduction = StateTaxPackage.TaxLiability;
          }
          decimal stateSalesTaxDeduction = stateTaxDeduction;

          if (Year <= 2011)
          {
              switch (UsTaxSettings.StateSalesTaxDeductionOption)
              {
                  case StateSalesTaxDeductionOption.Automatic:
                      if (stateSalesTaxDeduction >= payer.CaStateSalesTaxPaid)
                      {
                          stateTaxDeduction = stateSalesTaxDeduction;
                          schedA.line5a = true;
                      }
                      else
                      {
                          stateTaxDeduction = payer.CaStateSalesTaxPaid;
                          schedA.line5b = true;
                      }
                      break;
                  case StateSalesTaxDeductionOption.Sales:
                      stateTaxDeduction = payer.CaStateSalesTaxPaid;
                      schedA.line5b = true;
                      break;
                  case StateSalesTaxDeductionOption.Income:
                      stateTaxDeduction = stateSalesTaxDeduction;
                      schedA.line5a = true;
                      break;
                  default:
                      stateTaxDeduction = stateSalesTaxDeduction;
                      schedA.line5a = true;
                      break;
              }
          }
          else
          {
              // In later years only the state income-tax amount is used.
              stateTaxDeduction = stateSalesTaxDeduction;
              schedA.line5a = true;
          }
      }

      schedA.line5 = stateTaxDeduction;

      schedA.line6 = payer.PropertyTax;
      schedA.line7 = 0;
      schedA.line8 = 0;
      schedA.line9 = schedA.SumRangeDec(SchedA.L5, SchedA.L8);
      schedA.line10 = payer.DeductibleInterestExpense;
      schedA.line11 = 0;
      schedA.line12 = 0;
      schedA.line13 = 0;
      schedA.line14 = 0;
      schedA.line15 = schedA.SumRangeDec(SchedA.L10, SchedA.L14);
      // Example: AGI 40,000 and gifts of 25,000 allow 20,000.
      schedA.line16 = Math.Min(payer.CharitableContributions, ustp.Agi / 2);
      schedA.line17 = 0;
      schedA.line18 = 0;
      schedA.line19 = schedA.SumRangeDec(SchedA.L16, SchedA.L18);
      schedA.line20 = 0;
      schedA.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
      schedA.line22 = 0;
      schedA.line23 = payer.MiscellaneuosItemizedDeductions;
      schedA.line24 = schedA.SumRangeDec(SchedA.L21, SchedA.L23);
      schedA.line25 = f1040.line38;
      schedA.line26 = this.NotLessThanZero(schedA.line25 * .02m);
      schedA.line27 = this.NotLessThanZero(schedA.line24 - (schedA.line26));
      schedA.line28 = 0;
      // The limit worksheet runs only above the threshold and after 2012. Otherwise the total is
      // not limited, and ItemDedWs is marked unused so later readers ignore it.
      if (f1040.line38 > fsData.ItemDedThresh && Year > 2012)
      {
          calcItemizedDeductionWorksheet();
      }
      else
      {
          if (AnnotationMode && Year == 2012)
          {
              ustp.Annotate(schedA.Lines[SchedA.L29], "Itemized eductions are not limited for 2012");
          }
          ustp.ItemDedWs.Used = false;
          schedA.line29 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);
      }
      return schedA.line29;
    }

    private decimal calculateFicaWorksheet()
    {
      Form1040 f1040 = ustp.F1040;

      SSBeneWs ssbeneWs = ustp.SSBeneWs;
      if (ssbeneWs.Used)
      {
        ssbeneWs.Clear();
      }
      ssbeneWs.Used = true;
      ssbeneWs.line1 = f1040.line20a;
      if (ssbeneWs.line1 <= 0) return 0;
      ssbeneWs.line2 = ssbeneWs.line1 / 2;
      ssbeneWs.line3 = f1040.SumDec(Form1040.L7, Form1040.L8a, Form1040.L9a, Form1040.L10, Form1040.L11, Form1040.L12, Form1040.L13, Form1040.L14,
        Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18, Form1040.L19, Form1040.L21);
      ssbeneWs.line4 = f1040.line8b;
      ssbeneWs.line5 = ssbeneWs.line2 + ssbeneWs.line3 + ssbeneWs.line4;
      ssbeneWs.line6 = f1040.SumRangeDec(Form1040.L23, Form1040.L32);
      if (ssbeneWs.line6 < ssbeneWs.line5)
      {
        ssbeneWs.line7 = ssbeneWs.line5 - ssbeneWs.line6;
        var fsData = mTaxData.FilingStatusData[settings.FilingStatus];
        if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
        {
          // A separate filer who lived with the spouse has no base amount, so 85% of the excess is
          // taxable, still capped at 85% of benefits.
          ssbeneWs.line16 = ssbeneWs.line7 * .85m;
        }
        else
        {
          ssbeneWs.line8 = fsData.FicaWkshtLine8;
          if (ssbeneWs.line8 > ssbeneWs.line7)
          {
            return 0;
          }
          ssbeneWs.line9 = ssbeneWs.line7 - ssbeneWs.line8;
          ssbeneWs.line10 = fsData.FicaWkshtLine10;
          ssbeneWs.line11 = Math.Max(ssbeneWs.line9 - ssbeneWs.line10, 0);
          ssbeneWs.line12 = Math.Min(ssbeneWs.line10, ssbeneWs.line9);
          ssbeneWs.line13 = ssbeneWs.line12 / 2;
          ssbeneWs.line14 = Math.Min(ssbeneWs.line2, ssbeneWs.line13);
          ssbeneWs.line15 = ssbeneWs.line11 * .85m;
          ssbeneWs.line16 = ssbeneWs.line14 + ssbeneWs.line15;
        }
        ssbeneWs.line17 = ssbeneWs.line1 * .85m;
        ssbeneWs.line18 = Math.Min(ssbeneWs.line16, ssbeneWs.line17);
      }
      return ssbeneWs.line18;
    }


    protected virtual decimal calcItemizedDeductionWorksheet()
    {
      FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
      ItemDedWs itemDedWs = ustp.ItemDedWs;
      SchedA schedA = ustp.SchedA;
      Form1040 form1040 = ustp.F1040;

      if (itemDedWs.Used)
      {
        itemDedWs.Clear();
      }
      itemDedWs.Used = true;

      itemDedWs.line1 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28);
      itemDedWs.line2 = schedA.SumDec(SchedA.L4, SchedA.L14, SchedA.L20);


      if (itemDedWs.line2 > itemDedWs.line1)
      {
        schedA.line29 = itemDedWs.line1;
      }
      else
      {
        itemDedWs.line3 = itemDedWs.line1 - itemDedWs.line2;
        itemDedWs.line4 = itemDedWs.line3 * .8m;
        itemDedWs.line5 = form1040.line38;
        itemDedWs.line6 = fsData.ItemDedThresh;      
        if (itemDedWs.line6 > itemDedWs.line5)
        {
          schedA.line29 = itemDedWs.line1;
        }
        else
        {
          itemDedWs.line7 = itemDedWs.line5 - itemDedWs.line6;
          itemDedWs.line8 = itemDedWs.line7 * 0.03m;
          itemDedWs.line9 = Math.Min(itemDedWs.line4, itemDedWs.line8);
          decimal phaseoutMultiplier = 0;
          itemDedWs.line10 = itemDedWs.line9 * phaseoutMultiplier;
          itemDedWs.line11 = itemDedWs.line9 - itemDedWs.line10;
          schedA.line29 = itemDedWs.line12 = itemDedWs.line1 - itemDedWs.line11;
        }
      }

      return schedA.line29;
    }

    private decimal calcForm1040SchedD()
    {
      FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
      SchedD schedD = ustp.SchedD;

      Form1040 form1040 = ustp.F1040;
      if (schedD.Used)
      {
        schedD.Clear();
      }
      schedD.Used = true;

      decimal netCapitalGain = 0;
      schedD.line7 = payer.ShortTermCapitalGain; //input as if from 8949;
      schedD.line13 = payer.LongTermCapitalDistributions;

      schedD.line15 = payer.LongTermCapitalGain + schedD.line13;
      schedD.line16 = schedD.line7 + schedD.line15;

      if (schedD.line16 < 0)
      {
        schedD.line17 = false;
        schedD.line18 = 0.0m;
        schedD.line19 = 0.0m;
        schedD.line20 = false;
        // A net loss is allowed only up to CapitalLossCap. Example: -7,000 with a cap of 3,000
        // gives -3,000. Qualified dividends alone decide whether the dividend worksheet is used.
        netCapitalGain = schedD.line21 = -Math.Min(Math.Abs(schedD.line16), fsData.CapitalLossCap);
        schedD.line22 = form1040.line9b > 0 ? true : false;
         ustp.TaxWorksheet = schedD.line22 ? ustp.DivCgWs : null;
      }
      else
      {
        netCapitalGain = schedD.line16;
        schedD.line17 = schedD.line15 >= 0 && schedD.line16 >= 0;
        if (!schedD.line17)
        {
          schedD.line18 = 0.0m;
          schedD.line19 = 0.0m;
          schedD.line20 = false;
          schedD.line21 = 0.0m;
          schedD.line22 = form1040.line9b > 0;
          ustp.TaxWorksheet = schedD.line22 ? ustp.DivCgWs : null;
        }
        else
        {
          schedD.line18 = 0.0m;
          schedD.line19 = payer.UnrecapturedSec1250Gain;
          schedD.line20 = schedD.line19 == 0.0m && schedD.line18 == 0.0m;
          // Any unrecaptured section 1250 gain sends the tax to the Schedule D worksheet;
          // otherwise the dividend worksheet is used.
          ustp.TaxWorksheet = schedD.line20 ? ustp.DivCgWs : ustp.SchedDTaxWs;
          schedD.line21 = 0.0m;
        }
      }
      return netCapitalGain;
    }

    /// <summary>
    /// Splits taxable income into an ordinary part and parts taxed at 15%, 25% and 28%, and taxes
    /// them separately. It returns the smaller of that total and the regular tax on all income, and
    /// reports the bracket of whichever was used.
    /// </summary>
    private decimal calcSchedDTaxWorksheet(out Bracket bracket)
    {
      FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
      SchedD schedD = ustp.SchedD;
      SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;
      schedDTaxWs.Used = true;
      schedDTaxWs.line1 = ustp.TaxableIncome;
      schedDTaxWs.line2 = ustp.F1040.line9b;
      schedDTaxWs.line3 = 0.0m;
      schedDTaxWs.line4 = 0.0m;
      schedDTaxWs.line5 = schedDTaxWs.line4 - schedDTaxWs.line3;
      schedDTaxWs.line6 = schedDTaxWs.line2 - schedDTaxWs.line5;
      schedDTaxWs.line7 = Math.Min(schedD.line15, schedD.line16);
      schedDTaxWs.line8 = Math.Min(schedDTaxWs.line3, schedDTaxWs.line4);
      schedDTaxWs.line9 = Math.Max(0, schedDTaxWs.line7 - schedDTaxWs.line8);
      schedDTaxWs.line10 = schedDTaxWs.line6 + schedDTaxWs.line9;
      schedDTaxWs.line11 = schedD.line18 + schedD.line19;
      schedDTaxWs.line12 = Math.Min(schedDTaxWs.line9, schedDTaxWs.line11);
      schedDTaxWs.line13 = schedDTaxWs.line10 - schedDTaxWs.line12;
      schedDTaxWs.line14 = Math.Max(schedDTaxWs.line1 - schedDTaxWs.line13, 0);
      // The top of the 15% bracket marks where the 0% range for qualified gains ends.
      decimal[] bracketBounds = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15m);
      schedDTaxWs.line15 = bracketBounds[1];
      schedDTaxWs.line16 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line15);
      schedDTaxWs.line17 = Math.Min(schedDTaxWs.line14, schedDTaxWs.line16);
      schedDTaxWs.line18 = Math.Max(schedDTaxWs.line1 - schedDTaxWs.line10, 0);
      schedDTaxWs.line19 = Math.Max(schedDTaxWs.line18, schedDTaxWs.line17);
      schedDTaxWs.line20 = schedDTaxWs.line16 - schedDTaxWs.line17;

      if (schedDTaxWs.line1 == schedDTaxWs.line16)
      {
        schedDTaxWs.line21 = 0;
        schedDTaxWs.line22 = 0;
        schedDTaxWs.line23 = 0;
        schedDTaxWs.line24 = 0;
        schedDTaxWs.line25 = 0;
        schedDTaxWs.line26 = 0;
        schedDTaxWs.line27 = 0;
        schedDTaxWs.line28 = 0;
        schedDTaxWs.line29 = 0;
        schedDTaxWs.line30 = 0;
        schedDTaxWs.line31 = 0;
        schedDTaxWs.line32 = 0;
        schedDTaxWs.line33 = 0;
      }
      else
      {
        schedDTaxWs.line21 = Math.Min(schedDTaxWs.line1, schedDTaxWs.line13);
        schedDTaxWs.line22 = schedDTaxWs.line20;
        schedDTaxWs.line23 = Math.Max(0, schedDTaxWs.line21 - schedDTaxWs.line22);
        schedDTaxWs.line24 = schedDTaxWs.line23 * .15m;
        if (schedD.line19 == 0.0m)
        {
          schedDTaxWs.line25 = 0.0m;
          schedDTaxWs.line26 = 0;
          schedDTaxWs.line27 = 0;
          schedDTaxWs.line28 = 0;
          schedDTaxWs.line29 = 0;
          schedDTaxWs.line30 = 0;
        }
        else
        {
          schedDTaxWs.line25 = Math.Min(schedDTaxWs.line9, schedD.line19);
          schedDTaxWs.line26 = schedDTaxWs.line10 + schedDTaxWs.line19;
          schedDTaxWs.line27 = schedDTaxWs.line1;
          schedDTaxWs.line28 = this.NotLessThanZero(schedDTaxWs.line26 - schedDTaxWs.line27);
          schedDTaxWs.line29 = this.NotLessThanZero(schedDTaxWs.line25 - schedDTaxWs.line28);
          schedDTaxWs.line30 = schedDTaxWs.line29 * .25m;
        }

        if (schedD.line18 == 0.0m)
        {
          schedDTaxWs.line31 = 0;
          schedDTaxWs.line32 = 0;
          schedDTaxWs.line33 = 0;
        }
        else
        {
          schedDTaxWs.line31 = schedDTaxWs.SumDec(SchedDTaxWs.L19, SchedDTaxWs.L20, SchedDTaxWs.L23, SchedDTaxWs.L29);
          schedDTaxWs.line32 = schedDTaxWs.line1 - schedDTaxWs.line31;
          schedDTaxWs.line33 = schedDTaxWs.line32 * .28m;
        }
      }

      Bracket bracket1 = null;
      Bracket bracket2 = null;
      schedDTaxWs.line34 = getTaxOwed(ustp.FilingStatus, schedDTaxWs.line19, out bracket1);
      schedDTaxWs.line35 = schedDTaxWs.SumDec(SchedDTaxWs.L24, SchedDTaxWs.L30, SchedDTaxWs.L33, SchedDTaxWs.L34);
      schedDTaxWs.line36 = getTaxOwed(ustp.FilingStatus, schedDTaxWs.line1, out bracket2);
      if (schedDTaxWs.line35 <= schedDTaxWs.line36)
      {
        bracket = bracket1;
        schedDTaxWs.line37 = schedDTaxWs.line35;
      }
      else
      {
        bracket = bracket2;
        schedDTaxWs.line37 = schedDTaxWs.line36;
      }
      return schedDTaxWs.line37;
    }


    private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
    {
      DivCgWs divCgWs = ustp.DivCgWs;
      Form1040 form1040 = ustp.F1040;
      SchedD schedD = ustp.SchedD;
      FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
      divCgWs.Used = true;
      divCgWs.line1 = form1040.line43;
      divCgWs.line2 = form1040.line9b;
      divCgWs.line3 = schedD.Used ? this.NotLessThanZero(Math.Min(schedD.line15, schedD.line16)) : form1040.line13;
      divCgWs.line4 = divCgWs.line2 + divCgWs.line3;
      divCgWs.line5 = 0;
      divCgWs.line6 = this.NotLessThanZero(divCgWs.line4 - divCgWs.line5);
      divCgWs.line7 = this.NotLessThanZero(divCgWs.line1 - divCgWs.line6);
      decimal[] bracketBounds = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15m);
      divCgWs.line8 = bracketBounds[1];
      divCgWs.line9 = Math.Min(divCgWs.line8, divCgWs.line1);
      divCgWs.line10 = Math.Min(divCgWs.line7, divCgWs.line9);
      divCgWs.line11 = divCgWs.line9 - divCgWs.line10;
      divCgWs.line12 = Math.Min(divCgWs.line1, divCgWs.line6);
      divCgWs.line13 = divCgWs.line11;
      divCgWs.line14 = divCgWs.line12 - divCgWs.line13;
      divCgWs.line15 = divCgWs.line14 * mTaxData.LongTermCapGainsRate;
      Bracket bracket1 = null;
      Bracket bracket2 = null;
      divCgWs.line16 = getTaxOwed(settings.FilingStatus, divCgWs.line7, out bracket1);
      divCgWs.line17 = divCgWs.line15 + divCgWs.line16;
      divCgWs.line18 = getTaxOwed(settings.FilingStatus, divCgWs.line1, out bracket2);
      // The worksheet tax is used only when strictly lower; a tie uses the regular tax and its
      // bracket.
      if (divCgWs.line17 < divCgWs.line18)
      {
        bracket = bracket1;
        divCgWs.line19 = divCgWs.line17;
      }
      else
      {
        bracket = bracket2;
        divCgWs.line19 = divCgWs.line18;
      }
      return divCgWs.line19;
    }

    private decimal calcForm1040QualDivCapGainTaxWorksheetWithNewBracket(out Bracket bracket)
    {
        DivCgWs divCgWs = ustp.DivCgWs;
        Form1040 form1040 = ustp.F1040;
        SchedD schedD = ustp.SchedD;
        FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
        divCgWs.Used = true;
        divCgWs.line1 = form1040.line43;
        divCgWs.line2 = form1040.line9b;
        divCgWs.line3 = schedD.Used ? this.NotLessThanZero(Math.Min(schedD.line15, schedD.line16)) : form1040.line13;
        divCgWs.line4 = divCgWs.line2 + divCgWs.line3;
        divCgWs.line5 = 0;
        divCgWs.line6 = this.NotLessThanZero(divCgWs.line4 - divCgWs.line5);
        divCgWs.line7 = this.NotLessThanZero(divCgWs.line1 - divCgWs.line6);
        decimal[] bracketBounds = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15m);
        divCgWs.line8 = bracketBounds[1];
        divCgWs.line9 = Math.Min(divCgWs.line8, divCgWs.line1);
        divCgWs.line10 = Math.Min(divCgWs.line7, divCgWs.line9);
        divCgWs.line11 = divCgWs.line9 - divCgWs.line10;
        divCgWs.line12 = Math.Min(divCgWs.line1, divCgWs.line6);
        divCgWs.line13 = divCgWs.line11;
        divCgWs.line14 = divCgWs.line12 - divCgWs.line13;

        if (ustp.Year > 2012)
        {
            decimal[] bracketBounds2 = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35m);
            // The room for the 15% tier is the 35% bracket top less the ordinary income and the 0%
            // part, floored at 0.
            decimal amount = Math.Min(divCgWs.line14, this.NotLessThanZero((bracketBounds2[1] - (divCgWs.line11 + divCgWs.line7))));
            divCgWs.line15 = amount * .15m;
            decimal amount2 = this.NotLessThanZero(divCgWs.line14 - amount);
            amount2 = amount2 * .20m;
            divCgWs.line15 += amount2;

        }
        else
        {
            divCgWs.line15 = divCgWs.line14 * .15m;
        }

        Bracket bracket1 = null;
        Bracket bracket2 = null;
        divCgWs.line16 = getTaxOwed(settings.FilingStatus, divCgWs.line7, out bracket1);
        divCgWs.line17 = divCgWs.line15 + divCgWs.line16;
        divCgWs.line18 = getTaxOwed(settings.FilingStatus, divCgWs.line1, out bracket2);
        if (divCgWs.line17 < divCgWs.line18)
        {
            bracket = bracket1;
            divCgWs.line19 = divCgWs.line17;
        }
        else
        {
            bracket = bracket2;
            divCgWs.line19 = divCgWs.line18;
        }
        return divCgWs.line19;
    }

    private decimal calcStandardDeduction()
    {
      decimal stdDeduction = mTaxData.FilingStatusData[settings.FilingStatus].StandardDeduction;

      int numberElderlyOrBlind = ustp.F1040.line39a;
      if (numberElderlyOrBlind > 0)
      {
        if (settings.IsFilingAsMarried)
        {
          stdDeduction += mTaxData.ElderlyBlindStdExemptionMarried * numberElderlyOrBlind;
        }
        else
        {
          stdDeduction += mTaxData.ElderlyBlindStdExemptionUnmarried * numberElderlyOrBlind;
        }
      }
      return stdDeduction;
    }

    /// <summary>
    /// Below the phaseout start, each exemption is worth PersonalExemption. Above it, 2% is removed
    /// for each 2,500 (1,250 for separate filers) of excess or part of it. Example: 10,000 over
    /// gives ceiling(4) = 4, so 8% is removed. For 2012 the multiplier is 0, and the Max on the
    /// last line keeps the full amount.
    /// </summary>
    private decimal calcPersonalExemption()
    {
      decimal exemptionPhaseout = mTaxData.FilingStatusData[settings.FilingStatus].ExemptionPhaseout;
      decimal personalExemption = mTaxData.PersonalExemption;
      if (ustp.Agi < exemptionPhaseout)
      {
        return ustp.PersonalExemptionsCount * personalExemption;
      }

      //else income phase out applies        
      decimal runningSum = ustp.PersonalExemptionsCount * personalExemption;
      decimal UpperLimit = exemptionPhaseout;
      var ceiling = Math.Ceiling((ustp.Agi - UpperLimit) / (settings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250 : 2500));
      decimal phaseoutPercent = ceiling * .02m;
      decimal personalExemptionMultiplier; personalExemptionMultiplier = 0.0m;
      if (Year == 2012)
      {
        personalExemptionMultiplier = 0.0m;
      }
      else
      {
        personalExemptionMultiplier = 1.0m;
      }
      decimal amountPhaseout = runningSum * phaseoutPercent * personalExemptionMultiplier;
      personalExemption = Math.Max(runningSum * (1.0m - personalExemptionMultiplier), runningSum - amountPhaseout);
      return personalExemption;
    }

    private decimal calcPub972()
    {
      FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
      Pub972 pub972 = ustp.Pub972;
      pub972.Used = true;
      Form1040 form1040 = ustp.F1040;
      decimal ctcThatGetsSetForReal = 0;
      pub972.line1 = ustp.EffectiveCtcCount * mTaxData.CtcCredit;
      pub972.line2 = form1040.line38;
      pub972.line3 = 0;
      pub972.line4 = pub972.line2 + pub972.line3;
      pub972.line5 = fsData.CtcPhaseout;
      if (pub972.line4 > pub972.line5)
      {
        // The excess over the phaseout is rounded up to a multiple of 1,000 and reduced at 5%.
        // Example: 2,300 becomes 3,000, a 150 reduction.
        pub972.line6 = west.util.Math.RoundUp(pub972.line4 - pub972.line5, 1000);
        pub972.line7 = pub972.line6 * .05m;
      }
      else
      {
        pub972.line6 = 0;
        pub972.line7 = 0;
      }
      if (pub972.line1 > pub972.line7)
      {
        pub972.line8 = pub972.line1 - pub972.line7;
        pub972.line9 = form1040.line46;
        pub972.line10 = form1040.SumDec(Form1040.L47, Form1040.L48, Form1040.L49, Form1040.L50, Form1040.L51);
        pub972.line11 = pub972.line10;
        pub972.line12 = pub972.line9 - pub972.line11;
        ctcThatGetsSetForReal = pub972.line13 = Math.Min(pub972.line12, pub972.line8);
      }
      else
      {
        ctcThatGetsSetForReal = 0;
      }
      return ctcThatGetsSetForReal; //finalized ctc
    }

    private decimal calcForm6251()
    {
      FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];
      Form1040 form1040 = ustp.F1040;

      Form6251 amt = ustp.F6251;
      SchedA schedA = ustp.SchedA;
      if (amt.Used)
      {
        amt.Clear();
      }
      amt.Used = true;

      if (ustp.Itemized)
      {
        amt.line1 = form1040.line41;
        amt.line2 = Math.Min(.025m * ustp.Agi, schedA.line4);
        amt.line3 = schedA.line5 + schedA.line6 + schedA.line8;
        amt.line4 = payer.AmtMortgageInterestAjustment;
        amt.line5 = schedA.line27;
        amt.line6 = ustp.Agi > fsData.ItemDedThresh ? -ustp.ItemDedWs.line11 : 0.0m; //per irs
      }
      else
      {
        amt.line1 = form1040.line38;
        amt.line6 = 0.0m; //per irs
      }
      amt.line7 = -form1040.line10;
      amt.line8 = payer.AmtInvestmentInterestExpense;
      amt.line9 = 0.0m;
      amt.line10 = payer.OperatingLosses;
      amt.line11 = 0.0m;
      amt.line12 = payer.AmtPrivateActivityBondInterest;
      amt.line13 = 0.0m; // deduction for qualified small business
      amt.line14 = payer.AmtExcerciseOfIso;
      amt.line15 = payer.AmtEstatesAndTrusts;
      amt.line16 = 0.0m;
      amt.line17 = 0.0m;
      amt.line18 = payer.AmtPost1986Depreciation;
      amt.line19 = payer.AmtPassiveActivities;
      amt.line20 = 0.0m;
      amt.line21 = 0.0m;
      amt.line22 = 0.0m; //per irs
      amt.line23 = 0.0m;
      amt.line24 = payer.AmtResearchAndExperimentalCosts;
      amt.line25 = 0.0m;
      amt.line26 = 0.0m;
      amt.line27 = payer.AmtOtherAdjustments;

      decimal amtDeductionsFactors = amt.SumRangeDec(Form6251.L1, Form6251.L27) + payer.DomesticProductionDed;
      // The NOL deduction is limited to 90% of the other adjustments plus the domestic production
      // deduction. Line 11 is reset to 0 beforehand so it doesn't feed its own base.
      amt.line11 = -Math.Min(.90m * amtDeductionsFactors, payer.AmtNetOperatingLossDeduction);
      amt.line28 = amt.SumRangeDec(Form6251.L1, Form6251.L27);
      if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && amt.line28 > fsData.AmtCeiling)
      {
        amt.line28 += Math.Min(36225, (amt.line28 - fsData.AmtCeiling) * 0.25m);
      }

      decimal amtPhaseoutStart = 0.0m;
      decimal amtExemption = 0.0m;
      decimal amtCeiling = 0.0m;
      amtPhaseoutStart = fsData.AmtPhaseoutStart;
      amtExemption = fsData.AmtExemption;
      amtCeiling = fsData.AmtCeiling;

      if (amt.line28 <= amtPhaseoutStart)
      {
        amt.line29 = amtExemption;
      }
      else if (amt.line28 >= amtCeiling)
      {
        amt.line29 = 0;
      }
      else
      {
        amt.line29 = this.NotLessThanZero(amtExemption -
                                           (this.NotLessThanZero(amt.line28 - amtPhaseoutStart) * .25m));
      }
      amt.line30 = this.NotLessThanZero(amt.line28 - amt.line29);
      if (amt.line30 <= 0.0m)
      {
        amt.line33 = 0.0m;
        return amt.line35;
      }

      bool isEligibleForPartIII = form1040.line13 > 0.0m || form1040.line9b > 0.0m ||
        ((ustp.SchedD.line15 > 0.0m) && (ustp.SchedD.line16 > 0.0m));
      if (isEligibleForPartIII)
      {
        amt.line31 = calcForm6251PartIII();
      }
      else
      {
        decimal rate28BracketMax = 0.0m;
        decimal base26Rates = 0.0m;
        if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
        {
          rate28BracketMax = 87500;
          base26Rates = 1750;
        }
        else
        {
          rate28BracketMax = 175000;
          base26Rates = 3500;
        }
        // The 3,500 subtracted makes the two rates meet at the bracket edge. Example: 200,000 ×
        // 0.28 − 3,500 = 52,500 = 175,000 × 0.26 + 25,000 × 0.28.
        if (amt.line30 <= rate28BracketMax)
        {
          amt.line31 = amt.line30 * .26m;
        }
        else
        {
          amt.line31 = amt.line30 * .28m - base26Rates;
        }
      }
      amt.line32 = 0.0m;
      amt.line33 = amt.line31 - amt.line32;
      amt.line34 = form1040.line44;
      return amt.line35 = this.NotLessThanZero(amt.line33 - amt.line34);
    }

    /// <summary>
    /// Applies capital-gain rates within AMT. It takes the gain amounts from whichever worksheet
    /// computed the regular tax, taxes the rest at 26%/28%, and returns the smaller of that total
    /// and the 26%/28% tax on all AMT income.
    /// </summary>
    protected virtual decimal calcForm6251PartIII()
    {
      Form6251 amt = ustp.F6251;
      DivCgWs divCgWs = ustp.DivCgWs;
      SchedD schedD = ustp.SchedD;
      SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;
      FilingStatusData fsData = mTaxData.FilingStatusData[settings.FilingStatus];

      decimal rate26BracketMax = 0.0m;
      decimal base26Rates = 0.0m;
      amt.line36 = amt.line30;
      // When neither worksheet was used, no gain gets special rates.
      if (ustp.TaxWorksheet == divCgWs)
      {
        amt.line37 = divCgWs.line6;
      }
      else if (ustp.TaxWorksheet == schedDTaxWs)
      {
        amt.line37 = schedDTaxWs.line13;
      }
      else
      {
        amt.line37 = 0.0m;
      }
      amt.line38 = schedD.line19;
      if (ustp.TaxWorksheet == schedDTaxWs)
      {
        amt.line39 = Math.Min(amt.line37 + amt.line38, schedDTaxWs.line10);
      }
      else
      {
        amt.line39 = amt.line37;
      }
      amt.line40 = Math.Min(amt.line36, amt.line39);
      amt.line41 = amt.line36 - amt.line40;

      if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
      {
        rate26BracketMax = 87500;
        base26Rates = 1750;
      }
      else
      {
        rate26BracketMax = 175000;
        base26Rates = 3500;
      }
      // Same 26%/28% rule as calcForm6251, applied to the part that is not gain.
      amt.line42 = amt.line41 <= rate26BracketMax
                     ? amt.line41 * .26m
                     : amt.line41 * .28m - base26Rates;
      decimal[] bounds = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.15m);
      amt.line43 = bounds[1];
      if (ustp.TaxWorksheet == divCgWs)
      {
        amt.line44 = divCgWs.line7;
      }
      else if (ustp.TaxWorksheet == schedDTaxWs)
      {
        amt.line44 = schedDTaxWs.line14;
      }
      else
      {
        amt.line44 = 0;
      }
      amt.line45 = this.NotLessThanZero(amt.line43 - amt.line44);
      amt.line46 = Math.Min(amt.line36, amt.line37);
      amt.line47 = Math.Min(amt.line45, amt.line46);
        decimal amt28rateApplies = 0.0m;
        decimal amt26rateApplies = amt.line46 - amt.line47;
        if (ustp.Year > 2012)
        {
            var bounds2 = fsData.IncomeTaxSchedule.getBracketIncomeRange(0.35m);
            decimal amt26TransitionPoint = bounds2[1];
            amt26rateApplies = Math.Min(amt.line46, 
                this.NotLessThanZero(amt26TransitionPoint - amt.line47 - amt.line44 - amt.line45));
            amt28rateApplies = amt.line46 - amt.line47 - amt26rateApplies;
        }
      amt.line48 = amt.line46 - amt.line47;

      amt.line49 = (amt26rateApplies * 0.15m) + (amt28rateApplies * 0.20m);

      if (amt.line38 == 0)
      {
        amt.line50 = 0;
        amt.line51 = 0;
      }
      else
      {
        amt.line50 = amt.line40 - amt.line46;
        amt.line51 = amt.line50 * .25m;
      }
      amt.line52 = amt.line42 + amt.line49 + amt.line51;
      amt.line53 = amt.line36 <= rate26BracketMax
                     ? amt.line36 * .26m
                     : amt.line36 * .28m - base26Rates;
     return amt.line54 = Math.Min(amt.line52, amt.line53);
    }

    private decimal calcForm2441()
    {
      FilingStatusData fs = mTaxData.FilingStatusData[settings.FilingStatus];
      Form2441 f2441 = ustp.F2441;
      Form1040 f1040 = ustp.F1040;
      if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
      {       // see instructions for marital status combinations
        f2441.Clear();
        return 0;
      }
      f2441.Used = true;
      var cccCount = ustp.EffectiveCccCount;
      f2441.line2 = (int)cccCount;

      if (AnnotationMode && Global.QaDebugMode)
      {
        string comments = string.Empty;
        if (ustp.OverridingCccCount)
        {
          comments = String.Format("Using user count for CCC of {0} qualifying dependents", cccCount);
        }
        else
        {
          StringBuilder sb = new StringBuilder("Children qualifying for CCC: ");
          if (ustp.QualifiedCcdcChildIds.Count > 0)
          {
            int countOfAdded = 0;
            foreach (string id in ustp.QualifiedCcdcChildIds)
            {
              var dependent = payer.Dependents[id];
              if (countOfAdded > 0)
              {
                sb.Append(", ");
              }
              sb.Append(dependent.Name);
              ++countOfAdded;
            }
          }
          else
          {
            sb.Append("None");
          }
          comments = sb.ToString();
        }
        ustp.Annotate(f2441.Lines[Form2441.L2], comments);
      }

      decimal exp = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);
      if (cccCount <= 0)
      {
        // Zero qualifying children allow no expenses. One child uses CccBase[0], and two or more
        // use CccBase[1].
        f2441.line3 = 0;
      }
      else if (cccCount == 1)
      {
        f2441.line3 = Math.Min(exp, mTaxData.CccBase[0]);
      }
      else
      {
        f2441.line3 = Math.Min(exp, mTaxData.CccBase[1]);
      }
      f2441.line4 = Math.Max(0, payer.PrimaryPayer.EarnedIncome);
      if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
      {
          f2441.line5 = Math.Max(0, payer.TaxSpouse.EarnedIncome);
      }
      else
      {
        // Without a joint return, the payer's own earned income serves as both limits.
        f2441.line5 = f2441.line4;
      }
      f2441.line6 = Math.Min(Math.Min(f2441.line3, f2441.line4), f2441.line5);

      f2441.line7 = ustp.Agi;
      f2441.line8 = mTaxData.Cdcc.getRate(f2441.line7);

      f2441.line9 = f2441.line6 * f2441.line8;
      var limitationAmtLine46 = f1040.line46;
      var amtLine47 = f1040.line47;
      var taxDiff = limitationAmtLine46 - amtLine47;
      f2441.line10 = taxDiff;
      // If there is no tax left to offset, the credit is zero.
      if (taxDiff <= 0.0m)
      {
        if (this.AnnotationMode)
        {
          ustp.Annotate(f2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
        }
        f2441.line11 = 0.0m;
      }
      else
      {
        f2441.line11 = Math.Min(f2441.line9, f2441.line10);
      }
      return f2441.line11;
    }

    private decimal calcCtc()
    {
      FilingStatusData fs = mTaxData.FilingStatusData[settings.FilingStatus];
      CtcWs ctcWs = ustp.CtcWs;
      Form1040 f1040 = ustp.F1040;
      decimal ctc = 0.0m;
      ctcWs.Used = true;
      ctcWs.line1 = ustp.EffectiveCtcCount * mTaxData.CtcCredit;
      ctcWs.line2 = f1040.line38;
      ctcWs.line3 = fs.CtcPhaseout;
      if (ctcWs.line2 > ctcWs.line3)
      {
        ctcWs.line4 = west.util.Math.RoundUp(ctcWs.line2 - ctcWs.line3, 1000);
        ctcWs.line5 = ctcWs.line4 * .05m;

      }
      else
      {
        ctcWs.line4 = 0.0m;
        ctcWs.line5 = 0.0m;
      }
      // The comparisons use rounded values, so differences smaller than rounding give no credit.
      if (Math.Round((decimal)ctcWs.line1) > Math.Round((decimal)ctcWs.line5))
      {
        ctcWs.line6 = ctcWs.line1 - ctcWs.line5;
        ctcWs.line7 = f1040.line46;
        ctcWs.line8 = f1040.SumRangeDec(Form1040.L47, Form1040.L50);
        if (Math.Round(ctcWs.line7) == Math.Round(ctcWs.line8))
        {
          ctc = 0;
        }
        else
        {
          ctcWs.line9 = ctcWs.line7 - ctcWs.line8;
          ctc = ctcWs.line10 = (Math.Min(ctcWs.line6, ctcWs.line9));
        }
      }
      else
      {
        ctc = 0.0m;
      }
      return ctc;
    }

    protected virtual decimal calcForm8812()
    {
      FilingStatusData fs = mTaxData.FilingStatusData[settings.FilingStatus];
      Form8812 f8812 = ustp.F8812;
      Form1040 f1040 = ustp.F1040;
      Pub972 pub972 = ustp.Pub972;
      CtcWs ctcWs = ustp.CtcWs;
      decimal ctc = 0.0m;

      if (pub972.Used)
      {
        f8812.line1 = pub972.line8;
      }
      else
      {
        f8812.line1 = ctcWs.line6;
      }

      f8812.Used = true;
      f8812.line2 = ustp.CTC;

      f8812.line3 = f8812.line1 - f8812.line2;
      if (f8812.line3 <= 0.0m)
      {
        f8812.line3 = 0.0m;
        ctc = 0.0m;
      }
      else
      {
          decimal amount = payer.NonTaxableCombatPay;

          // Earned income comes from the Pub. 972 worksheet when that path ran. Otherwise it comes
          // from the EIC worksheet B or the qualification worksheet when EIC was claimed, then
          // from the Pub. 972 worksheet for SE income, else from taxable wages.
          if (pub972.Used)
        {
          f8812.line4a = calcPub972TaxableEarnedIncomeWs();
        }
        else if (ustp.EIC > 0)
        {
          var ewsb = ustp.EicWsB;
          var eicInfo = ustp.EicQualWs;
          decimal taxableEarnedIncome = 0;
          if (ewsb.Used)
          {
            taxableEarnedIncome = ewsb.line4b;
          }
          else
          {
            taxableEarnedIncome = eicInfo.line5_2;
          }
          // Combat pay is added here only when it was not already included in the EIC earned
          // income.
          if (!settings.IncludeNonTaxableCombatPayForEic)
          {
              taxableEarnedIncome += amount;
          }
          f8812.line4a = taxableEarnedIncome;
        }
        else
        {
          if (payer.SelfEmployedIncome > 0)
          {
            f8812.line4a = calcPub972TaxableEarnedIncomeWs();
          }
          else
          {
            decimal taxableEarnedIncome = 0;

            taxableEarnedIncome = payer.TaxableWages;
            if (!settings.IncludeNonTaxableCombatPayForEic)
            {
                taxableEarnedIncome += amount;
            }
            f8812.line4a = taxableEarnedIncome;
          }
        }
        f8812.line4b = amount;
        decimal refundThreshhold = mTaxData.CtcRefundThreshhold;
        if (f8812.line4a > refundThreshhold)
        {
          f8812.line5 = f8812.line4a - refundThreshhold;
          f8812.line6 = f8812.line5 * .15m;
        }
        else
        {
          f8812.line6 = f8812.line5 = 0;
        }
        if (ustp.EffectiveCtcCount < 3)
        {
          if (f8812.line6 == decimal.Zero)
          {
            f8812.line13 = ctc = 0;
          }
          else
          {
            ctc = f8812.line13 = Math.Min(f8812.line6, f8812.line3);
          }
        }
        else
        {
          if (f8812.line6 >= f8812.line3)
          {
            ctc = f8812.line13 = f8812.line3;
          }
          else
          {
            f8812.line7 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
            f8812.line8 = f1040.line27 + f1040.line57;
            f8812.line9 = f8812.line7 + f8812.line8;
            f8812.line10 = f1040.line64a + f1040.line69;
            f8812.line11 = Math.Max(0, f8812.line9 - f8812.line10);
            f8812.line12 = Math.Max(f8812.line6, f8812.line11);
            ctc = f8812.line13 = Math.Min(f8812.line3, f8812.line12);
          }
        }
      }
      return ctc;
    }

    /// <summary>
    /// Earned income is wages plus combat pay plus SE income, less half the SE tax, and 0 when that
    /// total is not positive.
    /// </summary>
    protected virtual decimal calcPub972TaxableEarnedIncomeWs()
    {
    var lin7 = ustp.F1040.line7; var lin1c = payer.NonTaxableCombatPay;
      var lin2 = payer.SelfEmployedIncome;
      var sum = lin7 + lin1c + lin2;
      decimal retamt = 0;
      if (sum > 0)
      {
        var lin3 = ustp.SelfEmploymentTax / 2;
            retamt = sum - lin3;
      }
      return retamt;
    }

    /// <summary>
    /// Uses the formula for the exact child count, or the highest defined count when there are more
    /// children. Example: with keys 0–3, 5 children use key 3. A count below the highest but
    /// missing from the keys gets a new default formula.
    /// </summary>
    protected EarnedIncomeCreditFormula getEicFormula(int numberOfKids)
    {
      int highestKey = 0;
      foreach (int key in Data.EicFormulas.Keys)
      {
        if (key > highestKey)
        {
          highestKey = key;
        }
      }
      if (Data.EicFormulas.ContainsKey(numberOfKids))
      {
        return Data.EicFormulas[numberOfKids];
      }
      else if (numberOfKids > highestKey)
      {
        return Data.EicFormulas[highestKey];
      }
      else
      {
        return new EarnedIncomeCreditFormula();
      }
    }

    /// <summary>
    /// Walks the EIC qualification steps and returns 0 at the first failure: AGI under the cap, not
    /// filing separately, investment income (including royalties) within the cap, and for no
    /// children income and age tests. It then hands off to worksheet B for SE income or worksheet A
    /// otherwise.
    /// </summary>
    protected virtual decimal calcSchedEic()
    {
      EicQualWs q = ustp.EicQualWs;
      Form1040 f1040 = ustp.F1040;
      if (q.Used)
      {
        q.Clear();
      }
      q.Used = true;
      decimal credit; credit = 0.0m;

      decimal earnedIncomeCap = getEicFormula(ustp.EffectiveEicCount).getEarnedIncomeCap(settings.FilingStatus);

      if (ustp.Agi >= earnedIncomeCap)
      {
          q.line1_1 = false;
          return credit;
      }
      q.line1_1 = true;
      q.line1_2 = true;
      if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate)
      {
        q.line1_3 = true;
        return credit;
      }
      q.line1_3 = false;
      q.line1_4 = false;
      q.line1_5 = false;
      q.line2_1 = f1040.line8a + f1040.line8b + f1040.line9a + NotLessThanZero(f1040.line13);
      q.line2_1 += payer.RoyaltiesEtcIncome;
      if (AnnotationMode && payer.RoyaltiesEtcIncome > 0)
      {
          ustp.Annotate(q.Lines[EicQualWs.L2_1], String.Format("Amount includes royalties of {0:0.00}", payer.RoyaltiesEtcIncome));
      }
      if (q.line2_1 > mTaxData.EicInvestCap)
      {
        q.line2_2 = true;
        q.line2_3 = false;
        return credit;
      }
      q.line2_2 = false;
      q.line2_3 = false;
      q.line2_4 = false;
      if (ustp.EffectiveEicCount == 0)
      {
        q.line3_1 = false;

        if (f1040.line38 < earnedIncomeCap)
        {
          q.line4_1 = true;
        }
        else
        {
          q.line4_1 = false;
          return credit;
        }
        int age = payer.GetAgeAsOf(mLastDayOfTaxYear);
        // Without children, the payer, or for a joint return either spouse, must be at least 25
        // and under 65 at year end.
        q.line4_2 = (25 <= age && age < 65);
        if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
        {
          {
              int age2 = payer.TaxSpouse.GetAgeAsOf(mLastDayOfTaxYear);
            q.line4_2 = q.line4_2 || (25 <= age2 && age2 < 65);
          }
        }
        if (!q.line4_2)
        {
          return credit;
        }

        q.line4_3 = true;
        q.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
        q.line4_5 = q.line4_6 = false;
      }
      else
      {
        q.line3_1 = true;
        q.line3_2 = false;
      }
      q.line5_1 = false;
      q.line5_2 = f1040.line7;
      if (settings.IncludeNonTaxableCombatPayForEic)
      {
          // Combat pay is added to the earned income on line5_2, and line 7 is left as it is.
          q.line5_2 += payer.NonTaxableCombatPay;
      }

      if (payer.SelfEmployedIncome > 0)
      {
        q.line5_3 = true;
        return credit = calcEicWorksheetB();
      }
      else if (q.line5_2 < earnedIncomeCap)
      {
        q.line5_4 = true;
        credit = calcEicWorksheetA();
      }
      else
      {
        q.line5_4 = false;
        return credit;
      }
      q.line6_1 = false;
      return credit;
    }

    /// <summary>
    /// The credit at earned income applies when AGI equals earned income or is below the phaseout
    /// start. Otherwise the smaller of the credits at earned income and at AGI applies, so a higher
    /// AGI can only lower the credit.
    /// </summary>
    protected virtual decimal calcEicWorksheetA()
    {
      EicWsA ewsA = ustp.EicWsA;
      Form1040 f1040 = ustp.F1040;
      decimal credit = 0.0m;
      {
        if (ewsA.Used)
        {
          ewsA.Clear();
        }
        ewsA.Used = true;
      }
      EarnedIncomeCreditFormula eicData = getEicFormula(ustp.EffectiveEicCount);
      ewsA.line1 = ustp.EicQualWs.line5_2;
      ewsA.line2 = eicData.GetCredit(ewsA.line1, settings.FilingStatus);
      if (ewsA.line2 <= 0)
      {
        return credit;
      }
      ewsA.line3 = f1040.line38;
      if (ewsA.line1 == ewsA.line3)
      {
        credit = ewsA.line6 = ewsA.line2; //early exit
      }
      else
      {
        if (ewsA.line3 < eicData.StartPhaseOut(settings.FilingStatus))
        {
          ewsA.line6 = ewsA.line2;
        }
        else
        {
          ewsA.line5 = eicData.GetCredit(ewsA.line3, settings.FilingStatus);
          ewsA.line6 = Math.Min(ewsA.line5, ewsA.line2);
        }
        credit = ewsA.line6;
      }
      return credit;
    }

    protected virtual decimal calcEicWorksheetB()
    {
      EicWsB ewsB = ustp.EicWsB;
      Form1040 f1040 = ustp.F1040;
      decimal credit; credit = 0.0m;
      if (ewsB.Used)
      {
        ewsB.Clear();
      }
      ewsB.Used = true;
      EarnedIncomeCreditFormula eicData = getEicFormula(ustp.EffectiveEicCount);
      ewsB.line1a = payer.SelfEmployedIncome;
      ewsB.line1b = 0;
      ewsB.line1c = ewsB.line1a + ewsB.line1b;
      ewsB.line1d = f1040.line27;
      ewsB.line1e = ewsB.line1c - ewsB.line1d;
      ewsB.line2a = 0;
      ewsB.line2b = 0;
      ewsB.line2c = ewsB.line2b + ewsB.line2a;
      ewsB.line4a = ustp.EicQualWs.line5_2;
      ewsB.line4b = ewsB.line1e + ewsB.line2c + ewsB.line3 + ewsB.line4a;
      if (ewsB.line4b <= 0)
      {
        ewsB.line5 = false;
        return credit;
      }
      if (ewsB.line4b >= eicData.getEarnedIncomeCap(settings.FilingStatus))
      {
        ewsB.line5 = false;
        return credit;
      }
      ewsB.line5 = true;
      ewsB.line6 = ewsB.line4b;
      ewsB.line7 = eicData.GetCredit(ewsB.line6, settings.FilingStatus);
      if (ewsB.line7 <= 0.0m)
      {
        return credit = 0.0m;
      }
      ewsB.line8 = f1040.line38;
      if (ewsB.line8 == ewsB.line6)
      {
        credit = ewsB.line11 = ewsB.line7;
      }
      else if (ewsB.line8 < eicData.StartPhaseOut(settings.FilingStatus))
      {
        credit = ewsB.line11 = ewsB.line7;
      }
      else
      {
        ewsB.line10 = eicData.GetCredit(ewsB.line8, settings.FilingStatus);
        credit = ewsB.line11 = Math.Min(ewsB.line7, ewsB.line10);
      }
      return credit;
    }
    /// <summary>
    /// Creates a qualification record for each dependent not omitted and with a non-negative age. A
    /// custodian gets care, EIC and CTC checks, with CTC and the dependent flag only if the
    /// exemption is kept; otherwise the exemption is marked released. A non-custodian who receives
    /// the exemption gets only CTC and the exemption.
    /// </summary>
    private void qualifyDependents()
    {
      foreach (var dependent in payer.Dependents.Values)
      {
        int age = dependent.GetAgeAsOf(mLastDayOfTaxYear);
        if (!(dependent.Omit) && age >= 0)
        {
          DependentQualifications dq = ustp.AddDependent(dependent.Id);
          var depSettings = ChildSettings[dependent];
          bool maParticipate = settings.ReceivesExemption(dependent);

          if (settings.IsCustodianOf(dependent))
          {
            dq.Ccdc = resolveCreditOption(depSettings.EnableChildCareCredit, age <= MaxCdccAge);
            dq.Eic = resolveCreditOption(depSettings.EnableEarnedIncomeCredit, age <= MaxEicAge);
            dq.Ctc =
                resolveCreditOption(depSettings.EnableChildTaxCredit, age <= MaxCtcAge) & maParticipate;
            dq.ExemptionRelease = !(maParticipate);
            dq.Dependent = (maParticipate);
          }
          else if (maParticipate)// similar to above else just grant the exemption
          {
              dq.Ctc =
                resolveCreditOption(depSettings.EnableChildTaxCredit, age <= MaxCtcAge);
            dq.Dependent = dq.ExemptionRelease = maParticipate;
          }
        }
      }
    }
    /// <summary>
    /// Auto uses the age check. Qualify and Exclude force true or false, and any other value falls
    /// back to the age check.
    /// </summary>
    private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
    {

      switch (option)
      {
        case CreditQualificationMode.Auto:
          return autoAnswer;
        case CreditQualificationMode.Qualify:
          return true;
        case CreditQualificationMode.Exclude:
          return false;
      }
      return autoAnswer;
    }
    /// <summary>
    /// A value of -1 means no override. Manual and mixed modes cap the CTC and care counts at the
    /// user's dependent count. Only User mode overrides the dependent count, and only when it
    /// differs from the qualified count.
    /// </summary>
    private void determineDependentCount()
    {
      ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
      ustp.CtcCountOverride = -1;
      ustp.DependentCountOverride = -1;
      if (settings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
      {  //if anything but automatic then set the overrides for the override or mixed method
        ustp.CtcCountOverride = System.Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
        ustp.CccCountOverride = System.Math.Min(settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
        ustp.EicCountOverride = settings.UserExemptions.EicKids;
      }
      if (settings.ExemptionCountMethod == ExemptionCountMethod.User)
      { //set to the dependent count to override for the override method only
        if (ustp.QualifiedDependentCount != settings.UserExemptions.Dependent) // all the other dependents are auto fillers
        {
          ustp.DependentCountOverride = settings.UserExemptions.Dependent;
        }
      }
    }
      /// <summary>
      /// Finds the most allowances for which the monthly table withholding still covers the monthly
      /// target, where the target is the annual tax plus EIC divided by 12. Example: if 3
      /// allowances first bring withholding below the target, 2 are reported. Estimated tax covers
      /// any shortfall only when no allowance is claimed.
      /// </summary>
      public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings,
            decimal targetAnnualIncomeTax, west.tax.TaxPackage fedTaxPkg)
        {
          WithholdingDetails result = new WithholdingDetails();
            bool isFilingAsMarried = pSettings.IsFilingAsMarried;
            result.WithholdingAllowance = 0;
            result.WithholdingAllowanceCount = 0;
            result.Withholding = 0;

            //get a variable to hold the monthly wages
            var monthlyWages = p.TaxableWages/12;
            //get the payroll amounts owed to the fed divided by 12
            var feassment = Math.Max((targetAnnualIncomeTax + ((TaxPackage)fedTaxPkg).EIC) / 12, 0);
            var ws = mTaxData.WithholdingTables[isFilingAsMarried ? MaritalStatus.Married : MaritalStatus.Unmarried];
            Bracket tb = null;

            result.Aeic = 0;
            if (monthlyWages > 0)
            {
                result.WithholdingAllowance = mTaxData.WhAllowance;
                result.Withholding = ws.getTax(monthlyWages, out tb);
                // Adds allowances, each reducing taxable monthly wages by WhAllowance, until
                // withholding no longer exceeds the target.
                while (result.Withholding - feassment > 0)
                {
                    result.WithholdingAllowanceCount++;
                    result.Withholding = ws.getTax(monthlyWages - (result.WithholdingAllowanceCount * result.WithholdingAllowance), out tb);
                }
                if (result.WithholdingAllowanceCount > 0)
                {
                    // Steps back one allowance, so withholding stays at or above the target.
                    result.WithholdingAllowanceCount--;
                    result.Withholding = ws.getTax(monthlyWages - (result.WithholdingAllowanceCount * result.WithholdingAllowance), out tb);
                }         
            }
            else
            {
                result.Withholding = ws.getTax(monthlyWages, out tb);
            }
            result.EstimatedTaxes = (result.WithholdingAllowanceCount == 0) ? Math.Max(feassment - result.Withholding, 0) : 0;
            // The advance EIC is computed only for years before 2011, when it is enabled and the
            // federal package shows EIC. Head of household and single filers use the unmarried
            // table.
            if (((IUsTaxSettings)pSettings).IncludeAeic && (((TaxPackage)fedTaxPkg).EIC > 0) && (this.Year < 2011))
            {
                MaritalStatus ms = (((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.HeadOfHousehold) || (((IUsTaxSettings)pSettings).FilingStatus == FilingStatus.Single) ? MaritalStatus.Unmarried : MaritalStatus.Married;
                result.Aeic = mTaxData.AeicFormulas[ms].GetCredit(monthlyWages);
            }
            else
            {
                result.Aeic = 0;
            }            
            return result;
        }
    }
}

/*
 * Fills the 2012 California state return from the federal package, payer data and user settings,
 * and computes state withholding. Calculate ensures a state package exists, sets CASDI, then runs
 * calcForm540. calcForm540 fills Form 540 in order and calls calcSchedCa540,
 * calcAgiLimitationWorksheet and calcScheduleP540 at the points where their inputs are ready.
 * Those helpers call the phaseout worksheets when income passes thresholds. Every form and
 * worksheet is cleared and marked Used before it is filled, so a package can be recalculated.
 * Constants come from the static mData, which a derived class has to set before any calculation
 * runs.
 */
using System;
using System.Collections.Generic;
using west;
using west.tax;
using west.support;
using west.tax.us;

namespace west.tax.state.ca.y2012 {


/**
 * Used to calculate the TaxPackage for the year 2012.
 */
public class TaxCalculator<TaxDataType> : west.tax.state.StateTaxCalculator
    where TaxDataType : class, ITaxData {

  /// <summary>
  /// Static and shared by every instance of the same closed generic type; it stays null until a
  /// derived class assigns it, as TaxCalculator2012's static constructor does, so each getFsData
  /// and rate lookup relies on that assignment.
  /// </summary>
  protected static TaxDataType mData = default(TaxDataType);

  protected static readonly decimal OnePercentSurchargeThreshhold =
      new decimal(1000000);

  /// <summary>
  /// Renter's credit is allowed only when the payer's property tax is at or below this amount.
  /// </summary>
  protected static readonly decimal sRentersCreditPropertyTaxThreshhold =
      new decimal(1200);

  /**
   * Initializes a new TaxCalculator, a class responsible for
   * calculating the tax package, for the tax year 2012.
   * 
   * @param tp The tax package to be filled
   * @param payer The header information of the taxes
   * @param settings The settings for the CA tax calculation created by the
   *            user.
   */
  public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer,
      ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings)
      : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2012) {
    // initData is virtual, so a derived override runs here before the derived constructor's own
    // body has executed.
    initData();
  }

  /**
   * Initializes a new TaxCalculator, a class responsible for
   * calculating the tax package, for the given tax year.
   * 
   * @param tp The tax package to be filled
   * @param payer The header information of the taxes
   * @param settings The settings for the CA tax calculation created by the
   *            user.
   */
  public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer,
      ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year)
      : base(Jurisdiction.CA, tp, payer, settings, childSettings, year) {
    initData();
  }

  /// <summary>
  /// To be overridden by the actual derived TaxCalculator classes for a given year,
  /// defining the TaxData-specific contents.
  /// </summary>
  protected virtual void initData() {
  }

  /// <summary>
  /// Returns the 2012 California package type that the catp cast expects.
  /// </summary>
  override public west.tax.TaxPackage CreateTaxPackage() {
    return new TaxPackage(Year);
  }

  /// <summary>
  /// These shortcuts cast on every access; they throw if the master package or the settings hold a
  /// different year's or jurisdiction's types.
  /// </summary>
  protected TaxPackage catp => (TaxPackage)MasterTaxPackage.StateTaxPackage;

  protected IStateTaxSettings caSettings => (IStateTaxSettings)Settings;

  protected us.y2012.TaxPackage ustp => (us.y2012.TaxPackage)mMasterTp.UsTaxPackage;

  protected us.IUsTaxSettings fedSettings => caSettings.FederalTaxSettings;

  protected ITaxPayer payer => Payer;

  /// <summary>
  /// Most lines in this class read their per-status constants through this lookup, keyed by the
  /// effective state filing status rather than the federal one.
  /// </summary>
  protected FilingStatusData getFsData() {
    return mData.FilingStatusData[caSettings.EffectiveStateFilingStatus];
  }

  /// <summary>
  /// Creates the state package only when it is missing, so an existing package is refilled in
  /// place.
  /// </summary>
  public override MasterTaxPackage Calculate() {
    if (mMasterTp.StateTaxPackage == null) {
      mMasterTp.StateTaxPackage = CreateTaxPackage();
    }

    catp.Multiplier = caSettings.StateTaxMultiplier;

    // A zero is stored when the setting is off, so a stale CASDI amount never survives a
    // recalculation.
    catp.CasdiOwed = caSettings.IncludeCasdi
        ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0M;

    // Spouse CASDI applies only on a married-filing-jointly state return, and it follows the
    // spouse's own IncludeCasdi setting.
    catp.SpouseCasdiOwed = caSettings.IsStateMfjIn
        && ((IStateTaxSettings)((MfjTaxSettings)caSettings).SpouseSettings).IncludeCasdi
        ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0M;

    calcForm540();

    Dictionary<string, decimal> lPayerLiability = 
      mMasterTp.StateTaxPackage.PayerLiability;
    // Payer liabilities are computed last because they depend on the completed Form 540.
    calculatePayerLiabilites(ref lPayerLiability);

    return mMasterTp;
  }

  /// <summary>
  /// Wages are capped before the rate is applied; with a cap of 100,000, wages of 120,000 are taxed
  /// as 100,000, and zero or negative wages give 0.
  /// </summary>
  private decimal calculateCasdi(decimal wages) {
    if (wages > 0) {
      return mData.CasdiRate * Math.Min(wages, mData.CasdiCap);
    }
    return 0M;
  }

  private void calcForm540() {
    Form540 f1 = catp.F540;

    // clear the form if it has been used already.
    if (f1.Used) {
      f1.Clear();
    }

    // mark this form as used for this tax package.
    f1.Used = true;

    // Marks exactly one status box; any other status leaves all five unset.
    switch (caSettings.EffectiveStateFilingStatus) {
    case FilingStatus.Single:
      f1.line1 = true;
      break;
    case FilingStatus.MarriedFilingJoint:
      f1.line2 = true;
      break;
    case FilingStatus.MarriedFilingSeparate:
      f1.line3 = true;
      break;
    case FilingStatus.HeadOfHousehold:
      f1.line4 = true;
      break;
    case FilingStatus.SurvivingSpouse:
      f1.line5 = true;
      break;
    }

    bool lMarriedFilingJointly = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;

    // Only a joint or qualifying widow(er) return counts two personal exemptions, and only when
    // the federal exemption counting method is not AutomaticForDependents.
    catp.PersonalExemptions = 1;
    // Starts at one exemption and raises it to two only for a joint or surviving-spouse return.
    if (fedSettings.ExemptionCountMethod != ExemptionCountMethod.AutomaticForDependents
        && (lMarriedFilingJointly || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse)) {
      catp.PersonalExemptions = 2;
    }

    decimal lPersonalExemptionAmount = mData.FilingStatusData[FilingStatus.Single].PersonalExemption;
    f1.line7 = catp.PersonalExemptions * lPersonalExemptionAmount;

    int lNumBlind = 0;
    if (payer.Blind) { lNumBlind++; }
    if (lMarriedFilingJointly && payer.TaxSpouse.Blind) { lNumBlind++; }
    f1.line8 = lNumBlind * lPersonalExemptionAmount;

    int lNum65OrOlder = 0;
    // Age is measured on December 31 of the calculator's year; the spouse counts only on a joint
    // return.
    DateTime lEndOfTaxYear = new DateTime(Year, 12, 31);
    
    if (payer.GetAgeAsOf(lEndOfTaxYear) >= 65) lNum65OrOlder++;
    if (lMarriedFilingJointly
        && payer.TaxSpouse.GetAgeAsOf(lEndOfTaxYear) >= 65) lNum65OrOlder++;

    f1.line9 = lNum65OrOlder * lPersonalExemptionAmount;
    // Dependents here include the federal special exemptions, while the phaseout worksheet later
    // counts only EffectiveDependentCount.
    f1.line10 = caSettings.IncludeDependentCredit
        ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * mData.DependentExemption 
        : 0M;

    f1.line11 = f1.SumRangeDec(Form540.L7, Form540.L10);

    f1.line12 = payer.Wages;

    f1.line13 = ustp.Agi;

    calcSchedCa540();
    SchedCa540 schedCa540 = catp.SchedCa540;

    if (schedCa540.line37B < 0) {
      f1.line16 = Math.Abs(schedCa540.line37B);
    } else {
      f1.line14 = schedCa540.line37B;
    }

    if (schedCa540.line37C < 0) {
      f1.line14 += Math.Abs(schedCa540.line37C);
    } else {
      f1.line16 += schedCa540.line37C;
    }

    f1.line15 = f1.line13 - f1.line14;
    f1.line17 = f1.line15 + f1.line16;

    FilingStatusData lFs = getFsData();
    catp.StandardDeduction = lFs.StandardDeduction;
    catp.ItemizedDeduction = catp.SchedCa540.line44;
    // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
    // standard deduction; Itemized always takes the itemized figure.
    if ((fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic
        && catp.ItemizedDeduction > catp.StandardDeduction)
        || fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized) {
      f1.line18 = catp.ItemizedDeduction;
      catp.Itemized = true;
    } else {
      f1.line18 = catp.StandardDeduction;
      catp.Itemized = false;
    }
    // Taxable income is floored at zero, so deductions larger than income give 0, not a negative.
    f1.line19 = NotLessThanZero(f1.line17 - f1.line18);

    Bracket lBracket;
    // The bracket the tax falls in is kept on the package along with the tax.
    f1.line31 = lFs.IncomeTaxSchedule.getTax(f1.line19, out lBracket);
    catp.IncomeTaxBracket = lBracket;

    f1.line32 =
        (f1.line13 > lFs.ExemptionPhaseout)
        ? calcAgiLimitationWorksheet() : f1.line11;
    f1.line33 = NotLessThanZero(f1.line31 - f1.line32);
    f1.line34 = 0;
    f1.line36 = f1.line35 = f1.line33 + f1.line34;

    if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
      f1.line40 =
          Math.Max(0, ustp.F2441.line9) * mData.CdccWorksheet.getRate(f1.line17);
    } else {
      f1.line40 = 0M;
    }

    f1.line41 = 0M;
    f1.line42 = 0M;

    // With testIfQualifiesForJchhCredit also excluding joint and head of household returns, only
    // Single and married-filing-separate returns can reach this credit.
    if (caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse
       && caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold
       && testIfQualifiesForJchhCredit()
       && caSettings.IncludeJchhCredit) {
      catp.QualifiesForJchhCredit = true;
      f1.line43 = Math.Min(mData.JchhCredit, (decimal).3 * f1.line35);
      catp.Annotate(f1.Lines[Form540.L43], "JCHH Credit");
    } else {
      catp.QualifiesForJchhCredit = false;
      f1.line43 = 0M;
    }

    f1.line44 = 0M;
    f1.line45 = 0M;
    if (caSettings.IncludeRentCredit &&
        payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold &&
        f1.line17 <= lFs.RentersCreditCap) {
      catp.QualifiesForRentCredit = true;
      f1.line46 = lFs.RentersCredit;
    } else {
      catp.QualifiesForRentCredit = false;
      f1.line46 = 0M;
    }

    f1.line47 = f1.line40 + f1.SumRangeDec(Form540.L42, Form540.L46);

    f1.line48 = NotLessThanZero(f1.line36 - f1.line47);

    f1.line61 = calcScheduleP540();

    f1.line62 = 0M;
    
    // Only the excess is charged. Taxable income of 1,200,000 gives (1,200,000 - 1,000,000) * 1% =
    // 2,000.
    if (f1.line19 > OnePercentSurchargeThreshhold) {
      f1.line63 = (f1.line19 - OnePercentSurchargeThreshhold) * (decimal).01; 
      catp.Annotate(f1.Lines[Form540.L63],
          String.Format("1% surcharge for income over {0}: {1:0.##} - {0} * 1%",
                        OnePercentSurchargeThreshhold, f1.line19));
    } else {
      f1.line63 = 0M;
    }
    f1.line64 = f1.line48 + f1.SumRangeDec(Form540.L61, Form540.L63);


    f1.line71 = f1.line72 = f1.line73 = f1.line74 = 0M;
    f1.line75 = f1.line71 + f1.line72 + f1.line73 + f1.line74;

    f1.line94 = f1.line64 - f1.line75;
  }

  /// <summary>
  /// Return true if our taxpayer qualifies for the JCHH credit
  /// (if not filing as married filing jointly or
  /// head of household and is providing for the ajoining housing cost of
  /// a dependent between 40% and 60% of the time.
  /// </summary>
  /// <returns>true if qualifies for the JCHH credit</returns>
  protected bool testIfQualifiesForJchhCredit() {
    // A single non-omitted dependent with custodial time from 40% to 60% inclusive is enough;
    // later dependents cannot undo it.
    bool qualifies = false;
    if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold
        && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint) {
      foreach (ITaxDependent dependent in payer.Dependents.Values) {
        if (!dependent.Omit) {
          decimal custodialPercent = caSettings.GetCustodialTime(dependent);
          if (custodialPercent >= (decimal).4
              && custodialPercent <= (decimal).6) {
            qualifies = true;
          }
        }
      }
    }
    return qualifies;
  }

  protected decimal calcSchedCa540() {
    FilingStatusData lFs = getFsData();
    us.y2012.Form1040 lF1040 = ustp.F1040;
    us.y2012.SchedA lSchedA = ustp.SchedA;
    Form540 lF540 = catp.F540;
    SchedCa540 lSchedCa540 = catp.SchedCa540;

    // clear the form if it has been used already.
    if (lSchedCa540.Used) {
      lSchedCa540.Clear();
    }

    // mark this form as used for this tax package.
    lSchedCa540.Used = true;

    lSchedCa540.line7A = lF1040.line7;
    lSchedCa540.line8A = lF1040.line8a;
    lSchedCa540.line9aA = lF1040.line9a;
    lSchedCa540.line10A = lF1040.line10;
    lSchedCa540.line11A = lF1040.line11;
    lSchedCa540.line12A = lF1040.line12;
    lSchedCa540.line13A = lF1040.line13;
    lSchedCa540.line14A = lF1040.line14;
    lSchedCa540.line15bA = lF1040.line15b;
    lSchedCa540.line16bA = lF1040.line16b;
    lSchedCa540.line17A = lF1040.line17;
    lSchedCa540.line18A = lF1040.line18;
    lSchedCa540.line19A = lSchedCa540.line19B = lF1040.line19;

    lSchedCa540.line20a = payer.SocialSecurityBenefits;
    lSchedCa540.line20bA = lSchedCa540.line20bB = lF1040.line20b;

    lSchedCa540.line21A = lF1040.line21;
    lSchedCa540.line21cC = payer.OperatingLosses;
    lSchedCa540.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;

    // A negative California AGI adjustment is stored as a positive subtraction in column B, and a
    // positive one as an addition in column C.
    decimal line7 = payer.CaAdjustmentToAgi;
    if (line7 < 0) {
      lSchedCa540.line7B = Math.Abs(line7);
      lSchedCa540.line7C = 0M;
    } else {
      lSchedCa540.line7B = 0M;
      lSchedCa540.line7C = line7;
    }

    lSchedCa540.line22A = lSchedCa540.line7A
        + lSchedCa540.line8A + lSchedCa540.line9aA
        + lSchedCa540.line10A + lSchedCa540.line11A
        + lSchedCa540.line12A + lSchedCa540.line13A
        + lSchedCa540.line14A + lSchedCa540.line15bA
        + lSchedCa540.line16bA + lSchedCa540.line17A
        + lSchedCa540.line18A + lSchedCa540.line19A
        + lSchedCa540.line20bA + lSchedCa540.line21A;

    lSchedCa540.line22B = lSchedCa540.line7B + lSchedCa540.line19B
        + lSchedCa540.line20bB + lSchedCa540.line21dB;

    lSchedCa540.line22C = lSchedCa540.line7C + lSchedCa540.line21cC;

    lSchedCa540.line23A = lF1040.line23;
    lSchedCa540.line24A = lF1040.line24;
    lSchedCa540.line25A = lF1040.line25;
    lSchedCa540.line26A = lF1040.line26;
    lSchedCa540.line27A = lF1040.line27;
    lSchedCa540.line27B = NotLessThanZero(lF1040.line27
        - (ustp.PayrollSeTaxes.SelfEmploymentTaxes
        + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / (decimal)2);
    lSchedCa540.line28A = lF1040.line28;
    lSchedCa540.line29A = lF1040.line29;
    lSchedCa540.line30A = lF1040.line30;
    lSchedCa540.line31aA = lF1040.line31a;
    lSchedCa540.line32A = lF1040.line32;
    lSchedCa540.line33A = lF1040.line33;
    lSchedCa540.line34A = lF1040.line34;

    lSchedCa540.line36A = lSchedCa540.line23A + lSchedCa540.line24A
        + lSchedCa540.line25A + lSchedCa540.line26A + lSchedCa540.line27A
        + lSchedCa540.line28A + lSchedCa540.line29A + lSchedCa540.line30A
        + lSchedCa540.line31aA + lSchedCa540.line32A + lSchedCa540.line33A
        + lSchedCa540.line34A;
    lSchedCa540.line36B = lSchedCa540.line23B + lSchedCa540.line24B
        + lSchedCa540.line25B + lSchedCa540.line27B + lSchedCa540.line34B
        + lSchedCa540.line35B;

    if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint
        && Settings.UseDomesticPartnerRules) {
      lSchedCa540.line31aC =
          payer.CalculateSupportPaid(fedSettings) - lF1040.line31a;
    }

    lSchedCa540.line36C = 
        lSchedCa540.line24C + lSchedCa540.line31aC + lSchedCa540.line33C;

    lSchedCa540.line37A = lSchedCa540.line22A - lSchedCa540.line36A;
    lSchedCa540.line37B = lSchedCa540.line22B - lSchedCa540.line36B;
    decimal amortAdj = 0M;
    lSchedCa540.line37C = lSchedCa540.line22C - lSchedCa540.line36C + amortAdj;

    lSchedCa540.line38 = lSchedA.line29;
    lSchedCa540.line39 = lSchedA.line5 + lSchedA.line8;
    lSchedCa540.line40 = lSchedCa540.line38 - lSchedCa540.line39;
    lSchedCa540.line41 = payer.CaAdjustmentToItemizedDeductions;
    lSchedCa540.line42 = lSchedCa540.line40 + lSchedCa540.line41;
    
    if (lF540.line13 > lFs.ItemizedDeductionPhaseout) {
      lSchedCa540.line43 = calcItemizedDeductionWs();
    } else {
      lSchedCa540.line43 = lSchedCa540.line42;
    }
    lSchedCa540.line44 = Math.Max(lSchedCa540.line43, lFs.StandardDeduction);

    return lSchedCa540.line37B;
  }

  /// <summary>
  /// Phases out exemption credits for high AGI. The excess over the threshold is divided into steps
  /// of 2,500, or 1,250 when the federal status is married filing separately. The step count is
  /// rounded up and costs 6 per exemption per step. The threshold used here is
  /// ItemizedDeductionPhaseout.
  /// </summary>
  protected decimal calcAgiLimitationWorksheet() {
    Form540 lF540 = catp.F540;
    decimal lAgi = lF540.line13;
    decimal lPhaseOutThreshold = getFsData().ItemizedDeductionPhaseout;
    // An excess of 5,000 over the threshold is 2 steps of 2,500, so each exemption loses 12.
    decimal lPhasedOutAmount = west.util.Math.RoundUp(
        ((lAgi - lPhaseOutThreshold)
        / (caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate
            ? 1250M : 2500M)),
        1M) * 6;
    decimal lPhasedOutPersonalExemptionAmount = 
        (lF540.line7 + lF540.line8 + lF540.line9) / mData.FilingStatusData[FilingStatus.Single].PersonalExemption * lPhasedOutAmount;

    decimal lStandardPersonalExemptionAmount = lF540.line7 + lF540.line8 + lF540.line9; 
    decimal lPersonalExemptionTotal = NotLessThanZero(
        lStandardPersonalExemptionAmount - lPhasedOutPersonalExemptionAmount);

    // Each dependent loses the same per-step amount, and the total is floored at zero separately
    // from the personal part.
    decimal lPhasedOutDependentExemptionAmount =
        ustp.EffectiveDependentCount * lPhasedOutAmount;
    decimal lStandardDependentExemptionAmount = lF540.line10;
    decimal lDependentExemptionTotal = NotLessThanZero(
        lStandardDependentExemptionAmount - lPhasedOutDependentExemptionAmount);
    return lPersonalExemptionTotal + lDependentExemptionTotal;
  }

  /// <summary>
  /// The income at which a 25% phaseout removes the whole AMT exemption. With an exemption of
  /// 10,000 and a phaseout of 100,000 this is 140,000.
  /// </summary>
  protected decimal MaxAmtExemptionPhaseout => 
      getFsData().AmtExemptionPhaseout + getFsData().AmtExemption / (decimal).25;

  protected decimal calcScheduleP540() {
    FilingStatusData lFs = getFsData();
    us.y2012.SchedA lSchedA = ustp.SchedA;
    SchedP540 lSchedP540 = catp.SchedP540;
    SchedCa540 lSchedCa540 = catp.SchedCa540;
    Form540 lF540 = catp.F540;

    // clear the form if it has been used already.
    if (lSchedP540.Used) {
      lSchedP540.Clear();
    }

    // mark this form as used for this tax package.
    lSchedP540.Used = true;

    if (catp.Itemized) {
      lSchedP540.line1 = 0M;
      lSchedP540.line2 =
          Math.Min(lSchedA.line4, ustp.Agi * (decimal).025);
      lSchedP540.line3 =
          payer.PropertyTax;
      lSchedP540.line4 =
          payer.AmtMortgageInterestAjustment;
      lSchedP540.line5 = lSchedA.line26;
    } else {
      lSchedP540.line1 = catp.StandardDeduction;
    }

    lSchedP540.line7 = payer.AmtInvestmentInterestExpense;
    lSchedP540.line8 = payer.AmtPost1986Depreciation;
    lSchedP540.line9 = payer.AmtOtherAdjustments;
    lSchedP540.line10 = payer.AmtExcerciseOfIso;
    lSchedP540.line11 = payer.AmtPassiveActivities;
    lSchedP540.line12 = payer.AmtEstatesAndTrusts;
    lSchedP540.line13l = payer.AmtPrivateActivityBondInterest;
    lSchedP540.line13j = payer.AmtResearchAndExperimentalCosts;

    lSchedP540.line13 = lSchedP540.SumRangeDec(SchedP540.L13a, SchedP540.L13l);

    lSchedP540.line14 =
        lSchedP540.SumRangeDec(SchedP540.L1, SchedP540.L12) + lSchedP540.line13;
    lSchedP540.line15 = catp.F540.line19;
    lSchedP540.line16 = lSchedCa540.line21dB + lSchedCa540.line21eB;
    lSchedP540.line17 = payer.CaAmtIncomeExclusion;

    if (ustp.Agi > lFs.ItemizedDeductionPhaseout && catp.Itemized) {
      lSchedP540.line18 = -catp.F540ItemDeducWs.line9;
    } else {
      lSchedP540.line18 = 0M;
    }

    lSchedP540.line19 = lSchedP540.SumRangeDec(SchedP540.L14, SchedP540.L18);

    lSchedP540.line20 =
        Math.Min(lSchedP540.line19 * (decimal).9, payer.CaAmtNetOperatingLoss);
    lSchedP540.line21 = lSchedP540.line19 - lSchedP540.line20;

    if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate
        && lSchedP540.line21 > MaxAmtExemptionPhaseout) {
      lSchedP540.line21 = calcForm540AmtiWs();
    }

    // The exemption is full at or below the phaseout level; above it the worksheet reduces it.
    if (lSchedP540.line21 > lFs.AmtExemptionPhaseout) {
      lSchedP540.line22 = calcForm540AmtExemptWs();
    } else {
      lSchedP540.line22 = lFs.AmtExemption;
    }

    lSchedP540.line23 = NotLessThanZero(lSchedP540.line21 - lSchedP540.line22);
    lSchedP540.line24 = lSchedP540.line23 * mData.AmtRate;

    lSchedP540.line25 = catp.F540.line31;
    // Only the tentative minimum tax above regular tax remains, and a lower AMT gives 0.
    return lSchedP540.line26 = NotLessThanZero(lSchedP540.line24 - lSchedP540.line25);
  }

  protected decimal calcForm540AmtExemptWs() {
    TaxPackage ctp = (TaxPackage) mMasterTp.StateTaxPackage;
    AmtExemptWs lwSimple = ctp.AmtExemptWs;
    FilingStatusData lFs = getFsData();

    // clear the form if it has been used already.
    if (lwSimple.Used) {
      lwSimple.Clear();
    }

    // mark this form as used for this tax package.
    lwSimple.Used = true;
    lwSimple.line1 = lFs.AmtExemption;
    lwSimple.line2 = ctp.SchedP540.line21;
    lwSimple.line3 = lFs.AmtExemptionPhaseout;
    lwSimple.line4 = NotLessThanZero(lwSimple.line2 - lwSimple.line3);
    lwSimple.line5 = lwSimple.line4 * (decimal).25;
    return lwSimple.line6 = NotLessThanZero(lwSimple.line1 - lwSimple.line5);
  }

  protected decimal calcForm540AmtiWs() {
    TaxPackage ctp = (TaxPackage)mMasterTp.StateTaxPackage;
    AmtiWs lAmti = ctp.AmtiWs;
    FilingStatusData lFs = getFsData();

    // clear the form if it has been used already.
    if (lAmti.Used) {
      lAmti.Clear();
    }

    // mark this form as used for this tax package.
    lAmti.Used = true;
    lAmti.line1 = ctp.SchedP540.line21;
    lAmti.line2 = MaxAmtExemptionPhaseout;
    lAmti.line3 = lAmti.line1 - lAmti.line2;
    lAmti.line4 = lAmti.line3 * (decimal).25;
    lAmti.line5 = Math.Min(lAmti.line4, lFs.AmtExemption);
    return lAmti.line6 = lAmti.line1 + lAmti.line5;
  }

  /// <summary>
  /// Reduces California itemized deductions by the smaller of 80% of the deductions that are not
  /// excluded and 6% of AGI over the threshold.
  /// </summary>
  protected decimal calcItemizedDeductionWs() {
    FilingStatusData lFs = getFsData();
    us.y2012.SchedA lSchedA = ustp.SchedA;
    Form540ItemDeducWs lwId = catp.F540ItemDeducWs;

    // clear the form if it has been used already.
    if (lwId.Used) {
      lwId.Clear();
    }

    // mark this form as used for this tax package.
    lwId.Used = true;

    lwId.line1 = catp.SchedCa540.line42;
    lwId.line2 =
        lSchedA.line4 + lSchedA.line14 + lSchedA.line20 + lSchedA.line28;
    lwId.line3 = lwId.line1 - lwId.line2;
    if (lwId.line3 <= 0) {
      return lwId.line1;
    }

    lwId.line4 = lwId.line3 * (decimal).8;
    lwId.line5 = catp.F540.line13;
    lwId.line6 = lFs.ItemizedDeductionPhaseout;
    lwId.line7 = lwId.line5 - lwId.line6;

    // At or below the threshold there is no reduction.
    if (lwId.line7 <= 0) {
      return lwId.line1;
    }

    lwId.line8 = lwId.line7 * (decimal).06;
    lwId.line9 = Math.Min(lwId.line4, lwId.line8);
    return lwId.line10 = lwId.line1 - lwId.line9;
  }

  /**
   * Converts the given FilingStatus to the appropriate withholding category.
   * Married taxpayers are split by their number of allowances.
   * 
   * @param status The filing status
   * @param allowances The number of withholding allowances
   * @return The appropriate WitholdingCategory.
   */
  protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances) {
    // Married filing separately and any unlisted status, including surviving spouse, fall into the
    // Single category; a joint return switches to Married2 at two or more allowances.
    switch (status) {
    case FilingStatus.Single:
      return WitholdingCategory.Single;
    case FilingStatus.MarriedFilingSeparate:
      return WitholdingCategory.Single;
    case FilingStatus.HeadOfHousehold:
      return WitholdingCategory.HeadOfHousehold;
    case FilingStatus.MarriedFilingJoint:
      if (allowances < 2) {
        return WitholdingCategory.Married1;
      }
      return WitholdingCategory.Married2;
    default:
      return WitholdingCategory.Single;
    }
  }

  protected decimal calculateWithholding(
      FilingStatus fs, decimal income, int allowances) {
    // Income is the monthly wage passed by the callers. Zero or negative income, or income at or
    // below the category's low-income exemption, owes nothing.
    if (income <= 0.0m) return 0;
    WitholdingCategory ss = fsToDeductStatus(fs, allowances);
    decimal LowIncExempt = mData.LowIncExempt[ss];
    Bracket lBracket = null;
    if (income > LowIncExempt) {
      decimal lStandardDeduction = mData.WhStandardDeduction[ss];
      income = income - lStandardDeduction;
      FilingStatus lFs = fs;
      // The tax table is keyed by filing status, and married filing separately and surviving
      // spouse use the Single table.
      if (lFs == FilingStatus.MarriedFilingSeparate || lFs == FilingStatus.SurvivingSpouse) {
        lFs = FilingStatus.Single;
      }
      decimal lTax = mData.WithholdingTables[lFs].getTax(income, out lBracket);
      decimal exemption = allowances * mData.ExemptAllow;
      // Each allowance subtracts ExemptAllow from the table tax, and the result never goes below
      // zero.
      return Math.Max(lTax - exemption, 0.0m);
    } else {
      return 0m;
    }
  }

  /**
   * Get the withholding for this potential Taxpayer.
   */
  public override WithholdingDetails CalculateOptimalWithholding(
      Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax,
      west.tax.TaxPackage caTaxPkg) {
    // Create a new WithholdingDetails to supply the values back to the caller
    WithholdingDetails ret = new WithholdingDetails();

    bool lowIncomeExemptions = pSettings.IsFilingAsMarried;

    ret.WithholdingAllowance = 0m;
    ret.WithholdingAllowanceCount = 0;
    ret.Withholding = 0m;

    // Convert the wages and the target tax to monthly amounts for doing
    // the calculations.
    decimal ciWages = p.Wages;
    // Wages and target tax are turned into monthly figures so they match the withholding tables; a
    // negative target counts as zero.
    decimal estWag = ciWages / 12;
    decimal estTax = Math.Max(targetAnnualIncomeTax / 12, 0.0m);

    if (ciWages > 0.0m) {
      ret.Withholding = calculateWithholding(
          ((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, estWag,
          ret.WithholdingAllowanceCount);

      // Adds allowances until monthly withholding no longer exceeds the monthly target; given a
      // positive ExemptAllow, the floored result reaches zero and the loop ends.
      while ((ret.Withholding - estTax) > 0.0m) {
        ret.WithholdingAllowanceCount++;
        ret.Withholding = calculateWithholding(
            ((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, estWag,
            ret.WithholdingAllowanceCount);
      }

      // decrement these values back 1
      if (ret.WithholdingAllowanceCount > 0) {
        // Going back one allowance restores the last count whose withholding was still above the
        // target.
        ret.WithholdingAllowanceCount--;
        ret.Withholding = calculateWithholding(
            ((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, estWag,
            ret.WithholdingAllowanceCount);
      }
    } else {
      ret.Withholding = 0m;
    }

    // Estimated payments cover the monthly shortfall only when no allowances were claimed.
    ret.EstimatedTaxes = ret.WithholdingAllowanceCount == 0
        ? Math.Max(estTax - ret.Withholding, 0.0m) : 0m;

    return ret;
  }

  /**
   * Get the withholding for this potential Taxpayer.
   */
  public override WithholdingDetails CalculateWithholding(
      Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances,
      west.tax.TaxPackage caTaxPkg) {
    // Create a new WithholdingDetails to supply the values back to the caller
    WithholdingDetails ret = new WithholdingDetails();

    bool lowIncomeExemptions = pSettings.IsFilingAsMarried;

    ret.WithholdingAllowance = 0m;
    ret.WithholdingAllowanceCount = allowances;

    // Convert the wages to monthly amounts for doing the calculations.
    decimal ciWages = p.Wages;
    // The given allowance count is used as is, with no search.
    decimal estWag = ciWages / 12;

    ret.Withholding = calculateWithholding(
        ((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, estWag,
        ret.WithholdingAllowanceCount);

    // The shortfall is taken against the monthly target and stays zero whenever any allowance is
    // claimed.
    ret.EstimatedTaxes = ret.WithholdingAllowanceCount == 0
        ? Math.Max(targetAnnualTaxes / 12 - ret.Withholding, 0.0m) : 0m;

    return ret;
  }
}
}

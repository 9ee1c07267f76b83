using System;
using System.Collections.Generic;
using System.Linq;

using west.tax;
using west.tax.us;
using west.tax.us.y2013;
using west.support;

#nullable enable

namespace west.tax.state.ca.y2013
{
  /// <summary>
  /// The constraint lets a year-specific subclass supply the rate tables through the static mData
  /// field. Because mData is static in a generic class, each closed type such as
  /// TaxCalculator&lt;TaxData&gt; has its own copy.
  /// </summary>
  public class TaxCalculator<TaxDataType> : StateTaxCalculator
    where TaxDataType : class, ITaxData
  {
    public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings) : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2013)
    {
      initData();
    }

    public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, int year) : base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
    {
      initData();
    }


    /// <summary>
    /// Both constructors call this virtual hook from the base constructor, so an override runs
    /// before the derived constructor body.
    /// </summary>
    protected virtual void initData()
    {
    }

    /// <summary>
    /// Calculate uses this when the master package has no state package yet.
    /// </summary>
    public override west.tax.TaxPackage CreateTaxPackage()
    {
      return new TaxPackage(Year);
    }





    /// <summary>
    /// Casts the master package's state package to the California type, so it must hold one;
    /// Calculate creates it first.
    /// </summary>
    protected TaxPackage catp { get { return (TaxPackage)(MasterTaxPackage.StateTaxPackage); } }
    protected IStateTaxSettings caSettings { get { return (IStateTaxSettings)Settings; } }
    protected west.tax.us.y2013.TaxPackage ustp { get { return (west.tax.us.y2013.TaxPackage)(mMasterTp.UsTaxPackage); } }
    protected west.tax.us.IUsTaxSettings fedSettings { get { return caSettings.FederalTaxSettings; } }
    protected ITaxPayer payer { get { return Payer; } }
    /// <summary>
    /// Every calculation step looks up its per-status figures here by the effective state filing
    /// status, not by the federal status.
    /// </summary>
    protected FilingStatusData getFsData()
    {
      return mData.FilingStatusData[caSettings.EffectiveStateFilingStatus];
    }



    public override MasterTaxPackage Calculate()
    {
      if (mMasterTp.StateTaxPackage == null)
      {
        mMasterTp.StateTaxPackage = CreateTaxPackage();
      }

      // The multiplier is stored before the forms are filled.
      catp.Multiplier = caSettings.StateTaxMultiplier;

      catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0;
      // The && short-circuits, so the cast to MfjTaxSettings and the read of its spouse settings
      // happen only when the state return is married filing jointly.
      catp.SpouseCasdiOwed = caSettings.IsStateMfjIn && ((IStateTaxSettings)(caSettings as MfjTaxSettings)!.SpouseSettings!).IncludeCasdi ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0;

      calcForm540();

      // A ref argument needs a variable, so the property value is read into a local first.
      var cbfl = mMasterTp.StateTaxPackage.PayerLiability;
      calculatePayerLiabilites(ref cbfl);

      return mMasterTp;
    }

    /// <summary>
    /// Wages up to the cap are taxed at the flat rate, and wages of zero or less give 0; with a
    /// rate of 0.01 and a 100,000 cap, wages of 120,000 give 0.01 × 100,000 = 1,000.
    /// </summary>
    private decimal calculateCasdi(decimal wages)
    {
      if (wages > 0)
        return mData.CasdiRate * Math.Min(wages, mData.CasdiCap);

      return 0;
    }



    private void calcForm540()
    {
      var f540 = catp.F540;
      // Clearing first means a second Calculate starts from an empty form. Later steps that use +=
      // on a line rely on this reset.
      if (f540.Used) f540.Clear();
      f540.Used = true;

      // No default case, so any other status leaves every status box unchecked.
      switch (caSettings.EffectiveStateFilingStatus)
      {
        case FilingStatus.Single:
          f540.line1 = true;
          break;
        case FilingStatus.MarriedFilingJoint:
          f540.line2 = true;
          break;
        case FilingStatus.MarriedFilingSeparate:
          f540.line3 = true;
          break;
        case FilingStatus.HeadOfHousehold:
          f540.line4 = true;
          break;
        case FilingStatus.SurvivingSpouse:
          f540.line5 = true;
          break;
      }

      bool heQualifiesForSpousalPersonalExemption = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint;

      // Joint and qualifying widow(er) filers get two personal exemptions unless the federal count method is AutomaticForDependents.
      catp.PersonalExemptions = 1;
      if (fedSettings.ExemptionCountMethod != ExemptionCountMethod.AutomaticForDependents && (heQualifiesForSpousalPersonalExemption || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse))
      {
        catp.PersonalExemptions = 2;
      }

      decimal personalExemption = mData.FilingStatusData[FilingStatus.Single].PersonalExemption;
      f540.line7 = catp.PersonalExemptions * personalExemption;

      // Blindness adds one exemption amount for the payer, and for the spouse only when filing
      // jointly.
      var anySightImpairments = 0;
      if (payer.Blind) ++anySightImpairments;
      if (heQualifiesForSpousalPersonalExemption && payer.TaxSpouse!.Blind) ++anySightImpairments;

      f540.line8 = anySightImpairments * personalExemption;

      var anyAge65PlusExemptions = 0;
      // Age is measured on December 31 of the tax year.
      var analysisDate = new DateTime(Year, 12, 31);
      if (payer.GetAgeAsOf(analysisDate) >= 65) ++anyAge65PlusExemptions;
      if (heQualifiesForSpousalPersonalExemption && payer.TaxSpouse!.GetAgeAsOf(analysisDate) >= 65) ++anyAge65PlusExemptions;

      f540.line9 = anyAge65PlusExemptions * personalExemption;

      // Dependents are counted from the federal package plus its special exemptions. The line is
      // zero unless the dependent credit setting is on.
      f540.line10 = caSettings.IncludeDependentCredit ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * mData.DependentExemption : 0;

      f540.line11 = f540.SumRangeDec((int)Form540.L7, (int)Form540.L10);

      f540.line12 = payer.Wages;
      f540.line13 = ustp.Agi;

      calcSchedCa540();
      var schedCa540 = catp.SchedCa540;

      if (schedCa540.line37B < 0)
        f540.line16 = Math.Abs(schedCa540.line37B);
      else
        f540.line14 = schedCa540.line37B;

      if (schedCa540.line37C < 0)
        f540.line14 += Math.Abs(schedCa540.line37C);
      else
        f540.line16 += schedCa540.line37C;

      f540.line15 = f540.line13 - f540.line14;
      f540.line17 = f540.line15 + f540.line16;

      var fs = getFsData();
      catp.StandardDeduction = fs.StandardDeduction;
      catp.ItemizedDeduction = catp.SchedCa540.line44;
      // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
      // standard deduction; Itemized always takes the itemized figure.
      if (fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction ||
        fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized)
      {
        f540.line18 = catp.ItemizedDeduction;
        catp.Itemized = true;
      }
      else
      {
        f540.line18 = catp.StandardDeduction;
        catp.Itemized = false;
      }

      // Taxable income is floored at zero before the rate schedule is applied. The schedule also
      // returns the bracket used, which is stored on the package.
      f540.line19 = NotLessThanZero(f540.line17 - f540.line18);
      Bracket incomeTaxBracket;
      f540.line31 = fs.IncomeTaxSchedule!.getTax(f540.line19, out incomeTaxBracket);
      catp.IncomeTaxBracket = incomeTaxBracket;

      // The full exemption credits apply unless federal AGI is above the status's exemption
      // phaseout, in which case the AGI limitation worksheet reduces them.
      f540.line32 = f540.line13 > fs.ExemptionPhaseout ? calcAgiLimitationWorksheet() : f540.line11;
      f540.line33 = NotLessThanZero(f540.line31 - f540.line32);

      f540.line34 = 0;
      f540.line35 = f540.line33 + f540.line34;

      if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
        f540.line40 = Math.Max(0, ustp.F2441.line9) * mData.CdccWorksheet!.getRate(f540.line17);
      else
        f540.line40 = 0;

      f540.line41 = 0;

      f540.line42 = 0;
      if(caSettings.EffectiveStateFilingStatus != FilingStatus.SurvivingSpouse && caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
      {
        catp.QualifiesForJchhCredit = true;
        f540.line43 = Math.Min(mData.JchhCredit, .3m * f540.line35);
        catp.Annotate(f540.Lines[(int)Form540.L43], "JCHH Credit");
      }
      else
      {
        catp.QualifiesForJchhCredit = false;
        f540.line43 = 0;
      }

      f540.line44 = 0;

      f540.line45 = 0;
      // All three conditions must hold: the setting is on, property tax is at or below 1,200, and
      // CA AGI is at or below the status's cap. The credit is then a flat per-status amount.
      if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && f540.line17 <= fs.RentersCreditCap)
      {
        catp.QualifiesForRentCredit = true;
        f540.line46 = fs.RentersCredit;
      }
      else
      {
        catp.QualifiesForRentCredit = false;
        f540.line46 = 0;
      }

      f540.line47 = f540.line40 + f540.SumRangeDec((int)Form540.L42, (int)Form540.L46);
      f540.line48 = NotLessThanZero(f540.line35 - f540.line47);

      f540.line61 = calcScheduleP540();

      f540.line62 = 0;
      // The surcharge is 1% of taxable income above 1,000,000; taxable income of 1,250,000 gives
      // 2,500.
      if (f540.line19 > OnePercentSurchargeThreshhold && caSettings.IncludeMentalHealthTax)
      {
        f540.line63 = (f540.line19 - OnePercentSurchargeThreshhold) * 0.01m;
        catp.Annotate(f540.Lines[(int)Form540.L63], $"1% surcharge for income over {OnePercentSurchargeThreshhold}: {f540.line19:0.##} - {OnePercentSurchargeThreshhold} * 1%");
      }
      else
      {
        f540.line63 = 0;
      }

      f540.line64 = f540.line48 + f540.SumRangeDec((int)Form540.L61, (int)Form540.L63);

      f540.line71 = 0;
      f540.line72 = 0;
      f540.line73 = 0;
      f540.line74 = 0;
      f540.line75 = f540.line71 + f540.line72 + f540.line73 + f540.line74;

      f540.line94 = f540.line64 - f540.line75;
    }

    /// <summary>
    /// Qualifies if any dependent that is not omitted has a custodial share from 0.40 to 0.60
    /// inclusive. For example, 0.5 qualifies and 0.61 does not. The loop does not stop at the first
    /// match, but the result is the same.
    /// </summary>
    protected bool testIfQualifiesForJchhCredit()
    {
      var qualifies = false;

      if (caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
      {
        foreach (ITaxDependent dep in payer.Dependents.Values)
        {
          if (!dep.Omit)
          {
            var percentCustodyTime = caSettings.GetCustodialTime(dep);

            if (percentCustodyTime >= 40.0m / 100.0m && percentCustodyTime <= 60.0m / 100.0m)
              qualifies = true;
          }
        }
      }

      return qualifies;
    }

    protected decimal calcSchedCa540()
    {
      var fs = getFsData();

      var fed1040 = ustp.F1040;
      var fedSchedA = ustp.SchedA;
      var f540 = catp.F540;

      var schedCa = catp.SchedCa540;
      if (schedCa.Used) schedCa.Clear();
      schedCa.Used = true;

      // like federal
      schedCa.line7A = fed1040.line7;
      schedCa.line8A = fed1040.line8a;
      schedCa.line9aA = fed1040.line9a;
      schedCa.line10A = fed1040.line10;
      schedCa.line11A = fed1040.line11;
      schedCa.line12A = fed1040.line12;
      schedCa.line13A = fed1040.line13;
      schedCa.line14A = fed1040.line14;
      schedCa.line15bA = fed1040.line15b;
      schedCa.line16bA = fed1040.line16b;
      schedCa.line17A = fed1040.line17;
      schedCa.line18A = fed1040.line18;
      schedCa.line19A = schedCa.line19B = fed1040.line19;
      schedCa.line20a = payer.SocialSecurityBenefits;
      schedCa.line20bA = schedCa.line20bB = fed1040.line20b;
      schedCa.line21A = fed1040.line21;
      schedCa.line21cC = payer.OperatingLosses;
      // Column B gets the payer's operating losses plus the California net operating loss. Column
      // C gets the operating losses alone.
      schedCa.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;

      // additions and subtractions to Federal AGI column
      var caAdj = payer.CaAdjustmentToAgi;
      // A negative adjustment becomes a column B subtraction of its absolute value; zero or
      // positive goes to column C. For example, -200 gives 7B = 200 and 7C = 0.
      if (caAdj < 0)
      {
        schedCa.line7B = Math.Abs(caAdj);
        schedCa.line7C = 0;
      }
      else
      {
        schedCa.line7B = 0;
        schedCa.line7C = caAdj;
      }

      // sum columns
      schedCa.line22A = schedCa.line7A + schedCa.line8A + schedCa.line9aA + schedCa.line10A + schedCa.line11A + schedCa.line12A + schedCa.line13A + schedCa.line14A + schedCa.line15bA + schedCa.line16bA + schedCa.line17A + schedCa.line18A + schedCa.line19A + schedCa.line20bA + schedCa.line21A;
      schedCa.line22B = schedCa.line7B + schedCa.line19B + schedCa.line20bB + schedCa.line21dB;
      schedCa.line22C = schedCa.line7C + schedCa.line21cC;

      // same as federal
      schedCa.line23A = fed1040.line23;
      schedCa.line24A = fed1040.line24;
      schedCa.line25A = fed1040.line25;
      schedCa.line26A = fed1040.line26;
      schedCa.line27A = fed1040.line27;
      schedCa.line27B = NotLessThanZero(fed1040.line27 - (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2);
      schedCa.line28A = fed1040.line28;
      schedCa.line29A = fed1040.line29;
      schedCa.line30A = fed1040.line30;
      schedCa.line31aA = fed1040.line31a;
      schedCa.line32A = fed1040.line32;
      schedCa.line33A = fed1040.line33;
      schedCa.line33C = calculateStudentInterestWorksheet();
      schedCa.line34A = fed1040.line34;

      // col sums
      schedCa.line36A = schedCa.line23A + schedCa.line24A + schedCa.line25A + schedCa.line26A + schedCa.line27A + schedCa.line28A + schedCa.line29A + schedCa.line30A + schedCa.line31aA + schedCa.line32A + schedCa.line33A + schedCa.line34A;
      schedCa.line36B = schedCa.line23B + schedCa.line24B + schedCa.line25B + schedCa.line27B + schedCa.line34B + schedCa.line35B;

      if (caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint && Settings.UseDomesticPartnerRules)
        schedCa.line31aC = payer.CalculateSupportPaid(fedSettings) - fed1040.line31a;

      schedCa.line36C = schedCa.line24C + schedCa.line31aC + schedCa.line33C;

      schedCa.line37A = schedCa.line22A - schedCa.line36A;
      schedCa.line37B = schedCa.line22B - schedCa.line36B;
      schedCa.line37C = schedCa.line22C - schedCa.line36C + 0;

      // itemized deductions
      schedCa.line38 = fedSchedA.line29;
      schedCa.line39 = fedSchedA.line5 + fedSchedA.line8;
      schedCa.line40 = schedCa.line38 - schedCa.line39;

      schedCa.line41 = payer.CaAdjustmentToItemizedDeductions;
      if (fedSchedA.line1 > 0m)
        schedCa.line41 += NotLessThanZero(fedSchedA.line1 - fedSchedA.line2 * .075m) - NotLessThanZero(fedSchedA.line4);

      schedCa.line42 = schedCa.line40 + schedCa.line41;

      if (f540.line13 > fs.ItemizedDeductionPhaseout)
        schedCa.line43 = calcItemizedDeductionWs();
      else
        schedCa.line43 = schedCa.line42;

      // calc CA itemized deductions
      schedCa.line44 = Math.Max(schedCa.line43, fs.StandardDeduction);
      return schedCa.line37B;
    }

    protected decimal calculateStudentInterestWorksheet()
    {
      var sWs = catp.StudentLoanWS;
      var fs = getFsData();

      sWs.Clear();
      sWs.Used = true;
      sWs.line1 = catp.SchedCa540.line33A;

      // With no federal deduction the worksheet stops here, and the later lines keep their cleared
      // values.
      if (sWs.line1 == 0)
        return 0;

      sWs.line2 = Math.Min(2500, payer.StudentLoanInterest);
      sWs.line3 = ustp.F1040.line33 + ustp.F1040.line37;
      sWs.line4 = 0; // NA
      sWs.line5 = sWs.line3 - sWs.line4;
      sWs.line6 = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 120000 : 60000;

      if (sWs.line5 > sWs.line6)
      {
        sWs.line7 = sWs.line5 - sWs.line6;
        var step = caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint ? 30000 : 15000;
        // Rounded to three places with Math.Round's default to-even midpoint rule, and capped at 1
        // so the reduction never exceeds the interest.
        sWs.line8 = Math.Min(1.000m, Math.Round(sWs.line7! / step, 3));
        sWs.line9 = sWs.line2 * sWs.line8;
      }
      else
      {
        sWs.line9 = 0;
      }

      sWs.line10 = sWs.line2 - sWs.line9;



      return sWs.line11 = Math.Max(sWs.line10 - sWs.line1, 0.0m);
    }

    protected decimal calcAgiLimitationWorksheet()
    {
      var f540 = catp.F540;
      var ded = getFsData().ItemizedDeductionPhaseout;
      var divisor = caSettings.FederalTaxSettings.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250.0m : 2500.0m;
      var exceedFactor = west.util.Math.RoundUp((f540.line13! - ded) / divisor, 1) * 6;
      var personalExempt = (f540.line7! + f540.line8! + f540.line9!) / mData.FilingStatusData[FilingStatus.Single].PersonalExemption * exceedFactor;
      var line1 = f540.line7! + f540.line8! + f540.line9!;
      var line2 = NotLessThanZero(line1 - personalExempt);
      var dependentExempt = ustp.EffectiveDependentCount * exceedFactor;
      var line3 = f540.line10!;
      var line4 = NotLessThanZero(line3 - dependentExempt);
      return line2 + line4;
    }

    /// <summary>
    /// The income where the AMT exemption reaches zero, given the 25% reduction rate. For example,
    /// a 150,000 phaseout and a 50,000 exemption give 350,000.
    /// </summary>
    protected decimal MaxAmtExemptionPhaseout
    {
      get
      {
        var fs = getFsData();
        return fs.AmtExemptionPhaseout + fs.AmtExemption / .25m;
      }
    }

    protected decimal calcScheduleP540()
    {
      var fs = getFsData();
      var fedSA = ustp.SchedA;
      var p540 = catp.SchedP540;
      var caSA = catp.SchedCa540;
      var f540 = catp.F540;

      if (p540.Used) p540.Clear();
      p540.Used = true;

      if (catp.Itemized)
      {
        p540.line1 = 0;
        p540.line2 = Math.Min(fedSA.line4, ustp.Agi * 0.025m);
        p540.line3 = payer.PropertyTax;
        p540.line4 = payer.AmtMortgageInterestAjustment;
        p540.line5 = fedSA.line26;
      }
      else
      {
        p540.line1 = catp.StandardDeduction;
      }

      p540.line7 = payer.AmtInvestmentInterestExpense;
      p540.line8 = payer.AmtPost1986Depreciation;
      p540.line9 = payer.AmtOtherAdjustments;
      p540.line10 = payer.AmtExcerciseOfIso;
      p540.line11 = payer.AmtPassiveActivities;
      p540.line12 = payer.AmtEstatesAndTrusts;
      p540.line13l = payer.AmtPrivateActivityBondInterest;
      p540.line13j = payer.AmtResearchAndExperimentalCosts;

      p540.line13 = p540.SumRangeDec((int)SchedP540.L13a, (int)SchedP540.L13l);
      p540.line14 = p540.SumRangeDec((int)SchedP540.L1, (int)SchedP540.L12) + p540.line13;
      p540.line15 = (f540.line19 == 0 ? f540.line17 - f540.line18 : f540.line19);
      p540.line16 = caSA.line21dB + caSA.line21eB;
      p540.line17 = payer.CaAmtIncomeExclusion;

      if (ustp.Agi > fs.ItemizedDeductionPhaseout && catp.Itemized)
        p540.line18 = -catp.F540ItemDeducWs.line9;
      else
        p540.line18 = 0;

      p540.line19 = p540.SumRangeDec((int)SchedP540.L14, (int)SchedP540.L18);

      p540.line20 = Math.Min(p540.line19 * .9m, payer.CaAmtNetOperatingLoss);
      p540.line21 = p540.line19 - p540.line20;

      if (caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate && p540.line21 > MaxAmtExemptionPhaseout)
        p540.line21 = calcForm540AmtiWs();

      if (p540.line21 > fs.AmtExemptionPhaseout)
        p540.line22 = calcForm540AmtExemptWs();
      else
        p540.line22 = fs.AmtExemption;

      p540.line23 = NotLessThanZero(p540.line21 - p540.line22);
      p540.line24 = p540.line23 * mData.AmtRate;
      p540.line25 = catp.F540.line31;
      return p540.line26 = NotLessThanZero(p540.line24 - p540.line25);
    }

    /// <summary>
    /// The exemption is reduced by 25% of AMTI over the phaseout and floored at zero. For example,
    /// an exemption of 50,000, a phaseout of 150,000 and AMTI of 190,000 give 50,000 - 10,000 =
    /// 40,000.
    /// </summary>
    protected decimal calcForm540AmtExemptWs()
    {
      var cacd = (TaxPackage)mMasterTp.StateTaxPackage!;
      var ws = cacd.AmtExemptWs;
      var fs = getFsData();

      if (ws.Used) ws.Clear();
      ws.Used = true;
      ws.line1 = fs.AmtExemption;
      ws.line2 = cacd.SchedP540.line21;
      ws.line3 = fs.AmtExemptionPhaseout;
      ws.line4 = NotLessThanZero(ws.line2 - ws.line3);
      ws.line5 = ws.line4 * .25m;
      return ws.line6 = NotLessThanZero(ws.line1 - ws.line5);
    }

    /// <summary>
    /// Adds 25% of AMTI above the full phaseout point, at most the exemption. For example, 370,000
    /// against 350,000 adds 5,000, giving 375,000.
    /// </summary>
    protected decimal calcForm540AmtiWs()
    {
      var cacd = (TaxPackage)mMasterTp.StateTaxPackage!;
      var ws = cacd.AmtiWs;
      var fs = getFsData();

      if (ws.Used) ws.Clear();
      ws.Used = true;
      ws.line1 = cacd.SchedP540.line21;
      ws.line2 = MaxAmtExemptionPhaseout;
      ws.line3 = ws.line1 - ws.line2;
      ws.line4 = ws.line3 * .25m;
      ws.line5 = Math.Min(ws.line4, fs.AmtExemption);
      return ws.line6 = ws.line1 + ws.line5;
    }

    protected decimal calcItemizedDeductionWs()
    {
      var fs = getFsData();
      var fedSchedA = ustp.SchedA;
      var ws = catp.F540ItemDeducWs;

      if (ws.Used) ws.Clear();
      ws.Used = true;

      ws.line1 = catp.SchedCa540.line42;
      ws.line2 = fedSchedA.line4 + fedSchedA.line14 + fedSchedA.line20 + fedSchedA.line28;
      ws.line3 = ws.line1 - ws.line2;
      if (ws.line3 <= 0) return ws.line1;
      ws.line4 = ws.line3 * .8m;
      ws.line5 = catp.F540.line13;
      ws.line6 = fs.ItemizedDeductionPhaseout;
      ws.line7 = ws.line5 - ws.line6;
      if (ws.line7 <= 0) return ws.line1;
      ws.line8 = ws.line7 * .06m;
      ws.line9 = Math.Min(ws.line4, ws.line8);
      return ws.line10 = ws.line1 - ws.line9;
    }

    /// <summary>
    /// A joint filer with fewer than two allowances maps to Married1, otherwise Married2. Surviving
    /// spouse and any other status fall through to Single.
    /// </summary>
    protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances)
    {
      switch (status)
      {
        case FilingStatus.Single: return WitholdingCategory.Single;
        case FilingStatus.MarriedFilingSeparate: return WitholdingCategory.Single;
        case FilingStatus.HeadOfHousehold: return WitholdingCategory.HeadOfHousehold;
        case FilingStatus.MarriedFilingJoint:
          return allowances < 2 ? WitholdingCategory.Married1 : WitholdingCategory.Married2;
      }

      return WitholdingCategory.Single;
    }

    /// <summary>
    /// Returns 0 for income at or below zero or at or below the category's low-income exemption.
    /// Otherwise the category's standard deduction is subtracted and the table for the status is
    /// applied, with MFS and surviving spouse using the Single table. The allowance value is
    /// subtracted, floored at zero. Callers pass monthly wages.
    /// </summary>
    protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
    {
      if (income <= 0) return 0;
      var wc = fsToDeductStatus(fs, allowances);

      var exemptionIncome = mData.LowIncExempt[wc];
      Bracket curBracket = null;

      if (income > exemptionIncome)
      {
        var stdDed = mData.WhStandardDeduction[wc];
        income -= stdDed;

        var wsFs = fs;
        if (wsFs == FilingStatus.MarriedFilingSeparate || wsFs == FilingStatus.SurvivingSpouse)
          wsFs = FilingStatus.Single;

        var wthold = mData.WithholdingTables[wsFs].getTax(income, out curBracket);
        var dependValue = allowances * mData.ExemptAllow;
        return Math.Max(wthold - dependValue, 0);
      }

      return 0;
    }

    /// <summary>
    /// Searches for the largest allowance count whose monthly withholding still meets the monthly
    /// target. The count rises while withholding exceeds the target, then steps back one. Example:
    /// 150, 120 and 90 for counts 0, 1 and 2 against a target of 100 stop at 2 and return count 1
    /// with 120.
    /// </summary>
    public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg)
    {
      var results = new WithholdingDetails();

      var filingMarried = pSettings.IsFilingAsMarried;
      results.WithholdingAllowance = 0;
      results.WithholdingAllowanceCount = 0;
      results.Withholding = 0;
      var annualIncome = p.Wages;
      var monthlyIncome = annualIncome / 12;

      var monthlyTarget = Math.Max(targetAnnualIncomeTax / 12, 0);

      if (annualIncome > 0)
      {
        results.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyIncome, results.WithholdingAllowanceCount);
        while (results.Withholding - monthlyTarget > 0)
        {
          ++results.WithholdingAllowanceCount;
          results.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyIncome, results.WithholdingAllowanceCount);
        }

        if (results.WithholdingAllowanceCount > 0)
        {
          --results.WithholdingAllowanceCount;
          results.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyIncome, results.WithholdingAllowanceCount);
        }
      }
      else
      {
        results.Withholding = 0;
      }

      // The monthly shortfall is reported as estimated tax only when no allowances are claimed.
      results.EstimatedTaxes = results.WithholdingAllowanceCount == 0 ? Math.Max(monthlyTarget - results.Withholding, 0) : 0;
      return results;
    }

    /// <summary>
    /// Computes monthly withholding for a given allowance count. Estimated tax is the monthly
    /// shortfall, and only when the count is zero.
    /// </summary>
    public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg)
    {
      var results = new WithholdingDetails();

      var filingMarried = pSettings.IsFilingAsMarried;
      results.WithholdingAllowance = 0;
      results.WithholdingAllowanceCount = allowances;
      var annualIncome = p.Wages;
      var monthlyIncome = annualIncome / 12;

      results.Withholding = calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyIncome, results.WithholdingAllowanceCount);
      results.EstimatedTaxes = results.WithholdingAllowanceCount == 0 ? Math.Max(targetAnnualTaxes / 12 - results.Withholding, 0) : 0;

      return results;
    }

    /// <summary>
    /// Stays null until a subclass's static constructor assigns it, and every calculation reads it.
    /// </summary>
    protected static TaxDataType mData = default(TaxDataType);
    protected readonly static decimal OnePercentSurchargeThreshhold = 1000000m;
    protected readonly static decimal sRentersCreditPropertyTaxThreshhold = 1200m;
  }
}

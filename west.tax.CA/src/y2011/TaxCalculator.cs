using LitJson;
using System;
using System.Collections.Generic;
using System.Linq;

namespace west.tax
{
  namespace state.ca.y2011
  {
    public class TaxCalculator<TaxDataType> : StateTaxCalculator
      where TaxDataType : class, ITaxData
    {

      /// <summary>
      /// Static, so one value is shared by every instance of a given closed generic type; it stays
      /// null until a derived static constructor assigns it, as TaxCalculator2011 does, and every
      /// method that reads mData depends on that.
      /// </summary>
      protected static TaxDataType mData = null;


      protected static readonly decimal OnePercentSurchargeThreshhold = 1000000;

      /// <summary>
      /// Renter's credit needs payer.PropertyTax at or below this amount; the test is &lt;=, so
      /// exactly 1200 still qualifies.
      /// </summary>
      protected static readonly decimal sRentersCreditPropertyTaxThreshhold = 1200;

      /// <summary>
      /// initData runs after the base constructor has stored package, payer and settings;
      /// TaxCalculator2011's constructors call it again, so an override runs twice per instance and
      /// must tolerate repeated calls.
      /// </summary>
      public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings) : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2011)
      {
        initData();
      }


      /// <summary>
      /// The year given here becomes Year, which sets the end-of-year date for age tests and the
      /// year of the package CreateTaxPackage builds.
      /// </summary>
      public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings, int year) : base(Jurisdiction.CA, tp, payer, settings, childSettings, year)
      {
        initData();
      }


      /// <summary>
      /// Empty hook for subclasses, called from the constructors.
      /// </summary>
      protected virtual void initData()
      {
      }


      public override west.tax.TaxPackage CreateTaxPackage()
      {
        return new y2011.TaxPackage(Year);
      }


      /// <summary>
      /// Cast succeeds only when the state package is this year's TaxPackage; Calculate installs
      /// one through CreateTaxPackage when none exists, otherwise an existing package of another
      /// type throws InvalidCastException here.
      /// </summary>
      protected TaxPackage catp
      {
        get
        {
          return (TaxPackage)this.MasterTaxPackage.StateTaxPackage;
        }
      }

      /// <summary>
      /// Settings must implement IStateTaxSettings or every access through this property throws.
      /// </summary>
      protected state.IStateTaxSettings caSettings
      {
        get
        {
          return (state.IStateTaxSettings)Settings;
        }
      }


      /// <summary>
      /// Many Form540 and schedule lines copy federal figures through this, so the federal package
      /// must be computed before Calculate runs.
      /// </summary>
      protected us.y2011.TaxPackage ustp
      {
        get
        {
          return (us.y2011.TaxPackage)mMasterTp.UsTaxPackage;
        }
      }


      protected us.IUsTaxSettings fedSettings
      {
        get
        {
          return caSettings.FederalTaxSettings;
        }
      }


      protected ITaxPayer payer
      { 
        get
        {
          return Payer;
        }
      }


      /// <summary>
      /// Picks the table entry for the effective state filing status, which can differ from the
      /// federal status.
      /// </summary>
      protected FilingStatusData getFsData()
      {
        return mData.FilingStatusData[caSettings.EffectiveStateFilingStatus];
      }


      /// <summary>
      /// Order matters: the package must exist before catp is read, Casdi is set before the form,
      /// and payer liabilities are computed last from the finished package.
      /// </summary>
      public override MasterTaxPackage Calculate()
      {
        if (mMasterTp.StateTaxPackage == null)
        {
          mMasterTp.StateTaxPackage = CreateTaxPackage();
        }

        catp.Multiplier = caSettings.StateTaxMultiplier;
        catp.CasdiOwed = caSettings.IncludeCasdi ? calculateCasdi(payer.PrimaryPayer.SdiWages) : 0;
        // The && short-circuits, so the MfjTaxSettings cast and spouse lookup happen only for a
        // state MFJ return; otherwise the spouse owes 0.
        catp.SpouseCasdiOwed = caSettings.IsStateMfjIn && ((state.IStateTaxSettings)(caSettings as MfjTaxSettings).SpouseSettings).IncludeCasdi ? calculateCasdi(payer.TaxSpouse.SdiWages) : 0;
        calcForm540();
        Dictionary<string, decimal> liabilities = mMasterTp.StateTaxPackage.PayerLiability;
        calculatePayerLiabilites(ref liabilities);

        return mMasterTp;
      }


      /// <summary>
      /// Wages are clipped at CasdiCap before applying CasdiRate, so wages above the cap owe rate ×
      /// cap; zero or negative wages owe 0.
      /// </summary>
      decimal calculateCasdi(decimal wages)
      {
        return wages > 0 ? mData.CasdiRate * Math.Min(wages, mData.CasdiCap) : 0M;
      }


      /// <summary>
      /// Fills Form540 in form order; later lines read earlier ones and Schedule CA and Schedule P
      /// are filled from inside, so steps cannot be reordered freely.
      /// </summary>
      void calcForm540()
      {
        Form540 f = catp.F540;
        // Clearing before reuse keeps figures from an earlier Calculate from leaking into this
        // one; Used marks the form as filled.
        if (f.Used)
        {
          f.Clear();
        }
        f.Used = true;

        // Sets exactly one filing-status box; a status not listed leaves all five unset.
        switch (caSettings.EffectiveStateFilingStatus)
        {
          case us.FilingStatus.Single: f.line1 = true; break;
          case us.FilingStatus.MarriedFilingJoint: f.line2 = true; break;
          case us.FilingStatus.MarriedFilingSeparate: f.line3 = true; break;
          case us.FilingStatus.HeadOfHousehold: f.line4 = true; break;
          case us.FilingStatus.SurvivingSpouse: f.line5 = true; break;
        }

        bool joint = caSettings.EffectiveStateFilingStatus == us.FilingStatus.MarriedFilingJoint;

        // Two exemptions for MFJ and surviving spouse, one otherwise.
        catp.PersonalExemptions = joint || caSettings.EffectiveStateFilingStatus == us.FilingStatus.SurvivingSpouse ? 2 : 1;
        // Every exemption line uses the Single entry's PersonalExemption amount, whatever the
        // filing status.
        decimal exemption = mData.FilingStatusData[us.FilingStatus.Single].PersonalExemption;
        f.line7 = catp.PersonalExemptions * exemption;

        // Counts the payer and, only on a joint return, the spouse; e.g. both blind on MFJ gives
        // line8 = 2 × exemption.
        int count = 0;
        if (payer.Blind)
          count++;       
        if (joint && payer.TaxSpouse.Blind)
          count++;
        f.line8 = count * exemption;

        count = 0;
        // Age is measured on December 31 of Year, and 65 or older counts one exemption per person.
        DateTime endOfYear = new DateTime(Year, 12, 31);
        if (payer.GetAgeAsOf(endOfYear) >= 65)
          count++;
        if (joint && payer.TaxSpouse.GetAgeAsOf(endOfYear) >= 65)
          count++;
        f.line9 = count * exemption;

        // Dependent exemptions use the federal effective dependent count plus special exemptions;
        // 0 when the setting is off.
        f.line10 = caSettings.IncludeDependentCredit ? (ustp.EffectiveDependentCount + ustp.SpecialExemptions) * mData.DependentExemption : 0;
        f.line11 = f.SumRangeDec((int)Form540.L7, (int)Form540.L10);

        f.line12 = payer.Wages;
        f.line13 = ustp.Agi;

        calcSchedCa540();
        SchedCa540 s = catp.SchedCa540;
        // A negative column B total becomes an addition on line16 and a positive one a subtraction
        // on line14; column C maps the opposite way. The += steps rely on the untouched line
        // keeping its cleared value. E.g. 37B = -300 and 37C = 500 give line16 = 800, line14 = 0.
        if (s.line37B < 0)
        {
          f.line16 = Math.Abs(s.line37B);
        }
        else
        {
          f.line14 = s.line37B;
        }
        if (s.line37C < 0)
        {
          f.line14 += Math.Abs(s.line37C);
        }
        else
        {
          f.line16 += s.line37C;
        }
        f.line15 = f.line13 - f.line14;
        f.line17 = f.line15 + f.line16;

        FilingStatusData data = getFsData();

        catp.StandardDeduction = data.StandardDeduction;

        // Schedule CA line44 is already the larger of its worksheet figure and the standard
        // deduction, so ItemizedDeduction is never below StandardDeduction.
        catp.ItemizedDeduction = catp.SchedCa540.line44;
        // Automatic itemizes only when itemized strictly exceeds standard, so a tie takes the
        // standard deduction; Itemized always takes the itemized figure.
        if ((fedSettings.EffectiveDeductionMethod == DeductionMethod.Automatic && catp.ItemizedDeduction > catp.StandardDeduction)
          || fedSettings.EffectiveDeductionMethod == DeductionMethod.Itemized)
        {
          f.line18 = catp.ItemizedDeduction;
          catp.Itemized = true;
        }
        else
        {
          f.line18 = catp.StandardDeduction;
          catp.Itemized = false;
        }
        // Taxable income is floored at 0.
        f.line19 = NotLessThanZero(f.line17 - f.line18);
        Bracket incomeTaxBracket;
        // The bracket found for taxable income is kept on the package alongside the tax.
        f.line31 = data.IncomeTaxSchedule.getTax(f.line19, out incomeTaxBracket);
        catp.IncomeTaxBracket = incomeTaxBracket;
        // Above ExemptionPhaseout the exemption credits come from the limitation worksheet;
        // otherwise line32 is the full line11 total.
        f.line32 = f.line13 > data.ExemptionPhaseout ? calcAgiLimitationWorksheet() : f.line11;
        f.line33 = NotLessThanZero(f.line31 - f.line32);
        f.line34 = 0;
        f.line36 = f.line35 = f.line33 + f.line34;

        if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus != us.FilingStatus.MarriedFilingJoint)
        {
          f.line40 = Math.Max(0, ustp.F2441.line9) * mData.CdccWorksheet.getRate(f.line17);
        }
        else
        {
          f.line40 = 0;
        }
        f.line41 = 0;
        f.line42 = 0;

        // JCHH credit is capped at the lesser of mData.JchhCredit and 30% of line35, e.g. line35 =
        // 1,000 caps it at 300; surviving spouse and head of household are excluded here, and the
        // test method also excludes head of household and MFJ.
        if (caSettings.EffectiveStateFilingStatus != us.FilingStatus.SurvivingSpouse && caSettings.EffectiveStateFilingStatus != us.FilingStatus.HeadOfHousehold
          && testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
        {
          catp.QualifiesForJchhCredit = true;
          f.line43 = Math.Min(mData.JchhCredit, .3M * f.line35);
          catp.Annotate(f.Lines[(int)Form540.L43], "JCHH Credit");
        }
        else
        {
          catp.QualifiesForJchhCredit = false;
          f.line43 = 0;
        }
        f.line44 = 0;

        f.line45 = 0;
        // All three must hold: the setting, property tax at or below 1200, and line17 at or below
        // the status's RentersCreditCap.
        if (caSettings.IncludeRentCredit && payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold && f.line17 <= data.RentersCreditCap)
        {
          catp.QualifiesForRentCredit = true;
          f.line46 = data.RentersCredit;
        }
        else
        {
          catp.QualifiesForRentCredit = false;
          f.line46 = 0;
        }
        f.line47 = f.line40 + f.SumRangeDec((int)Form540.L42, (int)Form540.L46);
        f.line48 = NotLessThanZero(f.line36 - f.line47);

        f.line61 = calcScheduleP540();
        f.line62 = 0;
        if (f.line19 > OnePercentSurchargeThreshhold)
        {
          f.line63 = (f.line19 - OnePercentSurchargeThreshhold) * .01M;
          catp.Annotate(f.Lines[(int)Form540.L63], string.Format("1% surcharge for income over {0}: {1:0.##} - {0} * 1%", OnePercentSurchargeThreshhold, f.line19));
        }
        else
        {
          f.line63 = 0;
        }

        f.line64 = f.line48 + f.SumRangeDec((int)Form540.L61, (int)Form540.L63);

        f.line71 = 0;
        f.line72 = 0; // not used
        f.line73 = 0; // not used
        f.line74 = 0; // not used

        f.line75 = f.line71 + f.line72 + f.line73 + f.line74;
        f.line94 = f.line64 - f.line75;
      }


      /// <summary>
      /// True when any non-omitted dependent has custodial time from 40% to 60% inclusive, e.g. .50
      /// qualifies and .61 does not; no dependents, or a head of household or MFJ status, gives
      /// false.
      /// </summary>
      protected bool testIfQualifiesForJchhCredit()
      {
        bool result = false;
        if (caSettings.EffectiveStateFilingStatus != us.FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus != us.FilingStatus.MarriedFilingJoint)
        {
          foreach (var child in payer.Dependents.Values)
          {
            if(!child.Omit)
            {
              var childCareTime = Settings.GetCustodialTime(child);

              if (childCareTime >= .40M && childCareTime <= .60M)
              {
                result = true;
              }
            }

          }
        }
        return result;
      }


      /// <summary>
      /// Column A copies federal Form 1040 lines, column B holds subtractions and column C
      /// additions; the result is column B's net line37B, and line44 feeds the Form540 deduction
      /// choice.
      /// </summary>
      protected decimal calcSchedCa540()
      {
        FilingStatusData data = getFsData();
        us.y2011.Form1040 f40 = ustp.F1040;
        us.y2011.SchedA fA = ustp.SchedA;
        Form540 f = catp.F540;

        SchedCa540 ca = catp.SchedCa540;
        if (ca.Used)
        {
          ca.Clear();
        }
        ca.Used = true;

        ca.line7A = f40.line7;
        ca.line8A = f40.line8a;
        ca.line9aA = f40.line9a;
        ca.line10A = f40.line10;
        ca.line11A = f40.line11;
        ca.line12A = f40.line12;
        ca.line13A = f40.line13;
        ca.line14A = f40.line14;
        ca.line15bA = f40.line15b;
        ca.line16bA = f40.line16b;
        ca.line17A = f40.line17;
        ca.line18A = f40.line18;
        ca.line19A = ca.line19B = f40.line19;
        ca.line20a = payer.SocialSecurityBenefits;
        ca.line20bA = ca.line20bB = f40.line20b;
        ca.line21A = f40.line21;

        // Operating losses appear both as a column C addition on 21c and, with the CA net
        // operating loss, as a column B subtraction on 21d.
        ca.line21cC = payer.OperatingLosses;
        ca.line21dB = payer.OperatingLosses + payer.CaNetOperatingLoss;

        // The CA adjustment is split by sign, e.g. -400 gives 7B = 400 and 7C = 0, while +400
        // gives 7B = 0 and 7C = 400.
        decimal adjToAgi = payer.CaAdjustmentToAgi;
        if(adjToAgi < 0)
        {
          ca.line7B = Math.Abs(adjToAgi);
          ca.line7C = 0;
        }
        else
        {
          ca.line7B = 0;
          ca.line7C = adjToAgi;
        }

        ca.line22A = ca.line7A + ca.line8A + ca.line9aA + ca.line10A + ca.line11A + ca.line12A
          + ca.line13A + ca.line14A + ca.line15bA + ca.line16bA + ca.line17A + ca.line18A + ca.line19A + ca.line20bA + ca.line21A;

        ca.line22B = ca.line7B + ca.line19B + ca.line20bB + ca.line21dB;
        ca.line22C = ca.line7C + ca.line21cC;
        ca.line23A = f40.line23;
        ca.line24A = f40.line24;
        ca.line25A = f40.line25;
        ca.line26A = f40.line26;
        ca.line27A = f40.line27;
        // Federal line27 less half the combined self-employment taxes of payer and spouse, floored
        // at 0, e.g. 3,000 - (4,000 + 2,000) / 2 = 0.
        ca.line27B = NotLessThanZero(f40.line27 - (ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes) / 2);

        ca.line28A = f40.line28;
        ca.line29A = f40.line29;
        ca.line30A = f40.line30;
        ca.line31aA = f40.line31a;
        ca.line32A = f40.line32;
        ca.line33A = f40.line33;
        ca.line34A = f40.line34;
        ca.line36A = ca.line23A + ca.line24A + ca.line25A + ca.line26A + ca.line27A + ca.line28A + ca.line29A + ca.line30A + ca.line31aA + ca.line32A + ca.line33A + ca.line34A;
        // Column B lines not assigned in this method keep their cleared values in this sum.
        ca.line36B = ca.line23B + ca.line24B + ca.line25B + ca.line27B + ca.line34B + ca.line35B;

        // Only for non-MFJ returns under domestic partner rules: column C gets the support paid as
        // computed minus what the federal line31a already deducts.
        if (caSettings.EffectiveStateFilingStatus != us.FilingStatus.MarriedFilingJoint && Settings.UseDomesticPartnerRules)
        {
          ca.line31aC = payer.CalculateSupportPaid(fedSettings) - f40.line31a;
        }

        ca.line36C = ca.line24C + ca.line31aC + ca.line33C;

        ca.line37A = ca.line22A - ca.line36A;
        ca.line37B = ca.line22B - ca.line36B;
        ca.line37C = ca.line22C - ca.line36C;

        ca.line38 = fA.line29;
        ca.line39 = fA.line5 + fA.line8;
        ca.line40 = ca.line38 - ca.line39;
        ca.line41 = payer.CaAdjustmentToItemizedDeductions;
        ca.line42 = ca.line40 + ca.line41;
        if (f.line13 > data.ItemizedDeductionPhaseout)
        {
          ca.line43 = calcItemizedDeductionWs();
        }
        else
        {
          ca.line43 = ca.line42;
        }

        ca.line44 = Math.Max(ca.line43, data.StandardDeduction);

        return ca.line37B;
      }    
        

      /// <summary>
      /// Each exemption credit is cut by 6 per step of AGI excess, a step being 2500, or 1250 when
      /// the federal status is MFS, rounded up; e.g. an excess of exactly 5,000 gives 2 steps and
      /// amount 12.
      /// </summary>
      protected decimal calcAgiLimitationWorksheet()
      {
        Form540 f = catp.F540;
        decimal phaseout = getFsData().ItemizedDeductionPhaseout;

        decimal amount = west.util.Math.RoundUp((f.line13 - phaseout) / (caSettings.FederalTaxSettings.FilingStatus == us.FilingStatus.MarriedFilingSeparate ? 1250 : 2500), 1) * 6;
        decimal amtPersonalExemptions = (f.line7 + f.line8 + f.line9) / mData.FilingStatusData[us.FilingStatus.Single].PersonalExemption * amount;
        decimal sumAgi = f.line7 + f.line8 + f.line9;
        decimal ws1 = NotLessThanZero(sumAgi - amtPersonalExemptions);

        decimal amtDependents = ustp.EffectiveDependentCount * amount;
        decimal dependents = f.line10;
        decimal ws2 = NotLessThanZero(dependents - amtDependents);

        return ws1 + ws2;
      }


      /// <summary>
      /// Builds Amt income from deduction add-backs and payer Amt adjustments, subtracts an
      /// exemption, applies AmtRate, and returns only the excess over regular tax line31, never
      /// negative.
      /// </summary>
      protected decimal calcScheduleP540()
      {
        FilingStatusData data = getFsData();
        us.y2011.SchedA fA = ustp.SchedA;
        SchedP540 p = catp.SchedP540;
        SchedCa540 ca = catp.SchedCa540;
        Form540 f = catp.F540;
        
        if (p.Used)
        {
          p.Clear();
        }
        p.Used = true;

        // Itemizers add back parts of the itemized deduction; others add back the whole standard
        // deduction on line1.
        if (catp.Itemized)
        {
          p.line1 = 0;
          // Medical add-back is the lesser of Schedule A line4 and 2.5% of federal AGI, e.g. AGI
          // 100,000 caps it at 2,500.
          p.line2 = Math.Min(fA.line4, ustp.Agi * .025M);
          p.line3 = payer.PropertyTax;
          p.line4 = payer.AmtMortgageInterestAjustment;
          p.line5 = fA.line26;
        }
        else
        {
          p.line1 = catp.StandardDeduction;
        }

        p.line7 = payer.AmtInvestmentInterestExpense;
        p.line8 = payer.AmtPost1986Depreciation;
        p.line9 = payer.AmtOtherAdjustments;
        p.line10 = payer.AmtExcerciseOfIso;
        p.line11 = payer.AmtPassiveActivities;
        p.line12 = payer.AmtEstatesAndTrusts;

        p.line13l = payer.AmtPrivateActivityBondInterest;
        p.line13j = payer.AmtResearchAndExperimentalCosts;
        // Line13 sums 13a through 13l, of which only 13j and 13l are set here.
        p.line13 = p.SumRangeDec((int)SchedP540.L13a, (int)SchedP540.L13l);

        p.line14 = p.SumRangeDec((int)SchedP540.L1, (int)SchedP540.L12) + p.line13;

        // we only calc on form 540
        p.line15 = f.line19 == 0 ? f.line17 - f.line18 : f.line19;

        p.line16 = ca.line21dB + ca.line21eB;
        p.line17 = payer.CaAmtIncomeExclusion;
        // Adds back, as a negative, the reduction the itemized-deduction worksheet put on its
        // line9.
        if (ustp.Agi > data.ItemizedDeductionPhaseout && catp.Itemized)
        {
          p.line18 = -catp.F540ItemDeducWs.line9;
        }
        else
        {
          p.line18 = 0;
        }

        p.line19 = p.SumRangeDec((int)SchedP540.L14, (int)SchedP540.L18);
        // Amt NOL deduction is capped at 90% of line19, e.g. line19 = 50,000 with an NOL of 60,000
        // gives 45,000 and line21 = 5,000.
        p.line20 = Math.Min(p.line19 * .9M, payer.CaAmtNetOperatingLoss);
        p.line21 = p.line19 - p.line20;

        // For MFS above MaxAmtExemptionPhaseout, line21 is replaced by the AmtiWs result before
        // the exemption test.
        if (caSettings.EffectiveStateFilingStatus == us.FilingStatus.MarriedFilingSeparate && p.line21 > MaxAmtExemptionPhaseout)
        {
          p.line21 = calcForm540AmtiWs();
        }

        // Above the phaseout the exemption is reduced by the worksheet; at or below it the full
        // AmtExemption applies.
        if (p.line21 > data.AmtExemptionPhaseout)
        {
          p.line22 = calcForm540AmtExemptWs();
        }
        else
        {
          p.line22 = data.AmtExemption;
        }

        p.line23 = NotLessThanZero(p.line21 - p.line22);

        // Tentative Amt tax is line23 × AmtRate, compared with regular tax from Form540 line31.
        p.line24 = p.line23 * mData.AmtRate;
        p.line25 = catp.F540.line31;
        p.line26 = NotLessThanZero(p.line24 - p.line25);

        return p.line26;
      }


      /// <summary>
      /// Reduces the exemption by 25% of Schedule P line21 above the phaseout, floored at 0; e.g.
      /// an exemption of 60,000 with an excess of 100,000 gives 60,000 - 25,000 = 35,000.
      /// </summary>
      protected decimal calcForm540AmtExemptWs()
      {
        TaxPackage tp = (TaxPackage)mMasterTp.StateTaxPackage;
        AmtExemptWs w = tp.AmtExemptWs;
        if (w.Used)
        {
          w.Clear();
        }
        w.Used = true;

        FilingStatusData data = getFsData();
        w.line1 = data.AmtExemption;
        w.line2 = tp.SchedP540.line21;
        w.line3 = data.AmtExemptionPhaseout;
        w.line4 = NotLessThanZero(w.line2 - w.line3);
        w.line5 = w.line4 * 0.25M;
        w.line6 = NotLessThanZero(w.line1 - w.line5);


        return w.line6;
      }


      /// <summary>
      /// Adds back 25% of the excess over MaxAmtExemptionPhaseout, capped at AmtExemption; e.g. an
      /// excess of 40,000 adds 10,000 when the exemption is at least that.
      /// </summary>
      protected decimal calcForm540AmtiWs()
      {
        TaxPackage tp = (TaxPackage)mMasterTp.StateTaxPackage;
        AmtiWs w = tp.AmtiWs;
        if (w.Used)
        {
          w.Clear();
        }
        w.Used = true;

        FilingStatusData data = getFsData();
        w.line1 = tp.SchedP540.line21;
        w.line2 = MaxAmtExemptionPhaseout;
        w.line3 = w.line1 - w.line2;
        w.line4 = w.line3 * .25M;
        w.line5 = Math.Min(w.line4, data.AmtExemption);
        w.line6 = w.line1 + w.line5;

        return w.line6;
      }


      /// <summary>
      /// Income at which the 25% reduction erases the whole exemption, e.g. phaseout 200,000 and
      /// exemption 50,000 give 400,000, where 25% of the 200,000 excess is 50,000.
      /// </summary>
      protected decimal MaxAmtExemptionPhaseout
      {
        get
        {
          FilingStatusData data = getFsData();
          return data.AmtExemptionPhaseout + data.AmtExemption / 0.25M;
        }
      }


      protected decimal calcItemizedDeductionWs()
      {
        FilingStatusData data = getFsData();
        us.y2011.SchedA fA = ustp.SchedA;

        // use values from SchedCa540 / Form540 and do not touch them
        Form540ItemDeducWs ws = catp.F540ItemDeducWs;
        if (ws.Used)
        {
          ws.Clear();
        }
        ws.Used = true;

        ws.line1 = catp.SchedCa540.line42;
        ws.line2 = fA.line4 + fA.line14 + fA.line20 + fA.line28;
        ws.line3 = ws.line1 - ws.line2;
        if (ws.line3 <= 0)
        {
          return ws.line1;
        }

        ws.line4 = ws.line3 * .8M;
        ws.line5 = catp.F540.line13;
        ws.line6 = data.ItemizedDeductionPhaseout;
        ws.line7 = ws.line5 - ws.line6;
        if (ws.line7 <= 0)
        {
          return ws.line1;
        }

        ws.line8 = ws.line7 * .06M;
        ws.line9 = Math.Min(ws.line4, ws.line8);

        return ws.line10 = ws.line1 - ws.line9;
      }


      /// <summary>
      /// MFJ with 0 or 1 allowances maps to Married1 and 2 or more to Married2; MFS, surviving
      /// spouse and any other status fall to Single.
      /// </summary>
      protected WitholdingCategory fsToDeductStatus(us.FilingStatus status, long allowances)
      {
        switch (status)
        {
          case us.FilingStatus.Single: return WitholdingCategory.Single;
          case us.FilingStatus.MarriedFilingSeparate: return WitholdingCategory.Single;
          case us.FilingStatus.HeadOfHousehold: return WitholdingCategory.HeadOfHousehold;
          case us.FilingStatus.MarriedFilingJoint: return allowances  < 2 ? WitholdingCategory.Married1 : WitholdingCategory.Married2;
          default: return WitholdingCategory.Single;
        }
      }


      /// <summary>
      /// Works on one pay period's income; income at or below the category's low-income exemption
      /// owes 0, otherwise the standard deduction comes off, MFS and surviving spouse use the
      /// Single table, and allowances × ExemptAllow is subtracted, floored at 0.
      /// </summary>
      protected decimal calculateWithholding(us.FilingStatus fs, decimal income, int allowances)
      {
        if (income <= 0)
        {
          return 0;
        }

        WitholdingCategory ct = fsToDeductStatus(fs, allowances);

        decimal LowIncomeExemption = mData.LowIncExempt[ct];
        Bracket functionResult = null;
        if (income > LowIncomeExemption)
        {
          decimal standardDeduction = mData.WhStandardDeduction[ct];
          income = income - standardDeduction;
          us.FilingStatus effectiveFs = fs == us.FilingStatus.MarriedFilingSeparate || fs == us.FilingStatus.SurvivingSpouse ? us.FilingStatus.Single : fs;
          decimal whTax = mData.WithholdingTables[effectiveFs].getTax(income, out functionResult);

          decimal exemptAllowance = allowances * mData.ExemptAllow;
          return Math.Max(whTax - exemptAllowance, 0);
        }
        else
        {
          return 0;
        }

      }

      /// <summary>
      /// Raises allowances from 0 until monthly withholding is at or below the monthly target, then
      /// steps back one, leaving the largest count whose withholding still exceeds the target. E.g.
      /// target 100 with withholding 180, 130, 80 for 0, 1, 2 allowances stops at 2 and returns 1
      /// with 130. The loop ends only once the allowance deduction drives withholding down to the
      /// target, which needs a positive ExemptAllow.
      /// </summary>
      public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg)
      {
        WithholdingDetails results = new WithholdingDetails();

        var filingMarried = pSettings.IsFilingAsMarried;

        results.WithholdingAllowance = 0;
        results.WithholdingAllowanceCount = 0;
        results.Withholding = 0;
        decimal income = p.Wages;
        decimal monthlyIncome = income / 12;
        decimal monthlyTargetAnnualIncomeTax = Math.Max(targetAnnualIncomeTax / 12, 0);

        if (income > 0)
        {
          results.Withholding = calculateWithholding(((state.IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyIncome, results.WithholdingAllowanceCount);

          while ((results.Withholding - monthlyTargetAnnualIncomeTax) > 0)
          {
            results.WithholdingAllowanceCount++;
            results.Withholding = calculateWithholding(((state.IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyIncome, results.WithholdingAllowanceCount);
          }

          if (results.WithholdingAllowanceCount > 0)
          {
            results.WithholdingAllowanceCount--;
            results.Withholding = calculateWithholding(((state.IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyIncome, results.WithholdingAllowanceCount);
          }
        }
        else
        {
          results.Withholding = 0;
        }

        // Estimated tax covers the monthly shortfall only when no allowances were chosen.
        results.EstimatedTaxes = results.WithholdingAllowanceCount == 0 ? Math.Max((monthlyTargetAnnualIncomeTax - results.Withholding), 0) : 0;

        return results;
      }


      /// <summary>
      /// Uses the caller's allowance count as given; at 0 allowances the monthly shortfall against
      /// targetAnnualTaxes / 12, floored at 0, becomes estimated tax.
      /// </summary>
      public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg)
      {
        WithholdingDetails results = new WithholdingDetails();

        var filingMarried = pSettings.IsFilingAsMarried;

        results.WithholdingAllowance = 0;
        results.WithholdingAllowanceCount = allowances;

        decimal monthlyIncome = p.Wages / 12;

        results.Withholding = calculateWithholding(((state.IStateTaxSettings)pSettings).EffectiveStateFilingStatus, monthlyIncome, results.WithholdingAllowanceCount);

        results.EstimatedTaxes = results.WithholdingAllowanceCount == 0 ? Math.Max((targetAnnualTaxes / 12 - results.Withholding), 0) : 0;

        return results;
      }


    }


    [TaxCalculatorAttribute(Jurisdiction.CA, 2011)]
    public class TaxCalculator2011 : TaxCalculator<TaxData>
    {
      /// <summary>
      /// Runs once, before first use of TaxCalculator2011, and fills the mData shared by
      /// TaxCalculator&lt;TaxData&gt;; using that generic type through another class leaves mData
      /// null.
      /// </summary>
      static TaxCalculator2011()
      {
        mData = TaxData.GetInstance();
      }

      /// <summary>
      /// The base constructor already called initData, so it runs a second time here.
      /// </summary>
      public TaxCalculator2011(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings) : base(tp, payer, settings, childSettings, 2011)
      {
        initData();
      }

      public TaxCalculator2011(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, support.IChildSettings> childSettings, int year) : base(tp, payer, settings, childSettings, year)
      {
        initData();
      }

    }


    /// <summary>
    /// Plain holder of the table values for one filing status, read through getFsData; this
    /// calculator reads PersonalExemption only from the Single entry.
    /// </summary>
    public class FilingStatusData
    {
      protected decimal mExemptionPhaseout;
      protected TaxRateSchedule mIncomeTaxSchedule;
      protected decimal mAmtExemption;
      protected decimal mRentersCredit;
      protected decimal mAmtExemptionPhaseout;
      protected decimal mStandardDeduction;
      protected decimal mRentersCreditCap;
      protected decimal mItemizedDeductionPhaseout;
      protected decimal mPersonalExemption;


      public decimal ExemptionPhaseout
      {
        get { return mExemptionPhaseout; }
        set { mExemptionPhaseout = value; }
      }

      public TaxRateSchedule IncomeTaxSchedule
      {
        get { return mIncomeTaxSchedule; }
        set { mIncomeTaxSchedule = value; }
      }

      public decimal AmtExemption
      {
        get { return mAmtExemption; }
        set { mAmtExemption = value; }
      }

      public decimal RentersCredit
      {
        get { return mRentersCredit; }
        set { mRentersCredit = value; }
      }

      public decimal AmtExemptionPhaseout
      {
        get { return mAmtExemptionPhaseout; }
        set { mAmtExemptionPhaseout = value; }
      }

      public decimal StandardDeduction
      {
        get { return mStandardDeduction; }
        set { mStandardDeduction = value; }
      }

      public decimal RentersCreditCap
      {
        get { return mRentersCreditCap; }
        set { mRentersCreditCap = value; }
      }

      public decimal ItemizedDeductionPhaseout
      {
        get { return mItemizedDeductionPhaseout; }
        set { mItemizedDeductionPhaseout = value; }
      }

      public decimal PersonalExemption
      {
        get { return mPersonalExemption; }
        set { mPersonalExemption = value; }
      }
    }
  }
}

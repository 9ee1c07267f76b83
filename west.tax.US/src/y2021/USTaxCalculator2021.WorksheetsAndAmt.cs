/*
 * Computes the 2021 worksheet, Schedule D and alternative minimum tax amounts for the tax package
 * held in ustp, reading payer inputs and per-filing-status limits from Data. Most methods reset
 * their form or worksheet and then fill its lines in order, so each later line reads the earlier
 * ones. calcForm1040SchedD picks ustp.TaxWorksheet, which calcForm6251PartIII then compares by
 * reference to decide whether to read DivCgWs, SchedDTaxWs or neither. Part III therefore reads
 * worksheet lines that were filled by an earlier run. getBracket gives the 0% and 15% capital gain
 * limits that both gain worksheets and Part III use.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace west.tax.us.y2021
{
  public partial class USTaxCalculator2021 : USTaxCalculatorBase
  {
    #region Worksheets
    protected virtual decimal calcItemizedDeductionWorksheet()
    {
      FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
      ItemDedWs ws = ustp.ItemDedWs;
      SchedA schedA = ustp.SchedA;
      Form1040 f1040 = ustp.F1040;
      // The worksheet is marked used only for years up to 2017, so for 2021 it is cleared here but
      // not flagged as used.
      if (ws.Used) ws.Clear();
      if (Year <= 2017)
        ws.Used = true;
      decimal retVal = default(decimal);
      retVal = ws.line1 = schedA.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16);
      ws.line2 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15);
      if (ws.line2 < ws.line1)
      {
        ws.line3 = ws.line1 - ws.line2;
        ws.line4 = ws.line3 * .8m;
        ws.line5 = f1040.line8b;
        ws.line6 = fsData.ItemDedThresh;
        if (ws.line6 < ws.line5)
        {
          ws.line7 = ws.line5 - ws.line6;
          ws.line8 = ws.line7 * .03m;
          ws.line9 = Math.Min(ws.line4, ws.line8);
          retVal = ws.line10 = ws.line1 - ws.line9;
        }
      }
      return retVal;
    }

    /// <summary>
    /// Fills Schedule D from the payer's gains and carryovers and returns the net amount that goes
    /// to Form 1040. It also sets ustp.TaxWorksheet, the choice that later tax steps and AMT Part
    /// III use.
    /// </summary>
    private decimal calcForm1040SchedD()
    {
      FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
      SchedD schedD = ustp.SchedD; Form1040 form1040 = ustp.F1040;
      //Part1
      schedD.Clear();
      schedD.Used = true;
      schedD.line1a = payer.ShortTermCapitalGain;
      schedD.line5 = payer.ShortTermK1Gain;
      // Carryover losses are stored as positive amounts, so they are negated to reduce the part
      // total.
      schedD.line6 = -payer.ShortTermLossCarryOver;
      schedD.line7 = schedD.SumRangeDec(SchedD.L1a, SchedD.L6);
      //Part II
      schedD.line8a = payer.LongTermCapitalGain;
      schedD.line12 = payer.LongTermK1Gain;
      schedD.line13 = payer.LongTermCapitalDistributions;
      schedD.line14 = -payer.LongTermLossCarryOver;
      schedD.line15 = schedD.SumRangeDec(SchedD.L8a, SchedD.L14);
      schedD.line16 = schedD.SumDec(SchedD.L7, SchedD.L15);
      // The gain-worksheet branch needs both a positive total and a positive long-term part;
      // otherwise control falls through to the loss limit below.
      if (schedD.line16 > 0m)
      {
        schedD.line17 = (schedD.line15 > 0m) && (schedD.line16 > 0m);
        if (schedD.line17)
        {
          schedD.line18 = 0m;
          schedD.line19 = payer.UnrecapturedSec1250Gain;
          // line20 is true only when line18, which is fixed at zero here, and the unrecaptured
          // section 1250 gain are both zero. In that case the simpler DivCgWs is used instead of
          // SchedDTaxWs.
          schedD.line20 = ((schedD.line19 == 0m) && (schedD.line18 == 0m));
          schedD.line21 = Math.Max(schedD.line16, -fsData.CapitalLossCap);
          schedD.line22 = form1040.line3a > 0m;
          ustp.TaxWorksheet = (schedD.line20) ? ustp.DivCgWs : (CTaxForm)ustp.SchedDTaxWs;
          return schedD.line16;
        }
      }
      // Limits a net loss to the filing-status cap. Example: a total of -10,000 with a cap of
      // 3,000 gives -3,000, while a gain passes through unchanged.
      schedD.line21 = Math.Max(schedD.line16, -fsData.CapitalLossCap);
      schedD.line22 = form1040.line3a > 0m;
      // With no net gain, a worksheet is still needed when there are qualified dividends;
      // otherwise it is cleared to null.
      ustp.TaxWorksheet = (schedD.line22) ? ustp.DivCgWs : null;
      return schedD.line21;
    }

    /// <summary>
    /// Taxes preferential income in bands: 0% up to the getBracket(.15m) limit, then 15%, 20%, 25%
    /// on unrecaptured gain and 28%, with regular tax on the rest. It returns the smaller of that
    /// total and regular tax on all taxable income. bracket is set from whichever regular-tax call
    /// matched the chosen result.
    /// </summary>
    private decimal calcSchedDTaxWorksheet(out Bracket bracket)
    {
      Bracket bracketBeforeSchedD, bracketAfterSchedD;
      bracketAfterSchedD = bracketBeforeSchedD = null;
      FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
      SchedD schedD = ustp.SchedD;
      SchedDTaxWs ws = ustp.SchedDTaxWs;
      ws.Clear();
      ws.Used = true;
      ws.line1 = ustp.TaxableIncome;
      ws.line2 = ustp.F1040.line3a;
      ws.line3 = 0m;
      ws.line4 = 0m;
      ws.line5 = NotLessThanZero(ws.line4 - ws.line3);
      ws.line6 = NotLessThanZero(ws.line2 - ws.line5);
      ws.line7 = Math.Min(schedD.line15, schedD.line16);
      ws.line8 = Math.Min(ws.line3, ws.line4);
      ws.line9 = Math.Max(0m, ws.line7 - ws.line8);
      ws.line10 = ws.line6 + ws.line9;
      ws.line11 = schedD.line18 + schedD.line19;
      ws.line12 = Math.Min(ws.line9, ws.line11);
      ws.line13 = ws.line10 - ws.line12;
      // line14 is the ordinary part of taxable income, the amount taxed at regular rates.
      ws.line14 = NotLessThanZero(ws.line1 - ws.line13);
      ws.line15 = getBracket(.15m);
      ws.line16 = Math.Min(ws.line1, ws.line15);
      ws.line17 = Math.Min(ws.line14, ws.line16);
      ws.line18 = NotLessThanZero(ws.line1 - ws.line10);
      // Uses the lower income threshold of the 32% regular bracket as a cap on ordinary income.
      ws.line19 = Math.Min(ws.line1, fsData.IncomeTaxSchedule.getBracket(.32m).IncomeThreshold);
      ws.line20 = Math.Min(ws.line14, ws.line19);
      ws.line21 = Math.Max(ws.line18, ws.line20);
      ws.line22 = NotLessThanZero(ws.line16 - ws.line17);
      if (ws.line1 != ws.line16)
      {
        ws.line23 = Math.Min(ws.line1, ws.line13);
        ws.line24 = NotLessThanZero(ws.line22);
        ws.line25 = NotLessThanZero(ws.line23 - ws.line24);
        ws.line26 = getBracket(.35m);
        ws.line27 = Math.Min(ws.line1, ws.line26);
        ws.line28 = ws.line21 + ws.line22;
        ws.line29 = NotLessThanZero(ws.line27 - ws.line28);
        ws.line30 = Math.Min(ws.line25, ws.line29);
        ws.line31 = ws.line30 * .15m;
        ws.line32 = ws.line24 + ws.line30;
        // If the 0% and 15% bands already cover all taxable income, the 20%, 25% and 28% lines
        // stay unset.
        if (ws.line1 != ws.line32)
        {
          ws.line33 = NotLessThanZero(ws.line23 - ws.line32);
          ws.line34 = ws.line33 * .20m;
          if (schedD.line19 != 0m)
          {
            ws.line35 = Math.Min(ws.line9, schedD.line19);
            ws.line36 = ws.line10 + ws.line21;
            ws.line37 = ws.line1;
            ws.line38 = NotLessThanZero(ws.line36 - ws.line37);
            ws.line39 = NotLessThanZero(ws.line35 - ws.line38);
            ws.line40 = ws.line39 * .25m;
          }
          if (schedD.line18 != 0m)
          {
            ws.line41 = ws.SumDec(SchedDTaxWs.L21, SchedDTaxWs.L22, SchedDTaxWs.L30, SchedDTaxWs.L33, SchedDTaxWs.L39);
            ws.line42 = NotLessThanZero(ws.line1 - ws.line41);
            ws.line43 = ws.line42 * .28m;
          }
        }
      }
      ws.line44 = getTaxOwed(((TaxPackage)ustp).FilingStatus, ws.line21, out bracketBeforeSchedD);
      ws.line45 = ws.SumDec(SchedDTaxWs.L31, SchedDTaxWs.L34, SchedDTaxWs.L40, SchedDTaxWs.L43, SchedDTaxWs.L44);
      ws.line46 = getTaxOwed(((TaxPackage)ustp).FilingStatus, ws.line1, out bracketAfterSchedD);
      // On a tie the worksheet total and the bracket from the tax on line21 are used.
      if (ws.line45 <= ws.line46)
      {
        bracket = bracketBeforeSchedD;
        return ws.line47 = ws.line45;
      }
      else
      {
        bracket = bracketAfterSchedD;
        return ws.line47 = ws.line46;
      }
    }

    /// <summary>
    /// Splits taxable income into an ordinary part (line7) and a preferential part (line6) and
    /// places the preferential part at 0%, 15% and 20%. Example: taxable income 100,000 with 20,000
    /// preferential and a 0% limit of 40,000 leaves 0 at 0% and 20,000 at 15%, so line20 is 3,000.
    /// </summary>
    private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
    {
      DivCgWs ws = ustp.DivCgWs;
      Form1040 form1040 = ustp.F1040;
      SchedD schedD = ustp.SchedD;
      FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
      ws.Clear();
      ws.Used = true;
      ws.line1 = form1040.line11b;
      ws.line2 = form1040.line3a;
      ws.line3 = schedD.Used ? NotLessThanZero(Math.Min(schedD.line15, schedD.line16)) : form1040.line6;
      ws.line4 = ws.line2 + ws.line3;
      ws.line5 = 0m;
      ws.line6 = NotLessThanZero(ws.line4 - ws.line5);
      ws.line7 = NotLessThanZero(ws.line1 - ws.line6);
      ws.line8 = getBracket(.15m);
      ws.line9 = Math.Min(ws.line8, ws.line1);
      ws.line10 = Math.Min(ws.line7, ws.line9);
      ws.line11 = ws.line9 - ws.line10;
      ws.line12 = Math.Min(ws.line1, ws.line6);
      ws.line13 = ws.line11;
      ws.line14 = ws.line12 - ws.line13;
      ws.line15 = getBracket(.35m);
      ws.line16 = Math.Min(ws.line1, ws.line15);
      ws.line17 = ws.SumDec(DivCgWs.L7, DivCgWs.L11);
      ws.line18 = NotLessThanZero(ws.line16 - ws.line17);
      ws.line19 = Math.Min(ws.line14, ws.line18);
      ws.line20 = ws.line19 * .15m;
      ws.line21 = ws.line11 + ws.line19;
      ws.line22 = ws.line12 - ws.line21;
      ws.line23 = ws.line22 * .20m;
      Bracket bracketLessQdCgDiv = null;
      Bracket qdCgBracket = null;
      ws.line24 = getTaxOwed(settings.FilingStatus, ws.line7, out bracketLessQdCgDiv);
      ws.line25 = ws.SumDec(DivCgWs.L20, DivCgWs.L23, DivCgWs.L24);
      ws.line26 = getTaxOwed(settings.FilingStatus, ws.line1, out qdCgBracket);
      // On a tie the worksheet total is kept and the bracket comes from the tax on the ordinary
      // part only.
      bracket = (ws.line26 < ws.line25) ? qdCgBracket : bracketLessQdCgDiv;
      return ws.line27 = Math.Min(ws.line25, ws.line26);
    }
    #endregion

    
    /// <summary>
    /// Starts from the filing-status standard deduction and adds one extra amount for each of the
    /// four age or blindness boxes that are set. Example: two boxes set add twice the married or
    /// unmarried per-box amount.
    /// </summary>
    private decimal calcStandardDeduction()
    {
      FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
      decimal stdDed = fsData.StandardDeduction;
      int cboxCount = 0;
      cboxCount = (ustp.F1040.line39aBox1_hide) ? cboxCount + 1 : cboxCount;
      cboxCount = (ustp.F1040.line39aBox2_hide) ? cboxCount + 1 : cboxCount;
      cboxCount = (ustp.F1040.line39aBox3_hide) ? cboxCount + 1 : cboxCount;
      cboxCount = (ustp.F1040.line39aBox4_hide) ? cboxCount + 1 : cboxCount;
      if (cboxCount > 0)
        if (settings.IsFilingAsMarried)
          stdDed += Data.ElderlyBlindStdExemptionMarried * (decimal)cboxCount;
        else
          stdDed += Data.ElderlyBlindStdExemptionUnmarried * (decimal)cboxCount;
      return stdDed;
    }

    /// <summary>
    /// Gives the full exemption amount below the AGI phaseout start. Above it, the dependent total
    /// drops 2% for each started step of 2,500, or 1,250 for married filing separately. Example: an
    /// excess of 5,001 gives ceil(2.0004) = 3 steps, a 6% cut.
    /// </summary>
    private decimal calcPersonalExemption()
    {
      FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
      ExemptionPhaseoutWs ws = ustp.ExemptionPhaseoutWs;
      ws.Clear();
      ws.line1 = ustp.Agi > fsData.ExemptionPhaseout;
      if (!ws.line1)
        return calculateNumberOfExemptions() * Data.PersonalExemption;
      ws.line2 = Data.PersonalExemption * (decimal)ustp.F1040.lineNumDependent_hide;
      ws.line3 = ustp.Agi;
      ws.line4 = fsData.ExemptionPhaseout;
      ws.line5 = ws.line3 - ws.line4;
      // Past 61,250 or 122,500 the next started step reaches 50, a 100% cut, so zero is returned
      // directly.
      if (((TaxPackage)ustp).FilingStatus == FilingStatus.MarriedFilingSeparate && ws.line5 > 61250.0m)
        return 0;
      if (ws.line5 > 122500.0m)
        return 0;
      decimal ws6Divisor = (((TaxPackage)ustp).FilingStatus == FilingStatus.MarriedFilingSeparate) ? 1250.0m : 2500.0m;
      ws.line6 = Math.Ceiling(ws.line5 / ws6Divisor);
      ws.line7 = ws.line6 * .02m;
      ws.line8 = ws.line2 * ws.line7;
      return ws.line9 = ws.line2 - ws.line8;
    }

    private decimal calcPub972()
    {
      FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
      Pub972 ws = ustp.Pub972; Form1040 f1040 = ustp.F1040;
      ws.Clear();
      ws.Used = true;
      ws.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
      ws.line2 = f1040.line8b;
      ws.line3 = 0.0m;
      ws.line4 = ws.line2 + ws.line3;
      ws.line5 = fsData.CtcPhaseout;
      if (ws.line4 > ws.line5)
      {
        ws.line6 = west.util.Math.RoundUp(ws.line4 - ws.line5, 1000);
        ws.line7 = ws.line6 * .05m;
      }
      else
      {
        ws.line6 = 0m;
        ws.line7 = 0m;
      }
      if (ws.line1 > ws.line7)
      {
        ws.line8 = ws.line1 - ws.line7;
        ws.line9 = f1040.line12b;
        ws.line10 = ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);
        ws.line11 = ws.line10;
        ws.line12 = ws.line9 - ws.line11;
        ws.line13 = Math.Min(ws.line12, ws.line8);
      }
      return ws.line13;
    }

    /// <summary>
    /// Ages are taken as of the last day of the tax year. The spouse is checked only when
    /// IncludeSpouse is set, and the test means the spouse's age is at least the given age.
    /// </summary>
    private bool EitherTaxPayerIsAge(int age)
    {
      return payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age
        || (IncludeSpouse && !(payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear) < age));
    }

    #region AMT
    /// <summary>
    /// Builds Form 6251 from taxable income plus AMT adjustments, takes away the exemption, and
    /// returns the AMT above regular tax, never below zero. Preferential income goes through Part
    /// III; otherwise the flat AMT rates apply.
    /// </summary>
    private decimal calcForm6251()
    {
      FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
      Form1040 f1040 = ustp.F1040;
      Form6251 f6251 = ustp.F6251;
      SchedA schedA = ustp.SchedA;
      Sched1 sched1 = ustp.Sched1;
      Sched2 sched2 = ustp.Sched2;
      // The form is cleared only when it was used before, so lines this method does not assign may
      // keep older values.
      if (f6251.Used)
        f6251.Clear();
      f6251.Used = true;
      if (ustp.Itemized)
        f6251.line2a = schedA.line7;
      else
        f6251.line2a = f1040.line9;
      f6251.line1 = calcForm6251Line1();
      f6251.line2b = -sched1.line1;
      f6251.line2c = payer.AmtInvestmentInterestExpense;
      f6251.line2d = 0m;
      f6251.line2e = payer.OperatingLosses;
      // line2f is zeroed before the sum below so that a value left from an earlier run is not
      // counted in its own limit.
      f6251.line2f = 0m;
      f6251.line2g = payer.AmtPrivateActivityBondInterest;
      f6251.line2h = 0;
      f6251.line2i = payer.AmtExcerciseOfIso;
      f6251.line2j = payer.AmtEstatesAndTrusts;
      f6251.line2k = 0;
      f6251.line2l = payer.AmtPost1986Depreciation;
      f6251.line2m = payer.AmtPassiveActivities;
      f6251.line2n = 0;
      f6251.line2o = 0;
      f6251.line2p = 0;
      f6251.line2q = 0;
      f6251.line2r = payer.AmtResearchAndExperimentalCosts;
      f6251.line2s = 0;
      f6251.line2t = 0;
      f6251.line3 = payer.AmtOtherAdjustments;
      //Now add payer DomesticProductionActivityDeduction to negative of minimum of line3 or then operating loss
      decimal fs = f6251.SumRangeDec(Form6251.L1, Form6251.L3) + payer.DomesticProductionDed;
      // The net operating loss deduction is capped at 90% of the income before it, plus the
      // domestic production deduction. Example: fs of 100,000 allows at most 90,000.
      f6251.line2f = -Math.Min(9 * .10m * fs, payer.AmtNetOperatingLossDeduction);

      f6251.line4 = f6251.SumRangeDec(Form6251.L1, Form6251.L3);
      //Part II no instructions provided
      if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && f6251.line4 > fsData.AmtCeiling)
        f6251.line4 += Math.Min(fsData.AmtExemption, (f6251.line4 - fsData.AmtCeiling) * .25m);
        // The full exemption applies at or below the phaseout start; above it the worksheet lowers
        // the amount.
        f6251.line5 = (f6251.line4 <= fsData.AmtPhaseoutStart) ? fsData.AmtExemption : calculateAmtExemptionWorkSheet();
      f6251.line6 = NotLessThanZero(f6251.line4 - f6251.line5);
      if (f6251.line6 <= 0)
      {
        f6251.line7 = f6251.line9 = f6251.line11 = 0;
        return f6251.line11;
      }
      // Part III is used when there are qualified dividends, or when both long-term and total
      // Schedule D amounts are positive.
      if (f1040.line3a > 0m || ustp.SchedD.line15 > 0m && ustp.SchedD.line16 > 0m)
        f6251.line7 = calcForm6251PartIII();
      else
        f6251.line7 = calcAmtTax(f6251.line6);
      f6251.line8 = payer.AmtForeignTaxCredit;
      f6251.line9 = f6251.line7 - f6251.line8;
      f6251.line10 = f1040.line12a + sched2.line2;
      return  f6251.line11 = NotLessThanZero(f6251.line9 - f6251.line10);
    }

    private decimal calcForm6251Line1()
    {
      Form1040 f1040 = ustp.F1040;
      if (f1040.line11b > 0m)
        return f1040.line11b;
      return f1040.line8b - (f1040.line9 + f1040.line10);
    }

    /// <summary>
    /// Applies 26% up to the cap and 28% less a fixed amount above it. Example: with a cap of
    /// 200,000 and a reduction of 4,000, both formulas give 52,000 at the cap.
    /// </summary>
    private decimal calcAmtTax(decimal amount)
    {
      decimal line30Cap = fsData.AmtLine30Cap;
      decimal line29Red = fsData.AmtLine30Reduction;
      return (amount <= line30Cap)
         ? amount * .26m
         : amount * .28m - line29Red;
    }

    protected decimal calculateAmtExemptionWorkSheet()
    {
      AMTexemptionWS ws = ustp.AMTexemptionWS;
      ws.Clear();
      if (ustp.F6251.line4 > fsData.AmtCeiling)
      {
        return 0.0m;
      }
      ws.Used = true;
      ws.line1 = fsData.AmtExemption;
      ws.line2 = ustp.F6251.line4;
      ws.line3 = fsData.AmtPhaseoutStart;
      ws.line4 = NotLessThanZero(ws.line2 - ws.line3);
      ws.line5 = ws.line4 * .25m;
      ws.line6 = NotLessThanZero(ws.line1 - ws.line5);
      return ws.line6;
    }

    protected virtual decimal calcForm6251PartIII()
    {
      Form6251 f6251 = ustp.F6251;
      DivCgWs divCgWs = ustp.DivCgWs;
      SchedD schedD = ustp.SchedD;
      SchedDTaxWs schedDTaxWs = ustp.SchedDTaxWs;
      //PART-III - Just like Form1040 line16 tax on QD, CG and Unrecaptured Section 1250 Gain Worksheets
      f6251.line12 = f6251.line6;
      // Reference checks on ustp.TaxWorksheet pick which worksheet's values to reuse; with no
      // worksheet, no preferential amount is assumed.
      if (ustp.TaxWorksheet == divCgWs)
        f6251.line13 = divCgWs.line6;
      else if (ustp.TaxWorksheet == schedDTaxWs)
        f6251.line13 = schedDTaxWs.line13;
      else
        f6251.line13 = 0m;
      f6251.line14 = schedD.line19;
      f6251.line15 = (ustp.TaxWorksheet == schedDTaxWs) ? Math.Min(f6251.line13 + f6251.line14, schedDTaxWs.line10) : f6251.line13;
      f6251.line16 = Math.Min(f6251.line12, f6251.line15);
      f6251.line17 = f6251.line12 - f6251.line16;
      f6251.line18 = calcAmtTax(f6251.line17);
      f6251.line19 = getBracket(.15m);
      if (ustp.TaxWorksheet == divCgWs)
        f6251.line20 = divCgWs.line7;
      else if (ustp.TaxWorksheet == schedDTaxWs)
        f6251.line20 = schedDTaxWs.line14;
      else
        f6251.line20 = NotLessThanZero(ustp.F1040.line11b);
      f6251.line21 = NotLessThanZero(f6251.line19 - f6251.line20);
      f6251.line22 = Math.Min(f6251.line12, f6251.line13);
      f6251.line23 = Math.Min(f6251.line21, f6251.line22);
      f6251.line24 = f6251.line22 - f6251.line23;
      f6251.line25 = getBracket(.35m);
      f6251.line26 = f6251.line21;
      if (ustp.TaxWorksheet == divCgWs)
        f6251.line27 = divCgWs.line7;
      else if (ustp.TaxWorksheet == schedDTaxWs)
        f6251.line27 = schedDTaxWs.line19;
      else
        f6251.line27 = NotLessThanZero(ustp.F1040.line11b);
      f6251.line28 = f6251.line26 + f6251.line27;
      f6251.line29 = NotLessThanZero(f6251.line25 - f6251.line28);
      f6251.line30 = Math.Min(f6251.line24, f6251.line29);
      f6251.line31 = f6251.line30 * .15m;
      f6251.line32 = f6251.line23 + f6251.line30;
      if (f6251.line32 != f6251.line12)
      {
        f6251.line33 = f6251.line22 - f6251.line32;
        f6251.line34 = f6251.line33 * .20m;
        if (f6251.line14 != 0m)
        {
          f6251.line35 = f6251.line17 + f6251.line32 + f6251.line33;
          f6251.line36 = f6251.line12 - f6251.line35;
          f6251.line37 = f6251.line36 * .25m;
        }
      }
      f6251.line38 = f6251.line18 + f6251.line31 + f6251.line34 + f6251.line37;
      f6251.line39 = calcAmtTax(f6251.line12);
      return f6251.line40 = Math.Min(f6251.line38, f6251.line39);
    }
    #endregion
    #region Tax Tables
    /// <summary>
    /// Returns the filing-status limit for the 0% rate when given .15m, or for the 15% rate when
    /// given .35m. Surviving spouses use the married filing jointly limits. Any other key throws
    /// KeyNotFoundException. The table is rebuilt on every call.
    /// </summary>
    private decimal getBracket(decimal considerationIncome)
    {
      var ltTaxRate = new Dictionary<FilingStatus, Dictionary<decimal, decimal>>()
      {
        {FilingStatus.MarriedFilingJoint, new Dictionary<decimal, decimal>()
          {
            {0.15m, Data.MFJMax0RateCapitalGains},
            {0.35m, Data.MFJMax15RateCapitalGains}
          }
        }, //Married filing Jointly
        {FilingStatus.Single, new Dictionary<decimal, decimal>
          {
            {0.15m, Data.SingleMax0RateCapitalGains },
            {0.35m, Data.SingleMax15RateCapitalGains }
          }
        }, //Single
        {
          FilingStatus.MarriedFilingSeparate, new Dictionary<decimal, decimal> {
            {0.15m, Data.MFSMax0RateCapitalGains },
            {0.35m, Data.MFSMax15RateCapitalGains }
          }
        }, //Married filing Separately
        { FilingStatus.HeadOfHousehold ,new Dictionary<decimal, decimal>{
          {0.15m, Data.HOHMax0RateCapitalGains },
          {0.35m, Data.HOHMax15RateCapitalGains }
          }
        },
        { FilingStatus.SurvivingSpouse ,new Dictionary<decimal, decimal>{
          {0.15m, Data.MFJMax0RateCapitalGains },
          {0.35m, Data.MFJMax15RateCapitalGains }
          }
        }
      };
      TaxRateSchedule incomeTaxSchedule = Data.FilingStatusData[settings.FilingStatus].IncomeTaxSchedule;
      // For years up to 2017 the value comes from the regular income tax schedule instead, as the
      // second element of the bracket range for that rate.
      if (Year <= 2017)
        return incomeTaxSchedule.getBracketIncomeRange(considerationIncome)[1];
      return ltTaxRate[this.settings.FilingStatus][considerationIncome];
    }
    #endregion
  }
}

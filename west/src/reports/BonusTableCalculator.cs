using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using west.support;
using west.support.state;
using west.support.util;
using west.util;

namespace west.reports
{
  /// <summary>
  /// Builds the rows of a bonus table for one partner: for each step between the settings' start
  /// and end values it adds the step to a copy of the case, reruns the guideline calculation and
  /// records how child and spousal support move against the unaugmented results.
  /// </summary>
  public class BonusTableCalculator
  {
    protected static NLog.Logger mLogger = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// A bonus table calculator computes one year of a table.
    /// </summary>
    public BonusTableCalculator()
    { }

    /// <summary>
    /// Report settings, incl. the variable, range, and details
    /// of the report.
    /// </summary>
    public BonusReportSettings ReportSettings { get; set; }

    /// <summary>
    /// The Support case that is the center of this calculation
    /// </summary>
    public CaseReportComposite SupportCaseComp { get; set; }

    /// <summary>Background worker we can provide progress reports to.</summary>
    public BackgroundWorker Worker { get; set; }

    /// <summary>Reference period for bonus report calcs as an enum.</summary>
    protected TimePeriod period
    {
      // Monthly selects overtime settings and any other period selects bonus settings in the
      // two-way table, so this value drives both scaling and which settings P1 and P2 use.
      get { return ReportSettings.ReportPeriod; }
    }

    /// <summary>Reflection info for the variable being reported on</summary>
    protected PropertyInfo Variable
    {
      get
      {
        // The enum member name must match a public instance property on the partner's runtime
        // type; if none matches, this returns null and the first GetValue call in Calculate
        // throws.
        return GetPropertyInfo(ReportSettings.ReportVariable.ToString());
      }
    }

    /// <summary>
    /// Get propertyinfo from target partner for given property
    /// </summary>
    private PropertyInfo GetPropertyInfo(String PropertyName)
    {
      // Looked up on the runtime type of the selected partner, so properties declared only on a
      // subclass are found too.
      return TargetPartner.GetType().GetProperty(PropertyName, BindingFlags.Instance | BindingFlags.Public);
    }

    /// <summary>Selected partner</summary>
    protected Partner TargetPartner
    {
      get { return ReportSettings.PartnerToReport; }
    }

    /// <summary>Selected partner's settings</summary>
    protected PartnerSettings TargetPartnerSettings
    {
      // The settings table is keyed by the partner object itself, so TargetPartner must be the
      // same instance the case used as the key.
      get { return (PartnerSettings)SupportCaseComp.SupportCase.PartnerSettings[TargetPartner]; }
    }

    /// <summary>P1 report settings, for two way calcuation</summary>
    protected BonusReportSettings P1BonusReportSettings
    {
      // Monthly reports vary overtime and other periods vary bonus; P2's settings follow the same
      // rule.
      get { return period == TimePeriod.Monthly ? SupportCaseComp.P1Composite.EffectiveOvertimeReportSettings : SupportCaseComp.P1Composite.EffectiveBonusReportSettings; }
    }

    /// <summary>P2 report settings for two way calc</summary>
    protected BonusReportSettings P2BonusReportSettings
    {
      get { return period == TimePeriod.Monthly ? SupportCaseComp.P2Composite.EffectiveOvertimeReportSettings : SupportCaseComp.P2Composite.EffectiveBonusReportSettings; }
    }

    /// <summary>The case's calculator</summary>
    protected GdlSupportCalculatorBase gdlCalculator
    {
      get { return SupportCaseComp.GdlCalculator; }
    }

    /// <summary>Support case comp's SupportCase</summary>
    protected SupportCase SupportCase
    {
      get { return SupportCaseComp.SupportCase; }
    }

    /// <summary>Support case comp's baseline resutls, i.e. unaugmented by varied bonus</summary>
    protected IGdlSupportResults baseResults
    {
      get { return SupportCaseComp.GdlResults; }
    }

    /// <summary>
    /// Denotes who pays child support due to the change caused by the bonus.
    /// I.e. When bonus received, is CS owed, or is CS moved off CS payor?
    /// </summary>
    protected Partner CsDeltaPayor
    {
      get
      {
        Partner baseCsPayor = baseResults.CsPayor;
        // The bonus results may hold their own partner copies, so the payor is mapped back by Id
        // to the instance in this case before it is compared with the base payor.
        Partner newCsPayor = (bonusResults.CsPayor != null ? SupportCase.AllPartners[bonusResults.CsPayor.Id] : null);
        return getSupportDeltaPayer(csDelta, baseCsPayor, newCsPayor);
      }
    }

    /// <summary>
    /// Denotes who pays spousal support due to the change caused by the bonus.
    /// I.e. When bonus received, is SS owed, or is SS moved off SS payor?
    /// </summary>    
    protected Partner SsDeltaPayor
    {
      get
      {
        Partner baseSsPayor = baseResults.SsPayor;
        Partner newSsPayor = (bonusResults.SsPayor != null ? SupportCase.AllPartners[bonusResults.SsPayor.Id] : null);
        return getSupportDeltaPayer(ssDelta, baseSsPayor, newSsPayor);
      }
    }

    /// <summary>The results of the bonus calculation, for the target year.</summary>
    protected IGdlSupportResults bonusResults { get; set; }

    /// <summary>
    /// Difference in child support amount caused by bonus.
    /// </summary>
    protected decimal csDelta
    {
      // Both amounts are measured relative to the base CS payor, so a positive delta means that
      // payor owes more and a negative one means support moved off them. Example: base 1,000 and
      // bonus 1,250 give a delta of 250.
      get { return bonusResults.GetNetChildSupportRelativeTo(baseResults.CsPayor) - baseResults.GetNetChildSupportRelativeTo(baseResults.CsPayor); }
    }

    /// <summary>
    /// Difference in net spousal support caused by the bonus
    /// </summary>
    protected decimal ssDelta
    {
      // The raw change is reduced by the SS discount percentage. Example: a raw change of 200 with
      // a 25 percent discount gives 200 * 0.75 = 150.
      get { return (bonusResults.GetNetSpousalSupportRelativeTo(baseResults.SsPayor) - baseResults.GetNetSpousalSupportRelativeTo(baseResults.SsPayor)) * (1m - ReportSettings.SsDiscount / 100); }
    }

    /// <summary>
    /// Based on a given Guideline, and a given result after that
    /// guideline is run, who pays support
    /// </summary>
    private static Partner getSupportDeltaPayer(decimal delta, Partner basePayer, Partner newPayer)
    {
      // A zero delta always gives null, meaning nobody pays anything extra.
      Partner result = null;
      // A negative delta means the base payor pays less, so the change benefits their support
      // partner; with no base payor it falls back to the new payor.
      if (delta < 0)
        result = (basePayer != null ? basePayer.SupportPartner : newPayer);
      else if (delta > 0)
        result = (basePayer != null ? basePayer : newPayer);
      return result;
    }

    /// <summary>
    /// All this does is call the calculator and store
    /// the result for delta computeation.
    /// </summary>
    protected virtual void CalculateNewGuidelineValues(SupportCase tmpCase)
    {
      // Proposed settings run the plain calculation first and hand its results to the optimizer;
      // otherwise only the plain results are kept.
      bonusResults = ReportSettings.Proposed 
        ? SupportUtility.CalculateOptimizedSupport(tmpCase, gdlCalculator, gdlCalculator.CalculateSupportResults(tmpCase)) 
        : gdlCalculator.CalculateSupportResults(tmpCase);
    }

    /// <summary>
    /// Entry point, calculate bonus table.
    /// </summary>
    public List<BonusSupportDetails> Calculate()
    {
      // A deep clone, because every step overwrites the partner's income property and the real
      // case must stay unchanged.
      return Calculate((SupportCase)SupportCase.Clone(true));
    }

    /// <summary>
    /// Calculate the table for tmpCase.
    /// </summary>
    private List<BonusSupportDetails> Calculate(SupportCase tmpCase)
    {
      // Returns null when the worker cancels, so callers must check for null as well as for an
      // empty list.
      List<BonusSupportDetails> Result = new List<BonusSupportDetails>(100);

      // tmpCase is the support case we're going to vary by adding specific
      // amounts.  tmpP is the instance of the target partner within tmpCase.
      Partner tmpP = tmpCase.PrimaryRelationship.GetPartner(TargetPartner.Id);

      // Initial value of the variable before we touch it.
      Decimal wages = (Decimal)Variable.GetValue(tmpP, null);

      // Royalty sub-categories also vary the total royalties.
      Boolean handleExtraProperty = ((ReportSettings.ReportVariable == BonusReportVariable.RoyaltiesEtcIncomePassive) || (ReportSettings.ReportVariable == BonusReportVariable.RoyaltiesEtcIncomeSEtaxable));
      // Looked up even when it isn't needed, so the partner type must always expose
      // RoyaltiesEtcIncome.
      PropertyInfo extraProperty = GetPropertyInfo(BonusReportVariable.RoyaltiesEtcIncome.ToString());
      var extraPropertyValue = (decimal)extraProperty.GetValue(tmpP, null);

      // Counts steps only for the progress percentage, which depends on NumberOfIntervals matching
      // the real number of steps.
      int intervals = 0;
      // The increment may depend on the current value, so steps need not be even; EndValue is
      // included.
      for (var bonus = ReportSettings.StartValue;
        bonus <= ReportSettings.EndValue;
        bonus += ReportSettings.getIncrement(bonus))
      {
        try
        {
          // Each step sets the property from the original value instead of adding to the last
          // step, so amounts never pile up.
          IncrementProperty(Variable, tmpP, wages, bonus);
          if (handleExtraProperty)
          {
            // Royalty sub-categories are also part of the total royalties, so the total moves by
            // the same amount to stay consistent.
            IncrementProperty(extraProperty, tmpP, extraPropertyValue, bonus);
          }
          // report progress, maybe
          if (Worker != null)
          {
            // Measured before this step is counted. Example: 2 of 10 intervals gives 20; the last
            // step reports less than 100.
            var progress = (int)((decimal)intervals++ / ReportSettings.NumberOfIntervals * 100);
            Worker.ReportProgress(progress);
            // Stopping here drops the rows already built and returns null.
            if (Worker.CancellationPending) { return null; }
          }
        }
        catch (System.Exception ex)
        {
          // an exception will ONLY happen if the
          // report variable cannot be found,
          // or if the settings are invalid
          // for the variable such as -1
          mLogger.Error(ex, "Error calculating bonus table: {0}, {1}", ex.Message, ex.StackTrace);
          // Stops the table at the first failure and returns the rows built so far, which can be
          // none.
          break;
        }
        // Must follow the property update, because the deltas and payors below all read
        // bonusResults.
        CalculateNewGuidelineValues(tmpCase);

        // Ss is the base amount plus the discounted delta, while Cs is the plain recalculated
        // amount.
        Result.Add(new BonusSupportDetails()
          {
            Bonus = bonus,
            TimePeriod = this.period,
            CsDelta = csDelta,
            CsPayer = bonusResults.CsPayor,
            CsDeltaPayer = CsDeltaPayor,
            Cs = bonusResults.NetChildSupport,
            SsDelta = ssDelta,
            SsPayer = bonusResults.SsPayor,
            SsDeltaPayer = SsDeltaPayor,
            Ss = baseResults.NetSpousalSupport + ssDelta
          }
        );

        // A zero increment would repeat the same value forever, so a single row is produced.
        if (ReportSettings.getIncrement(bonus) == 0)
        { break; }   // edge case
      }

      return Result;
    }

    private void IncrementProperty(PropertyInfo prop, Partner tmpP, Decimal wages, Decimal bonus)
    {
      // Bonus is a per-period amount scaled to a year. Example: with 12 periods per year, a bonus
      // of 500 on wages of 60,000 stores 66,000.
      prop.SetValue(tmpP, wages + period.PeriodsPerYear * bonus, null);
    }

    /// <summary>
    /// Calculate a two-way bonus table. 
    /// </summary>    
    public virtual List<TwoWayBonusSupportDetails> CalculateTwoWay()
    {
      // One row per P2 bonus step, and each row holds a full P1 table computed on a case that
      // already contains that P2 bonus.
      List<TwoWayBonusSupportDetails> Result =
        new List<TwoWayBonusSupportDetails>(100);

      int intervals = 0;

      // 0th, clone our support case, and also apply the bonus from
      // P2's bonus report settings to our case
      for (var p2bonus = P2BonusReportSettings.StartValue;
            p2bonus <= P2BonusReportSettings.EndValue;
            p2bonus += P2BonusReportSettings.getIncrement(p2bonus))
      {
        // report progress, maybe
        if (Worker != null)
        {
          // Progress here follows only the outer P2 steps; the inner tables have no worker and
          // report nothing.
          var progress = (int)((decimal)intervals++ / P2BonusReportSettings.NumberOfIntervals * 100);
          Worker.ReportProgress(progress);
          if (Worker.CancellationPending) { return null; }
        }

        // Clone the support case.
        SupportCase clonedSupportCase = (SupportCase)this.SupportCase.Clone(true);

        // Apply the bonus to the P2 in our clone.
        clonedSupportCase.P2.Wages += period.Normalize(p2bonus);

        // Calculate a bonus report for this case.
        // This constitutes one "line" in the two-way report.
        var t = new BonusTableCalculator();
        // Uses the settings picked by period, not this calculator's own ReportSettings, so the
        // inner table varies P1 by P1's range.
        t.ReportSettings = this.P1BonusReportSettings;
        // The inner calculator shares the original composite, so its base results stay the
        // unaugmented case and not the case with P2's bonus.
        t.SupportCaseComp = this.SupportCaseComp;
        // The private overload is used so the P2 change on the clone survives; the public
        // Calculate would clone the original case again.
        var table = t.Calculate(clonedSupportCase);

        Result.Add(new TwoWayBonusSupportDetails(p2bonus, table));

        if (P2BonusReportSettings.getIncrement(p2bonus) == 0)
        { break; }   // edge case
      }

      return Result;
    }
  }
}

/*
 * Computes guideline child support, spousal support and child-care add-ons for a case's primary
 * relationship, and writes every figure into one results object. CalculateSupportResults drives
 * the run. It computes taxes and guideline net incomes per partner, then child support (with
 * hardship deductions and per-child allocation), then spousal support by a county-selected method,
 * which can be refined by iterating taxes against support until the amount settles. All helpers
 * read and change the case and results held in instance fields, so they only work after
 * CalculateSupportResults has set those fields. Snapshots are saved at pre-support, unadjusted and
 * adjusted stages so later code can compare them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using west.support.util;
using west.tax;
using west.tax.state;
using west.tax.us;
using west.util;
using Math = System.Math;
namespace west.support.state.ca
{
    /// <summary>
    /// One instance handles one case at a time, because the case, results and tracer live in
    /// instance fields. calculateGlCsAllocation builds a separate instance for its nested runs
    /// instead of reusing this one.
    /// </summary>
    public class GdlSupportCalculator : GdlSupportCalculatorBase
    {
        /// <summary>
        /// Used only when the hardship bisection loop runs past its iteration cap.
        /// </summary>
        protected static NLog.Logger mLogger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The floating and fixed loops stop when their counter exceeds these caps, so each runs at
        /// most 51 passes before falling back to its closest recorded result.
        /// </summary>
        protected static readonly int MaxFixedShareIterations = 50, MaxFloatingShareIterations = 50;
        /// <summary>
        /// Cap applied to each partner's hardship value in getHardshipValue(Partner), so the
        /// relationship total from getHardshipValue(PersonalRelationship) is at most 20.
        /// </summary>
        protected static readonly double MaxHardshipValue = 10.0;
        /// <summary>
        /// The bisection in calculateHardshipEqualizeCs breaks once its counter passes this value,
        /// which allows at most 101 passes.
        /// </summary>
        protected static readonly int MaxHardshipIterations = 100;
        /// <summary>
        /// Public, static and mutable, so it is shared by every instance. The static constructor
        /// fills it, and lookups need the exact county spelling because the dictionary uses the
        /// default case-sensitive string comparer.
        /// </summary>
        public static Dictionary<string, SpousalSupportMethod> CountySsMap = new Dictionary<string, SpousalSupportMethod>();
        /// <summary>
        /// Replaced at the start of every CalculateSupportResults. The floating adjustment can swap
        /// it for a saved clone, and the field's final value is what the run returns.
        /// </summary>
        private GdlSupportResults mSupportResults;
        /// <summary>
        /// Optional; when it is null, trace does nothing.
        /// </summary>
        private GdlTracer mTracer;
        /// <summary>
        /// The three overrides are resolved by reconcileOverride in DoSsCalc, DoCsCalc and
        /// DoCsAllocCalc. A nested allocation run sets two of them to Disable.
        /// </summary>
        protected CaseOptionOverride mSsCalcEnabled;
        protected CaseOptionOverride mCsCalcEnabled;
        protected CaseOptionOverride mCsAllocationCalcEnabled;

        public CaseOptionOverride SsCalcEnabled
        {
            get { return mSsCalcEnabled; }
            set { mSsCalcEnabled = value; }
        }

        public CaseOptionOverride CsCalcEnabled
        {
            get { return mCsCalcEnabled; }
            set { mCsCalcEnabled = value; }
        }

        public CaseOptionOverride CsAllocationCalcEnabled
        {
            get { return mCsAllocationCalcEnabled; }
            set { mCsAllocationCalcEnabled = value; }
        }

        public bool DoSsCalc
        {
            // Enable forces the spousal support step and Disable skips it. Otherwise the case's
            // IncludeSpousalSupport decides. This reads mSupportCase, so it only has meaning once
            // a case has been assigned.
            get { return reconcileOverride(mSsCalcEnabled, mSupportCase.IncludeSpousalSupport); }
        }

        public bool DoCsCalc
        {
            // Same resolution as DoSsCalc, using the case's IncludeChildSupport as the fallback.
            get { return reconcileOverride(mCsCalcEnabled, mSupportCase.IncludeChildSupport); }
        }

        public bool DoCsAllocCalc
        {
            // The case has no allocation flag, so Default resolves to true and allocation runs
            // unless it is explicitly disabled.
            get { return reconcileOverride(mCsAllocationCalcEnabled, true); }
        }

        /// <summary>
        /// Maps counties to default support methods by county name.
        /// </summary>
        static GdlSupportCalculator()
        {
            // 58 entries. Most map to SantaClara, and several counties share the Alameda, Kings
            // and other methods. A county not listed here is not found by GetSsMethod and is
            // parsed as a method name instead.
            CountySsMap["Alameda"] = SpousalSupportMethod.Alameda;
            CountySsMap["Alpine"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Amador"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Butte"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Calaveras"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Colusa"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Contra Costa"] = SpousalSupportMethod.Alameda;
            CountySsMap["Del Norte"] = SpousalSupportMethod.SantaClara;
            CountySsMap["El Dorado"] = SpousalSupportMethod.Alameda;
            CountySsMap["Fresno"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Glenn"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Humboldt"] = SpousalSupportMethod.Humboldt;
            CountySsMap["Imperial"] = SpousalSupportMethod.Alameda;
            CountySsMap["Inyo"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Kern"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Kings"] = SpousalSupportMethod.Kings;
            CountySsMap["Lake"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Lassen"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Los Angeles"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Madera"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Marin"] = SpousalSupportMethod.Marin;
            CountySsMap["Mariposa"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Mendocino"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Merced"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Modoc"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Mono"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Monterey"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Napa"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Nevada"] = SpousalSupportMethod.Alameda;
            CountySsMap["Orange"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Placer"] = SpousalSupportMethod.Alameda;
            CountySsMap["Plumas"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Riverside"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Sacramento"] = SpousalSupportMethod.SantaClara;
            CountySsMap["San Benito"] = SpousalSupportMethod.SantaClara;
            CountySsMap["San Bernardino"] = SpousalSupportMethod.Alameda;
            CountySsMap["San Diego"] = SpousalSupportMethod.SantaClara;
            CountySsMap["San Francisco"] = SpousalSupportMethod.SantaClara;
            CountySsMap["San Joaquin"] = SpousalSupportMethod.SantaClara;
            CountySsMap["San Luis Obispo"] = SpousalSupportMethod.SantaClara;
            CountySsMap["San Mateo"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Santa Barbara"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Santa Clara"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Santa Cruz"] = SpousalSupportMethod.Alameda;
            CountySsMap["Shasta"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Sierra"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Siskiyou"] = SpousalSupportMethod.Kings;
            CountySsMap["Solano"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Sonoma"] = SpousalSupportMethod.Alameda;
            CountySsMap["Stanislaus"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Sutter"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Tehama"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Trinity"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Tulare"] = SpousalSupportMethod.Kings;
            CountySsMap["Tuolumne"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Ventura"] = SpousalSupportMethod.SantaClara;
            CountySsMap["Yolo"] = SpousalSupportMethod.Yolo;
            CountySsMap["Yuba"] = SpousalSupportMethod.SantaClara;
        }

        public override List<string> SpousalSupportMethods
        {
            // Lists the enum's method names, not the county keys of CountySsMap.
            get { return StringEnumerator<SpousalSupportMethod>.ToList(); }
        }

        public SpousalSupportMethod ssMethod
        {
            // The case's SpousalSupportMethod string may hold either a county name or a method
            // name; GetSsMethod resolves both forms.
            get { return GetSsMethod(mSupportCase.SpousalSupportMethod); }
        }

        protected System.Func<SsAdjStatus> AdjustmentMethod
        {
            // FloatingShares selects the floating routine and any other value selects the fixed
            // one. The cast gives the conditional a delegate type. CalculateSs returns before
            // invoking this when the method is None.
            get => mSupportCase.SSAdjustmentMethod == SSAdjustmentMethod.FloatingShares ? (System.Func<SsAdjStatus>)CalculateSsFloatingAdj : CalculateSsFixedAdj;
        }

        public GdlTracer Tracer
        {
            get { return mTracer; }
            set { mTracer = value; }
        }

        public static string getSpousalSupportMethodAsString(string p)
            => CountySsMap.ContainsKey(p) ? StringEnumerator<SpousalSupportMethod>.ToShortString(CountySsMap[p]) : p;

        public static SpousalSupportMethod GetSsMethod(string countyOrMethod)
            => CountySsMap.ContainsKey(countyOrMethod) ? CountySsMap[countyOrMethod] : StringEnumerator<SpousalSupportMethod>.Parse(countyOrMethod);

        protected bool reconcileOverride(CaseOptionOverride overrideSetting, bool caseSetting)
        {
            // The default branch treats any unrecognised override value the same as Default.
            switch (overrideSetting)
            {
                case CaseOptionOverride.Enable:
                    return true;
                case CaseOptionOverride.Disable:
                    return false;
                case CaseOptionOverride.Default:
                    return caseSetting;
                default:
                    return caseSetting;
            }
        }

        /// <summary>
        /// Calculates the results for a given support case.
        /// </summary>
        public override IGdlSupportResults CalculateSupportResults(SupportCase suppCase)
        {
            // The trace point fires before the new case and results are assigned, so the tracer
            // receives whatever mSupportResults held from the previous run, which is null on a
            // first run.
            trace(GdlTracePoint.Start);
            mSupportCase = suppCase;
            mSupportResults = new GdlSupportResults(suppCase);

            PersonalRelationship rel = suppCase.PrimaryRelationship;

            foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
            {
                // Seeds each partner's maximum hardship from the entered deduction only when that
                // partner's capped hardship value is positive, and uses zero otherwise.
                mSupportResults.Finances.PartnerFinances[p.Id].MaxHardshipDeduction = getHardshipValue(p) > 0 ? p.HardshipDeduction : 0;
            }

            // First pass of taxes and guideline net incomes, with no support computed in this run
            // yet. The snapshot keeps these figures as the pre-support baseline.
            calculateTaxesAndGlFinances();
            mSupportResults.SaveSnapshot(GlCalcStage.PreSupport);

            // Child support runs before spousal support because CalculateSs rejects an invalid
            // child support result, and the Yolo branch of CalculateCountySs reads
            // NetChildSupport.
            if (DoCsCalc)
            {
                // Add-ons run here and again after spousal support. The FC4061b and allocate-after
                // methods read spousal support figures, so the second pass reflects the final
                // spousal amount.
                CalculateAddons();
                CalculateFullCs();
                // Per-child allocation only runs on a valid child support result.
                if (DoCsAllocCalc && mSupportResults.ChildSupportStatus == CsStatus.Valid)
                    CalculateCsAllocation();
            }

            if (DoSsCalc)
            {
                // Points the relationship at the live results, so tax recalculations inside
                // CalculateSs (including the fixed loop, which calls calculateTaxesAndGlFinances
                // directly) see the spousal support being computed.
                rel.SpousalSupportOrder = mSupportResults;
                CalculateSs();
            }
            else
            {
                mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.Disabled;
                mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
            }

            if (DoCsCalc)
            {
                CalculateAddons();
            }

            // An Adjusted snapshot exists only when an adjustment ran. That stage is re-saved so
            // it includes the second add-on pass; otherwise the Unadjusted stage is overwritten
            // instead.
            if (mSupportResults.GetSnapshot(GlCalcStage.Adjusted) != null)
            {
                mSupportResults.SaveSnapshot(GlCalcStage.Adjusted);
            }
            else
            {
                mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
            }

            // After these two assignments the relationship holds no spousal support order when the
            // run ends.
            mSupportCase.PrimaryRelationship.SpousalSupportOrder = mSupportResults;
            mSupportCase.PrimaryRelationship.SpousalSupportOrder = null;
            // Paychecks use the prorated taxes left on the finances by the last tax pass, so this
            // must follow all support steps.
            computePaychecks();
            FireCalculatedEvent(mSupportResults);
            trace(GdlTracePoint.End);
            return mSupportResults;
        }

        protected void computePaychecks()
        {
            // Each partner gets a paycheck computed from that partner's own finances entry.
            foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
            {
                var psf = mSupportResults.Finances.PartnerFinances[p.Id];
                psf.Paycheck = computePaycheck(p);
            }
        }

        protected Paycheck computePaycheck(Partner p)
        {
            var psf = mSupportResults.Finances.PartnerFinances[p.Id];
            // A fresh MasterTaxCalculator is built for each partner, using the prorated federal
            // and state tax from the guideline tax liability.
            return new MasterTaxCalculator(mSupportCase).ComputePaycheck(p, psf.TaxLiability.ProratedFedIncomeTax, psf.TaxLiability.ProratedStateIncomeTax, psf.TaxPackage);
        }

        protected virtual void calculateTaxesAndGlFinancesIncludingSs()
        {
            // The previous order is saved so it can be put back after the recalculation.
            PersonalRelationship rel = mSupportCase.PrimaryRelationship;

            ISpousalSupportOrder order = rel.SpousalSupportOrder;
            // Taxes computed in this window see the current results as the relationship's spousal
            // support order. The saved order is restored on the line after the calculation.
            rel.SpousalSupportOrder = mSupportResults;
            calculateTaxesAndGlFinances();
            rel.SpousalSupportOrder = order;
        }

        protected virtual void calculateTaxesAndGlFinances()
        {
            // Taxes go first because calcNetIncomeSansHardship reads each partner's TaxPackage.
            calculateTaxes();

            foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
            {
                calculatePartnerGlFinances(p);
            }
        }

        protected virtual PartnerSettings createRdpProFormaSettingsClone(PartnerSettings ps)
        {
            // copy settings and override the filing status
            PartnerSettings prPs =
            (PartnerSettings)ps.Clone();
            // Works on a clone so the case's own settings are left unchanged. Split filing is
            // turned off and the federal filing status is set to the state status.
            prPs.SplitFilingStatus = false;
            prPs.FilingStatus = prPs.StateFilingStatus;
            return prPs;
        }

        protected virtual MasterTaxCalculator MasterTaxCalc
            => new MasterTaxCalculator(mSupportCase);

        protected virtual void calculateTaxes()
        {
            // The returned tax info is indexed by partner; each partner's package is stored on
            // that partner's finances entry.
            var taxInfo = MasterTaxCalc.Calculate();

            foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
            {
                mSupportResults.Finances.PartnerFinances[p.Id].TaxPackage = taxInfo[p];
            }
        }

        protected virtual void calculatePartnerGlFinances(Partner p)
        {
            // Derives three incomes from one net income. Gni is net less hardship. CsGni also
            // removes spousal support owed before the hardship deduction and then adds imputed
            // income. SsGni removes a new partner's non-taxable income and the discretionary
            // deduction. Example: net 5000, allowed hardship 300, spousal support owed 1000,
            // imputed 200 gives Gni 4700 and CsGni 3900.
            PartnerSettings ps = mSupportCase.PartnerSettings[p] as PartnerSettings;
            var psf = mSupportResults.Finances.PartnerFinances[p.Id];

            // Copies the partner's hardship choice and entered amount onto the finances entry
            // before any hardship is applied below.
            psf.UseCalculatedHardship = ps.CalculateHardshipDeduction;
            psf.HardshipDeduction = p.HardshipDeduction;

            decimal guidelineDeductions;
            decimal netIncome = calcNetIncomeSansHardship(p, out guidelineDeductions);
            psf.UsedStaticGuidelineDeduction = guidelineDeductions;
            psf.Gni = makeHardshipDeduction(p, netIncome);
            // makeHardshipDeduction overwrites UsedHardshipDeduction on every call, so after this
            // method it holds the amount used for SsGni.
            psf.CsGni = makeHardshipDeduction(p, netIncome - p.SpousalSupportInOwed) + p.ImputedIncomeForCs;

            decimal ssGni = netIncome;
            // The new spouse's non-taxable income is removed only when the settings report neither
            // IsMfjIn nor IsMfsIn.
            if (p.NewRelationship != null && !ps.IsMfjIn && !ps.IsMfsIn)
                ssGni -= p.NewRelationship.GetMyPartner(p).NonTaxableIncome;

            psf.SsGni = makeHardshipDeduction(p, ssGni - p.SsDiscretionaryGdlDeduction);
        }

        protected decimal calcNetIncomeSansHardship(Partner p, out decimal glDeductions)
        {
            // Result is gross income less prorated guideline tax less guideline deductions. As a
            // side effect, it stores TaxLiability on the finances entry, which computePaycheck
            // later reads.
            IPartnerSettings ps = mSupportCase.PartnerSettings[p];
            if (ps.IsMfjIn)
            {
                // For IsMfjIn, the tax view is built from both partners' settings combined in an
                // MfjTaxSettings.
                IPartnerSettings ps2 = mSupportCase.PartnerSettings[mSupportCase.PrimaryRelationship.GetMyPartner(p)];
                // synthesize an MFJ settings view
                ps = new MfjTaxSettings(ps, ps2);
            }

            PartnerSupportFinances psf = mSupportResults.Finances.PartnerFinances[p.Id];
            decimal grossIncome = SupportUtility.ComputeGuidelineGrossIncome(p, ps);
            psf.TaxLiability = SupportUtility.ComputeGuidelineTaxLiability(p, ps, psf.TaxPackage);
            glDeductions = SupportUtility.ComputeGuidelineDeductions(mSupportCase, p);

            return grossIncome - psf.TaxLiability.ProratedTotal - glDeductions;
        }

        protected decimal makeHardshipDeduction(Partner p, decimal gni)
        {
            PartnerSupportFinances psf = mSupportResults.Finances.PartnerFinances[p.Id];
            // Clamps the allowed hardship to the range 0 through gni and records the amount used.
            // Example: gni 200 with 500 allowed uses 200 and returns 0. Gni -50 uses 0 and returns
            // -50.
            var ahd = psf.AllowedHardshipDeduction;
            if (gni <= 0)
                ahd = 0;
            else if (psf.AllowedHardshipDeduction > gni)
                ahd = gni;

            return gni - (psf.UsedHardshipDeduction = ahd);
        }

        protected void trace(GdlTracePoint tp)
        {
            // Tracing is skipped entirely when no tracer is set.
            if (mTracer != null)
                mTracer.Trace(tp, mSupportResults);
        }

        protected virtual void CalculateSs()
        {
            // Clearing first means every early return below leaves no spousal support payment.
            mSupportResults.ClearSpousalSupport();

            var loEarner =
            mSupportResults.Finances.LoSsEarner;

            // If Include SS is not checked, count this as a "Disabled" calc
            if (!mSupportCase.IncludeSpousalSupport)
            {
                // This is checked separately from DoSsCalc, so a case that excludes spousal
                // support is still marked Disabled even when the override forces the step to run.
                mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.Disabled;
                mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
                return;
            }

            // This branch does not return. Execution continues into the checks below, and
            // CalculateCountySs recomputes the same user payment. Once the checks pass, the later
            // statuses replace User.
            if (ssMethod == SpousalSupportMethod.UserSpecified)
            {
                CalculateUserSs();
                mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
                mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.User;
            }

            // The cast to object forces a reference null test and bypasses any equality operator
            // Partner may define. Without a low earner there is no recipient, so the case is
            // marked ineligible on the income difference.
            if ((object)loEarner == null)
            {
                mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
                mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.IneligibleGniDiff;
                return;
            }

            var hiEarner = mSupportResults.Finances.HiSsEarner;
            var loSettings = (IPartnerSettings)mSupportCase.PartnerSettings[loEarner];
            var hiSettings = (IPartnerSettings)mSupportCase.PartnerSettings[hiEarner];

            // Both partners filing as remarried ends the calculation with no spousal support.
            if (loSettings.IsStateMfjOut
            && hiSettings.IsStateMfjOut)
            {
                mSupportResults.AddMessage(GdlMessage.SsContext, MsgSeverity.Message, "No spousal support because both partners are remarried");
                mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
                mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.IneligibleRemarried;
                return;
            }

            // Check remarried for the low earner.
            if (loSettings.IsStateFilingAsRemarried)
            {
                mSupportResults.AddMessage(GdlMessage.SsContext, MsgSeverity.Message, "No spousal support because the low earner is remarried");
                mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
                mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.IneligibleRemarried;
                return;
            }

            // An invalid child support result makes spousal support undefined. This depends on
            // child support having run first in CalculateSupportResults.
            if (mSupportResults.ChildSupportStatus == CsStatus.Invalid)
            {
                mSupportResults.AddMessage(GdlMessage.SsContext, MsgSeverity.Message, "Spousal support is undefined because child support is undefined");
                mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
                mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.InvalidCs;
                return;
            }

            // The unadjusted guideline amount is always computed and saved before any tax-feedback
            // adjustment.
            CalculateCountySs();
            mSupportResults.SaveSnapshot(GlCalcStage.Unadjusted);
            mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.GuidelineUnadjusted;

            // if either party files as mfj, there are no adjustments
            if (mSupportCase.SSAdjustmentMethod == SSAdjustmentMethod.None
            || mSupportCase.P1Settings.IsMfjIn)
            {
                mSupportResults.SpousalSupportAdjustmentStatus = SsAdjStatus.None;
                return;
            }

            // Runs the floating or fixed routine. Saving the Adjusted snapshot here is what later
            // makes CalculateSupportResults refresh the Adjusted stage instead of the Unadjusted
            // one.
            mSupportResults.SpousalSupportAdjustmentStatus = AdjustmentMethod();
            mSupportResults.SaveSnapshot(GlCalcStage.Adjusted);
            mSupportResults.SpousalSupportCalcStatus = SsCalcStatus.GuidelineAdjusted;
        }

        protected virtual void CalculateUserSs()
        {
            var rel =
            mSupportCase.PrimaryRelationship;
            var userPayment =
            mSupportCase.UserDefinedSpousalSupportPayment;

            // A zero user payment leaves spousal support cleared, so no payer is recorded.
            mSupportResults.ClearSpousalSupport();

            if (userPayment != 0)
            {
                mSupportResults.SetSpousalSupportPayment(mSupportCase.UserDefinedSpousalSupportPayer, userPayment);
            }
        }

        protected virtual void CalculateCountySs()
        {
            // Dispatches on the resolved method. Each strategy receives the results object twice
            // and writes its payment into it.
            mSupportResults.ClearSpousalSupport();

            var gfinances =
            mSupportResults.Finances;

            if (mSupportCase.IncludeSpousalSupport)
            {
                switch (ssMethod)
                {
                    // SanDiego shares the SantaClara strategy, and Kings shares the Marin one.
                    case SpousalSupportMethod.SantaClara:
                    case SpousalSupportMethod.SanDiego:
                        new SantaClaraSpousalSupport(mSupportCase.SSCsAdjustment).Calculate(mSupportCase.PrimaryRelationship, gfinances, mSupportResults, mSupportResults);
                        break;
                    case SpousalSupportMethod.Alameda:
                        new AlamedaSpousalSupport(mSupportCase.SSCsAdjustment, mSupportCase.IncludeChildSupport).Calculate(mSupportCase.PrimaryRelationship, gfinances, mSupportResults, mSupportResults);
                        break;
                    case SpousalSupportMethod.Humboldt:
                        new HumboldtSpousalSupport(mSupportCase.SSCsAdjustment, mSupportCase.IncludeChildSupport).Calculate(mSupportCase.PrimaryRelationship, gfinances, mSupportResults, mSupportResults);
                        break;
                    case SpousalSupportMethod.Marin:
                    case SpousalSupportMethod.Kings:
                        new MarinSpousalSupport(mSupportCase.SSCsAdjustment, mSupportCase.IncludeChildSupport).Calculate(mSupportCase.PrimaryRelationship, gfinances, mSupportResults, mSupportResults);
                        break;
                    case SpousalSupportMethod.Yolo:
                        // If child support applies, calculate by alameda method. Else, Santa Clara method.
                        if (mSupportCase.IncludeChildSupport && mSupportResults.NetChildSupport > 0)
                            new AlamedaSpousalSupport(mSupportCase.SSCsAdjustment, mSupportCase.IncludeChildSupport).Calculate(mSupportCase.PrimaryRelationship, gfinances, mSupportResults, mSupportResults);
                        else
                            new SantaClaraSpousalSupport(mSupportCase.SSCsAdjustment).Calculate(mSupportCase.PrimaryRelationship, gfinances, mSupportResults, mSupportResults);
                        break;
                    case SpousalSupportMethod.Formula:
                        // The formula method takes its multiples and child support adjustment from
                        // the custom values on the case.
                        new FormulaSpousalSupport(mSupportCase.CustomSsHeMultiple, mSupportCase.CustomSsLeMultiple, mSupportCase.CustomSsMultiple, mSupportCase.CustomSsCsAdjustment).Calculate(mSupportCase.PrimaryRelationship, gfinances, mSupportResults, mSupportResults);
                        break;
                    case SpousalSupportMethod.UserSpecified:
                        CalculateUserSs();
                        break;
                    // Any other method leaves spousal support cleared.
                    default:
                        break;
                }
            }
        }

        protected virtual SsAdjStatus CalculateSsFloatingAdj()
        {
            // Fixed-point loop. It recomputes taxes with the current spousal support, then
            // recomputes support, and repeats until the change between passes is below the case
            // threshold.
            SsAdjStatus adjStatus = SsAdjStatus.None;
            var rel = mSupportCase.PrimaryRelationship;

            var gfinances =
            mSupportResults.Finances;

            CalculateCountySs();

            var he = gfinances.HiSsEarner;
            var le = gfinances.LoSsEarner;
            var loSettings =
            mSupportCase.PartnerSettings[le];

            bool shouldComputeSsOnce =
                false;

            // When the low earner files MFJ with MfjType.In, the loop never runs and the status
            // stays None.
            if (loSettings.FilingStatus == FilingStatus.MarriedFilingJoint
            && loSettings.MfjType == MfjType.In)
            {
                shouldComputeSsOnce = true;
            }

            trace(GdlTracePoint.SsFloatStart);

            int iterationCounter =
            0;
            // The initial state is kept as the fallback until a pass changes support by less than
            // 1.
            var lastSupportResults =
            (GdlSupportResults)mSupportResults.Clone();

            // Only passes whose change falls below the best change seen so far (starting at 1)
            // replace the saved clone. Example: changes of 40, 12, 0.8 and 0.3 save the results
            // after 0.8 and then 0.3. If the cap is hit before any change drops below 1, the
            // initial clone is restored.
            decimal gniDiffThreshold =
            1;

            // The case supplies the convergence threshold.
            decimal ssIterThreshold =
            mSupportCase.SsFloatAdjIterThreshold;

            while (!shouldComputeSsOnce)
            {
                ++iterationCounter;

                decimal prevNetSs = mSupportResults.NetSpousalSupport;

                // The IncludingSs variant makes this tax pass see the support amount from the
                // previous pass.
                calculateTaxesAndGlFinancesIncludingSs();
                CalculateCountySs();

                trace(GdlTracePoint.SsFloatIteration);

                // The size of the change is compared, so swings in either direction count.
                decimal diff = Math.Abs(mSupportResults.NetSpousalSupport - prevNetSs);
                // if the net SS delta drops below the threshold, this is the perfect result
                if (diff < ssIterThreshold)
                {
                    adjStatus = SsAdjStatus.FloatingAdjustment;
                    shouldComputeSsOnce = true;
                }
                else if (iterationCounter > MaxFloatingShareIterations)
                {
                    // revert to the closest result thus far
                    mSupportResults = lastSupportResults;
                    adjStatus = SsAdjStatus.ClosestFloatingAdjustment;
                    shouldComputeSsOnce = true;
                }
                // record the closest result
                else if (Math.Abs(diff) < gniDiffThreshold)
                {
                    gniDiffThreshold = Math.Abs(diff);
                    lastSupportResults = (GdlSupportResults)mSupportResults.Clone();
                }
            }

            trace(GdlTracePoint.SsFloatEnd);
            return adjStatus;
        }

        protected virtual SsAdjStatus CalculateSsFixedAdj()
        {
            // Tries to keep the post-support income split unchanged after taxes respond to the
            // payment. loEarnerCsgni is the high earner's SsGni less child support allocated less
            // support paid; hiEarnerCsgni is the low earner's SsGni less allocation plus support
            // received. Example: 10000−1000−2000 = 7000 against 3000−0+2000 = 5000 gives an
            // original share of 7000/12000 ≈ 0.583.
            SsAdjStatus adjStatus = SsAdjStatus.None;
            CalculateCountySs();

            decimal ss =
            mSupportResults.NetSpousalSupport;

            trace(GdlTracePoint.SsFixedStart);

            Partner hiEarner = mSupportResults.Finances.HiSsEarner;
            // The payer side is the high earner, and the other side is that partner's
            // SupportPartner.
            Partner loEarner = hiEarner.SupportPartner;

            // With an IsMfjIn low earner or no support, the loop is skipped and the guideline
            // amount is passed straight to SetSpousalSuppPmt.
            if (!mSupportCase.PartnerSettings[mSupportResults.Finances.LoSsEarner].IsMfjIn
            && mSupportResults.NetSpousalSupport != 0)
            {
                var loEarnerFinances =
                mSupportResults.Finances.PartnerFinances[loEarner.Id];

                var hiEarnerFinances =
                mSupportResults.Finances.PartnerFinances[hiEarner.Id];

                var hiEarnerResults =
                mSupportResults.PartnerResults[hiEarner.Id];

                var loEarnerResults =
                mSupportResults.PartnerResults[loEarner.Id];

                decimal loEarnerCsgni = Math.Max(0, hiEarnerFinances.SsGni - hiEarnerResults.CSAllocated - ss);
                decimal hiEarnerCsgni = Math.Max(0, loEarnerFinances.SsGni - loEarnerResults.CSAllocated + ss);
                decimal delta = hiEarnerCsgni;
                // A non-positive numerator gives a share of 0, so the division runs only when
                // loEarnerCsgni is positive.
                decimal originalSharePct = loEarnerCsgni <= 0 ? 0 : loEarnerCsgni / (loEarnerCsgni + hiEarnerCsgni);

                // Work with the default high earner.
                CalculateSsFloatingAdj();

                ss = mSupportResults.NetSpousalSupport;

                // calculate support first
                uint iterationCounter = 0;
                var lastSs = ss;
                // Deviations are at most 1 in share terms, so the first pass below 100% is always
                // recorded as the best so far.
                var lastSaving = decimal.One;

                bool shouldComputeSsOnce = false;
                while (!shouldComputeSsOnce)
                {
                    ++iterationCounter;

                    // Applies the trial amount and recomputes taxes and incomes. The relationship
                    // order set in CalculateSupportResults lets the tax pass see this payment.
                    mSupportResults.SetSpousalSupportPayment(hiEarner, ss);
                    calculateTaxesAndGlFinances();

                    trace(GdlTracePoint.SsFixedIteration);

                    loEarnerCsgni = Math.Max(0, hiEarnerFinances.SsGni - hiEarnerResults.CSAllocated - ss);
                    hiEarnerCsgni = Math.Max(0, loEarnerFinances.SsGni - loEarnerResults.CSAllocated + ss);

                    // Signed deviation of the payer's current share from the original share.
                    decimal newSharePct = (loEarnerCsgni <= 0 ? 0 : loEarnerCsgni / (loEarnerCsgni + hiEarnerCsgni)) - originalSharePct;

                    // Converged when the deviation is within 0.00001, or when the recipient-side
                    // income moved less than one cent since the last pass and the deviation is
                    // under 1%.
                    if (Math.Abs(newSharePct) <= 0.00001m
                        || Math.Abs(hiEarnerCsgni - delta) < 0.01m && Math.Abs(newSharePct) < 0.01m)
                    {
                        adjStatus = SsAdjStatus.FixedAdjustment;
                        shouldComputeSsOnce = true;
                    }
                    else if (iterationCounter > MaxFixedShareIterations)
                    {
                        // At the cap, the amount with the smallest deviation seen is used instead
                        // of the latest one.
                        ss = lastSs;
                        shouldComputeSsOnce = true;
                        adjStatus = SsAdjStatus.ClosestFixedAdjustment;
                    }
                    else
                    {
                        if (Math.Abs(newSharePct) < lastSaving)
                        {
                            lastSaving = Math.Abs(newSharePct);
                            lastSs = ss;
                        }

                        // Moves the payment by the deviation times combined income. Example:
                        // combined 12000 with the share at 0.600 against 0.583 adds about 200,
                        // which lowers the payer's share on the next pass.
                        decimal diff = newSharePct * (hiEarnerCsgni + loEarnerCsgni);
                        ss += diff;
                        delta = hiEarnerCsgni;
                    }
                }
            }

            // Writes the final amount, which is either the converged, closest or unadjusted value.
            SetSpousalSuppPmt(hiEarner, ss);

            trace(GdlTracePoint.SsFixedEnd);

            return adjStatus;
        }

        [ExcludeFromCodeCoverage]
        private void SetSpousalSuppPmt(Partner hiEarner, decimal ssAmount)
        {
            // An exact, case-sensitive string match reinstates the user's payer and payment. Any
            // other method string, including a county name, takes the computed amount.
            if (mSupportCase.SpousalSupportMethod.Equals("User-specified Payment"))
                mSupportResults.SetSpousalSupportPayment(mSupportCase.UserDefinedSpousalSupportPayer, mSupportCase.UserDefinedSpousalSupportPayment);
            else
                mSupportResults.SetSpousalSupportPayment(hiEarner, ssAmount);
        }

        protected virtual void CalculateFullCs()
        {
            // When the hardship value is positive, child support is computed once to fix the
            // maximum hardship deductions, incomes are rebuilt with them, and child support is
            // then computed again on those incomes. Otherwise every maximum is zeroed before the
            // single calculation.
            if (mSupportCase.IncludeChildSupport)
            {
                var r =
                mSupportCase.PrimaryRelationship;

                if (getHardshipValue(r) > 0)
                {
                    CalculateCs(true);
                    calculateTaxesAndGlFinances();
                }
                else
                {
                    foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
                    {
                        mSupportResults.Finances.PartnerFinances[p.Id].MaxHardshipDeduction = 0;
                    }
                }

                CalculateCs(true);
            }
            else
            {
                mSupportResults.ClearChildSupport();
            }
        }

        protected virtual void CalculateCs(bool includeHardshipCalc)
        {
            // Clearing first means a case without child support ends with none recorded.
            mSupportResults.ClearChildSupport();

            if (mSupportCase.IncludeChildSupport)
            {
                var rel = mSupportCase.PrimaryRelationship;

                if (mSupportCase.ChildSupportMethod == ChildSupportMethod.User)
                {
                    // The formula still runs (with false) to fill the supporting figures. Its
                    // payment is then replaced by the user's payer and amount, and the result is
                    // marked valid with no low-income adjustment.
                    new ChildSupportFormula(false).Calculate(mSupportCase, mSupportResults.Finances, mSupportResults);
                    mSupportResults.SetChildSupportPayment(mSupportCase.UserDefinedChildSupportPayer, mSupportCase.UserDefinedChildSupportPayment);

                    mSupportResults.ChildSupportStatus = CsStatus.Valid;
                    mSupportResults.QualifiesForLirAdjustment = false;

                    if (includeHardshipCalc)
                    {
                        calculateMaxHardshipDeduction();
                    }
                }
                else
                {
                    CalculateFormulaCS(includeHardshipCalc);
                }
            }
        }

        protected decimal CalculateFormulaCS(int childCount)
        {
            // Convenience overloads: a negative child count means "use the relationship's active
            // children", and hardship is included unless asked otherwise.
            return CalculateFormulaCS(childCount, true);
        }

        protected decimal CalculateFormulaCS(bool withHardship)
        {
            return CalculateFormulaCS(-1, withHardship);
        }

        protected decimal CalculateFormulaCS(int childCount, bool withHardship)
        {
            var rel =
            mSupportCase.PrimaryRelationship;

            if (childCount < 0)
            {
                childCount =
                rel.ActiveChildren.Count;
            }

            // With zero children the formula is skipped, and the result is valid with no support.
            if (childCount == 0)
            {
                // guard against divide-by-zero
                // this can happen for high-earner-only cases with zero children
                mSupportResults.ClearChildSupport();
                mSupportResults.ChildSupportStatus = CsStatus.Valid;
            }
            else if (mSupportResults.Finances.CsGni < 0)
            {
                // A negative combined CsGni marks child support invalid, which later makes spousal
                // support undefined too.
                mSupportResults.AddMessage(GdlMessage.CsContext, MsgSeverity.Error, "Child support is undefined because the total guideline net income is negative.");
                mSupportResults.ChildSupportStatus = CsStatus.Invalid;
            }
            else
            {
                new ChildSupportFormula().Calculate(mSupportCase, mSupportResults.Finances, mSupportResults);

                // Copies per-partner results onto the finances. CsDue is the amount the other
                // partner owes.
                foreach (Partner p in rel.Partners)
                {
                    var psf = mSupportResults.Finances.PartnerFinances[p.Id];
                    psf.CsOwed = mSupportResults.PartnerResults[p.Id].CSOwed;
                    psf.CsDue = mSupportResults.PartnerResults[rel.GetMyPartner(p).Id].CSOwed;
                    psf.CsAllocated = mSupportResults.PartnerResults[p.Id].CSAllocated;
                }

                // calculateMaxHardshipDeduction may call back into this method with withHardship
                // false, so that inner call cannot start another hardship round.
                if (withHardship)
                {
                    calculateMaxHardshipDeduction(childCount);
                }

                mSupportResults.ChildSupportStatus = CsStatus.Valid;
            }

            return mSupportResults.NetChildSupport;
        }

        // launches the appropriate cs allocation method based on the context
        protected void CalculateCsAllocation()
        {
            // Relationships without children get no per-child allocation.
            if (mSupportCase.PrimaryRelationship.Children.Count > 0)
            {
                if (mSupportCase.ChildSupportMethod == ChildSupportMethod.User)
                {
                    calculateUserCsAllocation();
                }
                else if (mSupportResults.QualifiesForLirAdjustment
                    && mSupportResults.EffectiveCsLowIncomeRange == ChildSupportLirAdjustment.Low)
                {
                    calculateEqualCsAllocation(mSupportResults.CsPayor, mSupportResults.NetChildSupport);
                }
                else
                {
                    calculateGlCsAllocation();
                }
            }
        }

        protected decimal calculateGlCsAllocation()
        {
            // A single child takes the whole net amount. With more children, each child is removed
            // in turn from a cloned case, the calculator is rerun, and the drop in net support is
            // attributed to the removed child.
            if (mSupportCase.PrimaryRelationship.Children.Count == 1)
            {
                Child kid = mSupportCase.PrimaryRelationship.ChildArray[0];
                ChildFinances kidFinances = mSupportResults.Finances.ChildFinances[kid.Id];

                kidFinances.ChildSupportDue = mSupportResults.NetChildSupport;
                kidFinances.ChildSupportPayor = mSupportResults.CsPayor;
            }
            else
            {
                // The deep clone (argument true) lets children be removed without touching the
                // original case.
                SupportCase collapsedCase = (SupportCase)mSupportCase.Clone(true);
                PersonalRelationship clonedRel = collapsedCase.PrimaryRelationship;

                // The nested calculator has spousal support and allocation disabled, so it cannot
                // recurse into this method. Its child support follows the cloned case.
                GdlSupportCalculator gdlSupportCalc = new GdlSupportCalculator();
                gdlSupportCalc.SsCalcEnabled = CaseOptionOverride.Disable;
                gdlSupportCalc.CsAllocationCalcEnabled = CaseOptionOverride.Disable;

                List<Child> cloneKids = new List<Child>();
                cloneKids.AddRange(clonedRel.Children.Values);
                // Both lists are sorted with Child's own ordering, so index i pairs each clone
                // with its original child.
                cloneKids.Sort();

                List<Child> originalKids = new List<Child>();
                originalKids.AddRange(mSupportCase.PrimaryRelationship.Children.Values);
                originalKids.Sort();

                Dictionary<Child, Child> allCasesToOriginalKids = new Dictionary<Child, Child>();
                for (int i = 0; i < cloneKids.Count; i++)
                {
                    allCasesToOriginalKids[cloneKids[i]] = originalKids[i];
                }

                Dictionary<Partner, Partner> collaspedCasesToOriginalPartners = new Dictionary<Partner, Partner>();
                for (int i = 0; i <= 1; i++)
                {
                    collaspedCasesToOriginalPartners[clonedRel[i]] = mSupportCase.PrimaryRelationship[i];
                }

                SupportFinances originalFinances = (SupportFinances)mSupportResults.Finances;

                Partner originalHighEarner = mSupportResults.Finances.EffectiveHiSsEarner;
                Partner clonedHighEarner = null;

                // The cloned high earner is matched by position, Partner1 or Partner2.
                if (originalHighEarner != null)
                {
                    clonedHighEarner = originalHighEarner == mSupportCase.PrimaryRelationship.Partner1 ? clonedRel.Partner1 : clonedRel.Partner2;
                }

                // We perform the cloned calculation to support the user in the scenario below:
                // 1.) You have two high salary earners and three kids.
                // 2.) Neither parent covers any child care.
                // 3.) Neither parent covers any health insurance.
                // 4.) Neither parent covers any special ed expenses.
                // 5.) Parent A must pay child support to Parent B for the three kids.
                // Even not including these expenses, we are still constrained by ensuring the sum of child support is equal to (relative) net child support.
                // If we don't truly clone the data, we can still end up with a bad result.

                decimal usedRounding = 0;
                // Starts from the relative net support for all children. The loop lowers it to
                // each nested run's result.
                decimal csRemaining = mSupportResults.RelativeNetChildSupport;
                for (int i = 0; i < cloneKids.Count; i++)
                {
                    Child clonedKid = cloneKids[i];
                    Partner clonedCustodian = collapsedCase.ChildSettings[clonedKid].Custodian;
                    PartnerSettings clonedCustodianSettings = (PartnerSettings)collapsedCase.PartnerSettings[clonedCustodian];

                    ChildFinances originalKidFinances = originalFinances.ChildFinances[allCasesToOriginalKids[clonedKid].Id];

                    decimal childSupport = 0;
                    if (i == cloneKids.Count - 1)
                    {
                        // The last child takes what remains plus carried rounding, so the parts
                        // add up to the starting total.
                        childSupport = csRemaining + usedRounding;
                    }
                    else
                    {
                        // Removed children are not restored, so each nested run has one fewer
                        // child than the run before it.
                        clonedRel.RemoveChild(clonedKid);

                        // Unless exemptions are Automatic, the custodian's user dependent count is
                        // lowered by at most one, and never below the children the custodian still
                        // claims, so the removed child's exemption no longer affects the tax.
                        if (clonedCustodianSettings.ExemptionCountMethod != ExemptionCountMethod.Automatic)
                        {
                            int originalTargetUserDependentValue = clonedCustodianSettings.UserExemptions.Dependent;
                            int calculatedTargetUserDependentValue = 0;

                            List<Child> custodianOtherChildren = new List<Child>();
                            custodianOtherChildren.AddRange(clonedCustodian.GetOtherChildren(clonedRel).Values);

                            foreach (Child custodianChild in custodianOtherChildren)
                            {
                                ChildSettings custodianChildSettings = (ChildSettings)collapsedCase.ChildSettings[custodianChild];

                                // Counts remaining children this custodian claims: the custodian's
                                // own children without a Form 8332 release, plus the other
                                // parent's children released to this custodian.
                                if ((custodianChildSettings.Custodian.Id == clonedCustodian.Id && custodianChildSettings.User8332Release != ThreeWayOption.Yes) ||
                                    (custodianChildSettings.Custodian.Id != clonedCustodian.Id && custodianChildSettings.User8332Release == ThreeWayOption.Yes))
                                {
                                    calculatedTargetUserDependentValue++;
                                }
                            }

                            if (originalTargetUserDependentValue > calculatedTargetUserDependentValue)
                            {
                                clonedCustodianSettings.UserExemptions.Dependent = Math.Max(calculatedTargetUserDependentValue, originalTargetUserDependentValue - 1);
                            }
                        }

                        GdlSupportResults results = (GdlSupportResults)gdlSupportCalc.CalculateSupportResults(collapsedCase);
                        decimal clonedRelativeNetChildSupport = results.RelativeNetChildSupport;

                        // When the nested run picks a different high earner, its amount is negated
                        // so it uses the same sign direction as the original payer.
                        if (results.Finances.EffectiveHiSsEarner.Id != clonedHighEarner.Id)
                        {
                            clonedRelativeNetChildSupport = -clonedRelativeNetChildSupport;
                        }


                        decimal csDifference = csRemaining - clonedRelativeNetChildSupport;
                        // Example with a total of 1500: removing one child gives 1000.4, so the
                        // difference 499.6 rounds to 500 and carries −0.4. The next run gives 600,
                        // so 400.4−0.4 gives 400 and the carry returns to 0. The last child gets
                        // 600. Decimal Math.Round rounds midpoints to even.
                        childSupport = Math.Round(csDifference + usedRounding);

                        usedRounding += (csDifference - childSupport);
                        csRemaining = clonedRelativeNetChildSupport;
                    }

                    originalKidFinances.ChildSupportDue = Math.Abs(childSupport);
                    // Amounts under 0.5 get no payor. Otherwise the sign picks the effective high
                    // or low earner.
                    originalKidFinances.ChildSupportPayor = Math.Abs(childSupport) < 0.5m ? null : childSupport > 0 ? mSupportResults.Finances.EffectiveHiSsEarner : mSupportResults.Finances.EffectiveLoSsEarner;
                }
            }

            return mSupportResults.NetChildSupport;
        }

        protected decimal calculateUserCsAllocation()
        {
            decimal userPayment = mSupportCase.UserDefinedChildSupportPayment;
            // A positive user amount is paid by the named payer, a negative one by the other
            // partner, and zero by no one.
            Partner csPayer = userPayment == 0 ? null : userPayment > 0 ?
                mSupportCase.UserDefinedChildSupportPayer :
                mSupportCase.PrimaryRelationship.GetMyPartner(mSupportCase.UserDefinedChildSupportPayer);

            return calculateEqualCsAllocation(csPayer, userPayment);
        }

        protected decimal calculateEqualCsAllocation(Partner csPayer, decimal totalCs)
        {
            List<Child> childList = new List<Child>();
            childList.AddRange(mSupportCase.PrimaryRelationship.Children.Values);

            // The absolute value is split equally, and each non-last child's share is rounded with
            // the rounding carried forward. Example: 1000 among 3 gives 333, then 334, then 333.
            // The only caller path in this file reaches this with at least one child.
            decimal perKidCs = Math.Abs((totalCs / childList.Count));
            SupportFinances stateFinances = (SupportFinances)mSupportResults.Finances;

            decimal usedRounding = 0;
            foreach (Child kid in childList)
            {
                decimal kidSupport = 0;
                // The last child is found by reference comparison with the final list element.
                if (kid == childList[childList.Count - 1])
                {
                    kidSupport = perKidCs + usedRounding;
                }
                else
                {
                    kidSupport = Math.Round(perKidCs + usedRounding);
                    usedRounding += (perKidCs - kidSupport);
                }

                var kidFinances = stateFinances.ChildFinances[kid.Id];
                kidFinances.ChildSupportDue = kidSupport;
                // A zero share records no payor.
                kidFinances.ChildSupportPayor = kidSupport == 0 ? (Partner)null : csPayer;
            }

            return totalCs;
        }

        protected virtual void CalculatePerChildCS()
        {
        }

        protected double getHardshipValue(PersonalRelationship r)
        {
            // Sum of both partners' capped values.
            return getHardshipValue(r.Partner1) + getHardshipValue(r.Partner2);
        }

        protected double getHardshipValue(Partner p)
        {
            // Each partner's value is capped at MaxHardshipValue.
            return Math.Min(MaxHardshipValue, SupportUtility.CalculateHardshipValue(p, mSupportCase));
        }

        protected virtual void calculateMaxHardshipDeduction()
        {
            calculateMaxHardshipDeduction(-1, -1);
        }

        protected virtual void calculateMaxHardshipDeduction(int csKidsToUse)
        {
            calculateMaxHardshipDeduction(csKidsToUse, -1);
        }

        /// <summary>
        /// Forces hardship calculation on for both partners while the maximums are computed.
        /// Afterwards, each partner whose setting was off is set back to false, that partner's
        /// incomes are rebuilt, and child support is recomputed without hardship.
        /// </summary>
        protected virtual void calculateMaxHardshipDeduction(int csKidsToUse, decimal csToMatch)
        {
            var rel =
            mSupportCase.PrimaryRelationship;

            PartnerSettings ps1 = mSupportCase.P1Settings as PartnerSettings;
            PartnerSettings ps2 = mSupportCase.P2Settings as PartnerSettings;
            bool p1CalcHardship = ps1.CalculateHardshipDeduction;
            bool p2CalcHardship = ps2.CalculateHardshipDeduction;

            ps1.CalculateHardshipDeduction = true;
            ps2.CalculateHardshipDeduction = true;

            var p1finances =
            mSupportResults.Finances.P1Finances;

            var p2finances =
            mSupportResults.Finances.P2Finances;

            // Maximums start at zero, so a relationship with no hardship value ends with none.
            p1finances.MaxHardshipDeduction = 0;
            p2finances.MaxHardshipDeduction = 0;

            p1finances.HardshipValue = getHardshipValue(rel.Partner1);
            p2finances.HardshipValue = getHardshipValue(rel.Partner2);

            if (p1finances.HardshipValue + p2finances.HardshipValue > 0)
            {
                // A non-negative explicit count overrides the relationship's child count.
                int csKidCount =
                csKidsToUse >= 0 ?
                    csKidsToUse :
                    rel.Children.Count;

                var p1 =
                mSupportCase.PrimaryRelationship.Partner1;

                var p2 =
                mSupportCase.PrimaryRelationship.Partner2;

                decimal hsPerKid =
                0;

                // Each partner's maximum is the per-child amount times that partner's hardship
                // value. Example: 400 per child with a value of 1.5 gives 600.
                hsPerKid =
                CalculateHsPerKid(csToMatch, csKidCount);

                foreach (PartnerSupportFinances psf in mSupportResults.Finances.PartnerFinances.Values)
                {
                    psf.MaxHardshipDeduction = hsPerKid * (decimal)psf.HardshipValue;
                    calculatePartnerGlFinances(psf.Partner);
                }
                // Now that we have max hardship, we can calculate the Child Support to subtract
                // from the hardship.
                if (this.mSupportCase.DeductChildSupportFromHardship)
                {
                    foreach (PartnerSupportFinances psf in mSupportResults.Finances.PartnerFinances.Values)
                    {
                        psf.MaxHardshipDeduction -= psf.Partner.ChildSupportOutReceived;
                        calculatePartnerGlFinances(psf.Partner);
                    }
                    // Now calculate hardship.
                    CalculateFormulaCS(csKidsToUse, false);
                }
            }

            if (!p1CalcHardship)
            {
                ps1.CalculateHardshipDeduction = false;
                calculatePartnerGlFinances(rel.Partner1);
                // If both partners had hardship off, child support is recomputed after each
                // restore, so it runs twice.
                CalculateCs(false);
            }

            if (!p2CalcHardship)
            {
                ps2.CalculateHardshipDeduction = false;
                calculatePartnerGlFinances(rel.Partner2);
                CalculateCs(false);
            }
        }

        [ExcludeFromCodeCoverage]
        private decimal CalculateHsPerKid(decimal csToMatch, int csKidCount)
            => mSupportCase.ChildSupportMethod == ChildSupportMethod.User
                 || csToMatch >= 0 ?
                     calculateHardshipConstCs(csToMatch >= 0 ? csToMatch : getHardshipTarget(), csKidCount) :
                     calculateHardshipEqualizeCs(csKidCount);

        protected virtual decimal getHardshipTarget()
        {
            decimal target =
            0;

            var savedLowIncome =
            mSupportResults.EffectiveCsLowIncomeRange;

            // The target is read with EffectiveCsLowIncomeRange set to None, and the saved range
            // is restored before returning.
            mSupportResults.EffectiveCsLowIncomeRange = ChildSupportLirAdjustment.None;

            HardshipMethod method =
            mSupportCase.HardshipMethod;

            switch (method)
            {
                case HardshipMethod.MatchCsPresumed:
                    target =
                    mSupportResults.RelativeNetChildSupport + mSupportResults.RelativeNetAddonSupport;
                    break;
                case HardshipMethod.MatchCsAllocated:
                    target = 0M;
                    // The MatchCsAllocated target sums each partner's allocated child support.
                    foreach (PartnerSupportResults psr in mSupportResults.PartnerResults.Values)
                    {
                        target += psr.CSAllocated;
                    }
                    break;
                case HardshipMethod.MatchCs:
                    target =
                    mSupportResults.NetChildSupport;
                    break;
                case HardshipMethod.MatchPercentOfCs:
                    // Example: net child support 1200 with a match percentage of 0.5 gives a
                    // target of 600.
                    target =
                    mSupportResults.NetChildSupport *
                    mSupportCase.HardshipMatchPercentage;
                    break;
                // An unlisted method gives a target of 0.
                default:
                    break;
            }

            mSupportResults.EffectiveCsLowIncomeRange =
            savedLowIncome;

            // The absolute value is returned, so the target is never negative whichever partner
            // pays.
            return Math.Abs(target);
        }

        protected virtual decimal calculateHardshipConstCs(decimal cs, int csKidCount)
        {
            // Divides the target evenly by the child count.
            return cs / csKidCount;
        }

        protected virtual decimal calculateHardshipEqualizeCs(int csKidCount)
        {
            // Read once before the loop and used as the divisor for every weighted average.
            double totalHardshipValue =
            mSupportResults.Finances.HardshipValue;

            decimal hsPerKid =
            getHardshipTarget() / csKidCount;

            decimal nextHsPerKid =
            0;

            ChildSupportFormula csf = new ChildSupportFormula();

            // sanity in case of bad data
            int tryCounter = 0;

            // Repeats until the per-child amount is within 0.5 of the target it produces, or the
            // iteration cap is passed.
            while (Math.Abs(hsPerKid - nextHsPerKid) > 0.5m)
            {
                // this is unlikely to happen unless:
                // 1) the program is buggy.
                // 2) the formula received invalid data.
                if (tryCounter > MaxHardshipIterations)
                {
                    mLogger.Error("Unable to solve the hardship deduction calculation. The hardship calculation exceeded the maximum number of iterations. The iteration loop is exiting.");
                    break;
                }

                // bisection method
                nextHsPerKid += (hsPerKid < nextHsPerKid ? -(nextHsPerKid - hsPerKid) : hsPerKid - nextHsPerKid) / 2;

                foreach (PartnerSupportFinances psf in mSupportResults.Finances.PartnerFinances.Values)
                {
                    // Sets both the deduction and the maximum for each partner to the trial amount
                    // times that partner's hardship value, then rebuilds that partner's incomes.
                    psf.HardshipDeduction = psf.MaxHardshipDeduction = nextHsPerKid * (decimal)psf.HardshipValue;
                    calculatePartnerGlFinances(psf.Partner);
                }

                csf.Calculate(mSupportCase, mSupportResults.Finances, mSupportResults);
                hsPerKid = getHardshipTarget() / csKidCount;

                // if result of the formula is false, use the weighted average
                // of the individual results.
                // this occurs when one partner's hs is set at a value and
                // the deductions for that value cause that partner to reach negative nc
                // but the other partner has enough nc to cover all the hs and increase the total target value
                decimal weightedNextHsPerKid = 0;

                foreach (PartnerSupportFinances psf in mSupportResults.Finances.PartnerFinances.Values)
                {
                    weightedNextHsPerKid += psf.MaxHardshipDeduction;
                }

                // The next trial is the partners' combined maximum deductions after the formula
                // run, divided by the total hardship value.
                nextHsPerKid = weightedNextHsPerKid / (decimal)totalHardshipValue;
                ++tryCounter;
            }

            return nextHsPerKid;
        }

        protected virtual void CalculateAddons()
        {
            mSupportResults.ClearAddons();

            // Add-ons are computed only when both child support and child care are included;
            // otherwise they stay cleared.
            if (mSupportCase.IncludeChildSupport
            && mSupportCase.IncludeChildCare)
            {
                foreach (Child c in mSupportCase.PrimaryRelationship.ChildArray)
                {
                    switch (mSupportCase.ChildCareMethod)
                    {
                        case ChildCareMethod.Allocate50_50:
                            CalculateAddonSupport50_50(c);
                            break;
                        case ChildCareMethod.AllocatePerFc4061b:
                            CalculateAddonSupportFC4061b(c);
                            break;
                        case ChildCareMethod.AllocateAfter:
                            CalculateAddonSupportAllocAfter(c);
                            break;
                        case ChildCareMethod.AllocateBefore:
                            CalculateAddonSupportAllocBefore(c);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        protected virtual void CalculateAddonSupport50_50(Child kid)
        {
            foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
            {
                // Each partner owes the other half of the expenses the other partner paid for this
                // child. Example: 800 paid gives 400 owed.
                decimal payment =
                p.PerChildExpenses[kid].TotalExpeses / 2;

                mSupportResults.PartnerResults[mSupportCase.PrimaryRelationship.GetMyPartner(p).Id].PerChildResults[kid.Id].AddonsOwed = payment;
            }
        }

        protected virtual void CalculateAddonSupportFC4061b(Child kid)
        {
            // Falls back to Partner1 and Partner2 when no high or low earner is set.
            Partner hiEarner = mSupportResults.Finances.HiEarner != null ? mSupportResults.Finances.HiEarner :
                                                                            mSupportCase.PrimaryRelationship.Partner1;

            Partner loEarner = mSupportResults.Finances.LoEarner != null ? mSupportResults.Finances.LoEarner :
                                                                            mSupportCase.PrimaryRelationship.Partner2;

            decimal ss = mSupportResults.RelativeNetSpousalSupport;

            // Spousal support moves from the high earner's income to the low earner's, and net
            // child support is removed from whoever pays it.
            decimal hegni = mSupportResults.Finances.HiEarnerFinances.Gni - ss;
            decimal legni = mSupportResults.Finances.LoEarnerFinances.Gni + ss;
            // hexpense is what the low earner paid, and it becomes owed by the high earner at the
            // high share. lexpense works the other way round.
            decimal hexpense = kid.GetAddonExpensesPaid(loEarner);
            decimal lexpense = kid.GetAddonExpensesPaid(hiEarner);

            if (mSupportResults.CsPayor == hiEarner)
            {
                hegni -= mSupportResults.NetChildSupport;
            }
            else if (mSupportResults.CsPayor == loEarner)
            {
                legni -= mSupportResults.NetChildSupport;
            }

            decimal totalnetincome = hegni + legni;
            decimal heshare = 0;
            decimal leshare = 0;

            if (totalnetincome > 0)
            {
                // Math.Min keeps the high share at most 1 when the low side is negative. Example:
                // 6000 and 4000 give 0.6, so 500 paid by the low earner makes the high earner owe
                // 300.
                heshare = Math.Min(hegni, totalnetincome) / totalnetincome;
                leshare = 1 - heshare;
            }
            else
            {
                // A non-positive combined income falls back to an even split.
                leshare = 0.5m;
                heshare = leshare;
            }

            if (hexpense > 0)
            {
                mSupportResults.PartnerResults[hiEarner.Id].PerChildResults[kid.Id].AddonsOwed = hexpense * heshare;
            }

            if (lexpense > 0)
            {
                mSupportResults.PartnerResults[loEarner.Id].PerChildResults[kid.Id].AddonsOwed = lexpense * leshare;
            }
        }

        protected virtual void CalculateAddonSupportAllocAfter(Child kid)
        {
            Partner hiEarner = mSupportResults.Finances.HiEarner;
            Partner loEarner = mSupportResults.Finances.LoEarner;

            // Spousal support is taken relative to the effective high child support earner.
            decimal ss = mSupportResults.GetNetSpousalSupportRelativeTo(mSupportResults.Finances.EffectiveHiCsEarner);

            decimal hCSGNI = mSupportResults.Finances.HiCsEarnerFinances.CsGni - ss;
            // Spousal support moves from the payer's income to the recipient's here, and the high
            // earner's share also removes net child support. When combined income is not
            // positive, both shares stay zero.
            decimal lCSGNI = mSupportResults.Finances.LoCsEarnerFinances.CsGni + ss;
            decimal hexpense = kid.GetAddonExpensesPaid(loEarner);
            decimal lexpense = kid.GetAddonExpensesPaid(hiEarner);

            decimal netCSGNI = hCSGNI + lCSGNI;
            decimal hSharePct = 0;
            decimal lSharePct = 0;

            decimal netChildSupport = mSupportResults.NetChildSupport;

            if (netCSGNI > 0)
            {
                // Net child support reduces only the high side's numerator. Example: 8000 and 2000
                // with 1000 net support gives a high share of 7000/10000 = 0.7 and a low share of
                // 0.3.
                hSharePct = (hCSGNI - netChildSupport) / netCSGNI;
                lSharePct = 1 - hSharePct;
            }

            if (hexpense > 0)
            {
                mSupportResults.PartnerResults[hiEarner.Id].PerChildResults[kid.Id].AddonsOwed = hexpense * hSharePct;
            }

            if (lexpense > 0)
            {
                mSupportResults.PartnerResults[loEarner.Id].PerChildResults[kid.Id].AddonsOwed = lexpense * lSharePct;
            }
        }

        protected virtual void CalculateAddonSupportAllocBefore(Child kid)
        {
            Partner hiEarner = mSupportResults.Finances.HiEarner;
            Partner loEarner = mSupportResults.Finances.LoEarner;

            // Shares come from CsGni alone, before spousal or child support is applied. Example:
            // 6000 and 2000 give a high share of 0.75.
            decimal hCSGNI = mSupportResults.Finances.HiCsEarnerFinances.CsGni;
            decimal lCSGNI = mSupportResults.Finances.LoCsEarnerFinances.CsGni;
            decimal hexpense = kid.GetAddonExpensesPaid(loEarner);
            decimal lexpense = kid.GetAddonExpensesPaid(hiEarner);

            decimal netCSGNI = hCSGNI + lCSGNI;
            decimal heshare = 0;
            decimal leshare = 0;

            decimal childSupportOwed =
                mSupportResults.PartnerResults[hiEarner.Id].CSOwed;

            // When combined income is not positive, both shares stay zero and nothing is owed.
            if (netCSGNI > 0)
            {
                heshare = (hCSGNI) / netCSGNI;
                leshare = 1 - heshare;
            }

            if (hexpense > 0)
            {
                mSupportResults.PartnerResults[hiEarner.Id].PerChildResults[kid.Id].AddonsOwed = hexpense * heshare;
            }

            if (lexpense > 0)
            {
                mSupportResults.PartnerResults[loEarner.Id].PerChildResults[kid.Id].AddonsOwed = lexpense * leshare;
            }
        }
    }
}

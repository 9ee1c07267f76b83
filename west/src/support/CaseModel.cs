/*
 * Holds the support case being edited, together with the jurisdiction module and guideline
 * calculator that match it. It tells listeners through parameterless events when any of these, the
 * results or the case data change. UseJurisdiction installs a module and calculator and writes the
 * jurisdiction into the case, while a handler on the case's JurisdictionChanged goes the other
 * way; a counter keeps the two paths from re-entering each other. Calculation runs inline on the
 * live case, or on a worker thread on a cloned case with its own calculator. The licensed attorney
 * and the user default case are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Deployment.Application;
using System.Timers;
using System.Reflection;

using west.tax;
using west.support.util;
using west.support.state;
using west.module;
using west.tax.us;
using west.util;

using NLog;

namespace west.support
{
  public class CaseModel
  {
    public delegate void ModelEvent();
    public delegate void AsynCalcCompleted();
    /// <summary>
    /// Signature run through BeginInvoke; the ref parameter lets EndInvoke hand the filled params
    /// object back to the callback.
    /// </summary>
    protected delegate void AsyncCalcCaller(ref AsyncCalcParams parms);

    /// <summary>
    /// When set, EffectiveDefaultCase returns this case instead of building the shipped default.
    /// </summary>
    protected static SupportCase sUserDefaultCase = null;
    private static Logger mLogger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Carries the completion callback to the worker and the two result sets back from it; the
    /// worker fills GdlResults and OptResults in place.
    /// </summary>
    protected class AsyncCalcParams
    {
      public IGdlSupportResults GdlResults;
      public IGdlSupportResults OptResults;
      public AsynCalcCompleted OnCompleted;

      public AsyncCalcParams() { }
      public AsyncCalcParams(AsynCalcCompleted onCompleted)
      {
        this.OnCompleted = onCompleted;
      }

      [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
      public AsyncCalcParams(IGdlSupportResults gdl, IGdlSupportResults opt, AsynCalcCompleted onCompleted)
      {
        GdlResults = gdl;
        OptResults = opt;
        OnCompleted = onCompleted;
      }
    }

    public event ModelEvent NewCase;
    public event ModelEvent NewCalculator;
    public event ModelEvent NewJurisdiction;
    public event ModelEvent Calculated;
    public event ModelEvent CaseModified;

    private ModuleMeta mActiveModule = null;
    protected SupportCase mSupportCase;
    /// <summary>
    /// Static, so the instance Attorney property, SetLicensedAttorneyInfo and each constructor
    /// taking an attorney all overwrite the one value every model shares; DefaultCase clones it
    /// into new cases.
    /// </summary>
    protected static Attorney sLicensedAttorney = null;

    protected west.support.state.GdlSupportCalculatorBase mGdlCalculator = null;

    /// <summary>
    /// Taken in AsyncCalculationCallback while both result fields are replaced.
    /// </summary>
    protected object thisLock = new object();

    private IGdlSupportResults mResults = null;
    private IGdlSupportResults mOptResults = null;
    /// <summary>
    /// When false, both calculation paths skip the optimized pass and leave the optimized results
    /// null.
    /// </summary>
    private bool mDoOptCalculation = true;
    /// <summary>
    /// Counter behind JurisdictionChangeEventHandling: the case's JurisdictionChanged handler acts
    /// only while it is above zero.
    /// </summary>
    protected int mDisableJurisdictionChangeEventHandling = 0;
    protected UserPreferences mUserPrefs;

    /// <summary>
    /// Both flags are set by NotifyCaseModified; Calculate and the property setter clear the
    /// calculation flag, and only the setter clears the save flag.
    /// </summary>
    protected bool mModifiedSinceSave = false;
    protected bool mModifiedSinceCalculation = false;

    static CaseModel()
    {
      // We need to load modules here so that we can configure logging.
      Modules.LoadModules(AssemblyDirectory);
    }

    /// <summary>
    /// Chains to the attorney constructor with a new Attorney, then selects CA; mActiveModule is
    /// still null at that point, so the Jurisdiction setter calls UseJurisdiction. The year becomes
    /// the current calendar year, or TaxCalculator.FallbackYear when no US tax calculator is
    /// registered for it.
    /// </summary>
    public CaseModel()
      : this(new Attorney())
    {
      Jurisdiction = Jurisdiction.CA;
      SupportCase.Year = DateTime.Now.Year;
      if (!TaxCalculator.TaxCalculatorIsRegistered(Jurisdiction.US, SupportCase.Year))
      {
        mLogger.Error("The support case's year, {0}, has no registered tax calculators. Falling back to {1}.", SupportCase.Year, TaxCalculator.FallbackYear);
        SupportCase.Year = TaxCalculator.FallbackYear;
      }
    }

    // Gets the current directory (including controlling process executable. i.e. nunit-console.exe)
    public static string AssemblyDirectory
    {
      get
      {
        // CodeBase is a file URI with a percent-escaped path; unescaping turns sequences such as
        // %20 back into spaces before the file name is stripped to leave the directory.
        UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
        return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
      }
    }

    /// <summary>
    /// SetDefaultCase runs while the counter is zero, so the case's JurisdictionChanged handler
    /// stays inert during construction; raising the counter to one afterwards turns it on.
    /// </summary>
    public CaseModel(Attorney atty)
    {
      SetDefaultCase();

      // Defer jurisdiction change event handling until after constructor.
      JurisdictionChangeEventHandling = true;

      sLicensedAttorney = atty;
    }

    public CaseModel(Attorney atty, UserPreferences userPrefs) : this(atty)
    {
      mUserPrefs = userPrefs;
    }

    /// <summary>
    /// A null case falls back to the effective default; otherwise the given case is stored directly
    /// rather than through SetCase's clone.
    /// </summary>
    public CaseModel(SupportCase suppCase, UserPreferences userPrefs)
    { 
      if (suppCase == null)
        SetDefaultCase();
      else
        SupportCase = suppCase;

      // Defer jurisdiction change event handling until after constructor.
      JurisdictionChangeEventHandling = true;
      mUserPrefs = userPrefs;
    }

    public SupportCase SupportCase
    {
      get
      {
        return mSupportCase;
      }
      set
      {
        mSupportCase = value;
        // Every assignment repairs the year the same way, then subscribes the model to the new
        // case's JurisdictionChanged before raising NewCase.
        if (!TaxCalculator.TaxCalculatorIsRegistered(Jurisdiction.US, mSupportCase.Year))
        {
          mLogger.Error("The support case's year, {0}, has no registered tax calculators. Falling back to {1}.", mSupportCase.Year, TaxCalculator.FallbackYear);
          mSupportCase.Year = TaxCalculator.FallbackYear;
        }
        
        mSupportCase.JurisdictionChanged += new SupportCase.SupportCaseEvent(SupportCase_JurisdictionChanged);
        fireModelEvent(NewCase);
      }
    }

    /// <summary>
    /// Builds the shipped default: one child in the primary relationship with Partner2 as custodian
    /// and filing as head of household. For any year after 2018, such as 2019, federal
    /// deductibility is turned off; 2018 and earlier keep it. A non-empty county is written both as
    /// the county and as the spousal support method; null or empty leaves both unset.
    /// </summary>
    public static SupportCase DefaultCase(int year, string county = null)
    {
      SupportCase supportCase = new SupportCase(year);


      //If we're in TCJA terretory or beyond, disable   federal deductibility on the default case
      if (year > 2018)
      {
        supportCase.disableFedDeductibility();
      }

      // Cases get a clone of the shared attorney rather than the shared object itself.
      if (sLicensedAttorney != null)
        supportCase.Attorney = (Attorney)sLicensedAttorney.Clone();

      #region DefaultCase Settings

      Child child1 = supportCase.PrimaryRelationship.AddChild();
      supportCase.ChildSettings[child1].Custodian = supportCase.PrimaryRelationship.Partner2;
      ((PartnerSettings)supportCase.P2Settings).FilingStatus = FilingStatus.HeadOfHousehold;
      
      if (!string.IsNullOrEmpty(county))
      {
        supportCase.County = county;
        supportCase.SpousalSupportMethod = county;
      }
      #endregion
      return supportCase;
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static SupportCase UserDefaultCase
    {
      get { return sUserDefaultCase; }
      set { sUserDefaultCase = value; }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static SupportCase EffectiveDefaultCase(string county = null)
    {
      // The user's default wins whenever set, and county is then ignored; otherwise the executing
      // assembly's major version is the tax year, so a build versioned 2021.3 produces a 2021
      // default case.
      return UserDefaultCase ?? DefaultCase(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, county);
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static void SetLicensedAttorneyInfo(Attorney atty)
    {
      sLicensedAttorney = atty;
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static Attorney LicensedAttorney
    {
      get
      {
        return sLicensedAttorney;
      }
    }

    /// <summary>
    /// Instance accessors over the static attorney, so a set on any model changes it for all
    /// models.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public Attorney Attorney
    {
      get { return CaseModel.sLicensedAttorney; }
      set { CaseModel.sLicensedAttorney = value; }
    }

    /// <summary>
    /// Every assignment raises NewCalculator, even when the same calculator is set again.
    /// </summary>
    public GdlSupportCalculatorBase GdlCalculator
    {
      get { return mGdlCalculator; }

      set
      {
        mGdlCalculator = value;
        fireModelEvent(NewCalculator);
      }
    }

    public bool DoOptCalculation
    {
      get { return mDoOptCalculation; }
      set { mDoOptCalculation = value; }
    }

    /// <summary>
    /// Written by Calculate, or under thisLock by the asynchronous callback.
    /// </summary>
    public IGdlSupportResults Results
    {
      get { return mResults; }
    }

    public IGdlSupportResults OptimizedResults
    {
      get { return mOptResults; }
    }
   
    /// <summary>
    /// Reads from the active module, so UseJurisdiction must have run at least once. The setter
    /// skips the switch when the module already matches, so repeating a value raises no events.
    /// </summary>
    public Jurisdiction Jurisdiction
    {
      get
      { 
        return mActiveModule.Juris;
      }

      set
      {
        if (mActiveModule == null || mActiveModule.Juris != value)
        {
          UseJurisdiction(value);
        }
      }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public System.Collections.Generic.List<string> Skins
    {
      get
      {
        return this.mActiveModule.Themes;
      }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public ModuleMeta ActiveModule
    {
      get
      {
        return mActiveModule;
      }
    }

    public bool ModifiedSinceSave
    {
      get { return mModifiedSinceSave; }
      set { mModifiedSinceSave = value; }
    }

    public bool ModifiedSinceCalculation
    {
      get { return mModifiedSinceCalculation; }
      set { mModifiedSinceCalculation = value; }
    }

    /// <summary>
    /// The nested initializer sets the two flags on the case the constructor already created
    /// instead of assigning a new one, so the SupportCase setter does not run again; the default
    /// child is then removed.
    /// </summary>
    public static CaseModel GetTaxesOnlyModel()
    {
      var ret = new CaseModel
      {
        SupportCase =
        {
          IncludeChildSupport = false,
          IncludeSpousalSupport = false
        }
      };
      ret.SupportCase.PrimaryRelationship.ClearChildren();
      return ret;
    }

    public void SetDefaultCase(string county = null)
    {
      SetCase(CaseModel.EffectiveDefaultCase(county));
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public void SetShippedDefaultCase()
    {
      SetCase(CaseModel.DefaultCase(this.SupportCase.Year, null));
    }

    /// <summary>
    /// Stores the result of Clone(true) rather than the argument, then marks the case modified with
    /// a recalculation request.
    /// </summary>
    public void SetCase(SupportCase caseToCopy)
    {
      SupportCase = (SupportCase)caseToCopy.Clone(true);
      NotifyCaseDataChanged();
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public void StartNewCase()
    {
      mLogger.Info("Starting new case.");
      SetDefaultCase();
      // SetDefaultCase already raised NewCase through the SupportCase setter, so listeners receive
      // it a second time here.
      fireModelEvent(NewCase);
    }

    /// <summary>
    /// Lowers the counter so the case's JurisdictionChanged handler does nothing while
    /// SupportCase.Jurisdiction is written. It then installs the module and a new calculator
    /// (raising NewCalculator), updates the case, raises NewJurisdiction and raises the counter
    /// again. An unknown jurisdiction throws before anything changes.
    /// </summary>
    public void UseJurisdiction(Jurisdiction juris)
    {
      if (Modules.LoadedModules.ContainsKey(juris))
      {
        JurisdictionChangeEventHandling = false;
        mLogger.Info("Using {0} module.", juris);
        mActiveModule = (ModuleMeta)Modules.LoadedModules[juris];
        GdlCalculator = (GdlSupportCalculatorBase)GdlSupportCalculatorFactory.Create(juris);
        SupportCase.Jurisdiction = juris;
        fireModelEvent(NewJurisdiction);
        JurisdictionChangeEventHandling = true;
      }
      else
      {
        throw new Exception(string.Format("Trying to use a module that is not loaded: {0}", juris));
      }
    }

    /// <summary>
    /// Runs on the caller's thread against the live case and the model's own calculator. The
    /// optimized pass takes the guideline results as input, so it must follow them; with
    /// DoOptCalculation off, OptimizedResults becomes null.
    /// </summary>
    public void Calculate()
    {
      mLogger.Debug( "Calculate() invoked.");
      mResults = mGdlCalculator.CalculateSupportResults(mSupportCase);
      mOptResults = mDoOptCalculation
        ? SupportUtility.CalculateOptimizedSupport(mSupportCase, mGdlCalculator, mResults)
        : null;
      mModifiedSinceCalculation = false;
      fireModelEvent(Calculated);
    }

    /// <summary>
    /// Starts DoAsyncCalculation on a thread-pool thread and returns at once; the delegate is
    /// passed as state so the callback can reach it through the AsyncResult and call EndInvoke.
    /// </summary>
    public void AsyncCalculate(AsynCalcCompleted onCompleted)
    {
      mLogger.Debug("AsnycCalculate() invoked.");
      var calcAsync = new AsyncCalcCaller(this.DoAsyncCalculation);
      var asyncParms = new AsyncCalcParams(onCompleted);
      calcAsync.BeginInvoke(ref asyncParms, new AsyncCallback(this.AsyncCalculationCallback), calcAsync);
    }

    /// <summary>
    /// Works on a clone of the case and on a calculator created for the clone's jurisdiction, so
    /// the worker shares neither with code still editing the model.
    /// </summary>
    private void DoAsyncCalculation(ref AsyncCalcParams asyncParams)
    {
      SupportCase async_case = (SupportCase)mSupportCase.Clone(true);
      GdlSupportCalculatorBase calc = (GdlSupportCalculatorBase)GdlSupportCalculatorFactory.Create(async_case.Jurisdiction);

      asyncParams.GdlResults = calc.CalculateSupportResults(async_case);
      asyncParams.OptResults = mDoOptCalculation
        ? SupportUtility.CalculateOptimizedSupport(async_case, calc, asyncParams.GdlResults)
        : null;
    }

    /// <summary>
    /// Runs on the worker thread, so Calculated and onCompleted are raised there and UI listeners
    /// must marshal back themselves. EndInvoke copies the ref parameter back, replacing the empty
    /// params object with the one the worker filled. If the calculation threw, the empty object
    /// remains: both results become null, Calculated still fires, and onCompleted is skipped.
    /// </summary>
    private void AsyncCalculationCallback(IAsyncResult ar)
    {
      AsyncCalcCaller caller = (AsyncCalcCaller)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
      AsyncCalcParams asyncParams = new AsyncCalcParams();
      try
      {
        //unblock calling thread and get return value
        caller.EndInvoke(ref asyncParams, ar);
      }
      catch (Exception e)
      {
        LogManager.GetCurrentClassLogger().Error(e, e.StackTrace);
      }
      lock (thisLock)
      {
        mResults = asyncParams.GdlResults;
        mOptResults = asyncParams.OptResults;
        west.Utilities.LogHelper.PrintLog(mResults, "GdlResults Data");

        west.Utilities.LogHelper.PrintLog(mOptResults, "OptimisedResults Data");
      }
      fireModelEvent(Calculated);
      if (asyncParams.OnCompleted != null)
      {
        asyncParams.OnCompleted();
      }
    }


    /// <summary>
    /// Resets each tracked setting that differs from baseCase to its recorded default through
    /// reflection, and sends the modified notification only when at least one change was found.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public void restoreSettings(SupportCase baseCase)
    {
      List<TrackedSettingChange> changes = getChangedSettings(baseCase);
      foreach (TrackedSettingChange change in changes)
      {
        // This flag is not reset itself; instead the case takes baseCase's spousal support method.
        if (change.PropertyName == "UserSpecifiedSSMethod")
        {
          (change.TestObj as SupportCase).SpousalSupportMethod = baseCase.SpousalSupportMethod;
          continue;
        }
        change.Property.SetValue(change.TestObj, change.Default, null);
      }
      if (changes.Count > 0)
        NotifyCaseDataChanged();
    }

    /// <summary>
    /// Compares case-level settings, each primary partner (Partner2 against P2Settings, any other
    /// against P1Settings), every primary child and every child of the other relationships. All
    /// children are measured against compareCase's first primary child, so compareCase needs at
    /// least one child.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public List<TrackedSettingChange> getChangedSettings(SupportCase compareCase)
    {
      Child child = compareCase.PrimaryRelationship.ChildArray[0];
      PartnerSettings baseP1Settings = compareCase.P1Settings as west.support.PartnerSettings;
      PartnerSettings baseP2Settings = compareCase.P2Settings as west.support.PartnerSettings;
      ChildSettings baseChildSettings = compareCase.ChildSettings[child] as west.support.ChildSettings;
      List<TrackedSettingChange> changes = new List<TrackedSettingChange>();

      addSettingsChanges(compareCase, this.SupportCase, "case", "case", ref changes);
      foreach (Partner partner in this.SupportCase.PrimaryRelationship.Partners)
      {
        PartnerSettings settings = (PartnerSettings)this.SupportCase.PartnerSettings[partner];
        PartnerSettings basePartnerSettings = partner == this.SupportCase.PrimaryRelationship.Partner2 ? baseP2Settings : baseP1Settings;
        addSettingsChanges(basePartnerSettings, settings, "partner", this.SupportCase.NameOrRole(partner), ref changes);
      }
      foreach (Child relationshipChild in this.SupportCase.PrimaryRelationship.ChildArray)
      {
        ChildSettings childSettings = (ChildSettings)this.SupportCase.ChildSettings[relationshipChild];
        addSettingsChanges(baseChildSettings, childSettings, "child", relationshipChild.Name, ref changes);
      }

      int index = 0; //custodian index [0,1] - only parents can have hardship children
      foreach (PersonalRelationship relationship in this.SupportCase.OtherRelationships.Values)
      {
        foreach (Child relationshipChild in relationship.ChildArray)
        {
          ChildSettings childSettings = (ChildSettings)this.SupportCase.ChildSettings[relationshipChild];
          // Other relationships are counted in iteration order: the first gets the Father fallback
          // label, every later one Mother.
          string custodianName = GetChildsCustodianName(relationshipChild, index);
          addSettingsChanges(baseChildSettings, childSettings, "child", custodianName + "'s Hardship Children : " + relationshipChild.Name, ref changes);
        }
        index++;
      }

      return changes;
    }

    /// <summary>
    /// Uses the custodian's name when it is non-empty; otherwise index 0 yields Father and any
    /// other index yields Mother.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    private string GetChildsCustodianName(Child hardshipChild, int index)
    {
      ChildSettings childSettings = (ChildSettings)this.SupportCase.ChildSettings[hardshipChild];
      string selected_custodian = string.Empty;

      if (index == 0)
      {
        selected_custodian = childSettings.Custodian.Name.Length > 0 ? childSettings.Custodian.Name : "Father";
      }
      else
      {
        selected_custodian = childSettings.Custodian.Name.Length > 0 ? childSettings.Custodian.Name : "Mother";
      }

      return selected_custodian;
    }

    /// <summary>
    /// Looks only at public properties of baseObj's type that carry DmTrackSettingAttribute, and
    /// reads the same PropertyInfo from testObj, which must therefore be of that type or derive
    /// from it. With CompareToFalse the baseline is false instead of baseObj's value, so a tracked
    /// bool that is true is reported even when baseObj is true too.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static void addSettingsChanges(System.Object baseObj, System.Object testObj, string role, string context, ref List<TrackedSettingChange> changes)
    {
      foreach (PropertyInfo property in baseObj.GetType().GetProperties())
      {
        var attributes = property.GetCustomAttributes(typeof(DmTrackSettingAttribute), true);
        if (attributes.Length == 0)
          continue;
        DmTrackSettingAttribute descriptionAttribute = attributes[0] as DmTrackSettingAttribute;
        var defaultObj = descriptionAttribute.CompareToFalse ? false : property.GetValue(baseObj, null);
        var valueObj = property.GetValue(testObj, null);
        if (!defaultObj.Equals(valueObj))
        {
          TrackedSettingChange change = new TrackedSettingChange();
          change.Property = property;
          change.BaseObj = baseObj;
          change.TestObj = testObj;
          change.Role = role;
          change.Context = context;
          change.PropertyName = property.Name;
          change.Description = descriptionAttribute.Description;
          change.Default = defaultObj;
          change.Value = valueObj;
          changes.Add(change);
        }
      }
    }

    /// <summary>
    /// Handling is on while the counter is above zero. True raises the counter and false lowers it,
    /// stopping at zero, so nested off/on pairs restore the prior state: from the constructor's 1,
    /// UseJurisdiction goes 1, 0, 1.
    /// </summary>
    private bool JurisdictionChangeEventHandling
    {
      get { return mDisableJurisdictionChangeEventHandling > 0; }
      set
      {
        if (value)
          ++mDisableJurisdictionChangeEventHandling;
        else
        {
          --mDisableJurisdictionChangeEventHandling;
          if (mDisableJurisdictionChangeEventHandling < 0)
            mDisableJurisdictionChangeEventHandling = 0;
        }
      }
    }

    /// <summary>
    /// Drops the counter to zero at once, turning handling off until a later set to true.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    private void KillJurisdictionChangeEventHandling()
    {
      mDisableJurisdictionChangeEventHandling = 0;
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    private bool HandleJurisdictionChangeEvents
    {
      get { return mDisableJurisdictionChangeEventHandling > 0; }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static SupportCase TCJAcase
    {
      get;
      private set;
    }

    /// <summary>
    /// An event with no subscribers is null, so nothing is raised in that case.
    /// </summary>
    protected void fireModelEvent(ModelEvent e)
    {
      if (e != null)
        e();
    }

    /// <summary>
    /// Follows a jurisdiction change made on the case itself by switching module and calculator to
    /// match; does nothing while the counter is zero, including during UseJurisdiction's own write.
    /// </summary>
    private void SupportCase_JurisdictionChanged(Object sender, EventArgs args)
    {
      if (JurisdictionChangeEventHandling)
      {
        UseJurisdiction(mSupportCase.Jurisdiction);
      }
    }

    public void NotifyCaseDataChanged()
    {
      NotifyCaseModified(true);
    }

    /// <summary>
    /// Marks the case unsaved and uncalculated, passes recalc on to the case's FireDataChanged,
    /// then raises CaseModified.
    /// </summary>
    public void NotifyCaseModified(bool recalc)
    {
      mModifiedSinceSave = true;
      mModifiedSinceCalculation = true;
      mSupportCase.FireDataChanged(recalc);
      fireModelEvent(CaseModified);
    }

    /// <summary>
    /// Turns off taxes for both partners without marking the case modified or raising any event.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public void DisableTaxes()
    {
      this.SupportCase.P1Settings.IncludesAnyTaxes = this.SupportCase.P2Settings.IncludesAnyTaxes = false;
    }
  }
}

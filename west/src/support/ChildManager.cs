/*
 * Gives UI-style access to the children of a SupportCase. ChildManager builds one
 * ChildManagerParent view for the petitioner and one for the respondent, and creates
 * ChildManagerKid views on demand. These views read and write the case's child settings
 * dictionary, the primary relationship's children and each partner's per-child expenses.
 * Operations that add or remove children are bracketed by the OnChangingChildren and
 * OnChangedChildren events. Time shares are exchanged as percentages from 0 to 100 and stored as
 * fractions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;

using west.support;
using state = west.support.state;
using util = west.support.util;
using west.tax;
using west.support.timeshare;


namespace west.support {
  /// <summary>
  /// Provides convenient access to the number of children for whom
  /// each parent has care, as well as read/write for individual
  /// settings for each child.  Note that setting the number of
  /// children for a given parent will remove previous settings
  /// for the "oldest" child exceeding the set count for that parent.
  /// </summary>
  public class ChildManager {

    /// <summary>
    /// Shared with the parent and kid views, which reach the case through it.
    /// </summary>
    protected internal SupportCase mSuppCase;
    public delegate void ChildManagerEvent(SupportRelationshipEventArgs args);
    public event ChildManagerEvent OnChangingChildren;
    public event ChildManagerEvent OnChangedChildren;


    /// <summary>
    /// Builds a new wrapper on every access; the id must exist in the case's AllChildren.
    /// </summary>
    [IndexerName("Kids")]
    public ChildManagerKid this[string kidId] {
      get {
        return new ChildManagerKid(mSuppCase.AllChildren[kidId], this);
      }
    }


    /// <summary>
    /// Index 0 is the petitioner and index 1 the respondent; Petitioner, Respondent and their
    /// aliases depend on this order.
    /// </summary>
    protected List<ChildManagerParent> mPartnerCms = new List<ChildManagerParent>();


    public ChildManager(SupportCase suppCase) {
      // Assigned before the parent views are built, because their constructors read the case
      // through this manager.
      this.mSuppCase = suppCase;
      mPartnerCms.Add(new ChildManagerParent(suppCase.Petitioner, this));
      mPartnerCms.Add(new ChildManagerParent(suppCase.Respondent, this));
    }


    //--------------------------------------
    public SupportCase SupportCase {
      get { return mSuppCase; }
    }

    //--------------------------------------
    protected internal PersonalRelationship cpl {
      get { return mSuppCase.PrimaryRelationship; }
    }

    //--------------------------------------
    public ChildManagerParent Petitioner {
      get { return mPartnerCms[0]; }
    }
    
    //--------------------------------------
    public ChildManagerParent Respondent {
      get { return mPartnerCms[1]; }
    }
    
    //--------------------------------------
    public ChildManagerParent P {
      get { return Petitioner; }
    }
    
    //--------------------------------------
    public ChildManagerParent R {
      get { return Respondent; }
    }
    
    //--------------------------------------
    public ChildManagerParent p1 {
      get { return Petitioner; }
    }
    
    //--------------------------------------
    public ChildManagerParent p2 {
      get { return Respondent; }
    }

    //--------------------------------------
    public List<ChildManagerParent> Parents {
      get { return mPartnerCms; }
    }

    //--------------------------------------
    public List<ChildManagerKid> Children {
      // Returns a fresh list of fresh wrappers on each call, so adding to or removing from it does
      // not change the case.
      get {
        List<ChildManagerKid> cms;
        cms = new List<ChildManagerKid>();
        foreach (Child kid in mSuppCase.PrimaryRelationship.ChildArray) {
          cms.Add(new ChildManagerKid(kid, this));
        }
        return cms;
      }
    }


    //--------------------------------------
    protected internal void fireChildrenChangingEvent() {
      fireEvent(OnChangingChildren);
    }

    //--------------------------------------
    protected internal void fireChildrenChangedEvent() {
      fireEvent(OnChangedChildren);
    }

    //--------------------------------------    
    protected internal void fireEvent(ChildManagerEvent e) {
      // Raises nothing when no handler is attached; handlers receive the primary relationship.
      if (e != null) {
        e(new SupportRelationshipEventArgs(cpl));
      }
    }
  }


  ///////////////////////////////////////////////////////////////////////////////
  // ChildManagerParent Class ///////////////////////////////////////////////////
  ///////////////////////////////////////////////////////////////////////////////

  [ExcludeFromCodeCoverage]
  public class ChildManagerParent {
    Partner mParent;
    PartnerSettings mSettings;
    ChildManager mCm;
    PersonalRelationship mPrimeRelationship;
    Dictionary<Child, IChildSettings> mKidsSettings;


    /// <summary>
    /// Captures the partner settings, the primary relationship and the child settings dictionary
    /// once, when the view is built.
    /// </summary>
    public ChildManagerParent(Partner p, ChildManager cm) {
      mParent = p;
      mCm = cm;
      mSettings = (PartnerSettings) mCm.mSuppCase.PartnerSettings[mParent];
      mPrimeRelationship = mCm.mSuppCase.PrimaryRelationship;
      mKidsSettings = mCm.mSuppCase.ChildSettings;
    }


    //----------------------------------
    public Partner Parent {
      get { return mParent; }
    }

    //----------------------------------
    public string NameOrRole {
      get {
        // Falls back to the partner's role, capitalized, when the name is null or empty.
        if ((mParent.Name != null) && (mParent.Name != "")) {
          return mParent.Name;
        }
        else {
          return west.util.Text.Capitalize(mCm.mSuppCase.GetRole(mParent).ToString());
        }
      }
    }
    

    //----------------------------------
    public int CustodialChildrenCount {
      get { return CustodialChildren.Count; }
      set {
        // Setting the current count again does nothing and fires no events.
        if (value != CustodialChildrenCount) {
          SetCustodialChildren(value);
        }
      }
    }

    //----------------------------------
    public decimal TimeWithNcKids {
      get { return GetCustodialTimeForNcKids(); }
      set { SetCustodialTimeForNcKids(value);  }
    }

    //----------------------------------
    public List<Child> CustodialChildren {
      get { return GetCustodialChildren(); }
    }


    //----------------------------------
    public List<Child> GetCustodialChildren() {
      List<Child> children;
      children = new List<Child>();

      foreach (Child kid in mPrimeRelationship.Children.Values) {
        // Matches custodians by Id rather than by reference, and counts omitted children too.
        // Every child must have an entry in the settings dictionary, or the lookup throws
        // KeyNotFoundException.
        if (mKidsSettings[kid].Custodian.Id == mParent.Id) {
          children.Add(kid);
        }
      }

      return children;
    }


    //----------------------------------
    public void SetCustodialChildren(int newCount) {
      int currentCount;
      currentCount = CustodialChildrenCount;

      if (currentCount > newCount) {
        ClearOldestCustodialChildren(currentCount - newCount);
      } else if (newCount > currentCount) {
        mCm.fireChildrenChangingEvent();
        int limit;
        limit = newCount - currentCount;
        for (int i = 0; i < limit; i++) {
          Child kid;
          kid = mPrimeRelationship.AddChild();
          // Assumes AddChild has already created a settings entry for the new child.
          mKidsSettings[kid].Custodian = mParent;
        }
        mCm.fireChildrenChangedEvent();
      }
    }


    //----------------------------------
    public void ClearOldestCustodialChildren(int countToRemove) {
      List<Child> custodialKids;
      custodialKids = CustodialChildren;

      int targetSize;
      targetSize = System.Math.Max(0, custodialKids.Count - countToRemove);
      if (targetSize < custodialKids.Count) {
        // sort kids by descending age
        custodialKids.Sort(util.SupportUtility.CompareChildrenByDob);
        custodialKids.Reverse();

        // remove enough kids to meet the target size
        Queue<Child> q;
        // Children are dequeued from the front of the reversed order until targetSize remain; with
        // 4 children and 1 to remove, only the first is dequeued.
        q = new Queue<Child>(custodialKids);

        mCm.fireChildrenChangingEvent();
        while (q.Count > targetSize) {
          Child kid;
          kid = q.Dequeue();
          mPrimeRelationship.RemoveChild(kid);
        }
        mCm.fireChildrenChangedEvent();
      }
    }


    //----------------------------------
    public void ClearCustodialChildren() {
      if (CustodialChildren.Count > 0) {
        mCm.fireChildrenChangingEvent();
        // Enumerates a freshly built list, so removing children from the relationship does not
        // disturb the loop.
        foreach (Child child in GetCustodialChildren()) {
          mPrimeRelationship.RemoveChild(child);
        }
        mCm.fireChildrenChangedEvent();
      }
    }



    //////////////////////////////////////////////////////////////////////////////
    // Time With Non-Custodial Parent ////////////////////////////////////////////
    #region Time With Non-Custodial Parent

    //----------------------------------
    public decimal GetCustodialTimeForNcKids() {
      // Averages TimeWithNcp over the non-omitted children whose custodian is a different object
      // from this parent, and returns the result as a percentage: fractions 0.2 and 0.3 give 0.5 /
      // 2 * 100 = 25. With no children, or none counted, it returns 0.
      decimal sum;
      sum = 0.00M;
      int countCounted;
      countCounted = 0;

      if ((mPrimeRelationship.Children == null) || (mPrimeRelationship.Children.Count == 0)) {
        return 0.0M;
      }

      foreach (Child kid in mPrimeRelationship.Children.Values) {
        IChildSettings settings;
        settings = mKidsSettings[kid];
        // Compares by reference here, whereas GetCustodialChildren compares ids.
        if (!kid.Omit && ((object) settings.Custodian) != mParent) {
          sum += settings.TimeWithNcp;
          countCounted += 1;
        }
      }

      if (countCounted <= 0) {
        return 0.00M;
      }

      return sum / ((decimal) countCounted) * 100.0M;
    }

    //----------------------------------
    public void SetCustodialTimeForNcKids(decimal pct) {
      // Stores pct / 100 as TimeWithNcp for each child not in this parent's custody, omitted
      // children included; 25 stores 0.25. Does nothing when there are no children.
      if ((mPrimeRelationship.Children == null) || (mPrimeRelationship.Children.Count == 0)) {
        return;
      }


      decimal targetPct;
      targetPct = (decimal) pct;
      foreach (Child kid in mPrimeRelationship.Children.Values) {
        IChildSettings settings;
        settings = mKidsSettings[kid];
        if (((object) settings.Custodian) != mParent) {
          settings.TimeWithNcp = (targetPct) / 100.0M;
        }
      }
    }

    #endregion
    

    //////////////////////////////////////////////////////////////////////////////
    // Care Factor ///////////////////////////////////////////////////////////////
    #region Care Factor 

    //----------------------------------
    public double HardshipChildrenFactor {
      get {
        // Computed by SupportUtility from this parent's data in the case.
        return util.SupportUtility.CalculateHardshipValue(mParent, mCm.mSuppCase);
      }

      set {
        double targetCount;
        double currentCount;
        targetCount = value;
        currentCount = HardshipChildrenFactor;
        // Lowering the value clears the children of every relationship of this parent other than
        // the primary one, then rebuilds from zero; raising it keeps those children and adds only
        // the difference. New children go to the partner's NewRelationship with this parent as
        // custodian and hardship value 1.0 each, and the last child takes whatever fraction is
        // left. Raising 0 to 2.5 adds 1.0, 1.0 and 0.5; raising 1 to 2.5 adds 1.0 and 0.5.
        if (targetCount != currentCount) {
          double remainToSet;
          mCm.fireChildrenChangingEvent();
          remainToSet = ClearCurrentChild(targetCount, currentCount);
          while (remainToSet < targetCount) {
            Child newKid;
            newKid = mParent.NewRelationship.AddChild();
            ChildSettings newSettings;
            newSettings = (ChildSettings) mCm.mSuppCase.ChildSettings[newKid];
            newSettings.Custodian = mParent;
            if (targetCount - remainToSet >= 1.0) {
              newSettings.HardshipValue = 1.0;
              remainToSet += 1.0;
            } else {
              newSettings.HardshipValue = targetCount - remainToSet;
              remainToSet = targetCount;
            }
          }
          mCm.fireChildrenChangedEvent();
        }
      }
    }


    //----------------------------------
    private double ClearCurrentChild(double tgtCount, double startCount) {
      // Returns the amount already in place: the start value when raising, or 0 after clearing
      // when lowering.
      double returnVal;
      returnVal = startCount;

      if (tgtCount < startCount) {
        foreach (PersonalRelationship spl in mParent.Relationships.Values) {
          if (spl != mCm.mSuppCase.PrimaryRelationship) {
            spl.ClearChildren();
          }
        }
        returnVal = 0.0;
      }

      return returnVal;
    }

    #endregion


    //////////////////////////////////////////////////////////////////////////////
    // AddOns ////////////////////////////////////////////////////////////////////
    #region AddOns

    //----------------------------------    
    public decimal Addons {
      get {
        return mParent.GetAddOnsIn();
      }
      // Splits the value evenly as child-care expense over the children of this parent's
      // SupportRelationship and zeroes travel and uninsured health; 900 over 3 children gives 300
      // each. With no children, nothing is stored.
      set {
        Dictionary<string, Child> kids;
        kids = mParent.SupportRelationship.Children;
        if ((kids != null) && (kids.Count > 0)) {
          foreach (Child kid in kids.Values) {
            PerChildExpenses pcExp;
            pcExp = mParent.PerChildExpenses[kid];
            pcExp.ChildCareExpenses = value / kids.Count;
            pcExp.TravelExpenses = 0M;
            pcExp.UninsHealthExpenses = 0M;
          }
        }
      }
    }

    //----------------------------------    
    public decimal ChildCareAddons {
      get {
        return mParent.ChildCarePaidIn;
      }
      // Splits the value evenly as child-care expense across the children and leaves the other
      // expense kinds as they are; does nothing without children.
      set {
        Dictionary<string, Child> kids;
        kids = mParent.SupportRelationship.Children;
        if ((kids != null) && (kids.Count > 0)) {
          foreach (Child kid in kids.Values) {
            mParent.PerChildExpenses[kid].ChildCareExpenses = value / kids.Count;
          }
        }
      }
    }

    //----------------------------------    
    public decimal TravelAddons {
      get {
        return mParent.TravelExpenses; 
      }
      // Same even split as ChildCareAddons, applied to travel expenses only.
      set {
        Dictionary<string, Child> kids;
        kids = mParent.SupportRelationship.Children;
        if ((kids != null) && (kids.Count > 0)) {
          foreach (Child kid in kids.Values) {
            mParent.PerChildExpenses[kid].TravelExpenses = value / kids.Count;
          }
        }
      }
    }
    
    //----------------------------------    
    public decimal UninsuredHealthAddons {
      get {
        return mParent.UninsHealthExpenses;
      }
      // Same even split, applied to uninsured health expenses only.
      set {
        Dictionary<string, Child> kids;
        kids = mParent.SupportRelationship.Children;
        if ((kids != null) && (kids.Count > 0)) {
          foreach (Child kid in kids.Values) {
            mParent.PerChildExpenses[kid].UninsHealthExpenses = value / kids.Count;
          }
        }
      }
    }

    #endregion

    #region Child Expenses
    //----------------------------------
    public Dictionary<Child, PerChildExpenses> PerChildExpenses {
      get {
        return mParent.PerChildExpenses; 
      }
    }
    #endregion

    #region Per-Child Timeshare
    //----------------------------------
    public Dictionary<Child, decimal> PerChildTimeShare {
      // Maps each child of this parent's SupportRelationship to a fraction: CustodialTime when
      // this parent (matched by Id) is the custodian, otherwise TimeWithNcp. Unlike the percentage
      // properties, these values are not multiplied by 100. The map is empty when there are no
      // children.
      get {
        Dictionary<Child, decimal> times;
        times = new Dictionary<Child, decimal>();

        Dictionary<string, Child> kids;
        kids = mParent.SupportRelationship.Children;
        if ((kids != null) && (kids.Count > 0)) {
          foreach (Child kid in kids.Values) {
            ChildSettings settings;
            settings = mCm.mSuppCase.ChildSettings[kid] as ChildSettings;
            times[kid] = (settings.Custodian.Id == mParent.Id) ? settings.CustodialTime : settings.TimeWithNcp;
          }
        }

        return times;
      }
    }

    #endregion
  }


  ///////////////////////////////////////////////////////////////////////////////
  // ChildManagerKid Class //////////////////////////////////////////////////////
  ///////////////////////////////////////////////////////////////////////////////


  /// <summary>
  /// Convenience class for setting per-child settings
  /// </summary>
  public class ChildManagerKid {
    Child mKid;
    ChildSettings mSettings;
    ChildManager mCm;
    
    //-------------------------------------
    public ChildManagerKid(Child kid, ChildManager cm) {
      mKid = kid;
      mCm = cm;
      // Settings are looked up once, and the cast requires the case to store a ChildSettings for
      // this child.
      mSettings = (ChildSettings) mCm.mSuppCase.ChildSettings[mKid];
    }


    //-------------------------------------
    public decimal TimeWithNcp { 
      get { return mSettings.TimeWithNcp * 100.0M; }
      // Takes a percentage. Up to 50 it is stored as TimeWithNcp. Above 50, the custodian switches
      // to the other partner of the primary relationship and the fraction becomes CustodialTime
      // instead: 70 stores 0.7 as CustodialTime for the new custodian, while 50 stores 0.5 as
      // TimeWithNcp.
      set {
        decimal tentativePct;
        tentativePct = value / 100.0M;
        if (tentativePct > 0.5M) {
          mSettings.CustodialTime = tentativePct;
          mSettings.Custodian = mCm.mSuppCase.PrimaryRelationship.GetMyPartner(mSettings.Custodian);
        }
        else {
          mSettings.TimeWithNcp = tentativePct;
        }
      }
    }

    //-------------------------------------
    public state.TimeUnit NcpTimeUnit {
      get { return (mSettings.NcpTimeUnit); }
      set { mSettings.NcpTimeUnit = value; }
    }

    public state.TimeUnit NcpPeriodUnit {
      get { return (mSettings.NcpPeriodUnit); }
      set { mSettings.NcpPeriodUnit = value; }
    }
    
    public SantaClaraTimeshareOption NcpSantaClaraOption {
      get { return (mSettings.NcpSantaClaraOption); }
      set { mSettings.NcpSantaClaraOption = value; }
    }

    //-------------------------------------
    public string Name { 
      get { return mKid.Name; }
      set { mKid.Name = value; } 
    }

  
    //-------------------------------------
    public string IsoDateOfBirth {
      // ISO 8601 text in local time, for XML round trips.
      get { return System.Xml.XmlConvert.ToString(mKid.DateOfBirth, XmlDateTimeSerializationMode.Local); }
      set { mKid.DateOfBirth = System.Xml.XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local); }
    }


    //-------------------------------------
    public string DateOfBirth {
      // Long display form (month name, day, year) in the current culture; the setter uses
      // DateTime.Parse, which throws FormatException on text it cannot parse.
      get { return (mKid.DateOfBirth.ToString("MMMM d, yyyy")); }
      set { mKid.DateOfBirth = DateTime.Parse(value); }
    }

    //-------------------------------------
    public Child Child {
      get { return mKid; }
    }

    //-------------------------------------
    public List<string> CustodianOptions {
      // Display labels offered for Custodian; the setter recognizes the first of them by name.
      get {
        List<string> options;
        options = new List<string>();
        options.Add("Petitioner");
        options.Add("Respondent");
        return options;
      }
    }
    
    [OptionsList("CustodianOptions")]
    public string Custodian {
      // Reports p1 or p2 by comparing the custodian's Id with the petitioner's, not the option
      // labels.
      get {
        string resultVal;
        resultVal = ((mSettings.Custodian.Id == mCm.Petitioner.Parent.Id) ? "p1" : "p2");
        return resultVal;
      }
      set {
        // p1, or Petitioner in any letter case, selects the petitioner; any other value, null
        // included, selects the respondent.
        if ((value == "p1") || string.Compare(value, "Petitioner", true) == 0) {
          mSettings.Custodian = mCm.Petitioner.Parent;
        } else {
          mSettings.Custodian = mCm.Respondent.Parent;
        }
      }
    }

    //-------------------------------------
    public CreditQualificationMode EnableChildCareCredit { 
      get { return mSettings.EnableChildCareCredit; }
      set { mSettings.EnableChildCareCredit = value; }
    }

    //-------------------------------------
    public CreditQualificationMode EnableChildTaxCredit { 
      get { return mSettings.EnableChildTaxCredit; }
      set { mSettings.EnableChildTaxCredit = value; }
    }

    //-------------------------------------
    public CreditQualificationMode EnableEarnedIncomeCredit { 
      get { return mSettings.EnableEarnedIncomeCredit; }
      set { mSettings.EnableEarnedIncomeCredit = value; }
    }

    public ThreeWayOption User8332Release {
      get { return mSettings.User8332Release; }
      set { mSettings.User8332Release = value; }
    }

    //-------------------------------------
    // child-level convenience variables for main UI per-child editing

    public double HsValue {
      get { return mSettings.HardshipValue; }
      set { mSettings.HardshipValue = value; }
    }

    public Partner HsParent {
      get { 
        // Returns the partner of the primary relationship whose NewRelationship holds this child,
        // or null when the child belongs to neither.
        PersonalRelationship spl;
        spl = mKid.Parents;
        PersonalRelationship cpl;
        cpl = mCm.mSuppCase.PrimaryRelationship;

        if (spl == cpl.Partner1.NewRelationship) {
          return cpl.Partner1;
        } else if (spl == cpl.Partner2.NewRelationship) {
          return cpl.Partner2;
        }
        
        return null;
      }
    }

    public decimal HsChildCareExpenses {
      // Reads and writes the hardship parent's child-care expense for this child; returns 0, and
      // setting does nothing, when HsParent is null.
      get {
        Partner parent;
        parent = HsParent;
        if (parent != null) {
          return parent.PerChildExpenses[mKid].ChildCareExpenses;
        }
        return 0M;
      }
      set {
        Partner parent;
        parent = HsParent;
        if (parent != null) {
          parent.PerChildExpenses[mKid].ChildCareExpenses = value;
        }
      }
    }

    public bool HsDependentExemption {
      // True only when the hardship parent is the custodian. Setting true makes that parent the
      // custodian, and false hands custody to the other partner of the child's own relationship;
      // does nothing without a hardship parent.
      get {
        Partner parent;
        parent = HsParent;

        return (parent != null) && (mSettings.Custodian.Id == parent.Id);
      }
      set {
        Partner parent;
        parent = HsParent;

        if (parent != null) { 
          mSettings.Custodian = value ? parent : mKid.Parents.GetMyPartner(parent);
        }
      }
    }
  }
}

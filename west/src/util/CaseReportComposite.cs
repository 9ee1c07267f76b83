/*
 * Wraps a CaseModel for report generation: it exposes the model's guideline results, calculators
 * and stored report settings, and builds per-partner and per-child report composites around them.
 * The constructor creates one GdlPartnerReportComposite per partner of the primary relationship,
 * keyed by partner Id, and the partner lookups afterwards go through that dictionary. Results
 * composites, the optimizing calculator and the child lists are built anew on each property access
 * rather than cached. The SS1 wrappers turn each result kind (presumed, basic, add-on, spousal,
 * total) into an amount, a payor, a printable payor name and that payor's composite.
 */
using System;
using System.Collections.Generic;
using west.support;
using west.reports;
using west.support.state;
using west.familysupport;
using west.tax;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace west.util {
    /// <summary>
    /// A helper model for reports generation purposes
    /// </summary>
    public class CaseReportComposite : SupportCaseComposite
    {
         
        /// <summary>
        /// Set once in the constructor; the result and calculator properties read through it at
        /// access time, so they reflect whatever results the model holds when they are read.
        /// </summary>
        private CaseModel mCaseModel;

        #region Court forms settings
        /// <summary>
        /// Defaults to true; ShowCourtFormHeader is its only accessor.
        /// </summary>
        private bool mShowCourtFormHeader = true;
        #endregion

        #region Report Detail settings
        [ExcludeFromCodeCoverage]
        public int RelativeReportFontSize { get; set; }

        [ExcludeFromCodeCoverage]
        public bool HideNonInputtedLines { get; set; }
        #endregion /* Report Detail Settings */ 

        /// <summary>
        /// Keyed by Partner.Id and filled in the constructor. The payor, petitioner and partner
        /// lookups below index it directly, so a partner whose Id was not among the primary
        /// relationship's partners at construction raises KeyNotFoundException. PartnerComposites
        /// hands out this same instance, so changes made through it affect those lookups.
        /// </summary>
        private Dictionary<string, BasePartnerReportComposite> mPartnerComposite = new Dictionary<string, BasePartnerReportComposite>();
       
        /// <summary>
        /// The base class receives the model's SupportCase. If two partners share an Id, the later
        /// partner's composite replaces the earlier one's.
        /// </summary>
        public CaseReportComposite(CaseModel model) : base(model.SupportCase)
        {
            mCaseModel = model;
            foreach (var k in mCaseModel.SupportCase.PrimaryRelationship.Partners)
            {
                mPartnerComposite[k.Id] = new GdlPartnerReportComposite(k, this);
            }
        }

        public Attorney LicensingAttorney {
            get { return CaseModel.LicensedAttorney; }
        }

        public CaseModel CaseModel {
            get { return mCaseModel; }
        }

        public BasePartnerReportComposite P1ReportComposite
        {
            get { return mPartnerComposite[this.p1.Id]; }
        }

        public BasePartnerReportComposite P2ReportComposite
        {
            get { return mPartnerComposite[this.p2.Id]; }
        }

        public IGdlSupportResults GdlResults
        {
            get { return this.mCaseModel.Results; }
        }

        public IGdlSupportResults OptResults
        {
            get { return this.mCaseModel.OptimizedResults; }
        }
        public GdlResultsReportComposite GdlResultsComposite
        {
            // Creates a new composite on every access, so state set on one instance, such as
            // CaseData, is not kept by the next.
            get { return new GdlResultsReportComposite(this); }
        }

        public IOptResultsReportComposite OptResultComposite
        {
            get
            {
                // Tactic T9 gets the optimized guideline composite and every other tactic gets the
                // family support composite, which casts OptResults to FamilySupportResults, so the
                // model's optimized results must be of that type whenever the tactic is not T9.
                if (this.mCase.FamilySupportSettings.Tactic == FamilySupportCalculator.Tactic.T9)
                {
                    return new OptGdlResultsComposite(this);
                }
                return new FsResultsReportComposite(this);
            }
        }


        /// <summary>
        /// A non-empty Name wins, and a whitespace-only name is returned as is. Otherwise the
        /// petitioner label is used only when p is the very object held as SupportCase.Petitioner,
        /// so any other Partner instance, including a separate copy of the petitioner, is labelled
        /// Respondent.
        /// </summary>
        protected string getNameOrRole(Partner p)
        {
            if (p.Name != null && p.Name != "")
                return p.Name;
            if (ReferenceEquals(p, this.SupportCase.Petitioner))
            {
                return "Petitioner";
            }
            return "Respondent";
        }

        public GdlSupportCalculatorBase GdlCalculator
        {
            get { return this.mCaseModel.GdlCalculator; }
        }

        public GdlSupportCalculatorBase OptCalculator
        {
            get
            {
                // Wraps the model's guideline calculator in a new optimizing calculator on every
                // access; nothing is cached.
                return new OptimizingGuidelineCalculator(GdlCalculator);
            }

        }

        public Dictionary<string, BasePartnerReportComposite> PartnerComposites
        {
            get { return mPartnerComposite; }
        }

        public BasePartnerReportComposite[] PartnerCompositeList {
            get {
                // Partner1 then Partner2, independent of the dictionary's enumeration order;
                // throws if either Id is missing.
                return new BasePartnerReportComposite[] {
                    mPartnerComposite[SupportCase.PrimaryRelationship.Partner1.Id],
                    mPartnerComposite[SupportCase.PrimaryRelationship.Partner2.Id]
                };
            }
        }

        public ChildReportComposite[] ChildrenCompositeList {
            get
            {
                // Built anew on each access in ChildArray order; with no children the result is an
                // empty array.
                List<ChildReportComposite> childList = new List<ChildReportComposite>();

                foreach (Child k in SupportCase.PrimaryRelationship.ChildArray)
                {
                  childList.Add(new ChildReportComposite(k, this));
                }

                return childList.ToArray();
            }
        }

        public bool ShowCourtFormHeader
        {
            get { return mShowCourtFormHeader; }
            set { mShowCourtFormHeader = value; }
        }

        // OPTIMIZED supports

        public ChildReportComposite[] OptChildrenCompositeList {
            get
            {
                List<ChildReportComposite> childList = new List<ChildReportComposite>();

                foreach (Child k in SupportCase.PrimaryRelationship.ChildArray)
                {
                    // Same order and per-call construction as ChildrenCompositeList, but each
                    // entry is the optimized child composite, upcast so both lists share one
                    // element type.
                    childList.Add((ChildReportComposite) new OptChildReportComposite(k, this));
                }

                return childList.ToArray();
            }
        }

        #region SS1 Mapping Convenience Wrapper

        /// <summary>
        /// The amount properties in this region pass the guideline result through display before
        /// returning it, while the payor properties return the results' Partner unchanged.
        /// </summary>
        public decimal PresumedDue
        {
            get { return display(this.GdlResults.NetPresumedChildSupport); }
        }

        public decimal GdlRelativePresumedDue
        {
            get { return display(GdlResults.RelativeNetPresumedChildSupport); }
        }
        public Partner PresumedPayor
        {
            get { return this.GdlResults.PresumedCsPayor; }
        }

        /// <summary>
        /// Returns an empty string, not null, when the results name no presumed payor; the other
        /// payor name properties follow the same pattern.
        /// </summary>
        public string PresumedPayorName
        {
            get { 
                Partner p = PresumedPayor;
                if (p != null)
                {
                    return getNameOrRole(p);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Null when there is no presumed payor. The payor is matched by Id, so a Partner object
        /// held by the results that is distinct from the case's own but carries the same Id still
        /// finds that partner's composite.
        /// </summary>
        public BasePartnerReportComposite PresumedPayorData
        {
            get {
                Partner p = PresumedPayor;
                if (p != null)
                {
                    return mPartnerComposite[p.Id];
                }
                else
                {
                    return null;
                }
            }
         

        }

        public decimal BasicCsDue
        {
            get { return display(GdlResults.NetChildSupport); }
        }
        public decimal GdlRelativeBasicCsDue
        {
            get { return display(GdlResults.RelativeNetChildSupport); }
        }
        public Partner BasicCsPayor
        {
            get { return this.GdlResults.CsPayor; }
        }
        public string BasicCsPayorName
        {
            get
            {
                Partner p = this.BasicCsPayor;
                if (p != null)
                {
                    return getNameOrRole(p);
                }
                else
                {
                    return "";
                }
            }
        }
        public BasePartnerReportComposite BasicCsPayorData
        {
            get {
                Partner p = BasicCsPayor;
                if (p != null)
                {
                    return mPartnerComposite[p.Id];
                }
                else
                {
                    return null;
                }
            }

        }

        public decimal AddonsDue
        {
            get { return display(GdlResults.NetAddonSupport); }
        }
        public decimal GdlRelativeAddonsDue
        {
            get { return display(GdlResults.RelativeNetAddonSupport); }
        }
        public Partner AddonsPayor
        {
            get { return this.GdlResults.AddonPayor; }
        }
        public string AddonsPayorName
        {
            get {
                Partner p = AddonsPayor;
                if (p != null)
                {
                    return getNameOrRole(p);
                }
                else
                {
                    return "";
                }
            }
        }
        public BasePartnerReportComposite AddonsPayorData
        {
            get {
                Partner p = AddonsPayor;
                if (p != null)
                {
                    return mPartnerComposite[p.Id];
                }
                else
                {
                    return null;
                }
            }
        }
        public decimal SpousalSupportDue
        {
            get { return display(GdlResults.NetSpousalSupport); }
        }
        public decimal GdlRelativeSpousalSupportDue
        {
            get { return display(GdlResults.RelativeNetSpousalSupport); }
        }
        public Partner SpousalSupportPayor
        {
            get { return this.GdlResults.SsPayor; }
        }
        public string SpousalSupportPayorName
        {
            get { 
                Partner p = SpousalSupportPayor;
                if (p != null)
                {
                    return getNameOrRole(p);
                } else {
                    return "";
                }
            }
        }
        public BasePartnerReportComposite SpousalSupportPayorData
        {
            get {
                Partner p = SpousalSupportPayor;
                if (p != null)
                {
                    return mPartnerComposite[p.Id];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads mCaseModel.Results directly; GdlResults returns that same property, so the value
        /// agrees with the other guideline wrappers.
        /// </summary>
        public decimal TotalSupportDue
        {
            get { return display(this.mCaseModel.Results.NetTotalSupport); }
        }
        public Partner TotalSupportPayor
        {
            get { return this.mCaseModel.Results.TotalSupportPayor; }
        }
        public string TotalSupportPayorName
        {
            get
            { 
               Partner p = TotalSupportPayor; 
                if (p != null)
                {
                    return getNameOrRole(p);
                } else {
                    return "";
                }
            }
        }
        public BasePartnerReportComposite TotalSupportPayorData
        {
            get { 
                Partner p = TotalSupportPayor;
                if (p != null)
                {
                    return mPartnerComposite[p.Id];
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion


        #region Bonus report settings
        public west.reports.BonusReportSettings VariationReportSettings
        {
            get { return mCase.VariationReportSettings; }
        }

        /// <summary>
        /// When the case has no stored settings, this returns fresh settings for p1's Partner
        /// without storing them, so edits to that object are lost unless it is assigned back
        /// through the setter. When stored settings lack PartnerToReport, the getter fills it in on
        /// the stored object, so merely reading this property can change the case.
        /// </summary>
        public west.reports.BonusReportSettings EffectiveVariationReportSettings {
            get {
                if (mCase.VariationReportSettings == null)
                {
                    return new west.reports.BonusReportSettings(p1.Partner);
                } else {
                    if (mCase.VariationReportSettings.PartnerToReport == null)
                    {
                        mCase.VariationReportSettings.PartnerToReport = p1.Partner;
                    }
                    return mCase.VariationReportSettings;
                }
            }
            set { mCase.VariationReportSettings = value; }
        }
        #endregion

        #region SMITH OSTLER report settings
        /// <summary>
        /// As with EffectiveVariationReportSettings, the default returned when the case holds none
        /// is new on each read and is not stored; assign it through the setter to keep changes.
        /// </summary>
        public west.reports.SmithOstlerReportSettings SmithOstlerReportSettings {
            get {
                if (mCase.SmithOstlerReportSettings == null)
                {
                    return new SmithOstlerReportSettings();
                }
                return mCase.SmithOstlerReportSettings;
            }
            set { mCase.SmithOstlerReportSettings = value; }
        }
        #endregion

        /// <summary>
        /// Litigation activity report parties
        /// </summary>

        public BasePartnerReportComposite PetitionerComposite {
            // Looked up by the petitioner's Id, so a null Petitioner gives NullReferenceException;
            // RespondentComposite behaves the same for the respondent.
            get { return mPartnerComposite[mCaseModel.SupportCase.Petitioner.Id]; }
        }

        public BasePartnerReportComposite RespondentComposite
        {
            get { return mPartnerComposite[mCaseModel.SupportCase.Respondent.Id]; }
        }

        public BasePartnerReportComposite P1Composite
        {
            get { return GetPartnerComposite(mCaseModel.SupportCase.PrimaryRelationship.Partner1); }
        
        }

        public BasePartnerReportComposite P2Composite {
            get { return GetPartnerComposite(mCaseModel.SupportCase.PrimaryRelationship.Partner2); }
        }

        /// <summary>
        /// Shared by P1Composite and P2Composite. A null partner gives NullReferenceException and
        /// an Id not registered in the constructor gives KeyNotFoundException; unlike the results
        /// composites' GetComposite, it never returns null.
        /// </summary>
        public BasePartnerReportComposite GetPartnerComposite(Partner p) {
            return mPartnerComposite[p.Id];
        }

        public IEnumerable<Tuple<BasePartnerReportComposite, QualifiedBusinessIncomeDeduction>> AllQbidWorksheets
        {
            get {
                // Lazily yields one pair per worksheet per partner. Partners with no worksheets
                // add nothing, and the sequence is re-evaluated on each enumeration. The worksheets
                // are those of the partner the results were calculated for (a copy of the case's
                // partner when the calculation ran in the background): the calculators fill in
                // their steps there.
                foreach (Partner p in this.mCase.PrimaryRelationship)
                {
                    foreach (QualifiedBusinessIncomeDeduction qbd in GdlResults.Finances.PartnerFinances[p.Id].Partner.QbidWorksheets)
                    {
                        yield return Tuple.Create(this.GetPartnerComposite(p), qbd) ;
                    }
                }
            }
        }
    }
}

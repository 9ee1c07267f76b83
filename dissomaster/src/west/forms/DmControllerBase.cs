/*
 * Binds form views to a support-case model by resolving colon-separated ids ("dmids" such as
 * "p1:Wages" or "case:Kids:TimeWithNcp") into an object and property. The first segment is looked
 * up in an alias map and later segments are walked by reflection. Reads, formatted reads, sets,
 * toggles and option lists all go through getObjectProperty. Each input change is answered with
 * JSON from createInputSideEffectJson, which uses AssociateIds, getSideEffects and the static
 * PartnerPropertyDependencies table to list every id whose value the UI must refresh. The class
 * also saves case files, switches between synchronous and asynchronous calculation, and keeps the
 * two partners' filing statuses compatible. mAliasMap and mCaseComposite are only filled by
 * initSupportCase once Model is set, so every dmid call needs a model first.
 */
using LitJson;
using NLog;
using RegistrationUI;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using west.support;
using west.support.state;
using west.support.state.ca;
using west.tax;
using west.tax.us;
using west.util;
using Convert = System.Convert;

namespace west.forms {
    /// <summary>
    /// Base controller whose virtual hooks (UpdateViewTitles, UpdateResultsViews, commit,
    /// UpdateRecentFiles, UpdateReportGenerator, CloseAllViews, CloseChildViews) are empty here.
    /// Save, calculate and property-change paths call them at fixed points, so subclasses supply
    /// the visible behaviour.
    /// </summary>
    public class DmControllerBase {

        /// <summary>
        /// Per-view record kept in mViews. The constructor always overwrites the "main.html"
        /// initializer, so a null pageFileName leaves PageFileName null.
        /// </summary>
        protected class ViewMeta {
            public string  ViewName;
            public Control View;
            public string  PageFileName = "main.html";

            public ViewMeta(Control view, string viewName, string pageFileName) {
                View         = view;
                ViewName     = viewName;
                PageFileName = pageFileName;
            }
        }

        protected Form mMainForm;
        /// <summary>
        /// Keyed by the control itself, so adding the same control again replaces its ViewMeta
        /// rather than adding a second entry.
        /// </summary>
        protected Dictionary<Control, ViewMeta> mViews = new Dictionary<Control, ViewMeta>();
        private Control mPrimaryView = null;
        protected IReportView mReportView = null;
        protected CaseModel mModel = null;
        protected bool mCalculateOnChange = false;
        /// <summary>
        /// Rebuilt by initSupportCase for each new model or new case. The alias entries "case",
        /// "cm", "p1" and "p2" point into this object.
        /// </summary>
        private SupportCaseComposite mCaseComposite;
        /// <summary>
        /// When true, getPropertyValueStr formats decimal properties with "#,0" (or their
        /// DmFormat). When false, decimals fall through to plain ToString.
        /// </summary>
        protected bool mRoundResults = true;
        /// <summary>
        /// Maps the first segment of a dmid (for example "p1", "case", "fsSettings") to the root
        /// object the reflection walk starts from. getObjectProperty also looks up segments
        /// beginning with '$' here and casts the result to a property name.
        /// </summary>
        protected Dictionary<string, object> mAliasMap = new Dictionary<string, object>();
        /// <summary>
        /// Shared by getNextPropertyValue and CastObjectToType. Turning the spousal-support
        /// adjustment off records the method that was on, so turning it back on restores that
        /// method instead of a fixed default.
        /// </summary>
        protected SSAdjustmentMethod mPrevSsAdjMethod = SSAdjustmentMethod.None;
        /// <summary>
        /// An empty string marks a case that has never been saved. SaveCase then goes to the Save
        /// As dialog, and CaseName returns null.
        /// </summary>
        protected string mCaseFilePath = "";

        public delegate void AsyncCalcCompleted();
        /// <summary>
        /// Wraps onAsyncCalcComplete so that method can pass itself to Form.Invoke and rerun on the
        /// UI thread.
        /// </summary>
        public AsyncCalcCompleted mAsyncCalcCompleted = null;
        /// <summary>
        /// Starts true, so calculate hands work to the model's AsyncCalculate until
        /// DisableAsynchronousCalculations is called.
        /// </summary>
        private bool mAsynchronousCalcualtions = true;

        /// <summary>
        /// Nesting counter, not a flag. Each SuspendChangeEvents needs a matching
        /// ResumeChangeEvents before ChangeEventsSuspended turns false again.
        /// </summary>
        protected int mBlockChangeEvents = 0;
        /// <summary>
        /// Written only by the SetFilingStatus overloads. It is true only after the last call chose
        /// married-filing-jointly with MfjType.In, and every other call clears it.
        /// </summary>
        protected bool isMFJInSelectedEitherPartner = false;

        protected static Logger         mLogger = LogManager.GetCurrentClassLogger();
        public    static readonly string UNNAMED_CASE_NAME = "<newcase>";
        protected static readonly string DM_FILE_EXTENSION = ".dm";
        /// <summary>
        /// One dialog instance is reused for every Save As, so settings from a previous use carry
        /// over except the fields SaveCaseAs resets.
        /// </summary>
        private SaveFileDialog         mSaveFileDlg = new SaveFileDialog();

        protected static readonly string            PREF_DEFAULT_CASE_DIR = "defaultCaseDirectory";
        /// <summary>
        /// Keys are partner-level property names without the "p1:"/"p2:" prefix. Values are the ids
        /// that must be refreshed when the key changes. AssociateIds prefixes plain entries with
        /// the changing partner and keeps entries starting with "::" unchanged as case-wide
        /// signals. Many pairs point at each other, such as an aggregate and its members, so
        /// getSideEffects has to stop cycles with its no-iteration list.
        /// </summary>
        protected static Dictionary<string,string[]>PartnerPropertyDependencies = new Dictionary<string, string[]>();

        /// <summary>
        /// Runs once, before the first use of the type, so the table is complete before any
        /// controller resolves side effects.
        /// </summary>
        static DmControllerBase() {
            // Example: a change to "p1:MinimumWageOption" yields "p1:Wages" and
            // "p1:EffectiveMinimumWage".
            PartnerPropertyDependencies["MinimumWageOption"]               = new string[] {"Wages", "EffectiveMinimumWage"};
            PartnerPropertyDependencies["MinimumWageHrsPerWeek"]           = new string[] {"Wages"};
            // Mixes the case-wide signal "::CustodialChildrenCount" with partner ids. For p2 the
            // result is "::CustodialChildrenCount", "p2:SuperExemptions" and "p2:TimeWithNcKids".
            PartnerPropertyDependencies["CustodialChildrenCount"]          = new string[] {"::CustodialChildrenCount", "SuperExemptions", "TimeWithNcKids"};
            // Addons and its three parts list each other. Editing a part refreshes the total and
            // editing the total refreshes the parts, which forms the cycle getSideEffects has to
            // break.
            PartnerPropertyDependencies["Addons"]                          = new string[] {"ChildCareAddons", "TravelAddons", "UninsuredHealthAddons"};
            PartnerPropertyDependencies["ChildCareAddons"]                 = new string[] {"Addons"};
            PartnerPropertyDependencies["TravelAddons"]                    = new string[] {"Addons"};
            PartnerPropertyDependencies["UninsuredHealthAddons"]           = new string[] {"Addons"};
            PartnerPropertyDependencies["ChildCareExpenses"]               = new string[] {"ChildCareAddons"};
            PartnerPropertyDependencies["TravelExpenses"]                  = new string[] {"TravelAddons"};
            PartnerPropertyDependencies["UninsHealthExpenses"]             = new string[] {"UninsuredHealthAddons"};
            PartnerPropertyDependencies["Name"]                            = new string[] {"NameOrRole"};
            PartnerPropertyDependencies["TimeWithNcKids"]                  = new string[] {"::TimeWithNcp"};

            // All four filing-status inputs collapse to the one "::FilingStatus" signal, because
            // AssociateIds never prefixes "::" entries.
            PartnerPropertyDependencies["FilingStatus"]                    = new string[] {"::FilingStatus"};
            PartnerPropertyDependencies["StateFilingStatus"]               = new string[] {"::FilingStatus"};
            PartnerPropertyDependencies["SplitFilingStatus"]               = new string[] {"::FilingStatus"};
            PartnerPropertyDependencies["MfjType"]                         = new string[] {"::FilingStatus"};

            // Aggregate entry: it lists every member income field plus the
            // "::UpdateCustomProperties" signal, and each member below points back to it. A change
            // to any one income field therefore reaches all its siblings through the aggregate.
            PartnerPropertyDependencies["SuperOtherTaxableIncome"]         = new string[] { "MiscTaxableIncome", "::UpdateCustomProperties",
                "OtherTaxableIncome", "ShortTermCapitalGain", "LongTermCapitalGain", "OtherGains", "UnrecapturedSec1250Gain", "QualifiedDividends",
                "NonqualifiedDividends", "TaxableInterest", "PensionDistributions", "IraDistributions", "SocialSecurityBenefits",
                "UnemploymentCompensation", "OperatingLosses", "CaNetOperatingLoss", "RentalIncome", "RoyaltiesEtcIncome", "FarmIncome","OrdinaryDividends"};

            PartnerPropertyDependencies["MiscTaxableIncome"]               = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["OtherTaxableIncome"]              = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["OtherTaxableIncomeManager"]       = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["ShortTermCapitalGain"]            = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["LongTermCapitalGain"]             = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["OtherGains"]                      = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["UnrecapturedSec1250Gain"]         = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["QualifiedDividends"]              = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["NonqualifiedDividends"]           = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["OrdinaryDividends"]               = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["TaxableInterest"]                 = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["PensionDistributions"]            = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["IraDistributions"]                = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["SocialSecurityBenefits"]          = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["UnemploymentCompensation"]        = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["OperatingLosses"]                 = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["CaNetOperatingLoss"]              = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["RentalIncome"]                    = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["RoyaltiesEtcIncome"]              = new string[] {"SuperOtherTaxableIncome"};
            PartnerPropertyDependencies["FarmIncome"]                      = new string[] {"SuperOtherTaxableIncome"};

            // Same aggregate pattern for nontaxable income. A repeated member name in the list
            // adds nothing, because AssociateIds skips ids already collected.
            PartnerPropertyDependencies["SuperNontaxableIncome"]           = new string[] { "MiscNonTaxableIncome", "::UpdateCustomProperties",
                "NonTaxableCombatPay", "MiscNonTaxableIncome", "TaxExemptInterest", "ImputedIncomeForCs"
            };
            PartnerPropertyDependencies["MiscNonTaxableIncome"]            = new string[] {"SuperNontaxableIncome"};
            PartnerPropertyDependencies["NonTaxableCombatPay"]             = new string[] {"SuperNontaxableIncome"};
            PartnerPropertyDependencies["TaxExemptInterest"]               = new string[] {"SuperNontaxableIncome"};
            PartnerPropertyDependencies["ImputedIncomeForCs"]              = new string[] {"SuperNontaxableIncome"};
            PartnerPropertyDependencies["NonTaxableIncomeManager"]         = new string[] {"SuperNontaxableIncome"};

            // Health-insurance aggregate and its three members, which point back to it.
            PartnerPropertyDependencies["SuperHealthInsurance"]            = new string[] {"SelfEmployedHealthInsuranceDeduction", "HealthInsurancePreTaxWageDed", "HealthInsuranceWageDed"};
            PartnerPropertyDependencies["SelfEmployedHealthInsuranceDeduction"]= new string[] {"SuperHealthInsurance"};
            PartnerPropertyDependencies["HealthInsurancePreTaxWageDed"]    = new string[] {"SuperHealthInsurance"};
            PartnerPropertyDependencies["HealthInsuranceWageDed"]          = new string[] {"SuperHealthInsurance"};

            // Itemized-deduction aggregate. Each member listed below points back to it.
            PartnerPropertyDependencies["SuperItemizedDeductions"]         = new string[] { "MedicalExpenses", "PropertyTax", "DeductibleInterestExpense",
                "CharitableContributions", "MiscellaneuosItemizedDeductions", "CaStateSalesTaxPaid" };
            PartnerPropertyDependencies["MedicalExpenses"]                 = new string[] {"SuperItemizedDeductions"};
            PartnerPropertyDependencies["PropertyTax"]                     = new string[] {"SuperItemizedDeductions"};
            PartnerPropertyDependencies["DeductibleInterestExpense"]       = new string[] {"SuperItemizedDeductions"};
            PartnerPropertyDependencies["CharitableContributions"]         = new string[] {"SuperItemizedDeductions"};
            PartnerPropertyDependencies["MiscellaneuosItemizedDeductions"] = new string[] {"SuperItemizedDeductions"};
            PartnerPropertyDependencies["CaStateSalesTaxPaid"]             = new string[] {"SuperItemizedDeductions"};

            // Retirement-contribution aggregate with its two members pointing back.
            PartnerPropertyDependencies["SuperMandatoryRetirementContributions"] = new string[] {"NonQualMandatoryRetirementContributions", "MandatoryRetirementContributions"};
            PartnerPropertyDependencies["NonQualMandatoryRetirementContributions"] = new string[] {"SuperMandatoryRetirementContributions"};
            PartnerPropertyDependencies["MandatoryRetirementContributions"] = new string[] {"SuperMandatoryRetirementContributions"};

            // Other guideline deductions, using the same two-way aggregate pattern.
            PartnerPropertyDependencies["SuperOtherGuidelineDeductions"]   = new string[] { "JobRelatedExpenses", "OtherGdlDeductions", "NondeductibleSpousalSupportPaid" };
            PartnerPropertyDependencies["JobRelatedExpenses"]              = new string[] {"SuperOtherGuidelineDeductions"};
            PartnerPropertyDependencies["OtherGdlDeductions"]              = new string[] {"SuperOtherGuidelineDeductions"};
            PartnerPropertyDependencies["NondeductibleSpousalSupportPaid"] = new string[] {"SuperOtherGuidelineDeductions"};

            // AMT aggregate. Each of its ten adjustment fields points back to it.
            PartnerPropertyDependencies["SuperAmtInfo"]                    = new string[] { "AmtMortgageInterestAjustment", "AmtInvestmentInterestExpense", "AmtPost1986Depreciation",
                "AmtOtherAdjustments", "AmtExcerciseOfIso", "AmtPassiveActivities", "AmtEstatesAndTrusts", "AmtPrivateActivityBondInterest",
                "AmtResearchAndExperimentalCosts", "AmtNetOperatingLossDeduction" };
            PartnerPropertyDependencies["AmtMortgageInterestAjustment"]    = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtInvestmentInterestExpense"]    = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtPost1986Depreciation"]         = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtOtherAdjustments"]             = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtExcerciseOfIso"]               = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtPassiveActivities"]            = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtEstatesAndTrusts"]             = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtPrivateActivityBondInterest"]  = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtResearchAndExperimentalCosts"] = new string[] {"SuperAmtInfo"};
            PartnerPropertyDependencies["AmtNetOperatingLossDeduction"]    = new string[] {"SuperAmtInfo"};

            // These keys contain a colon, so for p1 the results become "p1:NewSpouse:Wages" and
            // "p1:NewSpouse:SelfEmployedIncome", which are paths two segments deep.
            PartnerPropertyDependencies["SuperNewSpouseIncome"]            = new string[] {"NewSpouse:Wages", "NewSpouse:SelfEmployedIncome"};
            PartnerPropertyDependencies["NewSpouse:Wages"]                 = new string[] {"SuperNewSpouseIncome"};
            PartnerPropertyDependencies["NewSpouse:SelfEmployedIncome"]    = new string[] {"SuperNewSpouseIncome"};

            // Turning the hardship calculation on or off refreshes the hardship aggregate and
            // raises "::UpdateHardshipDeduction".
            PartnerPropertyDependencies["CalculateHardshipDeduction"]      = new string[] {"SuperHardshipDeduction", "::UpdateHardshipDeduction"};

            PartnerPropertyDependencies["SuperHardshipDeduction"]          = new string[] {"UninsuredCatastrophicLosses", "ExtraordinaryHealthExpenses", "HardshipDeduction", "::UpdateHardshipDeduction"};
            PartnerPropertyDependencies["HardshipDeduction"]               = new string[] {"::UpdateHardshipDeduction"};
            // The children factor refreshes the exemption aggregate and raises two case-wide
            // signals.
            PartnerPropertyDependencies["HardshipChildrenFactor"]          = new string[] {"::UpdateExemptions", "::HardshipChildren", "SuperExemptions"};

            PartnerPropertyDependencies["ExtraordinaryHealthExpenses"]     = new string[] {"SuperHardshipDeduction"};
            PartnerPropertyDependencies["UninsuredCatastrophicLosses"]     = new string[] {"SuperHardshipDeduction"};

            // Unlike the other aggregates, the exemption members below point only at
            // "::UpdateExemptions" and not back at SuperExemptions. Editing one exemption count
            // therefore does not list its siblings.
            PartnerPropertyDependencies["SuperExemptions"]                 = new string[] {"::UpdateExemptions",
                "UserExemptions:Dependent", "UserExemptions:Special", "UserExemptions:Spouse", "UserExemptions:Personal",
                "DependentExemptions", "SpecialExemptions", "SpouseExemptions", "PersonalExemptions",
                "QualifiedCccKids", "QualifiedCtcKids", "QualifiedEicKids", "UserExemptions:CccKids", "UserExemptions:CtcKids",
                "UserExemptions:EicKids"};
            PartnerPropertyDependencies["ExemptionCountMethod"]            = new string[] {"::UpdateExemptions", "SuperExemptions"};
            PartnerPropertyDependencies["UserExemptions:Dependent"]        = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["UserExemptions:Special"]          = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["UserExemptions:Personal"]         = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["UserExemptions:Spouse"]           = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["DependentExemptions"]             = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["SpecialExemptions"]               = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["PersonalExemptions"]              = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["SpouseExemptions"]                = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["UserExemptions:CccKids"]          = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["UserExemptions:CtcKids"]          = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["UserExemptions:EicKids"]          = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["QualifiedCccKids"]                = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["QualifiedCtcKids"]                = new string[] {"::UpdateExemptions"};
            PartnerPropertyDependencies["QualifiedEicKids"]                = new string[] {"::UpdateExemptions"};
        }

        /// <summary>
        /// AddView runs before mPrimaryView is assigned. An override of AddView or UpdateViewTitles
        /// called during construction sees PrimaryView as null and possibly no model.
        /// </summary>
        public DmControllerBase(CaseModel model, Control primaryView, Form mainForm) {
            mMainForm        = mainForm;
            AddView(primaryView);
            mPrimaryView     = primaryView;
            // Created once so onAsyncCalcComplete can marshal itself to the UI thread without a
            // new delegate on each calculation.
            mAsyncCalcCompleted = new AsyncCalcCompleted(onAsyncCalcComplete);

            // Assigning through the Model property, and not the field, subscribes to NewCase and
            // builds the alias map. With a null model neither happens until Model is set later.
            if (model != null) {
                Model = model;
            }
        }

        [ExcludeFromCodeCoverage]
        private void mModel_NewCase() {
            initSupportCase();
        }

        [ExcludeFromCodeCoverage]
        public CaseModel Model {
            get {
                return mModel;
            }

            // A null value clears mModel but leaves mAliasMap and mCaseComposite holding the
            // objects of the previous model.
            set {
                mModel = value;

                if (mModel != null) {
                    mModel.NewCase += mModel_NewCase;
                    initSupportCase();                    // Init state objects for support calculations
                }
            }
        }

        [ExcludeFromCodeCoverage]
        public Control PrimaryView {
            get {
                return mPrimaryView;
            }
        }

        [ExcludeFromCodeCoverage]
        public void NotifyCaseModified() {
            NotifyCaseModified(true);
        }

        [ExcludeFromCodeCoverage]
        public void NotifyCaseModified(bool recalc) {
            mModel.NotifyCaseModified(recalc);
        }

        [ExcludeFromCodeCoverage]
        public void NotifyCaseModifiedAndCalculate() {
            NotifyCaseModified();
            calculate();
        }

        [ExcludeFromCodeCoverage]
        public void NotifyCaseModifiedUpdateResults() {
            NotifyCaseModified(false);
            UpdateResultsViews();
        }

        [ExcludeFromCodeCoverage]
        protected virtual void UpdateResultsViews() { }

        public bool AsynchronousCalculations {
            get {
                return mAsynchronousCalcualtions;
            }
        }

        public void DisableAsynchronousCalculations() {
            mAsynchronousCalcualtions = false;
        }

        public void EnableAsynchronousCalculations() {
            mAsynchronousCalcualtions = true;
        }

        /// <summary>
        /// Example: after two Suspend calls and one Resume the counter is 1, so events stay
        /// suspended.
        /// </summary>
        public bool ChangeEventsSuspended
        {
            get
            {
                return mBlockChangeEvents > 0;
            }
        }

        public void SuspendChangeEvents()
        {
            ++mBlockChangeEvents;
        }

        /// <summary>
        /// Extra Resume calls are clamped at zero. An unbalanced Resume therefore cannot make a
        /// later single Suspend ineffective.
        /// </summary>
        public void ResumeChangeEvents()
        {
            --mBlockChangeEvents;
            if (mBlockChangeEvents < 0) {
                mBlockChangeEvents = 0;
            }
        }

        public IReportView ReportViewer {
            get {
                return mReportView;
            }

            // Titles are refreshed because a subclass's view titles may depend on the report
            // viewer.
            set {
                mReportView = value;
                UpdateViewTitles();
            }
        }

        [ExcludeFromCodeCoverage]
        protected void initSupportCase() {     // Init state objects for support calculations
            mCaseComposite = new SupportCaseComposite(mModel.SupportCase);
            mAliasMap["case"] = mCaseComposite;
            mAliasMap["cpl"]  = mModel.SupportCase.PrimaryRelationship;
            mAliasMap["p1"]   = mCaseComposite.Partners[0];
            mAliasMap["p2"]   = mCaseComposite.Partners[1];
            mAliasMap["p1Settings"] = mCaseComposite.Partners[0];
            mAliasMap["p2Settings"] = mCaseComposite.Partners[1];
            mAliasMap["cm"]   = mCaseComposite;
            mAliasMap["fsSettings"]               = mCaseComposite.FamilySupportSettings;
            // Each payment object is registered by itself so a dmid can start directly at it
            // instead of walking through fsSettings.
            mAliasMap["fsT1DeductiblePayment"]    = mCaseComposite.FamilySupportSettings.T1DeductiblePayment;
            mAliasMap["fsT1NondeductiblePayment"] = mCaseComposite.FamilySupportSettings.T1NondeductiblePayment;
            mAliasMap["fsSubtacticCPayment"]      = mCaseComposite.FamilySupportSettings.SubtacticCPayment;
            mAliasMap["fsSubtacticDPayment"]      = mCaseComposite.FamilySupportSettings.SubtacticDPayment;
            mAliasMap["fsSubtacticEPayment"]      = mCaseComposite.FamilySupportSettings.SubtacticEPayment;
        }

        [ExcludeFromCodeCoverage]
        private void AssociateIds(Match match, string dmid, out List<string> ids, out bool trickleDown) {
            ids = new List<string>();
            trickleDown = true;
            if (match.Success) {         // Matched p1: and p2:
                List<string> properties = new List<string>();
                string       propStr    = match.Groups["property"].Value;
                string       partnerStr = match.Groups["partner"].Value;
                // The match variable is reused for the addon test, so the partner and property
                // strings must be captured before this line.
                if ((match=Regex.Match(propStr,"^(?:ChildCareAddons|TravelAddons|UninsuredHealthAddons)$")).Success) {
                    string       addon           = match.Value;
                    string       addonExpenses   = "";
                    addonExpenses = getSideEffectAddons(addon);

                    foreach (Child c in mModel.SupportCase.PrimaryRelationship.ChildArray) {
                        // In the format string, {2} is the child id inside the brackets and {1} is
                        // the expense property. A relationship with no children adds no per-child
                        // ids.
                        ids.Add(string.Format("{0}:PerChildExpenses:Item[{2}]:{1}", partnerStr, addonExpenses, c.Id));
                    }

                    properties.AddRange(getPartnerSideEffects(addon));
                } else if ((match=Regex.Match(propStr,
                                "^PerChildExpenses:Item:(?<addon>(?:ChildCareExpenses|TravelExpenses|UninsHealthExpenses))$")).Success) {
                    string addon = match.Groups["addon"].Value;

                    properties.AddRange(getPartnerSideEffects(addon));
                } else if (propStr == "CustodialChildrenCount") {
                    ids.Add("p1:TimeWithNcKids");
                    ids.Add("p2:TimeWithNcKids");
                    properties.AddRange(getPartnerSideEffects(propStr));
                } else if(propStr == "Role") {
                    ids.Add("p1:Role");
                    ids.Add("p2:Role");
                    properties.AddRange(getPartnerSideEffects(propStr));
                } else {          // Other side effects
                    properties.AddRange(getPartnerSideEffects(propStr));
                }

                // Plain names get the changing partner's prefix, and "::" signals pass through
                // unchanged. Example for p2: "SuperExemptions" becomes "p2:SuperExemptions", and
                // "::UpdateExemptions" stays as it is. Ids already collected are skipped.
                foreach (string propName in properties) {
                    string sideEffect = propName;
                    if (!propName.StartsWith("::")) {
                        sideEffect = string.Format("{0}:{1}", partnerStr, propName);
                    }

                    if (!ids.Contains(sideEffect)) {
                        ids.Add(sideEffect);
                    }
                }
            } else {         // No match, p1: or p2:
                // These tests use unanchored IsMatch, so a dmid containing the text anywhere
                // matches, not only one equal to it.
                if (Regex.IsMatch(dmid, @"case:Kids:(?:Custodian)")) {
                    ids.Add("p1:CustodialChildrenCount");
                    ids.Add("p2:CustodialChildrenCount");
                } else if (Regex.IsMatch(dmid, @"case:Kids:(?:TimeWithNcp|UserTimeWithNcp|NcpSantaClaraOption|DaysPerYearWithNcp|DaysPerMonthWithNcp|TimeWithNcpMode|TimeshareScheduleId)")) {
                    ids.Add("::TimeWithNcp");
                    ids.Add("p1:TimeWithNcKids");
                    ids.Add("p2:TimeWithNcKids");
                } else if (Regex.IsMatch(dmid, @"case:Kids:(?:HardshipExemption|User8332Release)")) {
                    ids.Add("::UpdateExemptions");
                } else  if (dmid == "case:DisplayPeriod") {
                    // A display-period change alters every shown amount, so a full refresh signal
                    // is sent instead of single ids.
                    ids.Add("::RefreshAll");
                } else if(dmid == "case:IsRdp") {
                    ids.Add("p1:NameOrRole");
                    ids.Add("p2:NameOrRole");
                } else if (dmid.StartsWith("fsSettings")) {
                    ids.Add("::OptimizationSettings");
                } else if (dmid == "OtherTaxableIncomeManager") {
                    ids.Add("p1:SuperOtherTaxableIncome");
                    ids.Add("p2:SuperOtherTaxableIncome");
                    trickleDown = false;
                } else if (dmid == "NonTaxableIncomeManager") {
                    ids.Add("p1:SuperNontaxableIncome");
                    ids.Add("p2:SuperNontaxableIncome");
                    trickleDown = false;
                }
            }
        }

        /// <summary>
        /// Get all the dmids that would be affected by changes to the specified input value.
        /// </summary>
        /// <param name="dmid">An id in the dmid grammar:
        ///         e.g. case:MonthlyParentingTime:p1:WagePeriods:MonthlyWages:0</param>
        /// <param name="noIterList">List of ids to not recurse into when evaluating subsequent ids</param>
        [ExcludeFromCodeCoverage]
        protected List<string> getSideEffects(String dmid, List<string> noIterList) {
            // Recursive expansion. Each id returned by AssociateIds is expanded again unless it
            // equals the current dmid or was already in noIterList. Each call passes on noIterList
            // plus its own direct ids, so a cycle stops as soon as it comes back to a listed id.
            // Example: "p1:MiscTaxableIncome" gives "p1:SuperOtherTaxableIncome". That expands to
            // all its members, and their expansion back to the aggregate is skipped because the
            // aggregate is already listed. The result passes through Collections.removeDuplicates
            // before it is returned.
            List<string> ids;
            // Only ids that begin exactly with "p1:" or "p2:" count as partner ids. Everything
            // else goes to the case-level branch of AssociateIds.
            Match        match  = Regex.Match(dmid,@"^(?<partner>(?:p1|p2)):(?<property>.*)$");
            bool         descend = true;

            AssociateIds(match, dmid, out ids, out descend);

            // Any downstream side effects add to ids
            if (descend) {
                List<string> downStreamList = new List<string>();
                // A copy, so the list this call received stays unchanged while its children see
                // this level's ids as already visited.
                List<string> nextNoIterList = new List<string>(noIterList);  // Next level no iteration list

                nextNoIterList.AddRange(ids);

                // Note: Do not modify the ids list while it is being enumerated,
                // so we keep downstream ids in a separate list
                foreach (string id in ids) {
                    // Strips bracketed indexes before recursing. Example:
                    // "p1:PerChildExpenses:Item[3]:TravelExpenses" becomes
                    // "p1:PerChildExpenses:Item:TravelExpenses". The ids list itself keeps the
                    // indexed form for the JSON output.
                    string idCopy = Regex.Replace(id, @"\[[^\]]*\]", "");
                    // The test uses the received noIterList, not nextNoIterList. Siblings found at
                    // this level are therefore still expanded, and only ids from earlier levels
                    // are cut off.
                    if ((idCopy != dmid) && !noIterList.Contains(idCopy)) {
                        downStreamList.AddRange(getSideEffects(idCopy, nextNoIterList));
                    }
                }
                if (downStreamList.Count > 0) {
                    // Downstream ids are appended after the direct ones, so direct side effects
                    // come first in the result.
                    ids.AddRange(downStreamList);
                }
            }

            return Collections.removeDuplicates(ids);
        }

        /// <summary>
        /// Get all the dmids that would be affected by changes to the specified input value.
        /// </summary>
        /// <param name="dmid">A dmid.</param>
        [ExcludeFromCodeCoverage]
        protected List<string> getSideEffects(DmidDesciptor dmid, List<string> noIterList) {
            StringBuilder sb = new StringBuilder();
            foreach (var info in dmid.DmidInfoPath) {
                if (sb.Length > 0) {
                    sb.Append(":");
                }

                sb.Append(info.Name);
            }

            return getSideEffects(sb.ToString(), noIterList);
        }

        [ExcludeFromCodeCoverage]
        private string getSideEffectAddons(string addon) {
            string addonExpenses = string.Empty;
            if (addon == "ChildCareAddons") {
                addonExpenses = "ChildCareExpenses";
            } else if (addon == "TravelAddons") {
                addonExpenses = "TravelExpenses";
            } else if (addon== "UninsuredHealthAddons") {
                addonExpenses = "UninsHealthExpenses";
            }

            return addonExpenses;
        }

        [ExcludeFromCodeCoverage]
        public double display(double annualValue) {
            return PeriodicFigures.display(annualValue, mModel.SupportCase.DisplayPeriod,
                mModel.SupportCase.RoundFiguresToDollar);
        }

        [ExcludeFromCodeCoverage]
        public decimal display(decimal annualValue) {
            return PeriodicFigures.display(annualValue, mModel.SupportCase.DisplayPeriod,
                mModel.SupportCase.RoundFiguresToDollar);
        }

        [ExcludeFromCodeCoverage]
        public decimal normalize(decimal displayVal) {
            return PeriodicFigures.normalize(displayVal, mModel.SupportCase.DisplayPeriod);
        }

        [ExcludeFromCodeCoverage]
        protected object getDmidValue(string id) {
            DmidDesciptor dmid = DmidDesciptor.Parse(id);
            object val = null;
            ObjectProperty tgt = getObjectProperty(dmid);
            if (tgt != null) {
                val = getPropertyValue(tgt.TargetObject, dmid.Property.Name, dmid.Property.Index);
            }
            return val;
        }

        [ExcludeFromCodeCoverage]
        protected string getDmidValueStr(string id) {
            DmidDesciptor dmid = DmidDesciptor.Parse(id);
            string val = "";
            ObjectProperty tgt = getObjectProperty(dmid);
            if (tgt != null) {
                val = getPropertyValueStr(tgt.TargetObject, dmid.Property.Name, dmid.Property.Index);
            }
            return val;
        }

        [ExcludeFromCodeCoverage]
        public bool setProperty(string dmid, object val, out bool recalcNeeded) {
            try {
                SupportCase sc = mModel.SupportCase;
                PersonalRelationship rel = sc.PrimaryRelationship;

                DmidDesciptor id = DmidDesciptor.Parse(dmid);
                if (id != null) {
                    ObjectProperty tgt = getObjectProperty(id);

                    if (tgt != null) {
                        bool recalc = true;
                        bool changed = setPropertyValue(tgt.TargetObject, id.Property.Name, val, id.Property.Index, out recalc);
                        recalcNeeded = recalc;
                        return changed;
                    }
                }
            } catch (Exception ex) {
                mLogger.Error(ex, "Exception while setting property value: {0} {1}", ex.Message, ex.StackTrace);
            }
            recalcNeeded = false;
            return false;
        }

        // Used from major combo box
        [ExcludeFromCodeCoverage]
        public string setProperty(string dmid, string val) {
            string changeInfo = "null";
            try {
                mLogger.Debug("Setting property {0} = {1}", dmid, val);
                SupportCase sc = mModel.SupportCase;
                PersonalRelationship rel = sc.PrimaryRelationship;

                DmidDesciptor id = DmidDesciptor.Parse(dmid);
                if (id != null) {
                    ObjectProperty tgt = getObjectProperty(id);

                    if (tgt != null) {
                        bool recalc = true;
                        bool changed = setPropertyValue(tgt.TargetObject, id.Property.Name, val, id.Property.Index, out recalc);

                        changeInfo = createInputSideEffectJson(id, changed, changed && recalc);
                    }
                }
            } catch (Exception ex) {
                mLogger.Error(ex, "Exception while setting property value: {0} {1}", ex.Message, ex.StackTrace);
            }

            return changeInfo;
        }

        [ExcludeFromCodeCoverage]
        private bool setPropertyValue(object obj, string propertyName, object val, out bool recalc) {
            return setPropertyValue(obj, propertyName, val, null, out recalc);
        }

        [ExcludeFromCodeCoverage]
        private static bool IsNumeric(Type o) {
            return (o == typeof(Int32)
                || o == typeof(decimal)
                || o == typeof(double)
                || o == typeof(float)
                || o == typeof(Int64)
                || o == typeof(UInt64)
                || o == typeof(UInt16)
                || o == typeof(Int16)
                || o == typeof(Byte)
                || o == typeof(SByte)
                || o == typeof(UInt32)
                ) ? true :  false;
        }

        [ExcludeFromCodeCoverage]
        private bool setPropertyValue(object tgtObj, string propertyName, object val, string idStr, out bool recalc) {
            PropertyInfo pi = tgtObj.GetType().GetProperty(propertyName);
            bool changed = false;
            recalc = true;

            Type t = pi.PropertyType;
            object convertedVal = null;

            // Custom properties are stored per owner under a Guid key. idStr must therefore hold a
            // Guid string, or the Guid constructor throws. The value is always written and
            // reported as changed, without comparing it to the old value, and recalc stays true.
            if (pi.PropertyType == typeof(CustomPropertyManager<decimal>)) {   // Assumes value is expressed in the display period
                Guid id = new Guid(idStr);
                CustomPropertyManager<decimal> customProps = (CustomPropertyManager<decimal>) pi.GetValue(tgtObj, null);
                string objId = null;
                // The owner key comes from the wrapped partner's Id or from an ObjId. Any other
                // target type stores the value under a null owner id.
                if (tgtObj.GetType() == typeof(PartnerComposite)) {
                    objId = ((PartnerComposite) tgtObj).Partner.Id;
                } else if (tgtObj.GetType() == typeof(ObjId)) {
                    objId = ((ObjId) tgtObj).Id;
                }
                customProps.setPropertyValue(objId, id, normalize((decimal) Convert.ChangeType(val, typeof(decimal))));

                NotifyCaseModified();
                changed = true;
            } else {
                // Text is matched case-insensitively: "Yes", "YES" and "true" become true, and
                // anything else, such as "1" or "on", becomes false. A null val throws at
                // ToString.
                if (t == typeof(bool)) {
                    string valStr = val.ToString().ToLower();
                    val = (string.Equals(valStr, "yes") || string.Equals(valStr, "true"));
                }

                // Enum values arrive as names and are parsed through EnumUtil with the property's
                // metadata.
                if (t.IsEnum) {   // Convert string to enum
                    convertedVal = EnumUtil.Parse(pi, val.ToString());
                } else {
                    // An empty numeric input becomes 0, so Convert.ChangeType does not fail on
                    // null for a value type.
                    if (val == null) {
                        if (IsNumeric(pi.PropertyType)) {
                            val = 0;
                        }
                    }

                    convertedVal = Convert.ChangeType(val, pi.PropertyType);
                }

                // Equal values return false without touching the object or the model, so repeated
                // identical edits send no change notice and cause no recalculation.
                object currVal = pi.GetValue(tgtObj, null);
                if ((currVal == null) || !currVal.Equals(convertedVal)) {
                    object[] index = null;
                    // A non-empty index must parse as an Int32. Text such as a Guid throws a
                    // FormatException here.
                    if ((idStr != null) && (idStr != "")) {
                        index = new object[] { (Int32)Int32.Parse(idStr) };
                    }
                    pi.SetValue(tgtObj, convertedVal, index);
                    // Properties without PropertyMetaAttrib keep recalc true. The attribute can
                    // only switch recalculation off by setting Calculate to false.
                    object[] attrib = pi.GetCustomAttributes(typeof(PropertyMetaAttrib), true);
                    if ((attrib != null) && (attrib.Length != 0)) {
                        recalc = ((PropertyMetaAttrib) attrib[0]).Calculate;
                    }
                    NotifyCaseModified(recalc);
                    changed = true;
                }
            }

            return changed;
        }

        [ExcludeFromCodeCoverage]
        public string toggleProperty(string srcId) {
            string changeInfo = "null";
            try {
                mLogger.Debug("Toggling property {0}", srcId);
                SupportCase sc = mModel.SupportCase;
                PersonalRelationship rel = sc.PrimaryRelationship;

                DmidDesciptor id = DmidDesciptor.Parse(srcId);
                if (id != null) {
                    ObjectProperty tgt = getObjectProperty(id);

                    if (tgt != null) {
                        bool recalc = true;
                        bool changed = togglePropertyValue(tgt.TargetObject, id.Property.Name, id.Property.Index, out recalc);

                        changeInfo = createInputSideEffectJson(id, changed, changed && recalc);
                    }
                }
            } catch (Exception ex) {
                mLogger.Error(ex, "Exception while setting property value: {0} {1}", ex.Message, ex.StackTrace);
            }

            return changeInfo;
        }

        [ExcludeFromCodeCoverage]
        public string getNextPropertyValue(string srcId) {
            string nextValue = "null";
            try {
                mLogger.Debug("Toggling property {0}", srcId);
                DmidDesciptor id = DmidDesciptor.Parse(srcId);
                if (id != null) {
                    ObjectProperty tgt = getObjectProperty(id);

                    if (tgt != null) {
                        nextValue = getNextPropertyValue(tgt.TargetObject, id.Property.Name, id.Property.Index).ToString();
                    }
                }
            } catch (Exception ex) {
                mLogger.Error(ex, "Exception while setting property value: {0} {1}", ex.Message, ex.StackTrace);
            }

            return nextValue;
        }

        [ExcludeFromCodeCoverage]
        protected object getNextPropertyValue(object tgtObj, string propertyName, string idStr) {
            PropertyInfo pi = tgtObj.GetType().GetProperty(propertyName);
            Type         t = pi.PropertyType;
            object newVal = null;
            object currVal = pi.GetValue(tgtObj, null);

            if (t == typeof(bool)) {
                newVal = !(bool) currVal;
            } else if (t == typeof(SSAdjustmentMethod)) {
                SSAdjustmentMethod currEnumVal = (SSAdjustmentMethod) currVal;
                mPrevSsAdjMethod = currEnumVal;
                newVal = EnumUtil.NextValue(pi, currVal);
            } else if (t.IsEnum) {
                newVal = EnumUtil.NextValue(pi, currVal);
            } else {
                string[] options = getPropertyOptions(tgtObj, pi);
                string currValStr = currVal.ToString();
                for (int i = 0; i < options.Length; ++i) {
                    if (currValStr.Equals(options[i],StringComparison.CurrentCultureIgnoreCase)) {
                        int nextIdx = i + 1;
                        if (nextIdx >= options.Length) {
                            nextIdx = 0;
                        }
                        newVal = options[nextIdx];
                        break;
                    }
                }

            }
            return newVal;
        }

        [ExcludeFromCodeCoverage]
        public bool togglePropertyValue(string srcId, out bool recalc) {
            return togglePropertyValue(srcId, out recalc, false);
        }

        [ExcludeFromCodeCoverage]
        public bool cyclePropertyValue(string srcId, out bool recalc) {
            return togglePropertyValue(srcId, out recalc, true);
        }

        [ExcludeFromCodeCoverage]
        public bool togglePropertyValue(string srcId, out bool recalc, bool cycle) {
            bool changed = false;
            recalc = false;
            try {
                mLogger.Debug("Toggling property {0}", srcId);
                DmidDesciptor id = DmidDesciptor.Parse(srcId);
                if (id != null) {
                    ObjectProperty tgt = getObjectProperty(id);

                    if (tgt != null) {
                        changed =
                            togglePropertyValue(tgt.TargetObject, id.Property.Name, id.Property.Index, out recalc,
                                                cycle);
                    }
                }
            } catch (Exception ex) {
                mLogger.Error(ex, "Exception while setting property value: {0} {1}", ex.Message, ex.StackTrace);
            }
            return changed;
        }

        [ExcludeFromCodeCoverage]
        protected bool cyclePropertyValue(object tgtObj, string propertyName, string idStr, out bool recalc) {
            return togglePropertyValue(tgtObj, propertyName, idStr, out recalc, true);
        }

        [ExcludeFromCodeCoverage]
        protected bool togglePropertyValue(object tgtObj, string propertyName, string idStr, out bool recalc) {
            return togglePropertyValue(tgtObj, propertyName, idStr, out recalc, false);
        }

        [ExcludeFromCodeCoverage]
        protected bool togglePropertyValue(object tgtObj, string propertyName, string idStr, out bool recalc, bool cycle) {
            PropertyInfo pi = tgtObj.GetType().GetProperty(propertyName);
            bool         changed = false;
            recalc = true;

            object newVal;
            object currVal;

            CastObjectToType(pi, tgtObj, propertyName, idStr, cycle, out newVal, out currVal);

            if ((currVal == null) || !currVal.Equals(newVal)) {
                object[] index = null;
                // Only a non-empty index is used, and it must be an Int32 string.
                if ((idStr != null) && (idStr != "")) {
                    index = new object[] { (Int32)Int32.Parse(idStr) };
                }

                // When toggling bool, string types, just assign the value
                object changeToVal = newVal;
                // Option strings are assigned as they are. Other types are passed through
                // Convert.ChangeType to the property type before the write.
                if (pi.PropertyType != typeof(string)) {
                    changeToVal = Convert.ChangeType(newVal, pi.PropertyType);
                }
                
                pi.SetValue(tgtObj, changeToVal, index);

                // If a property is marked calculate==false, we want to trigger a UI
                // update, but not a calc.
                object[] attrib = pi.GetCustomAttributes(typeof(PropertyMetaAttrib), true);
                if ((attrib != null) && (attrib.Length != 0)) {
                    recalc = ((PropertyMetaAttrib)attrib[0]).Calculate;
                }

                NotifyCaseModified(recalc);
                changed = true;
            }

            return changed;
        }

        [ExcludeFromCodeCoverage]
        private void CastObjectToType(PropertyInfo pi, object tgtObj, string propertyName, string idStr, bool cycle, out object newVal, out object curVal) {
            Type t = pi.PropertyType;
            newVal = null;

            // Do not convert to intermediate types like Decimal, Int32, etc.
            curVal = pi.GetValue(tgtObj, null);

            if (t==typeof(bool)) {
                newVal = !(bool)curVal;
            } else if (t == typeof(SSAdjustmentMethod)) {
                // Cycle mode steps through every enum value through getNextPropertyValue, which
                // also records the current method.
                if (cycle) {
                    newVal = getNextPropertyValue(tgtObj, propertyName, idStr);
                } else {
                    SSAdjustmentMethod currEnumValue = (SSAdjustmentMethod) curVal;
                    // Toggle mode treats the adjustment as on/off. None restores the remembered
                    // method, or FloatingShares when none is remembered. Fixed or floating shares
                    // go to None and are remembered. Example: FixedShares → None → FixedShares.
                    // Any value other than these three leaves newVal null.
                    if (currEnumValue == SSAdjustmentMethod.None) {
                        newVal = (mPrevSsAdjMethod == SSAdjustmentMethod.None) ?
                                        SSAdjustmentMethod.FloatingShares : mPrevSsAdjMethod;
                    } else if (currEnumValue == SSAdjustmentMethod.FixedShares) {
                        newVal = SSAdjustmentMethod.None;
                        mPrevSsAdjMethod = SSAdjustmentMethod.FixedShares;
                    } else if (currEnumValue == SSAdjustmentMethod.FloatingShares) {
                        newVal = SSAdjustmentMethod.None;
                        mPrevSsAdjMethod = SSAdjustmentMethod.FloatingShares;
                    }
                }
            } else if (t == typeof(Partner)) {
                Partner currEnumValue = (Partner) curVal;
                newVal = currEnumValue.SupportPartner;
            } else if (t.IsEnum) {
                newVal = EnumUtil.NextValue(pi, curVal);
            } else {
                // Same case-insensitive lookup with wraparound as getNextPropertyValue. A current
                // value missing from the options leaves newVal null.
                string[] options = getPropertyOptions(tgtObj, pi);
                string currValStr = curVal.ToString();
                for (int i = 0; i < options.Length; ++i) {
                    if (currValStr.Equals(options[i], StringComparison.CurrentCultureIgnoreCase)) {
                        int nextIdx = i + 1;
                        if (nextIdx >= options.Length) {
                            nextIdx = 0;
                        }
                        newVal = options[nextIdx];
                        break;
                    }
                }
            }
        }

        [ExcludeFromCodeCoverage]
        protected object getPropertyValue(object obj, string propertyName) {
            return getPropertyValue(obj, propertyName, null, false);
        }

        [ExcludeFromCodeCoverage]
        protected object getPropertyValue(object obj, string propertyName, string index) {
            return getPropertyValue(obj, propertyName, index, false);
        }

        [ExcludeFromCodeCoverage]
        protected object getPropertyValue(object tgtObj, string propertyName, string indexStr, bool useCpDescr) {
            PropertyInfo pi = tgtObj.GetType().GetProperty(propertyName);
            object       val = "";
            if (pi != null) {
                if (pi.PropertyType == typeof(CustomPropertyManager<decimal>)) {
                    string objId = null;
                    if (tgtObj.GetType() == typeof(PartnerComposite)) {
                        objId = ((PartnerComposite) tgtObj).Partner.Id;
                    } else if (tgtObj.GetType() == typeof(ObjId)) {
                        objId = ((ObjId) tgtObj).Id;
                    }

                    CustomProperty<decimal> cp =
                        ((CustomPropertyManager<decimal>) pi.GetValue(tgtObj, null))[indexStr];
                    if (useCpDescr) {
                        val = cp.Description;
                    } else {
                        val = display(cp[objId]);

                    }
                } else if (pi.PropertyType.IsEnum) {
                    val = pi.GetValue(tgtObj, null);
                } else {
                    object[] index = null;
                    if ((indexStr != null) && (indexStr != "")) {
                        index = new object[] { (Int32) Int32.Parse(indexStr) };
                    }

                    val = pi.GetValue(tgtObj, index);
                }
            }
            return val;
        }

        [ExcludeFromCodeCoverage]
        protected string getPropertyValueStr(object obj, string propertyName) {
            return getPropertyValueStr(obj, propertyName, null, false);
        }

        [ExcludeFromCodeCoverage]
        protected string getPropertyValueStr(object obj, string propertyName, string index) {
            return getPropertyValueStr(obj, propertyName, index, false);
        }

        [ExcludeFromCodeCoverage]
        protected string getPropertyValueStr(object tgtObj, string propertyName, string indexStr, bool useCpDescr) {
            object val = getPropertyValue(tgtObj, propertyName, indexStr, useCpDescr);
            string       valStr = "";
            PropertyInfo pi = tgtObj.GetType().GetProperty(propertyName);
            // A missing property still yields an empty string, because pi must be non-null to
            // format anything.
            if ((val != null) && (pi != null)) {
                DmFormatAttribute fmt = null;
                object[] attribs = pi.GetCustomAttributes(typeof(DmFormatAttribute), true);
                if (attribs.Length != 0) {
                    fmt = attribs[0] as DmFormatAttribute;
                }

                object[] index = null;
                if ((indexStr != null) && (indexStr != "")) {
                    index = new object[] { (Int32) Int32.Parse(indexStr) };
                }

                if (val != null) {
                    if (pi.PropertyType == typeof(bool)) {
                        valStr = (bool) val ? "Yes" : "No";
                    } else if (pi.PropertyType == typeof(double)) {
                        string fmtStr = (fmt!=null) ? fmt.Format : "#,0.#";
                        valStr = ((double) val).ToString(fmtStr);
                    } else if (mRoundResults && pi.PropertyType == typeof(decimal)) {
                        string fmtStr = (fmt!=null) ? fmt.Format : "#,0";
                        valStr = ((decimal) val).ToString(fmtStr);
                    } else {
                        valStr = val.ToString();
                    }
                } else {
                    valStr = "";
                }
            }
            return valStr;
        }

        [ExcludeFromCodeCoverage]
        internal ObjectProperty getObjectProperty(string srcId) {
            return getObjectProperty(DmidDesciptor.Parse(srcId));
        }

        [ExcludeFromCodeCoverage]
        internal ObjectProperty getObjectProperty(DmidDesciptor id) {
            ObjectProperty tgt = null;
            object obj  = null;
            string prop = "";
            string index = "";
            try {
                List<DmidDesciptor.DmidInfo> dmidInfoPath = new List<DmidDesciptor.DmidInfo>(id.DmidInfoPath);

                // Paths whose first segment starts with '*' resolve nothing and end as null.
                if (dmidInfoPath[0].Name[0] != '*') {       // Ignore *case:..
                    // Look for property in class and sub-parts
                    foreach (DmidDesciptor.DmidInfo info in dmidInfoPath) {
                        // Replace aliases with their associated objects
                        string propName = info.Name;
                        // A '$' segment is replaced by the string stored under it in mAliasMap
                        // before it is used as an alias key or property name.
                        if (propName[0] == '$') {         // Alias
                            propName = (string)mAliasMap[propName];
                        }

                        // Segments are told apart by reference and checked last-first, so the
                        // final segment is never read even when it is also the first.
                        if (ReferenceEquals(info, dmidInfoPath[dmidInfoPath.Count - 1])) {
                            prop = propName;
                            index = info.Index;
                            break;
                        } else if (ReferenceEquals(info, dmidInfoPath[0])) {          // First one in the list is an alias
                            obj = mAliasMap[propName];
                        } else {
                            PropertyInfo p = (obj != null) ? obj.GetType().GetProperty(propName) : null;

                            if (p != null) {
                                object[] indexArgs = null;
                                if ((info.Index != null) && (info.Index != "")) {
                                    // Indexes are converted to what the indexer expects. Child-
                                    // and Partner-keyed generic collections get the object looked
                                    // up by id in AllChildren or AllPartners. A
                                    // CustomPropertyManager gets the raw string. Other generic
                                    // types get the index converted to their first type argument.
                                    // Non-generic indexers get a string or an Int32, depending on
                                    // their first parameter.
                                    if (p.ReflectedType.IsGenericType) {
                                        Type targetType = p.ReflectedType.GetGenericArguments()[0];

                                        if (targetType == typeof (Child)) {
                                            Child c = mModel.SupportCase.AllChildren[info.Index];
                                            indexArgs = new object[] { c };
                                        } else if (targetType == typeof(Partner)) {
                                            Partner c = mModel.SupportCase.AllPartners[info.Index];
                                            indexArgs =new object[] { c };
                                        } else if (obj.GetType() == typeof(CustomPropertyManager<decimal>)) {
                                            indexArgs = new object[] { info.Index };
                                        } else {
                                            indexArgs = new object[] { Convert.ChangeType(info.Index, targetType) };
                                        }
                                    } else if (p.GetIndexParameters()[0].ParameterType == typeof(String)) {
                                        indexArgs = new object[] { info.Index };
                                    } else {
                                        indexArgs = new object[] { (Int32) Int32.Parse(info.Index) };
                                    }
                                }

                                obj = p.GetValue(obj, indexArgs);
                            } else {
                                mLogger.Error("Invalid descriptor {0}: cannot resolve {1}.", id.Descriptor, propName);
                            }
                        }
                    }
                }

                if (obj != null) {
                    tgt = new ObjectProperty(obj, prop, index);
                }
            } catch (Exception ex) {
                mLogger.Error(ex, "Exception while getting property value: {0} {1}", ex.Message, ex.StackTrace);
                return null;
            }


            return tgt;
        }

        [ExcludeFromCodeCoverage]
        protected static string[] getPartnerSideEffects(string propName) {
            string[] props = new string[0];

            if (PartnerPropertyDependencies.ContainsKey(propName)) {
                props = PartnerPropertyDependencies[propName];
            }

            return props;
        }

        [ExcludeFromCodeCoverage]
        protected string createInputSideEffectJson(DmidDesciptor dmid, bool changed,
            bool recalc)
        {
            List<string> sideEffects = getSideEffects(dmid, new List<string>());

            // Sometimes the rule database is missing the originating id. Ensure it's added.
            if (!sideEffects.Contains(dmid.Descriptor)) {
                sideEffects.Add(dmid.Descriptor);
            }

            return createInputSideEffectJson(sideEffects, changed, recalc);
        }

        [ExcludeFromCodeCoverage]
        protected string createInputSideEffectJson(string sideEffect, bool changed,
            bool recalc)
        {
            List<string> sideEffects = new List<string>();
            sideEffects.Add(sideEffect);

            return createInputSideEffectJson(sideEffects, changed, recalc);
        }

        [ExcludeFromCodeCoverage]
        protected string createInputSideEffectJson(List<string> sideEffects, bool changed,
            bool recalc) {

            LitJson.JsonWriter json = new LitJson.JsonWriter();
            json.WriteObjectStart();
            json.WriteProperty("changed", changed);
            json.WriteProperty("recalcRequired", recalc);

            json.WritePropertyName("sideEffects");
            json.WriteObjectStart();       // sideEffects
            foreach (string id in sideEffects) {
                string val = id.StartsWith("::") ? "" : getDmidValueStr(id);

                if (val != null) {
                    json.WriteProperty(id, val);
                }
            }
            json.WriteObjectEnd();       // sideEffects

            json.WriteObjectEnd();

            return json.ToString();
        }

        [ExcludeFromCodeCoverage]
        public string[] getPropertyOptions(object targetObj, PropertyInfo pi) {
            string[] options = null;
            if (pi.PropertyType.IsEnum) {
                options = EnumUtil.GetNames(pi);
            } else {
                object[]      attribs = pi.GetCustomAttributes(typeof(OptionsListAttribute), true);
                if (attribs.Length != 0) {
                    List<string> stringList = (List<string>)targetObj.GetType().GetProperty(((OptionsListAttribute)attribs[0]).mOptionsListProp).GetValue(targetObj, null);
                    options = stringList.ToArray();
                }
            }
            return options;
        }

        [ExcludeFromCodeCoverage]
        public string[] getDmidOptions(string dmid) {
            string[] options = null;
            DmidDesciptor id = DmidDesciptor.Parse(dmid);
            ObjectProperty op = getObjectProperty(id);
            if (op != null) {
                options = getPropertyOptions(op.TargetObject, op.Property);
            }
            return options;
        }

        [ExcludeFromCodeCoverage]
        public string getOptions(string idList) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            JsonWriter       json = new JsonWriter(sb);
            json.PrettyPrint = true;

            json.WriteObjectStart();    // Managing Json

            try {
                string[] ids = idList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string i in ids) {
                    string id = i.Trim();
                    json.WritePropertyName(id);
                    DmidDesciptor dmidDesc = DmidDesciptor.Parse(id);
                    ObjectProperty op = getObjectProperty(dmidDesc);
                    json.WriteObjectStart();     // Each dmid
                    if (op != null) {
                        string currVal = getPropertyValueStr(op.TargetObject, dmidDesc.Property.Name);
                        json.WriteProperty("selected", currVal);

                        json.WritePropertyName("options");
                        string[] options = getPropertyOptions(op.TargetObject, op.Property);
                        try {
                            json.WriteArrayStart();      // options

                            foreach (string option in options) {
                                json.Write(option);
                            }
                            json.WriteArrayEnd();        // options

                            json.WriteProperty("success", true);
                        } catch (Exception ex) {
                            mLogger.Error(ex, "Error converting results to JSON: {0}: {1}", ex.Message, ex.StackTrace);
                            throw;
                        }
                    } else {
                        json.WriteProperty("success", false);
                    }
                    json.WriteObjectEnd();
                }
            } catch (Exception ex) {
                mLogger.Error(ex, "Error converting results to JSON: {0}: {1}", ex.Message, ex.StackTrace);
                throw;
            } finally {
                // Closes the outer JSON object on both the normal and the exception path. After an
                // exception the text is never returned, because the exception still propagates.
                json.WriteObjectEnd();      // Managing Json
            }

            return sb.ToString();
        }

        [ExcludeFromCodeCoverage]
        public virtual void AddView(Control htmlView) {
            AddView(htmlView, null, "main.html");
        }

        [ExcludeFromCodeCoverage]
        public virtual void AddView(Control htmlView, string htmlPageName) {
            AddView(htmlView, null, htmlPageName);
        }

        [ExcludeFromCodeCoverage]
        public virtual void AddView(Control htmlView, string viewName, string htmlPageName) {
            // Replaces any earlier entry for the same control and refreshes titles. RemoveView
            // does not refresh titles.
            mViews[htmlView] = new ViewMeta(htmlView, viewName, htmlPageName);
            UpdateViewTitles();
        }

        [ExcludeFromCodeCoverage]
        public virtual void RemoveView(Control htmlView) {
            mViews.Remove(htmlView);
        }

        [ExcludeFromCodeCoverage]
        public virtual void CloseAllViews() { }

        [ExcludeFromCodeCoverage]
        public virtual void CloseChildViews() { }

        [ExcludeFromCodeCoverage]
        protected bool confirmSaveCase() {
            bool continueAfterConfirm = true;
            if (Model.ModifiedSinceSave) {
                switch (MessageBox.Show(string.Format("Do you want to save {0}?", getCaseFilenameOrNewCase()),
                    "Save file confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button3)) {
                    case DialogResult.No:
                        break;

                    case DialogResult.Yes:          // Save
                        continueAfterConfirm = SaveCase();
                        break;

                    case DialogResult.Cancel:
                        continueAfterConfirm = false;
                        break;

                }
            }
            return continueAfterConfirm;
        }

        [ExcludeFromCodeCoverage]
        public virtual bool SaveCase() {
            string filepath = CaseFilePath;
            commit();

            if ((filepath != null) && (filepath.Length>0)) {
                return SaveCase(filepath);
            } else {
                return SaveCaseAs();
            }
        }

        [ExcludeFromCodeCoverage]
        public bool SaveCase(string filename) {
            bool saved = false;

            FileStream outs = null;
            try {
                outs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                CaseXmlWriter xmlWtr = new CaseXmlWriter(outs);

                xmlWtr.WriteCase(Model.SupportCase);

                CaseFilePath = filename;
                saved = true;
                Model.ModifiedSinceSave = false;
                UpdateViewTitles();
                (mMainForm as dissomaster.MainForm).UpdateMainWindowTitle(this, null);
                UpdateRecentFiles(filename);
            } catch (Exception ex) {
                mLogger.Error(ex, "Exception while trying to save a case to {0}: {1}\n{2}", filename,
                    ex.Message, ex.StackTrace);
                MessageBox.Show("Error saving file: " + ex.Message);
                saved = false;
            } finally {
                if (outs != null) {
                    outs.Close();
                }
            }

            return saved;
        }

        [ExcludeFromCodeCoverage]
        protected virtual void UpdateRecentFiles(string filepath) { }

        [ExcludeFromCodeCoverage]
        public bool SaveCaseAs() {
            bool saved = false;

            try {
                string caseName = CaseName;
                if ((caseName != null) && (caseName.Length > 0)) {
                    mSaveFileDlg.FileName = caseName;
                } else {
                    mSaveFileDlg.FileName = "";
                }

                mSaveFileDlg.DefaultExt = DM_FILE_EXTENSION;
                mSaveFileDlg.Filter = string.Format("DissoMaster files|*{0}|All files|*.*", DM_FILE_EXTENSION);

                if (mSaveFileDlg.ShowDialog() == DialogResult.OK) {
                    saved = SaveCase(mSaveFileDlg.FileName);
                }
            } catch (Exception ex) {
                saved = false;
                MessageBox.Show("Error saving file: " + ex.Message, "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            return saved;
        }

        [ExcludeFromCodeCoverage]
        private string getCaseFilenameOrNewCase() {
            string caseFile = CaseFilePath;
            string name = "[new case]";

            if ((caseFile != null) && (caseFile != "")) {
                name = Path.GetFileName(caseFile);
            }
            return name;
        }

        [ExcludeFromCodeCoverage]
        public virtual void UpdateViewTitles() { }

        /// <summary>
        /// Null for an unsaved case, so callers such as SaveCaseAs must check before using it.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public virtual string CaseName {
            get {
                if ((mCaseFilePath != null) && (mCaseFilePath != "")) {
                    return Path.GetFileNameWithoutExtension(mCaseFilePath);
                } else {
                    return null;
                }
            }

            // Keeps the current directory, replaces the file name and always adds ".dm". With no
            // path yet, or a root path, the bare name is used.
            set {        // if mCaseFilePath has no directory, then creates the filepath in the current directory
                // Example: with path "C:\cases\a.dm", setting "b" gives "C:\cases\b.dm". Setting
                // "b.dm" gives "C:\cases\b.dm.dm". Unlike CaseFilePath, this setter does not call
                // UpdateReportGenerator.
                string dir = string.IsNullOrEmpty(mCaseFilePath) ? "" : Path.GetDirectoryName(mCaseFilePath);
                mCaseFilePath = Path.Combine(dir ?? "", value) + DM_FILE_EXTENSION;
                UpdateViewTitles();
            }
        }

        [ExcludeFromCodeCoverage]
        public virtual void commit() { }

        [ExcludeFromCodeCoverage]
        public string CaseFilePath
        {
            get
            {
                return mCaseFilePath;
            }

            set
            {
                mCaseFilePath = value;
                UpdateReportGenerator();
                UpdateViewTitles();
            }
        }

        [ExcludeFromCodeCoverage]
        protected virtual void UpdateReportGenerator()
        {
        }

        [ExcludeFromCodeCoverage]
        protected virtual void updateJurisdictionUrl()
        {
        }

        [ExcludeFromCodeCoverage]
        public virtual string CurrentTheme
        {
            get {
                return Model.ActiveModule.DefaultSkin;
            }

            set { }
        }

        [ExcludeFromCodeCoverage]
        public void setTheme(string theme) {
            CurrentTheme = theme;
        }

        [ExcludeFromCodeCoverage]
        public string getTheme() {
            return CurrentTheme;
        }

        [ExcludeFromCodeCoverage]
        public virtual void restoreShippedDefaultSettings() {
            Model.restoreSettings(CaseModel.DefaultCase(Model.SupportCase.Year));
        }

        [ExcludeFromCodeCoverage]
        public virtual void clearToShippedDefaultCase() {
            Model.SetShippedDefaultCase();
        }

        [ExcludeFromCodeCoverage]
        public virtual void restoreDefaultSettings() {
            Model.restoreSettings(CaseModel.EffectiveDefaultCase(dissomaster.DmApp.Global.County));
        }

        [ExcludeFromCodeCoverage]
        public virtual void clearToDefaultCase() {
            Model.SetDefaultCase(dissomaster.DmApp.Global.County);
        }

        [ExcludeFromCodeCoverage]
        public virtual void onAsyncCalcComplete() {
            if (mMainForm.InvokeRequired) {
                mMainForm.Invoke(mAsyncCalcCompleted);
            } else {
                onCalcComplete();
            }
        }

        protected virtual void onCalcComplete() {
            // Clears the model's modified-since-calculation flag only after the calculation
            // finishes, then refreshes titles that may show that state.
            mModel.ModifiedSinceCalculation = false;
            UpdateViewTitles();
        }

        public virtual string calculate() {
            // The asynchronous path returns at once and finishes in onAsyncCalcComplete. The
            // synchronous path calculates and finishes before returning. Both paths return an
            // empty string.
            if (AsynchronousCalculations) {
                mModel.AsyncCalculate(onAsyncCalcComplete);
            } else {
                mModel.Calculate();
                onCalcComplete();
            }

            return "";
        }

        [ExcludeFromCodeCoverage]
        public string getResultsAsJson() {
            // Results are rounded and expressed in the case's current display period.
            SupportResultsToolkit t = new SupportResultsToolkit { Round = true, TimePeriod = mModel.SupportCase.DisplayPeriod };
            return t.toJson(mModel.SupportCase, mModel.Results, mModel.OptimizedResults);
        }

        [ExcludeFromCodeCoverage]
        public virtual bool IncludeSs {
            get {
                return mModel.SupportCase.IncludeSpousalSupport;
            }
            set {
                // Each of these setters writes to the case and then marks it modified with
                // recalculation.
                mModel.SupportCase.IncludeSpousalSupport = value;
                NotifyCaseModified();
            }
        }

        [ExcludeFromCodeCoverage]
        public virtual bool IncludeCs {
            get {
                return mModel.SupportCase.IncludeChildSupport;
            }
            set {
                mModel.SupportCase.IncludeChildSupport = value;
                NotifyCaseModified();
            }
        }

        [ExcludeFromCodeCoverage]
        public virtual bool IncludeCsguidelineCA {
            get {
                return mModel.SupportCase.UseguidelineCA;
            }
            // Switching the California guideline also overwrites the child-care method: on selects
            // AllocatePerFc4061b and off selects Allocate50_50. Any other method chosen before is
            // lost either way.
            set {
                mModel.SupportCase.UseguidelineCA = value;
                if (mModel.SupportCase.UseguidelineCA) {
                    mModel.SupportCase.ChildCareMethod = ChildCareMethod.AllocatePerFc4061b;
                } else if (!mModel.SupportCase.UseguidelineCA) {
                    mModel.SupportCase.ChildCareMethod = ChildCareMethod.Allocate50_50;
                }
                NotifyCaseModified();
            }
        }
        [ExcludeFromCodeCoverage]
        public virtual void ToggleRDP() {
            // Flips the flag and recalculates. AssociateIds maps "case:IsRdp" to both partners'
            // NameOrRole, so displayed names follow the change.
            mModel.SupportCase.IsRdp = !mModel.SupportCase.IsRdp;
            NotifyCaseModified();
        }
        [ExcludeFromCodeCoverage]
        public virtual string SpousalSupportMethod {
            get {
                return GdlSupportCalculator.getSpousalSupportMethodAsString(mModel.SupportCase.SpousalSupportMethod);
            }

            set {
                mModel.SupportCase.SpousalSupportMethod = value;
                NotifyCaseModified();
            }
        }

        [ExcludeFromCodeCoverage]
        public virtual int Year {
            get {
                return mModel.SupportCase.Year;
            }

            // The year is assigned before the cap runs, because HandleMaxPTELimitFor2021 reads the
            // case's current year.
            set {
                mModel.SupportCase.Year = value;
                HandleMaxPTELimitFor2021(mModel.SupportCase.P1);
                HandleMaxPTELimitFor2021(mModel.SupportCase.P2);
                NotifyCaseModified();
            }
        }

        [ExcludeFromCodeCoverage]
        private void HandleMaxPTELimitFor2021(Partner partner) {
            if (mModel.SupportCase.Year == 2021) {
                partner.ElectivePtePayment = partner.ElectivePtePayment > 5000000 ? 5000000 : partner.ElectivePtePayment;
            }
        }

        [ExcludeFromCodeCoverage]
        public virtual void ToggleDisplayPeriod() {
            // Monthly switches to Yearly. Any other period, not only Yearly, switches to Monthly.
            DisplayPeriod = (DisplayPeriod == TimePeriod.Monthly) ? TimePeriod.Yearly : TimePeriod.Monthly;
        }

        [ExcludeFromCodeCoverage]
        public virtual TimePeriod DisplayPeriod {
            get {
                return mModel.SupportCase.DisplayPeriod;
            }

            set {
                mModel.SupportCase.DisplayPeriod = value;
                NotifyCaseModified();
            }
        }

        [ExcludeFromCodeCoverage]
        public virtual void SetFilingStatus(PartnerComposite p, FilingStatus fs) {
            isMFJInSelectedEitherPartner = false;
            p.RawFilingStatus = fs;
            setCompatiblePartnerFilingStatus(p);
            NotifyCaseModified();
        }

        [ExcludeFromCodeCoverage]
        public virtual void SetFilingStatus(PartnerComposite p, FilingStatus fs, MfjType mfjType) {
            if (fs == FilingStatus.MarriedFilingJoint && mfjType == MfjType.In) {
                isMFJInSelectedEitherPartner = true;
            } else {
                isMFJInSelectedEitherPartner = false;
            }

            p.RawFilingStatus = fs;
            p.MfjType = mfjType;
            setCompatiblePartnerFilingStatus(p);
            NotifyCaseModified();
        }

        [ExcludeFromCodeCoverage]
        public virtual void SetStateFilingStatus(PartnerComposite p, FilingStatus fs) {
            p.SplitFilingStatus = true;
            p.RawStateFilingStatus = fs;
            setCompatiblePartnerStateFilingStatus(p);
            NotifyCaseModified();
        }

        [ExcludeFromCodeCoverage]
        public virtual void SetStateFilingStatus(PartnerComposite p, FilingStatus fs, MfjType mfjType) {
            p.SplitFilingStatus = true;
            p.RawStateFilingStatus = fs;
            p.StateMfjType = mfjType;
            setCompatiblePartnerStateFilingStatus(p);
            NotifyCaseModified();
        }

        [ExcludeFromCodeCoverage]
        protected void setCompatiblePartnerFilingStatus(PartnerComposite p) {
            PartnerComposite partner = p.SupportPartner;
            FilingStatus filingStatus = partner.RawFilingStatus;
            MfjType mfjType = partner.MfjType;
            TaxUtil.GetCompatibleFilingStatus(p.RawFilingStatus, p.MfjType, ref filingStatus, ref mfjType);
            partner.RawFilingStatus = filingStatus;
            partner.MfjType = mfjType;
        }

        [ExcludeFromCodeCoverage]
        protected void setCompatiblePartnerStateFilingStatus(PartnerComposite p) {
            // Turns on split filing for the other partner too, since it receives a state status of
            // its own.
            PartnerComposite partner = p.SupportPartner;
            partner.SplitFilingStatus = true;
            FilingStatus filingStatus = partner.RawStateFilingStatus;
            MfjType mfjType = partner.StateMfjType;
            TaxUtil.GetCompatibleFilingStatus(p.RawStateFilingStatus, p.StateMfjType, ref filingStatus, ref mfjType);
            partner.RawStateFilingStatus = filingStatus;
            partner.StateMfjType = mfjType;
        }

        [ExcludeFromCodeCoverage]
        public virtual void SetUseFedFilingStatus(PartnerComposite p) {
            p.SplitFilingStatus = false;
            NotifyCaseModified();
        }

        [ExcludeFromCodeCoverage]
        public SupportCaseComposite CaseComposite
        {
            get
            {
                return mCaseComposite;
            }

            set
            {
                mCaseComposite = value;
            }
        }

        [ExcludeFromCodeCoverage]
        public static string CreatePartnerId(PropertyInfo pi) {
            return CreatePartnerId(null, pi);
        }

        [ExcludeFromCodeCoverage]
        public static string CreatePartnerId(PropertyInfo pi, int qualifier) {
            return CreatePartnerId(null, pi, qualifier);
        }

        [ExcludeFromCodeCoverage]
        public static string CreatePartnerId(Partner p, PropertyInfo pi) {
            // Example: a partner with Id "1" and property Wages give "gl:p1:Wages". Without a
            // partner the result is "gl:p:Wages". A null property leaves off the last segment.
            StringBuilder sb = new StringBuilder("gl", 64);

            if (p != null) {
                sb.AppendFormat(":p{0}", p.Id);
            } else {
                sb.Append(":p");
            }

            if (pi != null) {
                sb.AppendFormat(":{0}", pi.Name);
            }

            return sb.ToString();
        }

        [ExcludeFromCodeCoverage]
        public static string CreatePartnerId(Partner p, PropertyInfo pi, int qualifier) {
            // Same id as the two-argument form with "#qualifier" appended. Example:
            // "gl:p1:Wages#2".
            StringBuilder sb = new StringBuilder("gl", 64);

            if (p != null) {
                sb.AppendFormat(":p{0}", p.Id);
            } else {
                sb.Append(":p");
            }

            if (pi != null) {
                sb.AppendFormat(":{0}", pi.Name);
            }

            sb.AppendFormat("#{0}", qualifier);
            return sb.ToString();
        }
    }
}

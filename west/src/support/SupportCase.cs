/*
 * Holds the full state of one support case: the primary relationship and its two partners, any
 * other relationships and children, per-partner and per-child settings, timeshare schedules, and
 * the case-wide options that steer the support calculations. Constructors run init, which
 * registers the primary relationship's partners and children, subscribes to its child events and
 * creates each partner's NewRelationship. Later changes arrive through the OnAddedChild and
 * OnRemovedChild handlers, which keep AllChildren and ChildSettings in step. Custody and timeshare
 * queries read ChildSettings for the primary relationship's children. A deep clone or deserialized
 * copy needs postDeserialization to re-subscribe the relationship events, and it starts with no
 * DataChanged or JurisdictionChanged listeners.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using west.support.state;
using west.Utilities;
using west.support.util;
using west.tax;
using west.support.timeshare;
using west.reports;
using west.familysupport;
using System.Diagnostics.CodeAnalysis;

namespace west.support
{
    /// <summary>
    /// Primary information about a support case: parties, children, custody and last in region.
    /// </summary>
    [Serializable]
    public class SupportCase : ICaseSettings, ICloneable, IDeserializationCallback // <- ICloneable: Deep and casual.
    {
        /// <summary>
        /// Set from the clock here, or by the year constructors before init runs; neither path goes
        /// through the Year setter, so its guideline, child care and deductibility defaults apply
        /// only when Year is assigned later.
        /// </summary>
        protected Int32 mYear = DateTime.Now.Year;

        /// <summary>
        /// Display period for figures; DisplayPeriod resets it to Monthly if its Display text is
        /// empty, and toggleDisplayPeriod flips it between Monthly and Yearly.
        /// </summary>
        protected TimePeriod mDisplayPeriod = TimePeriod.Monthly;
        protected Boolean mRoundFiguresToDollar = true;

        /// <summary>
        /// The primary marriage of partners in this support case.
        /// </summary>
        protected PersonalRelationship mPrimaryRelationship = new PersonalRelationship();

        /// <summary>
        /// All marriages of the partners in our case, including the primary.
        /// </summary>
        protected Dictionary<String, PersonalRelationship> mOtherRelationships = new Dictionary<String, PersonalRelationship>();

        /// <summary>
        /// All partners for this case, keyed by id.
        /// </summary>
        protected Dictionary<String, Partner> mAllPartners = new Dictionary<String, Partner>();

        /// <summary>
        /// All children, both step children and children of this case.
        /// </summary>
        protected Dictionary<String, Child> mAllChildren = new Dictionary<String, Child>();
        /// <summary>
        /// Schedules keyed by their own Id; AddTimeshareSchedule gives each new one a numbered name
        /// that no existing schedule uses.
        /// </summary>
        protected Dictionary<String, TimeshareSchedule> mTimeshareSchedules = new Dictionary<String, TimeshareSchedule>();

        /// <summary>
        /// Changing this through the Jurisdiction property raises JurisdictionChanged, and
        /// SpousalSupportMethods is read from a calculator built for this value.
        /// </summary>
        protected Jurisdiction mJuris = Jurisdiction.CA;
        /// <summary>
        /// Handlers receive the case as sender and a SupportCaseEventArgs built with a recalc flag.
        /// </summary>
        public delegate void SupportCaseEvent(object sender, SupportCaseEventArgs args);
       
        public delegate void SupportRelationshipEvent(SupportRelationshipEventArgs args);

        /// <summary>
        /// The backing delegate fields are not serialized, so a deserialized or deep-cloned case
        /// starts with no subscribers on either event.
        /// </summary>
        [field: NonSerialized]
        public event SupportCaseEvent DataChanged;
        [field: NonSerialized]
        public event SupportCaseEvent JurisdictionChanged;

        /// <summary>
        /// Court details and both attorneys are plain objects owned by the case; Attorney and
        /// CourtInfo can be replaced wholesale through their setters.
        /// </summary>
        protected CourtInfo mCourtInfo = new CourtInfo();
        protected Attorney mAttorney = new Attorney();
        protected Attorney mOpposingAttorney = new Attorney();

        /// <summary>
        /// Read and written by UseCalculatedLir, and inverted by UseCustomLir; a change to
        /// CustomLIR also clears it.
        /// </summary>
        protected Boolean mUseCalculatedLIR = true;

        /// <summary>
        /// Compared by exact text in the SpousalSupportMethod setter and in UserSpecifiedSSMethod,
        /// so names must match those strings character for character.
        /// </summary>
        protected String mSpousalSupportMethod = "Santa Clara";

        /// <summary>
        /// The SpousalSupportMethod setter switches this to FloatingShares when the user-specified
        /// payment method is chosen.
        /// </summary>
        protected SSAdjustmentMethod mSSAdjustmentMethod = SSAdjustmentMethod.FixedShares;
        protected SSCsAdjustment mSSCsAdjustment = SSCsAdjustment.PercentAlloc;

        /// <summary>
        /// Initial values of the user-defined spousal support multiples; they are stored and
        /// exposed here without any checking.
        /// </summary>
        protected decimal mCustomSsHeMultiple = 0.4M;
        protected decimal mCustomSsLeMultiple = 0.5M;
        protected decimal mCustomSsMultiple = 1.0M;
        protected SSCsAdjustment mCustomSsCsAdjustment = SSCsAdjustment.PercentAlloc;

        // Iterative float spousal support adjustment threshold (the amount of change in SS that terminates the iteration)
        protected decimal mSsFloatAdjIterThreshold = 10.0M;

        /// <summary>
        /// Hardship deduction options; the match percentage is held in a 0 to 100 style value, with
        /// 100 as the starting value.
        /// </summary>
        protected HardshipMethod mHardshipMethod = HardshipMethod.MatchCsPresumed;
        protected decimal mHardshipMatchPercentage = 100M;

        /// <summary>
        /// Switches for which support components the case includes; all three start enabled.
        /// </summary>
        protected Boolean mIncludeChildCare = true;
        protected Boolean mIncludeChildSupport = true;
        protected Boolean mIncludeSpousalSupport = true;

        /// <summary>
        /// Case related settings for both partners. 
        /// </summary>
        protected Dictionary<Partner, IPartnerSettings> mPartnerSettings = new Dictionary<Partner, IPartnerSettings>();

        /// <summary>
        /// Case related settings for each child. 
        /// </summary>
        protected Dictionary<Child, IChildSettings> mChildSettings = new Dictionary<Child, IChildSettings>();

        /// <summary>
        /// Custom calculation details associated with each partner and child. 
        /// This is used by the custom child support formula framework, and is probably
        /// only useful for third-party custom formulas.
        /// </summary>
        protected CustomPropertyManager<Object> mCustomSettings = new CustomPropertyManager<Object>();

        /// <summary>
        /// Calculation messages; AddMessages only appends, so callers clear the list themselves
        /// when a new set of results replaces the old one.
        /// </summary>
        protected List<SupportCaseMessage> mMessages = new List<SupportCaseMessage>();

        protected String mNotes = "";

        /// <summary>
        /// Allow user to set their own low income threshold.
        /// </summary>
        protected Decimal mCustomLir = 0.0M;

        /// <summary>
        /// Starts at the enum's default value until the Year setter or the ChildCareMethod setter
        /// assigns it.
        /// </summary>
        protected ChildCareMethod mChildCareMethod;
        protected ChildSupportMethod mChildSupportMethod;

        /// <summary>
        /// These options start at their type defaults and are set only through their properties.
        /// </summary>
        protected bool mDeductChildSupportFromHardship;

        protected ChildSupportLirAdjustment mCsLirAdj;
        protected bool mUseAdjustedGlnForCsFormula;

        /// <summary>
        /// Controls whether to represent the child support calculation and legal 
        /// relationship between partners using the param values in FC 4055/4061.
        /// </summary>
        protected bool mUseguidelineCA;

        /// <summary>
        /// Each constructor funnels into init; the year overloads store the year first so it is in
        /// place before init builds anything.
        /// </summary>
        public SupportCase()
        {
            init(null);
        }

        public SupportCase(Int32 year)
        {
            mYear = year;
            init(null);
        }

        public SupportCase(PersonalRelationship pr)
        {
            init(pr);
        }

        public SupportCase(PersonalRelationship pr, Int32 year)
        {
            mYear = year;
            init(pr);
        }

        /// <summary>
        /// Builds the case around the given relationship, or around the default one created by the
        /// field initializer when pr is null.
        /// </summary>
        private void init(PersonalRelationship pr)
        {
            // Created before the partner loop, which hands this calculator to each primary
            // partner.
            mMinWageCalcutor = new MinWageCalculator(this);

            // A supplied relationship replaces the default one, and it must be in place before any
            // of the lines below read Partner1 or Partners.
            if (pr != null)
            {
                mPrimaryRelationship = pr;
            }

            // Report settings are bound to Partner1 at construction, whichever partner later
            // becomes petitioner.
            VariationReportSettings = new BonusReportSettings(mPrimaryRelationship.Partner1);
            SmithOstlerReportSettings = new SmithOstlerReportSettings();

            // Partner1 starts as petitioner; SetRole or the Petitioner setter can change this
            // later.
            mPetitioner = mPrimaryRelationship.Partner1;
            mPrimaryRelationship.SetAsSupportRelationship(); // I.e., petitioner sees himself as part of the support relationship.

            // Only the two primary partners get PartnerSettings entries here; partners of other
            // relationships are added to AllPartners without settings.
            foreach (Partner p in mPrimaryRelationship.Partners)
            {
                mAllPartners[p.Id] = p;
                mPartnerSettings[p] = new PartnerSettings(p, this);
                p.MinWageCalculator = mMinWageCalcutor;
            }

            // Children already in the supplied relationship are registered by hand, because the
            // event subscription below only covers children added afterwards.
            foreach (var kid in mPrimaryRelationship.Children.Values)
            {
                OnAddedChild(mPrimaryRelationship, kid);
            }

            // From here on, children added to or removed from the primary relationship update
            // AllChildren and ChildSettings through these handlers.
            mPrimaryRelationship.OnAddedChild += OnAddedChild;
            mPrimaryRelationship.OnRemovedChild += OnRemovedChild;

            // Gives each primary partner a NewRelationship with a blank new partner; both
            // relationships, and the blank partners, are registered in OtherRelationships and
            // AllPartners.
            AddNewRelationship(mPrimaryRelationship.Partner1);
            AddNewRelationship(mPrimaryRelationship.Partner2);

            // Primary representation starts with the case attorney acting for Partner1.
            mPrimaryRepresentation = new LegalRepresentation(mAttorney, mPrimaryRelationship.Partner1);
            mMinWageCalcutor = new MinWageCalculator(this);

            // Family support settings receive the case itself, so they are created only after
            // partners and settings are registered.
            mFamilySupportSettings = new FsSettings(this);

            // AddTimeshareSchedule names the first schedule with a numbered name, which is then
            // replaced with the default label.
            AddTimeshareSchedule().Name = "Default Timeshare Schedule";
            DisplayPeriod = TimePeriod.Monthly;
        }

        /// <summary>
        /// Applies one deductibility choice to both primary partners: true makes marital support
        /// deductible and taxable, false makes it nondeductible and nontaxable.
        /// </summary>
        internal void ToggleFedDeductibility(bool enable)
        {
            if (enable)
            {
                enableFedDeductibility();
            }
            else
            {
                disableFedDeductibility();
            }
        }
        /// <summary>
        /// Sets both partners to nondeductible payments and nontaxable receipts; the Year setter
        /// reaches this for years from 2019 on.
        /// </summary>
        internal void disableFedDeductibility()
        {
            SetFedDeductibility(DeductibilityMode.Nondeductible, TaxabilityMode.Nontaxable);         
        }

        private void enableFedDeductibility()
        {
            SetFedDeductibility(DeductibilityMode.Deductible, TaxabilityMode.Taxable);
        }

        /// <summary>
        /// Writes the same three flags to both primary partners, covering support paid in this
        /// marriage, support paid in other marriages, and support received; it needs both
        /// P1Settings and P2Settings to exist.
        /// </summary>
        private void SetFedDeductibility(DeductibilityMode d, TaxabilityMode t)
        {
            P1Settings.MaritalSupportPaidIsDeductible = P2Settings.MaritalSupportPaidIsDeductible = d;
            P1Settings.MaritalSupportPaidOtherMarriagesIsDeductible = P2Settings.MaritalSupportPaidOtherMarriagesIsDeductible = d;
            P1Settings.MaritalSupportReceivedIsTaxable = P2Settings.MaritalSupportReceivedIsTaxable = t;
        }

        /// <summary>
        /// Exposes the live list, so callers can add to or clear it directly.
        /// </summary>
        public List<SupportCaseMessage> Messages { get {return mMessages;} }

        /// <summary>
        /// Dictionaries keyed by object id; OnAddedChild and OnRemovedChild update AllChildren, and
        /// AddRelationship and RemoveUnrelatedPartners update AllPartners.
        /// </summary>
        [DMSerialization (Recurse=true, NoRefs=true, KeyIsOid=true)]
        public Dictionary<String, Partner> AllPartners { get { return mAllPartners; } }
        [DMSerialization (Recurse=true, NoRefs=true, KeyIsOid=true)]
        public Dictionary<String, Child> AllChildren { get { return mAllChildren; } }
        [DMSerialization (Recurse=true, NoRefs=true)]
        public PersonalRelationship PrimaryRelationship { get { return mPrimaryRelationship; } }
        [DMSerialization (Recurse=true, NoRefs=true, KeyIsOid=true)]
        public Dictionary<String, PersonalRelationship> OtherRelationships { get { return mOtherRelationships; } }
        [DMSerialization (Recurse=true, NoRefs=true, KeyIsOid=true)]
        public Dictionary<String, TimeshareSchedule> TimeshareSchedules { get { return mTimeshareSchedules; } }

        /// <summary>
        /// The setter takes any partner without checking it belongs to the primary relationship;
        /// SetRole is the checked way to change it.
        /// </summary>
        protected Partner mPetitioner;
        [DMSerialization]
        public Partner Petitioner
        {
            get { return mPetitioner; }
            set
            {
                mPetitioner = value;
            }
        }

        /// <summary>
        /// Always the other primary partner, derived on every read from whoever is currently
        /// petitioner.
        /// </summary>
        public Partner Respondent
        {
            get { return mPrimaryRelationship.GetMyPartner(Petitioner); }
        }

        /// <summary>
        /// Falls back to the plain word "Petitioner" when the name is null or empty, unlike
        /// NameOrRole, which uses relationship-based labels.
        /// </summary>
        public String PetitionerNameOrRole
        {
            get 
            {
                String n = Petitioner.Name;
                if (n == null || n == "")
                    n = "Petitioner";
                return n;
            }
        }

        public String RespondentNameOrRole
        {
            get 
            {
                String n = Respondent.Name;
                if (n == null || n == "")
                    n = "Respondent";
                return n;
            }
        }

        /// <summary>
        /// True only for domestic partners; setting false stores Divorced, so any other
        /// relationship type present before is replaced.
        /// </summary>
        [DmTrackSetting("Registered Domestic Partners")]
        public Boolean IsRdp
        {
            get { return (mPrimaryRelationship.RelationshipType == RelationshipType.DomesticPartners); }
            set { mPrimaryRelationship.RelationshipType = (value ? RelationshipType.DomesticPartners : RelationshipType.Divorced); }
        }

        [DMSerialization (Recurse=true)]
        public CourtInfo CourtInfo { get { return mCourtInfo; } set { mCourtInfo = value; } }

        private LegalRepresentation mPrimaryRepresentation;

        /// <summary>
        /// Rebuilt on demand for Partner1 with the case attorney whenever the field is null, so the
        /// getter never returns null.
        /// </summary>
        protected LegalRepresentation PrimaryRepresentation
        {
            get
            {
                if (mPrimaryRepresentation == null)
                    mPrimaryRepresentation = new LegalRepresentation(mAttorney, mPrimaryRelationship.Partner1);

                return mPrimaryRepresentation;
            }
            set { mPrimaryRepresentation = value; }
        }

        /// <summary>
        /// Reads and writes the representation type on PrimaryRepresentation, which the getter
        /// above always supplies.
        /// </summary>
        [DMSerialization]
        public LegalRepresentationType LegalRepresentationType { get { return ((PrimaryRepresentation == null)
                                                                                    ? LegalRepresentationType.Attorney
                                                                                    : PrimaryRepresentation.RepType); }
                                                                 set { PrimaryRepresentation.RepType = value; } }
        [DMSerialization (Recurse=true)]
        public Attorney Attorney { get { return mAttorney; } set { mAttorney = value; } }
        [DMSerialization (Recurse=true)]
        public BonusReportSettings VariationReportSettings { get; set; }
        [DMSerialization (Recurse=true)]
        public SmithOstlerReportSettings SmithOstlerReportSettings { get; set; }

        /// <summary>
        /// The getter looks up the client id in AllPartners and throws if that id is not
        /// registered; the setter only changes the representation's client.
        /// </summary>
        [DMSerialization]
        public Partner PrimaryClient
        {
            get { return mAllPartners[PrimaryRepresentation.ClientId]; }
            set { PrimaryRepresentation.Client = value; }
        }

        [DMSerialization (Recurse=true)]
        public Attorney OpposingAttorney { get { return mOpposingAttorney; } }

        [DMSerialization]
        public String Notes { get { return mNotes; } set { mNotes = value; } }

        [DMSerialization]
        public string Title { get; set; }

        [DMSerialization]
        public string County { get; set; }

        /// <summary>
        /// Writes the whole object graph with BinaryFormatter; event subscribers are left out
        /// because their fields are not serialized.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public static void Serialize(SupportCase suppCase, Stream binaryStream)
        {
            BinaryFormatter bin = new BinaryFormatter();
            bin.Serialize(binaryStream, suppCase);
        }

        /// <summary>
        /// Reads a case written by Serialize, then re-subscribes the relationship events before the
        /// case is returned for use.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public static SupportCase Deserialize(Stream binaryStream)
        {
            // Custom binder fixes serialization between compilations (example: VS 2010 and VS 2008)
            BinaryFormatter bin = new BinaryFormatter();
            // The binder has to be assigned before Deserialize is called for it to take part in
            // resolving types.
            bin.Binder = new CustomBinder(); 
            SupportCase sc = (SupportCase)bin.Deserialize(binaryStream);
            sc.postDeserialization();
            return sc;
        }

        /// <summary>
        /// Adds calculation messages.  These are available anytime output should be referenced.  
        /// Depending on the state of calculation, all or no messages will exist.
        /// </summary>
        /// <param name="messages"></param>
        public void AddMessages(List<String> messages)
        {
            // A null list is ignored; each string becomes a new message appended after any
            // existing ones.
            if (messages != null)
            {
                foreach (string mess in messages)
                {
                    Messages.Add(new SupportCaseMessage(mess));
                }
            }
        }

        /// <summary>
        /// Re-subscribes the handlers on the primary relationship and on each primary partner's
        /// NewRelationship; other entries in OtherRelationships get no new subscription here.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected void connectEvents()  // This can/should only be used when setting up new or deserialized objects
        {
            mPrimaryRelationship.OnAddedChild += OnAddedChild;
            mPrimaryRelationship.OnRemovedChild += OnRemovedChild;

            // A partner's NewRelationship may be null, for example after ClearOtherRelationships
            // cleared it.
            if (mPrimaryRelationship.Partner1.NewRelationship != null)
            {
                mPrimaryRelationship.Partner1.NewRelationship.OnAddedChild += OnAddedChild;
                mPrimaryRelationship.Partner1.NewRelationship.OnRemovedChild += OnRemovedChild;
            }

            if (mPrimaryRelationship.Partner2.NewRelationship != null)
            {
                mPrimaryRelationship.Partner2.NewRelationship.OnAddedChild += OnAddedChild;
                mPrimaryRelationship.Partner2.NewRelationship.OnRemovedChild += OnRemovedChild;
            }
        }

        /// <summary>
        /// Adds a new relationship for support.
        /// </summary>
        /// <param name="p">The partner to add a new relationship for partner.NewRelationship.</param>
        /// <returns>The new relationship.</returns>
        public PersonalRelationship AddNewRelationship(Partner p)
        {
            // Creates a NewRelationship only when the partner has none, so repeated calls return
            // the same relationship.
            if (p.NewRelationship == null)
            {
                // The other side is a new blank Partner, and CreateRelationship registers both the
                // relationship and that partner with the case.
                p.NewRelationship = CreateRelationship(p, new Partner());
                p.NewRelationship.ChildNameGenerator = new ChildNameGeneratorAlpha();
            }
            return p.NewRelationship;
        }

        /// <summary>
        /// Adds a new natural/not merely informal relationship between people.  Partners p1 and p2 are
        /// added to our list of known partners if they are not there already.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public PersonalRelationship CreateRelationship(Partner p1, Partner p2)
        {
            // Builds the relationship from the two partners and registers it through
            // AddRelationship.
            PersonalRelationship result;

            result = new PersonalRelationship(p1, p2);
            AddRelationship(result);
            return result;
        }

        /// <summary>
        /// Adds a new relationship.
        /// </summary>
        /// <param name="rel"></param>
        /// <returns></returns>
        public void AddRelationship(PersonalRelationship rel)
        {
            // Relationships are keyed by Id, so adding one with an Id already present replaces the
            // earlier entry.
            mOtherRelationships[rel.Id] = rel;

            // Every partner of the relationship is registered and shares the case's minimum wage
            // calculator; no PartnerSettings are created for them.
            foreach (Partner p in rel.Partners)
            {
                AllPartners[p.Id] = p;
                p.MinWageCalculator = mMinWageCalcutor;
            }

            // OnAddedChild creates fresh ChildSettings for each child, so adding a relationship
            // again resets settings for children it already had.
            foreach (var kid in rel.Children.Values)
            {
                AllChildren[kid.Id] = kid;
                OnAddedChild(rel, kid);
            }

            // Step children are registered the same way as natural children, receiving settings
            // and an AllChildren entry.
            foreach (var kid in rel.StepChildren.Values)
            {
                AllChildren[kid.Id] = kid;
                OnAddedChild(rel, kid);
            }

            // Later changes to the relationship's children reach the case through these handlers.
            rel.OnAddedChild += OnAddedChild;
            rel.OnRemovedChild += OnRemovedChild;
        }

        /// <summary>
        /// Removes a new relationship. This will remove any children not associated/legally tied to another parent/partner.  In 
        /// the event a partner has no relationship, they will be removed from this case.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public void RemoveRelationship(PersonalRelationship r)
        {
            // Only relationships in OtherRelationships can be removed; the call does nothing for
            // any other relationship.
            if (mOtherRelationships.ContainsKey(r.Id) == false)
                return;

            // Partner links that point at r are cleared first, so no partner keeps r as its new or
            // support relationship.
            RemoveNewAndSupportRelationships(r);
            // Dissolving comes before the partner check below, so the Relationships count that
            // check reads is taken after dissolution.
            r.Dissolve();
            // Partners other than the primary two are dropped from AllPartners when they have no
            // remaining relationships.
            RemoveUnrelatedPartners(r);

            mOtherRelationships.Remove(r.Id);

            // Children of r are dropped from AllChildren and passed to OnRemovedChild; step
            // children are not touched by this loop.
            foreach (var kid in r.Children.Values)
            {
                AllChildren.Remove(kid.Id);
                OnRemovedChild(r, kid);
            }

            // Unsubscribes the same handlers that AddRelationship attached.
            r.OnAddedChild -= OnAddedChild;
            r.OnRemovedChild -= OnRemovedChild;
        }

        /// <summary>
        /// Keeps the primary partners and anyone still in another relationship; all other partners
        /// of r leave AllPartners.
        /// </summary>
        private void RemoveUnrelatedPartners(PersonalRelationship r)
        {
            foreach (Partner p in r.Partners)
            {
                if (mPrimaryRelationship.Partners.Contains(p))
                    continue; // Is a known support case partner.

                if (p.Relationships.Count > 0) // Has other relationships?
                    continue; // Cannot remove, because it may participate elsewhere.

                mAllPartners.Remove(p.Id);
            }
        }

        /// <summary>
        /// Clears the new and support relationships of the partners in r that refer to r.
        /// </summary>
        /// <param name="r"></param>
        private void RemoveNewAndSupportRelationships(PersonalRelationship r)
        {
            // Both links are checked separately, since one partner could hold r as either or both.
            foreach (Partner p1 in r.Partners)
            {
                if (p1.NewRelationship == r)
                    p1.NewRelationship = null;
                if (p1.SupportRelationship == r)
                    p1.SupportRelationship = null;
            }
        }

        /// <summary>
        /// Removes all other relatinoships.
        /// </summary>
        public void ClearOtherRelationships()
        {
            // RemoveRelationship changes mOtherRelationships, so the loop runs over a snapshot
            // copy; enumerating the dictionary directly while it changes would throw.
            List<PersonalRelationship> doomed = new List<PersonalRelationship>(mOtherRelationships.Values);

            // This also removes each partner's NewRelationship, clearing the link, and
            // AddNewRelationship will create a fresh one on its next call.
            foreach (PersonalRelationship r in doomed)
            {
                RemoveRelationship(r);
            }
        }

        /// <summary>
        /// Picks the first free name from "Timeshare Schedule 1" to "Timeshare Schedule 100"; with
        /// 1 and 2 taken, the new schedule is named "Timeshare Schedule 3".
        /// </summary>
        public TimeshareSchedule AddTimeshareSchedule()
        {
            TimeshareSchedule tsSched = new TimeshareSchedule();
            string schedName = @"Timeshare Schedule";

            // Each candidate number is checked against every existing schedule name before the
            // next number is tried.
            for (int count = 1; count <= 100; ++count)
            {
                bool alreadyExists = false;
                string testName = schedName + " " + count.ToString();
                foreach (var sched in mTimeshareSchedules.Values)
                {
                    if (sched.Name == testName)
                    {
                        alreadyExists = true;
                        break;
                    }
                }

                // If all 100 numbered names are taken, schedName keeps its unnumbered base value.
                if (alreadyExists == false)
                {
                    schedName = testName;
                    break;
                }
            }

            // A new schedule is registered under its Id, so names and keys are independent of each
            // other.
            tsSched.Name = schedName;
            TimeshareSchedules[tsSched.Id] = tsSched;

            return tsSched;
        }

        /// <summary>
        /// Any child using the removed schedule is switched back to a user-entered time with no
        /// schedule before the schedule is deleted; an unknown id does nothing.
        /// </summary>
        public void RemoveTimeshareSchedule(String id)
        {
            if (TimeshareSchedules.ContainsKey(id))
            {
                var tsSchedule = TimeshareSchedules[id];
                // The loop casts each value to ChildSettings, the type OnAddedChild stores.
                foreach (ChildSettings cs in mChildSettings.Values)
                {
                    if (cs.TimeWithNcpMode == TimeWithNcpMode.Schedule && cs.TimeshareSchedule == tsSchedule)
                    {
                        cs.TimeshareSchedule = null;
                        cs.TimeWithNcpMode = TimeWithNcpMode.User;
                    }
                }
                TimeshareSchedules.Remove(id);
            }
        }

        /// <summary>
        /// Removes by the schedule's Id, with the same child-settings reset as the id overload.
        /// </summary>
        public void RemoveTimeshareSchedule(TimeshareSchedule tsSched)
        {
            RemoveTimeshareSchedule(tsSched.Id);
        }

        /// <summary>
        /// A non-empty name always wins; otherwise the label depends on whether p is Partner1 and
        /// on the primary relationship's state.
        /// </summary>
        public string NameOrRole(Partner p)
        {
            if ((p.Name != null) && (p.Name != ""))
                return p.Name;

            // The role label follows Partner1, not the current Petitioner, so swapping roles with
            // SetRole does not swap these labels.
            bool isPetitioner = (p.Id == PrimaryRelationship.Partner1.Id);
            return GetPartnerNameOrRole(isPetitioner);
        }

        /// <summary>
        /// Checks run in a fixed order: domestic partners, then any children, then divorced or
        /// unmarried, and finally husband and wife for all other relationship types.
        /// </summary>
        private string GetPartnerNameOrRole(bool isPetitioner)
        {
            if (PrimaryRelationship.RelationshipType == RelationshipType.DomesticPartners)
            {
                if (isPetitioner)
                    return "Partner 1";

                return "Partner 2";
            }

            // With at least one child in a relationship that is not a domestic partnership,
            // Partner1 is labelled Father and Partner2 Mother.
            if (PrimaryRelationship.Children.Count > 0)
            {
                if (isPetitioner)
                    return "Father";

                return "Mother";
            }

            if ((PrimaryRelationship.RelationshipType == RelationshipType.Divorced) || (PrimaryRelationship.RelationshipType == RelationshipType.Unmarried))
            {
                if (isPetitioner)
                    return "Partner 1";

                return "Partner 2";
            }

            if (isPetitioner)
                return "Husband";

            return "Wife";
        }

        /// <summary>
        /// Any role other than Petitioner or Respondent yields null.
        /// </summary>
        public Partner GetPartner(CaseRole role)
        {
            switch (role)
            {
            case CaseRole.Petitioner:
                return Petitioner;
            case CaseRole.Respondent:
                return Respondent;
            default:
                return null;
            }
        }

        /// <summary>
        /// Partners outside the primary relationship get None; of the two primary partners, the one
        /// matching mPetitioner is Petitioner and the other is Respondent.
        /// </summary>
        public CaseRole GetRole(Partner p)
        {
            if (mPrimaryRelationship.Partners.Contains(p))
                if (p != mPetitioner)
                    return CaseRole.Respondent;
                else
                    return CaseRole.Petitioner;
            else
                return CaseRole.None;
        }

        /// <summary>
        /// Does nothing for partners outside the primary relationship.
        /// </summary>
        public void SetRole(Partner p, CaseRole role)
        {
            // Petitioner makes p the petitioner; any other role, None included, makes p's partner
            // the petitioner, so p becomes respondent.
            if (mPrimaryRelationship.Partners.Contains(p))
                this.mPetitioner = (role == CaseRole.Petitioner ? p : mPrimaryRelationship.GetMyPartner(p));
        }

        /// <summary>
        /// Any period other than Monthly, including Yearly, switches to Monthly; Monthly switches
        /// to Yearly.
        /// </summary>
        public void toggleDisplayPeriod()
        {
            DisplayPeriod = (DisplayPeriod == TimePeriod.Monthly ? TimePeriod.Yearly : TimePeriod.Monthly);
        }

        public IPartnerSettings GetPartnerSettings(Partner p)
        {
            return GetPartnerSettings(p.Id);
        }

        /// <summary>
        /// Gets partner settings for a given id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Partner, or null if not found.</returns>
        public IPartnerSettings GetPartnerSettings(String id)
        {
            // Linear scan over the settings values matching on the partner's Id; null means no
            // settings exist for that partner.
            foreach (PartnerSettings p in PartnerSettings.Values)
            {
                if (id == p.Partner.Id)
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Keys are the same Child objects; only the settings values are cloned, so the copy can
        /// change without affecting the case.
        /// </summary>
        public Dictionary<Child, IChildSettings> CloneChildSettings()
        {
            Dictionary<Child, IChildSettings> result = new Dictionary<Child, IChildSettings>();

            foreach (Child child in mChildSettings.Keys)
            {
                result[child] = (IChildSettings)mChildSettings[child].Clone();
            }
            return result;
        }

        /// <summary>
        /// Same shape as CloneChildSettings; each value is cast to PartnerSettings before Clone is
        /// called.
        /// </summary>
        public Dictionary<Partner, IPartnerSettings> ClonePartnerSettings()
        {
            Dictionary<Partner, IPartnerSettings> result = new Dictionary<Partner, IPartnerSettings>();

            foreach (Partner partner in mPartnerSettings.Keys)
            {
                result[partner] = (IPartnerSettings)((PartnerSettings)mPartnerSettings[partner]).Clone();
            }
            return result;
        }

        /// <summary>
        /// These support-child lookups always read the primary relationship.
        /// </summary>
        public List<Child> GetNoncustodialSupportChildren(Partner parent)
        {
            return GetNoncustodialChildren(PrimaryRelationship, parent);
        }

        public List<Child> GetCustodialSupportChildren(Partner parent)
        {
            return GetCustodialChildren(PrimaryRelationship, parent);
        }

        public List<Child> GetCustodialSupportChildren(string parentId)
        {
            Partner parent = PrimaryRelationship.GetPartner(parentId);
            return GetCustodialSupportChildren(parent);
        }

        /// <summary>
        /// Hardship children come from the parent's NewRelationship rather than the primary
        /// relationship.
        /// </summary>
        public List<Child> GetCustodialHardshipChildren(Partner parent)
        {
            return GetCustodialChildren(parent.NewRelationship, parent);
        }

        /// <summary>
        /// Combines the parent's custodial children in the primary relationship with those in the
        /// parent's NewRelationship.
        /// </summary>
        public List<Child> GetAllCustodialChildren(Partner parent)
        {
            List<Child> result = GetCustodialSupportChildren(parent);

            result.AddRange(GetCustodialChildren(parent.NewRelationship, parent));

            return result;
        }

        /// <summary>
        /// A null parent returns an empty list; each child of the relationship must have a
        /// ChildSettings entry, or the lookup throws.
        /// </summary>
        public List<Child> GetCustodialChildren(PersonalRelationship relationship, Partner parent)
        {
            List<Child> result = new List<Child>();

            if (parent != null)
            {
                foreach (var child in relationship.Children.Values)
                {
                    // Custodians are compared by Id, not by object reference.
                    if (ChildSettings[child].Custodian.Id == parent.Id)
                        result.Add(child);
                }
            }
            return result;
        }

        /// <summary>
        /// Includes every child whose custodian Id differs from the parent's, including children
        /// with no time with the parent.
        /// </summary>
        public List<Child> GetNoncustodialChildren(PersonalRelationship relationship, Partner parent)
        {
            List<Child> result = new List<Child>();

            if (parent != null)
            {
                foreach (var child in relationship.Children.Values)
                {
                    if (ChildSettings[child].Custodian.Id != parent.Id)
                        result.Add(child);
                }
            }
            return result;
        }

        /// <summary>
        /// Average of p's share of time across non-omitted primary children: p's own custodial
        /// children count as 1 minus TimeWithNcp and the others as TimeWithNcp; shares of 0.8 and
        /// 0.3 average to 0.55.
        /// </summary>
        public decimal GetCustodialTime(Partner p)
        {
            decimal result = 0.0M;
            int count = 0; // Count only those kids we're dealing with.

            // No children, or all omitted, gives 0 rather than dividing by zero.
            if ((PrimaryRelationship.Children == null) || (PrimaryRelationship.Children.Count == 0))
                return 0;

            foreach (var child in PrimaryRelationship.Children.Values)
            {
                IChildSettings cs = ChildSettings[child];
                // Omitted children are skipped and left out of the count, so they do not lower the
                // average.
                if (child.Omit == false)
                {
                    if (cs.Custodian.Id == p.Id)
                        result += 1.0M - cs.TimeWithNcp;
                    else
                        result += cs.TimeWithNcp;
                    ++count;
                }
            }

            if (count <= 0)
                return 0.0M;

            return result / count;
        }

        /// <summary>
        /// Averages CustodialTime over non-omitted children where p is custodian; with no such
        /// children it returns 1, not 0.
        /// </summary>
        public decimal GetCustodialTimeForCustodialKids(Partner p)
        {
            decimal result = 0.0M;
            int count = 0; // Count only those kids we're dealing with.

            if ((PrimaryRelationship.Children == null) || (PrimaryRelationship.Children.Count == 0))
                return 0;

            foreach (var child in PrimaryRelationship.Children.Values)
            {
                IChildSettings cs = ChildSettings[child];
                if ((child.Omit == false) && (cs.Custodian.Id == p.Id))
                {
                    result += cs.CustodialTime;
                    ++count;
                }
            }

            if (count <= 0)
                return 1.0M;

            return result / count;
        }

        /// <summary>
        /// Writes 1 minus pct as every custodial child's TimeWithNcp, so pct 0.8 stores 0.2;
        /// omitted children are updated too.
        /// </summary>
        public void SetCustodialTimeForCustodialKids(Partner p, decimal pct)
        {
            if ((PrimaryRelationship.Children == null) || (PrimaryRelationship.Children.Count == 0))
                return;

            foreach (var child in PrimaryRelationship.Children.Values)
            {
                IChildSettings cs = ChildSettings[child];
                if (cs.Custodian.Id == p.Id)
                    cs.TimeWithNcp = (1.0M - pct);
            }
        }

        /// <summary>
        /// Averages TimeWithNcp over non-omitted children whose custodian is not p, returning 0
        /// when there are none.
        /// </summary>
        public decimal GetCustodialTimeForNcKids(Partner p)
        {
            decimal result = 0.0M;
            int count = 0; // Count only those kids we're dealing with.

            if ((PrimaryRelationship.Children == null) || (PrimaryRelationship.Children.Count == 0))
                return 0;

            foreach (var child in PrimaryRelationship.Children.Values)
            {
                IChildSettings cs = ChildSettings[child];
                if ((child.Omit == false) && (cs.Custodian != p))
                {
                    result += cs.TimeWithNcp;
                    ++count;
                }
            }

            if (count <= 0)
                return 0.0M;

            return result / count;
        }

        /// <summary>
        /// Sets TimeWithNcp to pct for every child whose custodian is not p, omitted children
        /// included.
        /// </summary>
        public void SetCustodialTimeForNcKids(Partner p, decimal pct)
        {
            if ((PrimaryRelationship.Children == null) || (PrimaryRelationship.Children.Count == 0))
                return;

            foreach (var child in PrimaryRelationship.Children.Values)
            {
                IChildSettings cs = ChildSettings[child];
                if (cs.Custodian != p)
                    cs.TimeWithNcp = pct;
            }
        }

        /// <summary>
        /// Returns p's share of time for one child: 1 minus TimeWithNcp if p is custodian,
        /// otherwise TimeWithNcp; an omitted child gives 0.
        /// </summary>
        public decimal GetTimeShare(Partner p, Child k)
        {
            decimal result = 0.0M;

            // Returns 0 whenever the primary relationship has no children, whatever relationship k
            // itself belongs to.
            if ((PrimaryRelationship.Children == null) || (PrimaryRelationship.Children.Count == 0))
                return result;

            IChildSettings cs = ChildSettings[k];
            if (!k.Omit)
            {
                if (cs.Custodian.Id == p.Id)
                    result = 1.0M - cs.TimeWithNcp;
                else
                    result = cs.TimeWithNcp;
            }

            return result;
        }

        /// <summary>
        /// An id that matches no primary partner is ignored.
        /// </summary>
        public void SetCustodialChildren(string parentId, int num)
        {
            Partner p = PrimaryRelationship.GetPartner(parentId);
            if (p != null)
                SetCustodialChildren(p, num);
        }
        /// <summary>
        /// Brings the number of primary children held by parent up or down to newCount; zero or
        /// less removes them all.
        /// </summary>
        public void SetCustodialChildren(Partner parent, int newCount)
        {
            if (newCount <= 0)
            {
                ClearCustodialChildren(parent);
                return;
            }

            List<Child> children = GetCustodialChildren(PrimaryRelationship, parent);

            // Sorted by date of birth and then reversed; only the count is used below, since
            // removal re-sorts.
            children.Sort(SupportUtility.CompareChildrenByDob);
            children.Reverse(); // Most recent first.

            int oldCount = children.Count;

            if (oldCount > newCount)
            {
                ClearOldestCustodialSupportChildren(parent, oldCount - newCount);
            }
            else
            {
                // New children copy the parent's current average custodial time, or start at 0.8
                // when the parent had none.
                decimal custodialTime = (oldCount > 0) ? GetCustodialTimeForCustodialKids(parent) : 0.8M;

                for (int i = oldCount; i < newCount; ++i)
                {
                    // AddChild on the primary relationship fires OnAddedChild, which is what
                    // creates the settings read on the next line.
                    Child newGuy = PrimaryRelationship.AddChild();
                    // The lookup expects ChildSettings to already hold the new child; the cast
                    // matches the type OnAddedChild stores.
                    ChildSettings cs = (ChildSettings)ChildSettings[newGuy];

                    cs.Custodian = parent;
                    cs.CustodialTime = custodialTime;
                }
            }
        }

        /// <summary>
        /// Removes the oldest children.
        /// </summary>
        /// <param name="parent">Clears children's custodian to be someone other this person.</param>
        /// <param name="countToRemove">This is the number to be altered.</param>
        public void ClearOldestCustodialSupportChildren(Partner parent, int countToRemove)
        {
            // Removes countToRemove of parent's custodial primary children from parent's
            // SupportRelationship, taken from the front of the date-of-birth order built below.
            List<Child> children = GetCustodialChildren(PrimaryRelationship, parent);
            // Clamped at zero, so asking to remove 5 of 3 removes all 3; a count of zero or less
            // removes none.
            int remainingCount = System.Math.Max(0, children.Count - countToRemove);

            if (remainingCount < children.Count)
            {
                children.Sort(SupportUtility.CompareChildrenByDob);
                children.Reverse(); // Most recent first.
                Queue<Child> remainingChildren = new Queue<Child>(children);

                // With 3 children and countToRemove 2, remainingCount is 1 and two children are
                // dequeued and removed.
                while (remainingChildren.Count > remainingCount)
                {
                    Child child = remainingChildren.Dequeue();
                    parent.SupportRelationship.RemoveChild(child);
                }
            }
        }

        public void ClearCustodialChildren(string parentId)
        {
            Partner p = PrimaryRelationship.GetPartner(parentId);
            if (p != null)
                ClearCustodialChildren(p);
        }

        /// <summary>
        /// Iterates a list built fresh by GetCustodialSupportChildren, so removing children from
        /// the relationship inside the loop is allowed.
        /// </summary>
        public void ClearCustodialChildren(Partner parent)
        {
            foreach (Child child in GetCustodialSupportChildren(parent))
            {
                PrimaryRelationship.RemoveChild(child);
            }
        }

        /// <summary>
        /// Deep clones serialized object.
        /// </summary>
        /// <returns></returns>
        public object Clone(bool doDeepCopy)
        {
            // Deep copy round-trips the whole case through BinaryFormatter in memory; the copy
            // shares no objects with the original.
            if (doDeepCopy)
            {
                BinaryFormatter bin = new BinaryFormatter();
                MemoryStream ms = new MemoryStream();
                bin.Serialize(ms, this);
                ms.Flush();
                // The stream has to be rewound to the start, or Deserialize would read from the
                // end.
                ms.Position = 0;

                bin = new BinaryFormatter();
                bin.Binder = new CustomBinder();
                // The copy gets its relationship events re-subscribed but has no DataChanged or
                // JurisdictionChanged listeners.
                SupportCase sc = (SupportCase)bin.Deserialize(ms);
                sc.postDeserialization();
                return sc;
            }
            else
            {
                // Shallow copy shares every dictionary, relationship, settings object and event
                // subscriber with the original.
                return this.MemberwiseClone();
            }
        }

        /// <summary>
        /// Must run after any binary deserialization; Deserialize and Clone(true) call it
        /// themselves.
        /// </summary>
        public void postDeserialization()
        {
            connectEvents();
        }

        [DMSerialization]
        [OptionsList("Years")]
        public Int32 Year
        {
            get { return mYear; }
            set
            {
                mYear = value;

                // From 2025 the guideline flag and FC 4061(b) child care allocation are switched
                // on; earlier years get the flag off and a 50/50 split.
                if (mYear >= 2025)
                {
                    UseguidelineCA = true;
                    ChildCareMethod = ChildCareMethod.AllocatePerFc4061b;
                }
                else
                {
                    UseguidelineCA = false;
                    ChildCareMethod = ChildCareMethod.Allocate50_50;
                }

                // Called with the new year on every assignment, even when it is unchanged.
                CaseModel.DefaultCase(value, null);

                //If IRS changes their way of handling income adjustment, we should change this as well:
                ToggleFedDeductibility(value < 2019);
            }
        }

        /// <summary>
        /// Years the US tax calculator supports, returned sorted as strings.
        /// </summary>
        public List<String> Years
        {
            get {
                List<String> result = TaxCalculator.GetAvailableYearsForCalculator(Jurisdiction.US);
                result.Sort();
                return result;
            }
        }

        [DMSerialization]
        public TimePeriod DisplayPeriod
        {
            get {
                // A period whose Display text is null or empty is replaced with Monthly and stored
                // before it is returned.
                if (String.IsNullOrEmpty(mDisplayPeriod.Display))
                {
                    mDisplayPeriod = TimePeriod.Monthly;
                }
                return mDisplayPeriod;
            }
            set { 
                mDisplayPeriod = value;
            }
        }

        [DMSerialization]
        public Boolean RoundFiguresToDollar
        {
            get { return mRoundFiguresToDollar; }
            set { mRoundFiguresToDollar = value; }
        }

        [DMSerialization]
        [DmTrackSetting("Jurisdiction")]
        public Jurisdiction Jurisdiction
        {
            get { return mJuris; }

            set 
            { 
                // The event fires on every assignment, even when the value does not change.
                mJuris = value;
                FireJurisdictionChanged();
            }
        }

        [DMSerialization(Recurse=true)]
        public Dictionary<Partner, IPartnerSettings> PartnerSettings
        {
            get { return mPartnerSettings; }
            // Each settings object is pointed back at this case, which requires every value to be
            // a PartnerSettings.
            set
            {
                mPartnerSettings = value;
                foreach (var ps in mPartnerSettings.Values)
                {
                    ((PartnerSettings)ps).SupportCase = this;
                }
            }
        }
        
        /// <summary>
        /// Shortcuts to the primary relationship's two partners, independent of which one is
        /// petitioner.
        /// </summary>
        public Partner P1 { get { return mPrimaryRelationship.Partner1; } }
        public Partner P2 { get { return mPrimaryRelationship.Partner2; } }

        /// <summary>
        /// Direct dictionary lookups that throw if a primary partner has no settings entry.
        /// </summary>
        public IPartnerSettings P1Settings { get { return mPartnerSettings[mPrimaryRelationship.Partner1]; } }
        public IPartnerSettings P2Settings { get { return mPartnerSettings[mPrimaryRelationship.Partner2]; } }

        [DMSerialization(Recurse=true)]
        public Dictionary<Child, IChildSettings> ChildSettings
        {
            get { return mChildSettings; }
            set { mChildSettings = value; }
        }

        [DMSerialization (Recurse=true)]
        public CustomPropertyManager<Object> CustomSettings
        {
            get { return mCustomSettings; }
            set { mCustomSettings = value; }
        }
        
        [DMSerialization]
        public Boolean IncludeChildCare
        {
            get { return mIncludeChildCare; }
            set { mIncludeChildCare = value; }
        }

        [DMSerialization]
        public Boolean IncludeChildSupport
        {
            get { return mIncludeChildSupport; }
            set { mIncludeChildSupport = value; }
        }

        [DMSerialization]
        public Boolean UseguidelineCA
        {
            get { return mUseguidelineCA; }
            set { mUseguidelineCA = value; }
        }

        protected decimal mUserDefinedChildSupportPayment;
        [DMSerialization]
        public decimal UserDefinedChildSupportPayment
        {
            get { return mUserDefinedChildSupportPayment; }
            set { mUserDefinedChildSupportPayment = value; }
        }

        protected Partner mUserDefinedChildSupportPayer;
        [DMSerialization]
        public Partner UserDefinedChildSupportPayer
        {
            // The first read without an assigned payer stores Partner1, so the default is kept
            // from then on; the spousal support payer below works the same way.
            get { 
                if (mUserDefinedChildSupportPayer == null)
                    mUserDefinedChildSupportPayer = mPrimaryRelationship.Partner1;
                return mUserDefinedChildSupportPayer; }
            set { mUserDefinedChildSupportPayer = value; }
        }

        [DMSerialization]
        public Boolean IncludeSpousalSupport
        {
            get { return mIncludeSpousalSupport; }
            set { mIncludeSpousalSupport = value; }
        }

        protected decimal mUserDefinedSpousalSupportPayment;
        [DMSerialization]
        public decimal UserDefinedSpousalSupportPayment
        {
            get { return mUserDefinedSpousalSupportPayment; }
            set { mUserDefinedSpousalSupportPayment = value; }
        }

        protected Partner mUserDefinedSpousalSupportPayer;
        [DMSerialization]
        public Partner UserDefinedSpousalSupportPayer
        {
            get { 
                if (mUserDefinedSpousalSupportPayer == null)
                    mUserDefinedSpousalSupportPayer = mPrimaryRelationship.Partner1;
                return mUserDefinedSpousalSupportPayer; }
            set { mUserDefinedSpousalSupportPayer = value; }
        }

        [DMSerialization]
        public decimal SsFloatAdjIterThreshold
        {
            get { return mSsFloatAdjIterThreshold; }
            set { mSsFloatAdjIterThreshold = value; }
        }

        [DMSerialization]
        [DmTrackSetting("Child Support Method")]
        public ChildSupportMethod ChildSupportMethod
        {
            get { return mChildSupportMethod; }
            set { mChildSupportMethod = value; }
        }

        [DMSerialization]
        [DmTrackSetting("Addons Calculation Method")]
        public ChildCareMethod ChildCareMethod
        {
            get { return mChildCareMethod; }
            // CpDeduction is never stored; assigning it stores Allocate50_50 instead.
            set { mChildCareMethod = (value == ChildCareMethod.CpDeduction)
                                        ? ChildCareMethod.Allocate50_50
                                        : value; }
        }

        [DMSerialization]
        public ChildSupportLirAdjustment ChildSupportLirAdjustment
        {
            get { return mCsLirAdj; }
            set { mCsLirAdj = value; }
        }

        // This is intended only for a UI model
        /// <summary>
        /// Custom low income threshold.
        /// </summary>
        public Boolean UseCustomLir
        {
            // The inverse view of UseCalculatedLir; setting it writes through that property.
            get { return !mUseCalculatedLIR; }
            set { UseCalculatedLir = !value; }
        }

        /// <summary>
        /// Deactivates customized LIR setting (but keeps LIR value), providing a statutory low income threshold.
        /// </summary>
        [DMSerialization]
        [DmTrackSetting("Use statutory low income threshold")]
        public Boolean UseCalculatedLir
        {
            get { return mUseCalculatedLIR; }
            set { mUseCalculatedLIR = value; }
        }

        /// <summary>
        /// Custom low income threshold.
        /// </summary>
        public Decimal CustomLIR
        {
            get { return mCustomLir; }
            set
            {
                // Only a changed value switches to the custom threshold; assigning the current
                // value leaves UseCalculatedLir alone.
                if (value != mCustomLir)
                {
                    mCustomLir = value;
                    UseCalculatedLir = false;
                }
            }
        }

        /// <summary>
        /// Allow child support formula to determine whether to use adjusted gln for it's formula.
        /// </summary>
        [DMSerialization]
        [DmTrackSetting("Use adjusted guideline net income for child support formula")]
        public Boolean UseAdjustedGlnForCsFormula
        {
            get { return mUseAdjustedGlnForCsFormula; }
            set { mUseAdjustedGlnForCsFormula = value; }
        }
        [DMSerialization]
        [DmTrackSetting("Deduct child support from hardship deduction")]
        public Boolean DeductChildSupportFromHardship
        {
            get { return mDeductChildSupportFromHardship; }
            set { mDeductChildSupportFromHardship = value; }
        }

        [DMSerialization]
        public String SpousalSupportMethod
        {
            get { return mSpousalSupportMethod; }
            set 
            { 
                mSpousalSupportMethod = value;
                // Selecting the user-specified payment shows a modal message and forces floating
                // shares; a null value fails at the Equals call.
                if (mSpousalSupportMethod.Equals("User-specified Payment"))
                {
                    MessageBox.Show("Your selection of user-specified payment as the spousal support formula automatically changes the spousal support adjustment method to Floating shares. See Help for more information.", "Spousal Support Adjustment Method changed", MessageBoxButtons.OK);
                    SSAdjustmentMethod = SSAdjustmentMethod.FloatingShares;
                }
            }
        }

        [DmTrackSetting("User-specified SS formula", true)]
        public bool UserSpecifiedSSMethod
        {
            // True for either of the two user-specified method names, compared as exact strings.
            get { return (SpousalSupportMethod == @"User-specified Payment") || (SpousalSupportMethod == @"User-specified Formula"); }
        }

        public List<String> SpousalSupportMethods
        {
            // A new calculator for the current jurisdiction is created on each read, so the list
            // follows Jurisdiction.
            get { return GdlSupportCalculatorFactory.Create(mJuris).SpousalSupportMethods; }
        }

        [DMSerialization]
        [DmTrackSetting("SS adjustment for tax effects")]
        public SSAdjustmentMethod SSAdjustmentMethod
        {
            get { return mSSAdjustmentMethod; }
            set { mSSAdjustmentMethod = value; }
        }

        [DMSerialization]
        [DmTrackSetting("Adjustment to spousal support for child support")]
        public SSCsAdjustment SSCsAdjustment
        {
            get { return mSSCsAdjustment; }
            set { mSSCsAdjustment = value; }
        }

        [DMSerialization]
        public Decimal CustomSsHeMultiple
        {
            get { return mCustomSsHeMultiple; }
            set { mCustomSsHeMultiple = value; }
        }

        [DMSerialization]
        public Decimal CustomSsLeMultiple
        {
            get { return mCustomSsLeMultiple; }
            set { mCustomSsLeMultiple = value; }
        }

        [DMSerialization]
        public Decimal CustomSsMultiple
        {
            get { return mCustomSsMultiple; }
            set { mCustomSsMultiple = value; }
        }

        [DMSerialization]
        public SSCsAdjustment CustomSsCsAdjustment
        {
            get { return mCustomSsCsAdjustment; }
            set { mCustomSsCsAdjustment = value; }
        }

        [DMSerialization]
        [DmTrackSetting("Hardship Method")]
        public HardshipMethod HardshipMethod
        {
            get { return mHardshipMethod; }
            set { mHardshipMethod = value; }
        }

        [DMSerialization]
        [DmTrackSetting("Hardship Match Percentage")]
        public decimal HardshipMatchPercentage
        {
            get { return mHardshipMatchPercentage; }
            set { mHardshipMatchPercentage = value; }
        }

        [DMSerialization]
        public FsSettings FamilySupportSettings
        {
            get { return mFamilySupportSettings; }
        }

        protected MinWageCalculator mMinWageCalcutor;
        protected FsSettings mFamilySupportSettings;
        protected Boolean mUseCustomLir;

        /// <summary>
        /// January 1 of the case year.
        /// </summary>
        public DateTime CalculationDate
        {
            get { return new DateTime(mYear, 1, 1); }
        }

        /// <summary>
        /// Registers the child and gives it fresh default settings, replacing any settings already
        /// held for that child.
        /// </summary>
        protected void OnAddedChild(PersonalRelationship r, Child kid)
        {
            mAllChildren[kid.Id] = kid;
            mChildSettings[kid] = new ChildSettings(kid, this);
        }

        /// <summary>
        /// A child not in AllChildren is ignored; otherwise both the child and its settings are
        /// dropped.
        /// </summary>
        protected void OnRemovedChild(PersonalRelationship r, Child kid)
        {
            if (mAllChildren.ContainsKey(kid.Id) == false)
                return;

            mAllChildren.Remove(kid.Id);
            mChildSettings.Remove(kid);
        }

        public void FireDataChanged()
        {
            FireDataChanged(true);
        }

        /// <summary>
        /// Handlers receive the recalc flag; FireDataChanged without arguments passes true.
        /// </summary>
        public void FireDataChanged(Boolean recalc)
        {
            if (DataChanged != null)
            {
                DataChanged(this, new SupportCaseEventArgs(recalc));
            }
        }

        public void FireJurisdictionChanged()
        {
            if (JurisdictionChanged != null)
            {
                JurisdictionChanged(this, new SupportCaseEventArgs(true));
            }
        }

        /// <summary>
        /// The parameterless ICloneable form is the shallow MemberwiseClone.
        /// </summary>
        public object Clone()
        {
            return Clone(false);
        }

        /// <summary>
        /// Left empty; event reconnection happens in postDeserialization, which callers run after
        /// deserializing.
        /// </summary>
        public void OnDeserialization(Object sender)
        {
        }
    }
}

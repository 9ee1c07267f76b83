/*
 * Presents one Partner of a support case, together with that partner's PartnerSettings, as a flat
 * set of properties that external commands can read and write. Plain money properties pass the
 * stored figure through the inherited display() on read and normalize() on write. Frequency-named
 * variants (Annual, Monthly, Weekly and others) treat the stored figure as annual and scale it
 * directly. Properties named Super sum several detail fields when read, and when set they put the
 * whole amount into one field and zero the others. Settings are fetched from the case once and
 * then cached. Child counts, hardship children and exemption modes are pushed into the
 * SupportCase, the partner's relationships and both parties' settings. The new-spouse properties
 * wrap the other member of NewRelationship in a fresh composite each time they are accessed.
 */
namespace west.util {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using west.reports;
    using west.support;
    using west.support.util;
    using west.tax;
    using west.tax.us;

    /// <summary>
    /// This class provides a representation of an underlying Partners for use with external commands.
    /// Through this class, you very easily can access fields that are hard to access in the underlying
    /// implementation directly.
    /// </summary>
    public class PartnerComposite : CompositeBase {
        /// <summary>
        /// Written to a new spouse whose name is empty. NewSpouse treats either the empty string or
        /// this exact text as a name that no user has entered.
        /// </summary>
        private const string NewSpouseDefaultName = "New spouse";
        /// <summary>Underlying <see cref="Partner"/>.</summary>
        protected Partner mPartner;
        /// <summary>Maintains state about custodial arrangements for this Partner.</summary>
        protected Dictionary<string, PerChildExpensesComposite> mPerChildExpenses = new Dictionary<string, PerChildExpensesComposite>();
        /// <summary>
        /// Parent case composite. It supplies the SupportCase, the tax year, the display period,
        /// the last day of the tax year and the support-partner lookup. It is also passed on to
        /// every child, per-child-expense and new-spouse composite created here.
        /// </summary>
        protected SupportCaseComposite mCaseData;
        /// <summary>
        /// Filled on the first read of Settings and reused afterwards. The field is private and is
        /// assigned only there, so a composite keeps the first PartnerSettings object the case
        /// returned for as long as the composite lives.
        /// </summary>
        private PartnerSettings mCachedSettings;
        /// <summary>
        /// Becomes true the first time QualifiedDividends is set through this composite, and
        /// nothing in the class resets it. OrdinaryDividends reads it to decide whether to keep the
        /// existing qualified amount or to treat the whole new ordinary amount as qualified.
        /// </summary>
        private bool isQualifiedDividendsModified;

        /// <summary>
        /// Set to true by NewSpouse on the composite it returns when the spouse already has a name
        /// other than the empty string or the default placeholder. The flag lives only on that
        /// composite and is not stored on the Partner.
        /// </summary>
        public bool IsNewSpouseNameModified { get; set; }

        /// <summary>
        /// ElectivePtePayment applies this cap only when the case year is 2021. The monthly cap
        /// uses integer division, 5000000 / 12 = 416666, so the remainder is dropped before
        /// normalize sees the value.
        /// </summary>
        private readonly int PTELimitFor2021 = 5000000;

        /// <summary> Initializes a new instance of that class. </summary>
        /// <param name="p">Underlying <see cref="Partner"/>.</param>
        /// <param name="caseData">Reference to parent <see cref="SupportCaseComposite"/>.</param>
        public PartnerComposite(Partner p, SupportCaseComposite caseData) {
            this.mPartner = p;
            this.mCaseData = caseData;
            // Reads SupportCase and discards the result. This dereferences caseData, so a null
            // argument throws here in the constructor instead of on first use.
            _ = caseData.SupportCase;

            // has a “side effect”: it ensures the correct PerChildExpenses entries for the partner
            this.updatePerChildExpenses();
        }

        public string Id {
            get { return this.mPartner.Id; }
        }

        public virtual SupportCase Case {
            get { return this.mCaseData.SupportCase; }
        }

        public virtual PartnerSettings Settings {
            get {
                // The cast expects the case to return a PartnerSettings for this partner. Any
                // other settings type throws InvalidCastException on first access, and once the
                // field is filled it is not fetched again.
                if (this.mCachedSettings == null) {
                    this.mCachedSettings = (PartnerSettings)this.Case.GetPartnerSettings(this.mPartner);
                }

                return this.mCachedSettings;
            }
        }

        public virtual PartnerComposite SupportPartner {
            // Asks the parent composite for the other party's composite. ExemptionCountMethod uses
            // it to seed that party's user exemption counts.
            get { return this.mCaseData.GetSupportPartner(this); }
        }

        public virtual PartnerSettings SupportPartnerSettings {
            // Looks up the settings keyed by this partner's SupportPartner directly in the case's
            // map, not through the other composite's cache. ExemptionCountMethod writes through it
            // to keep both parties' methods aligned.
            get { return (PartnerSettings)this.Case.PartnerSettings[this.mPartner.SupportPartner]; }
        }

        /// <summary>
        /// Note that this will clear out any calculated results.
        /// </summary>
        protected void updatePerChildExpenses() {
            // Rebuilds the map from scratch, keyed by child Id, with one composite around each
            // entry of the partner's own PerChildExpenses. Children that are no longer in the
            // partner's map disappear, and composites handed out earlier are replaced by new ones.
            this.mPerChildExpenses.Clear();
            foreach (Child c in this.mPartner.PerChildExpenses.Keys) {
                this.mPerChildExpenses[c.Id] = new PerChildExpensesComposite(this.mCaseData, this.mPartner.PerChildExpenses[c]);
            }
        }

        public Partner Partner {
            get { return this.mPartner; }
        }

        public override TimePeriod TargetPeriod {
            get { return this.Case.DisplayPeriod; }
        }

        protected override bool RoundFiguresToDollar {
            get { return this.Case.RoundFiguresToDollar; }
        }

        public Dictionary<string, PerChildExpensesComposite> PerChildExpenses {
            get {
                // The map is rebuilt on every read, so its entries match the partner's current
                // children. A PerChildExpensesComposite obtained from an earlier read is no longer
                // the object held in the map.
                this.updatePerChildExpenses();
                return this.mPerChildExpenses;
            }
        }

        protected Partner NewPartner {
            // Resolves the other member of this partner's NewRelationship. The NewSpouse
            // properties read and write that partner's blindness and date of birth through it.
            get { return this.mPartner.NewRelationship.GetMyPartner(this.mPartner); }
        }

        public PersonalRelationship NewRelationship {
            get { return this.mPartner.NewRelationship; }
        }

        // This is only used in the Income Details and HST Details sections.
        public List<ChildComposite> HardshipChildren {
            get {
                // Builds a new list of new ChildComposite wrappers, one for each child of
                // NewRelationship, on every read. Adding to or removing from the returned list
                // does not change the relationship.
                List<ChildComposite> hardshipChildren = new List<ChildComposite>();
                foreach (Child c in this.NewRelationship.ChildArray) {
                    hardshipChildren.Add(new ChildComposite(c, this.mCaseData));
                }

                return hardshipChildren;
            }
        }

        public List<ChildComposite> StepChildren {
            get {
                List<ChildComposite> stepChildren = new List<ChildComposite>();
                // Same pattern as HardshipChildren, but over the relationship's step children.
                // Each read returns new wrappers.
                foreach (Child c in this.NewRelationship.StepChildArray) {
                    stepChildren.Add(new ChildComposite(c, this.mCaseData));
                }

                return stepChildren;
            }
        }

        public decimal GrossIncome {
            get { return this.display(this.mPartner.GrossIncome); }
        }

        public decimal SelfEmploymentIncome {
            // Reads and writes the same partner field as SelfEmployedIncome further down.
            get { return this.display(this.mPartner.SelfEmployedIncome); }
            set { this.mPartner.SelfEmployedIncome = this.normalize(value); }
        }

        public decimal ShortTermCapitalGains {
            // Shares mPartner.ShortTermCapitalGain with the ShortTermCapitalGain property.
            get { return this.display(this.mPartner.ShortTermCapitalGain); }
            set { this.mPartner.ShortTermCapitalGain = this.normalize(value); }
        }

        public decimal LongTermCapitalGains {
            get { return this.display(this.mPartner.LongTermCapitalGain); }
            set { this.mPartner.LongTermCapitalGain = this.normalize(value); }
        }

        public decimal LongTermLossCarryOver {
            get { return this.display(this.mPartner.LongTermLossCarryOver); }
            set { this.mPartner.LongTermLossCarryOver = this.normalize(value); }
        }
        public decimal LongTermK1Gain {
            get { return this.display(this.mPartner.LongTermK1Gain); }
            set { this.mPartner.LongTermK1Gain = this.normalize(value); }
        }
        public decimal LongTermCapitalDistributions {
            get { return this.display(this.mPartner.LongTermCapitalDistributions); }
            set { this.mPartner.LongTermCapitalDistributions = this.normalize(value); }
        }

        public decimal TotalLongTermCapitalGain {
            get { return this.display(this.mPartner.TotalLongTermCapitalGain); }
            set {
                // Setting the total stores the whole amount as the plain long-term gain through
                // the LongTermCapitalGain setter. It then zeros the K-1 gain, the loss carryover
                // and the capital distributions, so those detail fields no longer hold separate
                // parts.
                this.LongTermCapitalGain = value;
                this.LongTermK1Gain = 0.0M;
                this.LongTermLossCarryOver = 0.0M;
                this.LongTermCapitalDistributions = 0.0M;
            }
        }

        public decimal ShortTermLossCarryOver {
            get { return this.display(this.mPartner.ShortTermLossCarryOver); }
            set { this.mPartner.ShortTermLossCarryOver = this.normalize(value); }
        }

        public decimal ShortTermK1Gain {
            get { return this.display(this.mPartner.ShortTermK1Gain); }
            set { this.mPartner.ShortTermK1Gain = this.normalize(value); }
        }

        public decimal TotalShortTermCapitalGain {
            get { return this.display(this.mPartner.TotalShortTermCapitalGain); }
            set {
                // Same collapsing as the long-term total. The whole amount becomes the plain
                // short-term gain, and the K-1 gain and carryover are zeroed; there is no
                // distributions field on the short-term side.
                this.ShortTermCapitalGain = value;
                this.ShortTermK1Gain = 0.0M;
                this.ShortTermLossCarryOver = 0.0M;
            }
        }

        public FilingStatus RawFilingStatus {
            get { return this.Settings.FilingStatus; }
            set { this.Settings.FilingStatus = value; }
        }

        public string FilingStatus {
            // Converts between the enum and its short text through StringEnumerator. The setter
            // depends on Parse accepting the text the getter produces.
            get { return StringEnumerator<FilingStatus>.ToShortString(this.Settings.FilingStatus); }
            set { this.Settings.FilingStatus = StringEnumerator<FilingStatus>.Parse(value); }
        }

        protected string makeAnnotatedFilingStatus(FilingStatus filingStatus, MfjType mfjType) {
            string s = StringEnumerator<FilingStatus>.ToShortString(filingStatus);

            // Only the married-filing-jointly and married-filing-separately statuses get an arrow.
            // Every other status returns the short string unchanged.
            if (filingStatus == west.tax.us.FilingStatus.MarriedFilingJoint || filingStatus == west.tax.us.FilingStatus.MarriedFilingSeparate) {
                string format = "{0}";

                // The arrow depends on which party this is. For the party whose Id matches
                // mCaseData.p1, MfjType.In gives "S->" and any other type gives "<-S", where S is
                // the short string. The other party gets the reverse. So with p1 In and the other
                // party not In, both show "S->", pointing the same way.
                if (this.Id == this.mCaseData.p1.Id) {
                    format = mfjType == MfjType.In ? "{0}->" : "<-{0}";
                } else {
                    format = mfjType == MfjType.In ? "<-{0}" : "{0}->";
                }

                s = String.Format(format, s);
            }

            return s;
        }

        public string AnnotatedFilingStatus {
            // Annotates the federal status with the federal MfjType. AnnotatedStateFilingStatus
            // uses the state status and StateMfjType instead.
            get { return this.makeAnnotatedFilingStatus(this.RawFilingStatus, this.MfjType); }
        }

        public virtual decimal QualifiedBusinessIncomeDeduction {
            // The getter and setter use different partner fields. Reading returns
            // QualifiedBusinessIncomeDeduction, while writing stores the user override
            // UserQualifiedBusinessIncomeDeduction.
            get { return this.display(this.mPartner.QualifiedBusinessIncomeDeduction); }
            set { this.mPartner.UserQualifiedBusinessIncomeDeduction = this.normalize(value); }
        }


        public FilingStatus RawStateFilingStatus {
            get { return this.Settings.StateFilingStatus; }
            set { this.Settings.StateFilingStatus = value; }
        }

        public string StateFilingStatus {
            // When SplitFilingStatus is off, the getter shows "Use Fed" instead of the stored
            // state status. The setter still parses and stores whatever text it receives.
            get { return this.SplitFilingStatus ? StringEnumerator<FilingStatus>.ToShortString(this.Settings.StateFilingStatus) : "Use Fed"; }
            set { this.Settings.StateFilingStatus = StringEnumerator<FilingStatus>.Parse(value); }
        }

        public string AnnotatedStateFilingStatus {
            // Falls back to the same "Use Fed" text when the state status is not split. Otherwise
            // the arrows follow StateMfjType.
            get { return this.SplitFilingStatus ? this.makeAnnotatedFilingStatus(this.RawStateFilingStatus, this.StateMfjType) : "Use Fed"; }
        }

        public bool SeparatedButQualifiedForFedEITCStatus {
            get { return this.mPartner.SeparatedButQualifiedForFedEITCStatus; }
            set {
                // Written to both the Partner and its PartnerSettings so the two copies match. The
                // getter reads only the Partner copy.
                this.mPartner.SeparatedButQualifiedForFedEITCStatus = value;
                this.Settings.SeparatedButQualifiedForFedEITCStatus = value;
            }
        }

        public FilingStatus RawEffectiveStateFilingStatus {
            // Read-only. The effective state status is whatever the settings report, which can
            // differ from the stored RawStateFilingStatus.
            get { return this.Settings.EffectiveStateFilingStatus; }
        }

        public string EffectiveStateFilingStatus {
            get { return StringEnumerator<FilingStatus>.ToShortString(this.Settings.EffectiveStateFilingStatus); }
        }

        [PropertyMetaAttrib(ShortDescription = "First name of party.", Calculate = true)]
        public string Name {
            get { return this.mPartner.Name; }
            set { this.mPartner.Name = value; }
        }

        [PropertyMetaAttrib(ShortDescription = "Last name of party.", Calculate = true)]
        public string Surname {
            get { return this.mPartner.Surname; }
            set { this.mPartner.Surname = value; }
        }

        [PropertyMetaAttrib(ShortDescription = "First name of party.", Calculate = true)]
        public string NameOrRole {
            // The display text comes from the case's NameOrRole. The setter, however, writes only
            // the first name, so assigning here changes Name.
            get { return this.Case.NameOrRole(this.mPartner); }
            set { this.mPartner.Name = value; }
        }

        public CaseRole Role {
            get { return this.Case.GetRole(this.mPartner); }
            // Role is held by the case for this partner, not on the Partner object itself.
            set { this.Case.SetRole(this.mPartner, value); }
        }

        [DmFormat(Format = "0.##")]
        public decimal CustodialTime {
            // The settings value is multiplied by 100 for display, so 0.35 reads as 35.
            get { return 100.0M * this.Settings.GetCustodialTime(); }
        }

        [DmFormat(Format = "0.##")]
        public decimal TimeWithNcKids {
            get { return System.Math.Round(100.0M * this.Settings.TimeWithNcKids, 2); }

            set {
                // The input is clamped to the range 0 to 50 and stored divided by 100. For
                // example, 60 becomes 50 and is stored as 0.5, and -5 becomes 0. Reading back
                // multiplies by 100 and rounds to two decimals.
                decimal targetHours = System.Math.Max(0.0M, System.Math.Min(value, 50.00M));
                this.Settings.TimeWithNcKids = targetHours / 100.0M;
                // After the partner-level time is stored, each noncustodial support child's
                // TimeWithNcpMode is marked User. Those children's settings are then flagged as
                // user-entered.
                foreach (Child c in this.NoncustodialSupportChildren) {
                    ChildSettings childSetting = this.Case.ChildSettings[c] as ChildSettings;
                    childSetting.TimeWithNcpMode = TimeWithNcpMode.User;
                }
            }
        }

        public decimal MandatoryUnionDues {
            // Same partner field as RequiredUnionDues and the frequency-specific union-dues
            // properties.
            get { return this.display(this.mPartner.RequiredUnionDues); }
            set { this.mPartner.RequiredUnionDues = this.normalize(value); }
        }

        public decimal ChildSupportOutPaid {
            get { return this.display(this.mPartner.ChildSupportOutPaid); }
            set { this.mPartner.ChildSupportOutPaid = this.normalize(value); }
        }

        public decimal MaritalSupportOutPaid {
            get { return this.display(this.mPartner.MaritalSupportOutPaid); }
            set { this.mPartner.MaritalSupportOutPaid = this.normalize(value); }
        }

        public decimal MaritalSupportOutReceived {
            get { return this.display(this.mPartner.MaritalSupportOutReceived); }
            set { this.mPartner.MaritalSupportOutReceived = this.normalize(value); }
        }

        public decimal PartnerSupportPaidOther {
            get { return this.display(this.mPartner.PartnerSupportPaidOther); }
            set { this.mPartner.PartnerSupportPaidOther = this.normalize(value); }
        }

        public decimal DeductibleSupportOutPaid {
            get {
                // Marital support paid is always included. Registered domestic partner support
                // paid is added only when the federal deductibility mode is Deductible. Example:
                // marital 1000 and RDP 400 in Deductible mode give 1400.
                decimal deductibleSupportPaid = this.MaritalSupportOutPaid;
                if (this.DpSupportPaidIsDeductible == DeductibilityMode.Deductible) {
                    deductibleSupportPaid += this.RDPSupportOutPaid;
                }

                return deductibleSupportPaid;
            }
        }

        public decimal NondeductibleSupportOutPaid {
            get {
                // Child support and nondeductible spousal support are always counted here, and RDP
                // support is added only in Nondeductible mode. Between the two properties, RDP
                // support lands in exactly one total when the mode is Deductible or Nondeductible.
                // Example: child 600, spousal 200 and RDP 400 in Nondeductible mode give 1200.
                decimal nondeductibleSupportPaid = this.ChildSupportOutPaid + this.NondeductibleSpousalSupportPaid;
                if (this.DpSupportPaidIsDeductible == DeductibilityMode.Nondeductible) {
                    nondeductibleSupportPaid += this.RDPSupportOutPaid;
                }

                return nondeductibleSupportPaid;
            }
        }
        public decimal RDPSupportOutPaid {
            get { return this.display(this.mPartner.RDPSupportOutPaid); }
            set { this.mPartner.RDPSupportOutPaid = this.normalize(value); }
        }

        public decimal RDPSupportOutReceived {
            get { return this.display(this.mPartner.RDPSupportOutReceived); }
            set { this.mPartner.RDPSupportOutReceived = this.normalize(value); }
        }

        public DateTime RawDateOfBirth {
            get { return this.mPartner.DateOfBirth; }
            set { this.mPartner.DateOfBirth = value; }
        }

        protected string toIso(DateTime d) {
            // Both ISO helpers use XmlConvert in Local mode, so the text carries a local offset
            // and parsing converts back to local time. Malformed text makes XmlConvert.ToDateTime
            // throw FormatException.
            return XmlConvert.ToString(d, XmlDateTimeSerializationMode.Local);
        }

        protected DateTime fromIso(string s) {
            return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Local);
        }

        public string IsoDateOfBirth {
            get { return this.toIso(this.mPartner.DateOfBirth); }
            set {
                this.mPartner.DateOfBirth = this.fromIso(value);
            }
        }

        public string DateOfBirth {
            // Text uses the pattern M/d/yyyy, for example 3/7/1980. The setter uses DateTime.Parse
            // with the current culture and throws FormatException on text it cannot parse.
            get { return this.mPartner.DateOfBirth.ToString("M/d/yyyy"); }
            set { this.mPartner.DateOfBirth = DateTime.Parse(value); }
        }

        public int Age {
            // Age is taken as of the last day of the case's tax year, not as of today.
            get { return this.mPartner.GetAgeAsOf(this.mCaseData.LastDayOfTaxYear); }
        }

        public decimal SuperHardshipDeduction {
            // The total adds three separate partner fields. Setting it zeros extraordinary health
            // expenses and catastrophic losses, then stores the whole amount through
            // HardshipDeduction, which also switches off automatic hardship calculation.
            get { return this.HardshipDeduction + this.ExtraordinaryHealthExpenses + this.UninsuredCatastrophicLosses; }
            set {
                this.ExtraordinaryHealthExpenses = 0.0M;
                this.UninsuredCatastrophicLosses = 0.0M;
                this.HardshipDeduction = value;
            }
        }

        public decimal HardshipDeduction {
            get { return this.display(this.mPartner.HardshipDeduction); }
            set {
                // The flag is cleared before the value is stored. Any hardship deduction entered
                // through this property is therefore marked user-entered.
                this.Settings.CalculateHardshipDeduction = false;
                this.mPartner.HardshipDeduction = this.normalize(value);
            }
        }

        public decimal SsDiscretionaryGdlDeduction {
            get { return this.display(this.mPartner.SsDiscretionaryGdlDeduction); }
            set { this.mPartner.SsDiscretionaryGdlDeduction = this.normalize(value); }
        }

        public decimal OtherGdlDeductions {
            get { return this.display(this.mPartner.OtherGdlDeductions); }
            set { this.mPartner.OtherGdlDeductions = this.normalize(value); }
        }


        public decimal DisallowedBusinessDeduction {
            get { return this.display(this.mPartner.DisallowedBusinessDeduction); }
            set { this.mPartner.DisallowedBusinessDeduction = this.normalize(value); }
        }

        public decimal ChildSupportOutReceived {
            get { return this.display(this.mPartner.ChildSupportOutReceived); }
            set { this.mPartner.ChildSupportOutReceived = this.normalize(value); }
        }

        public decimal CreditForSickLeave {
            get { return this.display(this.mPartner.CreditForSickLeave); }
            set { this.mPartner.CreditForSickLeave = this.normalize(value); }
        }
        public decimal ChildSupportInOwed {
            get { return this.display(this.mPartner.ChildSupportInOwed); }
            set { this.mPartner.ChildSupportInOwed = this.normalize(value); }
        }

        public decimal ImputedIncomeForCs {
            get { return this.display(this.mPartner.ImputedIncomeForCs); }
            set { this.mPartner.ImputedIncomeForCs = this.normalize(value); }
        }

        public string Attorney {
            get { return this.mPartner.Attorney; }
            set { this.mPartner.Attorney = value; }
        }

        public decimal Wages {
            // Wages goes through display and normalize. The Annual, Monthly, Weekly and other
            // frequency properties below read the stored annual figure directly and write it
            // through CoreWages.
            get { return this.display(this.CoreWages); }
            set { this.CoreWages = this.normalize(value); }
        }

        public decimal CoreWages {
            get { return this.mPartner.Wages; }
            set {
                // Every wage written through CoreWages, and so through each wage frequency
                // property and WageHourlyRate, resets MinimumWageOption to None.
                // MinimumWageHrsPerWeek writes mPartner.Wages directly and leaves the option
                // unchanged.
                this.mPartner.MinimumWageOption = MinimumWageOption.None;
                this.mPartner.Wages = value;
            }
        }

        public decimal AnnualWages {
            get { return this.mPartner.Wages; }
            set { this.CoreWages = value; }
        }

        public decimal MonthlyWages {
            // The stored wage is annual. 30000 reads as 2500 per month, and setting 2500 stores
            // 30000.
            get { return this.mPartner.Wages / 12.0M; }
            set { this.CoreWages = value * 12.0M; }
        }

        public decimal WeeklyWages {
            // Uses WeeksPerYear, which is 52. 52000 annual reads as 1000 per week, and setting
            // 1000 stores 52000.
            get { return this.mPartner.Wages / PartnerComposite.WeeksPerYear; }
            set { this.CoreWages = value * PartnerComposite.WeeksPerYear; }
        }

        public decimal BiweeklyWages {
            // 26 periods a year: 26000 annual reads as 1000 per period.
            get { return this.mPartner.Wages / 26.0M; }
            set { this.CoreWages = value * 26.0M; }
        }

        public decimal SemimonthlyWages {
            // 24 periods a year: 24000 annual reads as 1000 per period.
            get { return this.mPartner.Wages / 24.0M; }
            set { this.CoreWages = value * 24.0M; }
        }

        public decimal YearToDateWages {
            // Scales the annual figure by the share of a 365-day year that YtdDays covers.
            // Example: start Jan 1 and year-to-date Jan 31 give 31 days. Setting 3100 stores 3100
            // / (31/365), about 36500, and reading multiplies back by 31/365. The setter needs a
            // nonzero YtdDays because it divides by it.
            get { return this.mPartner.Wages * ((decimal)this.YtdDays / 365); }
            set { this.CoreWages = value / ((decimal)this.YtdDays / 365); }
        }

        public MinimumWageOption MinimumWageOption {
            get { return this.mPartner.MinimumWageOption; }
            set { this.mPartner.MinimumWageOption = value; }
        }

        public DateTime WageRawStartOfYear {
            get { return this.mPartner.WageStartOfYear; }
            set { this.mPartner.WageStartOfYear = value; }
        }

        public string WageIsoStartOfYear {
            get { return this.toIso(this.mPartner.WageStartOfYear); }
            set {
                this.mPartner.WageStartOfYear = this.fromIso(value);
            }
        }

        public string WageStartOfYear {
            get { return this.mPartner.WageStartOfYear.ToString("M/d/yyyy"); }
            set { this.mPartner.WageStartOfYear = DateTime.Parse(value); }
        }

        public DateTime WageRawYearToDate {
            get { return this.mPartner.WageYearToDate; }
            set { this.mPartner.WageYearToDate = value; }
        }

        public string WageIsoYearToDate {
            get { return this.toIso(this.mPartner.WageYearToDate); }
            set {
                this.mPartner.WageYearToDate = this.fromIso(value);
            }
        }

        public string WageYearToDate {
            get { return this.mPartner.WageYearToDate.ToString("M/d/yyyy"); }
            set { this.mPartner.WageYearToDate = DateTime.Parse(value); }
        }

        public int YtdDays {
            // Counts both end dates, so identical start and year-to-date days give 1. A
            // year-to-date one day before the start gives 0, and earlier dates give negative
            // counts.
            get { return (this.WageRawYearToDate - this.WageRawStartOfYear).Days + 1; }
        }

        [DmFormat(Format = "#,0.0")]
        public double MinimumWageHrsPerWeek {
            get { return this.mPartner.MinimumWageHrsPerWeek; }
            set {
                // The new wage is computed from the current hourly rate before the new hours are
                // stored, so the rate stays the same. Example: wages 15600 at 20 hours give 15600
                // / (20 × 52) = 15 an hour; setting 40 hours stores 15 × 40 × 52 = 31200. This
                // needs a nonzero current hour count, because the rate getter divides by it.
                this.mPartner.Wages = this.WageHourlyRate * (decimal)(value * PartnerComposite.WeeksPerYear);

                this.mPartner.MinimumWageHrsPerWeek = value;
            }
        }

        public bool IncludeMinWagesOnReport {
            get { return this.mPartner.IncludeMinWagesOnReport; }
            set { this.mPartner.IncludeMinWagesOnReport = value; }
        }

        [DmFormat(Format = "#,0.00")]
        public decimal WageHourlyRate {
            // Annual wages divided by hours per week times 52. Setting the rate rewrites the wages
            // through CoreWages, which also resets MinimumWageOption to None.
            get { return this.CoreWages / (decimal)(this.MinimumWageHrsPerWeek * PartnerComposite.WeeksPerYear); }
            set { this.CoreWages = value * (decimal)(this.MinimumWageHrsPerWeek * PartnerComposite.WeeksPerYear); }
        }

        [DmFormat(Format = "#,0.00")]
        public double EffectiveMinimumWage {
            // Looks up the minimum wage for the partner's current option and case in
            // MinWageCalculator. Changing the option therefore changes this value without touching
            // the stored wages.
            get { return (double)MinWageCalculator.Get(this.mPartner.MinimumWageOption, this.mCaseData.SupportCase); }
        }

        public decimal TanfReceived {
            get { return this.display(this.mPartner.TanfReceived); }
            set { this.mPartner.TanfReceived = this.normalize(value); }
        }

        public bool Blind {
            get { return this.mPartner.Blind; }
            set { this.mPartner.Blind = value; }
        }

        public bool NewSpouseBlind {
            // Reads and writes the other member of NewRelationship, not this partner.
            get { return this.NewPartner.Blind; }
            set { this.NewPartner.Blind = value; }
        }

        public DateTime NewSpouseRawDateOfBirth {
            get { return this.NewPartner.DateOfBirth; }
            set { this.NewPartner.DateOfBirth = value; }
        }

        public string NewSpouseIsoDateOfBirth {
            get { return this.toIso(this.NewPartner.DateOfBirth); }
            set {
                this.NewPartner.DateOfBirth = this.fromIso(value);
            }
        }

        public string NewSpouseDateOfBirth {
            get { return this.NewPartner.DateOfBirth.ToString("M/d/yyyy"); }
            set { this.NewPartner.DateOfBirth = DateTime.Parse(value); }
        }

        public int NumberOfChildren {
            // Same count as CustodialChildrenCount, but taken from the settings instead of the
            // case's list of custodial support children.
            get { return this.Settings.CustodialChildrenCount; }
        }

        public decimal TaxableInterest {
            get { return this.display(this.mPartner.TaxableInterest); }
            set { this.mPartner.TaxableInterest = this.normalize(value); }
        }

        public decimal TaxExemptInterest {
            get { return this.display(this.mPartner.TaxExemptInterest); }
            set { this.mPartner.TaxExemptInterest = this.normalize(value); }
        }

        public decimal NonqualifiedDividends {
            get { return this.display(this.mPartner.NonqualifiedDividends); }
            set {
                decimal n = this.normalize(value);
                // Splits the ordinary dividends around the entered nonqualified amount. Example:
                // with ordinary 1000, setting 300 stores qualified 700 and nonqualified 300.
                // Setting 1200 stores qualified 0 and nonqualified 1200.
                if (value < this.OrdinaryDividends) {
                    this.mPartner.QualifiedDividends = this.mPartner.OrdinaryDividends - n;
                } else {
                    this.mPartner.QualifiedDividends = 0.0M;
                }

                this.mPartner.NonqualifiedDividends = n;
            }
        }

        public decimal QualifiedDividends {
            get { return this.display(this.mPartner.QualifiedDividends); }
            set {
                // Marks qualified dividends as user-entered, so later OrdinaryDividends edits keep
                // this qualified amount instead of overwriting it.
                this.isQualifiedDividendsModified = true;
                decimal n = this.normalize(value);
                // Mirror of the nonqualified setter. With ordinary 1000, setting qualified 700
                // stores nonqualified 300, and a qualified amount at or above the ordinary total
                // stores nonqualified 0.
                if (value < this.OrdinaryDividends) {
                    this.mPartner.NonqualifiedDividends = this.mPartner.OrdinaryDividends - n;
                } else {
                    this.mPartner.NonqualifiedDividends = 0.0M;
                }

                this.mPartner.QualifiedDividends = n;
            }
        }

        public decimal OrdinaryDividends {
            get { return this.display(this.mPartner.OrdinaryDividends); }
            set {
                // Before any QualifiedDividends entry, the whole ordinary amount is treated as
                // qualified: setting 1000 stores qualified 1000 and nonqualified 0. After such an
                // entry, qualified stays and nonqualified takes the rest: qualified 400 with
                // ordinary 1000 stores nonqualified 600.
                this.mPartner.QualifiedDividends = this.isQualifiedDividendsModified ? this.mPartner.QualifiedDividends : this.normalize(value);
                this.mPartner.NonqualifiedDividends = this.normalize(value) - this.mPartner.QualifiedDividends;
            }
        }

        public decimal DividendsOrInterest {
            // Sums the displayed ordinary dividends with both taxable and tax-exempt interest.
            get { return this.OrdinaryDividends + this.TaxableInterest + this.TaxExemptInterest; }
        }

        public decimal DynamicGainsOperatingLosses {
            // Short- and long-term gains plus other gains, minus both the federal operating losses
            // and the CA net operating loss.
            get { return this.ShortTermCapitalGains + this.LongTermCapitalGains + this.OtherGains - this.OperatingLosses - this.CaNetOperatingLoss; }
        }

        public decimal TaxableRefunds {
            get { return this.display(this.mPartner.TaxableRefunds); }
            set { this.mPartner.TaxableRefunds = this.normalize(value); }
        }

        public decimal AlimonyReceived {
            get { return this.display(this.mPartner.AlimonyReceived); }
            set { this.mPartner.AlimonyReceived = this.normalize(value); }
        }

        public decimal MaritalSupportReceived {
            // Same partner field as AlimonyReceived. Either name reads and writes
            // mPartner.AlimonyReceived.
            get { return this.display(this.mPartner.AlimonyReceived); }
            set { this.mPartner.AlimonyReceived = this.normalize(value); }
        }

        public decimal SelfEmployedIncome {
            get { return this.display(this.mPartner.SelfEmployedIncome); }
            set { this.mPartner.SelfEmployedIncome = this.normalize(value); }
        }

        public decimal OperatingLosses {
            get { return this.display(this.mPartner.OperatingLosses); }
            set { this.mPartner.OperatingLosses = this.normalize(value); }
        }

        public decimal ShortTermCapitalGain {
            get { return this.display(this.mPartner.ShortTermCapitalGain); }
            set { this.mPartner.ShortTermCapitalGain = this.normalize(value); }
        }

        public decimal LongTermCapitalGain {
            get { return this.display(this.mPartner.LongTermCapitalGain); }
            set { this.mPartner.LongTermCapitalGain = this.normalize(value); }
        }

        public decimal OtherGains {
            get { return this.display(this.mPartner.OtherGains); }
            set { this.mPartner.OtherGains = this.normalize(value); }
        }

        public decimal IraDistributions {
            get { return this.display(this.mPartner.IraDistributions); }
            set { this.mPartner.IraDistributions = this.normalize(value); }
        }

        public decimal PensionDistributions {
            get { return this.display(this.mPartner.PensionDistributions); }
            set { this.mPartner.PensionDistributions = this.normalize(value); }
        }

        public decimal RentalIncome {
            get { return this.display(this.mPartner.RentalIncome); }
            set { this.mPartner.RentalIncome = this.normalize(value); }
        }

        public decimal RoyaltiesEtcIncome {
            get { return this.display(this.mPartner.RoyaltiesEtcIncome); }
            set {
                // If the SE-taxable and passive parts together are at least as large in absolute
                // value as the new total, both parts are zeroed before the total is stored.
                // Example: parts of 300 and 200 with a new total of 400 are cleared, while a new
                // total of 600 keeps them. The zeroing runs through their setters, whose check
                // compares 0 with the stored total and so shows no message.
                if (System.Math.Abs(this.RoyaltiesEtcIncomeSEtaxable + this.RoyaltiesEtcIncomePassive) >= System.Math.Abs(value)) {
                    this.RoyaltiesEtcIncomeSEtaxable = this.RoyaltiesEtcIncomePassive = 0.0M;
                }

                this.mPartner.RoyaltiesEtcIncome = this.normalize(value);
            }
        }

        private void CheckTotalRoyaltiesEtcIncome(decimal amount) {
            // Compares absolute values with the stored total. It only shows a message box; the
            // calling setter stores the part afterwards either way. Because it calls
            // MessageBox.Show, setting a part runs UI code and blocks until the user closes the
            // box.
            if (System.Math.Abs(amount) > System.Math.Abs(this.mPartner.RoyaltiesEtcIncome)) {
                string message = "SE Tax/NII tax is greater than Royalties, partnerships, S corporations, trusts, etc.";
                string caption = "Royalties, partnerships, S corporations, trusts, etc.";
                MessageBox.Show(message, caption);
            }
        }

        public decimal RoyaltiesEtcIncomeSEtaxable {
            get { return this.display(this.mPartner.RoyaltiesEtcIncomeSEtaxable); }
            set {
                decimal royaltiesEtcIncomeSETaxable = this.normalize(value);
                this.CheckTotalRoyaltiesEtcIncome(royaltiesEtcIncomeSETaxable); // show MessageBox if RoyaltiesEtcIncomeSEtaxable > RoyaltiesEtcIncome
                this.mPartner.RoyaltiesEtcIncomeSEtaxable = royaltiesEtcIncomeSETaxable;
            }
        }

        public decimal RoyaltiesEtcIncomePassive {
            get { return this.display(this.mPartner.RoyaltiesEtcIncomePassive); }
            set {
                decimal royaltiesEtcIncomePassive = this.normalize(value);
                this.CheckTotalRoyaltiesEtcIncome(royaltiesEtcIncomePassive); // show MessageBox if RoyaltiesEtcIncomePassive > RoyaltiesEtcIncome
                this.mPartner.RoyaltiesEtcIncomePassive = royaltiesEtcIncomePassive;
            }
        }

        public decimal FarmIncome {
            get { return this.display(this.mPartner.FarmIncome); }
            set { this.mPartner.FarmIncome = this.normalize(value); }
        }

        public decimal UnemploymentCompensation {
            get { return this.display(this.mPartner.UnemploymentCompensation); }
            set { this.mPartner.UnemploymentCompensation = this.normalize(value); }
        }

        public decimal SocialSecurityBenefits {
            get { return this.display(this.mPartner.SocialSecurityBenefits); }
            set { this.mPartner.SocialSecurityBenefits = this.normalize(value); }
        }
        public decimal MiscTaxableIncome {
            get { return this.display(this.mPartner.MiscTaxableIncome); }
            set { this.mPartner.MiscTaxableIncome = this.normalize(value); }
        }

        public decimal OtherTaxableIncome {
            get { return this.display(this.mPartner.OtherTaxableIncome); }
        }

        public decimal SuperOtherTaxableIncome {
            get {
                // Adds the partner's other taxable income to capital gains, dividends, interest,
                // retirement and benefit income, and rental, royalty and farm income, minus
                // operating losses. Only the final sum goes through display.
                return this.display(this.mPartner.OtherTaxableIncome
                + this.mPartner.TotalShortTermCapitalGain
                + this.mPartner.TotalLongTermCapitalGain
                + this.mPartner.OtherGains
                + this.mPartner.QualifiedDividends
                + this.mPartner.NonqualifiedDividends
                + this.mPartner.TaxableInterest
                + this.mPartner.PensionDistributions
                + this.mPartner.IraDistributions
                + this.mPartner.SocialSecurityBenefits
                + this.mPartner.UnemploymentCompensation
                - this.mPartner.OperatingLosses
                + this.mPartner.RentalIncome
                + this.mPartner.RoyaltiesEtcIncome
                + this.mPartner.FarmIncome);
            }
            set {
                // Setting collapses everything into MiscTaxableIncome and zeros each component the
                // getter adds. The capital totals go through their setters, so their K-1,
                // carryover and distribution parts are cleared too. The CA net operating loss is
                // also zeroed, and this partner's custom entries in the other-taxable-income
                // manager are reset.
                this.mPartner.MiscTaxableIncome = this.normalize(value);
                this.TotalLongTermCapitalGain = 0.0M;
                this.TotalShortTermCapitalGain = 0.0M;
                this.mPartner.OtherGains = 0.0M;
                this.mPartner.QualifiedDividends = 0.0M;
                this.mPartner.NonqualifiedDividends = 0.0M;
                this.mPartner.TaxableInterest = 0.0M;
                this.mPartner.PensionDistributions = 0.0M;
                this.mPartner.IraDistributions = 0.0M;
                this.mPartner.SocialSecurityBenefits = 0.0M;
                this.mPartner.UnemploymentCompensation = 0.0M;
                this.mPartner.OperatingLosses = 0.0M;
                this.mPartner.CaNetOperatingLoss = 0.0M;
                this.mPartner.RentalIncome = 0.0M;
                this.mPartner.RoyaltiesEtcIncome = 0.0M;
                this.mPartner.FarmIncome = 0.0M;
                this.mPartner.OtherTaxableIncomeManager.resetProperties(this.mPartner.Id);
            }
        }

        public CustomPropertyManager<decimal> OtherTaxableIncomeManager {
            get { return this.mPartner.OtherTaxableIncomeManager; }
            set {
            }
        }

        // Only used for CA, but that only uses Other Taxable Income
        public decimal UnrecapturedSec1250Gain {
            get { return this.display(this.mPartner.UnrecapturedSec1250Gain); }
            set { this.mPartner.UnrecapturedSec1250Gain = this.normalize(value); }
        }

        public decimal SuperNontaxableIncome {
            // Sums combat pay, the partner's NonTaxableIncome, tax-exempt interest and income
            // imputed for child support. Setting the total puts it all in MiscNonTaxableIncome,
            // zeros the named parts and resets this partner's custom entries in the
            // nontaxable-income manager.
            get { return this.display(this.mPartner.NonTaxableCombatPay + this.mPartner.NonTaxableIncome + this.mPartner.TaxExemptInterest + this.mPartner.ImputedIncomeForCs); }
            set {
                this.mPartner.MiscNonTaxableIncome = this.normalize(value);
                this.mPartner.NonTaxableCombatPay = 0.0M;
                this.mPartner.TaxExemptInterest = 0.0M;
                this.mPartner.ImputedIncomeForCs = 0.0M;
                this.mPartner.NonTaxableIncomeManager.resetProperties(this.mPartner.Id);
            }
        }

        public decimal NonTaxableCombatPay {
            get { return this.display(this.mPartner.NonTaxableCombatPay); }
            set { this.mPartner.NonTaxableCombatPay = this.normalize(value); }
        }

        public decimal MiscNonTaxableIncome {
            get { return this.display(this.mPartner.MiscNonTaxableIncome); }
            set { this.mPartner.MiscNonTaxableIncome = this.normalize(value); }
        }

        public decimal NonTaxableIncome {
            get { return this.mPartner.NonTaxableIncome; }
        }

        public CustomPropertyManager<decimal> NonTaxableIncomeManager {
            get { return this.mPartner.NonTaxableIncomeManager; }
            set {
            }
        }

        public decimal TotalAdjustments {
            get {
                if (this.mCaseData.Year > 2017) {
                    // Reading the total has a side effect. For tax years after 2017, it writes
                    // zero to DomesticProductionDed before asking the partner for its total.
                    this.mPartner.DomesticProductionDed = 0;
                }

                return this.display(this.mPartner.TotalAdjustments);
            }

            set {
                // Calls the partner's clearATI before storing the whole amount as
                // OtherAdjustmentsToIncome.
                this.mPartner.clearATI();
                this.mPartner.OtherAdjustmentsToIncome = this.normalize(value);
            }
        }

        public decimal ParentCaAdjustmentToAgi {
            get { return this.display(this.mPartner.ElectivePtePayment + this.mPartner.CaAdjustmentToAgi); }
            set {
                // Example: with an elective PTE payment of 500, setting 800 keeps the 500 and
                // stores 300 as the CA adjustment. Setting 400 sets the PTE payment to 0 and
                // stores all 400 as the CA adjustment.
                if (value <= this.ElectivePtePayment) {
                    this.mPartner.ElectivePtePayment = 0;
                    this.mPartner.CaAdjustmentToAgi = this.normalize(value);
                } else {
                    this.mPartner.CaAdjustmentToAgi = this.normalize(value - this.ElectivePtePayment);
                }
            }
        }

        public decimal DomesticProductionDed {
            get {
                // As with TotalAdjustments, reading for years after 2017 first writes zero, so the
                // value read back is always 0 for those years. The setter also stores 0 for them.
                if (this.mCaseData.Year > 2017) {
                    this.mPartner.DomesticProductionDed = 0;
                }

                return this.display(this.mPartner.DomesticProductionDed);
            }

            set { this.mPartner.DomesticProductionDed = this.mCaseData.Year > 2017 ? 0 : this.normalize(value); }
        }

        public decimal EducatorExpenses {
            get { return this.display(this.mPartner.EducatorExpenses); }
            set { this.mPartner.EducatorExpenses = this.normalize(value); }
        }

        public decimal BusinessExpenses {
            get { return this.display(this.mPartner.BusinessExpenses); }
            set { this.mPartner.BusinessExpenses = this.normalize(value); }
        }

        public decimal IraDeduction {
            get { return this.display(this.mPartner.IraDeduction); }
            set { this.mPartner.IraDeduction = this.normalize(value); }
        }

        public decimal StudentLoanInterest {
            get { return this.display(this.mPartner.StudentLoanInterest); }
            set { this.mPartner.StudentLoanInterest = this.normalize(value); }
        }

        public decimal TuitionAndFees {
            get { return this.display(this.mPartner.TuitionAndFees); }
            set { this.mPartner.TuitionAndFees = this.normalize(value); }
        }

        public decimal HealthSavingsAccountDeduction {
            get { return this.display(this.mPartner.HealthSavingsAccountDeduction); }
            set { this.mPartner.HealthSavingsAccountDeduction = this.normalize(value); }
        }

        public decimal MovingExpenses {
            get { return this.display(this.mPartner.MovingExpenses); }
            set { this.mPartner.MovingExpenses = this.normalize(value); }
        }

        public decimal SuperHealthInsurance {
            // Sums three health insurance fields. Setting the total stores it all as the
            // self-employed deduction and zeros both wage-based fields.
            get { return this.display(this.mPartner.SelfEmployedHealthInsuranceDeduction + this.mPartner.HealthInsurancePreTaxWageDed + this.mPartner.HealthInsuranceWageDed); }
            set {
                this.mPartner.SelfEmployedHealthInsuranceDeduction = this.normalize(value);
                this.mPartner.HealthInsurancePreTaxWageDed = 0.0M;
                this.mPartner.HealthInsuranceWageDed = 0.0M;
            }
        }

        public decimal SelfEmployedHealthInsuranceDeduction {
            // Display and normalize form of the self-employed health insurance deduction. The
            // frequency properties below treat the stored value as annual and divide or multiply
            // by the matching TimePeriod's PeriodsPerYear, without display or normalize.
            get { return this.display(this.PrimarySelfEmployedHealthInsuranceDeduction); }
            set { this.PrimarySelfEmployedHealthInsuranceDeduction = this.normalize(value); }
        }

        public decimal PrimarySelfEmployedHealthInsuranceDeduction {
            get { return this.mPartner.SelfEmployedHealthInsuranceDeduction; }
            set { this.mPartner.SelfEmployedHealthInsuranceDeduction = value; }
        }

        // Express the annualized field in terms of a user choice
        public decimal MonthlySelfEmployedHealthInsuranceDeduction {
            get { return this.mPartner.SelfEmployedHealthInsuranceDeduction / (decimal)TimePeriod.Monthly.PeriodsPerYear; }
            set { this.PrimarySelfEmployedHealthInsuranceDeduction = value * (decimal)TimePeriod.Monthly.PeriodsPerYear; }
        }

        public decimal AnnualSelfEmployedHealthInsuranceDeduction {
            get { return this.mPartner.SelfEmployedHealthInsuranceDeduction; }
            set { this.PrimarySelfEmployedHealthInsuranceDeduction = value; }
        }

        public decimal SemiMonthlySelfEmployedHealthInsuranceDeduction {
            get { return this.mPartner.SelfEmployedHealthInsuranceDeduction / (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
            set { this.PrimarySelfEmployedHealthInsuranceDeduction = value * (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
        }

        public decimal BiWeeklySelfEmployedHealthInsuranceDeduction {
            get { return this.mPartner.SelfEmployedHealthInsuranceDeduction / (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
            set { this.PrimarySelfEmployedHealthInsuranceDeduction = value * (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
        }

        public decimal WeeklySelfEmployedHealthInsuranceDeduction {
            get { return this.mPartner.SelfEmployedHealthInsuranceDeduction / (decimal)TimePeriod.Weekly.PeriodsPerYear; }
            set { this.PrimarySelfEmployedHealthInsuranceDeduction = value * (decimal)TimePeriod.Weekly.PeriodsPerYear; }
        }

        public decimal SelfEmployedSep {
            get { return this.display(this.mPartner.SelfEmployedSep); }
            set { this.mPartner.SelfEmployedSep = this.normalize(value); }
        }

        public decimal EarlyWithdrawalPenalty {
            get { return this.display(this.mPartner.EarlyWithdrawalPenalty); }
            set { this.mPartner.EarlyWithdrawalPenalty = this.normalize(value); }
        }

        public decimal AlimonyPaid {
            get { return this.display(this.mPartner.AlimonyPaid); }
            set { this.mPartner.AlimonyPaid = this.normalize(value); }
        }

        public decimal MaritalSupportPaid {
            get { return this.display(this.mPartner.MaritalSupportPaidCurrentMarriage); }
            set { this.mPartner.MaritalSupportPaidCurrentMarriage = this.normalize(value); }
        }

        public decimal HardshipDependentChildrenCount {
            get { return this.display(this.mPartner.HardshipDependentChildrenCount); }
            set { this.mPartner.HardshipDependentChildrenCount = this.normalize(value); }
        }

        public decimal RDPSupportReceived {
            get { return this.display(this.mPartner.RDPSupportReceived); }
            set { this.mPartner.RDPSupportReceived = this.normalize(value); }
        }

        public decimal RDPSupportPaid {
            get { return this.display(this.mPartner.RDPSupportPaid); }
            set { this.mPartner.RDPSupportPaid = this.normalize(value); }
        }

        public decimal HealthInsuranceWageDed {
            get { return this.display(this.mPartner.HealthInsuranceWageDed); }
            set { this.mPartner.HealthInsuranceWageDed = this.normalize(value); }
        }

        public decimal HealthInsurancePreTaxWageDed {
            // Same arrangement as the self-employed deduction: display and normalize here, with
            // frequency variants that scale the stored annual value by TimePeriod.PeriodsPerYear.
            get { return this.display(this.PrimaryHIPreTaxWageDed); }
            set { this.PrimaryHIPreTaxWageDed = this.normalize(value); }
        }

        public decimal PrimaryHIPreTaxWageDed {
            get { return this.mPartner.HealthInsurancePreTaxWageDed; }
            set { this.mPartner.HealthInsurancePreTaxWageDed = value; }
        }

        public decimal MonthlyHealthInsurancePreTaxWageDed {
            get { return this.mPartner.HealthInsurancePreTaxWageDed / (decimal)TimePeriod.Monthly.PeriodsPerYear; }
            set { this.PrimaryHIPreTaxWageDed = value * (decimal)TimePeriod.Monthly.PeriodsPerYear; }
        }

        public decimal AnnualHealthInsurancePreTaxWageDed {
            get { return this.mPartner.HealthInsurancePreTaxWageDed; }
            set { this.PrimaryHIPreTaxWageDed = value; }
        }

        public decimal SemiMonthlyHealthInsurancePreTaxWageDed {
            get { return this.mPartner.HealthInsurancePreTaxWageDed / (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
            set { this.PrimaryHIPreTaxWageDed = value * (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
        }

        public decimal BiWeeklyHealthInsurancePreTaxWageDed {
            get { return this.mPartner.HealthInsurancePreTaxWageDed / (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
            set { this.PrimaryHIPreTaxWageDed = value * (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
        }

        public decimal WeeklyHealthInsurancePreTaxWageDed {
            get { return this.mPartner.HealthInsurancePreTaxWageDed / (decimal)TimePeriod.Weekly.PeriodsPerYear; }
            set { this.PrimaryHIPreTaxWageDed = value * (decimal)TimePeriod.Weekly.PeriodsPerYear; }
        }

        public decimal RequiredUnionDues {
            // Shares mPartner.RequiredUnionDues with MandatoryUnionDues. The frequency variants
            // below scale the stored annual value the same way as the other payroll fields.
            get { return this.display(this.PrimaryRequiredUnionDues); }
            set { this.PrimaryRequiredUnionDues = this.normalize(value); }
        }

        public decimal PrimaryRequiredUnionDues {
            get { return this.mPartner.RequiredUnionDues; }
            set { this.mPartner.RequiredUnionDues = value; }
        }

        public decimal MonthlyRequiredUnionDues {
            get { return this.mPartner.RequiredUnionDues / (decimal)TimePeriod.Monthly.PeriodsPerYear; }
            set { this.PrimaryRequiredUnionDues = value * (decimal)TimePeriod.Monthly.PeriodsPerYear; }
        }

        public decimal AnnualRequiredUnionDues {
            get { return this.mPartner.RequiredUnionDues; }
            set { this.PrimaryRequiredUnionDues = value; }
        }

        public decimal SemiMonthlyRequiredUnionDues {
            get { return this.mPartner.RequiredUnionDues / (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
            set { this.PrimaryRequiredUnionDues = value * (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
        }

        public decimal BiWeeklyRequiredUnionDues {
            get { return this.mPartner.RequiredUnionDues / (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
            set { this.PrimaryRequiredUnionDues = value * (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
        }

        public decimal WeeklyRequiredUnionDues {
            get { return this.mPartner.RequiredUnionDues / (decimal)TimePeriod.Weekly.PeriodsPerYear; }
            set { this.PrimaryRequiredUnionDues = value * (decimal)TimePeriod.Weekly.PeriodsPerYear; }
        }

        public decimal SuperMandatoryRetirementContributions {
            // The total adds nonqualified and regular mandatory contributions. Setting it zeros
            // the nonqualified part and stores the whole amount as regular mandatory
            // contributions.
            get { return this.display(this.mPartner.NonQualMandatoryRetirementContributions + this.mPartner.MandatoryRetirementContributions); }
            set {
                this.mPartner.NonQualMandatoryRetirementContributions = 0.0M;
                this.mPartner.MandatoryRetirementContributions = this.normalize(value);
            }
        }

        public decimal NonQualMandatoryRetirementContributions {
            get { return this.display(this.PrimaryNonQualMandatoryRetirementContributions); }
            set { this.PrimaryNonQualMandatoryRetirementContributions = this.normalize(value); }
        }

        public decimal PrimaryNonQualMandatoryRetirementContributions {
            get { return this.mPartner.NonQualMandatoryRetirementContributions; }
            set { this.mPartner.NonQualMandatoryRetirementContributions = value; }
        }

        public decimal MonthlyNonQualMandatoryRetirementContributions {
            get { return this.mPartner.NonQualMandatoryRetirementContributions / (decimal)TimePeriod.Monthly.PeriodsPerYear; }
            set { this.PrimaryNonQualMandatoryRetirementContributions = value * (decimal)TimePeriod.Monthly.PeriodsPerYear; }
        }

        public decimal AnnualNonQualMandatoryRetirementContributions {
            get { return this.mPartner.NonQualMandatoryRetirementContributions; }
            set { this.PrimaryNonQualMandatoryRetirementContributions = value; }
        }

        public decimal SemiMonthlyNonQualMandatoryRetirementContributions {
            get { return this.mPartner.NonQualMandatoryRetirementContributions / (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
            set { this.PrimaryNonQualMandatoryRetirementContributions = value * (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
        }

        public decimal BiWeeklyNonQualMandatoryRetirementContributions {
            get { return this.mPartner.NonQualMandatoryRetirementContributions / (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
            set { this.PrimaryNonQualMandatoryRetirementContributions = value * (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
        }

        public decimal WeeklyNonQualMandatoryRetirementContributions {
            get { return this.mPartner.NonQualMandatoryRetirementContributions / (decimal)TimePeriod.Weekly.PeriodsPerYear; }
            set { this.PrimaryNonQualMandatoryRetirementContributions = value * (decimal)TimePeriod.Weekly.PeriodsPerYear; }
        }

        public decimal MandatoryRetirementContributions {
            get { return this.display(this.mPartner.MandatoryRetirementContributions); }
            set { this.mPartner.MandatoryRetirementContributions = this.normalize(value); }
        }

        public decimal PrimaryMandatoryRetirementContributions {
            get { return this.mPartner.MandatoryRetirementContributions; }
            set { this.mPartner.MandatoryRetirementContributions = value; }
        }

        public decimal MonthlyMandatoryRetirementContributions {
            get { return this.mPartner.MandatoryRetirementContributions / (decimal)TimePeriod.Monthly.PeriodsPerYear; }
            set { this.PrimaryMandatoryRetirementContributions = value * (decimal)TimePeriod.Monthly.PeriodsPerYear; }
        }

        public decimal AnnualMandatoryRetirementContributions {
            get { return this.mPartner.MandatoryRetirementContributions; }
            set { this.PrimaryMandatoryRetirementContributions = value; }
        }

        public decimal SemiMonthlyMandatoryRetirementContributions {
            get { return this.mPartner.MandatoryRetirementContributions / (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
            set { this.PrimaryMandatoryRetirementContributions = value * (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
        }

        public decimal BiWeeklyMandatoryRetirementContributions {
            get { return this.mPartner.MandatoryRetirementContributions / (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
            set { this.PrimaryMandatoryRetirementContributions = value * (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
        }

        public decimal WeeklyMandatoryRetirementContributions {
            get { return this.mPartner.MandatoryRetirementContributions / (decimal)TimePeriod.Weekly.PeriodsPerYear; }
            set { this.PrimaryMandatoryRetirementContributions = value * (decimal)TimePeriod.Weekly.PeriodsPerYear; }
        }

        public string LabelSsOnlyDeduction {
            // Adds a suffix only when the stored SS-only deduction is positive. A zero or negative
            // amount yields an empty label.
            get { return this.mPartner.SsDiscretionaryGdlDeduction > 0 ? " (including SS-only deduction)" : ""; }
        }

        public decimal SuperOtherGuidelineDeductions {
            // Job expenses, other deductions, the SS-only deduction and nondeductible spousal
            // support paid, minus the disallowed business deduction. Setting it puts the whole
            // amount in OtherGdlDeductions and zeros the other four fields.
            get { return this.display(this.mPartner.JobRelatedExpenses + this.mPartner.OtherGdlDeductions + this.mPartner.SsDiscretionaryGdlDeduction + this.mPartner.NondeductibleSpousalSupportPaid - this.mPartner.DisallowedBusinessDeduction); }
            set {
                this.mPartner.SsDiscretionaryGdlDeduction = 0.0M;
                this.mPartner.JobRelatedExpenses = 0.0M;
                this.mPartner.OtherGdlDeductions = this.normalize(value);
                this.mPartner.NondeductibleSpousalSupportPaid = 0.0M;
                this.mPartner.DisallowedBusinessDeduction = 0.0M;
            }
        }

        public decimal JobRelatedExpenses {
            get { return this.display(this.mPartner.JobRelatedExpenses); }
            set { this.mPartner.JobRelatedExpenses = this.normalize(value); }
        }

        public decimal ExtraordinaryHealthExpenses {
            get { return this.display(this.mPartner.ExtraordinaryHealthExpenses); }
            set { this.mPartner.ExtraordinaryHealthExpenses = this.normalize(value); }
        }

        public decimal UninsuredCatastrophicLosses {
            get { return this.display(this.mPartner.UninsuredCatastrophicLosses); }
            set { this.mPartner.UninsuredCatastrophicLosses = this.normalize(value); }
        }

        public decimal OtherAdjustmentsToIncome {
            get { return this.display(this.mPartner.OtherAdjustmentsToIncome); }
            set { this.mPartner.OtherAdjustmentsToIncome = this.normalize(value); }
        }

        public decimal SuperItemizedDeductions {
            // Adds five itemized categories and the CA sales tax paid. Setting it stores the whole
            // amount as deductible interest and zeros medical expenses, property tax, charitable
            // contributions and miscellaneous deductions.
            get { return this.display(this.mPartner.MedicalExpenses + this.mPartner.PropertyTax + this.mPartner.DeductibleInterestExpense + this.mPartner.CharitableContributions + this.mPartner.MiscellaneuosItemizedDeductions + this.mPartner.CaStateSalesTaxPaid); }
            set {
                this.mPartner.MedicalExpenses = 0.0M;
                this.mPartner.PropertyTax = 0.0M;
                this.mPartner.DeductibleInterestExpense = this.normalize(value);
                this.mPartner.CharitableContributions = 0.0M;
                this.mPartner.MiscellaneuosItemizedDeductions = 0.0M;
            }
        }

        public decimal MedicalExpenses {
            get { return this.display(this.mPartner.MedicalExpenses); }
            set { this.mPartner.MedicalExpenses = this.normalize(value); }
        }

        public decimal PropertyTax {
            get { return this.display(this.mPartner.PropertyTax); }
            set { this.mPartner.PropertyTax = this.normalize(value); }
        }

        public decimal DeductibleInterestExpense {
            get { return this.display(this.mPartner.DeductibleInterestExpense); }
            set { this.mPartner.DeductibleInterestExpense = this.normalize(value); }
        }

        public decimal CharitableContributions {
            get { return this.display(this.mPartner.CharitableContributions); }
            set { this.mPartner.CharitableContributions = this.normalize(value); }
        }

        public decimal MiscellaneuosItemizedDeductions {
            get { return this.display(this.mPartner.MiscellaneuosItemizedDeductions); }
            set { this.mPartner.MiscellaneuosItemizedDeductions = this.normalize(value); }
        }

        public decimal ChildCarePaid {
            get { return this.display(this.mPartner.ChildCarePaid); }
            set { this.mPartner.ChildCarePaid = this.normalize(value); }
        }

        public decimal HardshipChildCarePaid {
            get { return this.display(this.mPartner.HardshipChildCarePaid); }
            set { this.mPartner.HardshipChildCarePaid = this.normalize(value); }
        }

        // California-specific fields start here. Should probably be pulled into a different class.
        public decimal CaAmtIncomeExclusion {
            get { return this.display(this.mPartner.CaAmtIncomeExclusion); }
            set { this.mPartner.CaAmtIncomeExclusion = this.normalize(value); }
        }

        public decimal CaAdjustmentToAgi {
            get { return this.display(this.mPartner.CaAdjustmentToAgi); }
            set { this.mPartner.CaAdjustmentToAgi = this.normalize(value); }
        }

        public decimal CaAdjustmentToItemizedDeductions {
            get { return this.display(this.mPartner.CaAdjustmentToItemizedDeductions); }
            set { this.mPartner.CaAdjustmentToItemizedDeductions = this.normalize(value); }
        }

        public decimal CaStateSalesTaxPaid {
            get { return this.display(this.mPartner.CaStateSalesTaxPaid); }
            set { this.mPartner.CaStateSalesTaxPaid = this.normalize(value); }
        }

        public decimal CaNetOperatingLoss {
            get { return this.display(this.mPartner.CaNetOperatingLoss); }
            set { this.mPartner.CaNetOperatingLoss = this.normalize(value); }
        }

        public decimal ElectivePtePayment {
            get { return this.display(this.mPartner.ElectivePtePayment); }
            set {
                // Capped only in 2021, and only when the case displays monthly or yearly figures.
                // Monthly entries above 416666 store 416666, and yearly entries above 5000000
                // store 5000000. Other years or periods store the normalized input as given.
                if (this.mCaseData.Year == 2021 && this.mCaseData.DisplayPeriod == TimePeriod.Monthly && value > this.PTELimitFor2021 / 12) {
                    this.mPartner.ElectivePtePayment = (decimal)this.normalize(this.PTELimitFor2021 / 12);
                } else if (this.mCaseData.Year == 2021 && this.mCaseData.DisplayPeriod == TimePeriod.Yearly && value > this.PTELimitFor2021) {
                    this.mPartner.ElectivePtePayment = (decimal)this.normalize(this.PTELimitFor2021);
                } else {
                    this.mPartner.ElectivePtePayment = this.normalize(value);
                }
            }
        }

        public decimal CaAmtNetOperatingLoss {
            get { return this.display(this.mPartner.CaAmtNetOperatingLoss); }
            set { this.mPartner.CaAmtNetOperatingLoss = this.normalize(value); }
        }

        public decimal AmtForeignTaxCredit {
            get { return this.display(this.mPartner.AmtForeignTaxCredit); }
            set { this.mPartner.AmtForeignTaxCredit = this.normalize(value); }
        }

        // end CA-specific fields
        public decimal NondeductibleSpousalSupportPaid {
            get { return this.display(this.mPartner.NondeductibleSpousalSupportPaid); }
            set { this.mPartner.NondeductibleSpousalSupportPaid = this.normalize(value); }
        }

        public decimal SuperAmtInfo {
            get {
                // Sums nine AMT adjustment fields and subtracts the AMT net operating loss
                // deduction. Setting it stores the whole amount as the mortgage interest
                // adjustment and zeros the other nine fields.
                return this.display(this.mPartner.AmtMortgageInterestAjustment
                + this.mPartner.AmtInvestmentInterestExpense
                + this.mPartner.AmtPost1986Depreciation
                + this.mPartner.AmtOtherAdjustments
                + this.mPartner.AmtExcerciseOfIso
                + this.mPartner.AmtPassiveActivities
                + this.mPartner.AmtEstatesAndTrusts
                + this.mPartner.AmtPrivateActivityBondInterest
                + this.mPartner.AmtResearchAndExperimentalCosts
                - this.mPartner.AmtNetOperatingLossDeduction);
            }
            set {
                this.mPartner.AmtMortgageInterestAjustment = this.normalize(value);
                this.mPartner.AmtInvestmentInterestExpense = 0.0M;
                this.mPartner.AmtPost1986Depreciation = 0.0M;
                this.mPartner.AmtOtherAdjustments = 0.0M;
                this.mPartner.AmtExcerciseOfIso = 0.0M;
                this.mPartner.AmtPassiveActivities = 0.0M;
                this.mPartner.AmtEstatesAndTrusts = 0.0M;
                this.mPartner.AmtPrivateActivityBondInterest = 0.0M;
                this.mPartner.AmtResearchAndExperimentalCosts = 0.0M;
                this.mPartner.AmtNetOperatingLossDeduction = 0.0M;
            }
        }

        public decimal AmtMortgageInterestAjustment {
            get { return this.display(this.mPartner.AmtMortgageInterestAjustment); }
            set { this.mPartner.AmtMortgageInterestAjustment = this.normalize(value); }
        }

        public decimal AmtInvestmentInterestExpense {
            get { return this.display(this.mPartner.AmtInvestmentInterestExpense); }
            set { this.mPartner.AmtInvestmentInterestExpense = this.normalize(value); }
        }

        public decimal AmtPost1986Depreciation {
            get { return this.display(this.mPartner.AmtPost1986Depreciation); }
            set { this.mPartner.AmtPost1986Depreciation = this.normalize(value); }
        }

        public decimal AmtOtherAdjustments {
            get { return this.display(this.mPartner.AmtOtherAdjustments); }
            set { this.mPartner.AmtOtherAdjustments = this.normalize(value); }
        }

        public decimal AmtExcerciseOfIso {
            get { return this.display(this.mPartner.AmtExcerciseOfIso); }
            set { this.mPartner.AmtExcerciseOfIso = this.normalize(value); }
        }

        public decimal AmtPassiveActivities {
            get { return this.display(this.mPartner.AmtPassiveActivities); }
            set { this.mPartner.AmtPassiveActivities = this.normalize(value); }
        }

        public decimal AmtEstatesAndTrusts {
            get { return this.display(this.mPartner.AmtEstatesAndTrusts); }
            set { this.mPartner.AmtEstatesAndTrusts = this.normalize(value); }
        }

        public decimal AmtPrivateActivityBondInterest {
            get { return this.display(this.mPartner.AmtPrivateActivityBondInterest); }
            set { this.mPartner.AmtPrivateActivityBondInterest = this.normalize(value); }
        }

        public decimal AmtResearchAndExperimentalCosts {
            get { return this.display(this.mPartner.AmtResearchAndExperimentalCosts); }
            set { this.mPartner.AmtResearchAndExperimentalCosts = this.normalize(value); }
        }

        public decimal AmtNetOperatingLossDeduction {
            get { return this.display(this.mPartner.AmtNetOperatingLossDeduction); }
            set { this.mPartner.AmtNetOperatingLossDeduction = this.normalize(value); }
        }

        public decimal PayrollDeductions {
            get { return this.PostTaxDeductions + this.PreTaxDeductions; }

            // Setting the total puts it all in other pre-tax deductions and, through the PreTax
            // and PostTax setters, clears voluntary retirement, pre-tax health insurance,
            // mandatory retirement and union dues. Example: setting 500 leaves PreTaxDeductions at
            // 500 and PostTaxDeductions at 0.
            set {
                this.PreTaxDeductions = value;
                this.PostTaxDeductions = 0;
            }
        }

        public decimal PostTaxDeductions {
            // Union dues plus mandatory retirement. The setter stores the whole amount as
            // mandatory retirement and zeros the union dues.
            get { return this.display(this.mPartner.RequiredUnionDues + this.mPartner.MandatoryRetirementContributions); }

            set {
                this.MandatoryRetirementContributions = value;
                this.RequiredUnionDues = 0;
            }
        }

        public decimal PreTaxDeductions {
            // Voluntary retirement, other pre-tax deductions and pre-tax health insurance, each
            // already passed through display. The setter keeps only the other pre-tax amount.
            get { return this.VoluntaryRetirement + this.OtherPreTaxDeductions + this.HealthInsurancePreTaxWageDed; }

            set {
                this.OtherPreTaxDeductions = value;
                this.VoluntaryRetirement = 0;
                this.HealthInsurancePreTaxWageDed = 0;
            }
        }

        public decimal VoluntaryRetirement {
            get { return this.display(this.PrimaryVoluntaryRetirement); }
            set { this.PrimaryVoluntaryRetirement = this.normalize(value); }
        }

        public decimal PrimaryVoluntaryRetirement {
            get { return this.mPartner.VoluntaryRetirement; }
            set { this.mPartner.VoluntaryRetirement = value; }
        }

        public decimal AnnualVoluntaryRetirement {
            get { return this.mPartner.VoluntaryRetirement; }
            set { this.PrimaryVoluntaryRetirement = value; }
        }

        public decimal MonthlyVoluntaryRetirement {
            get { return this.mPartner.VoluntaryRetirement / (decimal)TimePeriod.Monthly.PeriodsPerYear; }
            set { this.PrimaryVoluntaryRetirement = value * (decimal)TimePeriod.Monthly.PeriodsPerYear; }
        }

        public decimal SemiMonthlyVoluntaryRetirement {
            get { return this.mPartner.VoluntaryRetirement / (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
            set { this.PrimaryVoluntaryRetirement = value * (decimal)TimePeriod.Semi_monthly.PeriodsPerYear; }
        }

        public decimal BiWeeklyVoluntaryRetirement {
            get { return this.mPartner.VoluntaryRetirement / (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
            set { this.PrimaryVoluntaryRetirement = value * (decimal)TimePeriod.Bi_weekly.PeriodsPerYear; }
        }

        public decimal WeeklyVoluntaryRetirement {
            get { return this.mPartner.VoluntaryRetirement / (decimal)TimePeriod.Weekly.PeriodsPerYear; }
            set { this.PrimaryVoluntaryRetirement = value * (decimal)TimePeriod.Weekly.PeriodsPerYear; }
        }

        public decimal OtherPreTaxDeductions {
            get { return this.display(this.mPartner.OtherPreTaxDeductions); }
            set { this.mPartner.OtherPreTaxDeductions = this.normalize(value); }
        }
        public bool AutoExemptionMode {
            // A bool view of ExemptionCountMethod. True selects Automatic, and false selects User,
            // which can seed the user counts.
            get { return this.Settings.ExemptionCountMethod == ExemptionCountMethod.Automatic; }

            set {
                if (value) {
                    this.ExemptionCountMethod = ExemptionCountMethod.Automatic;
                } else {
                    this.ExemptionCountMethod = ExemptionCountMethod.User;
                }
            }
        }

        public ExemptionCountMethod ExemptionCountMethod {
            get { return this.Settings.ExemptionCountMethod; }
            set {
                // Only a switch into User from another method seeds the user counts, for this
                // partner and the support partner, from the automatic rules. Setting User while
                // already in User keeps the entered counts. The check must run before the new
                // method is stored. Both parties' methods are then set to the same value.
                if (this.Settings.ExemptionCountMethod != ExemptionCountMethod.User && value == ExemptionCountMethod.User) {
                    this.initUserExemptions();
                    this.initUserExemptions(this.SupportPartner);
                }

                this.Settings.ExemptionCountMethod = value;
                this.SupportPartnerSettings.ExemptionCountMethod = value;
            }
        }

        protected void initUserExemptions() {
            this.initUserExemptions(this);
        }

        protected void initUserExemptions(PartnerComposite p) {
            PartnerSettings s = p.Settings;
            Exemptions e = s.UserExemptions;
            // Seeds from the count that leaves out children claimed only through married filing
            // jointly out. All four child counts start at that number, the spouse count is 1 only
            // when IsMfjOut, and the personal count is 1. Special is left as it was.
            int dependentExemptions = p.GetPartnerDependentExemptions();
            e.Dependent = dependentExemptions;
            e.CtcKids = dependentExemptions;
            e.CccKids = dependentExemptions;
            e.EicKids = dependentExemptions;
            e.Spouse = s.IsMfjOut ? 1 : 0;
            e.Personal = 1;
        }

        protected void clearUserExemptions(PartnerComposite p) {
            Exemptions e = p.Settings.UserExemptions;
            e.Dependent = 0;
            e.CtcKids = 0;
            e.CccKids = 0;
            e.EicKids = 0;
            e.Spouse = 0;
            e.Personal = 0;
        }

        public int SuperExemptions {
            // In User mode these read the user counts. In automatic mode they read the partner
            // dependent count, the personal count of 1 and the IsMfjOut spouse count, plus Special
            // in both cases.
            get { return this.PartnerDependentExemptions + this.SpecialExemptions + this.PersonalExemptions + this.PartnerSpouseExemptions; }

            // Note that we are not allowing the use of negative values on these supped up exemptions...
            set {
                // Switching to User may first seed counts from the automatic rules. The lines
                // below then overwrite every count except the spouse count when the status is not
                // MFJ.
                this.ExemptionCountMethod = ExemptionCountMethod.User;
                int c = value;
                // Example: 4 under MFJ with 2 custodial children gives personal 1, spouse 1,
                // dependent 2, CTC 2, EIC 2, CCC 2 and special 0. Under another status the spouse
                // count keeps its old value and 3 of the 4 go to dependents.
                if (c >= 1) {
                    this.Settings.UserExemptions.Personal = 1;
                    c -= 1;
                } else {
                    this.Settings.UserExemptions.Personal = 0;
                }

                if (this.Settings.FilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint) {
                    if (c >= 1) {
                        this.Settings.UserExemptions.Spouse = 1;
                        c -= 1;
                    } else {
                        this.Settings.UserExemptions.Spouse = 0;
                    }
                }

                // try to count the custodial children as qualified dependents
                int cKids = this.CustodialChildrenCount;
                // The EIC and CCC counts follow the custodial children count, whatever total is
                // being set.
                this.Settings.UserExemptions.EicKids = cKids;
                this.Settings.UserExemptions.CccKids = cKids;

                // Whatever is left after personal and spouse becomes both the dependent and CTC
                // count. Zero or a negative input leaves both at 0.
                if (c >= 1) {
                    this.Settings.UserExemptions.Dependent = c;
                    this.Settings.UserExemptions.CtcKids = c;
                } else {
                    this.Settings.UserExemptions.Dependent = 0;
                    this.Settings.UserExemptions.CtcKids = 0;
                }

                this.Settings.UserExemptions.Special = 0;
            }
        }

        public int PersonalExemptions {
            get {
                if (this.ExemptionCountMethod == ExemptionCountMethod.User) {
                    return this.Settings.UserExemptions.Personal;
                }

                // In automatic mode the personal exemption is always 1.
                return 1;
            }

            set {
                this.ExemptionCountMethod = ExemptionCountMethod.User;
                this.Settings.UserExemptions.Personal = value;
            }
        }

        public int SpouseExemptions {
            get {
                if (this.ExemptionCountMethod == ExemptionCountMethod.User) {
                    return this.Settings.UserExemptions.Spouse;
                }

                // Automatic mode grants a spouse exemption only for MFJ. PartnerSpouseExemptions
                // uses IsMfjOut instead.
                return this.Settings.FilingStatus == west.tax.us.FilingStatus.MarriedFilingJoint ? 1 : 0;
            }

            set {
                this.ExemptionCountMethod = ExemptionCountMethod.User;
                this.Settings.UserExemptions.Spouse = value;
            }
        }

        public int PartnerSpouseExemptions {
            get {
                if (this.ExemptionCountMethod == ExemptionCountMethod.User) {
                    return this.Settings.UserExemptions.Spouse;
                }

                return this.Settings.IsMfjOut ? 1 : 0;
            }

            set {
                // Only 0 or 1 is accepted. Any other value is ignored without switching to User
                // mode.
                if (value == 1 || value == 0) {
                    this.SpouseExemptions = value;
                }
            }
        }

        protected int GetDependentExemptions() {
            return this.GetDependentExemptions(this.Case, true);
        }

        protected int GetPartnerDependentExemptions() {
            return this.GetDependentExemptions(this.Case, false);
        }

        // includeMfjInExemptions comes into play only if there are custodial supported kids...
        // if this is false, then it doesn't include kids claimed because you are married filing jointly out...
        public int GetDependentExemptions(SupportCase suppCase, bool includeMfjInExemptions) {
            int exemptionCount = 0;
            foreach (Child c in this.Partner.Dependents.Values) {
                if (this.Settings.ReceivesExemption(c, includeMfjInExemptions) == true) {
                    exemptionCount++;
                }
            }

            return exemptionCount;
        }

        public int DependentExemptions {
            get {
                if (this.ExemptionCountMethod == ExemptionCountMethod.User) {
                    return this.Settings.UserExemptions.Dependent;
                }

                return this.GetDependentExemptions();
            }

            set {
                this.ExemptionCountMethod = ExemptionCountMethod.User;
                // Example: with user dependents 2 and CTC 2, setting 4 gives delta 2 and CTC 4.
                // Setting 1 afterwards gives CTC min(1, 4) = 1. CTC grows with increases and is
                // capped at the new dependent count on decreases.
                int delta = value - this.Settings.UserExemptions.Dependent;
                this.Settings.UserExemptions.Dependent = value;
                if (delta > 0) {
                    this.Settings.UserExemptions.CtcKids += delta;
                } else if (delta < 0) {
                    this.Settings.UserExemptions.CtcKids = System.Math.Min(value, this.Settings.UserExemptions.CtcKids);
                }
            }
        }

        public int PartnerDependentExemptions {
            get {
                if (this.ExemptionCountMethod == ExemptionCountMethod.User) {
                    return this.Settings.UserExemptions.Dependent;
                }

                // Differs from DependentExemptions only in automatic mode, where children claimed
                // through married filing jointly out are left out.
                return this.GetPartnerDependentExemptions();
            }

            set { this.DependentExemptions = value; }
        }

        public int SpecialExemptions {
            get { return this.Settings.UserExemptions.Special; }
            set { this.Settings.UserExemptions.Special = value; }
        }

        public int QualifiedCccKids {
            // These getters read the user counts even in automatic mode. Each setter switches to
            // User mode before storing.
            get { return this.Settings.UserExemptions.CccKids; }
            set {
                this.ExemptionCountMethod = ExemptionCountMethod.User;
                this.Settings.UserExemptions.CccKids = value;
            }
        }

        public int QualifiedEicKids {
            get { return this.Settings.UserExemptions.EicKids; }
            set {
                this.ExemptionCountMethod = ExemptionCountMethod.User;
                this.Settings.UserExemptions.EicKids = value;
            }
        }

        public int QualifiedCtcKids {
            get { return this.Settings.UserExemptions.CtcKids; }
            set {
                this.ExemptionCountMethod = ExemptionCountMethod.User;
                this.Settings.UserExemptions.CtcKids = value;
            }
        }

        public Exemptions UserExemptions {
            get { return this.Settings.UserExemptions; }
        }

        public bool LivedWithSpouse {
            get { return this.mPartner.LivedWithSpouse; }
            set { this.mPartner.LivedWithSpouse = value; }
        }

        // number of children assigned to the Partner. maintain state in the library (!) if you want to segment kids by partner
        public int CustodialChildrenCount {
            get { return this.CustodialSupportChildren.Count; }
            set {
                // Nothing happens when the count is unchanged. Otherwise the count is capped at
                // MaxChildren, so 30 asks the case for 25.
                if (value != this.CustodialChildrenCount) {
                    int countToSet = System.Math.Min(PartnerComposite.MaxChildren, value);
                    this.Case.SetCustodialChildren(this.mPartner, countToSet);
                }
            }
        }

        public List<Child> CustodialSupportChildren {
            // Each read asks the case for a list, so the result reflects the case's current
            // assignment of children.
            get { return this.Case.GetCustodialSupportChildren(this.mPartner); }
        }

        public List<Child> NoncustodialSupportChildren {
            get { return this.Case.GetNoncustodialSupportChildren(this.mPartner); }
        }

        public List<Child> AllCustodialChildren {
            get { return this.Case.GetAllCustodialChildren(this.mPartner); }
        }

        public void ClearOldestCustodialSupportChildren(int countToRemove) {
            this.Case.ClearOldestCustodialSupportChildren(this.mPartner, countToRemove);
        }

        public void ClearCustodialSupportChildren() {
            this.Case.ClearCustodialChildren(this.mPartner);
        }

        public double HardshipChildrenFactor {
            get { return SupportUtility.CalculateHardshipValue(this.mPartner, this.Case); }
            set {
                double targetCount = value;
                double currentCount = this.HardshipChildrenFactor;
                // Exact double comparison. Any difference, however small, triggers the rebuild
                // below.
                if (targetCount != currentCount) {
                    double numCreated = currentCount;
                    // Lowering the factor, or raising it when the case asks for overwrites, clears
                    // children from every relationship except the support relationship and
                    // rebuilds from zero. Otherwise new children are added on top of the current
                    // total.
                    if (targetCount < currentCount || this.mCaseData.OverwriteKidsWhenIncreasingHsFactor) {
                        foreach (PersonalRelationship rel in this.mPartner.Relationships.Values) {
                            if (rel != this.mPartner.SupportRelationship) {
                                rel.ClearChildren();
                            }
                        }

                        numCreated = 0.0;
                    }

                    Dictionary<Child, IChildSettings> childSettings = this.Case.ChildSettings;

                    // Adds children to NewRelationship with this partner as custodian until the
                    // running total reaches the target. Example: from 0 to 2.5 adds two children
                    // of 1.0 and one of 0.5. Without overwrite, going from 1.0 to 1.7 adds one
                    // child of 0.7.
                    while (numCreated < targetCount) {
                        Child c = this.mPartner.NewRelationship.AddChild();
                        ChildSettings cSettings = (ChildSettings)childSettings[c];
                        cSettings.Custodian = this.mPartner;
                        if (targetCount - numCreated >= 1.0) {
                            cSettings.HardshipValue = 1.0;
                            numCreated += 1.0;
                        } else {
                            // Note that the default behavior is for the recipient to be the default custodian for kids, so the above code puts
                            // us in that situation, too, and we don't need to do anything special
                            cSettings.HardshipValue = (targetCount - numCreated);
                            numCreated = targetCount;
                            if (cSettings.HardshipValue < 1.0) {
                                // setting the recipient exemption to not be true, but setting the custodian -
                                // in this way, if the child ends up being promoted to requiring an exemption,
                                // we'll be done with the right custodian in place (which we wouldn't be if we just
                                // set the exemption to true to start with), and right now, we'll be getting the right
                                // ratio of kids.
                                cSettings.HardshipExemption = false;
                                // The fractional child gets no hardship exemption, and custody
                                // moves to the other member of NewRelationship.
                                cSettings.Custodian = this.mPartner.NewRelationship.GetMyPartner(this.mPartner);
                            }
                        }
                    }
                }
            }
        }

        public decimal Addons {
            get { return this.display(this.mPartner.GetAddOnsIn()); }
            set {
                Dictionary<string, Child> children = this.mPartner.SupportRelationship.Children;
                // With no support children, nothing is changed. Otherwise the amount is split
                // evenly as child care, so 900 over three children gives 300 each, and travel and
                // uninsured health are zeroed for each child.
                if (children != null && children.Count > 0) {
                    Dictionary<string, PerChildExpensesComposite> compChildExpenses = this.PerChildExpenses;
                    foreach (Child c in children.Values) {
                        // Every support-relationship child needs an entry in the partner's
                        // PerChildExpenses. A missing Id makes the dictionary indexer throw
                        // KeyNotFoundException.
                        PerChildExpensesComposite pce = compChildExpenses[c.Id];
                        pce.ChildCareExpenses = value / children.Count;
                        pce.TravelExpenses = 0;
                        pce.UninsHealthExpenses = 0;
                    }
                }
            }
        }

        public decimal ChildCareAddons {
            get { return this.display(this.mPartner.ChildCarePaidIn); }
            set {
                Dictionary<string, Child> children = this.mPartner.SupportRelationship.Children;
                if (children != null && children.Count > 0) {
                    Dictionary<string, PerChildExpensesComposite> compChildExpenses = this.PerChildExpenses;
                    foreach (Child c in children.Values) {
                        PerChildExpensesComposite pce = compChildExpenses[c.Id];
                        // Splits only child care evenly. Travel and uninsured health amounts are
                        // left as they are.
                        pce.ChildCareExpenses = value / children.Count;
                    }
                }
            }
        }

        public decimal TravelAddons {
            get { return this.display(this.mPartner.TravelExpenses); }
            set {
                Dictionary<string, Child> children = this.mPartner.SupportRelationship.Children;
                if (children != null && children.Count > 0) {
                    Dictionary<string, PerChildExpensesComposite> compChildExpenses = this.PerChildExpenses;
                    foreach (Child c in children.Values) {
                        PerChildExpensesComposite pce = compChildExpenses[c.Id];
                        pce.TravelExpenses = value / children.Count;
                    }
                }
            }
        }

        public decimal UninsuredHealthAddons {
            get { return this.display(this.mPartner.UninsHealthExpenses); }
            set {
                Dictionary<string, Child> children = this.mPartner.SupportRelationship.Children;
                if (children != null && children.Count > 0) {
                    Dictionary<string, PerChildExpensesComposite> compChildExpenses = this.PerChildExpenses;
                    foreach (Child c in children.Values) {
                        PerChildExpensesComposite pce = compChildExpenses[c.Id];
                        pce.UninsHealthExpenses = value / children.Count;
                    }
                }
            }
        }

        public Dictionary<Child, decimal> PerChildTimeShare {
            get {
                Dictionary<Child, decimal> ret = new Dictionary<Child, decimal>();
                Dictionary<string, Child> children = this.mPartner.SupportRelationship.Children;
                Dictionary<Child, IChildSettings> childSettings = this.Case.ChildSettings;
                if (children != null && children.Count > 0) {
                    foreach (Child c in children.Values) {
                        ChildSettings cs = childSettings[c] as ChildSettings;
                        // For each support child, the value is the child's custodial time when
                        // this partner is the custodian, and the time with the noncustodial parent
                        // otherwise. No support children gives an empty dictionary.
                        ret[c] = cs.Custodian.Id == this.mPartner.Id ? cs.CustodialTime : cs.TimeWithNcp;
                    }
                }

                return ret;
            }
        }
        [DmTrackSetting("Registered Domestic Partner")]
        public bool UseDomesticPartnerRules {
            get { return this.Settings.UseDomesticPartnerRules; }
            set { this.Settings.UseDomesticPartnerRules = value; }
        }

        [DmTrackSetting("Include Federal Taxes")]
        public bool Include {
            // Include and IncludeFederalTaxes read and write the same IncludeFederalTaxes setting.
            get { return this.Settings.IncludeFederalTaxes; }
            set { this.Settings.IncludeFederalTaxes = value; }
        }

        [DmTrackSetting("Include Social Security")]
        public bool IncludeSocialSecurity {
            get { return this.Settings.IncludeSocialSecurity; }
            set { this.Settings.IncludeSocialSecurity = value; }
        }

        // Self Employment Tax Calc
        [DmTrackSetting("Include Self-employment Taxes")]
        public bool IncludeSet {
            get { return this.Settings.IncludeSet; }
            set { this.Settings.IncludeSet = value; }
        }

        // not medicalcare tax, medicare tax
        [DmTrackSetting("Include Medicare")]
        public bool IncludeMedicare {
            get { return this.Settings.IncludeMedicare; }
            set { this.Settings.IncludeMedicare = value; }
        }

        [DmTrackSetting("NII Tax Basis Method")]
        public bool UseCustomNII {
            get { return this.Settings.UseCalculatedNII; }
            set { this.Settings.UseCalculatedNII = value; }
        }

        [DmTrackSetting("Custom NII Tax Basis")]
        public decimal MedicareNIIBasis {
            get { return this.Settings.CustomNiiBasis; }
            set { this.Settings.CustomNiiBasis = value; }
        }

        [DmTrackSetting("Include State Taxes")]
        public bool IncludeStateTaxes {
            get { return this.Settings.IncludeStateTaxes; }
            set { this.Settings.IncludeStateTaxes = value; }
        }

        [DmTrackSetting("Include Child Care Credit")]
        public bool IncludeCcdc {
            get { return this.Settings.IncludeCcdc; }
            set { this.Settings.IncludeCcdc = value; }
        }

        [DmTrackSetting("Include Child Tax Credit")]
        public bool IncludeCtc {
            get { return this.Settings.IncludeCtc; }
            set { this.Settings.IncludeCtc = value; }
        }

        [DmTrackSetting("Include Additional(refundable) Child Tax Credit")]
        public bool IncludeRefundableCtc {
            get { return this.Settings.IncludeRefundableCtc; }
            set { this.Settings.IncludeRefundableCtc = value; }
        }

        [DmTrackSetting("Include Earned Income Credit")]
        public bool IncludeEic {
            get { return this.Settings.IncludeEic; }
            set { this.Settings.IncludeEic = value; }
        }

        [DmTrackSetting("Include AEIC")]
        //Include Additional (refundable) Earned Income Credit
        public bool IncludeAeic {
            get { return this.Settings.IncludeAeic; }
            set { this.Settings.IncludeAeic = value; }
        }
        [DmTrackSetting("Include Non-taxable Combat Pay For EIC")]
        //US-2562 Combat Pay Not Taken into Account for EIC
        public bool IncludeNonTaxableCombatPayForEic {
            get { return this.Settings.IncludeNonTaxableCombatPayForEic; }
            set { this.Settings.IncludeNonTaxableCombatPayForEic = value; }
        }

        public void ShowRDPNonTaxableWarnMsg(string colName) {
            string message = "Generally, alimony paid is Taxable on your CA tax return.";
            string caption = colName;
            MessageBox.Show(message, caption);
        }

        public void ShowRDPDeductibleWarnMsg(string colName) {
            string message = "Generally, alimony paid is deductible on your CA tax return.";
            string caption = colName;
            MessageBox.Show(message, caption);
        }

        [DmTrackSetting("Domestic Partner Support Paid Deductiblility")]
        public DeductibilityMode DpSupportPaidIsDeductible {
            get { return this.Settings.DpSupportPaidIsDeductible; }

            set {
                // Warns when federal is set to Deductible while state is Nondeductible. The
                // message is informational only; the value is stored either way.
                if (value == DeductibilityMode.Deductible && this.DpSupportPaidIsStateDeductible == DeductibilityMode.Nondeductible) {
                    this.ShowRDPDeductibleWarnMsg("Federal Registered domestic partner support deductibility");
                }

                this.Settings.DpSupportPaidIsDeductible = value;
            }
        }

        [DmTrackSetting("Domestic Partner Support Paid State Deductiblility")]
        public DeductibilityMode DpSupportPaidIsStateDeductible {
            get { return this.Settings.DpSupportPaidIsStateDeductible; }

            set {
                // Warns when state is set to Nondeductible while federal is Deductible, using the
                // same deductibility message as the federal setter.
                if (value == DeductibilityMode.Nondeductible && this.DpSupportPaidIsDeductible == DeductibilityMode.Deductible) {
                    this.ShowRDPDeductibleWarnMsg("State Registered domestic partner support deductibility");
                }

                this.Settings.DpSupportPaidIsStateDeductible = value;
            }
        }

        [DmTrackSetting("Set default release dependent exemption on Children tab")]
        public bool ReleaseDependentExemptionDefault {
            get { return this.Settings.ReleaseDependentExemptionDefault; }
            set { this.Settings.ReleaseDependentExemptionDefault = value; }
        }
        [DmTrackSetting("Domestic Partner Support Received Is Taxable")]
        public TaxabilityMode DpSupportReceivedIsTaxable {
            get { return this.Settings.DpSupportReceivedIsTaxable; }

            set {
                // Warns when both federal and state treat received domestic partner support as
                // nontaxable. The value is stored regardless.
                if (value == TaxabilityMode.Nontaxable && this.DpSupportReceivedIsStateTaxable == TaxabilityMode.Nontaxable) {
                    this.ShowRDPNonTaxableWarnMsg("Federal Registered domestic partner support taxability");
                }

                this.Settings.DpSupportReceivedIsTaxable = value;
            }
        }

        [DmTrackSetting("Domestic Partner Support Received Is State Taxable")]
        public TaxabilityMode DpSupportReceivedIsStateTaxable {
            get { return this.Settings.DpSupportReceivedIsStateTaxable; }

            set {
                if (value == TaxabilityMode.Nontaxable && this.DpSupportReceivedIsTaxable == TaxabilityMode.Nontaxable) {
                    this.ShowRDPNonTaxableWarnMsg("State Registered domestic partner support taxability");
                }

                this.Settings.DpSupportReceivedIsStateTaxable = value;
            }
        }

        [DmTrackSetting("Fed Spousal Support Paid Current Marriage Deductiblility")]
        public DeductibilityMode MaritalSupportPaidCurrentMarriageIsDeductible {
            get { return this.Settings.MaritalSupportPaidIsDeductible; }
            set { this.Settings.MaritalSupportPaidIsDeductible = value; }
        }

        [DmTrackSetting("Fed Spousal Support Paid Other Marriages Deductiblility")]
        public DeductibilityMode MaritalSupportPaidOtherMarriagesIsDeductible {
            get { return this.Settings.MaritalSupportPaidOtherMarriagesIsDeductible; }
            set { this.Settings.MaritalSupportPaidOtherMarriagesIsDeductible = value; }
        }

        [DmTrackSetting("Fed Spousal Support Received Is Taxable")]
        public TaxabilityMode MaritalSupportReceivedIsTaxable {
            get { return this.Settings.MaritalSupportReceivedIsTaxable; }
            set { this.Settings.MaritalSupportReceivedIsTaxable = value; }
        }

        [DmTrackSetting("State Spousal Support Paid Deductiblility, current marriage")]
        public DeductibilityMode StateMaritalSupportPaidIsDeductible {
            get { return this.Settings.StateSupportIsDeductible; }
            set { this.Settings.StateSupportIsDeductible = value; }
        }

        [DmTrackSetting("State Spousal Support Paid Deductiblility, other marriages")]
        public DeductibilityMode StateMaritalSupportPaidOtherMarriagesIsDeductible {
            get { return this.Settings.StateSupportOtherMarriagesIsDeductible; }
            set { this.Settings.StateSupportOtherMarriagesIsDeductible = value; }
        }

        [DmTrackSetting("State Spousal Support Received Is Taxable")]
        public TaxabilityMode StateMaritalSupportReceivedIsTaxable {
            get { return this.Settings.StateSupportIsTaxable; }
            set { this.Settings.StateSupportIsTaxable = value; }
        }

        [DmTrackSetting("Tax Deduction Option")]
        public DeductionMethod DeductionMethod {
            get { return this.Settings.DeductionMethod; }
            set { this.Settings.DeductionMethod = value; }
        }

        public MfjType MfjType {
            //Marital Filing Status Election
            get { return this.Settings.MfjType; }
            set { this.Settings.MfjType = value; }
        }

        [DmTrackSetting("MFS-In Deduction Option")]
        public DeductionOption MfsInDeductionOption {
            get { return this.Settings.MfsInDeductionOption; }
            set { this.Settings.MfsInDeductionOption = value; }
        }

        public StateSalesTaxDeductionOption StateSalesTaxDeductionOption {
            get { return this.Settings.StateSalesTaxDeductionOption; }
            set { this.Settings.StateSalesTaxDeductionOption = value; }
        }

        public MfjType StateMfjType {
            get { return this.Settings.StateMfjType; }
            set { this.Settings.StateMfjType = value; }
        }

        public bool SplitFilingStatus {
            get { return this.Settings.SplitFilingStatus; }
            set { this.Settings.SplitFilingStatus = value; }
        }

        [DmTrackSetting("Include CASDI")]
        public bool IncludeCasdi {
            get { return this.Settings.IncludeCasdi; }
            set { this.Settings.IncludeCasdi = value; }
        }

        [DmTrackSetting("Include Dependent Credit")]
        public bool IncludeDependentCredit {
            get { return this.Settings.IncludeDependentCredit; }
            set { this.Settings.IncludeDependentCredit = value; }
        }

        [DmTrackSetting("Include JCHH Credit")]
        public bool IncludeJchhCredit {
            get { return this.Settings.IncludeJchhCredit; }
            set { this.Settings.IncludeJchhCredit = value; }
        }

        [DmTrackSetting("Include Rent Credit")]
        public bool IncludeRentCredit {
            get { return this.Settings.IncludeRentCredit; }
            set { this.Settings.IncludeRentCredit = value; }
        }

        [DmTrackSetting("Include Child Care Credit")]
        public bool IncludeCcCredit {
            get { return this.Settings.IncludeCcCredit; }
            set { this.Settings.IncludeCcCredit = value; }
        }

        [DmTrackSetting("Include CA Earned Income Credit")]
        public bool IncludeEarnedIncomeCredit {
            get { return this.Settings.IncludeEarnedIncomeCredit; }
            set { this.Settings.IncludeEarnedIncomeCredit = value; }
        }

        // New California fee if the combined income of the filing unit is $1Million or more.
        [DmTrackSetting("Include Mental Health Services Tax")]
        public bool IncludeMentalHealthTax {
            get { return this.Settings.IncludeMentalHealthTax; }
            set { this.Settings.IncludeMentalHealthTax = value; }
        }

        [DmTrackSetting("State Tax Multiplier")]
        [DmFormat(Format = "0.##")]
        public double StateTaxMultiplier {
            get { return this.Settings.StateTaxMultiplier; }

            set {
                // While a custom state tax amount is positive, the multiplier is forced to 1.0 and
                // the requested value is ignored.
                if ((this.CustomStateTaxAmount > 0.0M)) {
                    this.Settings.StateTaxMultiplier = 1.0;
                } else {
                    this.Settings.StateTaxMultiplier = value;
                }
            }
        }

        [DmTrackSetting("User Calculated State Tax Amount")]
        public decimal CustomStateTaxAmount {
            get { return this.Settings.CustomStateTaxAmount; }

            set {
                // The multiplier is reset to 1.0 for any amount. A positive amount also turns on
                // every state credit and tax flag and sets state spousal support to taxable and
                // deductible. Setting 0 later does not turn those flags back off.
                this.Settings.CustomStateTaxAmount = value;
                this.Settings.StateTaxMultiplier = 1.0;
                if (value > 0.0M) {
                    this.Settings.IncludesAnyStateTaxes = true;
                    this.Settings.IncludeDependentCredit = true;
                    this.Settings.IncludeJchhCredit = true;
                    this.Settings.IncludeRentCredit = true;
                    this.Settings.IncludeCcCredit = true;
                    this.Settings.IncludeEarnedIncomeCredit = true;
                    this.Settings.IncludeCasdi = true;
                    this.Settings.IncludeMentalHealthTax = true;

                    // we will set the spousal & domestic partner support taxibility/deductibility to their defaults are user entered a state tax amount.
                    this.Settings.StateSupportIsTaxable = TaxabilityMode.Taxable;
                    this.Settings.StateSupportIsDeductible = DeductibilityMode.Deductible;
                    this.Settings.StateSupportOtherMarriagesIsDeductible = DeductibilityMode.Deductible;
                }
            }
        }

        [DmTrackSetting("State where state tax return filed")]
        public string TaxReturnFiledState {
            get { return this.Settings.TaxReturnFiledState; }
            set { this.Settings.TaxReturnFiledState = value; }
        }

        // Because Exemptions are complicated (this guy gets f number of exemptions, that one gets n-f exemptions, but are they
        // dependent exemptions too?), we need to pass the whole state around.
        public IUsTaxSettings FederalTaxSettings {
            get { return this.Settings.FederalTaxSettings; }
        }

        // The decimal will either be the user-entered value or the default value based on this flag
        public bool CalculateHardshipDeduction {
            get { return this.Settings.CalculateHardshipDeduction; }
            set { this.Settings.CalculateHardshipDeduction = value; }
        }

        [DmTrackSetting("Include Federal Taxes")]
        public bool IncludeFederalTaxes {
            get { return this.Settings.IncludeFederalTaxes; }
            set { this.Settings.IncludeFederalTaxes = value; }
        }

        public decimal SuperNewSpouseIncome {
            get {
                // Wages, self-employed and misc taxable income of a new composite around the new
                // spouse, each read through display.
                PartnerComposite np = this.NewSpouse;
                return np.Wages + np.SelfEmployedIncome + np.MiscTaxableIncome;
            }

            set {
                PartnerComposite np = this.NewSpouse;
                // Stores the whole amount as the spouse's wages, which also resets the spouse's
                // MinimumWageOption, and zeros the other two parts.
                np.Wages = value;
                np.SelfEmployedIncome = 0.0M;
                np.MiscTaxableIncome = 0.0M;
            }
        }

        public virtual PartnerComposite NewSpouse {
            get {
                // A fresh composite is built on every access, which also rebuilds its per-child
                // expense map.
                PartnerComposite pc = new PartnerComposite(this.mPartner.NewRelationship.GetMyPartner(this.mPartner), this.mCaseData);

                // An empty name is written back to the underlying partner as the default
                // placeholder. Any other name sets IsNewSpouseNameModified on the returned
                // composite.
                if (pc.Name == String.Empty || pc.Name == NewSpouseDefaultName) {
                    pc.Name = NewSpouseDefaultName;
                } else {
                    pc.IsNewSpouseNameModified = true;
                }

                return pc;
            }
        }

        public decimal NewSpouseWages {
            // Each of these NewSpouse properties builds a separate composite for every read or
            // write, so values pass straight through to the spouse Partner.
            get { return this.NewSpouse.Wages; }
            set { this.NewSpouse.Wages = value; }
        }

        public decimal NewSpouseSelfEmployedIncome {
            get { return this.NewSpouse.SelfEmployedIncome; }
            set { this.NewSpouse.SelfEmployedIncome = value; }
        }

        public decimal NewSpouseMiscTaxableIncome {
            get { return this.NewSpouse.MiscTaxableIncome; }
            set { this.NewSpouse.MiscTaxableIncome = value; }
        }

        public decimal NewSpouseMaritalSupportOutPaid {
            get { return this.NewSpouse.MaritalSupportOutPaid; }
            set { this.NewSpouse.MaritalSupportOutPaid = value; }
        }

        public decimal NewSpouseMandatoryRetirementContributions {
            get { return this.NewSpouse.MandatoryRetirementContributions; }
            set { this.NewSpouse.MandatoryRetirementContributions = value; }
        }

        public decimal NewSpouseRequiredUnionDues {
            get { return this.NewSpouse.RequiredUnionDues; }
            set { this.NewSpouse.RequiredUnionDues = value; }
        }

        public decimal NewSpouseJobRelatedExpenses {
            get { return this.NewSpouse.JobRelatedExpenses; }
            set { this.NewSpouse.JobRelatedExpenses = value; }
        }

        public BonusReportSettings BonusReportSettings {
            get { return this.Settings.BonusReportSettings; }
        }

        public BonusReportSettings EffectiveBonusReportSettings {
            get {
                // A missing or auto setting gives a new yearly report object for this partner that
                // is not stored. Changes to it are lost unless it is assigned back through the
                // setter.
                if (this.Settings.BonusReportSettings == null || this.Settings.BonusReportSettings.UseAuto) {
                    return new BonusReportSettings { ReportPeriod = TimePeriod.Yearly, PartnerToReport = this.Partner };
                }

                // Fills in a missing report partner on the stored settings object, so this read
                // can modify settings.
                if (this.Settings.BonusReportSettings.PartnerToReport == null) {
                    this.Settings.BonusReportSettings.PartnerToReport = this.Partner;
                }

                return this.Settings.BonusReportSettings;
            }

            set {
                this.Settings.BonusReportSettings = value;
            }
        }

        public BonusReportSettings OvertimeReportSettings {
            get { return this.Settings.OvertimeReportSettings; }
        }

        public BonusReportSettings EffectiveOvertimeReportSettings {
            get {
                // The overtime default sets only the partner and leaves ReportPeriod at its
                // default value. Unlike the bonus getter, it does not fill in a missing partner on
                // stored settings.
                if (this.Settings.OvertimeReportSettings == null || this.Settings.OvertimeReportSettings.UseAuto) {
                    return new BonusReportSettings { PartnerToReport = this.Partner };
                }

                return this.Settings.OvertimeReportSettings;
            }

            set {
                this.Settings.OvertimeReportSettings = value;
            }
        }

        /// <summary>
        /// Upper bound applied by CustodialChildrenCount before it asks the case to set custodial
        /// children.
        /// </summary>
        public static readonly int MaxChildren = 25;
        /// <summary>
        /// Used in the weekly wage conversion and the hourly wage calculations.
        /// </summary>
        public static readonly int WeeksPerYear = 52;

        public bool EqualsPartner(Partner p) {
            // A null partner never matches. Otherwise the match is by Id, not by object reference.
            if (p == null) {
                return false;
            }

            return this.Partner.Id == p.Id;
        }
    }
}

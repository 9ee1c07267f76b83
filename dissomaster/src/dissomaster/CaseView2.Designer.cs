using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;

namespace dissomaster
{
    partial class CaseView2
    {
        // Layout
        public TableLayoutPanel TlpTopLayout;
        public TabControl TabsInput;
        public TabControl TabsResults;
        public TabPage TabResults;
        public TabPage TabCashFlow;
        public TabPage TabGdlCashFlow;
        public TabPage TabPropCashFlow;
        public TabPage TabChildren;
        public TableLayoutPanel TlpResults;

        // Case data grids
        public GridControl TraditionalCaseDataGrid;
        public GridControl AdvanceGeneralCaseDataGrid;
        public GridControl AdvanceOtherCaseDataGrid;

        // Support settings
        public Panel PnlSupportSettings;
        public Label LblCsSettingsHeader;
        public GridControl CsSettingsGrid;
        public Label LblSsSettingsHeader;
        public GridControl SsSettingsGrid;
        public LinkLabel LnkSettings;

        // Tax settings
        public TableLayoutPanel TlpTaxSettings;
        public GridControl FedTaxSettingsGrid;
        public GridControl StateTaxSettingsGrid;
        public GridControl GenerelTaxSettingsGrid;

        // Changed settings panel
        public Panel PnlChangedSettingsPanel;
        public TableLayoutPanel TlpChangedSettingsLayout;
        public FlowLayoutPanel FlpChangedSettingsList;
        public LinkLabel LnkChangedSettings;
        public LinkLabel LnkCloseChangedSettings;
        public LinkLabel LnkResetSettings;

        // Children
        public SplitContainer SplKidSettings;
        public TreeView TreKidsList;
        public Label LblNoChildSelected;
        public TableLayoutPanel TlpKidSettings;
        public TextBox TxtKidName;
        public DateTimePicker DtpKidDob;
        public Label LblKidAge;
        public Button BtnRemoveChild;
        public GroupBox GrpGdlCustodianSettings;
        public ComboBox CmbKidCustodian;
        public RadioButton RadTsFixedPct;
        public RadioButton RadTsSantaClaraOption;
        public RadioButton RadTsSchedule;
        public FlowLayoutPanel FlpTsFixed;
        public WinNumericTextBox NumKidTsPct;
        public WinNumericTextBox NumTsUnits;
        public ComboBox CmbNcpTimeUnit;
        public LinkLabel LnkSelectScOption;
        public FlowLayoutPanel FlpTsSched;
        public ComboBox CmbTsSchedules;
        public LinkLabel LnkEditTsSchedules;
        public Label LblTsSchedNcpTime;
        public Label LblReleaseDependentExemptions;
        public LinkLabel LnkReleaseDependent;
        public ComboBox CmbKidCtc;
        public ComboBox CmbKidCcc;
        public ComboBox CmbKidEic;
        public GroupBox GrpGdlHsCustodianSettings;
        public GroupBox HardshipGroupBox;
        public Label LblHardshipFactor;
        public WinNumericTextBox NumHsKidFactor;
        public WinNumericTextBox NumHsKidChildCare;
        public Label LblKidCcPeriod;
        public CheckBox ChkHsKidDependentExemption;
        public GroupBox STepChildTaxInformation;
        public GroupBox StepChildDisclaimerGroup;

        // Tactics
        public TableLayoutPanel TlpTacticsTab;
        public TableLayoutPanel TlpTactics;
        public RadioButton RadTactic1, RadTactic2, RadTactic3, RadTactic4, RadTactic5, RadTactic6, RadTactic7, RadTactic8, RadTactic9;
        public TableLayoutPanel TlpT1Details;
        public FlowLayoutPanel FlpT2Details, FlpT3Details, FlpT4Details, FlpT5Details, FlpT6Details, FlpT7Details;
        public WinNumericTextBox NumT1DedPmtAmt, NumT1NondedPmtAmt, NumT2PmtAmt, NumT3PmtAmt, NumT4NsiPct, NumT5NsiPct, NumT6NsiPct, NumT7NsiPct;
        public LinkLabel LnkT1DedPayer, LnkT1NondedPayer;
        public Label LblSubtacticsHeader;
        public TableLayoutPanel TlpSubtactics;
        public RadioButton RadSubtacticA, RadSubtacticB, RadSubtacticC, RadSubtacticD, RadSubtacticE, RadSubtacticF;
        public FlowLayoutPanel FlpStCDetails, FlpStDDetails, FlpStEDetails;
        public WinNumericTextBox NumStCPmtAmt, NumStDPmtAmt, NumStEPmtAmt;
        public LinkLabel LnkStCPayer, LnkStDPayer, LnkStEPayer;
        public LinkLabel LnkDepExemptRelease;
        public Label label75;

        // Parties
        public TableLayoutPanel TlpParties;
        public GroupBox GrpRelationship;
        public ComboBox CmbLegalRepType;
        public Label lblAttorneyForMediator;
        public LinkLabel LnkAttorneyFor;
        public TextBox TxtAttyName, TxtAttyBarNo, TxtAttyFirmName, TxtAttyStreetAddress, TxtAttyAddressZip, TxtAttyPhone;
        public ComboBox CmbAttyAddressCity, CmbAttyAddressState;
        public TextBox TxtCaseNumber, TxtCourtName, TxtCourtBranch, TxtCourtStreetAddress, TxtCourtAddressZip, TxtCourtMailStreetAddress, TxtCourtMailAddressZip;
        public ComboBox CmbCourtAddressCity, CmbCourtAddressState, CmbCourtCounty, CmbCourtMailAddressCity, CmbCourtMailAddressState;
        public Label PartiesP1Heading, PartiesP2Heading;
        public TextBox TxtP1Name, TxtP2Name;
        public LinkLabel LnkP1PetitionerOrRespondent, LnkP2PetitionerOrRespondent;
        public ComboBox CmbP1TaxReturnFiledState, CmbP2TaxReturnFiledState;

        // Other pages
        public dissomaster.WinForms.QbidView qbidView1;
        public TextBox TxtNotes;

        // Web panes
        public WebBrowser WebResults;
        public WebBrowser WebGdlCashFlow;
        public WebBrowser WebPropCashFlow;
        public WebBrowser webTaxData;
        public WebBrowser WebDynamicHelp;

        private static readonly string[] CaStates = { "California", "Arizona", "Nevada", "Oregon", "Washington" };
        private static readonly string[] CaCounties =
        {
            "Alameda", "Alpine", "Amador", "Butte", "Calaveras", "Colusa", "Contra Costa", "Del Norte", "El Dorado", "Fresno",
            "Glenn", "Humboldt", "Imperial", "Inyo", "Kern", "Kings", "Lake", "Lassen", "Los Angeles", "Madera", "Marin",
            "Mariposa", "Mendocino", "Merced", "Modoc", "Mono", "Monterey", "Napa", "Nevada", "Orange", "Placer", "Plumas",
            "Riverside", "Sacramento", "San Benito", "San Bernardino", "San Diego", "San Francisco", "San Joaquin",
            "San Luis Obispo", "San Mateo", "Santa Barbara", "Santa Clara", "Santa Cruz", "Shasta", "Sierra", "Siskiyou",
            "Solano", "Sonoma", "Stanislaus", "Sutter", "Tehama", "Trinity", "Tulare", "Tuolumne", "Ventura", "Yolo", "Yuba"
        };

        private static Label NewLabel(string text, string tag = null)
        {
            return new Label { Text = text, Tag = tag, AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
        }

        private static LinkLabel NewLink(string text, string tag = null)
        {
            return new LinkLabel { Text = text, Tag = tag, AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
        }

        private static WinNumericTextBox NewNumber(string tag = null)
        {
            // A box starts at 0, not empty: the validating handlers read its value as a number.
            return new WinNumericTextBox { Tag = tag, Width = 90, Height = 22, Value = 0m };
        }

        private static TextBox NewText(string tag, int width = 200)
        {
            return new TextBox { Tag = tag, Width = width };
        }

        private static ComboBox NewCombo(string tag, string[] items, bool list, int width = 160)
        {
            var cb = new ComboBox { Tag = tag, Width = width, DropDownStyle = list ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
            if (items != null) cb.Items.AddRange(items);
            return cb;
        }

        private static GridControl NewGrid()
        {
            return new GridControl { Dock = DockStyle.Fill };
        }

        private static WebBrowser NewBrowser()
        {
            return new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true, AllowWebBrowserDrop = false };
        }

        private static FlowLayoutPanel NewFlow(params Control[] controls)
        {
            var f = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            f.Controls.AddRange(controls);
            return f;
        }

        /// <summary>A two-column table of label / control rows.</summary>
        private static TableLayoutPanel NewForm(params Control[] labelsAndControls)
        {
            var t = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            t.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            for (int i = 0; i + 1 < labelsAndControls.Length; i += 2)
            {
                t.Controls.Add(labelsAndControls[i]);
                t.Controls.Add(labelsAndControls[i + 1]);
            }
            return t;
        }

        private static TabPage NewPage(string text, Control content)
        {
            var p = new TabPage(text);
            content.Dock = DockStyle.Fill;
            p.Controls.Add(content);
            return p;
        }

        private static GroupBox NewGroup(string text, Control content)
        {
            var g = new GroupBox { Text = text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Top };
            content.Dock = DockStyle.Top;
            g.Controls.Add(content);
            return g;
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            // ---- Case data grids
            TraditionalCaseDataGrid = NewGrid();
            AdvanceGeneralCaseDataGrid = NewGrid();
            AdvanceOtherCaseDataGrid = NewGrid();

            // ---- Support settings
            LblCsSettingsHeader = NewLabel("Child support settings");
            LblCsSettingsHeader.Font = new Font(Font, FontStyle.Bold);
            CsSettingsGrid = new GridControl { Dock = DockStyle.Top, Height = 330 };
            LblSsSettingsHeader = NewLabel("Spousal support settings");
            LblSsSettingsHeader.Font = new Font(Font, FontStyle.Bold);
            SsSettingsGrid = new GridControl { Dock = DockStyle.Top, Height = 260 };
            LnkSettings = NewLink("Default settings");
            LnkSettings.Dock = DockStyle.Top;
            LnkSettings.Click += (s, e) => LnkChangedSettings_Forward();
            PnlSupportSettings = new Panel { AutoScroll = true };
            // Docked top controls stack in reverse order of adding.
            PnlSupportSettings.Controls.Add(SsSettingsGrid);
            PnlSupportSettings.Controls.Add(LblSsSettingsHeader);
            PnlSupportSettings.Controls.Add(CsSettingsGrid);
            PnlSupportSettings.Controls.Add(LblCsSettingsHeader);
            PnlSupportSettings.Controls.Add(LnkSettings);
            LblSsSettingsHeader.Dock = DockStyle.Top;
            LblCsSettingsHeader.Dock = DockStyle.Top;

            // ---- Tax settings
            FedTaxSettingsGrid = NewGrid();
            StateTaxSettingsGrid = NewGrid();
            GenerelTaxSettingsGrid = NewGrid();
            TlpTaxSettings = new TableLayoutPanel { ColumnCount = 1, RowCount = 6 };
            TlpTaxSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            TlpTaxSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpTaxSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 34));
            TlpTaxSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpTaxSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 33));
            TlpTaxSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpTaxSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 33));
            TlpTaxSettings.Controls.Add(NewLabel("Federal tax settings"), 0, 0);
            TlpTaxSettings.Controls.Add(FedTaxSettingsGrid, 0, 1);
            TlpTaxSettings.Controls.Add(NewLabel("California tax settings"), 0, 2);
            TlpTaxSettings.Controls.Add(StateTaxSettingsGrid, 0, 3);
            TlpTaxSettings.Controls.Add(NewLabel("General tax settings"), 0, 4);
            TlpTaxSettings.Controls.Add(GenerelTaxSettingsGrid, 0, 5);

            // ---- Children
            TreKidsList = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            LblNoChildSelected = NewLabel("No child selected. Choose a child in the list, or click \"Add a child\" to add one.");
            LblNoChildSelected.Dock = DockStyle.Top;
            TxtKidName = NewText(null, 160);
            DtpKidDob = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            LblKidAge = NewLabel("Age");
            BtnRemoveChild = new Button { Text = "Remove child", AutoSize = true };

            CmbKidCustodian = NewCombo(null, null, true);
            RadTsFixedPct = new RadioButton { Text = "Percentage of time with Second Parent", AutoSize = true };
            NumKidTsPct = NewNumber();
            FlpTsFixed = NewFlow(NumKidTsPct, NewLabel("%"));
            RadTsSantaClaraOption = new RadioButton { Text = "Santa Clara visitation option", AutoSize = true };
            LnkSelectScOption = NewLink("None");
            RadTsSchedule = new RadioButton { Text = "Timeshare schedule", AutoSize = true };
            CmbTsSchedules = NewCombo(null, null, true, 200);
            LnkEditTsSchedules = NewLink("Edit schedules...");
            LblTsSchedNcpTime = NewLabel("");
            FlpTsSched = NewFlow(CmbTsSchedules, LnkEditTsSchedules, LblTsSchedNcpTime);
            NumTsUnits = NewNumber();
            CmbNcpTimeUnit = NewCombo(null, Enum.GetNames(typeof(west.support.state.TimeUnit)), true, 80);
            var timeshare = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            timeshare.Controls.Add(NewFlow(NewLabel("Custodial parent"), CmbKidCustodian));
            timeshare.Controls.Add(RadTsFixedPct);
            FlpTsFixed.Margin = new Padding(20, 0, 3, 3);
            timeshare.Controls.Add(FlpTsFixed);
            timeshare.Controls.Add(NewFlow(NewLabel("Time with Second Parent"), NumTsUnits, NewLabel("days per"), CmbNcpTimeUnit));
            timeshare.Controls.Add(RadTsSantaClaraOption);
            LnkSelectScOption.Margin = new Padding(23, 0, 3, 3);
            timeshare.Controls.Add(LnkSelectScOption);
            timeshare.Controls.Add(RadTsSchedule);
            FlpTsSched.Margin = new Padding(20, 0, 3, 3);
            FlpTsSched.FlowDirection = FlowDirection.TopDown;
            timeshare.Controls.Add(FlpTsSched);
            GrpGdlCustodianSettings = NewGroup("Custody and timeshare", timeshare);

            string[] creditModes = { "Qualifies", "Decide by tiebreaker", "Does not qualify" };
            CmbKidCtc = NewCombo(null, creditModes, true);
            CmbKidCcc = NewCombo(null, creditModes, true);
            CmbKidEic = NewCombo(null, creditModes, true);
            LblReleaseDependentExemptions = NewLabel("Release dependent exemption (Form 8332)");
            // The program puts a long text here; it wraps so the credit choices stay in view.
            LblReleaseDependentExemptions.MaximumSize = new Size(260, 0);
            LnkReleaseDependent = NewLink("No");
            STepChildTaxInformation = NewGroup("Tax credits", NewForm(
                NewLabel("Child tax credit"), CmbKidCtc,
                NewLabel("Child care credit"), CmbKidCcc,
                NewLabel("Earned income credit"), CmbKidEic,
                LblReleaseDependentExemptions, LnkReleaseDependent));

            LblHardshipFactor = NewLabel("Hardship factor (0 to 1)");
            NumHsKidFactor = NewNumber();
            NumHsKidChildCare = NewNumber();
            LblKidCcPeriod = NewLabel("Child care per month");
            ChkHsKidDependentExemption = new CheckBox { Text = "Dependent exemption", AutoSize = true };
            HardshipGroupBox = NewGroup("Hardship", NewForm(
                LblHardshipFactor, NumHsKidFactor,
                LblKidCcPeriod, NumHsKidChildCare,
                NewLabel(""), ChkHsKidDependentExemption));
            StepChildDisclaimerGroup = NewGroup("Stepchild", NewLabel("A stepchild counts only for the tax figures of its parent's household."));
            // The hardship / stepchild settings sit in the group the controller hides for guideline children.
            var hsSettings = new TableLayoutPanel { ColumnCount = 1, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            hsSettings.Controls.Add(HardshipGroupBox);
            hsSettings.Controls.Add(StepChildDisclaimerGroup);
            GrpGdlHsCustodianSettings = NewGroup("", hsSettings);

            TlpKidSettings = new TableLayoutPanel { ColumnCount = 1, AutoScroll = true };
            TlpKidSettings.Controls.Add(NewForm(NewLabel("Name"), TxtKidName, NewLabel("Date of birth"), NewFlow(DtpKidDob, LblKidAge)));
            TlpKidSettings.Controls.Add(GrpGdlCustodianSettings);
            TlpKidSettings.Controls.Add(GrpGdlHsCustodianSettings);
            TlpKidSettings.Controls.Add(STepChildTaxInformation);
            TlpKidSettings.Controls.Add(BtnRemoveChild);
            foreach (Control c in TlpKidSettings.Controls) c.Dock = DockStyle.Top;
            BtnRemoveChild.Dock = DockStyle.None;

            SplKidSettings = new SplitContainer { FixedPanel = FixedPanel.Panel1 };
            SplKidSettings.Panel1.Controls.Add(TreKidsList);
            TlpKidSettings.Dock = DockStyle.Fill;
            SplKidSettings.Panel2.Controls.Add(TlpKidSettings);
            SplKidSettings.Panel2.Controls.Add(LblNoChildSelected);

            // ---- Tactics
            RadTactic1 = new RadioButton { Tag = "1. Set payments", AutoSize = true };
            RadTactic2 = new RadioButton { Tag = "2. Set net spendable income of {0} ({2})", AutoSize = true };
            RadTactic3 = new RadioButton { Tag = "3. Set net spendable income of {1} ({2})", AutoSize = true };
            RadTactic4 = new RadioButton { Tag = "4. Percent of combined net spendable income to {0}", AutoSize = true };
            RadTactic5 = new RadioButton { Tag = "5. Percent of combined net spendable income to {1}", AutoSize = true };
            RadTactic6 = new RadioButton { Tag = "6. Percent increase over guideline to {0}", AutoSize = true };
            RadTactic7 = new RadioButton { Tag = "7. Percent increase over guideline to {1}", AutoSize = true };
            RadTactic8 = new RadioButton { Tag = "8. Split the tax savings equally", AutoSize = true };
            RadTactic9 = new RadioButton { Tag = "9. Guideline support, tax savings left where they fall", AutoSize = true };
            NumT1DedPmtAmt = NewNumber("fsT1DeductiblePayment:Payment");
            NumT1NondedPmtAmt = NewNumber("fsT1NondeductiblePayment:Payment");
            LnkT1DedPayer = NewLink("", "fsT1DeductiblePayment:PayorNameOrRole");
            LnkT1NondedPayer = NewLink("", "fsT1NondeductiblePayment:PayorNameOrRole");
            TlpT1Details = NewForm(
                NewLabel("Deductible payment ({2})", "Deductible payment ({2})"), NewFlow(NumT1DedPmtAmt, NewLabel("paid by"), LnkT1DedPayer),
                NewLabel("Non-deductible payment ({2})", "Non-deductible payment ({2})"), NewFlow(NumT1NondedPmtAmt, NewLabel("paid by"), LnkT1NondedPayer));
            NumT2PmtAmt = NewNumber("fsSettings:T2Nsi");
            FlpT2Details = NewFlow(NewLabel("Net spendable income of {0}", "Net spendable income of {0}"), NumT2PmtAmt);
            NumT3PmtAmt = NewNumber("fsSettings:T3Nsi");
            FlpT3Details = NewFlow(NewLabel("Net spendable income of {1}", "Net spendable income of {1}"), NumT3PmtAmt);
            NumT4NsiPct = NewNumber("fsSettings:T4PercentCombinedNsiToParty1");
            FlpT4Details = NewFlow(NumT4NsiPct, NewLabel("% of combined net spendable income to {0}", "% of combined net spendable income to {0}"));
            NumT5NsiPct = NewNumber("fsSettings:T5PercentCombinedNsiToParty2");
            FlpT5Details = NewFlow(NumT5NsiPct, NewLabel("% of combined net spendable income to {1}", "% of combined net spendable income to {1}"));
            NumT6NsiPct = NewNumber("fsSettings:T6PercentIncreaseOverGdlToParty1");
            FlpT6Details = NewFlow(NumT6NsiPct, NewLabel("% increase over guideline to {0}", "% increase over guideline to {0}"));
            NumT7NsiPct = NewNumber("fsSettings:T7PercentIncreaseOverGdlToParty2");
            FlpT7Details = NewFlow(NumT7NsiPct, NewLabel("% increase over guideline to {1}", "% increase over guideline to {1}"));
            label75 = NewLabel("Tactic");
            LnkDepExemptRelease = NewLink("No", "fsSettings:ReleaseDependentExemptions");

            TlpTactics = new TableLayoutPanel { ColumnCount = 1, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Top };
            TlpTactics.Controls.Add(label75);
            foreach (Control c in new Control[] { RadTactic1, TlpT1Details, RadTactic2, FlpT2Details, RadTactic3, FlpT3Details,
                RadTactic4, FlpT4Details, RadTactic5, FlpT5Details, RadTactic6, FlpT6Details, RadTactic7, FlpT7Details, RadTactic8, RadTactic9 })
            {
                TlpTactics.Controls.Add(c);
            }
            TlpTactics.Controls.Add(NewFlow(NewLabel("Release dependent exemptions"), LnkDepExemptRelease));

            RadSubtacticA = new RadioButton { Tag = "a. Lowest-tax deductible support, non-deductible not below zero", AutoSize = true };
            RadSubtacticB = new RadioButton { Tag = "b. Lowest-tax deductible support", AutoSize = true };
            RadSubtacticC = new RadioButton { Tag = "c. Lowest-tax deductible support, at most ({2})", AutoSize = true };
            RadSubtacticD = new RadioButton { Tag = "d. Set deductible support ({2})", AutoSize = true };
            RadSubtacticE = new RadioButton { Tag = "e. Set non-deductible support ({2})", AutoSize = true };
            RadSubtacticF = new RadioButton { Tag = "f. All support deductible", AutoSize = true };
            NumStCPmtAmt = NewNumber("fsSubtacticCPayment:Payment");
            NumStDPmtAmt = NewNumber("fsSubtacticDPayment:Payment");
            NumStEPmtAmt = NewNumber("fsSubtacticEPayment:Payment");
            LnkStCPayer = NewLink("", "fsSubtacticCPayment:PayorNameOrRole");
            LnkStDPayer = NewLink("", "fsSubtacticDPayment:PayorNameOrRole");
            LnkStEPayer = NewLink("", "fsSubtacticEPayment:PayorNameOrRole");
            FlpStCDetails = NewFlow(NumStCPmtAmt, NewLabel("paid by"), LnkStCPayer);
            FlpStDDetails = NewFlow(NumStDPmtAmt, NewLabel("paid by"), LnkStDPayer);
            FlpStEDetails = NewFlow(NumStEPmtAmt, NewLabel("paid by"), LnkStEPayer);
            LblSubtacticsHeader = NewLabel("Payment mix");
            LblSubtacticsHeader.Dock = DockStyle.Top;
            TlpSubtactics = new TableLayoutPanel { ColumnCount = 1, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Top };
            foreach (Control c in new Control[] { RadSubtacticA, RadSubtacticB, RadSubtacticC, FlpStCDetails, RadSubtacticD, FlpStDDetails,
                RadSubtacticE, FlpStEDetails, RadSubtacticF })
            {
                TlpSubtactics.Controls.Add(c);
            }
            TlpTacticsTab = new TableLayoutPanel { ColumnCount = 1, AutoScroll = true };
            TlpTacticsTab.Controls.Add(TlpTactics);
            TlpTacticsTab.Controls.Add(LblSubtacticsHeader);
            TlpTacticsTab.Controls.Add(TlpSubtactics);

            // ---- Parties
            CmbLegalRepType = NewCombo("case:LegalRepresentationType",
                new[] { "Attorney for", "Party without attorney", "Mediator", "Prepared by", "Judicial Officer" }, true);
            lblAttorneyForMediator = NewLabel("Representing");
            LnkAttorneyFor = NewLink("", "case:PrimaryClientNameOrRole");
            TxtAttyName = NewText("case:Attorney:Name");
            TxtAttyBarNo = NewText("case:Attorney:BarNumber", 100);
            TxtAttyFirmName = NewText("case:Attorney:Agency");
            TxtAttyStreetAddress = NewText("case:Attorney:Address:Street");
            CmbAttyAddressCity = NewCombo("case:Attorney:Address:City", null, false);
            CmbAttyAddressState = NewCombo("case:Attorney:Address:State", CaStates, false);
            TxtAttyAddressZip = NewText("case:Attorney:Address:Zip", 80);
            TxtAttyPhone = NewText("case:Attorney:Phone", 120);
            GrpRelationship = NewGroup("Attorney Information", NewForm(
                NewLabel("Representation"), CmbLegalRepType,
                lblAttorneyForMediator, LnkAttorneyFor,
                NewLabel("Name"), TxtAttyName,
                NewLabel("Bar number"), TxtAttyBarNo,
                NewLabel("Firm"), TxtAttyFirmName,
                NewLabel("Street"), TxtAttyStreetAddress,
                NewLabel("City"), CmbAttyAddressCity,
                NewLabel("State"), CmbAttyAddressState,
                NewLabel("Zip"), TxtAttyAddressZip,
                NewLabel("Phone"), TxtAttyPhone));

            TxtCaseNumber = NewText("case:CaseNumber", 140);
            TxtCourtName = NewText("case:CourtInfo:AgencyName");
            TxtCourtBranch = NewText("case:CourtInfo:AgencyBranch");
            TxtCourtStreetAddress = NewText("case:CourtInfo:Address:Street");
            CmbCourtAddressCity = NewCombo("case:CourtInfo:Address:City", null, false);
            CmbCourtAddressState = NewCombo("case:CourtInfo:Address:State", CaStates, false);
            TxtCourtAddressZip = NewText("case:CourtInfo:Address:Zip", 80);
            CmbCourtCounty = NewCombo("case:CourtInfo:County", CaCounties, false);
            TxtCourtMailStreetAddress = NewText("case:CourtInfo:MailingAddress:Street");
            CmbCourtMailAddressCity = NewCombo("case:CourtInfo:MailingAddress:City", null, false);
            CmbCourtMailAddressState = NewCombo("case:CourtInfo:MailingAddress:State", CaStates, false);
            TxtCourtMailAddressZip = NewText("case:CourtInfo:MailingAddress:Zip", 80);
            var court = NewGroup("Court Information", NewForm(
                NewLabel("Case number"), TxtCaseNumber,
                NewLabel("Court"), TxtCourtName,
                NewLabel("Branch"), TxtCourtBranch,
                NewLabel("Street"), TxtCourtStreetAddress,
                NewLabel("City"), CmbCourtAddressCity,
                NewLabel("State"), CmbCourtAddressState,
                NewLabel("Zip"), TxtCourtAddressZip,
                NewLabel("County"), CmbCourtCounty,
                NewLabel("Mailing street"), TxtCourtMailStreetAddress,
                NewLabel("Mailing city"), CmbCourtMailAddressCity,
                NewLabel("Mailing state"), CmbCourtMailAddressState,
                NewLabel("Mailing zip"), TxtCourtMailAddressZip));

            PartiesP1Heading = NewLabel("Party 1 Information");
            PartiesP2Heading = NewLabel("Party 2 Information");
            TxtP1Name = NewText("p1:Name");
            TxtP2Name = NewText("p2:Name");
            LnkP1PetitionerOrRespondent = NewLink("", "p1:Role");
            LnkP2PetitionerOrRespondent = NewLink("", "p2:Role");
            CmbP1TaxReturnFiledState = NewCombo("p1:TaxReturnFiledState", CaStates, false);
            CmbP2TaxReturnFiledState = NewCombo("p2:TaxReturnFiledState", CaStates, false);
            var parties = NewGroup("Parties", NewForm(
                PartiesP1Heading, new Label(),
                NewLabel("Name"), TxtP1Name,
                NewLabel("Case role"), LnkP1PetitionerOrRespondent,
                NewLabel("Tax return filed in"), CmbP1TaxReturnFiledState,
                PartiesP2Heading, new Label(),
                NewLabel("Name"), TxtP2Name,
                NewLabel("Case role"), LnkP2PetitionerOrRespondent,
                NewLabel("Tax return filed in"), CmbP2TaxReturnFiledState));

            TlpParties = new TableLayoutPanel { ColumnCount = 1, AutoScroll = true };
            TlpParties.Controls.Add(parties);
            TlpParties.Controls.Add(GrpRelationship);
            TlpParties.Controls.Add(court);

            // ---- QBI and notes
            qbidView1 = new dissomaster.WinForms.QbidView();
            TxtNotes = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };

            // ---- Input tabs
            TabChildren = NewPage("Children", SplKidSettings);
            TabsInput = new TabControl { Dock = DockStyle.Fill };
            TabsInput.TabPages.Add(NewPage("Case", TraditionalCaseDataGrid));
            // The Advanced: General / Advanced: Other worksheets get no rows from the controller (it builds and
            // refreshes only the Case worksheet), so their grids are not shown as tabs.
            TabsInput.TabPages.Add(TabChildren);
            TabsInput.TabPages.Add(NewPage("Support settings", PnlSupportSettings));
            TabsInput.TabPages.Add(NewPage("Tax settings", TlpTaxSettings));
            TabsInput.TabPages.Add(NewPage("Tactics", TlpTacticsTab));
            TabsInput.TabPages.Add(NewPage("Parties", TlpParties));
            TabsInput.TabPages.Add(NewPage("QBI", qbidView1));
            TabsInput.TabPages.Add(NewPage("Notes", TxtNotes));

            // ---- Result panes
            WebResults = NewBrowser();
            WebGdlCashFlow = NewBrowser();
            WebPropCashFlow = NewBrowser();
            webTaxData = NewBrowser();
            WebDynamicHelp = NewBrowser();
            TlpResults = new TableLayoutPanel { ColumnCount = 1, RowCount = 1 };
            TlpResults.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            TlpResults.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            TlpResults.Controls.Add(WebResults, 0, 0);
            TabResults = NewPage("Results", TlpResults);

            TabGdlCashFlow = NewPage("Guideline", WebGdlCashFlow);
            TabPropCashFlow = NewPage("Proposed", WebPropCashFlow);
            var cashFlowTabs = new TabControl();
            cashFlowTabs.TabPages.Add(TabGdlCashFlow);
            cashFlowTabs.TabPages.Add(TabPropCashFlow);
            TabCashFlow = NewPage("Cash flow", cashFlowTabs);

            TabsResults = new TabControl { Dock = DockStyle.Fill };
            TabsResults.TabPages.Add(TabResults);
            TabsResults.TabPages.Add(TabCashFlow);
            TabsResults.TabPages.Add(NewPage("Tax data", webTaxData));
            TabsResults.TabPages.Add(NewPage("Help", WebDynamicHelp));

            // ---- Top layout: inputs | results
            TlpTopLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            TlpTopLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            TlpTopLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            TlpTopLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            TlpTopLayout.Controls.Add(TabsInput, 0, 0);
            TlpTopLayout.Controls.Add(TabsResults, 1, 0);

            // ---- Changed settings panel, shown over the case screen
            LnkChangedSettings = NewLink("Default settings");
            LnkCloseChangedSettings = NewLink("Close");
            LnkResetSettings = NewLink("Reset to default settings");
            FlpChangedSettingsList = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            TlpChangedSettingsLayout = new TableLayoutPanel { ColumnCount = 1, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Fill };
            TlpChangedSettingsLayout.Controls.Add(NewFlow(LnkChangedSettings, LnkResetSettings, LnkCloseChangedSettings));
            TlpChangedSettingsLayout.Controls.Add(FlpChangedSettingsList);
            PnlChangedSettingsPanel = new Panel
            {
                BorderStyle = BorderStyle.FixedSingle,
                BackColor = SystemColors.Info,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Location = new Point(8, 24),
                Visible = false
            };
            PnlChangedSettingsPanel.Controls.Add(TlpChangedSettingsLayout);

            Controls.Add(PnlChangedSettingsPanel);
            Controls.Add(TlpTopLayout);
            Name = "CaseView2";
            Size = new Size(1100, 700);
            ResumeLayout(false);
        }

        /// <summary>The settings link of the support settings page opens the changed settings list.</summary>
        private void LnkChangedSettings_Forward()
        {
            if (PnlChangedSettingsPanel.Visible) PnlChangedSettingsPanel.Hide();
            else { PnlChangedSettingsPanel.Show(); PnlChangedSettingsPanel.BringToFront(); }
        }
    }
}

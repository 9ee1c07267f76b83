using System.Drawing;
using System.Windows.Forms;

namespace dissomaster
{
    partial class MainForm
    {
        public MainMenu MainMenu;

        public MenuItem MnuFile, MnuFileNew, MnuFileOpen, MnuFileClose, MnuFileSave, MnuFileSaveAs, MnuFileSaveAsDefault,
            mnuFileShare, MnuFilePrint, MnuFileExit;
        public MenuItem MnuEdit, MnuEditUndo, MnuEditRedo, MnuEditLir, MnuEditLirHigh, MnuEditLirLow;
        public MenuItem MnuView, MnuViewReportViewer, MnuToggleCashFlowHeader, MnuThemes, MnuThemeDefault, MnuThemeClassic;
        public MenuItem MnuReports, MnuReportsDissoMaster, MnuReportsFindings, MnuReportsSupportOrder, MnuReportsDetailedInputData,
            MnuReportsFormal, MnuReportsCaseNotes, MnuReportsProgramSettings, mnuIEworksheet, MnuReportsTaxForms,
            MnuReportsBonus, MnuReportsBonusPartner1, MnuReportsBonusPartner2, MnuReportsOvertime, MnuReportsOvertimePartner1,
            MnuReportsOvertimePartner2, MnuReportsTwoWayBonusAnnual, MnuReportsTwoWayBonusMpnthly, MnuReportsSmithOstlerBonus,
            mnuReportsVariation;
        public MenuItem MnuHelp, MnuHelpAbout;

        public ToolStrip MainToolStrip;
        public ToolStripButton TsbNewCase, TsbOpenCase, TsbSaveCase, TsbPrint, TsbUndo, TsbRedo, TsbPeriod, TsbViewReports,
            TsbRdp, TsbTheme, TsbExpandAll, TsbCsInclude, TsbCsUseguidelineCA;
        public ToolStripSplitButton TsbClear, TsbSs;
        public ToolStripMenuItem TsbClearToUserDefaultDataAndSettings, TsbClearToUserDefaultSettings,
            TsbClearToShippedDefaultDataAndSettings, TsbClearToShippedDefaultSettings;
        public ToolStripMenuItem TsbIncludeSs, TsbFloatingSharesSsAdjustment, TsbFixedSharesSsAdjustment, TsbNoSsAdjustment,
            fed_state, state_only, fed_state_non;
        public ToolStripDropDownButton TsbYear, TsbSsMethod, TsbIncludeCs, TsbUseguidelineCA;
        public ToolStripMenuItem TsbSsMethodAlameda, TsbSsMethodKings, tsbSsMethodHumboldt, TsbSsMethodSantaClara,
            TsbSsMethodMarin, TsbSsMethodYolo, TsbSsMethodUserspecifiedFormula, TsbSsMethodUserspecifiedPayment;

        public ClosableTabControl MainTabControl;
        public ErrorProvider MainErrorProvider;
        public StatusStrip MainStatusStrip;
        public ToolStripStatusLabel LicenseStatusLabel;

        private static MenuItem Item(string text, Shortcut shortcut = Shortcut.None)
        {
            return new MenuItem(text) { Shortcut = shortcut };
        }

        private static ToolStripButton Button(string text, string tip = null)
        {
            return new ToolStripButton(text) { ToolTipText = tip ?? text, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            // ---- Menu
            MnuFileNew = Item("&New", Shortcut.CtrlN);
            MnuFileOpen = Item("&Open...", Shortcut.CtrlO);
            MnuFileClose = Item("&Close");
            MnuFileSave = Item("&Save", Shortcut.CtrlS);
            MnuFileSaveAs = Item("Save &As...");
            MnuFileSaveAsDefault = Item("Save As &Default");
            mnuFileShare = Item("E&mail");
            MnuFilePrint = Item("&Print DissoMaster Report", Shortcut.CtrlP);
            MnuFileExit = Item("E&xit");
            MnuFile = new MenuItem("&File", new[] { MnuFileNew, MnuFileOpen, MnuFileClose, Item("-"), MnuFileSave, MnuFileSaveAs,
                MnuFileSaveAsDefault, Item("-"), mnuFileShare, MnuFilePrint, Item("-"), MnuFileExit });

            MnuEditUndo = Item("&Undo", Shortcut.CtrlZ);
            MnuEditRedo = Item("&Redo", Shortcut.CtrlY);
            MnuEditLirHigh = Item("Low income adjustment: &high");
            MnuEditLirLow = Item("Low income adjustment: &low");
            MnuEditLir = new MenuItem("&Low income adjustment", new[] { MnuEditLirHigh, MnuEditLirLow });
            MnuEdit = new MenuItem("&Edit", new[] { MnuEditUndo, MnuEditRedo, Item("-"), MnuEditLir });

            MnuViewReportViewer = Item("&Reports");
            MnuToggleCashFlowHeader = Item("Cash flow tabs by &party");
            MnuThemeDefault = Item("&Default") ;
            MnuThemeClassic = Item("&Classic");
            MnuThemeDefault.RadioCheck = MnuThemeClassic.RadioCheck = true;
            MnuThemes = new MenuItem("&Theme", new[] { MnuThemeDefault, MnuThemeClassic });
            MnuView = new MenuItem("&View", new[] { MnuViewReportViewer, MnuToggleCashFlowHeader, MnuThemes });

            MnuReportsDissoMaster = Item("&DissoMaster report");
            MnuReportsFindings = Item("&Findings and order");
            MnuReportsSupportOrder = Item("&Support order");
            MnuReportsDetailedInputData = Item("Detailed &input data");
            MnuReportsFormal = Item("F&ormal report");
            MnuReportsCaseNotes = Item("Case &notes");
            MnuReportsProgramSettings = Item("Program se&ttings");
            mnuIEworksheet = Item("Income && &expense worksheet");
            MnuReportsTaxForms = Item("T&ax forms");
            MnuReportsBonusPartner1 = Item("Party 1");
            MnuReportsBonusPartner2 = Item("Party 2");
            MnuReportsBonus = new MenuItem("&Bonus", new[] { MnuReportsBonusPartner1, MnuReportsBonusPartner2 });
            MnuReportsOvertimePartner1 = Item("Party 1");
            MnuReportsOvertimePartner2 = Item("Party 2");
            MnuReportsOvertime = new MenuItem("O&vertime", new[] { MnuReportsOvertimePartner1, MnuReportsOvertimePartner2 });
            MnuReportsTwoWayBonusAnnual = Item("Two-way bonus (&annual)");
            MnuReportsTwoWayBonusMpnthly = Item("Two-way bonus (&monthly)");
            MnuReportsSmithOstlerBonus = Item("Smith-Ostler bonus");
            mnuReportsVariation = Item("&Variation");
            MnuReports = new MenuItem("&Reports", new[] { MnuReportsDissoMaster, MnuReportsFindings, MnuReportsSupportOrder,
                MnuReportsDetailedInputData, MnuReportsFormal, MnuReportsCaseNotes, MnuReportsProgramSettings, mnuIEworksheet,
                MnuReportsTaxForms, MnuReportsBonus, MnuReportsOvertime, MnuReportsTwoWayBonusAnnual, MnuReportsTwoWayBonusMpnthly,
                MnuReportsSmithOstlerBonus, mnuReportsVariation });

            MnuHelpAbout = Item("&About");
            MnuHelp = new MenuItem("&Help", new[] { MnuHelpAbout });

            MainMenu = new MainMenu(new[] { MnuFile, MnuEdit, MnuView, MnuReports, MnuHelp });

            // ---- Tool bar
            TsbNewCase = Button("New", "New case");
            TsbOpenCase = Button("Open", "Open a case");
            TsbSaveCase = Button("Save", "Save the case");
            TsbPrint = Button("Print", "Print the DissoMaster report");
            TsbUndo = Button("Undo");
            TsbRedo = Button("Redo");

            TsbClearToUserDefaultDataAndSettings = new ToolStripMenuItem("Clear data and settings to my default case");
            TsbClearToUserDefaultSettings = new ToolStripMenuItem("Clear settings to my default case");
            TsbClearToShippedDefaultDataAndSettings = new ToolStripMenuItem("Clear data and settings to the shipped default case");
            TsbClearToShippedDefaultSettings = new ToolStripMenuItem("Clear settings to the shipped default case");
            TsbClear = new ToolStripSplitButton("Clear") { ToolTipText = "Clear the case" };
            TsbClear.DropDownItems.AddRange(new ToolStripItem[] { TsbClearToUserDefaultDataAndSettings, TsbClearToUserDefaultSettings,
                TsbClearToShippedDefaultDataAndSettings, TsbClearToShippedDefaultSettings });

            TsbYear = new ToolStripDropDownButton("Year") { ToolTipText = "Tax year of the case" };
            TsbPeriod = Button("Monthly", "Display period: monthly or yearly");

            TsbCsInclude = Button("Child support", "Include child support");
            TsbCsUseguidelineCA = Button("FAM 4055 (9/2024)", "Use guideline CA FAM 4055 effective September 1, 2024");
            TsbIncludeCs = new ToolStripDropDownButton("CS") { ToolTipText = "Child support" };
            TsbIncludeCs.DropDownItems.Add(new ToolStripMenuItem("Child support settings are on the Support settings page"));
            TsbUseguidelineCA = new ToolStripDropDownButton("CA") { ToolTipText = "California guideline" };
            TsbUseguidelineCA.DropDownItems.Add(new ToolStripMenuItem("California guideline support"));

            TsbIncludeSs = new ToolStripMenuItem("Include spousal support");
            TsbFloatingSharesSsAdjustment = new ToolStripMenuItem(west.util.EnumUtil.ToString(west.support.state.SSAdjustmentMethod.FloatingShares));
            TsbFixedSharesSsAdjustment = new ToolStripMenuItem(west.util.EnumUtil.ToString(west.support.state.SSAdjustmentMethod.FixedShares));
            TsbNoSsAdjustment = new ToolStripMenuItem(west.util.EnumUtil.ToString(west.support.state.SSAdjustmentMethod.None));
            fed_state = new ToolStripMenuItem("Federal and state taxable / deductible");
            state_only = new ToolStripMenuItem("State only taxable / deductible");
            fed_state_non = new ToolStripMenuItem("Not taxable / deductible");
            TsbSs = new ToolStripSplitButton("Spousal support") { ToolTipText = "Include spousal support" };
            TsbSs.DropDownItems.AddRange(new ToolStripItem[] { TsbIncludeSs, new ToolStripSeparator(), TsbFloatingSharesSsAdjustment,
                TsbFixedSharesSsAdjustment, TsbNoSsAdjustment, new ToolStripSeparator(), fed_state, state_only, fed_state_non });

            TsbSsMethodAlameda = new ToolStripMenuItem("Alameda");
            TsbSsMethodKings = new ToolStripMenuItem("Kings");
            tsbSsMethodHumboldt = new ToolStripMenuItem("Humboldt");
            TsbSsMethodSantaClara = new ToolStripMenuItem("Santa Clara");
            TsbSsMethodMarin = new ToolStripMenuItem("Marin");
            TsbSsMethodYolo = new ToolStripMenuItem("Yolo");
            TsbSsMethodUserspecifiedFormula = new ToolStripMenuItem("User-specified Formula");
            TsbSsMethodUserspecifiedPayment = new ToolStripMenuItem("User-specified Payment");
            TsbSsMethod = new ToolStripDropDownButton("Spousal support method") { ToolTipText = "Spousal support method" };
            TsbSsMethod.DropDownItems.AddRange(new ToolStripItem[] { TsbSsMethodAlameda, TsbSsMethodKings, tsbSsMethodHumboldt,
                TsbSsMethodSantaClara, TsbSsMethodMarin, TsbSsMethodYolo, TsbSsMethodUserspecifiedFormula, TsbSsMethodUserspecifiedPayment });

            TsbRdp = Button("RDP", "Registered domestic partners");
            TsbViewReports = Button("Reports", "Show the reports");
            TsbTheme = Button("Theme", "Switch between the default and the classic layout");
            TsbExpandAll = Button("ExpandAll", "ExpandAll Case Data Rows");

            MainToolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(16, 16) };
            MainToolStrip.Items.AddRange(new ToolStripItem[] { TsbNewCase, TsbOpenCase, TsbSaveCase, TsbPrint, new ToolStripSeparator(),
                TsbUndo, TsbRedo, TsbClear, new ToolStripSeparator(), TsbYear, TsbPeriod, new ToolStripSeparator(),
                TsbIncludeCs, TsbCsInclude, TsbUseguidelineCA, TsbCsUseguidelineCA, TsbSs, TsbSsMethod, TsbRdp, new ToolStripSeparator(),
                TsbViewReports, TsbTheme, TsbExpandAll });

            // ---- Case tabs, errors and status
            MainTabControl = new ClosableTabControl { Dock = DockStyle.Fill };
            MainErrorProvider = new ErrorProvider { ContainerControl = this };
            LicenseStatusLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            MainStatusStrip = new StatusStrip();
            MainStatusStrip.Items.Add(LicenseStatusLabel);

            Controls.Add(MainTabControl);
            Controls.Add(MainToolStrip);
            Controls.Add(MainStatusStrip);
            Menu = MainMenu;
            Icon = dissomaster.Properties.Resources.dm;
            ClientSize = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;
            Text = dissomaster.Properties.Resources.strAppTitle;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

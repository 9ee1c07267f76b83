/*
 * Builds the controller for one case tab. If no case is passed in, it clones the county's
 * effective default case, wraps it in a CaseModel and applies the default jurisdiction. It then
 * connects the view's controls, the main form's menus and toolbar, the grids, the embedded
 * browsers and the model's events to handlers in the rest of this partial class. After
 * construction, all behaviour runs through those handlers. The fields declared here are shared by
 * those handlers: label indent strings, a results-row cache, dependent-credit and Ss-formula row
 * lists, and the undo and redo lists of SupportCase instances.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using dissomaster.Properties;
using west.forms;
using west.support;
using Xceed.Grid;
using NLog;
using west;
using west.grid;



namespace dissomaster
{
    public partial class DmCaseViewController : DmControllerBase
    {
        /// <summary>
        /// The base constructor gets null as its first argument and the view and main form as the
        /// others. The userPrefs argument is not read here, because the model takes its preferences
        /// from DmApp.Global.
        /// </summary>
        public DmCaseViewController(SupportCase suppCase, TabPage caseTab, CaseView2 caseView, UserPreferences userPrefs, Form mainForm) : base(null, caseView, mainForm)
        {

            // A null case is allowed. The controller then starts from a clone of the effective
            // default case for DmApp.Global.County rather than from the default object itself.
            if (suppCase == null)
            {
                suppCase = (SupportCase)CaseModel.EffectiveDefaultCase(DmApp.Global.County).Clone(true);
            }
            // The model is created before anything subscribes to it. The jurisdiction is set only
            // after that, because setJuris needs the Model it is given.
            Model = new CaseModel(suppCase, DmApp.Global.UserPrefs);
            setJuris(Model, DmApp.Global.DefaultJuris);
            mCaseTab = caseTab;
            mCaseView = caseView;
            // With KeyPreview on, the main form receives key events before the focused child
            // control. That lets mMainForm_KeyDown, subscribed below, see keystrokes while focus
            // is inside a grid or text box.
            mMainForm.KeyPreview = true;
            
            // Edits in the qbid view, like most other inputs, lead into a modified-and-recalculate
            // notification.
            mCaseView.qbidView1.Load += QbidView1_Load;
            mCaseView.qbidView1.DataChanged += NotifyCaseModifiedAndCalculate;
            
            // The view's three case-data grids are kept in fields so the handlers can reach them
            // without going back through mCaseView.
            mTraditionalCaseDataGrid = mCaseView.TraditionalCaseDataGrid;
            mAdvanceGeneralCaseDataGrid = mCaseView.AdvanceGeneralCaseDataGrid;
            mAdvanceOtherCaseDataGrid = mCaseView.AdvanceOtherCaseDataGrid;
            // Application.Idle is a static event. This subscription keeps the controller
            // reachable, and its handler runs on every idle pass of the message loop until it is
            // removed.
            Application.Idle +=Application_Idle;
            
            // These are application-wide preference events. Each case controller reacts to font
            // size, clean-UI and theme changes raised on DmApp.Global.
            DmApp.Global.FontSizeChanged += Preferences_FontSizeChanged;
            DmApp.Global.CleanUiChanged += Preferences_CleanUiChanged;
            DmApp.Global.ThemeChanged += Global_ThemeChanged;
            
            mCaseView.Load += mCaseView_Load;
            mMainForm.KeyDown += mMainForm_KeyDown;
            mCaseView.KeyUp += mCaseView_KeyUp;
            mCaseView.Resize += mCaseView_Resize;
            
            // PreviewKeyDown fires before KeyDown. That gives the traversal handlers a chance to
            // handle navigation keys on tabs and grids. The Cs and Ss settings grids use
            // TraverseRows, while the other grids use TraverseGrid.
            mCaseView.TabsInput.SelectedIndexChanged += TabsInput_SelectedIndexChanged;
            mCaseView.TabsResults.PreviewKeyDown += TabsTraversal;
            // Controls[0] requires the cash-flow tab to already have at least one child control at
            // this point. Otherwise indexing throws.
            mCaseView.TabCashFlow.Controls[0].PreviewKeyDown += TabsTraversal;
            mCaseView.TraditionalCaseDataGrid.PreviewKeyDown += TraverseGrid;
            mCaseView.AdvanceGeneralCaseDataGrid.PreviewKeyDown += TraverseGrid;
            mCaseView.AdvanceOtherCaseDataGrid.PreviewKeyDown += TraverseGrid;
            mCaseView.TabsInput.PreviewKeyDown += TabsTraversal;
            mCaseView.FedTaxSettingsGrid.PreviewKeyDown += TraverseGrid;
            mCaseView.StateTaxSettingsGrid.PreviewKeyDown += TraverseGrid;
            mCaseView.GenerelTaxSettingsGrid.PreviewKeyDown += TraverseGrid;
            mCaseView.CsSettingsGrid.PreviewKeyDown += TraverseRows;
            mCaseView.SsSettingsGrid.PreviewKeyDown += TraverseRows;
            
            // The menu and toolbar items belong to the main form, not the view. These
            // subscriptions connect those shared items to this controller's handlers.
            MainForm.MnuFileSave.Click += MnuFileSave_Click;
            MainForm.MnuFileSaveAs.Click += MnuFileSaveAs_Click;
            MainForm.MnuFilePrint .Click += MnuFilePrint_Click;
            MainForm.mnuFileShare .Click += mnuFileShare_Click;
            MainForm.MnuEditUndo.Click += MnuEditUndo_Click;
            MainForm.MnuEditRedo.Click += MnuEditRedo_Click;
            MainForm.MnuEditLirHigh.Click += MnuEditLirHigh_Click;
            MainForm.MnuEditLirLow.Click += MnuEditLirLow_Click;
            MainForm.MnuViewReportViewer.Click += MnuViewReportViewer_Click;
            MainForm.MnuReportsDissoMaster.Click += MnuReportsDissoMaster_Click;
            MainForm.MnuReportsFindings.Click += MnuReportsFindings_Click;
            MainForm.MnuReportsFormal.Click += MnuReportsFormal_Click;
            MainForm.mnuIEworksheet.Click += mnuIEworksheet_Click;
            MainForm.MnuReportsTaxForms.Click += MnuReportsTaxForms_Click;
            MainForm.MnuReportsSupportOrder.Click += MnuReportsSupportOrder_Click;
            MainForm.MnuReportsDetailedInputData.Click += MnuReportsDetailedInputData_Click;
            MainForm.MnuReportsOvertimePartner1.Click += MnuReportsOvertimePartner1_Click;
            MainForm.MnuReportsOvertimePartner2.Click += MnuReportsOvertimePartner2_Click;
            MainForm.MnuReportsBonusPartner1.Click += MnuReportsBonusPartner1_Click;
            MainForm.MnuReportsBonusPartner2.Click += MnuReportsBonusPartner2_Click;
            MainForm.MnuReportsTwoWayBonusAnnual.Click += MnuReportsTwoWayBonusAnnual_Click;
            MainForm.MnuReportsTwoWayBonusMpnthly.Click += MnuReportsTwoWayBonusMpnthly_Click;
            MainForm.MnuReportsCaseNotes.Click += MnuReportsCaseNotes_Click;
            MainForm.MnuReportsProgramSettings.Click += MnuReportsProgramSettings_Click;
            MainForm.mnuReportsVariation.Click += mnuReportsVariation_Click;
            MainForm.MnuReportsSmithOstlerBonus.Click += MnuReportsBonusSmithOstlers_Click;
            MainForm.MnuToggleCashFlowHeader.Click += MnuToggleCashFlowHeader_Click;
            
            MainForm.TsbClear.ButtonClick += TsbClear_ButtonClick;
            MainForm.TsbSaveCase .Click += TsbSaveCase_Click;
            MainForm.TsbUndo.Click += TsbUndo_Click;
            MainForm.TsbRedo.Click += TsbRedo_Click;
            MainForm.TsbClearToUserDefaultDataAndSettings.Click += TsbClearToUserDefaultDataAndSettings_Click;
            MainForm.TsbClearToUserDefaultSettings.Click += TsbClearToUserDefaultSettings_Click;
            MainForm.TsbClearToShippedDefaultDataAndSettings.Click += TsbClearToShippedDefaultDataAndSettings_Click;
            MainForm.TsbClearToShippedDefaultSettings.Click += TsbClearToShippedDefaultSettings_Click;
            MainForm.TsbSs .ButtonClick += TsbSs_Click;
            MainForm.TsbFloatingSharesSsAdjustment.Click += TsbFloatingSharesSsAdjustment_Click;
            MainForm.TsbFixedSharesSsAdjustment.Click += TsbFixedSharesSsAdjustment_Click;
            MainForm.TsbNoSsAdjustment.Click += TsbNoSsAdjustment_Click;
            MainForm.TsbIncludeSs.Click += TsbIncludeSs_Click;
            MainForm.TsbSsMethodAlameda.Click += TsbSsMethodAlameda_Click;
            // DropDownOpening runs just before the dropdown is shown, so the handler can refresh
            // the items to match the current case.
            MainForm.TsbSsMethod.DropDownOpening += TsbSsMethod_DropDownOpening;
            MainForm.TsbSsMethodKings.Click += TsbSsMethodKings_Click;
            MainForm.tsbSsMethodHumboldt.Click += tsbSsMethodHumboldt_Click;
            MainForm.TsbSsMethodSantaClara.Click += TsbSsMethodSantaClara_Click;
            MainForm.TsbSsMethodMarin.Click += TsbSsMethodMarin_Click;
            MainForm.TsbSsMethodYolo.Click += TsbSsMethodYolo_Click;
            MainForm.TsbSsMethodUserspecifiedFormula.Click += TsbSsMethodUserspecifiedFormula_Click;
            MainForm.TsbSsMethodUserspecifiedPayment.Click += TsbSsMethodUserspecifiedPayment_Click;
            // As with the Ss method menu, the year items are handled when the dropdown is about to
            // open, not when it is built.
            MainForm.TsbYear.DropDownOpening += TsbYear_DropDownOpening;
            MainForm.TsbPeriod .Click += TsbPeriod_Click;
            MainForm.TsbCsInclude .Click += TsbCsInclude_Click;
            MainForm.TsbCsUseguidelineCA.Click += TsbCsguidelineCA_Click;
            MainForm.TsbViewReports .Click += TsbViewReports_Click;
            MainForm.TsbPrint .Click += TsbPrint_Click;
            
            // Selecting fires before the main tab control switches tabs. OnClose is raised by the
            // tab control when a tab is closed.
            MainForm.MainTabControl.Selecting += MainTabControl_Selecting;
            MainForm.MainTabControl.OnClose += MainTabControl_OnClose;
            // All three case grids share one resize handler and one current-row handler, so those
            // handlers act on whichever grid raised the event.
            TraditionalCaseDataGrid.Resize += CaseDataGrid_Resize;
            AdvanceGeneralCaseDataGrid.Resize += CaseDataGrid_Resize;
            AdvanceOtherCaseDataGrid.Resize += CaseDataGrid_Resize;
            TraditionalCaseDataGrid.CurrentRowChanged += CaseDataGrid_CurrentRowChanged;
            AdvanceGeneralCaseDataGrid.CurrentRowChanged += CaseDataGrid_CurrentRowChanged;
            AdvanceOtherCaseDataGrid.CurrentRowChanged += CaseDataGrid_CurrentRowChanged;
            CsSettingsGrid.Resize += CaseSettingsGrid_Resize;
            SsSettingsGrid.Resize += CaseSettingsGrid_Resize;
            // The Cs, Ss and three tax settings grids share one Paint handler.
            CsSettingsGrid.Paint += Grid_Paint;
            SsSettingsGrid.Paint += Grid_Paint;
            mCaseView.FedTaxSettingsGrid.Paint += Grid_Paint;
            mCaseView.StateTaxSettingsGrid.Paint += Grid_Paint;
            mCaseView.GenerelTaxSettingsGrid.Paint += Grid_Paint;
            mCaseView.TlpTaxSettings.Resize += TlpTaxSettings_Resize;
            // DocumentCompleted fires once for each document a browser finishes loading. Each of
            // the four browsers has its own completion handler.
            mCaseView.WebResults.DocumentCompleted += ResultsBrowser_DocumentCompleted;
            mCaseView.WebGdlCashFlow.DocumentCompleted +=WebGdlCashFlow_DocumentCompleted;
            mCaseView.WebPropCashFlow.DocumentCompleted += WebPropCashFlow_DocumentCompleted;
            mCaseView.webTaxData .DocumentCompleted += webTaxData_DocumentCompleted;
            
            // Model notifications go to the controller: one for case changes and one for a new
            // case.
            mModel.CaseModified += mModel_CaseModified;
            mModel.NewCase += mModel_NewCase;
            
            mCaseView.TxtNotes.TextChanged += TxtNotes_TextChanged;
            
            mCaseView.LnkChangedSettings.Click += LnkChangedSettings_Click;
            
            // BeforeSelect fires before a new child node becomes selected, and AfterSelect fires
            // after it. Both are subscribed alongside node mouse clicks.
            mCaseView.TreKidsList .AfterSelect += TreKidsList_AfterSelect;
            mCaseView.TreKidsList.BeforeSelect += TreKidsList_BeforeSelect;
            mCaseView.TreKidsList.NodeMouseClick += TreKidsList_NodeMouseClick;
            mCaseView.TxtKidName.TextChanged += TxtKidName_TextChanged;
            mCaseView.DtpKidDob.ValueChanged += DtpKidDob_ValueChanged;
            mCaseView.CmbKidCustodian.SelectedIndexChanged += CmbKidCustodian_SelectedIndexChanged;
            // Validating can cancel the focus change by setting e.Cancel. Validated runs only once
            // validation has passed. The factor field also has its own ValueChanged and Leave
            // handlers.
            mCaseView.NumHsKidFactor.Validating += NumHsKidFactor_Validating;
            mCaseView.NumHsKidFactor.Validated += NumHsKidFactor_Validated;
            mCaseView.NumHsKidFactor.ValueChanged += NumHsKidFactor_ValueChanged;
            mCaseView.NumHsKidFactor.Leave += NumHsKidFactor_Leave;
            mCaseView.NumHsKidFactor.FontChanged += winNumericText_FontChanged;
            mCaseView.NumHsKidChildCare.ValueChanged += NumHsKidChildCare_ValueChanged;
            mCaseView.NumHsKidChildCare.Leave += NumHsKidChildCare_Leave;
            mCaseView.NumHsKidChildCare.FontChanged += winNumericText_FontChanged;
            mCaseView.ChkHsKidDependentExemption.CheckedChanged += ChkHsKidDependentExemption_CheckedChanged;
            mCaseView.CmbKidCcc.SelectedIndexChanged += CmbKidCcc_SelectedIndexChanged;
            mCaseView.CmbKidCtc.SelectedIndexChanged += CmbKidCtc_SelectedIndexChanged;
            mCaseView.CmbKidEic.SelectedIndexChanged += CmbKidEic_SelectedIndexChanged;
            mCaseView.BtnRemoveChild.Click += BtnRemoveChild_Click;
            
            mCaseView.NumTsUnits.ValueChanged += NumTsUnits_ValueChanged;
            mCaseView.NumTsUnits.FontChanged += winNumericText_FontChanged;
            mCaseView.CmbNcpTimeUnit.SelectedIndexChanged += CmbNcpTimeUnit_SelectedIndexChanged;
            mCaseView.NumKidTsPct.ValueChanged += NumKidTsPct_ValueChanged;
            mCaseView.NumKidTsPct.FontChanged += winNumericText_FontChanged;
            mCaseView.LnkReleaseDependent.Click += LnkReleaseDependent_Click;
            // The three time-share radio buttons use Click, not CheckedChanged. Their handlers
            // therefore run on a user click rather than on every programmatic change of the
            // checked state.
            mCaseView.RadTsFixedPct.Click += RadTsFixedPct_Click;
            mCaseView.RadTsSantaClaraOption.Click += RadTsSantaClaraOption_Click;
            mCaseView.LnkSelectScOption.Click += LnkSelectScOption_Click;
            mCaseView.RadTsSchedule.Click += RadTsSched_Click;
            mCaseView.LnkEditTsSchedules.Click += LnkEditTsSchedules_Click;
            mCaseView.CmbTsSchedules.SelectedIndexChanged += CmbTsSchedules_SelectedIndexChanged;
            
            // The custodian items are added as p1 then p2, so index 0 is CaseComposite.p1 and
            // index 1 is CaseComposite.p2. SetDefaultStateForParties runs only after both items
            // exist.
            var cmb = mCaseView.CmbKidCustodian;
            cmb.Items.Add(CaseComposite.p1.NameOrRole);
            cmb.Items.Add(CaseComposite.p2.NameOrRole);
            SetDefaultStateForParties();
            
            mCaseView.LnkDepExemptRelease .Click += toggleDmidValue_Click;
            // Each tactic and subtactic radio button has its own click handler instead of a shared
            // one.
            mCaseView.RadTactic1.Click += RadTactic1_Click; 
            mCaseView.RadTactic2.Click += RadTactic2_Click; 
            mCaseView.RadTactic3.Click += RadTactic3_Click; 
            mCaseView.RadTactic4.Click += RadTactic4_Click; 
            mCaseView.RadTactic5.Click += RadTactic5_Click; 
            mCaseView.RadTactic6.Click += RadTactic6_Click; 
            mCaseView.RadTactic7.Click += RadTactic7_Click; 
            mCaseView.RadTactic8.Click += RadTactic8_Click; 
            mCaseView.RadTactic9.Click += RadTactic9_Click; 
            mCaseView.RadSubtacticA.Click += RadSubtacticA_Click; 
            mCaseView.RadSubtacticB.Click += RadSubtacticB_Click; 
            mCaseView.RadSubtacticC.Click += RadSubtacticC_Click; 
            mCaseView.RadSubtacticD.Click += RadSubtacticD_Click; 
            mCaseView.RadSubtacticE.Click += RadSubtacticE_Click; 
            mCaseView.RadSubtacticF.Click += RadSubtacticF_Click; 
            
            // The eleven numeric inputs on this list share one ValueChanged handler and one Leave
            // handler. The handler receives the specific control as sender.
            mCaseView.NumT1NondedPmtAmt .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumT1DedPmtAmt .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumT2PmtAmt .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumT3PmtAmt .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumT4NsiPct .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumT5NsiPct .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumT6NsiPct .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumT7NsiPct .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumStCPmtAmt .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumStDPmtAmt .ValueChanged += DmidNumValue_ValueChanged;
            mCaseView.NumStEPmtAmt .ValueChanged += DmidNumValue_ValueChanged;
            
            mCaseView.NumT1NondedPmtAmt.Leave += DmidNumValue_Leave;
            mCaseView.NumT1DedPmtAmt.Leave += DmidNumValue_Leave;
            mCaseView.NumT2PmtAmt.Leave += DmidNumValue_Leave;
            mCaseView.NumT3PmtAmt.Leave += DmidNumValue_Leave;
            mCaseView.NumT4NsiPct.Leave += DmidNumValue_Leave;
            mCaseView.NumT5NsiPct.Leave += DmidNumValue_Leave;
            mCaseView.NumT6NsiPct.Leave += DmidNumValue_Leave;
            mCaseView.NumT7NsiPct.Leave += DmidNumValue_Leave;
            mCaseView.NumStCPmtAmt.Leave += DmidNumValue_Leave;
            mCaseView.NumStDPmtAmt.Leave += DmidNumValue_Leave;
            mCaseView.NumStEPmtAmt.Leave += DmidNumValue_Leave;
    
            // Only the four NsiPct fields, T4 through T7, go through percentage validation. The
            // payment amount fields have no Validating handler.
            mCaseView.NumT4NsiPct.Validating += NumPercentage_Validating;
            mCaseView.NumT5NsiPct.Validating += NumPercentage_Validating;
            mCaseView.NumT6NsiPct.Validating += NumPercentage_Validating;
            mCaseView.NumT7NsiPct.Validating += NumPercentage_Validating;
            
            mCaseView.NumT4NsiPct.Validated += NumPercentage_Validated;
            mCaseView.NumT5NsiPct.Validated += NumPercentage_Validated;
            mCaseView.NumT6NsiPct.Validated += NumPercentage_Validated;
            mCaseView.NumT7NsiPct.Validated += NumPercentage_Validated;
            
            mCaseView.NumTsUnits.FontChanged += winNumericText_FontChanged;
            mCaseView.NumT1NondedPmtAmt.FontChanged += winNumericText_FontChanged;
            mCaseView.NumT1DedPmtAmt.FontChanged += winNumericText_FontChanged;
            mCaseView.NumT2PmtAmt.FontChanged += winNumericText_FontChanged;
            mCaseView.NumT3PmtAmt.FontChanged += winNumericText_FontChanged;
            mCaseView.NumT4NsiPct.FontChanged += winNumericText_FontChanged;
            mCaseView.NumT5NsiPct.FontChanged += winNumericText_FontChanged;
            mCaseView.NumT6NsiPct.FontChanged += winNumericText_FontChanged;
            mCaseView.NumT7NsiPct.FontChanged += winNumericText_FontChanged;
            mCaseView.NumStCPmtAmt.FontChanged += winNumericText_FontChanged;
            mCaseView.NumStDPmtAmt.FontChanged += winNumericText_FontChanged;
            mCaseView.NumStEPmtAmt.FontChanged += winNumericText_FontChanged;
            
            // The payer links share toggleDmidValue_Click with LnkDepExemptRelease and
            // LnkAttorneyFor, so that handler serves several different links.
            mCaseView.LnkT1DedPayer.Click += toggleDmidValue_Click;
            mCaseView.LnkT1NondedPayer.Click += toggleDmidValue_Click;
            mCaseView.LnkStCPayer.Click += toggleDmidValue_Click;
            mCaseView.LnkStDPayer.Click += toggleDmidValue_Click;
            mCaseView.LnkStEPayer.Click += toggleDmidValue_Click;
            
            // TextChanged fires on every keystroke and also when the text is set in code. The
            // shared DmidTextValue_TextChanged handler therefore sees both.
            mCaseView.TxtAttyName.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtAttyBarNo.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtAttyFirmName.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtAttyStreetAddress.TextChanged += DmidTextValue_TextChanged;
            mCaseView.CmbAttyAddressCity.TextChanged += DmidTextValue_TextChanged;
            mCaseView.CmbAttyAddressState.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtAttyAddressZip.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtAttyPhone.TextChanged += DmidTextValue_TextChanged;
            
            mCaseView.CmbLegalRepType.SelectedIndexChanged += CmbLegalRepType_SelectedIndexChanged;
            mCaseView.TxtAttyBarNo.TextChanged += DmidTextValue_TextChanged;
            mCaseView.LnkAttorneyFor.Click += toggleDmidValue_Click;
            
            mCaseView.TxtCaseNumber.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtCourtName.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtCourtStreetAddress.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtCourtBranch.TextChanged += DmidTextValue_TextChanged;
            mCaseView.CmbCourtAddressCity.TextChanged += DmidTextValue_TextChanged;
            mCaseView.CmbCourtCounty.TextChanged += DmidTextValue_TextChanged;
            mCaseView.CmbCourtAddressState.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtCourtAddressZip.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtCourtMailStreetAddress.TextChanged += DmidTextValue_TextChanged;
            mCaseView.CmbCourtMailAddressCity.TextChanged += DmidTextValue_TextChanged;
            mCaseView.CmbCourtMailAddressState.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtCourtMailAddressZip.TextChanged += DmidTextValue_TextChanged;
            
            mCaseView.TxtP1Name.TextChanged += DmidTextValue_TextChanged;
            mCaseView.TxtP2Name.TextChanged += DmidTextValue_TextChanged;
            // The petitioner/respondent links for both parties go to one role-toggle handler,
            // separate from the general value-toggle handler.
            mCaseView.LnkP1PetitionerOrRespondent.Click += toggleCaseRole_Click;
            mCaseView.LnkP2PetitionerOrRespondent.Click += toggleCaseRole_Click;
            mCaseView.CmbP1TaxReturnFiledState.TextChanged += DmidTextValue_TextChanged;
            mCaseView.CmbP2TaxReturnFiledState.TextChanged += DmidTextValue_TextChanged;
            
            mCaseView.LnkCloseChangedSettings.Click += LnkCloseChangedSettings_Click;
            // The reset-settings link reuses the toolbar handler for clearing to shipped default
            // settings, so both controls do the same thing.
            mCaseView.LnkResetSettings.Click += TsbClearToShippedDefaultSettings_Click;
        }

        /// <summary>
        /// The ExcludeFromCodeCoverage attribute keeps this property out of coverage measurement.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public bool ReportViewerIsActive
        {
            get
            {
                // The report viewer only counts as active once it exists and its tab is the one
                // selected in the main tab control. With no viewer, the result is false whatever
                // tab is selected.
                if (ReportViewer == null)
                {
                    return false;
                }
                return MainForm.MainTabControl.SelectedTab == ReportTab;
            }
        }

        /// <summary>
        /// These are indent prefixes for labels. Each level adds two spaces: level 0 has 2, level 1
        /// has 4 and level 2 has 6.
        /// </summary>
        private readonly string labelAlignmentLevel0 = "  ";
        private readonly string labelAlignmentLevel1 = "    ";
        private readonly string labelAlignmentLevel2 = "      ";

        /// <summary>
        /// This cache starts empty for each controller and is not filled anywhere in the
        /// constructor.
        /// </summary>
        private GdlResultsRows mGdlRowCache = new GdlResultsRows();
        /// <summary>
        /// Both lists start empty and are filled only by handlers outside the constructor.
        /// </summary>
        private List<TreeDataRow> mDependentCreditRows = new List<TreeDataRow>();
        private List<DataRow> mUserSsFormulaDetails = new List<DataRow>();

        /// <summary>
        /// The undo and redo lists hold SupportCase instances and are created empty for each
        /// controller.
        /// </summary>
        private List<SupportCase> mUndoList = new List<SupportCase>();
        private List<SupportCase> mRedoList = new List<SupportCase>();
    }
}

/*
 * Holds the case controller's commands for printing, the report tab, closing a case, timeshare
 * schedules, menu and toolbar state, edited values and font size. PrintCase and OpenReportsView
 * follow the same bracket: asynchronous calculations are turned off, commit pushes pending text
 * box and grid edits into the model, the work runs, and calculations are turned back on in a
 * finally block. mReportGenerator and the report tab are created on demand and then reused, and
 * UpdateReportGenerator keeps the generator's file path current. updateUiState runs on every
 * Application_Idle pass and copies case settings into the shared MainForm menus and toolbar.
 * CloseCase removes the handlers this controller attached to MainForm and to the global preference
 * events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using west.familysupport;
using west.forms;
using west.reports;
using west.support;
using west.support.timeshare;
using west.tax;
using west.util;
using System.Web;
using Xceed.Grid;

namespace dissomaster
{
  /// <summary>
  /// This is the application-specific controller.
  /// </summary>
  /// <remarks>
  /// The base class defines the controller's structure and functionality.  We put
  /// application-specific actions and properties here.
  /// </remarks>
  public partial class DmCaseViewController : DmControllerBase
  {
    /// <summary>
    /// When the report viewer is the active view, the browser's print dialog prints whatever report
    /// it is showing. Otherwise a new generator renders only the DissoMaster screen report into a
    /// PDF print form. Exceptions are logged and not rethrown, so the caller never sees a failed
    /// print, and calculations are re-enabled in every case.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void PrintCase()
    {
      try
      {
        // Disable events and calculations that may result from, e.g. an unvalidated text box.
        DisableAsynchronousCalculations();
        // Runs before either print path so the report reads the model with the latest edits, not
        // the values from before an unfinished edit.
        commit();
        if (ReportViewerIsActive)
        {
          ((ReportView)ReportViewer).Browser.ShowPrintDialog();
        }
        else
        {
          // Replaces the generator held in the field, so a later UpdateReportGenerator call sets
          // the path on this instance. Templates are read from the "forms" folder next to the
          // executable.
          mReportGenerator = new ReportGenerator( Model, CaseFilePath, Path.Combine( Application.StartupPath, "forms"));
          PdfPrintForm printForm = new PdfPrintForm(mReportGenerator.GenerateReport(new string[] { ReportsKeys.DissoMasterScreen }));
          printForm.Text = "Print DissoMaster Report";
          printForm.ShowDialog();
          // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
          // disposed here once the modal loop returns.
          printForm.Dispose();
        }
      }
      catch (Exception ex)
      {
        // Message and stack trace are passed as format arguments for the {0} and {1} placeholders.
        mLogger.Error(ex, "Error while printing: {0}, {1}", 
          ex.Message, ex.StackTrace);
      }
      finally
      {
        // Reenable events and invalidate cached support orders.
        EnableAsynchronousCalculations(); 
      }
    }

    /// <summary>
    /// Stays null until OpenReportsView builds the report tab. OpenReportsView treats null as "no
    /// tab yet".
    /// </summary>
    [ExcludeFromCodeCoverage]
    public TabPage ReportTab
    {
      get
      {
        return mReportTab;
      }
      set
      {
        mReportTab = value;
      }
    }
    
    /// <summary>
    /// The tab that hosts this case's view. It fixes where the report tab is inserted, and
    /// IsActiveCase compares it with the selected tab.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public TabPage CaseTab
    {
      get
      {
        return mCaseTab;
      }
      set
      {
        mCaseTab = value;
      }
    }

    /// <summary>
    /// OpenReportsView must run first, because ReportTab is null until it creates the tab and
    /// selecting it earlier would select nothing.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void ShowReports(string initReportKey)
    {
      this.OpenReportsView(initReportKey);
      MainForm.MainTabControl.SelectedTab = ReportTab;
    }

    /// <summary>
    /// Does nothing before a generator exists. Otherwise it copies the current case path into the
    /// generator that was created last.
    /// </summary>
    [ExcludeFromCodeCoverage]
    protected override void UpdateReportGenerator()
    {
      if (mReportGenerator != null)
      {
        mReportGenerator.Filepath = mCaseFilePath;
      }
    }

    /// <summary>
    /// The first call builds the report tab and its view. Later calls only switch the existing view
    /// to initReportKey, and skip that when the key is null. There is no catch, so exceptions reach
    /// the caller after calculations are re-enabled.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void OpenReportsView(string initReportKey)
    {
      try
      {
        // Disable events and calculations that may result from, e.g. an unvalidated text box.
        DisableAsynchronousCalculations();
        // Pending edits are committed before the generator reads the model.
        commit();
        if (ReportTab == null) {
          mReportGenerator = new ReportGenerator(Model, CaseFilePath, Path.Combine(Application.StartupPath, "forms"));
          ReportView reportView = new ReportView(mReportGenerator, initReportKey);
          ReportTab = new TabPage();
          ReportTab.Controls.Add( reportView);
          reportView.Dock = DockStyle.Fill;
          // If the case tab is at index 2, the report tab goes in at index 3, directly after it.
          // If the case tab is not in the control (index -1), the report tab is appended at the
          // end.
          int idx = MainForm.MainTabControl.TabPages.IndexOf(mCaseTab);
          if (idx >= 0) {
            MainForm.MainTabControl.TabPages.Insert(idx+1, ReportTab);
          }
          else {
            MainForm.MainTabControl.TabPages.Add(ReportTab);
          }
          // Both the tab page and the view carry this controller in Tag, so code that holds either
          // one can reach the case that owns it.
          ReportTab.Tag = reportView.Tag = this;
          // Assigned last, after the view is docked into the tab. PrintCase and the later-call
          // branch cast this value back to ReportView.
          ReportViewer = reportView;
        }
        else if (initReportKey != null) {
          ((ReportView)ReportViewer).selectReport(initReportKey);
        }
      }
      finally
      {
        // Reenable events and invalidate cached support orders.
        EnableAsynchronousCalculations();
      }
    }

    /// <summary>
    /// Returns true for text boxes and combo boxes. The Xceed numeric area is tested first, so it
    /// returns false even if it also matches one of the later type checks.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private bool isControlAlphaNumericEditor(Control c)
    {
      if (c is Xceed.Editors.NumericTextBoxArea)
        return false;
      if (c is TextBoxBase || c is ComboBox)
        return true;
      return false;
    }
    
    /// <summary>
    /// True when this case's tab is selected or its report viewer is active. Menu handlers and
    /// updateUiState use it to ignore cases in the background.
    /// </summary>
    [ExcludeFromCodeCoverage]
    protected bool IsActiveCase
    {
      get
      {
        return MainForm.MainTabControl.SelectedTab == mCaseTab || ReportViewerIsActive;
      }
    }

    /// <summary>
    /// End any pending edits in a case data grid before committing.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public override void commit()
    {
      // The base commit runs first. Then each of the three case data grids whose current cell is
      // being edited ends the edit on that cell's parent row, so the typed value reaches the
      // model. Grids with no current cell, or one not being edited, are left alone.
      base.commit();
      if( TraditionalCaseDataGrid.CurrentCell!=null && TraditionalCaseDataGrid.CurrentCell.IsBeingEdited) TraditionalCaseDataGrid.CurrentCell.ParentRow.EndEdit();
      if (AdvanceGeneralCaseDataGrid.CurrentCell != null && AdvanceGeneralCaseDataGrid.CurrentCell.IsBeingEdited) AdvanceGeneralCaseDataGrid.CurrentCell.ParentRow.EndEdit();
      if (AdvanceOtherCaseDataGrid.CurrentCell != null && AdvanceOtherCaseDataGrid.CurrentCell.IsBeingEdited) AdvanceOtherCaseDataGrid.CurrentCell.ParentRow.EndEdit();
    }
    
    /// <summary>
    /// Closing the reports is delegated to CloseChildViews.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void CloseReports()
    {
      CloseChildViews();
    }

    /// <summary>
    /// With confirm set, the case closes only if confirmSaveCase returns true, and a false result
    /// leaves the views and all handlers in place. Without confirm it closes unconditionally.
    /// Handlers are removed only once the case is actually closed.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public bool CloseCase(bool confirm)
    {
      bool closed = false;
      if (confirm)
      {
        if (confirmSaveCase())
        {
          closed = true;
          CloseAllViews();
        }
        else
        {
          closed = false;
        }
      }
      else
      {
        CloseAllViews();
        closed = true;
      }
      if (closed)
      {
        // Each subscription keeps a delegate that refers to this controller, so removing them
        // stops a closed case from reacting to preference and theme changes.
        DmApp.Global.FontSizeChanged -= Preferences_FontSizeChanged;
        DmApp.Global.CleanUiChanged -= Preferences_CleanUiChanged;
        DmApp.Global.ThemeChanged -= Global_ThemeChanged;

        // Unsubscribe events related with opened document. 
        MainForm.MnuFileSave.Click -= MnuFileSave_Click;
        MainForm.MnuFileSaveAs.Click -= MnuFileSaveAs_Click;
        MainForm.MnuFilePrint.Click -= MnuFilePrint_Click;
        MainForm.mnuFileShare.Click -= mnuFileShare_Click;

        MainForm.MnuEditUndo.Click -= MnuEditUndo_Click;
        MainForm.MnuEditRedo.Click -= MnuEditRedo_Click;
        MainForm.MnuEditLirHigh.Click -= MnuEditLirHigh_Click;
        MainForm.MnuEditLirLow.Click -= MnuEditLirLow_Click;

        MainForm.MnuViewReportViewer.Click -= MnuViewReportViewer_Click;

        MainForm.MnuReportsDissoMaster.Click -= MnuReportsDissoMaster_Click;
        MainForm.MnuReportsFindings.Click -= MnuReportsFindings_Click;
        MainForm.MnuReportsFormal.Click -= MnuReportsFormal_Click;
        MainForm.MnuReportsTaxForms.Click -= MnuReportsTaxForms_Click;
        MainForm.MnuReportsSupportOrder.Click -= MnuReportsSupportOrder_Click;
        MainForm.MnuReportsDetailedInputData.Click -= MnuReportsDetailedInputData_Click;
        MainForm.MnuReportsOvertimePartner1.Click -= MnuReportsOvertimePartner1_Click;
        MainForm.MnuReportsOvertimePartner2.Click -= MnuReportsOvertimePartner2_Click;
        MainForm.MnuReportsBonusPartner1.Click -= MnuReportsBonusPartner1_Click;
        MainForm.MnuReportsBonusPartner2.Click -= MnuReportsBonusPartner2_Click;
        MainForm.MnuReportsTwoWayBonusAnnual.Click -= MnuReportsTwoWayBonusAnnual_Click;
        MainForm.MnuReportsTwoWayBonusMpnthly.Click -= MnuReportsTwoWayBonusMpnthly_Click;
        MainForm.MnuReportsCaseNotes.Click -= MnuReportsCaseNotes_Click;
        MainForm.MnuReportsProgramSettings.Click -= MnuReportsProgramSettings_Click;
        MainForm.MnuReportsSmithOstlerBonus.Click -= MnuReportsBonusSmithOstlers_Click;
        MainForm.MnuToggleCashFlowHeader.Click -= MnuToggleCashFlowHeader_Click;

        MainForm.TsbClear.ButtonClick -= TsbClear_ButtonClick;
        MainForm.TsbSaveCase.Click -= TsbSaveCase_Click;
        MainForm.TsbUndo.Click -= TsbUndo_Click;
        MainForm.TsbRedo.Click -= TsbRedo_Click;
        MainForm.TsbClearToUserDefaultDataAndSettings.Click -= TsbClearToUserDefaultDataAndSettings_Click;
        MainForm.TsbClearToUserDefaultSettings.Click -= TsbClearToUserDefaultSettings_Click;
        MainForm.TsbClearToShippedDefaultDataAndSettings.Click -= TsbClearToShippedDefaultDataAndSettings_Click;
        MainForm.TsbClearToShippedDefaultSettings.Click -= TsbClearToShippedDefaultSettings_Click;

        MainForm.TsbSs.ButtonClick -= TsbSs_Click;
        MainForm.TsbFloatingSharesSsAdjustment.Click -= TsbFloatingSharesSsAdjustment_Click;
        MainForm.TsbFixedSharesSsAdjustment.Click -= TsbFixedSharesSsAdjustment_Click;
        MainForm.TsbNoSsAdjustment.Click -= TsbNoSsAdjustment_Click;
        MainForm.TsbIncludeSs.Click -= TsbIncludeSs_Click;
        MainForm.TsbSsMethodAlameda.Click -= TsbSsMethodAlameda_Click;
        // This item uses DropDownOpening instead of Click, so that handler is removed separately.
        MainForm.TsbSsMethod.DropDownOpening -= TsbSsMethod_DropDownOpening;
        MainForm.TsbSsMethodKings.Click -= TsbSsMethodKings_Click;
        MainForm.tsbSsMethodHumboldt.Click -= tsbSsMethodHumboldt_Click;
        MainForm.TsbSsMethodSantaClara.Click -= TsbSsMethodSantaClara_Click;
        MainForm.TsbSsMethodMarin.Click -= TsbSsMethodMarin_Click;
        MainForm.TsbSsMethodUserspecifiedFormula.Click -= TsbSsMethodUserspecifiedFormula_Click;
        MainForm.TsbSsMethodUserspecifiedPayment.Click -= TsbSsMethodUserspecifiedPayment_Click;

        MainForm.TsbYear.DropDownOpening -= TsbYear_DropDownOpening;
        MainForm.TsbPeriod.Click -= TsbPeriod_Click;

        MainForm.TsbCsInclude.Click -= TsbCsInclude_Click;
        MainForm.TsbCsUseguidelineCA.Click -= TsbCsguidelineCA_Click;

        MainForm.TsbViewReports.Click -= TsbViewReports_Click;
        MainForm.TsbPrint.Click -= TsbPrint_Click;

        // The tab control's Selecting and OnClose handlers are removed last, after all menu and
        // toolbar handlers.
        MainForm.MainTabControl.Selecting -= MainTabControl_Selecting;
        MainForm.MainTabControl.OnClose -= MainTabControl_OnClose;
      }
      return closed;
    }

    /// <summary>
    /// Each add helper follows the same three steps: change the schedule, redraw the calendar so it
    /// shows the new days, then mark the case modified and recalculate with the new timeshare.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void addYearWeekends(TimeshareSchedule sched, int interval)
    {
      sched.AddYearWeekends(interval);
      mTsCalendarManger.UpdateCalendar();
      NotifyCaseModifiedAndCalculate();
    }

    [ExcludeFromCodeCoverage]
    private void addMonthWeekends(TimeshareSchedule sched, DateTime month, int interval)
    {
      sched.AddMonthWeekends(month, interval);
      mTsCalendarManger.UpdateCalendar();
      NotifyCaseModifiedAndCalculate();
    }

    [ExcludeFromCodeCoverage]
    private void addMonthWeekdays(TimeshareSchedule sched, DateTime month, int interval)
    {
      sched.AddMonthWeekdays(month, interval);
      mTsCalendarManger.UpdateCalendar();
      NotifyCaseModifiedAndCalculate();
    }

    [ExcludeFromCodeCoverage]
    private void addMonthDays(TimeshareSchedule sched, DateTime month, int interval)
    {
      // Unlike the weekend and weekday helpers, this one calls AddAllDays, so every day of the
      // month is added at the given interval.
      sched.AddAllDays(month, interval);
      mTsCalendarManger.UpdateCalendar();
      NotifyCaseModifiedAndCalculate();
    }

    /// <summary>
    /// The schedule is added to the case and calculated even when no calendar manager exists. The
    /// manager's list is updated only when the manager is present, and the new schedule becomes its
    /// selection.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void addTimeshareSchedule()
    {
      TimeshareSchedule sched = CaseComposite.AddTimeshareSchedule();
      NotifyCaseModifiedAndCalculate();
      if (mTsCalendarManger != null)
      {
        mTsCalendarManger.LstSchedules.Items.Add(sched);
        mTsCalendarManger.LstSchedules.SelectedItem = sched;
      }
    }

    /// <summary>
    /// Does nothing when there is no calendar manager or no schedule is selected. The schedule is
    /// taken out of the list first, the first remaining entry is selected if any remain, and only
    /// then is it removed from the case and the case recalculated.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void removeTimeshareSchedule()
    {
      if (mTsCalendarManger != null)
      {
        TimeshareSchedule ts = mTsCalendarManger.SelectedSchedule;
        if (ts != null)
        {
          mTsCalendarManger.LstSchedules.Items.Remove(ts);
          if (mTsCalendarManger.LstSchedules.Items.Count > 0)
          {
            mTsCalendarManger.LstSchedules.SelectedIndex = 0;
          }
          CaseComposite.RemoveTimeshareSchedule(ts);
          NotifyCaseModifiedAndCalculate();
        }
      }
    }


    [ExcludeFromCodeCoverage]
    protected void updateTsCalendarManager()
    {
      if (mTsCalendarManger != null)
      {
        // The selection is saved before Clear. It is restored in this order: the case view combo
        // selection, then the previous list selection, then the first item. An empty list changes
        // no selection, so the calendar is updated here to show no schedule selected.
        object item = mTsCalendarManger.LstSchedules.SelectedItem;
        mTsCalendarManger.LstSchedules.Items.Clear();
        // The list is rebuilt from the case's schedule collection, so schedules added to or
        // removed from the case since the last fill show up correctly.
        foreach (TimeshareSchedule sched in CaseComposite.TimeshareSchedules.Values)
        {
          mTsCalendarManger.LstSchedules.Items.Add(sched);
        }
        if (mCaseView.CmbTsSchedules.SelectedItem != null && mTsCalendarManger.LstSchedules.Items.Contains(mCaseView.CmbTsSchedules.SelectedItem))
        {
          mTsCalendarManger.LstSchedules.SelectedItem = mCaseView.CmbTsSchedules.SelectedItem;
        }
        else if (item != null && mTsCalendarManger.LstSchedules.Items.Contains(item))
        {
          mTsCalendarManger.LstSchedules.SelectedItem = item;
        }
        else if (mTsCalendarManger.LstSchedules.Items.Count > 0)
        {
          mTsCalendarManger.LstSchedules.SelectedIndex = 0;
        }
        else
        {
          mTsCalendarManger.UpdateCalendar();
        }
      }
    }

    /// <summary>
    /// Runs whenever the application message loop goes idle, so menu and toolbar state follows the
    /// case without explicit refresh calls.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void Application_Idle(object sender, EventArgs e)
    {
      updateUiState();
    }

    /// <summary>
    /// For "C:\\cases\\case1.dmc" this yields "case1.dmc". A null or empty path yields "[new
    /// case]".
    /// </summary>
    [ExcludeFromCodeCoverage]
    private string CaseFilenameOrNewCase
    {
      get
      {
        string fullname = CaseFilePath;
        string filename = "[new case]";
        if (fullname != null && fullname != "")
        {
          filename = Path.GetFileName(fullname);
        }
        return filename;
      }
    }
    [ExcludeFromCodeCoverage]
    internal void updateUiState()
    {
      // The tooltip is set even when this case is not active. Everything below runs only for the
      // active case. Nothing here disables items when the case is inactive.
      mCaseTab.ToolTipText = CaseName;
      if (IsActiveCase)
      {
        string filename = CaseFilenameOrNewCase;

        MainForm.MnuFileClose.Enabled = true;
        // With filename "case1.dmc" the text becomes "&Close case1.dmc", where & marks the C as
        // the menu's access key.
        MainForm.MnuFileClose.Text = "&Close " + filename;
        MainForm.MnuFileSave.Enabled = true;
        MainForm.MnuFileSave.Text = "&Save " + filename;
        MainForm.MnuFileSaveAs.Enabled = true;
        MainForm.MnuFileSaveAs.Text = "Save " + filename + " &As...";
        MainForm.MnuFileSaveAsDefault.Enabled = true;
        MainForm.MnuFileSaveAsDefault.Text = "Save " + filename + " As &Default";
        MainForm.mnuFileShare.Enabled = true;
        MainForm.mnuFileShare.Text = "E&mail " + filename;

        // The partner names, or their roles, label the per-partner bonus and overtime report menu
        // items.
        string p1 = CaseComposite.p1.NameOrRole;
        string p2 = CaseComposite.p2.NameOrRole;
        MainForm.MnuReportsBonusPartner1.Text = p1;
        MainForm.MnuReportsBonusPartner2.Text = p2;
        MainForm.MnuReportsOvertimePartner1.Text = p1;
        MainForm.MnuReportsOvertimePartner2.Text = p2;

        MainForm.TsbClear.Enabled = true;
        MainForm.TsbIncludeCs.Enabled = true;
        MainForm.TsbUseguidelineCA.Enabled = true;
        MainForm.TsbSs.Enabled = true;
        MainForm.TsbPrint.Enabled = true;

        MainForm.TsbSsMethod.Enabled = true;
        MainForm.TsbSsMethod.Text = SpousalSupportMethod;
        MainForm.fed_state.Checked = BothFedAndStateTaxable;
        MainForm.state_only.Checked = BothStateOnlyTaxable;
        MainForm.fed_state_non.Checked = BothFedAndStateNontaxable;

        MainForm.TsbRdp.Enabled = true;
        MainForm.TsbYear.Enabled = true; MainForm.TsbYear.Text = Year.ToString();
        MainForm.TsbPeriod.Enabled = true; MainForm.TsbPeriod.Text = DisplayPeriod.ToString();
        MainForm.TsbViewReports.Enabled = true;
        MainForm.TsbTheme.Enabled = true;

        // Undo is enabled only when the undo list holds more than one entry; with a count of 1 it
        // stays disabled. Redo needs at least one entry.
        MainForm.MnuEditUndo.Enabled = MainForm.TsbUndo.Enabled = (mUndoList.Count > 1);
        MainForm.MnuEditRedo.Enabled = MainForm.TsbRedo.Enabled = (mRedoList.Count > 0);
        MainForm.MnuEditLir.Enabled = true;
        MainForm.TsbExpandAll.Enabled = true;
        // ExpandAll is enabled just above and then switched off again while the report viewer is
        // active, so these two calls must stay after that line.
        DisableExpandAllInReportView();
        ToggleExpand_CollaspseButtonText();
        MainForm.TsbIncludeSs.Checked = mModel.SupportCase.IncludeSpousalSupport;
        // The adjustment item whose text matches the enum's string form, ignoring case, is checked
        // and the others are cleared. If no text matches, all three end up unchecked.
        string expected = EnumUtil.ToString(mModel.SupportCase.SSAdjustmentMethod);
        ToolStripMenuItem[] menuItems = new ToolStripMenuItem[] {
          MainForm.TsbFixedSharesSsAdjustment,
          MainForm.TsbFloatingSharesSsAdjustment,
          MainForm.TsbNoSsAdjustment };
        foreach (ToolStripMenuItem itm in menuItems)
        {
          itm.Checked = itm.Text.Equals(expected, StringComparison.CurrentCultureIgnoreCase);
        }

        IncludeCsAndSsSupport();
        
        // Every item in the Reports menu is enabled, with no per-report condition.
        foreach (MenuItem itm in MainForm.MnuReports.MenuItems)
        {
          itm.Enabled = true;
        }
        MainForm.MnuViewReportViewer.Enabled = true;
        MainForm.MnuThemes.Enabled = true;

        MainForm.MnuThemeClassic.Checked = (DmApp.Global.Theme == DmApp.THEME_CLASSIC);
        MainForm.MnuThemeDefault.Checked = (DmApp.Global.Theme == DmApp.THEME_DEFAULT);

        MainForm.MnuFilePrint.Enabled = true;
        // Runs after the item is enabled, and only adjusts its text to match the active view.
        DisableMenuFilePrintInReportView();
      }
    }

    /// <summary>
    /// Only the Print item's text changes here. The item stays enabled in both views.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void DisableMenuFilePrintInReportView()
    {
        if (ReportViewerIsActive)
        {
            MainForm.MnuFilePrint.Text = "&Print Current Report";
        }
        else
        {
            MainForm.MnuFilePrint.Text = "&Print DissoMaster Report";
        }
    }

    /// <summary>
    /// The spousal support, child support and guideline toolbar images switch between color and
    /// gray to match the case flags. An image is reassigned only when it differs, so unchanged
    /// buttons are left alone on every idle pass.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void IncludeCsAndSsSupport()
    {
      Image newImg = Model.SupportCase.IncludeSpousalSupport ? ImgSs : ImgSsGray;
      if (MainForm.TsbSs.Image != newImg)
      {
        MainForm.TsbSs.Image = newImg;
      }
      newImg = Model.SupportCase.IncludeChildSupport ? ImgCs : ImgCsGray;
      if (MainForm.TsbCsInclude.Image != newImg)
      {
        MainForm.TsbCsInclude.Image = newImg;
      }
      newImg = Model.SupportCase.UseguidelineCA ? ImgCsguidelineCA : ImgCsguidelineCAGray;
      if (MainForm.TsbCsUseguidelineCA.Image != newImg)
      {
        MainForm.TsbCsUseguidelineCA.Image = newImg;
      }
    }

    /// <summary>
    /// Only ever disables. The button is re-enabled by updateUiState just before this call.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void DisableExpandAllInReportView()
    {
        if (ReportViewerIsActive)
        {
            MainForm.TsbExpandAll.Enabled = false;
        }
    }

    /// <summary>
    /// The label follows the expansion state of TraditionalCaseDataGrid alone. The two advanced
    /// grids do not affect it.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void ToggleExpand_CollaspseButtonText()
    {
        if (CheckForRowsExpand(TraditionalCaseDataGrid))
        {
            MainForm.TsbExpandAll.Text = "CollapseAll";
            MainForm.TsbExpandAll.ToolTipText = "CollapseAll Case Data Rows";
        }
        else
        {
            MainForm.TsbExpandAll.Text = "ExpandAll";
            MainForm.TsbExpandAll.ToolTipText = "ExpandAll Case Data Rows";
        }
    }

    /// <summary>
    /// Reads and writes the global DmApp setting, not a value held by this controller.
    /// </summary>
    [ExcludeFromCodeCoverage]
    protected int MaxUndo
    {
      get { return DmApp.Global.MaxUndo; }
      set { DmApp.Global.MaxUndo = value; }
    }
    protected MainForm MainForm
    {
      // Casts the base class's form field to the application's MainForm type.
      get { return (MainForm)mMainForm; }
    }
    /// <summary>
    /// Ignored unless this case is active. Pending edits are committed before Redo runs.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void MnuEditRedo_Click(object sender, EventArgs e)
    {
      if (IsActiveCase)
      {
        commit();
        Redo();
      }
    }

    /// <summary>
    /// The theme is stored in a user-preference section named after the active module's
    /// jurisdiction, and the getter falls back to the module's default skin. The setter stores only
    /// themes listed in the module's Themes and then calls updateJurisdictionUrl. Any other value
    /// is logged and ignored.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public override string CurrentTheme
    {
      get {
        return DmApp.Global.UserPrefs.Section( Model.ActiveModule.Juris.ToString()).Get( "theme", Model.ActiveModule.DefaultSkin);
      }
      set {
				if( mModel.ActiveModule.Themes.Contains( value)) {
          if( Model.ActiveModule.Themes.Contains(value)) {
            DmApp.Global.UserPrefs.Section(Model.ActiveModule.Juris.ToString())[ "theme"] = value;
          }
					updateJurisdictionUrl();
				}
				else
				{
					mLogger.Error("Trying to set theme ({0}) that does not exist", value);
				}
      }
    }
    /// <summary>
    /// Handle the event raised after new case is created and model is reset.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void mModel_NewCase()
    {
      // Calculation runs before the refresh, so the view shows the new case's results.
      calculate();
      refreshCaseView();
    }
    
    /// <summary>
    /// Common method for causing a dmid to change its value from false to true or true to false
    /// </summary>
    /// <remarks>
    /// Only use this method with dmids that have known boolean values (checkboxes).
    /// </remarks>
    [ExcludeFromCodeCoverage]
    private void toggleValue( string dmid)
    {
      bool change;
      // togglePropertyValue reports whether the value changed, and recalculation happens only
      // then.
      togglePropertyValue( dmid, out change);
      if( change) calculate();
    }
    
    /// <summary>
    /// Works like toggleValue, but with cyclePropertyValue; recalculation runs only when a change
    /// is reported.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void cycleValue( string dmid)
    {
      bool change;
      cyclePropertyValue( dmid, out change);
      if( change) calculate();
    }

    /// <summary>
    /// Provide common handling of DmidNumEditor area ValueChanged events.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void DmidNumValue_ValueChanged( object sender, EventArgs e)
    {
      // Ignored while change events are suspended. Also ignored when the sender is not a
      // WinNumericTextBox or its Tag is not a string; the Tag string is the dmid passed to
      // valueChanged.
      if (!ChangeEventsSuspended)
      {
        Xceed.Editors.WinNumericTextBox numtb = sender as Xceed.Editors.WinNumericTextBox;
        if( numtb!=null && numtb.Tag is string)
        {
          valueChanged((string)numtb.Tag, numtb.Value, 0.0M, false);
        }
      }
    }

    [ExcludeFromCodeCoverage]
    private void NumPercentage_Validated(object sender, EventArgs e)
    {
      // Clears the error icon once the value has passed NumPercentage_Validating.
      MainForm.MainErrorProvider.SetError((Control)sender, "");
    }

    [ExcludeFromCodeCoverage]
    private void NumPercentage_Validating(object sender, CancelEventArgs e)
    {
      Xceed.Editors.WinNumericTextBox numtb = sender as Xceed.Editors.WinNumericTextBox;
      // Both bounds are inclusive: 0 and 100 pass, while 100.5 or -1 is rejected. Setting Cancel
      // keeps focus in the box until the value is fixed.
      if (numtb.Value > 100 || numtb.Value < 0)
      {
        e.Cancel = true;
        MainForm.MainErrorProvider.SetError((Control)sender, "The value must be between 0 and 100, inclusive.");
      }
    }

    /// <summary>
    /// Stores the subtactic in the case's family support settings, then marks the case modified and
    /// recalculates.
    /// </summary>
    [ExcludeFromCodeCoverage]
    protected void changeSubactic( FamilySupportCalculator.Subtactic t)
    {
      CaseComposite.FamilySupportSettings.Subtactic = t;
      NotifyCaseModifiedAndCalculate();
    }
    [ExcludeFromCodeCoverage]
    private GridControl[] TaxSettingsGridControls
    {
      get
      {
        // A new array is built on each read, always in federal, state, general order.
        return new GridControl[] { mCaseView.FedTaxSettingsGrid,
          mCaseView.StateTaxSettingsGrid,
          mCaseView.GenerelTaxSettingsGrid
        };
      }
    }

    /// <summary>
    /// Change the font size of the presentation interface.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private void changeFontSize( float fontSize)
    {
      // Each case data grid gets the new font first, and then its columns are resized to fit the
      // new text.
      changeFontSize(TraditionalCaseDataGrid, fontSize);
      ResizeCaseDataGridColumns(TraditionalCaseDataGrid);

      changeFontSize( AdvanceGeneralCaseDataGrid, fontSize);
      ResizeCaseDataGridColumns(AdvanceGeneralCaseDataGrid);

      changeFontSize( AdvanceOtherCaseDataGrid, fontSize);
      ResizeCaseDataGridColumns(AdvanceOtherCaseDataGrid);

      // Layout of the settings panel is suspended while both settings grids and their headers
      // change. The finally block resumes it even if a resize throws.
      try
      {
        mCaseView.PnlSupportSettings.SuspendLayout();
        changeFontSize(CsSettingsGrid, fontSize);
        ResizeCaseSettingsGrid(CsSettingsGrid);
        changeFontSize(SsSettingsGrid, fontSize);
        ResizeCaseSettingsGrid(SsSettingsGrid);
        changeFontSize(new Control[] {
          mCaseView.LblCsSettingsHeader,
          mCaseView.LblSsSettingsHeader
        }, fontSize);
      }
      finally
      {
        mCaseView.PnlSupportSettings.ResumeLayout();
      }

      // For the sake of the editors, suspend layout, which will cause the grid to be resized after
      // it is re-populated with new editors
      try {
        mCaseView.TlpTaxSettings.SuspendLayout();
        changeFontSize( mCaseView.TlpTaxSettings.Controls, fontSize);
        ResizeTaxSettingsGridColumns();
      }
      finally {
        mCaseView.TlpTaxSettings.ResumeLayout();
      }
      
      try
      {
        mCaseView.SplKidSettings.SuspendLayout();
        changeFontSize(mCaseView.SplKidSettings.Panel1.Controls, fontSize);
        // Panel1 changes only its direct children, while Panel2 recurses into nested controls.
        changeFontSize(mCaseView.SplKidSettings.Panel2.Controls, fontSize, true);
      }
      finally
      {
        mCaseView.SplKidSettings.ResumeLayout();
      }
      
      try
      {
        mCaseView.TlpTacticsTab.SuspendLayout();
        changeFontSize(mCaseView.TlpTacticsTab.Controls, fontSize);
        // The tactics controls are updated twice: first the direct children, then recursively
        // through every nested control.
        changeFontSize(mCaseView.TlpTacticsTab.Controls, fontSize, true);
      }
      finally
      {
        mCaseView.TlpTacticsTab.ResumeLayout();
      }
      
      try
      {
        mCaseView.TlpParties.SuspendLayout();
        changeFontSize(mCaseView.TlpParties.Controls, fontSize);
      }
      finally
      {
        mCaseView.TlpParties.ResumeLayout();
      }
      
      // The notes box is changed on its own because it sits outside the grouped layouts above.
      changeFontSize(mCaseView.TxtNotes, fontSize);

      // Each call sets all four result browsers, so the size left in place is the one read from
      // AdvanceOtherCaseDataGrid.
      setResultsFontSize(TraditionalCaseDataGrid.Font.SizeInPoints);
      setResultsFontSize(AdvanceGeneralCaseDataGrid.Font.SizeInPoints);
      setResultsFontSize(AdvanceOtherCaseDataGrid.Font.SizeInPoints);
    }
    
    [ExcludeFromCodeCoverage]
    private void setResultsFontSize( float fontSize)
    {
      setResultsFontSize(mCaseView.WebResults, fontSize);
      setResultsFontSize(mCaseView.WebGdlCashFlow, fontSize);
      setResultsFontSize(mCaseView.WebPropCashFlow, fontSize);
      setResultsFontSize(mCaseView.webTaxData, fontSize);
    }

    [ExcludeFromCodeCoverage]
    private void setResultsFontSize(System.Windows.Forms.WebBrowser wb, float fontSize)
    {
      // The script is called only when the page has finished loading. A browser still loading
      // keeps its old size until the next font change.
      if (wb.ReadyState == WebBrowserReadyState.Complete)
      {
        // The size is sent as a point string: 10.5 becomes "10.5pt" and 12 becomes "12pt".
        wb.Document.InvokeScript("setPageFontSize", new object[] { string.Format("{0:0.##}pt", fontSize) });
      }
    }

    [ExcludeFromCodeCoverage]
    private void changeFontSize(IList ctrlArray, float fontSize)
    {
      // The non-recursive form: only the listed controls change, not their children.
      changeFontSize(ctrlArray, fontSize, false);
    }

    [ExcludeFromCodeCoverage]
    private void changeFontSize(IList ctrlArray, float fontSize, bool recurse)
    {
      // Every item must be a Control, because the foreach casts each item to Control.
      foreach (Control c in ctrlArray)
      {
        changeFontSize(c, fontSize, recurse);
      }
    }
  }
}

/*
 * Handles the case view's menu, toolbar, keyboard, tab and theme events for the case view
 * controller. Most handlers do nothing unless IsActiveCase is true. Handlers that change a case
 * setting usually call commit() first and then set a value, toggle a flag or recalculate. Report
 * handlers open a report with ShowReports and a ReportsKeys value, or with null for the plain
 * report view. Keys from the main form's KeyDown and the case view's KeyUp both go through
 * processKey, which picks an action from the modifier and key and reports whether it used the key.
 * UpdateViewTheme moves the results panel between a tab page and a layout column, and
 * updateUiCleanliness reapplies changeUi to the grids and panels before resizing their columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NLog;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.UI;
using west.familysupport;
using west.module;
using west.reports;
using west.support;
using west.support.state;
using west.tax;
using west.util;
using tax = west.tax;

namespace dissomaster
{
    using west.forms;

    public partial class DmCaseViewController : DmControllerBase
    {

        #region Case Events

        #region Case Settings Events

        /// <summary>
        /// Sets the case's LIR adjustment to Low and recalculates. Unlike most toolbar handlers
        /// here, it does not call commit() first, and it does nothing while no case is active.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void MnuEditLirLow_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                mModel.SupportCase.ChildSupportLirAdjustment = ChildSupportLirAdjustment.Low;
                NotifyCaseModifiedAndCalculate();
            }
        }

        /// <summary>
        /// Mirror of the Low handler: it sets the High adjustment and recalculates, and it skips
        /// commit() too.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void MnuEditLirHigh_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                mModel.SupportCase.ChildSupportLirAdjustment = ChildSupportLirAdjustment.High;
                NotifyCaseModifiedAndCalculate();
            }
        }

        #endregion

        #region form events 

        /// <summary>
        /// Keys reach processKey only while a case is open and the application is not in
        /// report-view-only mode. Otherwise Handled stays false, so the key goes on to normal form
        /// and control processing.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void mMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsActiveCase && !DmApp.Global.InReportViewOnlyMode)
            {
                // Handled takes processKey's result, so a key it does not recognise still reaches
                // the focused control.
                e.Handled = processKey(e.KeyCode, e.Modifiers);  
            }
            else
            {
                e.Handled = false;
            }
        }

        #endregion

        #region case events

        /// <summary>
        /// Sets the model's jurisdiction from the loaded module registered for juris, not from
        /// juris itself.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void setJuris(CaseModel model, Jurisdiction juris)
        {
            ModuleMeta meta;
            // A missing entry gives null, and the null check below handles it. An entry of another
            // type would make this cast throw.
            meta = (ModuleMeta)Modules.LoadedModules[juris];
            if (meta != null)
                model.Jurisdiction = meta.Juris;
            else
            {
                // Stops in an attached debugger and logs the jurisdiction. The model keeps its
                // previous jurisdiction.
                Debugger.Break();
                mLogger.Error("Module for {0} not found.", juris);
            }
        }

        #endregion

        #region MainTabControl Events

        /// <summary>
        /// Closing the case tab goes through CloseCase(true), and a false result cancels the close
        /// so the tab stays open. Closing the report tab runs CloseReports. Any other tab closes
        /// with no extra work.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void MainTabControl_OnClose(object sender, CloseEventArgs e)
        {
            var tab = e.TargetPage;
            if (mCaseTab == tab)
            {
                if (!CloseCase(true))
                {
                    e.Cancel = true;
                }
            }
            else if (mReportTab == tab)
            {
                CloseReports();
            }
        }

        /// <summary>
        /// Runs before the tab switch completes, so the report is refreshed every time its tab is
        /// about to be shown.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void MainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The null test keeps this a no-op when no report tab has been created yet.
            if ((mReportTab != null) && (e.TabPage == mReportTab))
            {
                mReportView.RefreshReport();
            }
        }

        #endregion
        #region Views

        /// <summary>
        /// Removes from the main tab control each registered view's tab page, but only for views
        /// hosted directly on a TabPage. Views with any other parent are left in place. The report
        /// tab is then handled by CloseChildViews.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public override void CloseAllViews()
        {
            foreach (var formKey in mViews.Keys)
            {
                var value = mViews[formKey].View;
                if ((value != null) && ((value.Parent is TabPage)))
                {
                    var newRootTab = ((value.Parent) as TabPage);
                    // The Contains test skips pages that are already off the tab control, so a
                    // page shared by two views is removed only once.
                    if ((newRootTab != null) && this.MainForm.MainTabControl.TabPages.Contains(newRootTab))
                    {
                        this.MainForm.MainTabControl.TabPages.Remove(newRootTab);
                    }
                }
            }

            // Runs after the view loop, so the report tab is removed and its viewer disposed even
            // when no registered view sat on a tab page.
            CloseChildViews();
        }

        /// <summary>
        /// Removes the report tab from the main tab control and then disposes the viewer. Clearing
        /// ReportTab makes a second call do nothing.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public override void CloseChildViews()
        {
            if (ReportTab != null)
            {   
                this.MainForm.MainTabControl.TabPages.Remove(ReportTab);
                ((ReportView)ReportViewer).Dispose();
                ReportTab = null;
            }           
        }

        #endregion

        #region toolbar events

        /// <summary>
        /// commit() runs before Redo so that a value still being edited is applied before the
        /// history moves.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbRedo_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                Redo();
            }
        }

        /// <summary>
        /// Same order as redo: the open edit is committed, then Undo steps back.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbUndo_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                Undo();
            }
        }

        #endregion


        /// <summary>
        /// Every resize of the case view recomputes the changed-settings size, so that element
        /// follows the view's width.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void mCaseView_Resize(object sender, EventArgs e)
        {
            SetChangedSettingsSize(); 
        }

        #region case view events

        /// <summary>
        /// The toolbar print button and File &gt; Print share the same guard and both call
        /// PrintCase.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbPrint_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
                PrintCase();
        }

        [ExcludeFromCodeCoverage]
        private void MnuFilePrint_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
                PrintCase();
        }

        #endregion 

        /// <summary>
        /// Each resize of the tax settings layout fits the tax grids' columns to the new width
        /// again.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TlpTaxSettings_Resize(object sender, EventArgs e)
        {
            ResizeTaxSettingsGridColumns();
        }

        #region Link Label Events

        /// <summary>
        /// The link's Tag carries the ChildComposite whose release flag it toggles. Nothing happens
        /// while change events are suspended, or when Tag is null or holds another type.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void LnkReleaseDependent_Click(object sender, EventArgs e)
        {
            if (!ChangeEventsSuspended && mCaseView.LnkReleaseDependent.Tag is ChildComposite)
            {
                ChildComposite c = (ChildComposite)mCaseView.LnkReleaseDependent.Tag;
                // Each click reverses the flag, so two clicks bring back the starting value before
                // recalculation.
                c.User8332Release = !c.User8332Release;
                NotifyCaseModifiedAndCalculate();
            }
        }

        #endregion

        #region menu events
        /// <summary>
        /// Any global theme change goes straight to UpdateViewTheme.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void Global_ThemeChanged(object sender, EventArgs args)
        {
            UpdateViewTheme();
        }

        /// <summary>
        /// For the default theme, the top layout gets two 50 percent columns and the results panel
        /// is placed on a results tab put first in TabsResults. For the classic theme, it gets
        /// three roughly equal columns, the results panel goes into column 1 of row 0, and the
        /// results tab is removed. Both branches test ColumnCount first, so when the layout already
        /// matches the theme, or the theme is neither value, the method changes nothing.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected void UpdateViewTheme()
        {
            TableLayoutPanel tlp = mCaseView.TlpTopLayout;

            // The ColumnCount test makes a repeat call for the same theme a no-op, so the panel is
            // not moved twice.
            if (DmApp.Global.Theme == DmApp.THEME_DEFAULT && tlp.ColumnCount != 2)
            {
                //
                // set for two columns.
                //
                // Laid out once at the end: a passing column width would be kept by the grids of
                // the hidden tax settings page.
                tlp.SuspendLayout();
                // The results panel holds the web pane and, where the web panes show no HTML (as
                // under Mono), the results grid of CaseView2.ShowResults.
                Control results = mCaseView.TlpResults;
                // The panel must leave its current parent before it can be placed on the results
                // tab. A control can only belong to one control collection at a time.
                results.Parent.Controls.Remove(results);
                // This also clears any cell entry the three-column layout left in this panel.
                tlp.Controls.Remove(results);

                // The panel is only added here after it has been taken off both possible earlier
                // parents above.
                mCaseView.TabResults.Controls.Add(results);
                // Inserting at index 0 makes the results tab the first tab.
                mCaseView.TabsResults.TabPages.Insert(0, mCaseView.TabResults);
                // Mono leaves the selected index on the inserted, still hidden page, so the
                // selection passes through the next tab to show it.
                mCaseView.TabsResults.SelectedIndex = 1;
                mCaseView.TabsResults.SelectedIndex = 0;

                // The two-column layout is applied only after the results panel has left the
                // layout.
                tlp.ColumnCount = 2;
                // Mono shares the width out over every percent style in the collection, so the
                // third column's style is dropped.
                while (tlp.ColumnStyles.Count > 2) tlp.ColumnStyles.RemoveAt(2);

                // Existing column styles are reused and only missing ones are added.
                for (int c = 0; c <= 1; ++c)
                {
                    // Example: coming from the three-column layout, the loop above has already cut
                    // the styles to 2, so both existing styles are rewritten to 50 percent and
                    // none are added.
                    if (tlp.ColumnStyles.Count < c + 1)
                    {
                        // Reached only when fewer than c + 1 styles exist. For example, a panel
                        // with no styles gets two new 50 percent styles.
                        tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                    }
                    else
                    {
                        ColumnStyle style = tlp.ColumnStyles[c];
                        style.SizeType = SizeType.Percent;
                        style.Width = 50;
                    }
                }
                // Pairs with the SuspendLayout above, so the panel lays out once with both columns
                // and the moved panel in place.
                tlp.ResumeLayout();
            }
            else if (DmApp.Global.Theme == DmApp.THEME_CLASSIC && tlp.ColumnCount != 3)
            {
                //
                // Set for three columns (done for refresh reasons)
                //
                tlp.Visible = false;

                // The try/finally ensures the layout is made visible again even if a step inside
                // throws.
                try
                {
                    // Column count is set before the styles loop so that all three columns exist
                    // when their widths are set.
                    tlp.ColumnCount = 3;
                    //
                    // set for three columns
                    //
                    for (int c = 0; c <= 2; ++c)
                    {
                        // New styles get 33 percent, while existing styles get 33.3333. Three
                        // existing styles therefore total 99.9999 and three new ones total 99, and
                        // percent styles share the width in proportion either way.
                        if (tlp.ColumnStyles.Count < c + 1)
                        {
                            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
                        }
                        else
                        {
                            ColumnStyle style = tlp.ColumnStyles[c];
                            style.SizeType = SizeType.Percent;
                            style.Width = 33.3333f;
                        }
                    }

                    // get the results panel (web pane, and the results grid where there is one)
                    Control results = mCaseView.TlpResults;
                    // Remove it from the parent control
                    results.Parent.Controls.Remove(results);
                    // and set it out into it's own column.
                    tlp.Controls.Add(results, 1, 0);

                    // then remove the tabs. Mono would leave a selected results tab's index on the
                    // next page without showing it, so the selection first moves on to that page.
                    mCaseView.TabsResults.DeselectTab(mCaseView.TabResults);
                    // The tab is removed only after DeselectTab has moved the selection off it.
                    mCaseView.TabsResults.TabPages.Remove(mCaseView.TabResults);
                }
                finally
                {
                    // Runs whether or not the move succeeded, so an exception never leaves the top
                    // layout hidden.
                    tlp.Visible = true;
                }
            }
        }

        /// <summary>
        /// Calls ReplaceUndoPoint only when DidSkippedUndos is set as the numeric field loses
        /// focus. Otherwise leaving the field does nothing.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void DmidNumValue_Leave(object sender, EventArgs e)
        {
            if (DidSkippedUndos)
            {
                ReplaceUndoPoint();
            }
        }

        /// <summary>
        /// Shows the Monthly Two Way Bonus Report view.
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsTwoWayBonus_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Uses the same key as MnuReportsTwoWayBonusMpnthly_Click, so both menu items open
                // the monthly two-way bonus report.
                ShowReports(ReportsKeys.MonthlyTwoWayBonus);
            }
        }

        /// <summary>
        /// Shows the P1 Bonus Income Worksheet
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsBonusIncome_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Opens ReportsKeys.P1MonthlyOvertime, the same key used by
                // MnuReportsOvertimePartner1_Click.
                ShowReports(ReportsKeys.P1MonthlyOvertime);
            }
        }

        /// <summary>
        /// Shows the tax forms report view
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsTaxForms_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Like the other report menu handlers, this one does not call commit() before
                // opening the report.
                ShowReports(ReportsKeys.TaxForms);
            }
        }

        /// <summary>
        /// Shows the formal report report view
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsFormal_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ShowReports(ReportsKeys.FormalReport);
            }
        }

        /// <summary>
        /// Shows the findings report view
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsFindings_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ShowReports(ReportsKeys.Findings);
            }
        }

        /// <summary>
        /// Shows the Dissomaster Screen report view
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsDissoMaster_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Ctrl+D in processKey opens this same report, but it calls commit() first.
                ShowReports(ReportsKeys.DissoMasterScreen);
            }
        }


        /// <summary>
        /// Shows the report view 
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuViewReportViewer_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Passes no report key, unlike the handlers above that name a specific report.
                ShowReports(null);
            }
        }



        #endregion

        #region Tool Bar Events

        /// <summary>
        /// Shows the report view 
        /// via toolbar.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void TsbViewReports_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Same call as the View menu's report viewer item, so the toolbar button and that
                // menu item behave the same.
                ShowReports(null);
            }
        }

        #endregion







        #region Views


        /// <summary>
        /// Same dispatch as the main form's KeyDown, except that report-view-only mode is not
        /// checked here.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void mCaseView_KeyUp(object sender, KeyEventArgs e)
        {
            if (IsActiveCase)
            {
                e.Handled = processKey(e.KeyCode, e.Modifiers);
            }
            else
                e.Handled = false;
        }



        #region Case Settings Events


        [ExcludeFromCodeCoverage]
        private void mnuIEworksheet_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Opens the income and expenses worksheet without committing an open edit first.
                ShowReports(ReportsKeys.IncomeExpensesWorksheet);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Returns true when the key triggered an action. Alt and Control match only when held
        /// alone, because the modifier is compared with ==. Any other modifier combination,
        /// including one with Shift, goes to the last branch.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private bool processKey(Keys keyCode, Keys modifier)
        {
            bool success = false;

            if (modifier == Keys.Alt)
            {
                //
                // alt keys
                //
                switch (keyCode)
                {
                    // Alt+Y commits and then toggles the case year setting through toggleValue.
                    case Keys.Y:    // change year
                        commit();
                        toggleValue("case:Year");
                        success = true;
                        break;
                }
            }
            else if (modifier == Keys.Control)
            {
                //
                // do processing of a control key
                //
                switch (keyCode)
                {
                    // -- bonus adjustment type
                    case Keys.B:
                        // Ctrl+B cycles through the adjustment methods, while the plain B key
                        // further down toggles the same setting instead.
                        commit();
                        cycleValue("case:SSAdjustmentMethod");
                        success = true;
                        break;

                    // -- release of dependency
                    case Keys.E:
                        // Ctrl+E and the plain E and F7 keys all toggle the same
                        // release-of-dependent-exemptions setting.
                        commit();
                        toggleValue("case:FamilySupportSettings:ReleaseDependentExemptions");
                        success = true;
                        break;

                    // -- findings view.
                    case Keys.F:
                        // Ctrl+F commits before opening findings, whereas the plain F key opens
                        // them without a commit.
                        commit();
                        ShowReports(ReportsKeys.Findings);
                        success = true;
                        break;

                    // -- full screen at print time of DissoMaster
                    // -- for when Tactic settings for viewing a screen.
                    case Keys.D:
                        commit();
                        ShowReports(ReportsKeys.DissoMasterScreen);
                        success = true;
                        break;

                    // -- shortcuts for changing tactic

                    case Keys.D1:
                        // Ctrl plus digits 1 to 9 map one-to-one to tactics T1 to T9. Keys.D1 to
                        // D9 are the top-row number keys, so the numeric keypad does not match.
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T1);
                        success = true;
                        break;

                    case Keys.D2:
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T2);
                        success = true;
                        break;

                    case Keys.D3:
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T3);
                        success = true;
                        break;

                    case Keys.D4:
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T4);
                        success = true;
                        break;

                    case Keys.D5:
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T5);
                        success = true;
                        break;

                    case Keys.D6:
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T6);
                        success = true;
                        break;

                    case Keys.D7:
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T7);
                        success = true;
                        break;

                    case Keys.D8:
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T8);
                        success = true;
                        break;

                    case Keys.D9:
                        commit();
                        changeTactic(FamilySupportCalculator.Tactic.T9);
                        success = true;
                        break;

                    // toggle YTD/Weekly/Monthly presentation
                    case Keys.I:
                        commit();
                        ToggleDisplayPeriod();
                        success = true;
                        break;
                }
            }
            else
            {
                // we are not using the Alt or the control keys 
                // so the focus control matters.
                if (!isControlAlphaNumericEditor(mCaseView.FocusControl))
                {
                    // The plain B, E and F keys act only when the focused control is not an
                    // alphanumeric editor, so typing those letters into a text field still enters
                    // text. These actions do not call commit() first.
                    switch (keyCode)
                    {
                        // -- bonus adjustment type
                        case Keys.B:
                            toggleValue("case:SSAdjustmentMethod");
                            success = true;
                            break;

                        // -- release of dependency
                        case Keys.E:
                            toggleValue("case:FamilySupportSettings:ReleaseDependentExemptions");
                            success = true;
                            break;

                        // -- findings view
                        case Keys.F:
                            ShowReports(ReportsKeys.Findings);
                            success = true;
                            break;
                    }
                }

                // F7 is checked regardless of which control has focus, and it commits before
                // toggling.
                switch (keyCode)
                {
                    // -- release of dependency
                    case Keys.F7:
                        commit();
                        toggleValue("case:FamilySupportSettings:ReleaseDependentExemptions");
                        success = true;
                        break;
                }
            }

            // False means no branch matched, so the callers leave Handled false.
            return success;
        }

        /// <summary>
        /// Gives an existing report viewer a new ReportGenerator built from the current model, the
        /// case file path and the forms folder under the application's startup path. When no viewer
        /// exists, nothing is created.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected void UpdateReportViewer()
        {
            if (ReportViewer != null)
            {
                ((ReportView)ReportViewer).ReportGenerator = new ReportGenerator(Model, CaseFilePath, Path.Combine(Application.StartupPath, "forms"));
            }
        }

        /// <summary>
        /// Refreshes only when a viewer exists and is active, so an inactive viewer is not
        /// regenerated on every call.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected void RefreshReportViewer()
        {
            if ((ReportViewer != null) && (ReportViewerIsActive))
            {
                ((ReportView)ReportViewer).RefreshReport();
            }
        }

        #region clear to shipped default case and settings
        /// <summary>
        /// Like the other clear handlers, this one runs its restore without calling commit() first.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbClearToShippedDefaultSettings_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
                restoreShippedDefaultSettings();
        }

        /// <summary>
        /// Clears both the case data and the settings back to the shipped default case.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbClearToShippedDefaultDataAndSettings_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
                clearToShippedDefaultCase();
        }
        #endregion

        #region clear to user-specific default case and settings

        /// <summary>
        /// Restores only the user's default settings and leaves the case data alone.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbClearToUserDefaultSettings_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
                restoreDefaultSettings();
        }
        [ExcludeFromCodeCoverage]
        private void TsbClearToUserDefaultDataAndSettings_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
                clearToDefaultCase();
        }

        /// <summary>
        /// The main Clear button does the same as the user-default data-and-settings item.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbClear_ButtonClick(object sender, EventArgs e)
        {
            if (IsActiveCase)
                clearToDefaultCase();
        }

        #endregion

        #region CS

        /// <summary>
        /// commit() runs before the toggle so that an open edit is applied before the inclusion
        /// changes.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbCsInclude_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                ToggleCs();
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbCsguidelineCA_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                ToggleCsguidelineCA();
            }
        }

        /// <summary>
        /// Each call flips IncludeCs, so two calls restore the original value. Any recalculation is
        /// left to the property.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void ToggleCs()
        {
            IncludeCs = !IncludeCs;
        }
        public void ToggleCsguidelineCA()
        {
            IncludeCsguidelineCA = !IncludeCsguidelineCA;
        }
        #endregion

        #region monthly, weekly

        [ExcludeFromCodeCoverage]
        private void TsbPeriod_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                ToggleDisplayPeriod();
            }
        }

        /// <summary>
        /// The base toggle runs first, so calculate() works with the new state.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public override void ToggleRDP()
        {
            base.ToggleRDP();
            calculate();
        }

        #endregion

        /// <summary>
        /// Rebuilds the year drop-down from the case's years each time it opens. The item whose
        /// text equals the current Year is checked, and every item is wired to tsbSetYear_Click.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbYear_DropDownOpening(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ToolStripDropDownButton button = sender as ToolStripDropDownButton;
                string current = Year.ToString();
                // Clearing first stops items from piling up, because this runs on every opening.
                button.DropDownItems.Clear();

                List<string> years = Model.SupportCase.Years;
                years.Reverse();    // flip the year list so year descends.
                foreach (string y in years)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(y);
                    // Compares text. For example, a Year of 2020 becomes "2020", which checks the
                    // item with the text "2020".
                    item.Checked = (y == current);
                    item.Click += new EventHandler(tsbSetYear_Click);
                    button.DropDownItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Reads the year from the clicked item's text, so the text must be a plain integer.
        /// int.Parse throws FormatException otherwise, and the catch passes that exception on
        /// unchanged.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void tsbSetYear_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                try
                {
                    setYear(int.Parse(((ToolStripMenuItem)sender).Text));
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The Year is set before calculate() so the calculation uses the chosen year.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void setYear(int y)
        {
            Year = y;
            calculate();
        }

        #region Bonus Adjustment Types

        /// <summary>
        /// Stores the method on the case, marks the case modified, then recalculates. Callers
        /// commit before calling this.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void SetSsAdjustmentMethod(SSAdjustmentMethod method)
        {
            mModel.SupportCase.SSAdjustmentMethod = method;
            NotifyCaseModified();
            calculate();
        }

        /// <summary>
        /// The three adjustment buttons differ only in the SSAdjustmentMethod value they pass.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbNoSsAdjustment_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                SetSsAdjustmentMethod(SSAdjustmentMethod.None);
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbFixedSharesSsAdjustment_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                SetSsAdjustmentMethod(SSAdjustmentMethod.FixedShares);
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbFloatingSharesSsAdjustment_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                SetSsAdjustmentMethod(SSAdjustmentMethod.FloatingShares);
            }
        }
        #endregion

        #region SsMethod

        /// <summary>
        /// Checks the drop-down item whose text equals the current method, so item texts must match
        /// the strings passed to setSsMethod exactly. Every drop-down item must be a
        /// ToolStripMenuItem, because the foreach cast throws on any other item type.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbSsMethod_DropDownOpening(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                string current = SpousalSupportMethod;
                foreach (ToolStripMenuItem item in ((ToolStripDropDownButton)sender).DropDownItems)
                {
                    item.Checked = (item.Text == current);
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbSsMethodMarin_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                // The literal method name here must match the menu item's text for the check mark
                // to follow the selection.
                setSsMethod("Marin");
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbSsMethodYolo_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                setSsMethod("Yolo");
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbSsMethodUserspecifiedPayment_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                setSsMethod("User-specified Payment");
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbSsMethodUserspecifiedFormula_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                setSsMethod("User-specified Formula");
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbSsMethodSantaClara_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                // The name includes its space, as in "Santa Clara", and the drop-down check
                // compares it with the item text character for character.
                setSsMethod("Santa Clara");
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbSsMethodKings_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                setSsMethod("Kings");
            }
        }


        [ExcludeFromCodeCoverage]
        private void tsbSsMethodHumboldt_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                setSsMethod("Humboldt");
            }
        }

        [ExcludeFromCodeCoverage]
        private void TsbSsMethodAlameda_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                setSsMethod("Alameda");
            }
        }

        /// <summary>
        /// Only stores the method name. Any recalculation depends on the SpousalSupportMethod
        /// setter.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void setSsMethod(string ssMethod)
        {
            SpousalSupportMethod = ssMethod;
        }
        #endregion

        /// <summary>
        /// This handler and TsbSs_Click do the same thing: commit, then flip IncludeSs.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbIncludeSs_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                ToggleIncludeSS();
            }
        }

        #region SS

        [ExcludeFromCodeCoverage]
        private void TsbSs_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                ToggleIncludeSS();
            }
        }
        /// <summary>
        /// Each call inverts IncludeSs, so two calls restore the original value.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void ToggleIncludeSS()
        {
            IncludeSs = !IncludeSs;
        }

        #endregion

        /// <summary>
        /// The toolbar save button and File &gt; Save share the same steps: commit the open edit,
        /// then SaveCase.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TsbSaveCase_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                SaveCase();
            }
        }

        /// <summary>
        /// Commits before SaveCaseAs so the saved file includes the value still being edited.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void MnuFileSaveAs_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                SaveCaseAs();
            }
        }

        #region Menu & ToolStrip event handlers

        [ExcludeFromCodeCoverage]
        private void MnuFileSave_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                commit();
                SaveCase();
            }
        }

        /// <summary>
        /// Shows the reports form with the program settings pane enabled.
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsProgramSettings_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Opens the report view with the program settings report key.
                ShowReports(ReportsKeys.ProgramSettings);
            }
        }

        /// <summary>
        /// Shows the reports form with the case notes pane enabled.
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsCaseNotes_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Opens the case notes report.
                ShowReports(ReportsKeys.CaseNotes);
            }
        }

        /// <summary>
        /// Shows the Monthly Two Way Bonus Worksheet
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsTwoWayBonusMpnthly_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ShowReports(ReportsKeys.MonthlyTwoWayBonus);
            }
        }

        /// <summary>
        /// Shows the Annual Two Way Bonus Worksheet
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsTwoWayBonusAnnual_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Uses the yearly key, where the other two-way bonus handlers use the monthly key.
                ShowReports(ReportsKeys.YearlyTwoWayBonus);
            }
        }

        /// <summary>
        /// Shows the Smith & Ostlers Bonus Worksheet
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsBonusSmithOstlers_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ShowReports(ReportsKeys.SmithOstlersBonus);
            }
        }

        /// <summary>
        /// Shows the P2 Bonus Income Worksheet
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsBonusPartner2_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Partner 1 and partner 2 bonus items differ only in the yearly bonus key they
                // pass.
                ShowReports(ReportsKeys.P2YearlyBonus);
            }
        }

        /// <summary>
        /// Shows the P1 Bonus Income Worksheet
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsBonusPartner1_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ShowReports(ReportsKeys.P1YearlyBonus);
            }
        }

        /// <summary>
        /// Shows the P2 Monthly Overtime Worksheet
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsOvertimePartner2_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Partner 2's overtime item uses the P2 monthly overtime key, matching its partner
                // 1 counterpart below.
                ShowReports(ReportsKeys.P2MonthlyOvertime); 
            }
        }

        /// <summary>
        /// Shows the P1 Monthly Overtime Worksheet
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsOvertimePartner1_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ShowReports(ReportsKeys.P1MonthlyOvertime); 
            }
        }

        /// <summary>
        /// Shows the detailed input data report
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsDetailedInputData_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ShowReports(ReportsKeys.InputData);
            }
        }

        /// <summary>
        /// Shows the support order report
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void MnuReportsSupportOrder_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                ShowReports(ReportsKeys.SupportOrder);
            }
        }

        /// <summary>
        /// Shows the variation report
        /// via menu.
        /// </summary>
        /// <param name="sender"><see cref="ToolStripMenuItem"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        [ExcludeFromCodeCoverage]
        private void mnuReportsVariation_Click(object sender, EventArgs e)
        {
            if (IsActiveCase)
            {
                // Opens the variation report.
                ShowReports(ReportsKeys.VariationReport);
            }
        }


        #endregion

        /// <summary>
        /// Sends the path to DmApp.Global, so the recent-files list lives on the application object
        /// rather than on this controller.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected override void UpdateRecentFiles(string filepath)
        {
            var app = DmApp.Global;
            app.UpdateRecentFiles(filepath);
        }


        #region code added for view usercontrols

        /// <summary>
        /// A change to the clean-UI preference reapplies the look through updateUiCleanliness.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void Preferences_CleanUiChanged(object sender, EventArgs args)
        {
            updateUiCleanliness();
        }

        /// <summary>
        /// Within each group, changeUi runs before the column resize, so widths are worked out for
        /// the grids as they now look.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected void updateUiCleanliness()
        {
            #region TlpTacticsTab controls

            changeUi(TraditionalCaseDataGrid);
            changeUi(AdvanceGeneralCaseDataGrid);
            changeUi(AdvanceOtherCaseDataGrid);

            // Resizes the three case data grids in the same order they were restyled above.
            ResizeCaseDataGridColumns(TraditionalCaseDataGrid);
            ResizeCaseDataGridColumns(AdvanceGeneralCaseDataGrid);
            ResizeCaseDataGridColumns(AdvanceOtherCaseDataGrid);

            #endregion

            #region TlpSupport controls

            // Each settings grid is restyled and then resized before the next grid is handled.
            changeUi(CsSettingsGrid);
            ResizeCaseSettingsGrid(CsSettingsGrid);
            changeUi(SsSettingsGrid);
            ResizeCaseSettingsGrid(SsSettingsGrid);

            #endregion

            #region TlpTaxes controls

            // Restyles the tax layout's direct child controls, then each tax settings grid, then
            // refits the tax grid columns.
            changeUi(mCaseView.TlpTaxSettings.Controls);
            foreach (GridControl gc in TaxSettingsGridControls)
            {
                changeUi(gc);
            }
            ResizeTaxSettingsGridColumns();

            #endregion

            #region tlpAccounting controls

            // Both panels of the kid settings splitter get the same treatment.
            changeUi(mCaseView.SplKidSettings.Panel1.Controls);
            changeUi(mCaseView.SplKidSettings.Panel2.Controls);

            #endregion

            changeUi(mCaseView.TlpTacticsTab.Controls);
            changeUi(mCaseView.TlpParties.Controls);

            // The changed-settings link is restyled on its own, outside the layout collections
            // above.
            changeUi(mCaseView.LnkChangedSettings);
        }

        /// <summary>
        /// Accepts any IList, which includes a Controls collection. Each element is cast to Control
        /// by the foreach, so an element of another type throws InvalidCastException.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void changeUi(IList ctrlArray)
        {
            foreach (Control ctrl in ctrlArray)
            {
                changeUi(ctrl);
            }
        }

        /// <summary>
        /// Overload for Control arrays that applies changeUi to each element in turn.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void changeUi(Control[] ctrlArray)
        {
            foreach (Control ctrl in ctrlArray)
            {
                changeUi(ctrl);
            }
        }
        #endregion

        #endregion

    }

}

/*
 * Pushes the case model's values into the case view's WinForms controls and Xceed grids, and feeds
 * computed results to the embedded web browsers. The settings methods read the model through
 * CaseComposite and getDmidValue and write control text, cell values, row visibility and read-only
 * state, mostly between SuspendChangeEvents and ResumeChangeEvents so these writes are not handled
 * as user edits. Grid cells find their model field through the Dmid of the DmCellMeta kept in each
 * cell's Tag. UpdateResultsViews refreshes the result rows, caches the results as JSON, and passes
 * that JSON to script functions in the results and cash-flow pages. Each page's DocumentCompleted
 * handler renders again, so results show whether the page finishes loading before or after they
 * are computed.
 */
using CredentialHandler;
using LitJson;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using west.forms;
using west.support;
using west.support.state;
using west.support.state.ca;
using west.util;
using west.tax.us;
using west.grid;

namespace dissomaster
{
    public partial class DmCaseViewController : DmControllerBase
    {

        #region Settings and grid updates

        /// <summary>
        /// Copies the family-support tactic settings into the tactics panel: payment amounts, payer
        /// link texts, the checked tactic and subtactic radio buttons and which details panels
        /// show. Change events stay suspended for the whole update so setting Checked and Value
        /// does not write back into the model.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void updateTacticsSettings()
        {
            SuspendChangeEvents();
            try
            {

                west.util.SupportCaseComposite caseComposite = this.CaseComposite;

                // Layout is suspended while many controls change and resumed in the finally block.
                mCaseView.TlpTactics.SuspendLayout();
                
                west.util.FsSettingsComposite fs = caseComposite.FamilySupportSettings;

                mCaseView.LnkDepExemptRelease.Text = fs.ReleaseDependentExemptions ? "Yes" : "No";

                mCaseView.NumT1NondedPmtAmt.Value = fs.T1NondeductiblePayment.Payment;
                mCaseView.NumT1DedPmtAmt.Value = fs.T1DeductiblePayment.Payment;
                mCaseView.LnkT1DedPayer.Text = fs.T1DeductiblePayment.PayorNameOrRole;
                mCaseView.LnkT1NondedPayer.Text = fs.T1NondeductiblePayment.PayorNameOrRole;

                mCaseView.NumT2PmtAmt.Value = fs.T2Nsi;

                mCaseView.NumT3PmtAmt.Value = fs.T3Nsi;

                mCaseView.NumT4NsiPct.Value = fs.T4PercentCombinedNsiToParty1;

                mCaseView.NumT5NsiPct.Value = fs.T5PercentCombinedNsiToParty2;

                mCaseView.NumT6NsiPct.Value = fs.T6PercentIncreaseOverGdlToParty1;

                mCaseView.NumT7NsiPct.Value = fs.T7PercentIncreaseOverGdlToParty2;

                mCaseView.NumStCPmtAmt.Value = fs.SubtacticCPayment.Payment;
                mCaseView.NumStDPmtAmt.Value = fs.SubtacticDPayment.Payment;
                mCaseView.NumStEPmtAmt.Value = fs.SubtacticEPayment.Payment;
                mCaseView.LnkStCPayer.Text = fs.SubtacticCPayment.PayorNameOrRole;
                mCaseView.LnkStDPayer.Text = fs.SubtacticDPayment.PayorNameOrRole;
                mCaseView.LnkStEPayer.Text = fs.SubtacticEPayment.PayorNameOrRole;

                // Each tactic checks its radio button and shows its details panel. T8 and T9 have
                // no details panel (null is passed). Subtactics are hidden only for T1 and T9.
                switch (fs.Tactic)
                {
                    case west.familysupport.FamilySupportCalculator.Tactic.T1:
                        mCaseView.RadTactic1.Checked = true;
                        this.updateTacticsDetailsView(mCaseView.TlpT1Details);
                        SubtacticsVisible = false;
                        break;
                    case west.familysupport.FamilySupportCalculator.Tactic.T2:
                        mCaseView.RadTactic2.Checked = true;
                        this.updateTacticsDetailsView(mCaseView.FlpT2Details);
                        SubtacticsVisible = true;
                        break;
                    case west.familysupport.FamilySupportCalculator.Tactic.T3:
                        mCaseView.RadTactic3.Checked = true;
                        updateTacticsDetailsView(mCaseView.FlpT3Details);
                        SubtacticsVisible = true;
                        break;
                    case west.familysupport.FamilySupportCalculator.Tactic.T4:
                        mCaseView.RadTactic4.Checked = true;
                        updateTacticsDetailsView(mCaseView.FlpT4Details);
                        SubtacticsVisible = true;
                        break;
                    case west.familysupport.FamilySupportCalculator.Tactic.T5:
                        mCaseView.RadTactic5.Checked = true;
                        updateTacticsDetailsView(mCaseView.FlpT5Details);
                        SubtacticsVisible = true;
                        break;
                    case west.familysupport.FamilySupportCalculator.Tactic.T6:
                        mCaseView.RadTactic6.Checked = true;
                        updateTacticsDetailsView(mCaseView.FlpT6Details);
                        SubtacticsVisible = true;
                        break;
                    case west.familysupport.FamilySupportCalculator.Tactic.T7:
                        mCaseView.RadTactic7.Checked = true;
                        updateTacticsDetailsView(mCaseView.FlpT7Details);
                        SubtacticsVisible = true;
                        break;
                    case west.familysupport.FamilySupportCalculator.Tactic.T8:
                        mCaseView.RadTactic8.Checked = true;
                        updateTacticsDetailsView(null);
                        SubtacticsVisible = true;
                        break;
                    case west.familysupport.FamilySupportCalculator.Tactic.T9:
                        mCaseView.RadTactic9.Checked = true;
                        updateTacticsDetailsView(null);
                        SubtacticsVisible = false;
                        break;
                }

                // Subtactics c, d and e have payment details panels; a, b and f pass null so no
                // details panel shows.
                switch (fs.Subtactic)
                {
                    case west.familysupport.FamilySupportCalculator.Subtactic.a:
                        mCaseView.RadSubtacticA.Checked = true;
                        updateSubtacticsDetailsView(null);
                        break;
                    case west.familysupport.FamilySupportCalculator.Subtactic.b:
                        mCaseView.RadSubtacticB.Checked = true;
                        updateSubtacticsDetailsView(null);
                        break;
                    case west.familysupport.FamilySupportCalculator.Subtactic.c:
                        mCaseView.RadSubtacticC.Checked = true;
                        updateSubtacticsDetailsView(mCaseView.FlpStCDetails);
                        break;
                    case west.familysupport.FamilySupportCalculator.Subtactic.d:
                        mCaseView.RadSubtacticD.Checked = true;
                        updateSubtacticsDetailsView(mCaseView.FlpStDDetails);
                        break;
                    case west.familysupport.FamilySupportCalculator.Subtactic.e:
                        mCaseView.RadSubtacticE.Checked = true;
                        updateSubtacticsDetailsView(mCaseView.FlpStEDetails);
                        break;
                    case west.familysupport.FamilySupportCalculator.Subtactic.f:
                        mCaseView.RadSubtacticF.Checked = true;
                        updateSubtacticsDetailsView(null);
                        break;
                }

                // Replace the formatting placeholders in Tag values with Period-specific values
                updateTacticsLabels(mCaseView.TlpTactics, mCaseView.TlpSubtactics);

            }
            finally
            {
                ResumeChangeEvents();
                mCaseView.TlpTactics.ResumeLayout();
            }
        }


        /// <summary>
        /// Fills placeholders in Tag strings: {0} is party 1's name or role, {1} party 2's, {2} the
        /// display period in lower case. For example, a Tag of "{0} pays {1} per {2}" with
        /// DisplayPeriod printing as Monthly becomes "... pays ... per monthly" with the two names
        /// filled in.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected void updateTacticsLabels(params Control[] controls)
        {
            west.util.SupportCaseComposite caseComp = this.CaseComposite;
            string p1name = caseComp.p1.NameOrRole;
            string p2name = caseComp.p2.NameOrRole;
            string period = caseComp.DisplayPeriod.ToString().ToLower();

            // Labels and radio buttons are formatted in place. Every other control, LinkLabel
            // included, is searched recursively through its Controls, one child per call.
            foreach (Control ctrl in controls)
            {
                // LinkLabel derives from Label, so it has to be excluded explicitly. Its text is
                // set elsewhere from payer names and must not be overwritten from its Tag.
                if ((ctrl is Label || ctrl is RadioButton) && !(ctrl is LinkLabel))
                {
                    // A control with no string Tag, or an empty one, keeps its designer text.
                    if (ctrl.Tag == null || !(ctrl.Tag is string) || (string)ctrl.Tag == string.Empty)
                        continue;

                    ctrl.Text = string.Format(ctrl.Tag as string, p1name, p2name, period);
                }
                else
                {
                    foreach (Control child in ctrl.Controls)
                        updateTacticsLabels(child);
                }
            }
        }


        /// <summary>
        /// Refreshes every settings grid from the model and sets which user-entry rows show, based
        /// on the child support method, the spousal support method and the filing statuses. The
        /// support grids are refreshed after the row visibility is decided, and striping is done
        /// last so it follows the final visible rows.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void updateCaseSettingsGridData()
        {

            foreach (GridControl g in TaxSettingsGridControls)
                updateSettingsGridData(g);

            ResizeTaxSettingsGridColumns();

            // The user-entered child support payer and amount rows show only for the User method.
            if (this.CaseComposite.ChildSupportMethod == west.support.state.ChildSupportMethod.User)
            {
                mUserCsPayor.Visible = true;
                mUserCsAmount.Visible = true;
            }
            else
            {
                mUserCsPayor.Visible = false;
                mUserCsAmount.Visible = false;
            }

            // If the stored spousal support method string does not parse as an enum value, the
            // method falls back to the default for the case's county from CountySsMap.
            SpousalSupportMethod ssMethod;
            try
            {
                ssMethod = StringEnumerator<SpousalSupportMethod>.Parse(this.CaseComposite.SupportCase.SpousalSupportMethod);
            }
            catch (Exception)
            {
                ssMethod = GdlSupportCalculator.CountySsMap[this.CaseComposite.SupportCase.County];
            }

            if (ssMethod == west.support.state.ca.SpousalSupportMethod.UserSpecified)
            {
                mUserSsPayor.Visible = true;
                mUserSsAmount.Visible = true;
            }
            else
            {
                mUserSsPayor.Visible = false;
                mUserSsAmount.Visible = false;
            }

            // Filing status row should hide tax deduction type row, vice versa:
            if (mTaxDeductionTypeRow != null && mMfsinTaxDeductionTypeRow != null)
            {
                // The MFS variant of the deduction row is shown when either party files
                // married-filing-separately with MfjType.In. Otherwise the ordinary row is shown.
                // Exactly one of the two is visible at a time.
                if ((CaseComposite.p1.RawFilingStatus == FilingStatus.MarriedFilingSeparate && CaseComposite.p1.MfjType == MfjType.In) ||
                   (CaseComposite.p2.RawFilingStatus == FilingStatus.MarriedFilingSeparate && CaseComposite.p2.MfjType == MfjType.In))
                {
                    mTaxDeductionTypeRow.Visible = false;
                    mMfsinTaxDeductionTypeRow.Visible = true;
                }
                else
                {
                    mTaxDeductionTypeRow.Visible = true;
                    mMfsinTaxDeductionTypeRow.Visible = false;
                }
            }

            // The formula detail rows are shown only when the spousal method is Formula; they are
            // hidden for every other method, including UserSpecified.
            bool ssUserArrearsVisible = ssMethod == west.support.state.ca.SpousalSupportMethod.Formula;
            // mUserSsFormulaDetails rows follow the Formula check above, whatever their field name
            // suggests.
            foreach (DataRow ssDataRow in mUserSsFormulaDetails)
            {
                ssDataRow.Visible = ssUserArrearsVisible;
            }

            // Update support settings grid data:
            updateCaseSettingsGridData(CsSettingsGrid);
            updateCaseSettingsGridData(SsSettingsGrid);
            // Runs after the settings grids are refreshed, so the MFS annotations it reads from
            // cells 3 and 4 are current.
            ExpandFilingStatusRowForMfsInOut(mFilingStatusRow);

            stripeGrid(CsSettingsGrid);
            stripeGrid(SsSettingsGrid);

        }

        /// <summary>
        /// Expands the filing-status tree row when either party's annotation shows a
        /// married-filing-separately link ("MFS-&gt;" or "&lt;-MFS") and collapses it otherwise.
        /// Nothing happens unless column 3's Dmid is one of the two AnnotatedFilingStatus keys.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void ExpandFilingStatusRowForMfsInOut(TreeDataRow dataRow)
        {
            // Expand the node if MFS-Out/in selected for user else collapse
            string p1annotation = ((CellRow)dataRow).Cells[3].Value.ToString();
            string p2annotation = ((CellRow)dataRow).Cells[4].Value.ToString();
            string filingStatusKey = ((DmCellMeta)((CellRow)dataRow).Cells[3].Tag).Dmid;

            if (filingStatusKey == "p1:AnnotatedFilingStatus" ||
                filingStatusKey == "p2:AnnotatedFilingStatus")
            {
                // The row that gets expanded or collapsed is the tree parent of the cell in column
                // 4. If that parent is not a TreeDataRow, neither Expand nor Collapse is called.
                TreeDataRow fsTreeDataRow = ((CellRow)dataRow).Cells[4].ParentRow as TreeDataRow;

                if (p2annotation.Equals("MFS->") || p1annotation.Equals("<-MFS") ||
                    p2annotation.Equals("<-MFS") || p1annotation.Equals("MFS->"))
                {
                    if (fsTreeDataRow != null)
                        fsTreeDataRow.Expand();
                }
                else
                {
                    if (fsTreeDataRow != null)
                        fsTreeDataRow.Collapse();
                }
            }

        }

        /// <summary>
        /// Refreshes a single-value settings grid: column 1 of each data row gets the model value
        /// named by its Dmid, or null when the row has no Dmid.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void updateCaseSettingsGridData(GridControl g)
        {

            SuspendChangeEvents();
            try
            {
                // The current cell is saved before the loop and restored after it, so the user's
                // selection stays where it was.
                Cell currentCell = g.CurrentCell;
                foreach (CellRow dataRow in g.DataRows)
                {
                    DataCell dataCell = dataRow.Cells[1] as DataCell;
                    string dmid = ((DmCellMeta)dataCell.Tag).Dmid;
                    if (dmid != null)
                    {
                        object val = getDmidValue(dmid);
                        dataCell.Value = val;
                    }
                    else
                    {
                        dataCell.Value = null;
                    }
                    // EndEdit commits each row's new value into the grid before the next row is
                    // processed.
                    dataRow.EndEdit();
                }
                g.CurrentCell = currentCell;

                ResizeCaseSettingsGrid(g);

            }
            finally
            {
                ResumeChangeEvents();
            }

        }

         /// <summary>
         /// Clears any foreground and background colours set on the two party columns (3 and 4) of
         /// the traditional case data grid, so cells go back to their default style.
         /// </summary>
         [ExcludeFromCodeCoverage]
        private void resetCellStyles()
        {
            SuspendChangeEvents();
            try
            {
                foreach (CellRow dataRow in TraditionalCaseDataGrid.DataRows)
                {
                    for (int iCell = 3; iCell <= 4; iCell++)
                    {
                        DataCell dcell = dataRow.Cells[iCell] as DataCell;
                        dcell.ResetForeColor();
                        dcell.ResetBackColor();
                    }
                }
            }
            finally
            {
                ResumeChangeEvents();
            }
        }

         [ExcludeFromCodeCoverage]
        private void asyncResetCellStyles()
        {
            // Invoke runs resetCellStyles on the calling thread and returns when it is done.
            asyncResetCellStylesCaller replacer = new asyncResetCellStylesCaller(this.resetCellStyles);
            replacer.Invoke();
        }

        /// <summary>
        /// Keeps the three dependent-credit child rows under the exemptions row in step with party
        /// 1's exemption counting method. Rows are added only when none exist and the method is
        /// automatic. They are removed only when some exist and it is not. The other two
        /// combinations change nothing, so calling this again adds no duplicates.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void updateDependentCreditRows(GridControl dataGrid, TreeDataRow exepmtionsDataRow)
        {
            if (exepmtionsDataRow.Children.Count == 0 &&
                CaseComposite.P1Settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents)
            {
                // All three rows share one row description: an int that allows positive numeric
                // values.
                RowCreationInfo autoFlagViewDataSource = new RowCreationInfo(typeof(int), RowCreationInfo.AllowableValues.PositiveNumeric);
                mDependentCreditRows.Add(addPartnersRow(dataGrid, "QualifiedCccKids", "    Qualified for CCC", autoFlagViewDataSource, "TOC__federal_exemptions", exepmtionsDataRow));
                mDependentCreditRows.Add(addPartnersRow(dataGrid, "QualifiedCtcKids", "    Qualified for CTC", autoFlagViewDataSource, "TOC__federal_exemptions", exepmtionsDataRow));
                mDependentCreditRows.Add(addPartnersRow(dataGrid, "QualifiedEicKids", "    Qualified for EIC", autoFlagViewDataSource, "TOC__federal_exemptions", exepmtionsDataRow));
                sortCaseDataGrid(dataGrid);
                stripeGrid(dataGrid);
            }
            else if (exepmtionsDataRow.Children.Count != 0 &&
                     CaseComposite.P1Settings.ExemptionCountMethod != ExemptionCountMethod.AutomaticForDependents)
            {
                // Both the tree children and the rows tracked in mDependentCreditRows are removed,
                // and the list is cleared so a later switch back to automatic can add the rows
                // again.
                exepmtionsDataRow.RemoveAllChildren();
                foreach (TreeDataRow creditRow in mDependentCreditRows)
                {
                    creditRow.Remove();
                }
                mDependentCreditRows.Clear();
                sortCaseDataGrid(dataGrid);
                stripeGrid(dataGrid);
            }
        }

         /// <summary>
         /// Rebinds every row of a case data grid from the model, using column 2's text as the row
         /// label. A row whose EndEdit throws is logged and skipped, so one bad value does not stop
         /// the remaining rows from refreshing.
         /// </summary>
         [ExcludeFromCodeCoverage]
        private void updateCaseDataGridData(GridControl dataGrid)
        {
            SuspendChangeEvents();
            try
            {
                foreach (DataRow dataRow in dataGrid.DataRows)
                {
                    string currentLabel = (string)dataRow.Cells[2].Value;
                    BindCellUIContext(dataRow, currentLabel);
                    try
                    {
                      dataRow.EndEdit();
                    }
                    catch (Exception ex)
                    {
                        mLogger.Error(ex, "updateCaseDataGridData(): cannot update {0} \n{1}, {2}",  dataRow.Cells[2].Value, ex.Message, ex.StackTrace);
                    }
                }

                ResizeCaseDataGridColumns(dataGrid);
            }
            finally
            {
                ResumeChangeEvents();
            }
        }

        /// <summary>
        /// Binds both party columns (3 and 4) of one row to their model values and display formats,
        /// then applies the label-based row rules. Those rules sit inside the cell loop, so they
        /// run once for each column.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void BindCellUIContext(DataRow r, string currentLabel)
        {

            // Update UI cell values for each pertinent column in each row:
            // 3 is p1Column, 4 is p2Column
            for (int iCell = 3; iCell <= 4; iCell++)
            {
                DataCell dataCell = r.Cells[iCell] as DataCell;
                DmCellMeta dmcm = dataCell.Tag as DmCellMeta;
                if (dmcm != null && dmcm.Dmid != null)
                {
                    // Assign source value and formatting, if any, to the cell:
                    object val = getDmidValue(dmcm.Dmid);
                    dataCell.Value = val;
                    dataCell.FormatSpecifier = getCustomCellFormatSpecifier(dmcm.DisplayFormat, dmcm.Dmid);
                }
                else
                {
                    dataCell.Value = null;
                }

                // For years after 2017, the domestic production activities deduction row is
                // greyed, zeroed and read-only. Every other row goes through the reset branch,
                // which clears those colours and makes the row editable.
                if (Year > 2017 && currentLabel.Trim().Equals("Domestic production activities deduction"))
                {
                    SetDPADDataRowBasedOnYear(r, true);
                }
                else
                {
                    SetDPADDataRowBasedOnYear(r, false);
                }

                // This check must come after SetDPADDataRowBasedOnYear, because the reset branch
                // sets ReadOnly to false and would otherwise undo it.
                if (currentLabel.Trim().Equals("Calculated max deduction"))
                {
                    r.ReadOnly = true;
                }

            }
        }

        /// <summary>
        /// When setRowColorValue is true, the label and both party cells (columns 2 to 4) are
        /// shaded light grey, both values are set to 0 and the row is locked. When it is false, the
        /// shading is removed and the row is unlocked. The flag is also used as the ReadOnly value.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void SetDPADDataRowBasedOnYear(DataRow dPADRow, Boolean setRowColorValue)
        {
            if (setRowColorValue)
            {
                for (int idx = 2; idx < 5; idx++)
                {
                    dPADRow.Cells[idx].BackColor = Color.LightGray;
                    
                }
                dPADRow.Cells[3].Value = 0;
                dPADRow.Cells[4].Value = 0;
                dPADRow.ReadOnly = setRowColorValue;
            }
            else
            {
                for (int idx = 2; idx < 5; idx++)
                {
                    dPADRow.Cells[idx].ResetBackColor();
                }
                dPADRow.ReadOnly = setRowColorValue;
            }

        }

        [ExcludeFromCodeCoverage]
        private String makeAutoFlagFormat(String defaultFormat, Boolean showFlag)
        {
            // For example, "#,0" with showFlag true gives "#,0*", and with false gives "#,0"
            // unchanged.
            return String.Format("{0}{1}", defaultFormat, showFlag ? "*" : "");
        }

        /// <summary>
        /// Chooses a cell's format specifier. Exemption fields follow their party's
        /// AutoExemptionMode, and the two SuperHardshipDeduction fields follow that party's
        /// CalculateHardshipDeduction. The first matching branch wins, and any other Dmid keeps
        /// defaultFormat.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private string getCustomCellFormatSpecifier(String defaultFormat, String dmid)
        {
            String customFormat = defaultFormat;

            if (P1ExemptionFields.Contains(dmid))
            {
                customFormat = makeAutoFlagFormat(defaultFormat, CaseComposite.p1.AutoExemptionMode);
            }
            else if (P2ExemptionFields.Contains(dmid))
            {
                customFormat = makeAutoFlagFormat(defaultFormat, CaseComposite.p2.AutoExemptionMode);
            }
            else if (dmid == "p1:SuperHardshipDeduction")
            {
                customFormat = makeAutoFlagFormat(defaultFormat, CaseComposite.p1.CalculateHardshipDeduction);
            }
            else if (dmid == "p2:SuperHardshipDeduction")
            {
                customFormat = makeAutoFlagFormat(defaultFormat, CaseComposite.p2.CalculateHardshipDeduction);
            }
            return customFormat;
        }

        /// <summary>
        /// Loads model values into cells fromIndex to toIndex inclusive. Cells whose Tag is not a
        /// DmCellMeta are left alone, and a tagged cell with a null Dmid is cleared. The row is
        /// committed once after all its cells.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void updateRowCellValues(CellRow r, int fromIndex, int toIndex)
        {
            for (int iCell = fromIndex; iCell <= toIndex; iCell++)
            {
                Cell c = r.Cells[iCell];
                if (c != null && c.Tag != null && c.Tag is DmCellMeta)
                {

                    string dmid = ((DmCellMeta)c.Tag).Dmid;
                    if (dmid != null)
                    {
                        object val = getDmidValue(dmid);
                        c.Value = val;
                    }
                    else
                    {
                        c.Value = null;
                    }
                }
            }
            r.EndEdit();
        }

        [ExcludeFromCodeCoverage]
        private void updateRows(DataRowList rows, int fromCol, int toCol)
        {
            foreach (DataRow dataRow in rows)
            {
                updateRowCellValues(dataRow, fromCol, toCol);
            }
        }

        /// <summary>
        /// A RowList can hold rows that have no cells, so only CellRow instances are updated.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void updateRows(RowList rows, int fromCol, int toCol)
        {
            foreach (Row r in rows)
            {
                // only update DataRow or CellRow types (potentially fewer objects here)
                if (r is CellRow)
                {
                    updateRowCellValues((CellRow)r, fromCol, toCol);
                }
            }
        }

         /// <summary>
         /// Refreshes columns 1 and 2 of both the fixed header rows and the data rows. BeginInit
         /// and EndInit group the changes into one grid update, and the current cell is put back
         /// afterwards.
         /// </summary>
         [ExcludeFromCodeCoverage]
        private void updateSettingsGridData(GridControl g)
        {
            SuspendChangeEvents();
            try
            {
                Cell currentCell = g.CurrentCell;
                g.BeginInit();
                updateRows(g.FixedHeaderRows, 1, 2);
                updateRows(g.DataRows, 1, 2);
                g.EndInit();
                g.CurrentCell = currentCell;
            }
             finally
            {
                ResumeChangeEvents();
            }
        }

       [ExcludeFromCodeCoverage]
        private string formatPaymentPhrase(BasePartnerReportComposite payer, decimal amount)
        {
            // A null payer gives "No payment". Otherwise, for example, a payer shown as "Party A"
            // with amount 1500 gives "Party A pays 1500", with the amount in decimal's default
            // string form.
            string pmtDesc = "";
            if (payer == null)
            {
                pmtDesc = "No payment";
            }
            else
            {
                pmtDesc = string.Format("{0} pays {1}", payer.NameOrRole, amount);
            }
            return pmtDesc;
        }

        #endregion

        /// <summary>
        /// Shows chapter4.htm from the help folder under the application directory. A non-null
        /// anchor is added after '#' so the page opens at that section. Nothing happens once the
        /// browser control is disposed.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void updateHelpBrowser(string anchor)
        {
            //Navigate to a cached version of the help file (must be local or you call all kinds of permission issues).

            // Figure out what file should be rendered
            string helpFileName = Application.StartupPath + "\\ui\\shared\\help\\chapter4.htm";
            if (anchor != null)
            {
                helpFileName = helpFileName + "#" + anchor;
            }
            if(!mCaseView.WebDynamicHelp.IsDisposed)
            {
                mCaseView.WebDynamicHelp.Navigate(helpFileName);
            }
        }

         /// <summary>
         /// Loads the results page template from the ui folder under the application directory. The
         /// results are pushed into it later by updateResultsBrowser, once the page has loaded.
         /// </summary>
         [ExcludeFromCodeCoverage]
        private void loadResultsBrowser()
        {
            //Navigate to a cached version of the results file (must be local or you call all kinds of permission issues).
            string resultsFileName = Application.StartupPath + "\\ui\\ca\\default\\results.html";
            if (!mCaseView.WebResults.IsDisposed)
            {
                mCaseView.WebResults.Navigate(resultsFileName);
            }
        }

        #region Results views

         /// <summary>
         /// Result rows are updated first, then the JSON is built once into mCachedResultsJson. The
         /// three browser updates that follow all read that cached string, so the JSON must be
         /// built before they are called.
         /// </summary>
         [ExcludeFromCodeCoverage]
        protected override void UpdateResultsViews()
        {
            UpdateCaseDataGridResults();
            UpdateSupportSettingsGridResults();
            mCachedResultsJson = this.getResultsAsJson();
            // Where the web panes cannot show HTML, the case view shows the results in a grid.
            mCaseView.ShowResults(mCachedResultsJson);
            updateResultsBrowser();
            updateGdlCashFlowBrowser();
            updatePropCashFlowBrowser();
        }

        /// <summary>
        /// Rewrites two result-dependent parts of the support settings grids. These are row 8's
        /// label in the child support grid, which shows the statutory low-income threshold (for
        /// example 12345.6 shows as "$12,346"), and the editor and viewer of row 2 in both grids,
        /// which toggle between the two parties' current names.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void UpdateSupportSettingsGridResults()
        {
            CaseReportComposite caseReportComposite = new CaseReportComposite(Model);

            Xceed.Grid.DataRow test = (Xceed.Grid.DataRow)CsSettingsGrid.DataRows[8];
            test.Cells[0].Value = string.Format("Use statutory low income threshold (${0:#,0})", caseReportComposite.GdlResultsComposite.StatutoryLirThreshold);

            string dp1name = caseReportComposite.P1Composite.NameOrRole;
            string dp2name = caseReportComposite.P2Composite.NameOrRole;

            Xceed.Grid.DataRow customFirstDestinationPartner = (Xceed.Grid.DataRow)CsSettingsGrid.DataRows[2];
            customFirstDestinationPartner.Cells[1].CellEditorManager = new ToggleEditor<string>(dp1name, dp2name);
            customFirstDestinationPartner.Cells[1].CellViewerManager = new ToggleViewer<string>(dp1name, dp2name);

            Xceed.Grid.DataRow customFirstDestinationPartner2 = (Xceed.Grid.DataRow)SsSettingsGrid.DataRows[2];
            customFirstDestinationPartner2.Cells[1].CellEditorManager = new ToggleEditor<string>(dp1name, dp2name);
            customFirstDestinationPartner2.Cells[1].CellViewerManager = new ToggleViewer<string>(dp1name, dp2name);
        }

         [ExcludeFromCodeCoverage]
        private void UpdateCaseDataGridResults()
        {
            // Both arrays are reset to zeros on every update. Index 0 is party 1 and index 1 is
            // party 2.
            UpdateSuperHardshipDeduction = new decimal[] { 0, 0 };
            UpdateCalcMaxDeduction = new decimal[] { 0, 0 };

            CaseReportComposite caseReportComposite = new CaseReportComposite(Model);
            // The report is built for the case's display period, so the hardship and qualified
            // business income values match the period shown in the grid.
            caseReportComposite.TargetPeriod = Model.SupportCase.DisplayPeriod;
            // Results composite already has lil projection logic baked in
            GdlResultsReportComposite gdlResultsComposite = caseReportComposite.GdlResultsComposite;

            // Update hardship deduction row
            for (int idx = 0; idx <= 1; idx++)
            {
                BasePartnerReportComposite partnerReport = gdlResultsComposite.PartnerCompositeList[idx];

                // Partner index 0 and 1 map to grid columns 3 and 4, the two party columns.
                mHardshipRow.Cells[idx + 3].Value = partnerReport.UsedHardshipDeduction;
                UpdateSuperHardshipDeduction[idx] = partnerReport.UsedHardshipDeduction;
                mMaxHardshipRow.Cells[idx + 3].Value = partnerReport.MaxHardshipDeduction;
                UpdateCalcMaxDeduction[idx] = partnerReport.MaxHardshipDeduction;
                // The deduction the tax used is shown without being taken as the party's entry.
                SuspendChangeEvents();
                mQbidRow.Cells[idx + 3].Value = partnerReport.QualifiedBusinessIncomeDeduction;
                ResumeChangeEvents();
            }
        }

         /// <summary>
         /// Renders only once the page has loaded and results exist. When the page finishes loading
         /// later, ResultsBrowser_DocumentCompleted calls this again, so results computed earlier
         /// still appear.
         /// </summary>
         [ExcludeFromCodeCoverage]
        private void updateResultsBrowser()
        {
            if (mCaseView.WebResults.ReadyState == WebBrowserReadyState.Complete
               && mModel.Results != null && mCachedResultsJson != null)
            {
                mCaseView.WebResults.Document.InvokeScript("renderResults", new object[] { mCachedResultsJson });
            }
        }

         [ExcludeFromCodeCoverage]
        private void updateGdlCashFlowBrowser()
        {
            // The tab captions are set even when the page is not ready. In partner-tabs mode they
            // show each party's name or role; otherwise they show "Guideline" and "Proposed".
            mCaseView.TabGdlCashFlow.Text = DmApp.Global.PartnerTabsMode ? mModel.SupportCase.NameOrRole(mModel.SupportCase.P1Settings.Partner) : "Guideline";
            mCaseView.TabPropCashFlow.Text = DmApp.Global.PartnerTabsMode ? mModel.SupportCase.NameOrRole(mModel.SupportCase.P2Settings.Partner) : "Proposed";
            if (mCaseView.WebGdlCashFlow.ReadyState == WebBrowserReadyState.Complete
               && mModel.Results != null && mCachedResultsJson != null)
            {
                mCaseView.WebGdlCashFlow.Document.InvokeScript("renderFinances", new object[] { mCachedResultsJson });
            }
        }

         /// <summary>
         /// Uses the same script function as the guideline cash-flow page, with the same cached
         /// JSON, for the proposed or party 2 page.
         /// </summary>
         [ExcludeFromCodeCoverage]
        private void updatePropCashFlowBrowser()
        {
            if (mCaseView.WebPropCashFlow.ReadyState == WebBrowserReadyState.Complete
               && mModel.Results != null && mCachedResultsJson != null)
            {
                mCaseView.WebPropCashFlow.Document.InvokeScript("renderFinances", new object[] { mCachedResultsJson });
            }
        }

        /// <summary>
        /// Runs when the results page finishes loading. The font size is set from each of the three
        /// case data grids before the results are rendered.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void ResultsBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.setResultsFontSize(mCaseView.WebResults, TraditionalCaseDataGrid.Font.SizeInPoints);
            this.setResultsFontSize(mCaseView.WebResults, AdvanceGeneralCaseDataGrid.Font.SizeInPoints);
            this.setResultsFontSize(mCaseView.WebResults, AdvanceOtherCaseDataGrid.Font.SizeInPoints);
            updateResultsBrowser();
        }

         /// <summary>
         /// Same load handling as the results page, for the guideline or party 1 cash-flow page.
         /// </summary>
         [ExcludeFromCodeCoverage]
        private void WebGdlCashFlow_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.setResultsFontSize(mCaseView.WebGdlCashFlow, TraditionalCaseDataGrid.Font.SizeInPoints);
            this.setResultsFontSize(mCaseView.WebGdlCashFlow, AdvanceGeneralCaseDataGrid.Font.SizeInPoints);
            this.setResultsFontSize(mCaseView.WebGdlCashFlow, AdvanceOtherCaseDataGrid.Font.SizeInPoints);
            updateGdlCashFlowBrowser();
        }

         /// <summary>
         /// Same load handling again, for the proposed or party 2 cash-flow page.
         /// </summary>
         [ExcludeFromCodeCoverage]
        private void WebPropCashFlow_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.setResultsFontSize(mCaseView.WebPropCashFlow, TraditionalCaseDataGrid.Font.SizeInPoints);
            this.setResultsFontSize(mCaseView.WebPropCashFlow, AdvanceGeneralCaseDataGrid.Font.SizeInPoints);
            this.setResultsFontSize(mCaseView.WebPropCashFlow, AdvanceOtherCaseDataGrid.Font.SizeInPoints);
            updatePropCashFlowBrowser();
        }

        [ExcludeFromCodeCoverage]
        private void loadCashFlowBrowser()
        {
            // Partner-tabs mode loads the party 1 cash-flow page; otherwise the guideline
            // cash-flow page. The page must define the renderFinances script function that
            // updateGdlCashFlowBrowser calls.
            string cashflowHtml = (DmApp.Global.PartnerTabsMode) ? "partnerOneCashFlow.html" : "cashflow.html";
            string cashFlowName = Application.StartupPath + "\\ui\\ca\\default\\" + cashflowHtml;
            if (!mCaseView.WebGdlCashFlow.IsDisposed)
            {
                mCaseView.WebGdlCashFlow.Navigate(cashFlowName);
            }
        }

        [ExcludeFromCodeCoverage]
        private void loadPropCashFlowBrowser()
        {
            // Partner-tabs mode loads the party 2 page; otherwise the proposed cash-flow page. The
            // choice should agree with the tab caption set in updateGdlCashFlowBrowser.
            string cashflowHtml = (DmApp.Global.PartnerTabsMode) ? "partnerTwoCashFlow.html" : "proposedcashflow.html";
            string cashFlowName = Application.StartupPath + "\\ui\\ca\\default\\" + cashflowHtml;

            if (!mCaseView.WebPropCashFlow.IsDisposed)
            {
                mCaseView.WebPropCashFlow.Navigate(cashFlowName);
            }
        }

        #endregion
    }
}

/*
 * Keeps the case view's grids and editors in step with the case model, and records undo history.
 * Font resizing walks the controls and, for each grid, every data row, header row and cell. Each
 * case modification recalculates, refreshes the view and pushes a cloned snapshot onto the undo
 * list; Undo and Redo move snapshots between that list and the redo list. Row builders create grid
 * rows whose value cells carry an id such as "p1:key" or "case:key". updateChildrenRows rebuilds
 * the per-child rows while change events are suspended.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using dissomaster.Properties;

using west.forms;
using west.support;
using west.support.state;
using west.tax;
using west.util;
using west.support.util;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.UI;
using west.grid;
using Xceed.Editors;

namespace dissomaster
{
    public partial class DmCaseViewController : DmControllerBase
    {
        /// <summary>
        /// These shorthand overloads pass recurse as false, so only the given controls change and
        /// their children keep their fonts.
        /// </summary>
        private void changeFontSize(Control[] ctrlArray, float fontSize)
        {
            changeFontSize(ctrlArray, fontSize, false);
        }

        private void changeFontSize(Control[] ctrlArray, float fontSize, bool recurse)
        {
            foreach (Control ctrl in ctrlArray)
            {
                changeFontSize(ctrl, fontSize, recurse);
            }
        }

        private void changeFontSize(Control ctrl, float fontSize)
        {
            changeFontSize(ctrl, fontSize, false);
        }

        /// <summary>
        /// Replaces the control's font with one of the new size, keeping the family and style. A
        /// GridControl also gets each data row, fixed header row and their cells resized. Any
        /// exception during that grid pass is swallowed, and the grid control's own font has
        /// already changed by then. Grids are never recursed into. Other controls descend into
        /// their child controls only when recurse is true.
        /// </summary>
        private void changeFontSize(Control ctrl, float fontSize, bool recurse)
        {
            ctrl.Font = new Font(ctrl.Font.FontFamily, fontSize, ctrl.Font.Style);

            if (ctrl is GridControl)
            {
                try
                {
                    GridControl sc = ctrl as GridControl;
                    changeGridFontSize(sc, fontSize);
                    changeHearRowFontSize(sc, fontSize);
                }
                catch (Exception) { /* fall thru */ }
            }
            else if (recurse)
            {
                changeFontSize(ctrl.Controls, fontSize, recurse);
            }
        }

        /// <summary>
        /// Header rows are resized with the same per-element rule as data rows. A null
        /// FixedHeaderRows collection is skipped.
        /// </summary>
        private void changeHearRowFontSize(GridControl grid, float fontSize)
        {
            if (grid.FixedHeaderRows != null)
            {
                foreach (CellRow r in grid.FixedHeaderRows)
                {
                    changeFontSize(r, fontSize);
                    foreach (Cell c in r.Cells)
                    {
                        changeFontSize(c, fontSize);
                    }
                }
            }
        }

        private void changeGridFontSize(GridControl grid, float fontSize)
        {
            if (grid.DataRows != null)
            {
                foreach (CellRow r in grid.DataRows)
                {
                    changeFontSize(r, fontSize);
                    foreach (Cell c in r.Cells)
                    {
                        changeFontSize(c, fontSize);
                    }
                }
            }
        }

        /// <summary>
        /// Elements whose font is ambient are left alone. Only elements holding their own font get
        /// a new Font of the given size, with the same family and style.
        /// </summary>
        private void changeFontSize(GridElement ge, float fontSize)
        {
            if (!ge.IsFontAmbient)
            {
                ge.Font = new Font(ge.Font.FontFamily, fontSize, ge.Font.Style);
            }
        }

        /// <summary>
        /// Handler for case modifications. The undo snapshot is taken only after recalculation and
        /// the view refresh, and the titles are updated last.
        /// </summary>
        private void mModel_CaseModified()
        {
            calculate();

            refreshCaseView();
            AddUndoPoint();

            UpdateViewTitles();
        }

        /// <summary>
        /// Starts a block in which undo points are counted instead of stored. Before blocking, a
        /// snapshot is taken unless points were already skipped. Calls nest, because mBlockUndo is
        /// a counter that ResumeUndo decrements.
        /// </summary>
        private void SuspendUndo()
        {
            if (!DidSkippedUndos)
            {
                AddUndoPoint();
            }

            mBlockUndo++;
        }

        private bool UndoSuspended
        {
            get
            {
                return mBlockUndo > 0;
            }
        }

        private void ResumeUndo()
        {
            mBlockUndo--;

            // An unmatched ResumeUndo would drive the counter negative. Clamping at zero means the
            // next SuspendUndo really suspends, instead of only bringing the counter back to zero.
            if (mBlockUndo < 0)
            {
                mBlockUndo = 0;
            }
        }

        /// <summary>
        /// True when at least one AddUndoPoint or ReplaceUndoPoint call arrived while undo was
        /// suspended, counted since the last stored snapshot.
        /// </summary>
        private bool DidSkippedUndos
        {
            get
            {
                return mSkippedUndos > 0;
            }
        }

        private void AddUndoPoint()
        {
            AddUndoPoint(true);
        }

        /// <summary>
        /// Clones the whole case into the undo list while undo is not suspended. Once MaxUndo
        /// entries are held, the oldest entry at index 0 is dropped first. clearRedo is true except
        /// when called from Redo, so a new edit discards the redo history. A stored snapshot resets
        /// the skipped counter; suspended calls only increment it.
        /// </summary>
        private void AddUndoPoint(bool clearRedo)
        {
            if(!UndoSuspended)
            {
                if (mUndoList.Count >= MaxUndo)
                {
                    mUndoList.Remove(mUndoList[0]);
                }

                mUndoList.Add((SupportCase)mModel.SupportCase.Clone(true));

                if (clearRedo)
                {
                    ClearRedoList();
                }

                mSkippedUndos = 0;
            }
            else
            {
                mSkippedUndos += 1;
            }
        }

        private void ReplaceUndoPoint()
        {
            ReplaceUndoPoint(true);
        }

        /// <summary>
        /// Overwrites the newest snapshot with the current case instead of adding one, so the
        /// newest undo step absorbs the latest change. With an empty list nothing is stored, the
        /// redo list is kept and the skipped counter is left untouched.
        /// </summary>
        private void ReplaceUndoPoint(bool clearRedo)
        {
            if(!UndoSuspended)
            {
                if (mUndoList.Count > 0)
                {
                    mUndoList.RemoveAt(mUndoList.Count - 1);
                    mUndoList.Add((SupportCase)mModel.SupportCase.Clone(true));

                    if (clearRedo)
                    {
                        ClearRedoList();
                    }

                    mSkippedUndos = 0;
                }
            }
            else
            {
                mSkippedUndos += 1;
            }
        }

        private void ClearRedoList()
        {
            mRedoList.Clear();
        }

        /// <summary>
        /// Redo entries are capped at MaxUndo like undo entries, with the oldest discarded first.
        /// The snapshot is stored as given, not cloned.
        /// </summary>
        private void AddRedoPoint(SupportCase suppCase)
        {
            if (mRedoList.Count >= MaxUndo)
            {
                mRedoList.Remove(mRedoList[0]);
            }

            mRedoList.Add(suppCase);
        }

        /// <summary>
        /// Needs at least two snapshots, because the last one stands for the current state.
        /// Example: with undo list [A, B], the model receives a clone of A, the list becomes [A],
        /// and B goes onto the redo list.
        /// </summary>
        private void Undo()
        {
            if (mUndoList.Count > 1)
            {
                var undoItem = mUndoList[mUndoList.Count - 2];
                var redoItem = mUndoList[mUndoList.Count - 1];

                mUndoList.RemoveAt(mUndoList.Count - 1);

                mModel.SupportCase = (SupportCase)undoItem.Clone(true);
                UpdateReportViewer();

                AddRedoPoint(redoItem);
            }
        }

        /// <summary>
        /// Reverses the last Undo. The newest redo entry becomes the model's case directly, and
        /// AddUndoPoint(false) then stores a clone of it without clearing the remaining redo
        /// entries. Continuing the Undo example, redo list [B] makes the model B, leaves redo empty
        /// and turns the undo list into [A, clone of B].
        /// </summary>
        private void Redo()
        {
            if (mRedoList.Count > 0)
            {
                var redoItem = mRedoList[mRedoList.Count - 1];

                mRedoList.RemoveAt(mRedoList.Count - 1);

                mModel.SupportCase = redoItem;
                UpdateReportViewer();

                AddUndoPoint(false);
            }
        }

        private GridControl TraditionalCaseDataGrid
        {
            get
            {
                return mTraditionalCaseDataGrid;
            }
        }

        private GridControl AdvanceGeneralCaseDataGrid
        {
            get
            {
                return mAdvanceGeneralCaseDataGrid;
            }
        }

        private GridControl AdvanceOtherCaseDataGrid
        {
            get
            {
                return mAdvanceOtherCaseDataGrid;
            }
        }

        private GridControl CsSettingsGrid
        {
            get
            {
                return mCaseView.CsSettingsGrid;
            }
        }

        private GridControl SsSettingsGrid
        {
            get
            {
                return mCaseView.SsSettingsGrid;
            }
        }

        /// <summary>
        /// Load sequence for the case view. Browsers and grids are built first. The initial undo
        /// snapshot then becomes the base that Undo can return to. Notes, theme and fonts are
        /// applied before the first calculation and refresh.
        /// </summary>
        private void mCaseView_Load(object sender, EventArgs e)
        {
            mCaseView.PnlChangedSettingsPanel.Hide();

            loadResultsBrowser();
            loadTaxDataBrowser();
            loadCashFlowBrowser();
            loadPropCashFlowBrowser();

            initTraditionalCaseDataGrid();
            initCsSettingsGrid();
            initSsSettingsGrid();
            initFedTaxSettingsGrid();
            initStateTaxSettingsGrid();
            initGeneralTaxSettingsGrid();
            initQbidView();
            
            AddUndoPoint();

            loadNotes();

            UpdateViewTheme();

            // If applying the stored font size throws, the global setting is reset, and loading
            // carries on.
            try
            {
                changeFontSize(DmApp.Global.FontSize);
            }
            catch (Exception)
            {
                DmApp.Global.ResetFontSize();
            }

            updateUiCleanliness();

            calculate();

            refreshCaseView();

            updateHelpBrowser(null);
        }

        private void initQbidView()
        {
            mCaseView.qbidView1.DataModel = Model;
        }

        /// <summary>
        /// Points the tax data web pane at ui\taxData.html under the application's startup folder;
        /// this is skipped if the browser control is disposed. On each completed document load, the
        /// handler passes the loaded tax data JSON to the page's LoadTaxData script function, so
        /// the call runs once the page exists.
        /// </summary>
        private void loadTaxDataBrowser()
        {
            var taxForm = System.Windows.Forms.Application.StartupPath + "\\ui\\taxData.html";
            if (!mCaseView.webTaxData.IsDisposed) {
                mCaseView.webTaxData.Navigate(taxForm);
                // Where the web pane cannot show HTML, the case view shows the tax data as text.
                mCaseView.ShowTaxData(TaxCalculator.LoadedTaxDataAsJson);

                mCaseView.webTaxData.DocumentCompleted += (obj, ev) =>
                {
                    mCaseView.webTaxData.Document.InvokeScript("LoadTaxData", new object[] { TaxCalculator.LoadedTaxDataAsJson });
                };
            }
        }

        private void loadNotes()
        {
            mCaseView.TxtNotes.Text = Model.SupportCase.Notes;
        }
            
        /// <summary>
        /// Rebuilds the view from the model. The dependent and child rows are resynced before the
        /// grid data update, so values are written into the current row structure.
        /// </summary>
        private void refreshCaseView()
        {
            updateDependentCreditRows(TraditionalCaseDataGrid, mDependentExemptionsRow);
            updateChildrenRows(TraditionalCaseDataGrid, 
                               mNcpRow, 
                               mCcAddonsRow, 
                               mTravelAddonsRow, 
                               mUninsHealthAddonsRow);
            updateCaseDataGridData(TraditionalCaseDataGrid);
            updateCaseSettingsGridData();
            updateTacticsSettings();
            updatePartiesData();
            updateChangedSettingsView();
            updateNotesTab();
            mCaseView.qbidView1.RefreshData();
            SetChangedSettingsSize();
            EnableOrDisableFederalTax();
            ToggleStateTaxIfCustomStateTaxAvailable();
        }

        /// <summary>
        /// Alternates row backgrounds over the visible rows in sorted order; hidden rows do not
        /// advance the count. The counter is incremented before the test, so the first visible row
        /// (1) gets the light blue colour named even, the second (2) gets white, and so on.
        /// </summary>
        private void stripeGrid(GridControl grid)
        {
            int rowNum = 0;
            Color even = Color.FromArgb(235, 248, 254);
            Color odd = Color.White;
            foreach (DataRow r in grid.GetSortedDataRows(true))
            {
                if (r.Visible)
                {
                    r.BackColor = ((rowNum = rowNum + 1) % 2 == 0) ? odd : even;
                }   
            }
        }

        private TreeDataRow addPartnersRow(GridControl grid, 
                                           string key, 
                                           string description,
                                           RowCreationInfo rowInfo,
                                           string helpAnchor)
        {
            return addPartnersRow(grid, key, description, rowInfo, helpAnchor, null);
        }
        
        /// <summary>
        /// Appends a tree row with a RowMeta tag holding the key and help anchor, and hooks expand
        /// and collapse. Cell 2 holds the description; cells 3 and 4 hold the two partner values.
        /// The row is committed with EndEdit before it is attached under parentRow, when one is
        /// given.
        /// </summary>
        private TreeDataRow addPartnersRow(GridControl grid, 
                                           string key, 
                                           string description,
                                           RowCreationInfo rowInfo,
                                           string helpAnchor,
                                           TreeDataRow parentRow)
        {
            TreeDataRow r = (TreeDataRow)grid.DataRows.AddNew();
            r.Tag = new RowMeta(key, helpAnchor);
            r.Expanded += row_CollapseOrExpand;
            r.Collapsed += row_CollapseOrExpand;

            DataCell descrCell = r.Cells[2] as DataCell;

            // The tooltip text comes from a resource named after the key, with colons turned into
            // underscores. For example, "Kids[3]:TimeWithNcp" looks up "TT_Kids[3]_TimeWithNcp".
            // Any key containing ChildCareCredit shares a single resource.
            string txtKey = "TT_" + key.Replace(':', '_');
            if(key.Contains("ChildCareCredit")) txtKey = "TT_AvailableChildCareCredit";
            string toolTipKey = Resources.ResourceManager.GetString(txtKey);
            DmFieldDescriptor descriptor = new DmFieldDescriptor(toolTipKey);
            descrCell.CellViewerManager = new DmFieldDecsriptorViewer(descriptor);

            descrCell.Value = description;
            descrCell.CanBeCurrent = false;
            descrCell.FontChanged += descrCell_FontChanged;

            // Click and hover handlers are attached only when a non-empty tooltip resource exists,
            // so rows without help text do not react to them.
            if (toolTipKey != null && toolTipKey != string.Empty)
            {
                descrCell.Click += descrCell_Click;
                descrCell.MouseEnter += descrCell_MouseEnter;
                descrCell.MouseLeave += descrCell_MouseLeave;
            }

            associateDataToCell(r, rowInfo, key);
            r.EndEdit();
            r.UpdateImage();

            if (parentRow != null)
            {
                parentRow.AddChild(r);
            }

            return r;
        }

        /// <summary>
        /// Configures value cells 3 and 4, which match PartnerCellVisible entries 0 and 1. A hidden
        /// cell cannot become current and has its tag cleared. A visible cell goes to
        /// configureDataCell with an id "context:key". Partner rows use p1 for cell 3 and p2 for
        /// cell 4, except that ReplicateP1 makes cell 4 p1 as well; other contexts use "case".
        /// Example: key "Income" in a replicated partner row gives "p1:Income" in both cells.
        /// </summary>
        private void associateDataToCell(TreeDataRow r, RowCreationInfo rowInfo, string key)
        {
            for (int i = 3; i <= 4; i++)
            {
                DataCell vc = r.Cells[i] as DataCell;

                if (!rowInfo.PartnerCellVisible[i - 3])
                {
                    vc.CanBeCurrent = false;
                    vc.Tag = null;
                }
                else
                {
                    string idContext;
                    if (rowInfo.Context == RowCreationInfo.IdContext.Partner)
                    {
                        idContext = string.Format("p{0}",
                                                  (i == 4 && rowInfo.ReplicateP1) ? 1 : (i - 2));
                    }
                    else
                    {
                        idContext = "case";
                    }

                    configureDataCell(ref vc, rowInfo,
                                      string.Format("{0}:{1}",
                                                    idContext,
                                                    key));
                }
            }
        }
 
        /// <summary>
        /// Follows the same scheme as associateDataToCell, for settings grids with the description
        /// in cell 0 and partner values in cells 1 and 2. Cell i therefore maps to
        /// PartnerCellVisible[i - 1] and to p{i}. The description goes through
        /// ConfigureToolTipCell, which has no ChildCareCredit special case.
        /// </summary>
        private DataRow addSettingsRow(GridControl grid,
                                       string key,
                                       string description,
                                       RowCreationInfo rowInfo, 
                                       string helpAnchor)
        {
            DataRow r = grid.DataRows.AddNew();

            r.Tag = new RowMeta(key, helpAnchor);

            DataCell descrCell = r.Cells[0] as DataCell;
            ConfigureToolTipCell(descrCell, key, description);

            // p1 and p2
            for (int i = 1; i <= 2; i++)
            {
                DataCell vc = r.Cells[i] as DataCell;

                if (!rowInfo.PartnerCellVisible[i - 1])
                {
                    vc.CanBeCurrent = false;
                    vc.Tag = null;
                }
                else
                {
                    string idContext;
                    if (rowInfo.Context == RowCreationInfo.IdContext.Partner)
                    {
                        idContext = string.Format("p{0}",
                                                  (i == 2 && rowInfo.ReplicateP1) ? 1 : i);
                    }
                    else
                    {
                        idContext = "case";
                    }

                    configureDataCell(ref vc, rowInfo,
                                      string.Format("{0}:{1}",
                                                    idContext,
                                                    key));
                }
            }
            
            r.EndEdit();

            return r;
        }

        /// <summary>
        /// Pressing K in a numeric editor multiplies the current value by 1000, so typing 45 and
        /// then K gives 45000.
        /// </summary>
        private void numCellEditor_QueryInputKey(object sender, QueryEditorInputKeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.K)
            { 
                WinNumericTextBox wntb = e.Cell.CellEditorControl as WinNumericTextBox;
                decimal val = Convert.ToDecimal(wntb.Value) * 1000;
                
                wntb.Value = val;
            }
        }

        /// <summary>
        /// When the cell tag carries an edit format, the editor text is rewritten with it.
        /// EditFormat "#,0.##" builds the pattern "{0:#,0.##}", so 1234.5 shows as "1,234.5" in a
        /// culture that groups with commas. Cells without DmCellMeta keep the editor's default
        /// text.
        /// </summary>
        private void inlineCalculatorEditor_SettingControlValue(object sender, CellEditorEventArgs e)
        {
            WinNumericTextBox wntb = e.Control as WinNumericTextBox;
            
            if (e.Cell.Tag is DmCellMeta)
            {
                DmCellMeta dcm = e.Cell.Tag as DmCellMeta;
                if ( dcm.EditFormat != null)
                {
                    wntb.TextBoxArea.RawText = string.Format(string.Format("{{0:{0}}}",dcm.EditFormat), wntb.Value);
                }
            }
        }

        private void inlineCalculatorEditor_DeactivatingControl(object sender, CellEditorEventArgs e)
        {
        }

        /// <summary>
        /// Stores the edited cell in the editor control's Tag, so the cell can be reached from the
        /// control during editing.
        /// </summary>
        private void inlineCalculatorEditor_ActivatingControl(object sender, CellEditorEventArgs e)
        {
            (e.Control as WinNumericTextBox).Tag = e.Cell;
        }

        /// <summary>
        /// This subroutine is required because the Payor is a nested value of UserPaymentComposite
        /// and does not automatically udpate the case modified method without being reset directly.  
        /// </summary>
        private void setUserPayment(UserPaymentComposite pmt, CellPaymentEditor pe)
        {
            pmt.Payor = pe.Payer;
            pmt.Payment = pe.Amount;

            // Called once after both fields are set, so a single notification covers both the
            // payer and the amount.
            NotifyCaseModifiedAndCalculate();
        }
        
        /// <summary>
        /// Fills a description cell with text and a field-descriptor viewer built from the "TT_"
        /// resource for the key. When help text exists, a click toggles it inline; the grid then
        /// recomputes its layout and the tax settings columns are resized. Hover handlers are
        /// attached too.
        /// </summary>
        internal void ConfigureToolTipCell(DataCell descrCell, string key, string description)
        {
            string txtKey = "TT_" + key.Replace(':', '_');
            string toolTipKey = Resources.ResourceManager.GetString(txtKey);
            DmFieldDescriptor descriptor = new DmFieldDescriptor(toolTipKey);
            descrCell.CellViewerManager = new DmFieldDecsriptorViewer(descriptor);

            descrCell.Value = description;
            descrCell.CanBeCurrent = false;
            descrCell.FontChanged += descrCell_FontChanged;

            if (toolTipKey != null && toolTipKey != string.Empty)
            {
                descrCell.Click += (sender, arg) =>
                {
                    DataCell d = sender as DataCell;
                    if (d.CellViewerManager is DmFieldDecsriptorViewer)
                    {
                        (d.CellViewerManager.Control as DmFieldDescriptor).ToggleHelpText();
                        d.ParentGrid.UpdateRectangles();
                        this.ResizeTaxSettingsGridColumns();
                    }
                };
                descrCell.MouseEnter += descrCell_MouseEnter;
                descrCell.MouseLeave += descrCell_MouseLeave;
            }
        }
        
        /// <summary>
        /// Retargets an existing partner row to a new key without recreating it. The RowMeta key
        /// and description text are replaced, and cells 3 and 4 get fresh ids. An existing
        /// DmCellMeta tag is updated in place; otherwise a new one is created. Hidden cells lose
        /// their tag.
        /// </summary>
        private void updateInputRowTags(TreeDataRow row,
                                        string key,
                                        string description,
                                        RowCreationInfo rowInfo)
        {
            (row.Tag as RowMeta).Key = key;

            // update descr just incase it changed
            row.Cells[2].Value = description;

            // set attributes on input fields
            for (int i = 3; i <= 4; i++)
            {
                DataCell vc = row.Cells[i] as DataCell;
                // Unlike associateDataToCell, this does not consult ReplicateP1, so cell 4 of a
                // partner row always maps to p2.
                string idContext = (rowInfo.Context == RowCreationInfo.IdContext.Partner) 
                                   ? string.Format("p{0}", (i - 2)) 
                                   : "case";
                
                if (!rowInfo.PartnerCellVisible[i - 3])
                {
                    vc.CanBeCurrent = false;
                    vc.Tag = null;
                }
                else
                {
                    // Visibility can differ from the previous call, so a cell that was hidden
                    // before is made selectable again here.
                    vc.CanBeCurrent = true;
                    string dmid = string.Format("{0}:{1}", idContext, key);
                    if (vc.Tag is DmCellMeta) (vc.Tag as DmCellMeta).Dmid = dmid;
                    else vc.Tag = new DmCellMeta(dmid);
                }
            }
        }

        /// <summary>
        /// Cell edits reach cellValueChanged only while change events are not suspended. This keeps
        /// programmatic refreshes, such as the one in updateChildrenRows, from being treated as
        /// user edits.
        /// </summary>
        private void cell_ValueChanged(object sender, EventArgs e)
        {

            if (!ChangeEventsSuspended) 
            {
                cellValueChanged(sender as DataCell);
            }
        }

        private void valueChanged<T>(string dmid, object value, T def)
        {
            valueChanged(dmid, value, def, true);
        }

        /// <summary>
        /// A null value is replaced by the supplied default before forwarding. The shorter
        /// overloads pass undoable as true.
        /// </summary>
        private void valueChanged<T>(string dmid, object value, T def, bool undoable)
        {
            valueChanged(dmid, value != null ? value : def, undoable);
        }

        private void valueChanged(string dmid, object value)
        {
            valueChanged(dmid, value, true);
        }

        /// <summary>
        /// After the base handling of a finished calculation, the results views and the report
        /// viewer are refreshed with the new figures.
        /// </summary>
        protected override void onCalcComplete()
        {
            base.onCalcComplete();

            UpdateResultsViews();
            RefreshReportViewer();
        }

        /// <summary>
        /// Rows for the two settings grids go through addCaseSettingsRow with the matching grid;
        /// helpAnchor defaults to null.
        /// </summary>
        private DataRow addCsSettingRow(string key,
                                        string description,
                                        RowCreationInfo rowInfo,
                                        string helpAnchor = null)
        {
            return addCaseSettingsRow(CsSettingsGrid, key, description, rowInfo, helpAnchor);
        }

        private DataRow addSsSettingRow(string key, 
                                        string description,
                                        RowCreationInfo rowInfo, 
                                        string helpAnchor = null)
        {
            return addCaseSettingsRow(SsSettingsGrid, key, description, rowInfo, helpAnchor);
        }
       
        /// <summary>
        /// Input rows always land in the traditional case data grid, optionally nested under
        /// parentRow.
        /// </summary>
        private TreeDataRow addInputRow(string key, 
                                        string description,
                                        RowCreationInfo rowInfo, 
                                        string helpAnchor)
        {
            return addPartnersRow(TraditionalCaseDataGrid, key, description, rowInfo, helpAnchor);
        }

        private TreeDataRow addInputRow(string key, 
                                        string description,
                                        RowCreationInfo rowInfo, 
                                        string helpAnchor, 
                                        TreeDataRow parentRow)
        {
            return addPartnersRow(TraditionalCaseDataGrid, 
                                  key, 
                                  description, 
                                  rowInfo, 
                                  helpAnchor, 
                                  parentRow);
        }

        private void negativeNumbericCell_leavingEdit(object sender, LeavingEditEventArgs e) { checkValue((Cell)sender, e, false); }
        private void positiveNumericCell_leavingEdit(object sender, LeavingEditEventArgs e) { checkValue((Cell)sender, e, true); }
        /// <summary>
        /// Instead of rejecting a wrong sign, the value is negated when the edit is left. A
        /// positive-only cell turns -250 into 250, and a negative-only cell turns 30 into -30. Only
        /// int, decimal and double values are handled; zero and all other types pass unchanged.
        /// </summary>
        private void checkValue(Cell cell, LeavingEditEventArgs e, bool shouldBePositive)
        {
            string message = $"Value must be {(shouldBePositive ? "positive" : "negative")}.";
            // various type checks
            var intCheck = new predicate<int>((int val) => shouldBePositive ? val < 0 : val > 0);
            var decimalCheck = new predicate<decimal>((decimal val) => shouldBePositive ? val < 0.0M : val > 0.0M);
            var doubleCheck = new predicate<double>((double val) => shouldBePositive ? val < 0 : val > 0);

            // inpsect and correct value
            var value = e.NewValue;
            if (value is int && intCheck((int)e.NewValue))
            {
                e.NewValue = -(int)e.NewValue;
            }
            else if (value is decimal && decimalCheck((decimal)e.NewValue))
            {
                e.NewValue = -(decimal)e.NewValue;
            }
            else if (value is double && doubleCheck((double)e.NewValue))
            {
                e.NewValue = -(double)e.NewValue;
            }
        }

        /// <summary>
        /// Leaving an edit clears any error text left on the cell.
        /// </summary>
        private void cell_editLeft(object sender, EditLeftEventArgs e)
        {
            ((Cell)sender).ErrorDescription = "";
        }

        /// <summary>
        /// A failed validation cancels the edit.
        /// </summary>
        private void cell_validation(object sender, CellValidationErrorEventArgs e)
        {
            e.CancelEdit = true;
        }

        /// <summary>
        /// Writes increasing numbers into cell 1 in tree order: each root, then its descendants
        /// depth first. Ordering by that cell therefore keeps children after their parents.
        /// </summary>
        private void sortCaseDataGrid(GridControl dataGrid)
        {
            int index = 0;
            foreach (TreeDataRow r in dataGrid.DataRows)
            {
                if (r.ParentRow == null)
                {
                    r.Cells[1].Value = index;
                    index++;

                    index = sortTreeDataRowChildren(r, index);
                }
            }
        }

        /// <summary>
        /// Numbers the children of row starting from initIndex, and returns the next free number
        /// plus one, which leaves gaps. Example: a root at 0 with leaf children B and C gives B 1,
        /// C 3 and the next root 6.
        /// </summary>
        private int sortTreeDataRowChildren(TreeDataRow row, int initIndex)
        {
            int index = initIndex;
            foreach (TreeDataRow r in row.Children)
            {
                r.Cells[1].Value = index;
                index++;

                index = sortTreeDataRowChildren(r, index);
            }

            return index + 1; 
        }
        
        private void Grid_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Shows editor and validation errors in red text on a white background for the given grid.
        /// </summary>
        private void applyCommonGridProperties(GridControl g)
        {
            g.ErrorBehaviors = ErrorBehaviors.EditorVisible |
                               ErrorBehaviors.ValidationVisible;
            g.ErrorForeColor = Color.Red;
            g.ErrorBackColor = Color.White;
            
        }

        /// <summary>
        /// Resyncs the per-child rows under dataRow with the case's children. It then updates the
        /// three add-on row groups, the sort numbers, the custodian combo box and the kids list.
        /// Change events are suspended for the whole pass, so rewriting tags and values is not
        /// handled as user edits.
        /// </summary>
        protected void updateChildrenRows(GridControl dataGrid, 
                                          TreeDataRow dataRow, 
                                          TreeDataRow addonsRow,
                                          TreeDataRow travelAddonsRow,
                                          TreeDataRow uninsHealthAddonsRow)
        {
            SuspendChangeEvents();

            RowCreationInfo rowInfo = new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric);
            // The escaped percent sign is printed literally, without the hundredfold scaling of a
            // plain %, so 37.5 shows as "37.5%". The edit format omits the sign.
            rowInfo.FormatSpecifier = @"#,0.##\%";
            rowInfo.EditFormatSpecifier = @"#,0.##";
            rowInfo.Context = RowCreationInfo.IdContext.Case;

            var kids = CaseComposite.Children.Values;

            // The row count is matched to the child count first. Missing rows are added as Temp
            // placeholders, surplus rows are removed from the front, and every row is relabelled
            // below.
            while (dataRow.Children.Count < kids.Count)
                addPartnersRow(dataGrid, "Temp", "Temp", rowInfo, "TOC__time_with_NCP", dataRow);

            while (dataRow.Children.Count > kids.Count)
            {
                var child = dataRow.Children[0];
                dataRow.RemoveChild( child );
                child.Remove();
            }

            int i = 0;
            foreach(ChildComposite kid in kids)
            {
                // Only the column of the partner who is not the custodian accepts input. A child
                // held by p1 shows cell 4 only; any other custodian shows cell 3 only. The same
                // rowInfo is reused, so these flags are set again for each child.
                if (kid.Custodian == "p1")
                {
                    rowInfo.PartnerCellVisible[0] = false;
                    rowInfo.PartnerCellVisible[1] = true;
                }
                else
                {
                    rowInfo.PartnerCellVisible[0] = true;
                    rowInfo.PartnerCellVisible[1] = false;
                }

                TreeDataRow r = dataRow.Children[i];
                // Rows are matched to children by position. Each row gets an id such as
                // "case:Kids[7]:TimeWithNcp" and the child's name indented by two spaces.
                updateInputRowTags(r,
                                   "Kids[" + kid.Id + "]:TimeWithNcp",
                                   string.Format("  {0}", kid.Name),
                                   rowInfo);
                i++;
            }

            // Each add-on group is synced separately, under its own expense key.
            updateChildrenRows(dataGrid, 
                               addonsRow, 
                               "ChildCareExpenses", 
                               "TOC_Child_support_add");

            updateChildrenRows(dataGrid, 
                               travelAddonsRow, 
                               "TravelExpenses", 
                               "TOC_Child_support_add");

            updateChildrenRows(dataGrid, 
                               uninsHealthAddonsRow, 
                               "UninsHealthExpenses",
                               "TOC_Child_support_add");

            sortCaseDataGrid(dataGrid);

            // The custodian choices are refilled in a fixed order: p1's name or role first, p2's
            // second.
            ComboBox cmbKidCustodian = mCaseView.CmbKidCustodian;

            cmbKidCustodian.Items.Clear();
            cmbKidCustodian.Items.Add(CaseComposite.p1.NameOrRole);
            cmbKidCustodian.Items.Add(CaseComposite.p2.NameOrRole);

            updateKidsList();

            ResumeChangeEvents();
        }
    }
}

/*
 * Builds and drives the editable case-settings grids of a partial view controller.
 * addCaseSettingsRow adds a labelled row, and configureDataCell picks an editor and viewer for the
 * row's data type and wires the change handlers. Those handlers lead to cellValueChanged, which
 * reads the DmCellMeta that configureDataCell stored in the cell's Tag, may confirm or warn
 * through a dialog, and forwards the dmid and value to valueChanged. The PreviewKeyDown handlers
 * decide which keys the grids and tab control consume themselves. The enable and disable helpers
 * grey out columns 1 and 2 of the federal and state tax settings grids, depending on their
 * "include" checkbox and the custom state tax amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using ceTe.DynamicPDF;
using Newtonsoft.Json;
using NLog;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.UI;
using dissomaster.Properties;
using Xceed.Utils.Collections;
using System.Linq;
using System.Windows.Forms;
using west.forms;
using west.grid;
using west.licensing;
using west.reports;
using west.support.state;
using west.tax.us;

namespace dissomaster
{
    /// <summary>
    /// Summary description for DmCaseViewController.
    /// </summary>

    [ExcludeFromCodeCoverage]
    public partial class DmCaseViewController : DmControllerBase
    {
        /// <summary>
        /// Label text in column 0 of the state tax settings grid.
        /// ToggleStateTaxIfCustomStateTaxAvailable finds its rows by exact match on this text, so
        /// the two must stay identical.
        /// </summary>
        private const string includeStateTaxCredText = "Include state taxes and credits";
        private const string customStateTaxAmtText = "User Calculated State Tax Amount";
        protected const double MaxHsFactor = 1.0;
        protected const double MinHsFactor = 0.0;

        protected static Image ImgSs;
        protected static Image ImgSsGray;
        protected static Image ImgCs;
        protected static Image ImgCsGray;
        protected static Image ImgCsguidelineCA;
        protected static Image ImgCsguidelineCAGray;

        private CaseView2 mCaseView;
        private System.Windows.Forms.TabPage mReportTab;
        private System.Windows.Forms.TabPage mCaseTab;
        private string mCachedResultsJson = null;

        private GridControl mTraditionalCaseDataGrid;
        private GridControl mAdvanceGeneralCaseDataGrid;
        private GridControl mAdvanceOtherCaseDataGrid;

        private TreeDataRow mNcpRow = null;
        private TreeDataRow mGeneralNcpRow = null;

        private TreeDataRow mCcAddonsRow = null;
        private TreeDataRow mGeneralCcAddonsRow = null;

        private TreeDataRow mTravelAddonsRow = null;
        private TreeDataRow mGeneralTravelAddonsRow = null;

        private TreeDataRow mUninsHealthAddonsRow = null;
        private TreeDataRow mGeneralUninsHealthAddonsRow = null;

        private TreeDataRow mDependentExemptionsRow = null;
        private TreeDataRow mGeneralDependentExemptionsRow = null;

        private TreeNode mInKids;
        private TreeNode mP1HsKids;
        private TreeNode mP2HsKids;
        private TreeNode mP1StepKids;
        private TreeNode mP2StepKids;

        private TreeNode mInKidAdd;
        private TreeNode mP1HsKidAdd;
        private TreeNode mP2HsKidAdd;
        private TreeNode mP1StepKidAdd;
        private TreeNode mP2StepKidAdd;

        private DataRow mUserCsPayor;
        private DataRow mUserCsAmount;
        private DataRow mUserSsPayor;
        private DataRow mUserSsAmount;

        private TreeDataRow mHardshipRow = null;
        private TreeDataRow mMaxHardshipRow = null;
        private TreeDataRow mQbidRow;

        private TreeDataRow mFilingStatusRow;
        private TreeDataRow mGeneralFilingStatusRow = null;
        private TreeDataRow mStateFilingStatusRow;

        private DataRow mTaxDeductionTypeRow;
        private DataRow mMfsinTaxDeductionTypeRow;

        protected int mBlockUndo;
        protected int mSkippedUndos;
        private TsCalendarManager mTsCalendarManger;
        private SantaClaraSelectionDialog mScSelectionDialog;
        private static List<string> P1ExemptionFields = new List<string>();
        private static List<string> P2ExemptionFields = new List<string>();
        protected ReportGenerator mReportGenerator;

        #region Event Handlers

        /// <summary>
        /// Opens the editor on the cell. Setting IsInputKey makes the key count as input to the
        /// control instead of being used for focus navigation.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void Cell_EnterEdit(Cell cell, PreviewKeyDownEventArgs e)
        {
            cell.EnterEdit();
            e.IsInputKey = true;
        }

        /// <summary>
        /// Moves the grid's current row down one row and marks the key as input, so focus does not
        /// leave the grid.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void Row_SelectNextRow(object sender, PreviewKeyDownEventArgs e)
        {
            GridControl dg = (GridControl)sender;
            dg.MoveCurrentRow(VerticalDirection.Down);
            e.IsInputKey = true;
        }

        /// <summary>
        /// Key value 9 moves to the next row unless the current cell is the last cell of the last
        /// sorted row. In that case the key is left unhandled and normal navigation can take focus
        /// out of the grid. Return opens the current cell for editing.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TraverseRows(object sender, PreviewKeyDownEventArgs e)
        {
            var sortedRows = ((GridControl)sender).GetSortedDataRows(false);
            DataRow lastRow = sortedRows[sortedRows.Count - 1];
            var lastcell = (lastRow).Cells[lastRow.Cells.Count - 1];
            var isCurrentRowLast = lastcell == ((GridControl)sender).CurrentCell;
            if (e.KeyValue == 9 && !isCurrentRowLast)
                Row_SelectNextRow(sender, e);
            if (e.KeyCode == Keys.Return)
                Cell_EnterEdit(((GridControl)sender).CurrentCell, e);
        }


        /// <summary>
        /// Handles key value 9 in grids whose value cells are told apart by AccessibleName. A cell
        /// named "p2" moves down a row unless it is the very last cell. Any other cell only marks
        /// the key as input, so the grid keeps it.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TraverseMultiCellGrid(object sender, PreviewKeyDownEventArgs e)
        {
            if (((GridControl)sender).CurrentCell != null)
            {
                // AccessibleName is compared directly, so every cell reached here must have one
                // set, or the call would fail on null.
                var isP2 = ((GridControl)sender).CurrentCell.AccessibleName.Equals("p2");
                var sortedRows = ((GridControl)sender).GetSortedDataRows(false);
                DataRow lastRow = sortedRows[sortedRows.Count - 1];
                var lastcell = (lastRow).Cells[lastRow.Cells.Count - 1];
                var isCurrentRowLast = lastcell == ((GridControl)sender).CurrentCell;
                if (isP2)
                {
                    if (!isCurrentRowLast)
                    {
                        ((GridControl)sender).MoveCurrentRow(VerticalDirection.Down);
                        e.IsInputKey = true;
                    }
                }
                else
                {
                    e.IsInputKey = true;
                }
            }
        }

        /// <summary>
        /// Return on the two filing-status rows runs the same handler as a mouse click, because
        /// configureDataCell makes those cells read-only link cells that are never edited in place.
        /// Every other row opens its editor.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TraverseGrid(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == 9)
                TraverseMultiCellGrid(sender, e);
            if (e.KeyCode == Keys.Return)
                if (((GridControl)sender).CurrentCell != null)
                {
                    // The row Tag is the RowMeta that addCaseSettingsRow assigns, and its Key
                    // names the setting.
                    RowMeta rowMeta = (RowMeta)((GridControl)sender).CurrentCell.ParentRow.Tag;
                    if (rowMeta.Key.Equals("AnnotatedFilingStatus") ||
                        rowMeta.Key.Equals("AnnotatedStateFilingStatus"))
                        fscell_Click(((GridControl)sender).CurrentCell, e);
                    else
                        Cell_EnterEdit(((GridControl)sender).CurrentCell, e);
                }
        }

        /// <summary>
        /// Tab advances to the next tab page and wraps to the first. For example, with 3 tabs and
        /// index 2 selected, 2+1 is not below 3, so index 0 is selected.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void TabsTraversal(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                var index = ((TabControl)sender).SelectedIndex + 1 < ((TabControl)sender).TabCount ? ((TabControl)sender).SelectedIndex + 1 : 0;
                ((TabControl)sender).SelectTab(index);
                ((TabControl)sender).Focus();
                e.IsInputKey = true;
            }
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Chooses editor and viewer by rowInfo.DataType in this order: FilingStatus, any enum,
        /// bool, string, DateTime, and otherwise numeric. The cell's options come from
        /// getDmidOptions(dmid). Every cell ends with a DmCellMeta in its Tag, which
        /// cellValueChanged depends on.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void configureDataCell(ref DataCell c, RowCreationInfo rowInfo, string dmid)
        {
            c.CanBeCurrent = true;
            DmCellMeta dmCellMeta = new DmCellMeta(dmid);
            // FilingStatus cells are read-only link text. Their value changes only through
            // fscell_Click, not through in-place editing.
            if (rowInfo.DataType == typeof(FilingStatus))
            {
                c.CellEditorManager = new TextEditor();
                TextLinkViewer flv = new TextLinkViewer();
                flv.TextPadding = new Margins(4, 4, flv.TextPadding.Top, flv.TextPadding.Bottom);
                c.CellViewerManager = flv;
                c.ReadOnly = true;
                c.MouseEnter += fscell_MouseEnter;
                c.MouseLeave += fscell_MouseLeave;
                c.Click += fscell_Click;
            }
            else if (rowInfo.DataType.IsEnum)
            {
                // Exactly two options give a toggle, and any other count gives a drop-down list.
                string[] dmidOptions = getDmidOptions(dmid);
                if (dmidOptions.Length == 2)
                {
                    // The toggle editor and viewer are generic over the enum type, which is known
                    // only at run time. So the closed generic types are built with MakeGenericType
                    // and created through Activator.
                    Type toggleEditorType = typeof(ToggleEditor<>);
                    Type[] toggleEditorTypeParameter = new Type[] { rowInfo.DataType };
                    Type genericToggleEditorType = toggleEditorType.MakeGenericType(toggleEditorTypeParameter);
                    c.CellEditorManager = (CellEditorManager)Activator.CreateInstance(
                        genericToggleEditorType);

                    Type toggleViewerType = typeof(ToggleViewer<>);
                    Type[] toggleViewerTypeParameter = new Type[] { rowInfo.DataType };
                    Type genericToggleViewerType = toggleViewerType.MakeGenericType(toggleViewerTypeParameter);
                    c.CellViewerManager = (CellViewerManager)Activator.CreateInstance(
                        genericToggleViewerType);
                    c.ValueChanged += cell_ValueChanged;
                    c.MouseEnter += fscell_MouseEnter;
                    c.MouseLeave += fscell_MouseLeave;
                }
                else
                {
                    WinComboBox cb = new WinComboBox();
                    cb.AllowFreeText = false;
                    // The drop-down is sized for one row more than there are options. For example,
                    // 4 options give 5 item heights.
                    cb.DropDownSize = new System.Drawing.Size(
                        cb.DropDownSize.Width, (dmidOptions.Length + 1) * cb.ItemHeight);
                    // Above 10 options the list is fixed at 110 pixels wide and 11 item heights
                    // tall, so it scrolls instead of growing.
                    if (dmidOptions.Length > 10)
                    {
                        cb.DropDownSize = new System.Drawing.Size(
                            110, 11 * cb.ItemHeight);
                    }
                    cb.DropDownResizable = false;
                    cb.IntegralHeight = true;

                    Type comBoBoxEditorType = typeof(EnumComboBoxEditor<>);
                    Type[] comBoBoxEditorTypeParam = new Type[] { rowInfo.DataType };
                    Type genericComBoBoxEditorType = comBoBoxEditorType.MakeGenericType(comBoBoxEditorTypeParam);
                    // EnumComboBoxEditor<T> is created with the WinComboBox as its constructor
                    // argument. The items added below therefore appear in that editor's list.
                    c.CellEditorManager = (ComboBoxEditor)Activator.CreateInstance(
                        genericComBoBoxEditorType, cb);

                    Type comBoBoxTextViewerType = typeof(EnumTextViewer<>);
                    Type[] comBoBoxTextViewerTypeParam = new Type[] { rowInfo.DataType };
                    Type genericComBoBoxTextViewerType = comBoBoxTextViewerType.MakeGenericType(comBoBoxTextViewerTypeParam);
                    c.CellViewerManager = (TextViewer)Activator.CreateInstance(
                        genericComBoBoxTextViewerType);

                    foreach (var dmidOption in dmidOptions)
                        cb.Items.Add(new object[] { dmidOption });
                    c.ValueChanged += cell_ValueChanged;
                }
            }
            else if (rowInfo.DataType == typeof(bool))
            {
                c.CellEditorManager = new CustomBoolEditor();
                c.CellViewerManager = new CustomBoolViewer();
                c.ValueChanged += cell_ValueChanged;
                c.MouseEnter += fscell_MouseEnter;
                c.MouseLeave += fscell_MouseLeave;
            }
            else if (rowInfo.DataType == typeof(string))
            {
                string[] dmidOptions = getDmidOptions(dmid);
                // A null or single-option list falls through to a plain free-text editor.
                if (dmidOptions != null && dmidOptions.Length > 1)
                {
                    // use te unless there are more than two options
                    if (dmidOptions.Length == 2)
                    {
                        c.CellEditorManager = new ToggleEditor<string>(dmidOptions[0], dmidOptions[1]);
                        c.CellViewerManager = new ToggleViewer<string>(dmidOptions[0], dmidOptions[1]);
                        c.ValueChanged += cell_ValueChanged;
                        c.MouseEnter += fscell_MouseEnter;
                        c.MouseLeave += fscell_MouseLeave;
                    }
                    else
                    {
                        WinComboBox cb = new WinComboBox();
                        cb.AllowFreeText = false;
                        cb.DropDownSize = new System.Drawing.Size(
                            cb.DropDownSize.Width, (dmidOptions.Length + 1) * cb.ItemHeight);
                        cb.DropDownResizable = false;
                        cb.IntegralHeight = true;
                        // AllowFreeText is false, so only the listed option strings can be chosen.
                        c.CellEditorManager = new StringOptionsComboBoxEditor(cb);
                        var viewer = new CustomComboBoxTextViewer();
                        c.CellViewerManager = viewer;
                        foreach (var dmidOption in dmidOptions)
                            cb.Items.Add(new object[] { dmidOption });
                        c.ValueChanged += cell_ValueChanged;
                    }
                }
                else
                {
                    TextViewer field = new TextViewer();
                    field.TextPadding = new Margins(4, 4, field.TextPadding.Top, field.TextPadding.Bottom);
                    c.CellEditorManager = new TextEditor();
                    c.CellViewerManager = field;
                }
            }
            else if (rowInfo.DataType == typeof(DateTime))
            {
                c.CellViewerManager = new CustomDateViewer();
                // The DateTimePicker is bound through its "Value" property and shows the short
                // date format.
                c.CellEditorManager = new CellEditorManager(new DateTimePicker() { Format = DateTimePickerFormat.Short }, "Value", true, true);
            }
            else
            {
                // Every other type is treated as numeric, with decimal input and the inline
                // calculator hooks attached to the editor.
                NumericEditor numCellEditor = new NumericEditor(false);
                numCellEditor.TemplateControl.InputMode = Xceed.Editors.NumericInputModes.Decimal;
                numCellEditor.ActivatingControl += inlineCalculatorEditor_ActivatingControl;
                numCellEditor.DeactivatingControl += inlineCalculatorEditor_DeactivatingControl;
                numCellEditor.SettingControlValue += inlineCalculatorEditor_SettingControlValue;
                numCellEditor.QueryInputKey += new QueryEditorInputKeyEventHandler(numCellEditor_QueryInputKey);
                c.CellEditorManager = numCellEditor;
                c.CellViewerManager = new NumericViewer();
                // When the row gives no format specifiers, both display and edit fall back to
                // "#,0", a thousands-grouped whole number.
                dmCellMeta.DisplayFormat = c.FormatSpecifier =
                    rowInfo.FormatSpecifier != null ? rowInfo.FormatSpecifier : "#,0";
                dmCellMeta.EditFormat = rowInfo.EditFormatSpecifier != null
                    ? rowInfo.EditFormatSpecifier
                    : "#,0";
                //--- to  override assigning null value to control ---
                c.Value = 0.0m;
                // The sign rule is checked when editing ends, through the handler for positive or
                // negative values. Rows with any other Allowable value get no sign check.
                if (rowInfo.Allowable.Equals(RowCreationInfo.AllowableValues.PositiveNumeric))
                {
                    c.LeavingEdit += positiveNumericCell_leavingEdit;
                }
                else if (rowInfo.Allowable.Equals(RowCreationInfo.AllowableValues.NegativeNumberic))
                {
                    c.LeavingEdit += negativeNumbericCell_leavingEdit;
                }
                c.ValidationError += cell_validation;

				// Numeric cells subscribe cell_editLeft here, before the shared cell_ValueChanged
				// subscription below. Both run when editing ends.
				c.EditLeft += cell_editLeft;
			}
            // Assigned after the numeric branch has filled DisplayFormat and EditFormat, so the
            // stored meta carries them.
            c.Tag = dmCellMeta;
            ///Some setting cases like user calculated dropdown and normal settlement
            ///doesn't have event assigned there. Creating common place where event
            ///will be assigned to all the cases having changed in their value
			c.EditLeft += cell_ValueChanged;
		}

        /// <summary>
        /// Adds one setting row. Column 0 holds the label and tooltip, and column 1 holds the value
        /// cell with dmid "case:" plus the key. For example, key "Foo" gives "case:Foo". The
        /// returned row has already been committed with EndEdit.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private DataRow addCaseSettingsRow(GridControl grid, string key, string description, RowCreationInfo rowInfo, string helpAnchor)
        {
            DataRow r = grid.DataRows.AddNew();
            // The RowMeta Tag is what TraverseGrid reads to recognise filing-status rows by key.
            r.Tag = new RowMeta(key, helpAnchor);
            // Keep tooltip text
            ConfigureToolTipCell(r.Cells[0] as DataCell, key, description);
            DataCell c = r.Cells[1] as DataCell;
            configureDataCell(ref c, rowInfo, string.Format("case:{0}", key));
            r.EndEdit();
            return r;
        }

        /// <summary>
        /// Does nothing while change events are suspended, so values written by code are not
        /// forwarded. Otherwise it applies per-dmid side effects, then passes the dmid and the
        /// possibly adjusted value to valueChanged.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void cellValueChanged(DataCell c)
        {
            if (!ChangeEventsSuspended)
            {
                string dmid = ((DmCellMeta)c.Tag).Dmid;
                // A dividends entry expands its parent tree row, so the child rows under it become
                // visible.
                if (dmid == "p1:OrdinaryDividends" ||
                     dmid == "p2:OrdinaryDividends")
                {
                    ((c.ParentRow) as TreeDataRow)?.Expand();
                }

                if (dmid == "p1:CustomStateTaxAmount" ||
                    dmid == "p2:CustomStateTaxAmount")
                {
                    // The value is first converted to an integer. A positive amount needs OK in
                    // the confirmation dialog, and Cancel writes 0 back into the cell before it is
                    // forwarded.
                    c.Value = GetConfirmedCustomStateTaxAmount(Convert.ToInt32(c.Value));
                }
                else if (dmid == "p1:SuperExemptions" ||
                         dmid == "p2:SuperExemptions")
                {
                    // This only warns. The entered exemption value is still forwarded below.
                    if (isMFJInSelectedEitherPartner)
                    {
                        ShowInformationForMFJExemptionOverride();
                    }
                }

                valueChanged(dmid, c.Value);
            }
        }

        /// <summary>
        /// For each of columns 1 and 2 of the federal grid, an unchecked "Include federal taxes and
        /// credits" disables every row except that checkbox, so it can be re-checked. A checked box
        /// re-enables the whole column.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void EnableOrDisableFederalTax()
        {
            // First() throws when no row has this exact label, so the label text must match the
            // grid.
            var fedBeno = mCaseView.FedTaxSettingsGrid.DataRows.Cast<DataRow>().AsEnumerable().First(x => x.Cells[0].Value.Equals("Include federal taxes and credits"));
            var excludeFederalTaxMathsSettingsFields = new List<string>()
            {
                "Include federal taxes and credits"
            };
            for (int i = 1; i <= 2; i++)
            {
                if (!Convert.ToBoolean(fedBeno.Cells[i].Value))
                {
                    DisableStateTaxSettingsUI(mCaseView.FedTaxSettingsGrid.DataRows, i, excludeFederalTaxMathsSettingsFields);
                }
                else
                {
                    EnableStateTaxSettingsUI(mCaseView.FedTaxSettingsGrid.DataRows, i);
                }
            }
        }

        /// <summary>
        /// Returns value unchanged when it is 0 or below, with no dialog. For a positive value, OK
        /// keeps it and Cancel returns 0. For example, 500 with Cancel gives 0, and 500 with OK
        /// gives 500.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private int GetConfirmedCustomStateTaxAmount(int value)
        {
            DialogResult ds = DialogResult.OK;
            if (value > 0)
            {
                string messageBoxCs = Properties.Resources.ResourceManager.GetString("CustomStateTaxAmountAlert");
                MessageBoxButtons messageBoxButton = MessageBoxButtons.OKCancel;
                ds = MessageBox.Show(messageBoxCs, "Adjustment factor will be changed to '1'", messageBoxButton);
            }
            if (ds != DialogResult.OK)
                return 0;
            return value;
        }

        [ExcludeFromCodeCoverage]
        private void ShowInformationForMFJExemptionOverride()
        {
            string messageBoxCs = Properties.Resources.ResourceManager.GetString("InformationForMFJExemptionOverride");
            MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxCs, "Warning!!", messageBoxButton, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Per column, in order: an unchecked include box disables everything but that box. A
        /// positive custom amount disables everything but the custom amount row, including the
        /// include box. Checked with amount 0 enables the column. A negative amount with the box
        /// checked matches no branch, so the column stays as it was.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void ToggleStateTaxIfCustomStateTaxAvailable()
        {
            var stateBeno = mCaseView.StateTaxSettingsGrid.DataRows.Cast<DataRow>().AsEnumerable().First(x => x.Cells[0].Value.Equals($"{includeStateTaxCredText}"));
            var custTax = mCaseView.StateTaxSettingsGrid.DataRows.Cast<DataRow>().AsEnumerable().First(x => x.Cells[0].Value.Equals($"{customStateTaxAmtText}"));
            var excludeStateTaxMathsSettingsFields = new List<string>()
            {
                $"{includeStateTaxCredText}"
            };
            var excludeCustTaxMathsSettingsFields = new List<string>()
            {
                $"{customStateTaxAmtText}"
            };
            // Columns 1 and 2 are the two per-party value columns, and column 0 holds the row
            // labels.
            for (int i = 1; i <= 2; i++)
            {
                if (!Convert.ToBoolean(stateBeno.Cells[i].Value))
                {
                    DisableStateTaxSettingsUI(mCaseView.StateTaxSettingsGrid.DataRows, i, excludeStateTaxMathsSettingsFields);
                }
                else if (Convert.ToInt32(custTax.Cells[i].Value) > 0)
                {
                    DisableStateTaxSettingsUI(mCaseView.StateTaxSettingsGrid.DataRows, i, excludeCustTaxMathsSettingsFields);
                }
                else if (Convert.ToBoolean(stateBeno.Cells[i].Value) && Convert.ToInt32(custTax.Cells[i].Value) == 0)
                {
                    EnableStateTaxSettingsUI(mCaseView.StateTaxSettingsGrid.DataRows, i);
                }
            }
        }

        /// <summary>
        /// Used for both the state and federal grids. Rows whose column-0 label is in
        /// exclusionFields stay untouched, and all the others have the cell at cellIndex disabled.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void DisableStateTaxSettingsUI(DataRowList dataRow, int cellIndex, List<string> exclusionFields)
        {
            for (int i = 0; i < dataRow.Count; i++)
            {
                if (!exclusionFields.Contains(dataRow[i].Cells[0].Value))
                {
                    DisableCellUI(dataRow[i].Cells[cellIndex]);
                }
            }
        }

        /// <summary>
        /// Re-enables the cell at cellIndex in every row, with no exclusions.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void EnableStateTaxSettingsUI(DataRowList dataRow, int cellIndex)
        {
            for (int i = 0; i < dataRow.Count; i++)
            {
                EnableCellUI(dataRow[i].Cells[cellIndex]);
            }
        }

        [ExcludeFromCodeCoverage]
        /// <summary>
        /// Function to Enable cell UI and its style
        /// for each cell
        /// </summary>
        protected void EnableCellUI(Cell cell)
        {
            // Combo-box cells are also made writable again, because DisableCellUI sets them
            // read-only. Other editors only get their template control re-enabled, and their
            // ReadOnly flag is left as it is.
            if (cell.CellEditorManager.TemplateControl is WinComboBox)
            {
                (cell.CellEditorManager.TemplateControl as WinComboBox).Enabled = true;
                cell.ReadOnly = false;
            }
            else
            {
                if (!cell.CellEditorManager.TemplateControl.Enabled)
                {
                    cell.CellEditorManager.TemplateControl.Enabled = true;
                }
            }

            // Resetting to default drops the beige marker set by DisableCellUI, so the cell shows
            // its normal colour again.
            cell.BackColor = default;
        }

        [ExcludeFromCodeCoverage]
        /// <summary>
        /// Function to Disable cell UI and its style
        /// for each cell
        /// </summary>
        protected void DisableCellUI(Cell cell)
        {
            // The editor's template control is switched off. configureDataCell gives each cell its
            // own editor instance, so for those cells only this cell is affected.
            if (cell.CellEditorManager.TemplateControl is WinComboBox)
            {
                (cell.CellEditorManager.TemplateControl as WinComboBox).Enabled = false;
                cell.ReadOnly = true;
            }
            else
            {
                if (cell.CellEditorManager.TemplateControl.Enabled)
                {
                    cell.CellEditorManager.TemplateControl.Enabled = false;
                }
            }

            // Beige is the visual sign of a disabled cell, and EnableCellUI clears it.
            cell.BackColor = System.Drawing.Color.Beige;
        }

        #endregion
    }
}

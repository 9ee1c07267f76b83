/*
 * Builds the Xceed grids that show case settings for child support, spousal support, and federal,
 * state and general tax, plus the tree-row layout used by per-party input grids. Every settings
 * grid has a read-only "descr" label column and either one "setting" value column (CS and SS) or
 * two per-party columns "p1" and "p2" (tax grids). Rows are added through helper calls that take a
 * colon-separated property path, a label and a RowCreationInfo describing the value type. Each
 * init method wraps its work in SuspendChangeEvents/ResumeChangeEvents and BeginInit/EndInit.
 * updateChildrenRows keeps per-child rows in step with CaseComposite.Children, and valueChanged
 * routes edits to setProperty, optionally outside undo recording.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Xceed.Grid;

using Column = Xceed.Grid.Column;
using west.grid;

namespace dissomaster
{
    public partial class DmCaseViewController : west.forms.DmControllerBase
    {
        /// <summary>
        /// Lays out the child support settings grid and keeps references to the user-specified
        /// payor and amount rows in mUserCsPayor and mUserCsAmount.
        /// </summary>
        [ExcludeFromCodeCoverage]
        void initCsSettingsGrid()
        {
            // Paired with ResumeChangeEvents as the last step, so all row building below runs with
            // change events suspended.
            SuspendChangeEvents();
            // One bool RowCreationInfo instance is shared by the IncludeChildSupport and
            // UseCalculatedLir rows.
            var yesNoRow = new RowCreationInfo(typeof(bool));

            var g = CsSettingsGrid;
            // Paired with EndInit, which runs only after ResizeCaseSettingsGrid has sized the
            // grid.
            g.BeginInit();

            applyCommonGridProperties(g);

            g.DataRowTemplate = new DataRow();
            g.GridLineColor = Color.LightGray;
            g.CellEditorDisplayConditions = CellEditorDisplayConditions.MouseOver;
            // Xceed cycles through DataRowTemplateStyles row by row, so with these two styles the
            // rows alternate between white (index 0) and light blue (index 1).
            g.DataRowTemplateStyles.Add(new VisualGridElementStyle());
            g.DataRowTemplateStyles.Add(new VisualGridElementStyle());
            ((VisualGridElementStyle)g.DataRowTemplateStyles[0]).BackColor = Color.White;
            ((VisualGridElementStyle)g.DataRowTemplateStyles[1]).BackColor = Color.FromArgb(235, 248, 254);
            g.SingleClickEdit = true;
            g.FixedColumnSplitter.Visible = false;
            // Rows cannot be selected, and FitHeightToEditors lets a row grow to the height of its
            // cell editor.
            g.DataRowTemplate.CanBeSelected = false;
            g.DataRowTemplate.FitHeightToEditors = true;

            // Column 0 holds the read-only label text that users see but cannot edit.
            Column col = new Column("descr", typeof(string));
            g.Columns.Add(col);
            col.ReadOnly = true;

            // Typed as object so one column can hold a bool, enum, string or decimal, depending on
            // each row's RowCreationInfo.
            var gridCol = new Column("setting", typeof(object));
            g.Columns.Add(gridCol);
            gridCol.HorizontalAlignment = HorizontalAlignment.Center;
            gridCol.VerticalAlignment = VerticalAlignment.Top;

            // The first argument is a property path in which a colon steps into a nested member,
            // so "PrescribedCs:PayorNameOrRole" names PayorNameOrRole on PrescribedCs; leading
            // spaces in a label indent dependent rows under their parent option.
            addCsSettingRow("IncludeChildSupport", "Calculate child support", yesNoRow);
            addCsSettingRow("ChildSupportMethod", "Child support calculation method", new RowCreationInfo(typeof(west.support.state.ChildSupportMethod)));
            mUserCsPayor = addCsSettingRow("PrescribedCs:PayorNameOrRole", "   User-specified CS payor", new RowCreationInfo(typeof(string)));
            // The amount row is limited to PositiveNumeric values, unlike the plain decimal
            // LowIncomeThreshold row.
            mUserCsAmount = addCsSettingRow("PrescribedCs:Payment", "   User-specified CS amount", new RowCreationInfo(typeof(decimal), RowCreationInfo.AllowableValues.PositiveNumeric));
            addCsSettingRow("UseguidelineCA", "Use guideline CA FAM 4055 effective September 1, 2024", new RowCreationInfo(typeof(bool)));
            addCsSettingRow("ChildSupportLirAdjustment", "CA FAM 4055(b)(7) low income adjustment", new RowCreationInfo(typeof(west.support.state.ChildSupportLirAdjustment)));
            addCsSettingRow("HardshipMethod", "Hardship calculation method", new RowCreationInfo(typeof(west.support.state.HardshipMethod)));
            addCsSettingRow("ChildCareMethod", "Add-ons calculation method", new RowCreationInfo(typeof(west.support.state.ChildCareMethod)));
            addCsSettingRow("UseCalculatedLir", "Use statutory low income threshold", yesNoRow);
            addCsSettingRow("LowIncomeThreshold", "User-defined low income threshold", new RowCreationInfo(typeof(decimal)));

            ResizeCaseSettingsGrid(CsSettingsGrid);

            g.EndInit();
            ResumeChangeEvents();
        }

        /// <summary>
        /// Builds the spousal support grid with the same layout and striping as the child support
        /// grid, keeping payor and amount rows in fields and the four custom-formula rows in
        /// mUserSsFormulaDetails.
        /// </summary>
        [ExcludeFromCodeCoverage]
        void initSsSettingsGrid()
        {
            SuspendChangeEvents();

            var yesNoRow = new RowCreationInfo(typeof(bool));

            var g = SsSettingsGrid;
            g.BeginInit();

            applyCommonGridProperties(g);
            g.DataRowTemplate = new DataRow();
            g.GridLineColor = Color.LightGray;
            g.CellEditorDisplayConditions = CellEditorDisplayConditions.MouseOver;
            g.DataRowTemplateStyles.Add(new VisualGridElementStyle());
            g.DataRowTemplateStyles.Add(new VisualGridElementStyle());
            ((VisualGridElementStyle)g.DataRowTemplateStyles[0]).BackColor = Color.White;
            ((VisualGridElementStyle)g.DataRowTemplateStyles[1]).BackColor = Color.FromArgb(235, 248, 254);
            g.SingleClickEdit = true;
            g.FixedColumnSplitter.Visible = false;
            g.DataRowTemplate.CanBeSelected = false;
            g.DataRowTemplate.FitHeightToEditors = true;

            Column col = new Column("descr", typeof(string));
            g.Columns.Add(col);
            col.ReadOnly = true;
            Xceed.Grid.Column gridCol = new Column("setting", typeof(object));
            g.Columns.Add(gridCol);
            gridCol.HorizontalAlignment = HorizontalAlignment.Center;
            gridCol.VerticalAlignment = VerticalAlignment.Top;

            addSsSettingRow("IncludeSpousalSupport", "Calculate spousal support", yesNoRow);
            // The formula row uses a string value rather than an enum type.
            addSsSettingRow("SpousalSupportMethod", "Spousal support formula", new RowCreationInfo(typeof(string)));
            mUserSsPayor = addSsSettingRow("PrescribedSs:PayorNameOrRole", "       User-specified SS payor", new RowCreationInfo(typeof(string)));
            mUserSsAmount = addSsSettingRow("PrescribedSs:Payment", "       User-specified SS amount", new RowCreationInfo(typeof(decimal)));
            // One PositiveNumeric decimal RowCreationInfo is shared by the three percent rows
            // below.
            var rowInfo = new RowCreationInfo(typeof(decimal), RowCreationInfo.AllowableValues.PositiveNumeric);
            // The custom formula rows are appended in display order: add, adjust, subtract,
            // multiply.
            mUserSsFormulaDetails.Add(addSsSettingRow("CustomSsHeMultiple", "       ADD: Percent of high earner's net:", rowInfo));
            mUserSsFormulaDetails.Add(addSsSettingRow("CustomSsCsAdjustment", "       ADJUST: CS payor's net for:", new RowCreationInfo(typeof(west.support.state.SSCsAdjustment))));
            mUserSsFormulaDetails.Add(addSsSettingRow("CustomSsLeMultiple", "       SUBTRACT: Percent of low earner's net:", rowInfo));
            mUserSsFormulaDetails.Add(addSsSettingRow("CustomSsMultiple", "       MULTIPLY result by percentage:", rowInfo));
            addSsSettingRow("IsRdp", "Registered domestic partners", yesNoRow);
            addSsSettingRow("SSAdjustmentMethod", "Spousal support adjustment method", new RowCreationInfo(typeof(west.support.state.SSAdjustmentMethod)));
            addSsSettingRow("SSCsAdjustment", "Adjustment to spousal support for child support", new RowCreationInfo(typeof(west.support.state.SSCsAdjustment)));

            ResizeCaseSettingsGrid(SsSettingsGrid);

            g.EndInit();
            ResumeChangeEvents();
        }

        /// <summary>
        /// Shared layout for the federal, state and general tax grids: a label column, two
        /// per-party value columns and a fixed header. Callers supply BeginInit/EndInit and
        /// change-event suspension around it. Here the stripe order is reversed from the CS/SS
        /// grids, with light blue at index 0 and white at index 1.
        /// </summary>
        [ExcludeFromCodeCoverage]
        void initTaxSettingsGrid(GridControl g)
        {
            applyCommonGridProperties(g);
            g.DataRowTemplate = new DataRow();
            g.GridLineColor = Color.LightGray;
            g.CellEditorDisplayConditions = CellEditorDisplayConditions.MouseOver;

            g.DataRowTemplateStyles.Add(new VisualGridElementStyle());
            g.DataRowTemplateStyles.Add(new VisualGridElementStyle());
            ((VisualGridElementStyle)g.DataRowTemplateStyles[0]).BackColor = Color.FromArgb(235, 248, 254);
            ((VisualGridElementStyle)g.DataRowTemplateStyles[1]).BackColor = Color.White;
            g.SingleClickEdit = true;
            g.FixedColumnSplitter.Visible = false;
            g.DataRowTemplate.CanBeSelected = false;
            g.DataRowTemplate.FitHeightToEditors = true;

            Column col = new Column("descr", typeof(string));
            g.Columns.Add(col);
            col.ReadOnly = true;
            // p1 and p2 each hold one party's value for the option on that row.
            var c1 = new Column("p1", typeof(object));
            g.Columns.Add(c1);
            c1.HorizontalAlignment = HorizontalAlignment.Center;
            c1.VerticalAlignment = VerticalAlignment.Top;
            var c2 = new Column("p2", typeof(object));
            g.Columns.Add(c2);
            c2.HorizontalAlignment = HorizontalAlignment.Center;
            c2.VerticalAlignment = VerticalAlignment.Top;

            // Reorder, resize and sort are turned off on the fixed header, so the descr, p1, p2
            // column order stays fixed.
            var hdr = new ColumnManagerRow();
            g.FixedHeaderRows.Add(hdr);
            hdr.AllowColumnReorder = false;
            hdr.AllowColumnResize = false;
            hdr.AllowSort = false;

            // Only header cell 0 gets text ("Option"); cells 1 and 2 get a DmCellMeta tag instead,
            // set in the loop below.
            hdr.Cells[0].VerticalAlignment = VerticalAlignment.Center;
            hdr.Cells[0].HorizontalAlignment = HorizontalAlignment.Left;
            hdr.Cells[0].Value = "Option";
            hdr.Font = new Font(hdr.Font, FontStyle.Bold);

            // For i = 1 and 2 this tags header cell i with "p1:NameOrRole" and "p2:NameOrRole";
            // cell i lines up with column pi because descr is column 0.
            for (int i = 1; i <= 2; i++)
            {
                //NameOrRole (vs: Name) for supporting unknown parents
                hdr.Cells[i].Tag = new DmCellMeta(String.Format("p{0}:NameOrRole",i));
            }
        }

        /// <summary>
        /// Fills the federal tax grid with option rows on top of the shared tax layout, keeping
        /// references to the deduction method rows in fields.
        /// </summary>
        [ExcludeFromCodeCoverage]
        void initFedTaxSettingsGrid()
        {
            SuspendChangeEvents();

            var g = mCaseView.FedTaxSettingsGrid;
            g.BeginInit();
            initTaxSettingsGrid(g);

            // The money rows use plain decimal with no PositiveNumeric limit.
            RowCreationInfo yesNoRow = new RowCreationInfo(typeof(bool));
            RowCreationInfo money = new RowCreationInfo(typeof(decimal));

            // Every row in the tax grids passes "TOC_Party_Info" as the fourth argument.
            addSettingsRow(g, "IncludeFederalTaxes", "Include federal taxes and credits", yesNoRow, "TOC_Party_Info");
            mTaxDeductionTypeRow = addSettingsRow(g, "DeductionMethod", "Deduction Method", new RowCreationInfo(typeof(west.tax.DeductionMethod)), "TOC_Party_Info");
            // A separate RowCreationInfo is used here, so setting ReplicateP1 on it affects only
            // the MFS-in row and not the DeductionMethod row above.
            RowCreationInfo mfsinDedRow = new RowCreationInfo(typeof(west.tax.DeductionMethod));
            mfsinDedRow.ReplicateP1 = true;
            mMfsinTaxDeductionTypeRow = addSettingsRow(g, "MfsInDeductionOption", "MFS-in Deduction Method", mfsinDedRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeCcdc", "Include Child Care Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeEic", "Include Earned Income Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeCtc", "Include Child Tax Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeRefundableCtc", "Include Additional(refundable) Child Tax Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeSet", "Include self employment tax", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeSocialSecurity", "Include Social Security", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeMedicare", "Include Medicare", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "UseCustomNII", "Use calculated net investment income tax base", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "MedicareNIIBasis", "User-specified annual NII tax base", money, "TOC_Party_Info");
            addSettingsRow(g, "MaritalSupportReceivedIsTaxable", "Spousal support taxability",
                           new RowCreationInfo(typeof(west.tax.TaxabilityMode)), "TOC_Party_Info");
            addSettingsRow(g, "MaritalSupportPaidCurrentMarriageIsDeductible", "Spousal support deductibility, current marriage",
                           new RowCreationInfo(typeof(west.tax.DeductibilityMode)), "TOC_Party_Info");
            addSettingsRow(g, "MaritalSupportPaidOtherMarriagesIsDeductible", "Spousal support deductibility, other marriages",
                           new RowCreationInfo(typeof(west.tax.DeductibilityMode)), "TOC_Party_Info");
            // stripeGrid runs after EndInit, once all rows exist.
            g.EndInit();
            stripeGrid(g);

            ResumeChangeEvents();
        }

        /// <summary>
        /// Fills the state tax grid: yes/no credit options, two numeric rows and three
        /// taxability/deductibility rows.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void initStateTaxSettingsGrid()
        {
            SuspendChangeEvents();

            var g = mCaseView.StateTaxSettingsGrid;
            g.BeginInit();
            initTaxSettingsGrid(g);

            RowCreationInfo yesNoRow = new RowCreationInfo(typeof(bool));
            // "#,0.####" shows group separators, at least one integer digit and up to four
            // decimals, for both display and editing; for example 1234.56789 shows as "1,234.5679"
            // and 0.5 as "0.5".
            var perc = new RowCreationInfo(typeof(double),
                RowCreationInfo.AllowableValues.PositiveNumeric);
            perc.EditFormatSpecifier = "#,0.####";
            perc.FormatSpecifier = "#,0.####";
            // The labels for this row and the custom amount row come from the fields
            // includeStateTaxCredText and customStateTaxAmtText, not from literals.
            addSettingsRow(g, "IncludeStateTaxes", includeStateTaxCredText, yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeDependentCredit", "Include Dependency Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeJchhCredit", "Include JCHH Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeRentCredit", "Include Renter's Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeCcCredit", "Include Child Care Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeEarnedIncomeCredit", "Include CA Earned Income Credit", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeCasdi", "Include CASDI", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "IncludeMentalHealthTax", "Include 1% Mental Health Services Tax", yesNoRow, "TOC_Party_Info");
            addSettingsRow(g, "StateTaxMultiplier", "Adjustment factor", perc, "TOC_Party_Info");
            // The custom amount shares the perc info, so it is also a positive double with up to
            // four decimals.
            addSettingsRow(g, "CustomStateTaxAmount", customStateTaxAmtText, perc, "TOC_Party_Info");
            addSettingsRow(g, "StateMaritalSupportReceivedIsTaxable", "State spousal support taxability",
                           new RowCreationInfo(typeof(west.tax.TaxabilityMode)), "TOC_Party_Info");
            addSettingsRow(g, "StateMaritalSupportPaidIsDeductible", "State spousal support deductibility, current marriage",
                           new RowCreationInfo(typeof(west.tax.DeductibilityMode)), "TOC_Party_Info");
            addSettingsRow(g, "StateMaritalSupportPaidOtherMarriagesIsDeductible", "State spousal support deductibility, other marriages",
                           new RowCreationInfo(typeof(west.tax.DeductibilityMode)), "TOC_Party_Info");
            g.EndInit();
            stripeGrid(g);

            ResumeChangeEvents();
        }

        /// <summary>
        /// Fills the general tax grid with domestic-partner support taxability and deductibility
        /// rows and the default for releasing the dependent exemption.
        /// </summary>
        [ExcludeFromCodeCoverage]
        void initGeneralTaxSettingsGrid()
        {
            SuspendChangeEvents();

            var g = mCaseView.GenerelTaxSettingsGrid;
            g.BeginInit();
            initTaxSettingsGrid(g);

            // The taxable and deductible infos are each shared by a federal row and a state row.
            RowCreationInfo deductible = new RowCreationInfo(typeof(west.tax.DeductibilityMode));
            RowCreationInfo taxable = new RowCreationInfo(typeof(west.tax.TaxabilityMode));
            RowCreationInfo yesNoRow = new RowCreationInfo(typeof(bool));

            addSettingsRow(g, "DpSupportReceivedIsTaxable", "Federal Registered domestic partner support taxability", taxable, "TOC_Party_Info");
            addSettingsRow(g, "DpSupportReceivedIsStateTaxable", "State Registered domestic partner support taxability", taxable, "TOC_Party_Info");
            addSettingsRow(g, "DpSupportPaidIsDeductible", "Federal Registered domestic partner support deductibility", deductible, "TOC_Party_Info");
            addSettingsRow(g, "DpSupportPaidIsStateDeductible", "State Registered domestic partner support deductibility", deductible, "TOC_Party_Info");
            addSettingsRow(g, "ReleaseDependentExemptionDefault", "Set default release dependent exemption on Children tab", yesNoRow, "TOC_Party_Info");
            g.EndInit();
            stripeGrid(g);

            ResumeChangeEvents();
        }

        /// <summary>
        /// Reconciles parentRow's child rows with CaseComposite.Children. It adds placeholder rows
        /// until the counts match, removes rows from the front while there are too many, and then
        /// retags every remaining row by position. For example, with 3 kids and 5 rows, it removes
        /// index 0 twice, and the three survivors are retagged for the kids in collection order.
        /// </summary>
        [ExcludeFromCodeCoverage]
        void updateChildrenRows(GridControl dataGrid, TreeDataRow parentRow, string dmid, string helpId)
        {
            RowCreationInfo childInfo = new RowCreationInfo(typeof(double),
                RowCreationInfo.AllowableValues.PositiveNumeric);

            var kids = CaseComposite.Children.Values;

            // The "Temp" placeholders are overwritten by updateInputRowTags in the loop below.
            while (parentRow.Children.Count < kids.Count)
            {
                addPartnersRow(dataGrid, "Temp", "Temp", childInfo, helpId, parentRow);
            }

            // Rows are always taken from index 0; because every surviving row is retagged by
            // position, which rows are removed does not affect the result.
            while (parentRow.Children.Count > kids.Count)
            {
                var kidRow = parentRow.Children[0];
                parentRow.RemoveChild(kidRow);
                // The removed kid row's own sub-rows are cleared first (min 0) before the row
                // leaves the grid.
                RemoveExtraChildRows(kidRow, false);
                kidRow.Remove();
            }

            int i = 0;
            foreach (var kid in kids)
            {
                var kidRow = parentRow.Children[i];
                // The child care credit sub-row applies only to a child aged exactly 13, and only
                // when this parent row is for "ChildCareExpenses".
                bool isAvailbleCCC = kid.Age == 13 && dmid.Equals("ChildCareExpenses");
                // For a kid with Id 7 and dmid "ChildCareExpenses", the path is
                // "PerChildExpenses:Item[7]:ChildCareExpenses"; the label is the kid's name
                // indented four spaces.
                updateInputRowTags(kidRow, String.Format("PerChildExpenses:Item[{0}]:{1}", kid.Id, dmid),
                                    String.Format("    {0}", kid.Name), childInfo);
                // A credit row is added on every pass, and RemoveExtraChildRows then trims
                // kidRow's children from index 0 until one remains, so repeated updates leave
                // exactly one credit row.
                if (isAvailbleCCC)
                    addInputRow("PerChildExpenses:Item[" + kid.Id + "]:ChildCareCredit",
                     "    Child care available for Child Care Credit", childInfo, helpId, kidRow);
                // When the kid does not qualify, min is 0 and any credit row left from an earlier
                // update is removed.
                RemoveExtraChildRows(kidRow, isAvailbleCCC);
                i++;
            }
        }

        /// <summary>
        /// Removes a kid row's sub-rows from the front until at most one remains (if isAvailbleCCC)
        /// or none remain. Each row is detached from its parent with RemoveChild and then removed
        /// from the grid.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private static void RemoveExtraChildRows(TreeDataRow kidRow, bool isAvailbleCCC)
        {
            int min = isAvailbleCCC ? 1 : 0;
            while (kidRow.Children.Count > min)
            {
                var row = kidRow.Children[0];
                kidRow.RemoveChild(row);
                row.Remove();
            }
        }

        /// <summary>
        /// Applies an edited value to the case. When undoable is false, undo recording is suspended
        /// for the whole call and resumed in the finally block, which also runs on the early return
        /// and on exceptions.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void valueChanged(string dmid, object value, bool undoable)
        {
            bool recalcNeeded = false;

            if (!undoable)
                SuspendUndo();

            try
            {
                // Edits to the whole PrescribedCs or PrescribedSs object only mark the case
                // modified and skip setProperty; the finally block still resumes undo.
                if (dmid == "case:PrescribedCs" || dmid == "case:PrescribedSs")
                {
                    NotifyCaseModified();
                    return;
                }

                // recalcNeeded is filled by setProperty.
                setProperty(dmid, value, out recalcNeeded);
            }
            finally
            {
                if (!undoable)
                    ResumeUndo();
            }
        }

        /// <summary>
        /// Sets up the tree-row layout: a narrow tree column, a hidden index column, a label column
        /// and two per-party value columns. Unlike the settings grids, it uses TreeDataRow rows and
        /// never shows cell editors automatically (CellEditorDisplayConditions.None).
        /// </summary>
        [ExcludeFromCodeCoverage]
        void genericInit(GridControl dataGrid)
        {
            applyCommonGridProperties(dataGrid);
            dataGrid.DataRowTemplate = new TreeDataRow();
            dataGrid.GridLineColor = Color.LightGray;
            dataGrid.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
            dataGrid.SingleClickEdit = true;
            dataGrid.FixedColumnSplitter.Visible = false;
            dataGrid.DataRowTemplate.CanBeSelected = false;
            dataGrid.DataRowTemplate.FitHeightToEditors = true;

            // The tree column is fixed at a 10-pixel width and minimum width.
            Column treeCol = new Column("tree", typeof(object));
            dataGrid.Columns.Add(treeCol);
            treeCol.ReadOnly = true;
            treeCol.Width = 10;
            treeCol.MinWidth = 10;

            // The hidden index column is sorted ascending, so rows are ordered by the values
            // stored in it rather than by the order in which they were added.
            Column indexCol = new Column("index", typeof(int));
            dataGrid.Columns.Add(indexCol);
            indexCol.ReadOnly = true;
            indexCol.Visible = false;
            indexCol.CanBeSorted = true;
            indexCol.SortDirection = SortDirection.Ascending;

            Column col = new Column("descr", typeof(string));
            dataGrid.Columns.Add(col);
            col.ReadOnly = true;
            // p1 and p2 keep a minimum width of 50 so value cells stay usable.
            Column c1 = new Column("p1", typeof(object));
            dataGrid.Columns.Add(c1);
            c1.HorizontalAlignment = HorizontalAlignment.Center;
            c1.VerticalAlignment = VerticalAlignment.Top;
            c1.MinWidth = 50;
            Column c2 = new Column("p2", typeof(object));
            dataGrid.Columns.Add(c2);
            c2.HorizontalAlignment = HorizontalAlignment.Center;
            c2.VerticalAlignment = VerticalAlignment.Top;
            c2.MinWidth = 50;
        }
    }

}

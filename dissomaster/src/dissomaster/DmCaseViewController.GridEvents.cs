using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;

using west;
using west.util;
using west.support;
using west.forms;
using west.grid;

namespace dissomaster
{
	public partial class DmCaseViewController : DmControllerBase
	{
		static DmCaseViewController()
		{
			ImgSs = dissomaster.Properties.Resources.tsb_ss;
			ImgSsGray = dissomaster.Properties.Resources.tsb_ssGrayed;
			ImgCs = dissomaster.Properties.Resources.tsb_cs;
			ImgCsGray = dissomaster.Properties.Resources.tsb_csGrayed;
			ImgCsguidelineCA = dissomaster.Properties.Resources.tsb_csuseguidelineCA;
			ImgCsguidelineCAGray = dissomaster.Properties.Resources.tsb_csuseguidelineCAGrayed;

			// Each name below is added twice, once with a "p1:" and once with a "p2:" prefix, so
			// both parties get matching exemption field lists in the same order, nine entries
			// each.
			foreach (var exemption in new[]
			{
				"SuperExemptions", "DependentExemptions", "PartnerDependentExemptions",
				"PersonalExemptions", "SpouseExemptions", "PartnerSpouseExemptions",
				"QualifiedCccKids", "QualifiedCtcKids", "QualifiedEicKids"
			})
			{
				P1ExemptionFields.Add($"p1:{exemption}");
				P2ExemptionFields.Add($"p2:{exemption}");
			}
		}

		public DmCaseViewController(TabPage caseTab, CaseView2 caseView, UserPreferences userPrefs, Form mainForm)
			: this(null, caseTab, caseView, userPrefs, mainForm)
		{
		}

		public static decimal[] UpdateSuperHardshipDeduction { get; set; }

		public static decimal[] UpdateCalcMaxDeduction { get; set; }

		[ExcludeFromCodeCoverage]
		private void TxtKidName_TextChanged(object sender, EventArgs e)
		{
			// Edits made while change events are suspended, or in a box not bound to a child, are
			// not written back and don't mark the case as modified.
			if (ChangeEventsSuspended || !(((TextBox) sender).Tag is ChildComposite))
				return;

			((ChildComposite) mCaseView.TxtKidName.Tag).Name = mCaseView.TxtKidName.Text;
			NotifyCaseModifiedUpdateResults();
		}

		/// <summary>
		/// Resizes the case data grid.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		[ExcludeFromCodeCoverage]
		private void CaseDataGrid_Resize(object sender, EventArgs e)
		{
			ResizeCaseDataGridColumns((GridControl) sender);
		}

		/// <summary>
		/// Resizes the case settings grid.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		[ExcludeFromCodeCoverage]
		private void CaseSettingsGrid_Resize(object sender, EventArgs e)
		{
			ResizeCaseSettingsGrid((GridControl) sender);
		}

		[ExcludeFromCodeCoverage]
		private void row_CollapseOrExpand(object sender, EventArgs e)
		{
			if (sender is TreeDataRow row)
			{
				stripeGrid(row.GridControl);

				// Collapsing or expanding a row changes which rows are visible, so the stripes are
				// redrawn and every case grid is resized again.
				ResizeCaseDataGridColumns(TraditionalCaseDataGrid);
				ResizeCaseDataGridColumns(AdvanceGeneralCaseDataGrid);
				ResizeCaseDataGridColumns(AdvanceOtherCaseDataGrid);
			}
		}

		/// <summary>
		/// Syncs DmFieldDescriptor font with descrCell font.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		[ExcludeFromCodeCoverage]
		private void descrCell_FontChanged(object sender, EventArgs e)
		{
			var descrCell = sender as DataCell;

			(descrCell.CellViewerManager.Control as DmFieldDescriptor).Font = descrCell.Font;
		}

		/// <summary>
		/// Undoes the mouse over effect on the descrCell.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		[ExcludeFromCodeCoverage]
		private void descrCell_MouseLeave(object sender, EventArgs e)
		{
			MainForm.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Turns mouse cursor to a question mark as it enters the text description cell.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		[ExcludeFromCodeCoverage]
		private void descrCell_MouseEnter(object sender, EventArgs e)
		{
			MainForm.Cursor = Cursors.Help;
		}

		/// <summary>
		/// Shows and hides descrCell full help text.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		[ExcludeFromCodeCoverage]
		private void descrCell_Click(object sender, EventArgs e)
		{
			var descrCell = sender as DataCell;
		
			// Only cells drawn by the field-descriptor viewer have help text to toggle; any other
			// viewer is ignored.
			if (!(descrCell.CellViewerManager is DmFieldDecsriptorViewer))
				return;

			((DmFieldDescriptor) descrCell.CellViewerManager.Control).ToggleHelpText();
			// Toggling help text changes the row height, so the grid's layout is recomputed before
			// the columns are resized to fit the new content.
			descrCell.ParentGrid.UpdateRectangles();

			// All three case grids are resized, not only the parent of the clicked cell, so their
			// columns stay in line with each other.
			ResizeCaseDataGridColumns(TraditionalCaseDataGrid);
			ResizeCaseDataGridColumns(AdvanceGeneralCaseDataGrid);
			ResizeCaseDataGridColumns(AdvanceOtherCaseDataGrid);
		}

		/// <summary>
		/// Opens the federal or state filing status selection dialog for the clicked fscell.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		[ExcludeFromCodeCoverage]
		private void fscell_Click(object sender, EventArgs e)
		{
			Form controller = null;
			// In report-view-only mode filing status can't be changed, so no dialog opens.
			if (DmApp.Global.InReportViewOnlyMode)
				return;

			// Only the two federal filing-status rows open the federal dialog; a filing-status
			// cell in any other row opens the state dialog.
			if (((DataCell) sender).ParentRow == mFilingStatusRow || ((DataCell) sender).ParentRow == mGeneralFilingStatusRow)
				controller = new FedFilingStatusSelect(this);
			else controller = new StateFilingStatusSelect(this);

			// The dialog is modal and owned by the main form, so the case screen stays blocked
			// until it closes, and it is disposed right after because ShowDialog leaves the form
			// undisposed.
			controller.ShowDialog(mMainForm);
			controller.Dispose();
		}

		/// <summary>
		/// Turns off text underline of fscell as cursor leaves.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void fscell_MouseLeave(object sender, EventArgs e)
		{
			Cell cell = sender as Cell;

			if (DmApp.Global.CleanUi)
			{
				// Only the underline bit is removed from the style, so bold or italic set
				// elsewhere is kept; this mirrors the underline added on mouse enter.
				cell.Font = new Font(cell.Font, cell.Font.Style & ~FontStyle.Underline);
			}

			// The cursor goes back to the arrow even when the clean UI is off, because mouse enter
			// always sets the hand cursor.
			mMainForm.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Turns mouse cursor to a pointing hand as it enters fscell.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		[ExcludeFromCodeCoverage]
		private void fscell_MouseEnter(object sender, EventArgs e)
		{
			Cell cell = sender as Cell;
			if (DmApp.Global.CleanUi)
			{
				cell.Font = new Font(cell.Font, cell.Font.Style | FontStyle.Underline);
			}

			mMainForm.Cursor = Cursors.Hand;
		}
	}
}

// Stand-in for Xceed Grid for WinForms, written from the program's callers: the grid control itself, a custom-painted
// Control that lays out columns, fixed header and footer rows and (sorted, visible) data rows, paints cells through
// their viewers, and edits one cell at a time with the cell editor's control placed over the cell.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Utils.Collections;

namespace Xceed.Grid
{
	public class GridControl : Control, ISupportInitialize
	{
		/// <summary>
		/// In this stub, a vertical scroll bar is the only one, so columns past the right edge are
		/// clipped rather than scrolled. Xceed Grid also scrolls horizontally and keeps the fixed
		/// columns in place while the others scroll.
		/// </summary>
		private readonly VScrollBar mScroll;
		private DataRow mDataRowTemplate = new DataRow();
		private Color mGridLineColor = SystemColors.ControlDark;
		private CellEditorDisplayConditions mCellEditorDisplayConditions = CellEditorDisplayConditions.None;

		private Cell mCurrentCell;
		private Cell mEditCell;
		private Cell mHoverCell;
		private bool mMouseInside;
		private bool mLeavingEdit;
		private bool mCurrentMovedByPreviewKey;
		private int mInitCount;

		// Layout, rebuilt when marked dirty.
		private bool mLayoutDirty = true;
		private readonly List<Column> mVisibleColumns = new List<Column>();
		private readonly Dictionary<Column, int> mColumnLeft = new Dictionary<Column, int>();
		private List<DataRow> mSortedRows = new List<DataRow>();
		private readonly List<Row> mShownDataRows = new List<Row>();
		private readonly Dictionary<Row, int> mRowTop = new Dictionary<Row, int>();
		private readonly Dictionary<DataRow, int> mStyleIndex = new Dictionary<DataRow, int>();
		private int mCellsLeft;
		private int mHeaderHeight;
		private int mFooterHeight;
		private int mDataHeight;

		public GridControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Columns = new ColumnList(this);
			DataRows = new DataRowList(this);
			FixedHeaderRows = new RowList(this);
			FixedFooterRows = new RowList(this);
			GroupTemplates = new GroupList();
			DataRowTemplateStyles = new VisualGridElementStyleList(this);
			FixedColumnSplitter = new FixedColumnSplitter(this);
			mScroll = new VScrollBar { Visible = false, SmallChange = 20 };
			mScroll.ValueChanged += (s, e) => { CommitEdit(); Invalidate(); };
			Controls.Add(mScroll);
		}

		#region Content

		public ColumnList Columns { get; }

		public DataRowList DataRows { get; }

		public RowList FixedHeaderRows { get; }

		public RowList FixedFooterRows { get; }

		/// <summary>Group templates; each one's side margin is kept free at the left of the rows.</summary>
		public GroupList GroupTemplates { get; }

		/// <summary>Styles given to the data rows in turn.</summary>
		public VisualGridElementStyleList DataRowTemplateStyles { get; }

		public FixedColumnSplitter FixedColumnSplitter { get; }

		/// <summary>New data rows are of this row's type and take its settings.</summary>
		public DataRow DataRowTemplate
		{
			get { return mDataRowTemplate; }
			set { mDataRowTemplate = value ?? new DataRow(); }
		}

		/// <summary>The data rows in the order shown: by the sorted columns' values, then in the order added.</summary>
		public ReadOnlyList<DataRow> GetSortedDataRows(bool recursive)
		{
			// No group holds rows of its own here, so the rows of sub-groups are the grid's rows either way.
			return new ReadOnlyList<DataRow>(SortRows());
		}

		internal void OnColumnAdded(Column column)
		{
			foreach (Row r in FixedHeaderRows.Concat(FixedFooterRows).Concat(DataRows))
			{
				if (r is CellRow cr) AddCellFor(cr, column);
			}
			UpdateRectangles();
		}

		internal void AttachRow(Row row)
		{
			if (row.mGrid != null) throw new InvalidOperationException("The row already belongs to a grid.");
			row.mGrid = this;
			if (row is CellRow cr)
			{
				foreach (Column c in Columns) AddCellFor(cr, c);
			}
		}

		private static void AddCellFor(CellRow row, Column column)
		{
			row.AddCell(column);
			if (row is ColumnManagerRow) row.Cells[row.Cells.Count - 1].Value = column.FieldName;
		}

		internal void RemoveRow(Row row)
		{
			if (row.mGrid != this) return;
			if (mEditCell != null && mEditCell.ParentRow == row) LeaveEdit(mEditCell, false);
			bool wasCurrent = mCurrentCell != null && mCurrentCell.ParentRow == row;
			Row next = wasCurrent ? NeighbourRow(row) : null;
			if (mHoverCell != null && mHoverCell.ParentRow == row) mHoverCell = null;
			bool removed = row is DataRow dr ? DataRows.Remove(dr) : (FixedHeaderRows.Remove(row) || FixedFooterRows.Remove(row));
			if (!removed) return;
			row.mGrid = null;
			if (wasCurrent)
			{
				mCurrentCell = null;
				Cell c = next is CellRow ncr ? FirstCurrentCell(ncr, null) : null;
				if (c != null) CurrentCell = c;
			}
			UpdateRectangles();
		}

		internal void OnRowVisibilityChanged(Row row)
		{
			if (!row.Visible)
			{
				if (mEditCell != null && mEditCell.ParentRow == row) LeaveEdit(mEditCell, true);
				if (mCurrentCell != null && mCurrentCell.ParentRow == row) mCurrentCell = null;
			}
			UpdateRectangles();
		}

		#endregion

		#region Appearance

		public Color GridLineColor
		{
			get { return mGridLineColor; }
			set { mGridLineColor = value; Invalidate(); }
		}

		/// <summary>When editable cells show their editor frame; a cell may set its own.</summary>
		public CellEditorDisplayConditions CellEditorDisplayConditions
		{
			get { return mCellEditorDisplayConditions; }
			set { mCellEditorDisplayConditions = value; Invalidate(); }
		}

		public ErrorBehaviors ErrorBehaviors { get; set; } = ErrorBehaviors.ValidationVisible;

		public Color ErrorForeColor { get; set; } = Color.Red;

		public Color ErrorBackColor { get; set; } = SystemColors.Window;

		internal Color GetRowStyleBackColor(DataRow row)
		{
			EnsureLayout();
			if (DataRowTemplateStyles.Count > 0 && mStyleIndex.TryGetValue(row, out int i))
			{
				Color c = DataRowTemplateStyles[i % DataRowTemplateStyles.Count].BackColor;
				if (!c.IsEmpty) return c;
			}
			return BackColor;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			foreach (Row r in FixedHeaderRows.Concat(FixedFooterRows).Concat(DataRows))
			{
				if (r is CellRow cr && cr.IsFontAmbient)
				{
					foreach (Cell c in cr.Cells)
					{
						if (c.IsFontAmbient) c.RaiseFontChanged();
					}
				}
			}
			UpdateRectangles();
		}

		#endregion

		#region Initialisation

		/// <summary>Holds back painting until the matching EndInit.</summary>
		public void BeginInit()
		{
			mInitCount++;
		}

		public void EndInit()
		{
			if (mInitCount > 0) mInitCount--;
			if (mInitCount == 0) UpdateRectangles();
		}

		#endregion

		#region Layout

		/// <summary>Lays the rows and columns out again, e.g. after a cell's content changed its height.</summary>
		public void UpdateRectangles()
		{
			mLayoutDirty = true;
			Invalidate();
		}

		/// <summary>The area the cells are shown in: the client area less the scroll bar when it shows.</summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				if (mScroll == null) return base.DisplayRectangle;
				EnsureLayout();
				return new Rectangle(0, 0, Math.Max(ClientSize.Width - (mScroll.Visible ? mScroll.Width : 0), 0), ClientSize.Height);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			mLayoutDirty = true;
			base.OnResize(e);
		}

		private List<DataRow> SortRows()
		{
			var sortColumns = Columns.Where(c => c.SortDirection != SortDirection.None).ToList();
			var rows = DataRows.ToList();
			if (sortColumns.Count == 0) return rows;
			var order = new Dictionary<DataRow, int>();
			for (int i = 0; i < rows.Count; i++) order[rows[i]] = i;
			rows.Sort((a, b) =>
			{
				foreach (Column c in sortColumns)
				{
					int r = CompareValues(a.Cells[c.Index].Value, b.Cells[c.Index].Value);
					if (r != 0) return c.SortDirection == SortDirection.Descending ? -r : r;
				}
				return order[a].CompareTo(order[b]);
			});
			return rows;
		}

		private static int CompareValues(object a, object b)
		{
			if (a == null) return b == null ? 0 : -1;
			if (b == null) return 1;
			if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
			if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
			{
				try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
				catch (Exception) { }
			}
			return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}

		internal void EnsureLayout()
		{
			if (!mLayoutDirty) return;
			mLayoutDirty = false;

			// In this stub, the fixed-column splitter only reserves a 3-pixel strip to the left of
			// every column. In Xceed Grid, the splitter sits after the fixed columns and separates
			// them from the scrolling ones.
			mCellsLeft = GroupTemplates.Sum(g => g.SideMargin.Width) + (FixedColumnSplitter.Visible ? 3 : 0);
			mVisibleColumns.Clear();
			mColumnLeft.Clear();
			int x = mCellsLeft;
			foreach (Column c in Columns)
			{
				if (!c.Visible) continue;
				mVisibleColumns.Add(c);
				mColumnLeft[c] = x;
				x += c.Width;
			}

			mSortedRows = SortRows();
			mShownDataRows.Clear();
			mRowTop.Clear();
			mStyleIndex.Clear();

			int y = 0;
			foreach (Row r in FixedHeaderRows)
			{
				r.mHeight = MeasureRow(r);
				if (!r.Visible) continue;
				mRowTop[r] = y;
				y += r.mHeight;
			}
			mHeaderHeight = y;

			y = 0;
			int styleIndex = 0;
			foreach (DataRow r in mSortedRows)
			{
				r.mHeight = MeasureRow(r);
				if (!r.Visible) continue;
				mStyleIndex[r] = styleIndex++;
				mShownDataRows.Add(r);
				mRowTop[r] = y;
				y += r.mHeight;
			}
			mDataHeight = y;

			y = 0;
			foreach (Row r in FixedFooterRows)
			{
				r.mHeight = MeasureRow(r);
				if (!r.Visible) continue;
				mRowTop[r] = y;
				y += r.mHeight;
			}
			mFooterHeight = y;

			// The scroll bar shows when the data rows are taller than the room between header and footer rows.
			int body = Math.Max(ClientSize.Height - mHeaderHeight - mFooterHeight, 0);
			bool scroll = mDataHeight > body && body > 0;
			if (scroll)
			{
				mScroll.SetBounds(ClientSize.Width - mScroll.Width, mHeaderHeight, mScroll.Width, body);
				mScroll.Maximum = mDataHeight;
				mScroll.LargeChange = Math.Max(body, 1);
				if (mScroll.Value > mDataHeight - body) mScroll.Value = Math.Max(mDataHeight - body, 0);
			}
			else if (mScroll.Value != 0)
			{
				mScroll.Value = 0;
			}
			mScroll.Visible = scroll;

			PlaceEditor();
		}

		private int MeasureRow(Row row)
		{
			int h = Font.Height + 5;
			if (row is CellRow cr)
			{
				foreach (Column c in Columns)
				{
					if (!c.Visible) continue;
					Cell cell = cr.Cells[c.Index];
					h = Math.Max(h, cell.CellViewerManager.GetFittedHeight(cell, c.Width) + 1);
					if (cr.FitHeightToEditors && cell.AssignedEditor != null && !cell.ReadOnly)
						h = Math.Max(h, cell.AssignedEditor.GetFittedHeight(cell) + 3);
				}
			}
			return h;
		}

		internal int GetFittedWidth(Column column)
		{
			int w = column.MinWidth;
			int i = Columns.IndexOf(column);
			foreach (Row r in FixedHeaderRows.Concat(FixedFooterRows).Concat(DataRows))
			{
				if (r.Visible && r is CellRow cr)
				{
					Cell cell = cr.Cells[i];
					w = Math.Max(w, cell.CellViewerManager.GetFittedWidth(cell) + 1);
				}
			}
			return w;
		}

		/// <summary>The cell's rectangle in client coordinates, or empty when it is not shown.</summary>
		private Rectangle GetCellBounds(Cell cell)
		{
			EnsureLayout();
			Row row = cell.ParentRow;
			if (row == null || cell.ParentColumn == null || !mRowTop.TryGetValue(row, out int top) || !mColumnLeft.TryGetValue(cell.ParentColumn, out int left))
				return Rectangle.Empty;
			if (row is DataRow) top += mHeaderHeight - mScroll.Value;
			else if (FixedFooterRows.IndexOf(row) >= 0) top += ClientSize.Height - mFooterHeight;
			return new Rectangle(left, top, cell.ParentColumn.Width, row.mHeight);
		}

		private Rectangle BodyRectangle
		{
			get { return new Rectangle(0, mHeaderHeight, DisplayRectangle.Width, Math.Max(ClientSize.Height - mHeaderHeight - mFooterHeight, 0)); }
		}

		private Cell HitTest(Point p)
		{
			EnsureLayout();
			Column column = mVisibleColumns.FirstOrDefault(c => p.X >= mColumnLeft[c] && p.X < mColumnLeft[c] + c.Width);
			if (column == null || p.X >= DisplayRectangle.Width) return null;
			IEnumerable<Row> rows;
			int top;
			if (p.Y < mHeaderHeight)
			{
				rows = FixedHeaderRows;
				top = 0;
			}
			else if (p.Y >= ClientSize.Height - mFooterHeight)
			{
				rows = FixedFooterRows;
				top = ClientSize.Height - mFooterHeight;
			}
			else
			{
				rows = mShownDataRows;
				top = mHeaderHeight - mScroll.Value;
			}
			foreach (Row r in rows)
			{
				if (!r.Visible || !mRowTop.TryGetValue(r, out int rt)) continue;
				if (p.Y >= top + rt && p.Y < top + rt + r.mHeight) return r is CellRow cr ? cr.Cells[column.Index] : null;
			}
			return null;
		}

		private void EnsureVisible(Cell cell)
		{
			if (!(cell.ParentRow is DataRow row) || !mScroll.Visible || !mRowTop.TryGetValue(row, out int top)) return;
			int body = BodyRectangle.Height;
			if (top < mScroll.Value) mScroll.Value = top;
			else if (top + row.mHeight > mScroll.Value + body) mScroll.Value = Math.Min(top + row.mHeight - body, mDataHeight - body);
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			if (mInitCount > 0) return;
			EnsureLayout();
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Rectangle display = DisplayRectangle;

			Rectangle body = BodyRectangle;
			g.SetClip(Rectangle.Intersect(body, display));
			foreach (Row r in mShownDataRows) PaintRow(g, r, mHeaderHeight - mScroll.Value + mRowTop[r]);
			g.ResetClip();

			g.SetClip(display);
			foreach (Row r in FixedHeaderRows)
			{
				if (r.Visible) PaintRow(g, r, mRowTop[r]);
			}
			foreach (Row r in FixedFooterRows)
			{
				if (r.Visible) PaintRow(g, r, ClientSize.Height - mFooterHeight + mRowTop[r]);
			}
			g.ResetClip();

			if (FixedColumnSplitter.Visible)
			{
				using (var b = new SolidBrush(SystemColors.ControlDark))
				{
					g.FillRectangle(b, mCellsLeft - 3, 0, 3, mHeaderHeight + Math.Min(mDataHeight, body.Height));
				}
			}
			base.OnPaint(e);
		}

		private void PaintRow(Graphics g, Row row, int top)
		{
			if (!(row is CellRow cr)) return;
			bool selected = row.CanBeSelected && mCurrentCell != null && mCurrentCell.ParentRow == row && row is DataRow;
			using (var linePen = new Pen(mGridLineColor))
			{
				foreach (Column c in mVisibleColumns)
				{
					Cell cell = cr.Cells[c.Index];
					var r = new Rectangle(mColumnLeft[c], top, c.Width, row.mHeight);
					if (!g.ClipBounds.IntersectsWith(r)) continue;
					PaintCell(g, cell, r, selected);
					g.DrawLine(linePen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
					g.DrawLine(linePen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
				}
			}
		}

		private void PaintCell(Graphics g, Cell cell, Rectangle r, bool selected)
		{
			var inner = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
			Color back = selected ? SystemColors.Highlight : cell.BackColor;
			if (cell.ErrorDescription.Length > 0 && (ErrorBehaviors & ErrorBehaviors.ValidationVisible) != 0) back = ErrorBackColor;
			using (var b = new SolidBrush(back)) g.FillRectangle(b, inner);
			if (cell.ParentRow is ColumnManagerRow) ControlPaint.DrawBorder3D(g, inner, Border3DStyle.RaisedInner);

			if (cell.IsBeingEdited) return;
			if (ShowsEditorFrame(cell))
			{
				var frame = Rectangle.Inflate(inner, -1, -1);
				g.FillRectangle(SystemBrushes.Window, frame);
				using (var p = new Pen(SystemColors.ControlDark)) g.DrawRectangle(p, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
			}
			cell.CellViewerManager.Paint(g, inner, cell);
			if (cell == mCurrentCell && Focused) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(inner, -1, -1));
		}

		private bool ShowsEditorFrame(Cell cell)
		{
			if (!IsEditable(cell)) return false;
			switch (cell.CellEditorDisplayConditions)
			{
				case CellEditorDisplayConditions.MouseOver: return cell == mHoverCell;
				case CellEditorDisplayConditions.WhenCellIsCurrent: return cell == mCurrentCell;
				case CellEditorDisplayConditions.WhenCursorIsInside: return mMouseInside;
				default: return false;
			}
		}

		private static bool IsEditable(Cell cell)
		{
			if (!(cell is DataCell) || cell.ReadOnly || !cell.CanBeCurrent) return false;
			Control template = cell.AssignedEditor?.TemplateControl;
			return template == null || template.Enabled;
		}

		#endregion

		#region Current cell and editing

		/// <summary>The cell with the focus; a change of its row raises CurrentRowChanged.</summary>
		[Browsable(false)]
		public Cell CurrentCell
		{
			get { return mCurrentCell; }
			set
			{
				if (value == mCurrentCell) return;
				if (value != null && value.ParentGrid != this) throw new ArgumentException("The cell is not in this grid.");
				if (mEditCell != null && mEditCell != value)
				{
					LeaveEdit(mEditCell, true);
					if (mEditCell != null) return;
				}
				Row oldRow = mCurrentCell?.ParentRow;
				mCurrentCell = value;
				if (value != null) EnsureVisible(value);
				Invalidate();
				if (value != null && value.ParentRow != oldRow) OnCurrentRowChanged(EventArgs.Empty);
			}
		}

		[Browsable(false)]
		public Row CurrentRow
		{
			get { return mCurrentCell?.ParentRow; }
		}

		public event EventHandler CurrentRowChanged;

		protected virtual void OnCurrentRowChanged(EventArgs e)
		{
			CurrentRowChanged?.Invoke(this, e);
		}

		/// <summary>Whether clicking an editable cell opens its editor at once (else a double click does).</summary>
		public bool SingleClickEdit { get; set; }

		/// <summary>Moves the current cell to the next shown data row up or down, in the same column when it can.</summary>
		public void MoveCurrentRow(VerticalDirection direction)
		{
			EnsureLayout();
			int step = direction == VerticalDirection.Down ? 1 : -1;
			int i = mCurrentCell?.ParentRow is DataRow cur ? mShownDataRows.IndexOf(cur) : (step > 0 ? -1 : mShownDataRows.Count);
			for (i += step; i >= 0 && i < mShownDataRows.Count; i += step)
			{
				Cell c = FirstCurrentCell((CellRow)mShownDataRows[i], mCurrentCell?.ParentColumn);
				if (c != null)
				{
					CurrentCell = c;
					return;
				}
			}
		}

		private void MoveCurrentCellInRow(int step)
		{
			if (!(mCurrentCell?.ParentRow is CellRow row)) return;
			int i = mVisibleColumns.IndexOf(mCurrentCell.ParentColumn);
			for (i += step; i >= 0 && i < mVisibleColumns.Count; i += step)
			{
				Cell c = row.Cells[mVisibleColumns[i].Index];
				if (c.CanBeCurrent)
				{
					CurrentCell = c;
					return;
				}
			}
		}

		private Cell FirstCurrentCell(CellRow row, Column preferred)
		{
			if (preferred != null && preferred.Visible && row.Cells[preferred.Index].CanBeCurrent) return row.Cells[preferred.Index];
			foreach (Column c in mVisibleColumns)
			{
				if (row.Cells[c.Index].CanBeCurrent) return row.Cells[c.Index];
			}
			return null;
		}

		private Row NeighbourRow(Row row)
		{
			EnsureLayout();
			int i = mShownDataRows.IndexOf(row);
			if (i < 0) return null;
			if (i + 1 < mShownDataRows.Count) return mShownDataRows[i + 1];
			return i > 0 ? mShownDataRows[i - 1] : null;
		}

		internal void EnterEdit(Cell cell)
		{
			if (cell == mEditCell || !cell.ParentRow.Visible || !IsEditable(cell)) return;
			if (mCurrentCell != cell) CurrentCell = cell;
			if (mCurrentCell != cell || mEditCell != null) return;
			EnsureVisible(cell);
			CellEditorManager editor = cell.CellEditorManager;
			Control control = editor.Activate(cell);
			if (control == null) return;
			mEditCell = cell;
			cell.CellEditorControl = control;
			Controls.Add(control);
			PlaceEditor();
			control.Visible = true;
			control.BringToFront();
			control.Leave += EditorControl_Leave;
			control.Focus();
			Invalidate();
		}

		private void PlaceEditor()
		{
			if (mEditCell == null) return;
			Rectangle r = GetCellBounds(mEditCell);
			mEditCell.CellEditorControl.Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width - 1, 1), Math.Max(r.Height - 1, 1));
		}

		private void EditorControl_Leave(object sender, EventArgs e)
		{
			if (mEditCell != null && mEditCell.CellEditorControl == sender) LeaveEdit(mEditCell, true);
		}

		private void CommitEdit()
		{
			if (mEditCell != null) LeaveEdit(mEditCell, true);
		}

		/// <summary>
		/// Closes the editor of the cell. When committing, the editor's value is read back (a failure raises
		/// ValidationError), LeavingEdit may change it, and it is stored in the cell. EditLeft follows.
		/// </summary>
		internal void LeaveEdit(Cell cell, bool commit)
		{
			if (cell != mEditCell || mLeavingEdit) return;
			mLeavingEdit = true;
			try
			{
				CellEditorManager editor = cell.CellEditorManager;
				Control control = cell.CellEditorControl;
				object newValue = null;
				if (commit)
				{
					try
					{
						newValue = editor.GetValue(control, cell, ValueType(cell));
						cell.ErrorDescription = string.Empty;
					}
					catch (Exception ex)
					{
						var args = new CellValidationErrorEventArgs(ex);
						cell.RaiseValidationError(args);
						commit = false;
						if (!args.CancelEdit)
						{
							cell.ErrorDescription = ex.Message;
							if ((ErrorBehaviors & ErrorBehaviors.EditorVisible) != 0) return;
						}
					}
				}
				if (commit)
				{
					var args = new LeavingEditEventArgs(newValue);
					cell.RaiseLeavingEdit(args);
					newValue = args.NewValue;
				}
				bool hadFocus = control.ContainsFocus;
				control.Leave -= EditorControl_Leave;
				editor.Deactivate(control, cell);
				mEditCell = null;
				cell.CellEditorControl = null;
				Controls.Remove(control);
				if (hadFocus) Focus();
				if (commit) cell.Value = newValue;
				Invalidate();
				cell.RaiseEditLeft();
			}
			finally
			{
				mLeavingEdit = false;
			}
		}

		/// <summary>The type an edited value is stored as: the column's, or for an object column the type of the cell's value.</summary>
		private static Type ValueType(Cell cell)
		{
			Type t = cell.ParentColumn?.DataType ?? typeof(object);
			if (t == typeof(object) && cell.Value != null) t = cell.Value.GetType();
			return t;
		}

		#endregion

		#region Mouse and keyboard

		protected override void OnMouseEnter(EventArgs e)
		{
			mMouseInside = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (!ClientRectangle.Contains(PointToClient(MousePosition)))
			{
				mMouseInside = false;
				SetHoverCell(null);
				Invalidate();
			}
			base.OnMouseLeave(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			mMouseInside = true;
			SetHoverCell(HitTest(e.Location));
			base.OnMouseMove(e);
		}

		private void SetHoverCell(Cell cell)
		{
			if (cell == mHoverCell) return;
			Cell old = mHoverCell;
			mHoverCell = cell;
			old?.RaiseMouseLeave();
			cell?.RaiseMouseEnter();
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Cell cell = HitTest(e.Location);
			if (mEditCell != null && cell != mEditCell) LeaveEdit(mEditCell, true);
			if (!ContainsFocus) Focus();
			if (e.Button == MouseButtons.Left && cell != null)
			{
				if (cell.ParentRow is ColumnManagerRow hdr)
				{
					Column c = cell.ParentColumn;
					if (hdr.AllowSort && c.CanBeSorted)
						c.SortDirection = c.SortDirection == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending;
				}
				else if (cell.CanBeCurrent && mEditCell == null)
				{
					CurrentCell = cell;
					if (SingleClickEdit && mCurrentCell == cell) EnterEdit(cell);
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button == MouseButtons.Left) HitTest(e.Location)?.RaiseClick();
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			Cell cell = HitTest(e.Location);
			if (e.Button == MouseButtons.Left && cell != null && !SingleClickEdit) EnterEdit(cell);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!mScroll.Visible) return;
			int max = Math.Max(mScroll.Maximum - mScroll.LargeChange + 1, 0);
			mScroll.Value = Math.Max(0, Math.Min(max, mScroll.Value - e.Delta / 120 * mScroll.SmallChange * 3));
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Enter:
				case Keys.F2:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// A handler that moves the current cell itself (as on Tab) keeps the grid from moving it again.
			Cell before = mCurrentCell;
			base.OnPreviewKeyDown(e);
			mCurrentMovedByPreviewKey = mCurrentCell != before;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			switch (e.KeyCode)
			{
				case Keys.Up: MoveCurrentRow(VerticalDirection.Up); e.Handled = true; break;
				case Keys.Down: MoveCurrentRow(VerticalDirection.Down); e.Handled = true; break;
				case Keys.Left: MoveCurrentCellInRow(-1); e.Handled = true; break;
				case Keys.Right: MoveCurrentCellInRow(1); e.Handled = true; break;
				case Keys.Enter:
				case Keys.F2:
					if (mCurrentCell != null && !mCurrentCell.IsBeingEdited) EnterEdit(mCurrentCell);
					e.Handled = true;
					break;
				case Keys.Tab:
					if (!mCurrentMovedByPreviewKey) MoveCurrentCellInRow(e.Shift ? -1 : 1);
					e.Handled = true;
					break;
			}
			mCurrentMovedByPreviewKey = false;
		}

		/// <summary>Typing on an editable current cell opens its editor with the typed character.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || mCurrentCell == null || mEditCell != null) return;
			EnterEdit(mCurrentCell);
			TextBoxBase box = FindTextBox(mCurrentCell.CellEditorControl);
			if (box == null) return;
			box.Text = e.KeyChar.ToString();
			box.SelectionStart = box.Text.Length;
			e.Handled = true;
		}

		private static TextBoxBase FindTextBox(Control c)
		{
			if (c == null) return null;
			if (c is TextBoxBase t) return t;
			foreach (Control child in c.Controls)
			{
				TextBoxBase found = FindTextBox(child);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Keys pressed in the editor: the editor is asked first, then Enter keeps the edit, Escape drops it and Tab keeps it and moves on.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (mEditCell != null && msg.HWnd != Handle && (msg.Msg == 0x100 || msg.Msg == 0x104))
			{
				Cell cell = mEditCell;
				if (!cell.CellEditorManager.IsInputKey(cell.CellEditorControl, cell, keyData))
				{
					switch (keyData & Keys.KeyCode)
					{
						case Keys.Enter:
							LeaveEdit(cell, true);
							return true;
						case Keys.Escape:
							LeaveEdit(cell, false);
							return true;
						case Keys.Tab:
							LeaveEdit(cell, true);
							if (mEditCell == null) MoveCurrentCellInRow((keyData & Keys.Shift) != 0 ? -1 : 1);
							return true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion
	}
}

// Stand-in for Xceed Grid for WinForms, written from the program's callers: the grid's elements (rows, cells,
// columns, groups, styles), its enums and event arguments, and the licence key holder.
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
	/// <summary>Holds the grid licence key. The stand-in needs no key, so the value is only kept.</summary>
	public static class Licenser
	{
		public static string LicenseKey { get; set; }
	}

	public enum HorizontalAlignment { Left, Center, Right }

	public enum VerticalAlignment { Top, Center, Bottom }

	public enum VerticalDirection { Up, Down }

	public enum SortDirection { None, Ascending, Descending }

	/// <summary>When an editable cell shows its editor frame while it is not being edited.</summary>
	public enum CellEditorDisplayConditions
	{
		/// <summary>Never; the editor shows only while editing.</summary>
		None,
		/// <summary>While the mouse is over the cell.</summary>
		MouseOver,
		/// <summary>While the cell is the grid's current cell.</summary>
		WhenCellIsCurrent,
		/// <summary>While the mouse cursor is anywhere inside the grid.</summary>
		WhenCursorIsInside
	}

	/// <summary>How a value the editor cannot give back is shown.</summary>
	[Flags]
	public enum ErrorBehaviors
	{
		/// <summary>The editor stays open on the faulty value.</summary>
		EditorVisible = 1,
		/// <summary>The cell is painted in the grid's error colours while it has an error description.</summary>
		ValidationVisible = 2
	}

	public delegate void LeavingEditEventHandler(object sender, LeavingEditEventArgs e);

	/// <summary>Raised before an edited value is stored; handlers may replace the value.</summary>
	public class LeavingEditEventArgs : EventArgs
	{
		public LeavingEditEventArgs(object newValue)
		{
			NewValue = newValue;
		}

		public object NewValue { get; set; }
	}

	public delegate void EditLeftEventHandler(object sender, EditLeftEventArgs e);

	/// <summary>Raised once a cell has left edit mode, whether the edit was kept or cancelled.</summary>
	public class EditLeftEventArgs : EventArgs
	{
	}

	public delegate void CellValidationErrorEventHandler(object sender, CellValidationErrorEventArgs e);

	/// <summary>Raised when the editor's content cannot be turned into a value for the cell.</summary>
	public class CellValidationErrorEventArgs : EventArgs
	{
		public CellValidationErrorEventArgs(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; }

		/// <summary>Set to drop the edit and keep the cell's previous value.</summary>
		public bool CancelEdit { get; set; }
	}

	/// <summary>A background colour for data rows; the grid gives its styles to the rows in turn.</summary>
	public class VisualGridElementStyle
	{
		public Color BackColor { get; set; } = Color.Empty;
	}

	/// <summary>The bar drawn at the left of the scrolling columns.</summary>
	public class FixedColumnSplitter
	{
		private readonly GridControl mGrid;
		private bool mVisible = true;

		internal FixedColumnSplitter(GridControl grid)
		{
			mGrid = grid;
		}

		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; mGrid.UpdateRectangles(); }
		}
	}

	/// <summary>A group template; its side margin is kept free at the left of the data rows.</summary>
	public class Group
	{
		public GroupMargin SideMargin { get; } = new GroupMargin();
	}

	public class GroupMargin
	{
		public int Width { get; set; } = 12;
	}

	/// <summary>A column: field name, data type, width and the defaults its cells take.</summary>
	public class Column
	{
		private int mWidth = 100;
		private int mMinWidth;
		private bool mVisible = true;
		private bool mReadOnly;
		private SortDirection mSortDirection;
		private HorizontalAlignment mHorizontalAlignment = HorizontalAlignment.Left;
		private VerticalAlignment mVerticalAlignment = VerticalAlignment.Center;

		internal GridControl mGrid;

		public Column(string fieldName, Type dataType)
		{
			FieldName = fieldName;
			DataType = dataType;
		}

		public string FieldName { get; }

		public Type DataType { get; }

		/// <summary>Position in the grid's column list, which is also the position of its cells in each row.</summary>
		internal int Index
		{
			get { return mGrid == null ? -1 : mGrid.Columns.IndexOf(this); }
		}

		public int Width
		{
			get { return mWidth; }
			set { mWidth = Math.Max(Math.Max(value, mMinWidth), 0); Changed(); }
		}

		public int MinWidth
		{
			get { return mMinWidth; }
			set { mMinWidth = value; if (mWidth < value) mWidth = value; Changed(); }
		}

		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; Changed(); }
		}

		public bool ReadOnly
		{
			get { return mReadOnly; }
			set { mReadOnly = value; Changed(); }
		}

		/// <summary>Whether a click on the column's header cell may sort the grid on it.</summary>
		public bool CanBeSorted { get; set; } = true;

		/// <summary>Data rows are shown ordered by the values of every column with a direction, in column order.</summary>
		public SortDirection SortDirection
		{
			get { return mSortDirection; }
			set { mSortDirection = value; Changed(); }
		}

		public HorizontalAlignment HorizontalAlignment
		{
			get { return mHorizontalAlignment; }
			set { mHorizontalAlignment = value; Changed(); }
		}

		public VerticalAlignment VerticalAlignment
		{
			get { return mVerticalAlignment; }
			set { mVerticalAlignment = value; Changed(); }
		}

		/// <summary>The width that shows every visible cell of the column in full, at least MinWidth.</summary>
		public int GetFittedWidth()
		{
			return mGrid == null ? mWidth : mGrid.GetFittedWidth(this);
		}

		private void Changed()
		{
			mGrid?.UpdateRectangles();
		}
	}

	/// <summary>Base of rows and cells: tag, font and colours, which fall back to the parent element's.</summary>
	public abstract class GridElement
	{
		private Font mFont;
		private Color mForeColor = Color.Empty;
		private Color mBackColor = Color.Empty;

		public object Tag { get; set; }

		/// <summary>The grid holding the element, or null while it is in none.</summary>
		public GridControl GridControl
		{
			get { return OwnerGrid; }
		}

		internal abstract GridControl OwnerGrid { get; }

		/// <summary>The element whose font and colours are used when none is set here.</summary>
		internal abstract GridElement AmbientParent { get; }

		public Font Font
		{
			get
			{
				if (mFont != null) return mFont;
				if (AmbientParent != null) return AmbientParent.Font;
				return OwnerGrid != null ? OwnerGrid.Font : Control.DefaultFont;
			}
			set
			{
				if (Equals(mFont, value)) return;
				mFont = value;
				OnFontChanged();
			}
		}

		/// <summary>True while the element takes its font from its parent.</summary>
		public bool IsFontAmbient
		{
			get { return mFont == null; }
		}

		public Color ForeColor
		{
			get
			{
				if (!mForeColor.IsEmpty) return mForeColor;
				if (AmbientParent != null) return AmbientParent.ForeColor;
				return OwnerGrid != null ? OwnerGrid.ForeColor : SystemColors.WindowText;
			}
			set { mForeColor = value; Invalidate(); }
		}

		public void ResetForeColor()
		{
			ForeColor = Color.Empty;
		}

		/// <summary>Setting Color.Empty gives the element its parent's colour again.</summary>
		public Color BackColor
		{
			get { return mBackColor.IsEmpty ? AmbientBackColor : mBackColor; }
			set { mBackColor = value; Invalidate(); }
		}

		public void ResetBackColor()
		{
			BackColor = Color.Empty;
		}

		internal virtual Color AmbientBackColor
		{
			get
			{
				if (AmbientParent != null) return AmbientParent.BackColor;
				return OwnerGrid != null ? OwnerGrid.BackColor : SystemColors.Window;
			}
		}

		internal virtual void OnFontChanged()
		{
			OwnerGrid?.UpdateRectangles();
		}

		internal void Invalidate()
		{
			OwnerGrid?.Invalidate();
		}
	}

	/// <summary>A row of the grid: a data row, or a fixed header or footer row.</summary>
	public abstract class Row : GridElement
	{
		private bool mVisible = true;
		private bool mReadOnly;

		internal GridControl mGrid;
		internal int mHeight;

		internal override GridControl OwnerGrid
		{
			get { return mGrid; }
		}

		internal override GridElement AmbientParent
		{
			get { return null; }
		}

		/// <summary>Whether the row is highlighted while it is the current row.</summary>
		public bool CanBeSelected { get; set; } = true;

		/// <summary>Whether the row is made tall enough for its cells' editors as well as their viewers.</summary>
		public bool FitHeightToEditors { get; set; }

		public virtual bool Visible
		{
			get { return mVisible; }
			set
			{
				if (mVisible == value) return;
				mVisible = value;
				mGrid?.OnRowVisibilityChanged(this);
			}
		}

		public virtual bool ReadOnly
		{
			get { return mReadOnly; }
			set { mReadOnly = value; Invalidate(); }
		}

		/// <summary>The row's height in pixels, fitted to the tallest of its cells.</summary>
		public int Height
		{
			get
			{
				if (mGrid == null) return Font.Height + 5;
				mGrid.EnsureLayout();
				return mHeight;
			}
		}

		/// <summary>Takes the row out of its grid.</summary>
		public virtual void Remove()
		{
			mGrid?.RemoveRow(this);
		}
	}

	/// <summary>A row made of one cell per column.</summary>
	public abstract class CellRow : Row
	{
		public CellList Cells { get; } = new CellList();

		internal abstract Cell CreateCell();

		internal void AddCell(Column column)
		{
			Cell c = CreateCell();
			c.mRow = this;
			c.mColumn = column;
			Cells.Add(c);
		}

		internal override void OnFontChanged()
		{
			foreach (Cell c in Cells)
			{
				if (c.IsFontAmbient) c.RaiseFontChanged();
			}
			base.OnFontChanged();
		}

		/// <summary>Ends any edit in progress in the row, keeping the edited value.</summary>
		public virtual void EndEdit()
		{
			foreach (Cell c in Cells)
			{
				if (c.IsBeingEdited) c.LeaveEdit(true);
			}
			Invalidate();
		}
	}

	/// <summary>A row of data; the grid makes new ones like its DataRowTemplate.</summary>
	public class DataRow : CellRow
	{
		internal override Cell CreateCell()
		{
			return new DataCell();
		}

		internal override Color AmbientBackColor
		{
			get { return mGrid != null ? mGrid.GetRowStyleBackColor(this) : SystemColors.Window; }
		}
	}

	/// <summary>A header row whose cells show the columns' names until given other values.</summary>
	public class ColumnManagerRow : CellRow
	{
		/// <summary>Whether a click on a header cell sorts its column.</summary>
		public bool AllowSort { get; set; } = true;

		/// <summary>The stand-in has no column dragging, so this only records whether it is allowed.</summary>
		public bool AllowColumnReorder { get; set; } = true;

		/// <summary>The stand-in has no column resizing by mouse, so this only records whether it is allowed.</summary>
		public bool AllowColumnResize { get; set; } = true;

		internal override Cell CreateCell()
		{
			return new ColumnManagerCell();
		}

		internal override Color AmbientBackColor
		{
			get { return SystemColors.Control; }
		}
	}

	/// <summary>A cell: value, format, viewer and editor, and the events of its editing.</summary>
	public abstract class Cell : GridElement
	{
		private object mValue;
		private bool mReadOnly;
		private string mFormatSpecifier;
		private string mAccessibleName;
		private string mErrorDescription;
		private CellEditorManager mEditor;
		private CellViewerManager mViewer;
		private CellEditorDisplayConditions? mDisplayConditions;
		private HorizontalAlignment? mHorizontalAlignment;
		private VerticalAlignment? mVerticalAlignment;

		internal CellRow mRow;
		internal Column mColumn;

		internal override GridControl OwnerGrid
		{
			get { return mRow?.mGrid; }
		}

		internal override GridElement AmbientParent
		{
			get { return mRow; }
		}

		public CellRow ParentRow
		{
			get { return mRow; }
		}

		public Column ParentColumn
		{
			get { return mColumn; }
		}

		public GridControl ParentGrid
		{
			get { return OwnerGrid; }
		}

		/// <summary>Setting a different value raises ValueChanged.</summary>
		public object Value
		{
			get { return mValue; }
			set
			{
				if (Equals(mValue, value)) return;
				mValue = value;
				Invalidate();
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>.NET format string the viewer shows the value with, e.g. "#,0".</summary>
		public string FormatSpecifier
		{
			get { return mFormatSpecifier; }
			set { mFormatSpecifier = value; Invalidate(); }
		}

		/// <summary>Read-only when set here or on the cell's row or column.</summary>
		public bool ReadOnly
		{
			get { return mReadOnly || (mRow != null && mRow.ReadOnly) || (mColumn != null && mColumn.ReadOnly); }
			set { mReadOnly = value; Invalidate(); }
		}

		/// <summary>Whether the cell may become the grid's current cell (and so be edited).</summary>
		public bool CanBeCurrent { get; set; } = true;

		/// <summary>Name of the cell for accessibility; the column's field name unless set.</summary>
		public string AccessibleName
		{
			get { return mAccessibleName ?? mColumn?.FieldName; }
			set { mAccessibleName = value; }
		}

		/// <summary>Text of the cell's validation error; empty when it has none.</summary>
		public string ErrorDescription
		{
			get { return mErrorDescription ?? string.Empty; }
			set { mErrorDescription = value; Invalidate(); }
		}

		/// <summary>The cell's editor; a cell given none gets its own text editor.</summary>
		public CellEditorManager CellEditorManager
		{
			get { return mEditor ?? (mEditor = new TextEditor()); }
			set { mEditor = value; OwnerGrid?.UpdateRectangles(); }
		}

		internal CellEditorManager AssignedEditor
		{
			get { return mEditor; }
		}

		/// <summary>The cell's viewer; a cell given none is shown as text.</summary>
		public CellViewerManager CellViewerManager
		{
			get { return mViewer ?? TextViewer.Default; }
			set { mViewer = value; OwnerGrid?.UpdateRectangles(); }
		}

		/// <summary>When the editor frame shows; the grid's setting unless set here.</summary>
		public CellEditorDisplayConditions CellEditorDisplayConditions
		{
			get
			{
				if (mDisplayConditions.HasValue) return mDisplayConditions.Value;
				return OwnerGrid != null ? OwnerGrid.CellEditorDisplayConditions : CellEditorDisplayConditions.None;
			}
			set { mDisplayConditions = value; Invalidate(); }
		}

		public void ResetCellEditorDisplayConditions()
		{
			mDisplayConditions = null;
			Invalidate();
		}

		public HorizontalAlignment HorizontalAlignment
		{
			get { return mHorizontalAlignment ?? (mColumn != null ? mColumn.HorizontalAlignment : HorizontalAlignment.Left); }
			set { mHorizontalAlignment = value; Invalidate(); }
		}

		public VerticalAlignment VerticalAlignment
		{
			get { return mVerticalAlignment ?? (mColumn != null ? mColumn.VerticalAlignment : VerticalAlignment.Center); }
			set { mVerticalAlignment = value; Invalidate(); }
		}

		/// <summary>The editor's control while the cell is being edited, else null.</summary>
		public Control CellEditorControl { get; internal set; }

		public bool IsBeingEdited
		{
			get { return CellEditorControl != null; }
		}

		/// <summary>Opens the cell's editor, when the cell is editable.</summary>
		public void EnterEdit()
		{
			OwnerGrid?.EnterEdit(this);
		}

		/// <summary>Closes the cell's editor, keeping the edited value when commit is set.</summary>
		public void LeaveEdit(bool commit)
		{
			OwnerGrid?.LeaveEdit(this, commit);
		}

		public event EventHandler ValueChanged;
		public event EventHandler Click;
		public event EventHandler MouseEnter;
		public event EventHandler MouseLeave;
		/// <summary>Raised when the font the cell shows with changes, its own or the one it takes from its row or grid.</summary>
		public event EventHandler FontChanged;
		public event LeavingEditEventHandler LeavingEdit;
		public event EditLeftEventHandler EditLeft;
		public event CellValidationErrorEventHandler ValidationError;

		internal override void OnFontChanged()
		{
			RaiseFontChanged();
			base.OnFontChanged();
		}

		internal void RaiseFontChanged() { FontChanged?.Invoke(this, EventArgs.Empty); }
		internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
		internal void RaiseMouseEnter() { MouseEnter?.Invoke(this, EventArgs.Empty); }
		internal void RaiseMouseLeave() { MouseLeave?.Invoke(this, EventArgs.Empty); }
		internal void RaiseLeavingEdit(LeavingEditEventArgs e) { LeavingEdit?.Invoke(this, e); }
		internal void RaiseEditLeft() { EditLeft?.Invoke(this, new EditLeftEventArgs()); }
		internal void RaiseValidationError(CellValidationErrorEventArgs e) { ValidationError?.Invoke(this, e); }
	}

	/// <summary>A cell of a data row.</summary>
	public class DataCell : Cell
	{
	}

	/// <summary>A cell of a column manager (header) row.</summary>
	public class ColumnManagerCell : Cell
	{
	}
}

// Stand-in for Xceed Grid for WinForms, written from the program's callers: the grid's lists of columns, rows,
// cells, groups and styles (Xceed.Grid.Collections) and the read-only list of sorted rows (Xceed.Utils.Collections).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Xceed.Grid.Collections
{
	/// <summary>Base of the grid's lists; enumerating works on a copy, so the list may change meanwhile.</summary>
	public abstract class GridList<T> : IEnumerable<T>
	{
		internal readonly List<T> mItems = new List<T>();

		public int Count
		{
			get { return mItems.Count; }
		}

		public T this[int index]
		{
			get { return mItems[index]; }
		}

		internal int IndexOf(T item)
		{
			return mItems.IndexOf(item);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return ((IEnumerable<T>)mItems.ToArray()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>The cells of a row, one per column in column order.</summary>
	public class CellList : GridList<Cell>
	{
		internal void Add(Cell cell)
		{
			mItems.Add(cell);
		}
	}

	/// <summary>The grid's columns; adding one gives every row a cell for it.</summary>
	public class ColumnList : GridList<Column>
	{
		private readonly GridControl mGrid;

		internal ColumnList(GridControl grid)
		{
			mGrid = grid;
		}

		/// <summary>The column with the given field name, or null.</summary>
		public Column this[string fieldName]
		{
			get { return mItems.Find(c => c.FieldName == fieldName); }
		}

		public void Add(Column column)
		{
			if (column.mGrid != null) throw new InvalidOperationException("The column already belongs to a grid.");
			column.mGrid = mGrid;
			mItems.Add(column);
			mGrid.OnColumnAdded(column);
		}

		/// <summary>Number of visible columns.</summary>
		public int DisplayableColumnCount
		{
			get { return mItems.FindAll(c => c.Visible).Count; }
		}

		/// <summary>
		/// The column at the given place in display order. A hidden column keeps its place in that order, so the
		/// place of a column does not change when another one is hidden.
		/// </summary>
		public Column GetColumnAtVisibleIndex(int visibleIndex)
		{
			if (visibleIndex < 0 || visibleIndex >= mItems.Count) throw new ArgumentOutOfRangeException(nameof(visibleIndex));
			return mItems[visibleIndex];
		}
	}

	/// <summary>Fixed header or footer rows of a grid.</summary>
	public class RowList : GridList<Row>
	{
		private readonly GridControl mGrid;

		internal RowList(GridControl grid)
		{
			mGrid = grid;
		}

		public void Add(Row row)
		{
			mGrid.AttachRow(row);
			mItems.Add(row);
			mGrid.UpdateRectangles();
		}

		internal bool Remove(Row row)
		{
			return mItems.Remove(row);
		}
	}

	/// <summary>The data rows of a grid, in the order they were added.</summary>
	public class DataRowList : GridList<DataRow>
	{
		private readonly GridControl mGrid;

		internal DataRowList(GridControl grid)
		{
			mGrid = grid;
		}

		/// <summary>Adds and returns a new row of the same type as the grid's DataRowTemplate, with one cell per column.</summary>
		public DataRow AddNew()
		{
			DataRow template = mGrid.DataRowTemplate;
			var row = (DataRow)Activator.CreateInstance(template.GetType(), true);
			row.CanBeSelected = template.CanBeSelected;
			row.FitHeightToEditors = template.FitHeightToEditors;
			row.ReadOnly = template.ReadOnly;
			mGrid.AttachRow(row);
			mItems.Add(row);
			mGrid.UpdateRectangles();
			return row;
		}

		internal bool Remove(DataRow row)
		{
			return mItems.Remove(row);
		}
	}

	public class GroupList : GridList<Group>
	{
	}

	/// <summary>Styles the grid gives to its data rows in turn (row 0 the first, row 1 the second, ...).</summary>
	public class VisualGridElementStyleList : GridList<VisualGridElementStyle>
	{
		private readonly GridControl mGrid;

		internal VisualGridElementStyleList(GridControl grid)
		{
			mGrid = grid;
		}

		public void Add(VisualGridElementStyle style)
		{
			mItems.Add(style);
			mGrid.Invalidate();
		}
	}
}

namespace Xceed.Utils.Collections
{
	/// <summary>A list that can be read but not changed.</summary>
	public class ReadOnlyList<T> : IReadOnlyList<T>
	{
		private readonly List<T> mItems;

		public ReadOnlyList(IEnumerable<T> items)
		{
			mItems = new List<T>(items);
		}

		public int Count
		{
			get { return mItems.Count; }
		}

		public T this[int index]
		{
			get { return mItems[index]; }
		}

		public IEnumerator<T> GetEnumerator()
		{
			return mItems.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}

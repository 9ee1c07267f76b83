// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: tables with columns, rows and cells (column and row spans), row heights
// computed from the wrapped cell contents, and the overflow the reports ask for: rows that do not
// fit the table's height continue in GetOverflowRows, columns that do not fit its width in
// GetOverflowColumns, with header rows and columns repeated.
using System;
using System.Collections;
using System.Collections.Generic;
using ceTe.DynamicPDF.Layout;

namespace ceTe.DynamicPDF.PageElements
{
	/// <summary>
	/// A table placed at X, Y. Rows are drawn while they fit in Height (a table inside a cell or
	/// area group draws all its rows). An overflow table shares the columns and rows of the table
	/// it came from and starts at the first row (or column) left over.
	/// </summary>
	public class Table : PageElement
	{
		private const float Eps = 0.01f;

		private int mStartRow;
		private int mStartCol;
		private int mEndRow = -1;
		/// <summary>Set on an overflow table that got no row placed: it then takes at least one row.</summary>
		private bool mForce;
		/// <summary>Columns are cut at Width only once the caller splits them (asks for visible or overflow columns).</summary>
		private bool mSplitColumns;
		private TextAlign? mAlign;

		public Table(float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
			Columns = new ColumnList();
			Rows = new RowList(this);
			Padding = 2;
			BorderWidth = 1;
			BorderColor = RgbColor.Black;
			FontSize = 12;
		}

		internal float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }

		public ColumnList Columns { get; private set; }
		public RowList Rows { get; private set; }

		/// <summary>Space between a cell's border and its content, on all sides.</summary>
		public float Padding { get; set; }
		public float BorderWidth { get; set; }
		public Color BorderColor { get; set; }
		/// <summary>Font size of cells that set none themselves (nor their row).</summary>
		public float FontSize { get; set; }

		/// <summary>Default horizontal alignment of cell contents.</summary>
		public TextAlign Align
		{
			get { return mAlign ?? TextAlign.Left; }
			set { mAlign = value; }
		}

		/// <summary>Leading rows repeated at the top of each row-overflow table.</summary>
		public int RepeatColumnHeaderCount { get; set; }
		/// <summary>Leading columns repeated at the left of each column-overflow table.</summary>
		public int RepeatRowHeaderCount { get; set; }

		internal Font Font { get { return Font.Helvetica; } }

		/// <summary>The rows that did not fit in Height, as a new table; null when all fit.</summary>
		public Table GetOverflowRows()
		{
			var l = new TableLayout(this);
			int end = BodyEnd;
			if (l.BodyRowsEnd >= end)
				return null;
			Table t = CloneView();
			t.mStartRow = l.BodyRowsEnd;
			t.mStartCol = mStartCol;
			t.mEndRow = mEndRow;
			t.mForce = l.BodyRowsEnd == mStartRow;
			return t;
		}

		/// <summary>
		/// The columns that did not fit in Width, for the rows shown by this table, as a new table;
		/// null when all fit.
		/// </summary>
		public Table GetOverflowColumns()
		{
			mSplitColumns = true;
			var l = new TableLayout(this);
			int last = l.Columns.Count > 0 ? l.Columns[l.Columns.Count - 1] : -1;
			if (last >= Columns.Count - 1)
				return null;
			Table t = CloneView();
			t.mStartRow = mStartRow;
			t.mStartCol = last + 1;
			t.mEndRow = l.BodyRowsEnd;
			t.mForce = true;
			return t;
		}

		/// <summary>Height of all the table's rows (repeated header rows included).</summary>
		public float GetRequiredHeight()
		{
			var l = new TableLayout(this);
			float h = 0;
			foreach (int r in HeaderRows())
				h += l.RowHeights[r];
			for (int r = mStartRow; r < BodyEnd; r++)
				h += l.RowHeights[r];
			return h;
		}

		/// <summary>Width of all the table's columns (repeated header columns included).</summary>
		public float GetRequiredWidth()
		{
			float w = 0;
			foreach (int c in HeaderColumns())
				w += Columns[c].Width;
			for (int c = mStartCol; c < Columns.Count; c++)
				w += Columns[c].Width;
			return w;
		}

		/// <summary>How many columns fit in Width (repeated header columns included).</summary>
		public int GetVisibleColumnCount()
		{
			mSplitColumns = true;
			return new TableLayout(this).Columns.Count;
		}

		internal int StartRow { get { return mStartRow; } }
		internal int StartColumn { get { return mStartCol; } }
		internal bool Force { get { return mForce; } }
		internal bool SplitColumns { get { return mSplitColumns; } }
		internal int BodyEnd { get { return mEndRow < 0 ? Rows.Count : Math.Min(mEndRow, Rows.Count); } }

		internal IEnumerable<int> HeaderRows()
		{
			if (mStartRow > 0)
				for (int r = 0; r < RepeatColumnHeaderCount && r < mStartRow && r < Rows.Count; r++)
					yield return r;
		}

		internal IEnumerable<int> HeaderColumns()
		{
			if (mStartCol > 0)
				for (int c = 0; c < RepeatRowHeaderCount && c < mStartCol && c < Columns.Count; c++)
					yield return c;
		}

		private Table CloneView()
		{
			var t = (Table)MemberwiseClone();
			t.mSplitColumns = mSplitColumns;
			return t;
		}

		internal override float CellHeight { get { return Y + GetRequiredHeight(); } }
		internal override float CellWidth { get { return X + GetRequiredWidth(); } }

		internal override void Draw(PdfCanvas canvas, float ox, float oy)
		{
			new TableLayout(this).Draw(canvas, ox + X, oy + Y);
		}

		internal override void DrawNested(PdfCanvas canvas, float ox, float oy)
		{
			new TableLayout(this, false).Draw(canvas, ox + X, oy + Y);
		}
	}

	/// <summary>A table column.</summary>
	public class Column
	{
		internal Column(float width)
		{
			Width = width;
		}

		public float Width { get; set; }
	}

	/// <summary>The columns of a table.</summary>
	public class ColumnList
	{
		private readonly List<Column> mColumns = new List<Column>();

		public Column this[int index] { get { return mColumns[index]; } }

		internal int Count { get { return mColumns.Count; } }

		public Column Add(float width)
		{
			var c = new Column(width);
			mColumns.Add(c);
			return c;
		}
	}

	/// <summary>The rows of a table.</summary>
	public class RowList
	{
		private readonly List<Row> mRows = new List<Row>();
		private readonly Table mTable;

		internal RowList(Table table)
		{
			mTable = table;
		}

		public Row this[int index] { get { return mRows[index]; } }

		public int Count { get { return mRows.Count; } }

		/// <summary>Adds a row as tall as its tallest cell.</summary>
		public Row Add()
		{
			var r = new Row(mTable, null);
			mRows.Add(r);
			return r;
		}

		/// <summary>Adds a row at least height points tall.</summary>
		public Row Add(float height)
		{
			var r = new Row(mTable, height);
			mRows.Add(r);
			return r;
		}

		internal int IndexOf(Row row) { return mRows.IndexOf(row); }
	}

	/// <summary>A table row; its font, colour and alignment apply to cells that set none.</summary>
	public class Row
	{
		private readonly Table mTable;
		private float? mFontSize;

		internal Row(Table table, float? height)
		{
			mTable = table;
			MinHeight = height;
			Cells = new CellList(this);
		}

		internal Table Table { get { return mTable; } }
		internal float? MinHeight { get; }
		internal CellAlign? AlignOrNull { get; private set; }

		public CellList Cells { get; }

		public Font Font { get; set; }

		public float FontSize
		{
			get { return mFontSize ?? mTable.FontSize; }
			set { mFontSize = value; }
		}

		public Color TextColor { get; set; }

		public CellAlign Align
		{
			get { return AlignOrNull ?? CellAlign.Left; }
			set { AlignOrNull = value; }
		}

		public Color BackgroundColor { get; set; }

		/// <summary>The row's height as laid out now: its tallest cell, or the height it was given.</summary>
		public float ActualRowHeight
		{
			get
			{
				int i = mTable.Rows.IndexOf(this);
				return i < 0 ? 0 : new TableLayout(mTable, false).RowHeights[i];
			}
		}
	}

	/// <summary>The cells of a row, placed left to right into the columns not taken by row spans above.</summary>
	public class CellList
	{
		private readonly List<Cell> mCells = new List<Cell>();
		private readonly Row mRow;

		internal CellList(Row row)
		{
			mRow = row;
		}

		public Cell this[int index] { get { return mCells[index]; } }

		internal int Count { get { return mCells.Count; } }

		private Cell Add(Cell c)
		{
			mCells.Add(c);
			return c;
		}

		public Cell Add(string text)
		{
			return Add(new Cell(mRow, text, null, null, 1, 1));
		}

		public Cell Add(string text, int colSpan)
		{
			return Add(new Cell(mRow, text, null, null, colSpan, 1));
		}

		public Cell Add(string text, int colSpan, int rowSpan)
		{
			return Add(new Cell(mRow, text, null, null, colSpan, rowSpan));
		}

		public Cell Add(string text, Font font, float fontSize)
		{
			return Add(new Cell(mRow, text, font, fontSize, 1, 1));
		}

		public Cell Add(string text, Font font, float fontSize, int colSpan)
		{
			return Add(new Cell(mRow, text, font, fontSize, colSpan, 1));
		}

		public Cell Add(string text, Font font, float fontSize, int colSpan, int rowSpan)
		{
			return Add(new Cell(mRow, text, font, fontSize, colSpan, rowSpan));
		}

		/// <summary>A cell holding a page element (text area, table, area group…).</summary>
		public Cell Add(PageElement element)
		{
			return Add(new Cell(mRow, element));
		}

		internal IEnumerable<Cell> All { get { return mCells; } }
	}

	/// <summary>A table cell: text (wrapped to the cell) or a page element.</summary>
	public class Cell
	{
		private readonly Row mRow;
		private float? mFontSize;
		private float? mPadding;

		internal Cell(Row row, string text, Font font, float? fontSize, int colSpan, int rowSpan)
		{
			mRow = row;
			Text = text;
			Font = font;
			mFontSize = fontSize;
			ColumnSpan = colSpan;
			RowSpan = rowSpan;
		}

		internal Cell(Row row, PageElement element)
		{
			mRow = row;
			Element = element;
			ColumnSpan = 1;
			RowSpan = 1;
		}

		internal Row Row { get { return mRow; } }
		internal PageElement Element { get; }
		internal CellAlign? AlignOrNull { get; private set; }
		internal CellVAlign? VAlignOrNull { get; private set; }
		internal float? PaddingOrNull { get { return mPadding; } }

		public string Text { get; set; }
		public Font Font { get; set; }

		public float FontSize
		{
			get { return mFontSize ?? mRow.FontSize; }
			set { mFontSize = value; }
		}

		public Color TextColor { get; set; }
		public Color BackgroundColor { get; set; }

		public CellAlign Align
		{
			get { return AlignOrNull ?? mRow.Align; }
			set { AlignOrNull = value; }
		}

		public CellVAlign VAlign
		{
			get { return VAlignOrNull ?? CellVAlign.Top; }
			set { VAlignOrNull = value; }
		}

		public int ColumnSpan { get; set; }
		public int RowSpan { get; set; }

		/// <summary>This cell's padding; the table's when not set.</summary>
		public float Padding
		{
			get { return mPadding ?? mRow.Table.Padding; }
			set { mPadding = value; }
		}
	}

	/// <summary>
	/// One layout pass over a table: which cell sits in which columns and rows, the row heights,
	/// the columns and rows shown, and the drawing.
	/// </summary>
	internal sealed class TableLayout
	{
		private sealed class Slot
		{
			internal Cell Cell;
			internal int Row;
			internal int Col;
			internal int ColSpan;
			internal int RowSpan;
		}

		private readonly Table mTable;
		private readonly List<Slot> mSlots = new List<Slot>();
		private readonly bool[] mBreakBefore;
		internal readonly float[] RowHeights;
		/// <summary>Column indexes shown, left to right.</summary>
		internal readonly List<int> Columns = new List<int>();
		/// <summary>End (exclusive) of the body rows that fit, counting from the table's start row.</summary>
		internal readonly int BodyRowsEnd;

		internal TableLayout(Table table) : this(table, true)
		{
		}

		internal TableLayout(Table table, bool clipRows)
		{
			mTable = table;
			int rows = table.Rows.Count;
			RowHeights = new float[rows];
			mBreakBefore = new bool[rows + 1];
			PlaceCells();
			MeasureRows();
			ChooseColumns();
			BodyRowsEnd = clipRows ? FitRows() : table.BodyEnd;
		}

		private void PlaceCells()
		{
			int nCols = mTable.Columns.Count;
			int nRows = mTable.Rows.Count;
			var taken = new bool[nRows, Math.Max(nCols, 1)];
			for (int r = 0; r < nRows; r++)
			{
				int c = 0;
				foreach (Cell cell in mTable.Rows[r].Cells.All)
				{
					while (c < nCols && taken[r, c])
						c++;
					if (c >= nCols)
						break;
					int cs = Math.Max(1, Math.Min(cell.ColumnSpan, nCols - c));
					int rs = Math.Max(1, Math.Min(cell.RowSpan, nRows - r));
					for (int rr = r; rr < r + rs; rr++)
						for (int cc = c; cc < c + cs; cc++)
							taken[rr, cc] = true;
					mSlots.Add(new Slot { Cell = cell, Row = r, Col = c, ColSpan = cs, RowSpan = rs });
					c += cs;
				}
			}
			for (int r = 0; r <= nRows; r++)
				mBreakBefore[r] = true;
			foreach (Slot s in mSlots)
				for (int r = s.Row + 1; r < s.Row + s.RowSpan; r++)
					mBreakBefore[r] = false;
		}

		private float SpanWidth(Slot s)
		{
			float w = 0;
			for (int c = s.Col; c < s.Col + s.ColSpan; c++)
				w += mTable.Columns[c].Width;
			return w;
		}

		private void MeasureRows()
		{
			for (int r = 0; r < RowHeights.Length; r++)
				RowHeights[r] = mTable.Rows[r].MinHeight ?? 0;
			foreach (Slot s in mSlots)
				if (s.RowSpan == 1)
					RowHeights[s.Row] = Math.Max(RowHeights[s.Row], NeededHeight(s));
			foreach (Slot s in mSlots)
			{
				if (s.RowSpan == 1)
					continue;
				float have = 0;
				for (int r = s.Row; r < s.Row + s.RowSpan; r++)
					have += RowHeights[r];
				float need = NeededHeight(s);
				if (need > have)
					RowHeights[s.Row + s.RowSpan - 1] += need - have;
			}
		}

		private float NeededHeight(Slot s)
		{
			float pad = s.Cell.Padding;
			return ContentHeight(s.Cell, SpanWidth(s) - 2 * pad) + 2 * pad;
		}

		private static float ContentHeight(Cell cell, float width)
		{
			if (cell.Element != null)
				return cell.Element.CellHeight;
			return TextOf(cell, width).Height;
		}

		private static TextBlock TextOf(Cell cell, float width)
		{
			Row row = cell.Row;
			Font font = cell.Font ?? row.Font ?? row.Table.Font;
			Color color = cell.TextColor ?? row.TextColor;
			TextAlign align = ToTextAlign(cell.AlignOrNull ?? row.AlignOrNull, row.Table);
			return new TextBlock(Markup.Plain(cell.Text, TextStyle.Plain(font, cell.FontSize, color), align), width);
		}

		private static TextAlign ToTextAlign(CellAlign? a, Table table)
		{
			if (a == null)
				return table.Align;
			switch (a.Value)
			{
				case CellAlign.Center: return TextAlign.Center;
				case CellAlign.Right: return TextAlign.Right;
				case CellAlign.Justify: return TextAlign.Justify;
				default: return TextAlign.Left;
			}
		}

		private void ChooseColumns()
		{
			float used = 0;
			foreach (int c in mTable.HeaderColumns())
			{
				Columns.Add(c);
				used += mTable.Columns[c].Width;
			}
			for (int c = mTable.StartColumn; c < mTable.Columns.Count; c++)
			{
				float w = mTable.Columns[c].Width;
				if (mTable.SplitColumns && Columns.Count > 0 && used + w > mTable.Width + 0.01f)
					break;
				Columns.Add(c);
				used += w;
			}
		}

		/// <summary>Body rows that fit under the repeated header rows within the table's height.</summary>
		private int FitRows()
		{
			float avail = mTable.Height;
			foreach (int r in mTable.HeaderRows())
				avail -= RowHeights[r];
			int start = mTable.StartRow;
			int end = mTable.BodyEnd;
			float used = 0;
			int fit = start;
			while (fit < end && used + RowHeights[fit] <= avail + 0.01f)
			{
				used += RowHeights[fit];
				fit++;
			}
			if (fit < end && !mBreakBefore[fit])
			{
				// Rows joined by a row span stay together.
				int b = fit;
				while (b > start && !mBreakBefore[b])
					b--;
				fit = b;
			}
			if (fit == start && mTable.Force && start < end)
			{
				fit = start + 1;
				while (fit < end && !mBreakBefore[fit])
					fit++;
			}
			return fit;
		}

		internal void Draw(PdfCanvas canvas, float x, float y)
		{
			var rows = new List<int>(mTable.HeaderRows());
			for (int r = mTable.StartRow; r < BodyRowsEnd; r++)
				rows.Add(r);
			if (rows.Count == 0 || Columns.Count == 0)
				return;

			var rowTop = new Dictionary<int, float>();
			float cy = y;
			foreach (int r in rows)
			{
				rowTop[r] = cy;
				cy += RowHeights[r];
			}
			var colLeft = new Dictionary<int, float>();
			float cx = x;
			foreach (int c in Columns)
			{
				colLeft[c] = cx;
				cx += mTable.Columns[c].Width;
			}

			foreach (Slot s in mSlots)
			{
				if (!rowTop.ContainsKey(s.Row) || !colLeft.ContainsKey(s.Col))
					continue;
				// The cell covers its spanned columns and rows as far as they are shown here.
				float w = 0;
				int shownCol = Columns.IndexOf(s.Col);
				for (int k = shownCol; k < Columns.Count && Columns[k] < s.Col + s.ColSpan && Columns[k] - s.Col == k - shownCol; k++)
					w += mTable.Columns[Columns[k]].Width;
				float h = 0;
				for (int r = s.Row; r < s.Row + s.RowSpan; r++)
					if (rowTop.ContainsKey(r))
						h += RowHeights[r];
				DrawCell(canvas, s, colLeft[s.Col], rowTop[s.Row], w, h);
			}
			if (mTable.BorderWidth > 0)
				canvas.StrokeRectangle(x, y, cx - x, cy - y, mTable.BorderWidth, mTable.BorderColor);
		}

		private void DrawCell(PdfCanvas canvas, Slot s, float x, float y, float w, float h)
		{
			Cell cell = s.Cell;
			canvas.FillRectangle(x, y, w, h, cell.BackgroundColor ?? cell.Row.BackgroundColor);
			float pad = cell.Padding;
			float innerW = w - 2 * pad;
			float innerH = h - 2 * pad;
			float contentH;
			TextBlock text = null;
			if (cell.Element != null)
				contentH = cell.Element.CellHeight;
			else
			{
				text = TextOf(cell, innerW);
				contentH = text.Height;
			}
			float top = y + pad;
			if (cell.VAlign == CellVAlign.Bottom)
				top += innerH - contentH;
			if (text != null)
				text.Draw(canvas, x + pad, top, text.Lines.Count);
			else
			{
				float left = x + pad;
				float ew = cell.Element.CellWidth;
				if (ew < innerW)
				{
					CellAlign a = cell.AlignOrNull ?? cell.Row.AlignOrNull ?? CellAlign.Left;
					if (a == CellAlign.Center)
						left += (innerW - ew) / 2;
					else if (a == CellAlign.Right)
						left += innerW - ew;
				}
				cell.Element.DrawNested(canvas, left, top);
			}
			if (mTable.BorderWidth > 0)
				canvas.StrokeRectangle(x, y, w, h, mTable.BorderWidth, mTable.BorderColor);
		}
	}
}

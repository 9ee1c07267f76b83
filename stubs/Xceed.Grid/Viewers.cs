// Stand-in for Xceed Grid for WinForms (Xceed.Grid.Viewers), written from the program's callers: cell viewers,
// which paint a cell's value while it is not being edited, as formatted text or through a control.
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Editors;

namespace Xceed.Grid.Viewers
{
	/// <summary>
	/// Paints a cell. Without a control it paints the value as text (an Image value as the image); with a control
	/// it gives the control the cell's value through the named property and paints the control in the cell.
	/// Derived viewers override GetTextToPaint, SetControlValueCore or PaintCellForeground.
	/// </summary>
	public class CellViewerManager
	{
		private readonly string mPropertyName;

		public CellViewerManager()
		{
		}

		public CellViewerManager(Control control, string propertyName)
		{
			Control = control;
			mPropertyName = propertyName;
		}

		/// <summary>The control that shows the cell's value, or null for a text viewer.</summary>
		public Control Control { get; }

		internal virtual Margins Padding
		{
			get { return new Margins(2, 2, 1, 1); }
		}

		/// <summary>The text shown for the cell: its value in its FormatSpecifier.</summary>
		protected virtual string GetTextToPaint(Cell cell)
		{
			object value = cell.Value;
			if (value == null) return string.Empty;
			if (!string.IsNullOrEmpty(cell.FormatSpecifier) && value is IFormattable f)
				return f.ToString(cell.FormatSpecifier, CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		/// <summary>Gives the viewer's control the cell's value through the viewer's property.</summary>
		protected virtual void SetControlValueCore(Control control, Cell cell)
		{
			if (mPropertyName == null) return;
			PropertyInfo p = control.GetType().GetProperty(mPropertyName);
			if (p == null || !p.CanWrite) return;
			object value = cell.Value;
			if (p.PropertyType == typeof(string)) value = GetTextToPaint(cell);
			if (value == null || p.PropertyType.IsInstanceOfType(value)) p.SetValue(control, value, null);
		}

		/// <summary>Paints the cell's content over its background.</summary>
		protected virtual void PaintCellForeground(Graphics g, Rectangle bounds, Cell cell)
		{
			if (Control != null)
			{
				PaintControl(g, bounds, cell);
			}
			else if (cell.Value is Image image)
			{
				g.DrawImage(image, bounds.X + (bounds.Width - image.Width) / 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
			}
			else
			{
				PaintText(g, bounds, cell, GetTextToPaint(cell));
			}
		}

		private void PaintControl(Graphics g, Rectangle bounds, Cell cell)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0) return;
			SetControlValueCore(Control, cell);
			Control.BackColor = cell.BackColor;
			Control.Size = bounds.Size;
			DrawControl(g, Control, bounds.Location);
		}

		/// <summary>Draws a control and then, one by one, its visible children (DrawToBitmap may leave them out).</summary>
		private static void DrawControl(Graphics g, Control control, Point at)
		{
			if (control.Width <= 0 || control.Height <= 0) return;
			using (var bmp = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(bmp, new Rectangle(Point.Empty, control.Size));
				g.DrawImageUnscaled(bmp, at);
			}
			for (int i = control.Controls.Count - 1; i >= 0; i--)
			{
				Control child = control.Controls[i];
				if (child.Visible) DrawControl(g, child, new Point(at.X + child.Left, at.Y + child.Top));
			}
		}

		/// <summary>Paints text in the cell with the cell's alignment, font and colour, inside the viewer's padding.</summary>
		protected void PaintText(Graphics g, Rectangle bounds, Cell cell, string text)
		{
			Margins m = Padding;
			var r = new Rectangle(bounds.X + m.Left, bounds.Y + m.Top, bounds.Width - m.Left - m.Right, bounds.Height - m.Top - m.Bottom);
			if (r.Width <= 0 || r.Height <= 0) return;
			TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding;
			switch (cell.HorizontalAlignment)
			{
				case HorizontalAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
				case HorizontalAlignment.Right: flags |= TextFormatFlags.Right; break;
			}
			switch (cell.VerticalAlignment)
			{
				case VerticalAlignment.Center: flags |= TextFormatFlags.VerticalCenter; break;
				case VerticalAlignment.Bottom: flags |= TextFormatFlags.Bottom; break;
			}
			Color fore = cell.ForeColor;
			GridControl grid = cell.ParentGrid;
			if (grid != null && cell.ErrorDescription.Length > 0 && (grid.ErrorBehaviors & ErrorBehaviors.ValidationVisible) != 0)
				fore = grid.ErrorForeColor;
			TextRenderer.DrawText(g, text, cell.Font, r, fore, flags);
		}

		/// <summary>Width needed to show the cell in full.</summary>
		public virtual int GetFittedWidth(Cell cell)
		{
			if (Control != null)
			{
				SetControlValueCore(Control, cell);
				return Control.GetPreferredSize(Size.Empty).Width;
			}
			if (cell.Value is Image image) return image.Width + 2;
			Margins m = Padding;
			Size s = TextRenderer.MeasureText(GetTextToPaint(cell), cell.Font, Size.Empty, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
			return s.Width + m.Left + m.Right + 2;
		}

		/// <summary>Height needed to show the cell in the given width.</summary>
		public virtual int GetFittedHeight(Cell cell, int width)
		{
			if (Control != null)
			{
				SetControlValueCore(Control, cell);
				Control.Width = Math.Max(width, 1);
				return Control.GetPreferredSize(new Size(Math.Max(width, 1), 0)).Height;
			}
			if (cell.Value is Image image) return image.Height + 2;
			Margins m = Padding;
			return cell.Font.Height + m.Top + m.Bottom + 2;
		}

		internal void Paint(Graphics g, Rectangle bounds, Cell cell)
		{
			PaintCellForeground(g, bounds, cell);
		}
	}

	/// <summary>Shows a cell's value as text.</summary>
	public class TextViewer : CellViewerManager
	{
		internal static readonly TextViewer Default = new TextViewer();

		public TextViewer()
		{
		}

		/// <summary>Space kept between the cell's edges and its text.</summary>
		public Margins TextPadding { get; set; } = new Margins(2, 2, 1, 1);

		internal override Margins Padding
		{
			get { return TextPadding; }
		}
	}

	/// <summary>Shows a number as text in the cell's FormatSpecifier.</summary>
	public class NumericViewer : TextViewer
	{
	}
}

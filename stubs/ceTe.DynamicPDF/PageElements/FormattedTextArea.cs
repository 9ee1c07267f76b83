// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: a text area that reads the reports' small markup (see Layout/Markup.cs),
// wraps it to its width, measures the height it needs and hands the text that does not fit its
// height to an overflow area.
using System.Collections.Generic;
using ceTe.DynamicPDF.Layout;

namespace ceTe.DynamicPDF.PageElements
{
	/// <summary>Base font, size and white-space handling of a formatted text area.</summary>
	public class FormattedTextAreaStyle
	{
		public FormattedTextAreaStyle(FontFamily fontFamily, float fontSize, bool preserveWhiteSpace)
		{
			FontFamily = fontFamily;
			FontSize = fontSize;
			PreserveWhiteSpace = preserveWhiteSpace;
		}

		internal FontFamily FontFamily { get; }
		internal float FontSize { get; }
		/// <summary>Keep runs of spaces and break lines at new lines, instead of collapsing them.</summary>
		internal bool PreserveWhiteSpace { get; }

		internal TextStyle BaseStyle
		{
			get { return new TextStyle { Family = FontFamily, Size = FontSize, Color = RgbColor.Black }; }
		}
	}

	/// <summary>
	/// Markup text in a box at X, Y of Width by Height. Lines that do not fit the height are not
	/// drawn (the first line always is) and go to GetOverflowFormattedTextArea.
	/// </summary>
	public class FormattedTextArea : PageElement
	{
		private readonly FormattedTextAreaStyle mStyle;
		private readonly List<Paragraph> mParagraphs;

		public FormattedTextArea(string text, float x, float y, float width, float height, FontFamily fontFamily, float fontSize, bool preserveWhiteSpace)
			: this(text, x, y, width, height, new FormattedTextAreaStyle(fontFamily, fontSize, preserveWhiteSpace))
		{
		}

		public FormattedTextArea(string text, float x, float y, float width, float height, FormattedTextAreaStyle style)
			: this(Markup.Parse(text, style.BaseStyle, style.PreserveWhiteSpace), x, y, width, height, style)
		{
		}

		private FormattedTextArea(List<Paragraph> paragraphs, float x, float y, float width, float height, FormattedTextAreaStyle style)
		{
			mParagraphs = paragraphs;
			mStyle = style;
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		internal float X { get; set; }
		public float Y { get; set; }
		internal float Width { get; set; }
		public float Height { get; set; }

		private TextBlock Layout()
		{
			return new TextBlock(mParagraphs, Width);
		}

		/// <summary>Height needed to show all the text at the current width.</summary>
		public float GetRequiredHeight()
		{
			return Layout().Height;
		}

		/// <summary>
		/// A new area (same place and size) holding the text that does not fit this one's height;
		/// null when all of it fits.
		/// </summary>
		public FormattedTextArea GetOverflowFormattedTextArea()
		{
			TextBlock block = Layout();
			int n = block.FittingLines(Height);
			if (n >= block.Lines.Count)
				return null;
			return new FormattedTextArea(block.RestFrom(n), X, Y, Width, Height, mStyle);
		}

		internal override float CellHeight
		{
			get
			{
				TextBlock block = Layout();
				float first = block.Lines.Count > 0 ? block.Lines[0].Bottom : 0;
				return Y + System.Math.Max(Height, first);
			}
		}

		internal override float CellWidth { get { return X + Width; } }

		internal override void Draw(PdfCanvas canvas, float ox, float oy)
		{
			TextBlock block = Layout();
			block.Draw(canvas, ox + X, oy + Y, block.FittingLines(Height));
		}
	}
}

// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: plain text in one font, wrapped to the area's width and aligned; and the page
// numbering label whose %%CP%% (current page) and %%TP%% (total pages) are filled in when drawn.
using ceTe.DynamicPDF.Layout;

namespace ceTe.DynamicPDF.PageElements
{
	/// <summary>
	/// Plain text at X, Y of Width by Height. Lines past the height are not drawn (the first line
	/// always is).
	/// </summary>
	public class TextArea : PageElement
	{
		public TextArea(string text, float x, float y, float width, float height, Font font)
			: this(text, x, y, width, height, font, 12, TextAlign.Left, RgbColor.Black)
		{
		}

		public TextArea(string text, float x, float y, float width, float height, Font font, float fontSize, TextAlign align, Color textColor)
		{
			Text = text;
			X = x;
			Y = y;
			Width = width;
			Height = height;
			Font = font;
			FontSize = fontSize;
			Align = align;
			TextColor = textColor;
		}

		internal string Text { get; }
		internal float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		internal Font Font { get; }
		internal float FontSize { get; }
		internal Color TextColor { get; }
		public TextAlign Align { get; set; }

		private TextBlock Layout()
		{
			return new TextBlock(Markup.Plain(Text, TextStyle.Plain(Font, FontSize, TextColor), Align), Width);
		}

		/// <summary>Height needed to show all the text at the current width.</summary>
		public float GetRequiredHeight()
		{
			return Layout().Height;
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

	/// <summary>A one-font label whose page tokens are replaced on each page it is drawn on.</summary>
	public class PageNumberingLabel : PageElement
	{
		private readonly string mText;
		private readonly Font mFont;
		private readonly float mFontSize;
		private readonly TextAlign mAlign;

		public PageNumberingLabel(string text, float x, float y, float width, float height, Font font, float fontSize, TextAlign align)
		{
			mText = text;
			X = x;
			Y = y;
			Width = width;
			Height = height;
			mFont = font;
			mFontSize = fontSize;
			mAlign = align;
		}

		internal float X { get; set; }
		public float Y { get; set; }
		internal float Width { get; set; }
		public float Height { get; set; }

		internal override void Draw(PdfCanvas canvas, float ox, float oy)
		{
			string text = mText.Replace("%%CP%%", canvas.PageNumber.ToString()).Replace("%%TP%%", canvas.PageCount.ToString());
			var block = new TextBlock(Markup.Plain(text, TextStyle.Plain(mFont, mFontSize, RgbColor.Black), mAlign), Width);
			block.Draw(canvas, ox + X, oy + Y, block.FittingLines(Height));
		}
	}
}

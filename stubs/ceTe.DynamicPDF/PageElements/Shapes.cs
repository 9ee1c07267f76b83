// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: lines, images, bookmarks and area groups.
using ceTe.DynamicPDF.Imaging;
using ceTe.DynamicPDF.Layout;

namespace ceTe.DynamicPDF.PageElements
{
	/// <summary>A straight black line from (x1, y1) to (x2, y2).</summary>
	public class Line : PageElement
	{
		private readonly float mX1, mY1, mX2, mY2, mWidth;

		public Line(float x1, float y1, float x2, float y2, float width)
		{
			mX1 = x1;
			mY1 = y1;
			mX2 = x2;
			mY2 = y2;
			mWidth = width;
		}

		internal override void Draw(PdfCanvas canvas, float ox, float oy)
		{
			canvas.Line(ox + mX1, oy + mY1, ox + mX2, oy + mY2, mWidth, RgbColor.Black);
		}
	}

	/// <summary>An image at X, Y, drawn at its natural size times the scale.</summary>
	public class Image : PageElement
	{
		private readonly ImageData mData;
		private readonly float mScale;

		public Image(ImageData imageData, float x, float y, float scale)
		{
			mData = imageData;
			X = x;
			Y = y;
			mScale = scale;
		}

		internal float X { get; }
		internal float Y { get; }
		internal float Width { get { return mData.Width * mScale; } }
		internal float Height { get { return mData.Height * mScale; } }

		internal override float CellHeight { get { return Y + Height; } }
		internal override float CellWidth { get { return X + Width; } }

		internal override void Draw(PdfCanvas canvas, float ox, float oy)
		{
			canvas.Png(mData, mData.Png, ox + X, oy + Y, Width, Height);
		}
	}

	/// <summary>
	/// Marks a place on the page: adds an entry under the parent outline that jumps to where the
	/// bookmark is drawn.
	/// </summary>
	public class Bookmark : PageElement
	{
		private readonly float mX, mY;

		public Bookmark(string text, float x, float y, Outline parent)
		{
			mX = x;
			mY = y;
			parent.ChildOutlines.Add(text).Target = this;
		}

		internal override void Draw(PdfCanvas canvas, float ox, float oy)
		{
			canvas.Target(this, ox + mX, oy + mY);
		}
	}

	/// <summary>A box of Width by Height holding elements placed relative to its top-left corner.</summary>
	public class AreaGroup : PageElement
	{
		private readonly Group mElements = new Group();

		public AreaGroup(float width, float height)
		{
			Width = width;
			Height = height;
		}

		internal float Width { get; }
		internal float Height { get; }

		public void Add(PageElement element)
		{
			mElements.Add(element);
		}

		internal override float CellHeight { get { return Height; } }
		internal override float CellWidth { get { return Width; } }

		internal override void Draw(PdfCanvas canvas, float ox, float oy)
		{
			foreach (PageElement e in mElements.All)
				e.DrawNested(canvas, ox, oy);
		}
	}
}

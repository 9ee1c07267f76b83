// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: the drawing surface of one output page. Positions come in the library's
// top-down points; PdfPig's page builder does the drawing.
using System.Collections.Generic;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace ceTe.DynamicPDF.Layout
{
	/// <summary>Output state shared by all pages of one Draw call.</summary>
	internal sealed class PdfOutput
	{
		internal readonly PdfDocumentBuilder Builder = new PdfDocumentBuilder();
		internal readonly Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont> Fonts = new Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont>();
		internal readonly Dictionary<object, PdfPageBuilder.AddedImage> Images = new Dictionary<object, PdfPageBuilder.AddedImage>();
		/// <summary>Where each placed bookmark landed: 1-based page number and its PDF x, y.</summary>
		internal readonly Dictionary<object, ExplicitTarget> Targets = new Dictionary<object, ExplicitTarget>();
		internal int PageCount;
	}

	internal struct ExplicitTarget
	{
		internal int PageNumber;
		internal double X;
		internal double Y;
	}

	/// <summary>
	/// Draws text, lines, rectangles and images on one page, turning top-down coordinates into
	/// PDF's bottom-up ones.
	/// </summary>
	internal sealed class PdfCanvas
	{
		private readonly PdfOutput mOut;
		private readonly PdfPageBuilder mPage;
		private readonly double mHeight;

		internal PdfCanvas(PdfOutput output, PdfPageBuilder page, double height, int pageNumber)
		{
			mOut = output;
			mPage = page;
			mHeight = height;
			PageNumber = pageNumber;
		}

		/// <summary>1-based number of this page in the document.</summary>
		internal int PageNumber { get; }

		internal int PageCount { get { return mOut.PageCount; } }

		internal void Text(string text, Font font, float size, float x, float baseline, Color color)
		{
			if (string.IsNullOrEmpty(text) || size <= 0)
				return;
			PdfDocumentBuilder.AddedFont added;
			if (!mOut.Fonts.TryGetValue(font.Standard, out added))
			{
				added = mOut.Builder.AddStandard14Font(font.Standard);
				mOut.Fonts[font.Standard] = added;
			}
			Color c = color ?? RgbColor.Black;
			mPage.SetTextAndFillColor(c.R, c.G, c.B);
			mPage.AddText(font.MakeShowable(text), size, new PdfPoint(x, mHeight - baseline), added);
			mPage.ResetColor();
		}

		internal void Line(float x1, float y1, float x2, float y2, float width, Color color)
		{
			if (width <= 0)
				return;
			Color c = color ?? RgbColor.Black;
			mPage.SetStrokeColor(c.R, c.G, c.B);
			mPage.DrawLine(new PdfPoint(x1, mHeight - y1), new PdfPoint(x2, mHeight - y2), width);
			mPage.ResetColor();
		}

		internal void FillRectangle(float x, float y, float width, float height, Color color)
		{
			if (width <= 0 || height <= 0 || color == null)
				return;
			mPage.SetStrokeColor(color.R, color.G, color.B);
			mPage.SetTextAndFillColor(color.R, color.G, color.B);
			mPage.DrawRectangle(new PdfPoint(x, mHeight - y - height), width, height, 0, true);
			mPage.ResetColor();
		}

		internal void StrokeRectangle(float x, float y, float width, float height, float lineWidth, Color color)
		{
			if (lineWidth <= 0)
				return;
			Color c = color ?? RgbColor.Black;
			mPage.SetStrokeColor(c.R, c.G, c.B);
			mPage.DrawRectangle(new PdfPoint(x, mHeight - y - height), width, height, lineWidth, false);
			mPage.ResetColor();
		}

		/// <summary>Places a PNG image; the same key reuses the image already written.</summary>
		internal void Png(object key, byte[] png, float x, float y, float width, float height)
		{
			var rect = new PdfRectangle(x, mHeight - y - height, x + width, mHeight - y);
			PdfPageBuilder.AddedImage added;
			if (mOut.Images.TryGetValue(key, out added))
				mPage.AddImage(added, rect);
			else
				mOut.Images[key] = mPage.AddPng(png, rect);
		}

		/// <summary>Records where a bookmark's destination lies on this page.</summary>
		internal void Target(object bookmark, float x, float y)
		{
			mOut.Targets[bookmark] = new ExplicitTarget { PageNumber = PageNumber, X = x, Y = mHeight - y };
		}
	}
}

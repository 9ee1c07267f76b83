// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: image data made from a System.Drawing bitmap, kept as PNG for PdfPig.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ceTe.DynamicPDF.Imaging
{
	/// <summary>Image pixels and their natural size in points.</summary>
	public abstract class ImageData
	{
		internal byte[] Png { get; set; }
		internal float Width { get; set; }
		internal float Height { get; set; }
	}

	/// <summary>Image data taken from a bitmap; its size in points follows the bitmap's resolution.</summary>
	public class BitmapImageData : ImageData
	{
		public BitmapImageData(Bitmap bitmap)
		{
			using (var ms = new MemoryStream())
			{
				bitmap.Save(ms, ImageFormat.Png);
				Png = ms.ToArray();
			}
			float dpiX = bitmap.HorizontalResolution > 0 ? bitmap.HorizontalResolution : 72;
			float dpiY = bitmap.VerticalResolution > 0 ? bitmap.VerticalResolution : 72;
			Width = bitmap.Width * 72f / dpiX;
			Height = bitmap.Height * 72f / dpiY;
		}
	}
}

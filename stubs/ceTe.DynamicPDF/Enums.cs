// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: alignments and page sizes the reports pass.
namespace ceTe.DynamicPDF
{
	/// <summary>Horizontal alignment of a table cell's content.</summary>
	public enum CellAlign
	{
		Left,
		Center,
		Right,
		Justify
	}

	/// <summary>Vertical alignment of a table cell's content.</summary>
	public enum CellVAlign
	{
		Top,
		Bottom
	}

	/// <summary>Horizontal alignment of text in a text area or label.</summary>
	public enum TextAlign
	{
		Left,
		Center,
		Right,
		Justify
	}

	/// <summary>Paper sizes for new pages.</summary>
	public enum PageSize
	{
		/// <summary>US Letter, 612 x 792 points.</summary>
		Letter
	}
}

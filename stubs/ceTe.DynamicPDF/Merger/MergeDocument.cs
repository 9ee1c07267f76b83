// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: the document the report generator builds and draws. The callers merge no
// existing PDF into it, so its form has no fields.
using ceTe.DynamicPDF.Forms;

namespace ceTe.DynamicPDF.Merger
{
	/// <summary>A document that could take pages from other PDFs; here it is built from new pages only.</summary>
	public class MergeDocument : Document
	{
		public MergeDocument()
		{
			Form = new DocumentForm();
		}

		/// <summary>The interactive form of the document.</summary>
		public DocumentForm Form { get; }
	}

	/// <summary>The interactive form of a merge document: the fields of merged PDFs.</summary>
	public class DocumentForm
	{
		public FormFieldList Fields { get; } = new FormFieldList();
	}
}

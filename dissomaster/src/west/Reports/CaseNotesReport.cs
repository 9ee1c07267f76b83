/*
 * Prints the case notes as formatted text beneath the standard header form and carries any
 * overflow onto new pages. Each continuation page gets its header from addPage, and the remaining
 * text is moved below that header and sized to fit above the footer.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using west.util;

namespace west.reports
{
	internal class CaseNotesReport : DissomasterReportBase
	{
		public CaseNotesReport(CaseReportComposite data, string dmver, string caseFilepath)
			: base(data, dmver, caseFilepath)
		{
			init();
		}

		private void init()
		{
			mDefaultVSpacing = 18;
			mDefaultColWidths = new[] { 540f };
			mDefaultColColors = new string[1];
			mHeaderSectionFontSize = 9;
		}

		public override void Generate(Document doc)
		{
			base.Generate(doc);

			Template formTemplate = createFormTemplate("DissoMaster Case Notes");
			doc.Sections.Begin(formTemplate);

			Table tbl = null;

			Page page = addFirstPage(doc, "DISSOMASTER CASE NOTES", null, true, out tbl);

			float tableTop = tbl.Y + tbl.Height + mDefaultVSpacing; // bottom of form + vert spacing

			// Notes are read as formatted-text markup and fill the space down to the footer top,
			// less one spacing unit.
			FormattedTextArea notesFta = new FormattedTextArea(mCaseData.Notes, 0, tableTop, 540, mFooterTop - tableTop - mDefaultVSpacing
				, new FormattedTextAreaStyle(FontFamily.Times, 10, true)); // 10 point, bold

			page.Elements.Add(notesFta);

			notesFta = notesFta.GetOverflowFormattedTextArea();
			for (; notesFta != null; notesFta = notesFta.GetOverflowFormattedTextArea())
			{
				Table overflowHeaderTable = null;

				page = addPage(doc, out overflowHeaderTable);
				
				tableTop = overflowHeaderTable.Y + overflowHeaderTable.Height + mDefaultVSpacing;
				notesFta.Y = tableTop;
				// The height is the smaller of what the remaining text needs and the room left, so
				// the last page's area is no taller than its text.
				notesFta.Height = System.Math.Min(notesFta.GetRequiredHeight(), mFooterTop - tableTop - mDefaultVSpacing);
				page.Elements.Add(notesFta);
			}
		}
	}
}

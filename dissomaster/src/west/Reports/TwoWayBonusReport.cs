/*
 * Renders a two-way overtime or bonus grid. Each row is one of P2's bonus amounts, each column one
 * of P1's, and each cell is the resulting support, coloured by who pays it. All figures come from
 * a single Calculator.CalculateTwoWay call. Up to four tables are emitted in a fixed order (child
 * Delta, child Total, spousal Delta, spousal Total), depending on which support types the case
 * includes. Each table starts on a new page, and overflowing columns and rows move to continuation
 * pages that repeat the title and headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;

using west.util;

using Color = ceTe.DynamicPDF.Color;
using dissomaster;
using Math = System.Math;

namespace west.reports
{
    /// <summary>
    /// The P1 partner is passed to the base class as the report's target partner, although every
    /// table covers both partners.
    /// </summary>
    internal class TwoWayBonusReport: BonusReportBase
    {
        enum ResultMode
        {
            Total,
            Delta
        }

        enum SupportType
        {
            CS,
            SS
        }

        Outline mReportOutline;
        public TwoWayBonusReport(CaseReportComposite data, string dmver, string caseFilepath, TimePeriod reportPeriod)
            : base(data, dmver, caseFilepath, data.p1.Partner, reportPeriod)
        {
            init();
        }

        private void init()
        {
            // The default column widths sum to 540 points (351.36 + 94.32 + 94.32). The second and
            // third columns take the P1 and P2 colours.
            mDefaultVSpacing = 7.0f;
            mDefaultColWidths = new float[] { 351.36f, 94.32f, 94.32f };
            mDefaultColColors = new string[] { null, mDefaultP1Color, mDefaultP2Color };
            mHeaderSectionFontSize = 9.0f;
        }

        public override void Generate(Document doc)
        {
            // The base setup runs first. The template and the report's outline entry are then
            // added, and the outline must exist before addTable attaches bookmarks to it.
            base.Generate(doc);
            //add template for form
            Template template = createFormTemplate(Title);
            doc.Sections.Begin(template);

            mReportOutline = mDocumentOutline.ChildOutlines.Add(Title);

            addDataToDoc(doc);
        }
        
        public override string ReportName {
            get 
            {
                return Title;
            }
        }

        private string Title
        {
            get
            {
                // Any period other than Monthly is labelled as an annual bonus.
                return mReportPeriod == TimePeriod.Monthly ? "Two-way Monthly Overtime Wages Report" : "Two-way Annual Bonus Wages Report";
            }
        }

        private void addDataToDoc(Document doc)
        {
            // Computed once and shared by all tables. A cancellation noticed after the calculation
            // adds no tables at all.
            var details = Calculator.CalculateTwoWay();
            if(WorkerThread?.CancellationPending == true)
            {
                return;
            }

            // If the case includes neither child nor spousal support, no pages are added.
            if(mCaseData.IncludeChildSupport)
            {
                addTable(doc, details, SupportType.CS, ResultMode.Delta);
                addTable(doc, details, SupportType.CS, ResultMode.Total);
            }

            if (mCaseData.IncludeSpousalSupport)
            {
                addTable(doc, details, SupportType.SS, ResultMode.Delta);
                addTable(doc, details, SupportType.SS, ResultMode.Total);
            }
        }

        /// <summary>
        /// Expects details to be non-empty, and every entry to have as many P1 values as the first,
        /// because the column count is taken from details[0].
        /// </summary>
        private void addTable(Document doc, List<TwoWayBonusSupportDetails> details, SupportType supportType, ResultMode resultMode)
        {
            Page page = null;
            Table emptyTableForPageCalc = null;

            // The workbook has both Delta and Total PDF
            if(ReportPageCount == 0)
            {
                // Only the report's first page gets the title page layout, with a subtitle of the
                // case year followed by the period name.
                page = addFirstPage(doc, Title, mCaseData.Year.ToString() + " " + mReportPeriod.ToString(), true, out emptyTableForPageCalc);
            }
            else
            {
                page = addPage(doc, out emptyTableForPageCalc);
            }

            // For example, this gives "Change in Child Support" or "Total <method> Spousal
            // Support".
            string titleText = string.Format("{0} {1} Support", resultMode == ResultMode.Delta ? "Change in" : "Total", supportType == SupportType.CS ? "Child" : mCaseData.SpousalSupportMethod + " Spousal");
            page.Elements.Add(new Bookmark(titleText, 0, 0, mReportOutline));

            // The empty header table only marks where the page header ends. The title starts 14
            // points below it at the default spacing of 7.
            float top = emptyTableForPageCalc.Y + emptyTableForPageCalc.Height + (2 * mDefaultVSpacing);//below PP/RP info
            FormattedTextArea tableTitle = addTableTitle(page, top, titleText);

            float tableTop = tableTitle.Y + tableTitle.Height + mDefaultVSpacing;
            // The table fills the page down to the footer, and anything that does not fit becomes
            // overflow.
            float tableHeight = mFooterTop - tableTop - mDefaultVSpacing;

            Table reportTable = new Table(0, tableTop, page.Dimensions.Body.Width, tableHeight);
            // Two header rows repeat on row-overflow pages, and the first column of P2 amounts
            // repeats on column-overflow pages.
            reportTable.RepeatColumnHeaderCount = 2;
            reportTable.RepeatRowHeaderCount = 1;
            
            var firstDetail = details[0];

            // +1 is for "Title column" on the first column
            reportTable.Columns.Add(90f);

            for(int i=0; i<firstDetail.P1BonusDetailList.Count; i++)
            {
                // The table is 90 points plus 54 per P1 value, so 5 values make it 360 points
                // wide.
                reportTable.Columns.Add(54f);
            }

            string bonusText = mReportPeriod == TimePeriod.Monthly ? "Overtime" : "Bonus";
            // Keeps a literal {0} placeholder that is filled with each partner's name below,
            // giving, e.g., "{0}'s Gross Bonus Wages".
            string headerTextFormat = string.Format("{0}'s Gross {1} Wages", "{0}", bonusText);
            
            var headerRow = reportTable.Rows.Add();
            var p2Header = headerRow.Cells.Add(string.Format(headerTextFormat, mCaseData.p2.NameOrRole), Font.TimesBold, mDataFontSize);
            p2Header.Align = CellAlign.Center;
            // The P2 label fills the top-left corner across both header rows, so the second header
            // row has no first cell.
            p2Header.RowSpan = 2;

            var p1Header = headerRow.Cells.Add(string.Format(headerTextFormat, mCaseData.p1.NameOrRole), Font.TimesBold, mDataFontSize);
            p1Header.Align = CellAlign.Center;
            // The span is capped to the columns visible on this page minus the P2 column. Columns
            // beyond that continue on overflow pages.
            p1Header.ColumnSpan = Math.Min(firstDetail.P1BonusDetailList.Count, reportTable.GetVisibleColumnCount() - 1);

            var p1PeriodHeaderRow = reportTable.Rows.Add();
            foreach (var bonusDetails in firstDetail.P1BonusDetailList)
            {
                // Amounts are drawn with thousands separators and no decimals, so 12500 becomes
                // "12,500".
                var headerCell = p1PeriodHeaderRow.Cells.Add(bonusDetails.Bonus.ToString("#,0"), Font.Helvetica, mDataFontSize + mCaseData.RelativeReportFontSize);
                headerCell.Align = CellAlign.Right;
            }

            // loop over P2 values who are rows
            foreach (var deet in details)
            {
                var row = reportTable.Rows.Add();
                var p2PeriodCell = row.Cells.Add(deet.P2Bonus.ToString("#,0"), Font.Helvetica, mDataFontSize + mCaseData.RelativeReportFontSize);
                p2PeriodCell.Align = CellAlign.Right;

                // loop over P1 Value who are are columns
                foreach (var p1Detail in deet.P1BonusDetailList)
                {
                    decimal supportAmount = 0;
                    RgbColor color = RgbColor.Black;
                    Font font = Font.TimesBold;

                    Partner payer = null;

                    if (supportType == SupportType.CS)
                    {
                        // Delta mode reads the change in support and its payer, and Total mode
                        // reads the full amount and its payer.
                        supportAmount = resultMode == ResultMode.Delta ? p1Detail.CsDelta : p1Detail.Cs;
                        payer = resultMode == ResultMode.Delta ? p1Detail.CsDeltaPayer : p1Detail.CsPayer;
                    }
                    else
                    {
                        supportAmount = resultMode == ResultMode.Delta ? p1Detail.SsDelta : p1Detail.Ss;
                        payer = resultMode == ResultMode.Delta ? p1Detail.SsDeltaPayer : p1Detail.SsPayer;
                    }

                    // A P1 payer gives blue bold text, any other payer gives red oblique text, and
                    // no payer leaves black bold text.
                    if (payer != null)
                    {
                        if (payer.Id == mCaseData.p1.Id)
                        {
                            color = RgbColor.Blue;
                        }
                        else
                        {
                            color = RgbColor.Red;
                            font = Font.HelveticaOblique;
                        }
                    }

                    // The sign is dropped, so direction is shown only by colour. -250 paid by P2
                    // is displayed as 250 in red.
                    Cell supportCell = row.Cells.Add(display(Math.Abs(supportAmount)), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize);
                    supportCell.Align = CellAlign.Right;
                    supportCell.TextColor = color;
                    supportCell.Font = font;
                }
            }

            page.Elements.Add(reportTable);

            // When/If to write overflow of this page
            Table tbl = reportTable;
            // Each pass places the column overflow of the current row band, then returns the next
            // row band, and stops when no rows remain.
            do
            {
                tbl = writeOverflow(doc, page, tbl, titleText);

            } while (tbl != null);

        }

        protected FormattedTextArea addTableTitle(Page pg, float top, string tableTitleText)
        {
            // The title box has a fixed height of 30 points. Callers position the next element
            // from its Y and Height, so the legend must fit within that box.
            FormattedTextArea areaTitle = new FormattedTextArea("<P Align='center' SpacingAfter='0'><FONT PointSize='12'>" + //use FontStyle since FormattedTextArea seemed to mess up line breaks with p tags
                tableTitleText
                + "</FONT></P>" +
                "<P Align='center' SpacingAfter='0'><FONT PointSize='8'><FONT Color=\"#0000FF\">Blue is a cost to " + mCaseData.p1.NameOrRole + ".</FONT> <FONT Color=\"#FF0000\"><I>Red italic is a cost to " + mCaseData.p2.NameOrRole + "</I></FONT></P>"
                , pg.Dimensions.LeftMargin, top, pg.Dimensions.Body.Width, 30, new FormattedTextAreaStyle(mDefaultFontFamily, 12, false));
            pg.Elements.Add(areaTitle);

            return areaTitle;
        }

        protected Table writeOverflow(Document doc, Page origPg, Table tbl, string tableTitle)
        {
            // first check if any columns overflowed
            for (Table overflow = tbl.GetOverflowColumns(); overflow != null; overflow = overflow.GetOverflowColumns())
            {
                addContinuationTablePage(doc, origPg, overflow, tableTitle);
            }

            // now check if any rows overflowed
            tbl = tbl.GetOverflowRows();
            if (tbl != null)
            {
                addContinuationTablePage(doc, origPg, tbl, tableTitle);
            }

            // Returns the row overflow, or null when every row fits, which ends the caller's loop.
            return tbl;
        }

        protected void addContinuationTablePage(Document doc, Page origPg, Table overflow, string tableTitleText)
        {
            Table unusedTable = null;
            Page newPg = addPage(doc, out unusedTable);

            // This places the table the same way as the first page, below the page header and a
            // title marked ", cont'd", then resizes it to reach the footer.
            float top = unusedTable.Y + unusedTable.Height + 2 * mDefaultVSpacing;//below PP/RP info
            FormattedTextArea areaTitle2 = addTableTitle(newPg, top, tableTitleText + ", cont'd");
            overflow.Y = areaTitle2.Y + areaTitle2.Height + mDefaultVSpacing;
            overflow.Height = mFooterTop - overflow.Y - mDefaultVSpacing;
            newPg.Elements.Add(overflow);
        }
    }
}

/*
 * Produces one page for each qualified business income deduction worksheet in
 * mCaseData.AllQbidWorksheets, each paired with the partner it belongs to. The first worksheet
 * gets the titled first page and each later one a plain page; an empty list adds no pages. Every
 * page holds a single numbered table filled by addRowToTable. That helper numbers each row by its
 * position and formats values by their compile-time type through format and format_strings.
 */
using ceTe.DynamicPDF;
using System;
using System.Web;
using System.Collections.Generic;
using ceTe.DynamicPDF.PageElements;
using west.util;
using west.tax;

namespace west.reports
{
    class QbidWorksheetReport : DissomasterReportBase
    {
        /// <summary>
        /// Formatters are keyed by the type argument of format. Decimals become whole-currency text
        /// (under en-US, 1234.6 gives $1,235), ints plain digits, and bools Yes or No; any other
        /// type falls back to ToString.
        /// </summary>
        private Dictionary<Type, Func<dynamic, string>> format_strings = new Dictionary<Type, Func<dynamic, string>> {
                {typeof(decimal), x => $"{x:C0}" },
                {typeof(int), x => $"{x:d}" },
                {typeof(bool), x => x ? "Yes" : "No" }
            };

        public QbidWorksheetReport(west.util.CaseReportComposite data, string dmver, string caseFilepath) : base(data, dmver, caseFilepath)
        {
            init();

        }

        private void init()
        {
            mDefaultVSpacing = 7;
            mDefaultColWidths = new float[] { 351.36f, 94.32f, 94.32f };
            mDefaultColColors = new string[] { null, mDefaultP1Color};
            mHeaderSectionFontSize = 9f;
        }

        public override void Generate(ceTe.DynamicPDF.Document doc)
        {


            base.Generate(doc);

            Template template = createFormTemplate(
                string.Format("DissoMaster QBID Worksheets")
            );

            doc.Sections.Begin(template);

            // Switches from addFirstPage to addPage after the first worksheet.
            bool first = true;
            foreach(Tuple<BasePartnerReportComposite, QualifiedBusinessIncomeDeduction> qbidTuple in mCaseData.AllQbidWorksheets)
            {
                ceTe.DynamicPDF.PageElements.Table firstPageCaseHeader;
                Page page = first ?
                    addFirstPage(doc, "Qualified Business Income Deduction Worksheets", string.Empty, true, out firstPageCaseHeader) :
                    addPage(doc, out firstPageCaseHeader);

                float secBtm1 = firstPageCaseHeader.Y + firstPageCaseHeader.Height;

                float secTop = secBtm1 + mDefaultVSpacing;
                // The table height runs from secTop down to the footer top, less one spacing gap.
                // The table width is 612 - 36 - 7.2 = 568.8 points, while its three columns add up
                // to 540.
                float secBtm = mFooterTop - secTop - mDefaultVSpacing;


                // Box 1
                ceTe.DynamicPDF.PageElements.Table table = new ceTe.DynamicPDF.PageElements.Table(0, secTop, 612 - 36 - 7.2f, secBtm);
                table.Columns.Add(36);
                table.Columns.Add(432);
                table.Columns.Add(72);

                // The header row spans all three columns and is row 0, so the first data row
                // (Party) is numbered 1.
                var header = table.Rows.Add();
                header.Cells.Add("Business Name: " + qbidTuple.Item2.BusinessName).ColumnSpan = 3;

                addRowToTable(table, "Party", qbidTuple.Item1.NameOrRole);
                addRowToTable(table, "Taxable Income", format(qbidTuple.Item2.TaxableIncome));
                addRowToTable(table, "Qualified Business Income", format(qbidTuple.Item2.QualifiedBusinessIncome));
                addRowToTable(table, "Specified Service Trade or Business", format(qbidTuple.Item2.IsServiceBusiness));
                addRowToTable(table, "Allocable W2 Wages (all employees)", format(qbidTuple.Item2.BusinessWages));
                addRowToTable(table, "Acquisition cost of depreciable business property", format(qbidTuple.Item2.UnadjustedTaxBasisInProperty));
                addRowToTable(table, "QBI REIT", format(qbidTuple.Item2.QbiREIT));
                addRowToTable(table, "Net Capital Gains", format(qbidTuple.Item2.NetCapitalGain));
                addRowToTable(table, "Qualified Cooperative Dividends", format(qbidTuple.Item2.QualifiedCooperativeDividends));
                // Shown with the P2 format (value times 100, two decimals) instead of going
                // through format.
                addRowToTable(table, "Applicable Percentage", $"{qbidTuple.Item2.AllocablePercentage:P2}");
                addRowToTable(table, "Applicable QBI", format(qbidTuple.Item2.AllocableQualifiedBusinessIncome));
                addRowToTable(table, "20% of Line 11", format(qbidTuple.Item2.TwentyPercentQbi));
                addRowToTable(table, "Applicable W2 Wages", format(qbidTuple.Item2.AllocableWages));
                addRowToTable(table, "50% of Line 13", format(qbidTuple.Item2.FiftyPercentWages));
                addRowToTable(table, "25% Wages plus 2.5% of Assets", format(qbidTuple.Item2.TwentyFivePercentWagesPlusTaxBsis));
                addRowToTable(table, "Greater of Lines 14 and 15", format(qbidTuple.Item2.GreatorOfWages));
                addRowToTable(table, "Limited QBI", format(qbidTuple.Item2.CombinedQualifiedBusinessIncome));
                addRowToTable(table, "20% of TI less NCG less QCD", format(qbidTuple.Item2.TwentyPercentOfTaxableIncomeOverNcgQcd));
                addRowToTable(table, "Lesser of 17 and 18", format(qbidTuple.Item2.LessorOfQbiAndTiLessNcgQcd));
                addRowToTable(table, "20% of QCD", format(qbidTuple.Item2.TwentyPercentQcd));
                addRowToTable(table, "TI less NCG", format(qbidTuple.Item2.TaxableIncomeLessNcg));
                addRowToTable(table, "Lesser of 20 and 21", format(qbidTuple.Item2.MinQCDlessCapGain));
                addRowToTable(table, "QBI Deduction, 19 + 22", format(qbidTuple.Item2.TotalQbi));

                page.Elements.Add(table);

                first = false;

            }

        }

        private void addRowToTable(ceTe.DynamicPDF.PageElements.Table table, string label, string value)
        {
            ceTe.DynamicPDF.PageElements.Row r = table.Rows.Add();
            // Rows.Count - 1, taken after adding, is this row's index as an int, so format renders
            // it with the int formatter; the twelfth data row reads 12.
            r.Cells.Add(format(table.Rows.Count - 1), mDefaultFont, mDataFontSize);
            r.Cells.Add(label, mDefaultFont, mDataFontSize);
            r.Cells.Add(value, mDefaultFont, mDataFontSize).Align = CellAlign.Right;
        }

        /// <summary>
        /// The formatter is chosen by T as inferred at the call, not by the runtime type; a value
        /// passed as object would use ToString.
        /// </summary>
        private string format<T>(T data)
        {
            return format_strings.ContainsKey(typeof(T)) ? format_strings[typeof(T)](data) : data.ToString();
        }
    }
}

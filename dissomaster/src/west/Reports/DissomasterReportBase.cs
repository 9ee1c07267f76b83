/*
 * Adds a Dissomaster first page to the base report and builds three-cell table rows from named
 * properties of per-partner result composites. DataLineGenerator.MakeLine reads one property by
 * reflection from each of two column sources, formats it by its type, and wraps it in the optional
 * decorations of a DlgFormat. getColumnResults supplies the two column sources. The base generator
 * gives partner 1 and partner 2 of either the guideline or the proposed results.
 * DataLineGeneratorByPartner instead gives one partner's guideline and proposed results side by
 * side.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using west.util;
using System;
using System.Text;
using System.Reflection;

namespace west.reports
{
    class DissomasterReportBase : Report
    {
        public DissomasterReportBase(CaseReportComposite data, string dmver, string caseFilepath) : base(data, dmver, caseFilepath)
        {
        }

        /// <summary>
        /// Creates a Letter page with 36-point margins and a 54-point bottom margin, appends it to
        /// the document, and draws the court-form header or the short header depending on
        /// ShowCourtFormHeader. The header table comes back through hdr so callers can place
        /// content below it at hdr.Y + hdr.Height. A bookmark is added only when requested and an
        /// outline exists. ReportPageCount goes up for every page made here.
        /// </summary>
        protected override Page addFirstPage(Document doc, string title, string subtitle, bool addBookmark, out Table hdr)
        {
            Page p = new Page(PageSize.Letter, 36);
            p.Dimensions.BottomMargin = 54;
            doc.Pages.Add(p);
            hdr = mCaseData.ShowCourtFormHeader ? addDissomasterCourtFormHeader(p, title, subtitle) : addShortHeader(p, title, subtitle);

            if (addBookmark && mDocumentOutline != null)
                p.Elements.Add(new Bookmark(title, 0, 0, mDocumentOutline));

            ReportPageCount++;
            return p;
        }

        /// <summary>
        /// Optional decorations for MakeLine. Indent counts three-space steps before the row
        /// description, and Prefix and Suffix wrap both value cells. P1Suffix or P2Suffix is
        /// appended after Suffix to the first or second value cell only; these two can be set after
        /// construction.
        /// </summary>
        protected class DlgFormat 
        {
            private string mPrefix;
            private string mSuffix;
            private int mIndent;
            private string mP1Suffix;
            private string mP2Suffix;

            public DlgFormat() { }
            public DlgFormat (string suffix) 
            {
                mSuffix = suffix;
            }
            public DlgFormat(string prefix, string suffix)
            {
                mPrefix = prefix;
                mSuffix = suffix;
            }
            public DlgFormat(int indent) 
            {
                mIndent = indent;
            }
            public DlgFormat(string prefix, string suffix, int indent)
            {
                mPrefix = prefix;
                mSuffix = suffix;
                mIndent = indent;
            }

            public string Prefix { get { return mPrefix; } }
            public string Suffix { get { return mSuffix; } }
            public int Indent { get { return mIndent; } }
            public string P1Suffix { get { return mP1Suffix; } set { mP1Suffix = value; } }
            public string P2Suffix { get { return mP2Suffix; } set { mP2Suffix = value; } }
        }

        /// <summary>
        /// Compares one partner across scenarios: column 0 reads the guideline results and column 1
        /// the proposed results, both at index PartnerNumber. The base class's forProposed choice
        /// plays no part because getColumnResults is overridden.
        /// </summary>
        protected class DataLineGeneratorByPartner: DataLineGenerator
        {
            public DataLineGeneratorByPartner(CaseReportComposite data, int partnerNumber) : base(data) 
            {
                PartnerNumber = partnerNumber;
            }

            public int PartnerNumber { get; private set; }

            protected override BasePartnerReportComposite getColumnResults(int i) 
            {
                if (i == 0)
                    return mData.GdlResultsComposite.PartnerCompositeList[PartnerNumber];
                return mData.OptResultComposite.PartnerCompositeList[PartnerNumber];
            }
        }

        /// <summary>
        /// By default column 0 is partner 1 and column 1 is partner 2 of the scenario chosen at
        /// construction, which is guideline unless forProposed is true.
        /// </summary>
        protected class DataLineGenerator
        {
            /// <summary>
            /// While true, which is the default, decimals get dollarFormat even when the property
            /// carries a DmFormatAttribute.
            /// </summary>
            private bool mDollarSign = true;
            protected CaseReportComposite mData;
            private bool mProposed;
            private bool mRowHeaderPreserveWs;

            public DataLineGenerator(CaseReportComposite data)
            {
                mData = data;
            }
            public DataLineGenerator(CaseReportComposite data, bool forProposed)
            {
                mData = data;
                mProposed = forProposed;
            }

            public bool DollarSign
            {
                get { return mDollarSign; }
                set { mDollarSign = value;  }
            }
            public bool RowHeaderPreserveWs
            {
                get { return mRowHeaderPreserveWs; }
                set { mRowHeaderPreserveWs = value; }
            }

            public string[] MakeLine(string description, string propName)
            {
                return MakeLine(description, propName, null); 
            }

            IResultsReportComposite Results
            {
                get
                {
                    if (mProposed) return mData.OptResultComposite;
                    return mData.GdlResultsComposite;
                }
            }

            protected virtual BasePartnerReportComposite getColumnResults(int i)
            {
                if (i == 0)
                {
                    return Results.P1Composite;
                }
                return Results.P2Composite;
            }

            /// <summary>
            /// Returns three strings: the row header, then the column 0 and column 1 values. For
            /// example, with Indent 2 the header is six spaces plus the description, wrapped in a
            /// PreserveWhiteSpace paragraph tag when RowHeaderPreserveWs is set.
            /// </summary>
            public string[] MakeLine(string description, string propName, DlgFormat fmt)
            {
                string[] line = new string[3];
                StringBuilder sbTemp = new StringBuilder();
                if(mRowHeaderPreserveWs) sbTemp.Append("<p PreserveWhiteSpace=\"true\">");

                if (fmt != null)
                {
                    for (int i = 0; i < fmt.Indent; i++)
                    {
                        sbTemp.Append("   ");
                    }
                }

                sbTemp.Append(description);
                if (mRowHeaderPreserveWs) sbTemp.Append("</p>");
                line[0] = sbTemp.ToString();

                for (int col = 0; col <= 1; col++) 
                {
                    // propName must name a public property of the column's composite type.
                    // GetProperty returns null otherwise, so GetValue below throws
                    // NullReferenceException. The exception is logged and that column's cell stays
                    // null in the returned array.
                    BasePartnerReportComposite br = getColumnResults(col);
                    PropertyInfo p = br.GetType().GetProperty(propName);
                    object val;

                    try
                    {
                        val = p.GetValue(br, null);
                    }
                    catch (NullReferenceException ex)
                    {
                        mLogger.Error(ex, "Error proccessing {0}: {1} {2}", propName, ex.ToString(), ex.StackTrace);
                        continue;
                    }

                    StringBuilder sb = new StringBuilder();

                    // Only the first DmFormatAttribute found, inherited ones included, is used,
                    // and only for decimals when DollarSign is off; other decimals fall back to
                    // format.
                    object[] attrs = p.GetCustomAttributes(typeof(DmFormatAttribute), true);
                    if (p.PropertyType == typeof(decimal))
                    {
                        if (mDollarSign)
                        {
                            sb.Append(dollarFormat((decimal)val));
                        }
                        else if (attrs.Length > 0)
                        {
                            string typedFmt = (attrs[0] as DmFormatAttribute).Format;
                            string formattedVal = ((decimal)val).ToString(typedFmt);
                            sb.Append(formattedVal);
                        }
                        else
                        {
                            sb.Append(format((decimal)val));
                        }
                    }
                    else if (p.PropertyType == typeof(bool))
                    {
                        sb.Append((bool)val ? "yes" : "no");
                    }
                    else if (p.PropertyType == typeof(DateTime))
                    {
                        sb.Append(((DateTime)val).ToString("d"));
                    }
                    else
                    {
                        sb.Append(val.ToString());
                    }

                    // Decorations go in a fixed order: Prefix before the value, then Suffix, then
                    // the column's own suffix. For example, Prefix "(", Suffix ")" and P2Suffix
                    // "*" turn value text V into "(V)" in column 0 and "(V)*" in column 1.
                    if (fmt != null)
                    {
                        if (fmt.Prefix != null)
                            sb.Insert(0, fmt.Prefix);
                        if (fmt.Suffix != null)
                            sb.Append(fmt.Suffix);

                        string suff = col == 0 ? fmt.P1Suffix : fmt.P2Suffix;
                        if (suff != null)
                            sb.Append(suff);
                    }

                    line[col + 1] = sb.ToString();
                }

                return line;
            }
        }
    }
}

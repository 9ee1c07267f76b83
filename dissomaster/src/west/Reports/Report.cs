/*
 * Builds PDF support reports for one case, held in a CaseReportComposite, using the DynamicPDF
 * page-element model. Generate is virtual and here only records the document's first outline, so
 * addFirstPage can add a bookmark under it. addFirstPage opens a page with either the full
 * court-form header or a short title bar, depending on the case's ShowCourtFormHeader flag. Tables
 * are placed by addSection or addTableToPage, which push overflow rows onto new pages from
 * addPage; those pages carry a continuation header or an empty one. createFormTemplate builds the
 * footer, and the static formatters and payment helpers turn numbers and payors into the colored
 * markup strings that the data cells render.
 */
using System;
using System.Text;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Forms;
using ceTe.DynamicPDF.Imaging;
using NLog;
using west.util;
using System.Web;
using System.IO;
using System.Linq;
using Math = System.Math;

namespace west.reports
{
    /// <summary>
    /// Base report with shared layout, paging and formatting helpers; the page-building methods are
    /// virtual so derived reports can swap headers or section layout while reusing the overflow
    /// handling.
    /// </summary>
    class Report
    {
        /// <summary>
        /// Shared by every Report instance and assigned once in the static constructor.
        /// </summary>
        protected static Logger mLogger;
        /// <summary>
        /// Text placed in a cell instead of an amount. formatPaymentAmt uses it when a feature is
        /// off, and UpdateAmountField uses it when a support type is excluded from the case.
        /// </summary>
        private const string Blocked = "blocked";
        private const string HealthIns_PaidByParty = "Health ins(Pd by party)";
        private const string HealthIns_PreTaxDed = "Health insurance";
        private const string Healthins_PreTaxDed_PaidByParty = "Health ins (Pd by party or Pre-tax)";
        /// <summary>
        /// Raised only through OnRunning, which skips the call when no handler is attached.
        /// </summary>
        public event ReportRunningHandler ReporRunning;
        protected virtual void OnRunning(ReportRunningEventArgs e)
        {
            if (ReporRunning != null)
                ReporRunning(this, e);
        }

        protected System.ComponentModel.BackgroundWorker mWorkerThread;
        /// <summary>
        /// Per-column markup colors handed to ColInfo. Index 1 gets the first partner's color and
        /// index 2 the second's, while null entries leave columns 0 and 3 uncolored; init fills it
        /// because it reads the instance color fields.
        /// </summary>
        protected String[] mDefaultColColors;
        /// <summary>
        /// Percent sign sits outside the braces, so the value is not multiplied by 100: 33.333
        /// gives "33.33%" and 50 gives "50%".
        /// </summary>
        protected string mTimeShareFormatSpecefier = "{0:0.##}%";
        protected float mDefBorderWidth = 1F;
        protected float mDefaultVSpacing = 10F;
        /// <summary>
        /// Partner colors written into FONT Color attributes; the payment helpers pick the first
        /// when the payor's Id matches Partner1 of the primary relationship, otherwise the second.
        /// </summary>
        protected string mDefaultP1Color = "#FF0000";
        protected string mDefaultP2Color = "#0000FF";
        /// <summary>
        /// These widths add up to 540 points (235 + 83.16 + 83.16 + 138.68), the content width of a
        /// Letter page (612) minus the two 36-point side margins used by addPage.
        /// </summary>
        protected float[] mDefaultColWidths = new float[] { 235.0F, 83.16F, 83.16F, 138.68F };
        protected float mHeaderSectionFontSize = 10.0F;
        protected FontFamily mDefaultFontFamily = FontFamily.Helvetica;
        protected ceTe.DynamicPDF.Font mDefaultFont = ceTe.DynamicPDF.Font.Helvetica;
        protected float mDataFontSize = 8.0F;
        /// <summary>
        /// Y of the footer rule drawn by createFormTemplate; addSection keeps table content above
        /// mFooterTop - 2 - mReserveredBottomSpace, which is 708 when nothing is reserved.
        /// </summary>
        protected float mFooterTop = 710F;
        protected float mFooterHeight = 18F;
        /// <summary>
        /// Counts pages this report has added; addFirstPage and addPage each raise it by one.
        /// </summary>
        private int mReportPageCount = 0;
        /// <summary>
        /// Set by Generate from the document's first outline; while it is null, addFirstPage adds
        /// no bookmark.
        /// </summary>
        protected Outline mDocumentOutline;
        /// <summary>
        /// Extra points kept free above the footer, subtracted from the usable height in
        /// addSection; it defaults to 0.
        /// </summary>
        protected float mReserveredBottomSpace;
        /// <summary>
        /// Stays null unless init runs; createFormTemplate only adds the image when it is set.
        /// </summary>
        protected ImageData mFooterImg = null;
        protected west.util.CaseReportComposite mCaseData;
        protected string mDmVersion = "";
        protected string mCaseFilepath = "";

        /// <summary>
        /// Does not call init, so mFooterImg, mDefaultColColors and mCaseData stay null with this
        /// constructor.
        /// </summary>
        public Report()
        {

        }

        /// <summary>
        /// Stores the case data, version text and case file path read by the headers and footer,
        /// then loads the footer image and column colors.
        /// </summary>
        public Report(west.util.CaseReportComposite data, string dmver, string caseFilepath)
        {
            this.mCaseData = data;
            this.mDmVersion = dmver;
            this.mCaseFilepath = caseFilepath;
            this.init();
        }

        private void init()
        {
            // Loads the footer image from the application's embedded resources once per report.
            this.mFooterImg = new BitmapImageData(dissomaster.Properties.Resources.calnera_footer);
            mDefaultColColors = new String[] { null, mDefaultP1Color, mDefaultP2Color, null };
        }

        /// <summary>
        /// Runs once, before the first use of Report, so the logger exists and the license is
        /// registered with DynamicPDF before any document is drawn.
        /// </summary>
        static Report()
        {
            mLogger = LogManager.GetCurrentClassLogger();
            ceTe.DynamicPDF.Document.AddLicense("YOUR-DYNAMICPDF-LICENSE-KEY");
        }

        protected int ReportPageCount
        {
            get
            {
                return this.mReportPageCount;
            }

            set
            {
                this.mReportPageCount = value;
            }
        }

        /// <summary>
        /// Derived reports can override this; the base name is a fixed "Reports".
        /// </summary>
        public virtual String ReportName
        {
            get
            {
                return "Reports";
            }
        }

        public System.ComponentModel.BackgroundWorker WorkerThread
        {
            get
            {
                return mWorkerThread;
            }
            set
            {
                mWorkerThread = value;
            }
        }

        /// <summary>
        /// Column layout passed to the section builders. Widths and Colors are indexed by physical
        /// column. Titles and Spans are indexed by title, and a title whose span is n covers n
        /// consecutive widths.
        /// </summary>
        protected class ColInfo
        {
            public string[] mTitles;
            public float[] mWidths;
            public string[] mColors;
            public int[] mSpans;

            public ColInfo() { }
            public ColInfo(float[] widths) { this.mWidths = widths; }
            public ColInfo(float[] widths, string[] titles) { this.mTitles = titles; this.mWidths = widths; }
            public ColInfo(float[] widths, string[] titles, string[] colors) { this.mTitles = titles; this.mWidths = widths; this.mColors = colors; }
            public ColInfo(float[] widths, string[] titles, string[] colors, int[] spans) { this.mTitles = titles; this.mWidths = widths; this.mColors = colors; this.mSpans = spans; }
            public string[] Titles { get { return this.mTitles; } }
            public float[] Widths { get { return this.mWidths; } }
            public string[] Colors { get { return this.mColors; } }
            public int[] Spans { get { return this.mSpans; } }
        }

        protected west.util.PartnerComposite P1
        {
            get
            {
                return this.mCaseData.p1;
            }
        }

        protected west.util.PartnerComposite P2
        {
            get
            {
                return this.mCaseData.p2;
            }
        }

        public string PeriodStr
        {
            get
            {
                return this.mCaseData.TargetPeriod.ToString();
            }
        }

        /// <summary>
        /// Base step only: captures the document's first outline so later addFirstPage calls can
        /// bookmark their title under it.
        /// </summary>
        public virtual void Generate(Document doc)
        {
            if (doc.Outlines.Count > 0)
                this.mDocumentOutline = doc.Outlines[0];
        }

        /// <summary>
        /// Builds a reusable template with a three-row court-form box: party block beside the
        /// court-use area, a plaintiff label row, and a title row with the case number beside it.
        /// </summary>
        protected virtual ceTe.DynamicPDF.Template createCourtFormsTemplate()
        {
            Template docTemplate = new Template();

            //----- Court Forms Addition
            ceTe.DynamicPDF.PageElements.Table tb2 = new Table(0, 0, 540, 300);
            // 349.2 + 190.8 = 540, the full content width.
            tb2.Columns.Add(349.2F);
            tb2.Columns.Add(190.8F);

            // Row heights are 1.2, 0.6 and 0.45 inches at 72 points per inch (86.4, 43.2, 32.4).
            ceTe.DynamicPDF.PageElements.Row thr1 = tb2.Rows.Add(86.4F);
            ceTe.DynamicPDF.PageElements.Row thr2 = tb2.Rows.Add(43.2F);
            ceTe.DynamicPDF.PageElements.Row thr3 = tb2.Rows.Add(32.4F);

            //row 1

            Cell tb2_tr1_td1 = thr1.Cells.Add("ATTORNEY, AGENCY, OR PARTY WITHOUT ATTORNEY (NAME AND ADDRESS):    TELEPHONE NO:", Font.TimesRoman, 5);
            tb2_tr1_td1.Align = CellAlign.Left;
            tb2_tr1_td1.VAlign = CellVAlign.Top;

            // Spans one column and two rows, so row 2 only needs the left cell.
            Cell tb2_tr1_td2 = thr1.Cells.Add("FOR COURT USE ONLY", Font.TimesItalic, 8, 1, 2);
            tb2_tr1_td2.Align = CellAlign.Center;
            tb2_tr1_td2.VAlign = CellVAlign.Top;

            //row2
            Cell tb2_tr2_td1 = thr2.Cells.Add("Petioner/Plaintiff", Font.TimesRoman, 6);


            //row3
            thr3.Cells.Add(new FormattedTextArea("<P Align='center' SpacingAfter='0'><FONT PointSize='11'>FINDINGS AND REBUTTALS (MONTHLY)</FONT><P Align='center' SpacingBefore='0'><FONT PointSize='9'><I>Figures Exclude Effect of Current Spousal Support<I>", 0, 0, 349.2F, 32.4F, new FormattedTextAreaStyle(mDefaultFontFamily, 12f, false)));

            // The case number appears centered and bold under its label only when set; an empty or
            // null number leaves just the small label.
            StringBuilder caseNumber = new StringBuilder("<Font PointSize='5'>CASE NUMBER:</FONT>");

            string caseStr = mCaseData.CaseNumber;
            if (caseStr != null && caseStr != "")
            {
                caseNumber.Append("<P Align='center'>");
                caseNumber.Append(string.Format("<B>{0}</B>", caseStr));
            }

            // Starts at the right column's 190.8-point width and grows to the height the markup
            // needs.
            FormattedTextArea ffta = new FormattedTextArea(caseNumber.ToString(), 0, 0, tb2.Columns[1].Width, 32.4F, new FormattedTextAreaStyle(mDefaultFontFamily, 11f, false));
            ffta.Height = ffta.GetRequiredHeight();
            thr3.Cells.Add(ffta);


            docTemplate.Elements.Add(tb2);

            return docTemplate;
        }

        /// <summary>
        /// Gives the "ATTORNEY FOR" line naming the primary client only when the representation
        /// type is Attorney; otherwise an empty area of the same size still fills the cell. Width
        /// is 213.84 minus padding on both sides, e.g. 205.84 for padding 4.
        /// </summary>
        protected FormattedTextArea getAttorneyRoleText(float padding)
        {
            if (mCaseData.LegalRepresentationType != west.support.LegalRepresentationType.Attorney)
                return new FormattedTextArea("", 0, 0, 213.84F - 2F * padding, 10F, mDefaultFontFamily, 10F, false);
            else
                return new FormattedTextArea(string.Format("<FONT PointSize='5'>ATTORNEY FOR:</FONT> <B>{0}</B>", mCaseData.PrimaryClient.NameOrRole), 0, 0, 213.84F - 2F * padding, 10F, mDefaultFontFamily, 10F, false);            
        }

        /// <summary>
        /// Maps the representation type to the label printed above the name-and-address block; any
        /// value without a case falls back to the combined attorney/agency/party label.
        /// </summary>
        protected string getAgentRole()
        {
            switch (mCaseData.LegalRepresentationType)
            {
                case west.support.LegalRepresentationType.Attorney:
                    return "ATTORNEY";
                case west.support.LegalRepresentationType.Mediator:
                    return "MEDIATOR";
                case west.support.LegalRepresentationType.PreparedBy:
                    return "PREPARED BY";
                case west.support.LegalRepresentationType.Self:
                    return "PARTY WITHOUT ATTORNEY";
                case west.support.LegalRepresentationType.JudicialOfficer:
                    return "JUDICIAL OFFICER";
                default:
                    return "ATTORNEY, AGENCY, OR PARTY WITHOUT ATTORNEY";
            }
        }
        
        /// <summary>
        /// Adds the full court-form header to the page and returns it so callers can place content
        /// below it. Row 1 holds the preparer block and the court-use box, row 2 the court address,
        /// row 3 the parties and child count, and row 4 the title and case number.
        /// </summary>
        protected virtual Table addCourtFormHeader(Page pg, string title, string subtitle)
        {            
            west.util.BasePartnerReportComposite petitioner = mCaseData.PetitionerComposite;
            float padding = 4F;
            float leftColWidth = 348.84F;

            //============================= Header ==========================================

            Table tb2 = new Table(0, 0, 540, 300);
            tb2.Padding = padding;
            tb2.Columns.Add(leftColWidth);
            tb2.Columns.Add(191.52F);

            // Rows start empty and take the height of their contents once GetRequiredHeight runs
            // at the end.
            ceTe.DynamicPDF.PageElements.Row tb2_h_tr1 = tb2.Rows.Add();
            ceTe.DynamicPDF.PageElements.Row tb2_h_tr2 = tb2.Rows.Add();
            ceTe.DynamicPDF.PageElements.Row tb2_h_tr3 = tb2.Rows.Add();
            ceTe.DynamicPDF.PageElements.Row tb2_h_tr4 = tb2.Rows.Add();

            //--------------------

            float attTblHeight = 66.24F;
            // Inner preparer table: name-and-address column plus a phone column, 269.28 + 79.2 =
            // 348.48 points wide.
            Table tb2_h_tr1_td1_tab1 = new Table(0, 0, 348.48F, attTblHeight);
            tb2_h_tr1_td1_tab1.Padding = padding;
            tb2_h_tr1_td1_tab1.Columns.Add(269.28F);
            tb2_h_tr1_td1_tab1.Columns.Add(79.2F);
            tb2_h_tr1_td1_tab1.BorderWidth = 0;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            west.Attorney att = mCaseData.Attorney;

            string fullName = string.Format("{0} {1}", att.Name, att.Surname);
            string agency = att.Agency;
            string street = att.Address.Street;
            string street21 = att.Address.Street2;//Line2
            string city = att.Address.City;
            string state = att.Address.State;
            string zip = att.Address.Zip;
            string phone = att.Phone;
            string barNumber = att.BarNumber;

            // Comma goes between city and state only when both are present: "Town, CA 90000", but
            // " CA 90000" when the city is empty.
            string comma = (string.IsNullOrEmpty(city) || string.IsNullOrEmpty(state)) ? "" : ",";

            sb.AppendFormat("<P><B>{0}</B></P>", fullName);
            sb.AppendFormat("<P><B>{0}</B></P>", agency);
            sb.AppendFormat("<P><B>{0}</B></P>", street);
            // The second street line is added only when it has text, so no blank paragraph
            // appears.
            if (street21 != null && street21 != "")
                sb.AppendFormat("<P><B>{0}</B></P>", street21);
            sb.AppendFormat("<P><B>{0}{1} {2} {3}</B></P>", city, comma, state, zip);

            
           

            Row tr2 = tb2_h_tr1_td1_tab1.Rows.Add();

            string attorneyRole = getAgentRole();
            // Height is reset to what the markup needs, so a long address grows the box past the
            // starting 66.24 points.
            FormattedTextArea tbl_tr1_l1 = new FormattedTextArea(string.Format("<FONT PointSize='5'>{0} <I>(NAME AND ADDRESS)</I>:</FONT>{1}", attorneyRole, sb.ToString()), 0, 0, 269.28F - 2 * padding, attTblHeight, mDefaultFontFamily, 10F, false);
            tbl_tr1_l1.Height = tbl_tr1_l1.GetRequiredHeight();

            tr2.Cells.Add(tbl_tr1_l1);
            tr2.Cells.Add(new FormattedTextArea(string.Format("<FONT PointSize='5'>TELEPHONE NO:</FONT><P><B>{0}</B>", phone), 0, 0, 79.2F - 2 * padding, attTblHeight, mDefaultFontFamily, 10F, false));
            tb2_h_tr1_td1_tab1.Height = tb2_h_tr1_td1_tab1.GetRequiredHeight();


            //----------
            Table tb2_h_tr1_td1_tab2 = new Table(0, tb2_h_tr1_td1_tab1.Height + 1, 348.48F, 10F);
            tb2_h_tr1_td1_tab2.Padding = padding;
            tb2_h_tr1_td1_tab2.Columns.Add(213.84F);
            tb2_h_tr1_td1_tab2.Columns.Add(134.64F);
            tb2_h_tr1_td1_tab2.BorderWidth = 0;

            Row tb2_h_tr1_td1_tab2_tr1 = tb2_h_tr1_td1_tab2.Rows.Add();

            tb2_h_tr1_td1_tab2_tr1.Cells.Add(getAttorneyRoleText(padding));

            // The bar number cell and the height fit only happen for attorneys; for other roles
            // this table keeps its 10-point starting height.
            if (mCaseData.LegalRepresentationType == west.support.LegalRepresentationType.Attorney)
            {
                tb2_h_tr1_td1_tab2_tr1.Cells.Add(new FormattedTextArea(string.Format("<FONT PointSize='5'>BAR NUMBER:</FONT> <B>{0}</B>", barNumber), 0, 0, 213.84F - 2 * padding, 10F, mDefaultFontFamily, 10F, false));
                tb2_h_tr1_td1_tab2.Height = tb2_h_tr1_td1_tab2.GetRequiredHeight();
            }

            // Group height is the sum of both tables plus the 1-point gap, so neither is clipped.
            AreaGroup dbgrp = new AreaGroup(348.48F, tb2_h_tr1_td1_tab1.Height + tb2_h_tr1_td1_tab2.Height + 1F);
            dbgrp.Add(tb2_h_tr1_td1_tab1);
            dbgrp.Add(tb2_h_tr1_td1_tab2);


            // Zero cell padding lets the group use the full cell; the inner tables carry their own
            // padding.
            tb2_h_tr1.Cells.Add(dbgrp).Padding = 0;

            //-----------

            Cell tb2_h_tr1_td2 = tb2_h_tr1.Cells.Add("FOR COURT USE ONLY", Font.TimesItalic, 8, 1, 3);
            tb2_h_tr1_td2.Align = CellAlign.Center;
            tb2_h_tr1_td2.VAlign = CellVAlign.Top;

            //============================== Court Info ================================================

            Table tb2_h_tr2_td1 = new Table(0, 0, 348.48F, 43.2F);
            tb2_h_tr2_td1.Columns.Add(60);
            // Second column takes the remaining width: 348.48 - 60 = 288.48.
            tb2_h_tr2_td1.Columns.Add(tb2_h_tr2_td1.Width - tb2_h_tr2_td1.Columns[0].Width);
            tb2_h_tr2_td1.BorderWidth = 0;
            tb2_h_tr2_td1.Padding = 1;

            Row court_r1 = tb2_h_tr2_td1.Rows.Add();
            // Spans both columns so the court line is not squeezed into the 60-point label column.
            court_r1.Cells.Add(string.Format("Superior Court Of The State of California, County of {0}", mCaseData.CourtInfo.County), mDefaultFont, 8).ColumnSpan = 2;
            Row court_r2 = tb2_h_tr2_td1.Rows.Add();
            Cell court_r2_c1 = court_r2.Cells.Add("STREET ADDRESS:", mDefaultFont, 5);
            court_r2_c1.Align = CellAlign.Right;
            Cell court_r2_c2 = court_r2.Cells.Add(string.Format("{0} {1}", mCaseData.CourtInfo.Address.Street, mCaseData.CourtInfo.Address.Street2), mDefaultFont, 5);
            court_r2_c2.Align = CellAlign.Left;

            Row court_r3 = tb2_h_tr2_td1.Rows.Add();
            Cell court_r3_c1 = court_r3.Cells.Add("MAILING ADDRESS:", mDefaultFont, 5);
            court_r3_c1.Align = CellAlign.Right;
            Cell court_r3_c2 = court_r3.Cells.Add(string.Format("{0} {1}", mCaseData.CourtInfo.MailingAddress.Street, mCaseData.CourtInfo.MailingAddress.Street2), mDefaultFont, 5);
            court_r3_c2.Align = CellAlign.Left;

            Row court_r4 = tb2_h_tr2_td1.Rows.Add();
            Cell court_r4_c1 = court_r4.Cells.Add("CITY AND ZIP CODE:", mDefaultFont, 5);
            court_r4_c1.Align = CellAlign.Right;
            Cell court_r4_c2 = court_r4.Cells.Add(string.Format("{0} {1}", mCaseData.CourtInfo.Address.City, mCaseData.CourtInfo.Address.Zip), mDefaultFont, 5);
            court_r4_c2.Align = CellAlign.Left;

            Row court_r5 = tb2_h_tr2_td1.Rows.Add();
            Cell court_r5_c1 = court_r5.Cells.Add("BRANCH NAME:", mDefaultFont, 5);
            court_r5_c1.Align = CellAlign.Right;
            Cell court_r5_c2 = court_r5.Cells.Add(mCaseData.CourtInfo.AgencyBranch, mDefaultFont, 5);
            court_r5_c2.Align = CellAlign.Left;


            tb2_h_tr2.Cells.Add(tb2_h_tr2_td1);

            //--------------

            float petitionerTableHeight = 43.2F;
            // Two columns, 83.04 + 265.44 = 348.48: small labels at the bottom of the cell and
            // names in bold.
            Table tb2_h_tr4_td1_tab1 = new Table(0, 0, 348.48F, petitionerTableHeight);
            tb2_h_tr4_td1_tab1.Padding = 1;
            tb2_h_tr4_td1_tab1.Columns.Add(83.04F);
            tb2_h_tr4_td1_tab1.Columns.Add(265.44F);
            tb2_h_tr4_td1_tab1.BorderWidth = 0;

            //row1
            Row wksdataRow10 = tb2_h_tr4_td1_tab1.Rows.Add();

            Cell tr4td2 = wksdataRow10.Cells.Add("PETITIONER:", Font.TimesRoman, 5);
            tr4td2.VAlign = ceTe.DynamicPDF.CellVAlign.Bottom;
            Cell tr4td3 = wksdataRow10.Cells.Add(string.Format("{0}", petitioner.NameOrRole), Font.TimesBold, 10);

            //row2
            Row wksdataRow11 = tb2_h_tr4_td1_tab1.Rows.Add();

            Cell tr5td1 = wksdataRow11.Cells.Add("RESPONDENT:", Font.TimesRoman, 5);
            tr5td1.VAlign = ceTe.DynamicPDF.CellVAlign.Bottom;
            Cell tr5td2 = wksdataRow11.Cells.Add(string.Format("{0}", mCaseData.RespondentData.NameOrRole), Font.TimesBold, 10);

            
            //row3
            Row wksdataRow12 = tb2_h_tr4_td1_tab1.Rows.Add();

            Cell tr3td5 = wksdataRow12.Cells.Add("NUMBER OF MINOR CHILDREN:", Font.TimesRoman, 5);
            tr3td5.VAlign = ceTe.DynamicPDF.CellVAlign.Bottom;
            // Shows the count of children in the case data, 0 when the list is empty.
            Cell tr5td6 = wksdataRow12.Cells.Add(string.Format("{0}", mCaseData.Children.Count), Font.TimesBold, 10);

            tb2_h_tr4_td1_tab1.Height = tb2_h_tr4_td1_tab1.GetRequiredHeight();
            tb2_h_tr3.Cells.Add(tb2_h_tr4_td1_tab1).Padding = 3;

            //------------

            StringBuilder sb2 = new StringBuilder();
            // Title is centered; the subtitle goes on its own smaller line only when it is
            // non-empty.
            sb2.AppendFormat("<P Align='center'>{0}", title);

            if (subtitle != null && subtitle != "")
                sb2.AppendFormat("<P Align='center'><Font PointSize='8'>{0}</FONT>", subtitle);

                        
            FormattedTextArea ffta_title = new FormattedTextArea(sb2.ToString(), 0, 0, leftColWidth, 32.4F, new FormattedTextAreaStyle(mDefaultFontFamily, 11f, false));
            ffta_title.Height = ffta_title.GetRequiredHeight();

            tb2_h_tr4.Cells.Add(ffta_title);


            // Same case number markup as the other headers: label only when no number is set.
            System.Text.StringBuilder caseNumber1 = new StringBuilder("<Font PointSize='5'>CASE NUMBER:</FONT>");

            string caseStr1 = mCaseData.CaseNumber;
            if (caseStr1 != null && caseStr1 != "")
            {
                caseNumber1.Append("<P Align='center'>");
                caseNumber1.Append(string.Format("<B>{0}</B>", caseStr1));
            }

            FormattedTextArea ffta1 = new FormattedTextArea(caseNumber1.ToString(), 0, 0, 191.52F, 32.4F, new FormattedTextAreaStyle(mDefaultFontFamily, 11f, false));
            ffta_title.Height = ffta_title.GetRequiredHeight();
            tb2_h_tr4.Cells.Add(ffta1);

            // Final size is fitted to the contents so callers can use Y + Height as the first free
            // line.
            tb2.Height = tb2.GetRequiredHeight();
            tb2.Width = tb2.GetRequiredWidth();

            pg.Elements.Add(tb2);

            return tb2;
        }

        /// <summary>
        /// Variant court header with narrower columns (288 + 252 = 540) and 0.5 padding. The right
        /// cell of row 1 is a labeled court-information table instead of the court-use box. Rows 2
        /// and 3 get no cells, and row 4 holds the title and case number.
        /// </summary>
        protected virtual Table addDissomasterCourtFormHeader(Page pg, string title, string subtitle)
        {
            var petitioner = mCaseData.PetitionerComposite;
            var padding = 0.5F;
            float leftColWidth = 288F;

            //============================= Header ==========================================

            Table tb2 = new Table(0, 0, 540, 300);
            tb2.Padding = padding;
            tb2.Columns.Add(leftColWidth);
            tb2.Columns.Add(252F);

            ceTe.DynamicPDF.PageElements.Row tb2_h_tr1 = tb2.Rows.Add();
            ceTe.DynamicPDF.PageElements.Row tb2_h_tr2 = tb2.Rows.Add();
            ceTe.DynamicPDF.PageElements.Row tb2_h_tr3 = tb2.Rows.Add();
            ceTe.DynamicPDF.PageElements.Row tb2_h_tr4 = tb2.Rows.Add();

            //--------------------
            
            var attTblHeight = 66.24F;
            // Preparer block split 216 + 72 between name-and-address and phone.
            var tb2_h_tr1_td1_tab1 = new Table(0, 0, 288F, attTblHeight);
            tb2_h_tr1_td1_tab1.Padding = padding;
            tb2_h_tr1_td1_tab1.Columns.Add(216F);
            tb2_h_tr1_td1_tab1.Columns.Add(72F);
            tb2_h_tr1_td1_tab1.BorderWidth = 0;

            var sb = new System.Text.StringBuilder();

            var att = mCaseData.Attorney;

            string fullName = string.Format("{0} {1}", att.Name, att.Surname);
            string agency = att.Agency;
            string street = att.Address.Street;
            string street21 = att.Address.Street2;//Line2
            string city = att.Address.City;
            string state = att.Address.State;
            string zip = att.Address.Zip;
            string phone = att.Phone;
            var legalRole = mCaseData.PrimaryClient.NameOrRole;
            string comma = (string.IsNullOrEmpty(city) || string.IsNullOrEmpty(state)) ? "" : ",";

            sb.AppendFormat("<P><B>{0}</B></P>", fullName);
            sb.AppendFormat("<P><B>{0}</B></P>", agency);
            sb.AppendFormat("<P><B>{0}</B></P>", street);
            if (street21 != null && street21 != "")
                sb.AppendFormat("<P><B>{0}</B></P>", street21);
            sb.AppendFormat("<P><B>{0}{1} {2} {3}</B></P>", city, comma, state, zip);
          
            Row tr2 = tb2_h_tr1_td1_tab1.Rows.Add();

            string attorneyRole = getAgentRole();
            FormattedTextArea tbl_tr1_l1 = new FormattedTextArea(string.Format("<FONT PointSize='5'>{0} <I>(NAME AND ADDRESS)</I>:</FONT>{1}", attorneyRole, sb.ToString()), 0, 0, 216F - 2 * padding, attTblHeight, mDefaultFontFamily, 10F, false);
            tbl_tr1_l1.Height = tbl_tr1_l1.GetRequiredHeight();

            tr2.Cells.Add(tbl_tr1_l1);
            tr2.Cells.Add(new FormattedTextArea(string.Format("<FONT PointSize='5'>TELEPHONE NO:</FONT><P><B>{0}</B>", phone), 0, 0, 72F - 2 * padding, attTblHeight, mDefaultFontFamily, 10F, false));
            tb2_h_tr1_td1_tab1.Height = tb2_h_tr1_td1_tab1.GetRequiredHeight();

            //----------
            var tb2_h_tr1_td1_tab2 = new Table(0, tb2_h_tr1_td1_tab1.Height + 1, 288F, 10F);
            tb2_h_tr1_td1_tab2.Padding = padding;
            tb2_h_tr1_td1_tab2.Columns.Add(216F);
            tb2_h_tr1_td1_tab2.BorderWidth = 0;

            Row tb2_h_tr1_td1_tab2_tr1 = tb2_h_tr1_td1_tab2.Rows.Add();

            tb2_h_tr1_td1_tab2_tr1.Cells.Add(getAttorneyRoleText(padding));

            tb2_h_tr1_td1_tab2.Height = tb2_h_tr1_td1_tab2.GetRequiredHeight();


            // Height covers both inner tables plus the 1-point gap between them.
            var dbgrp = new AreaGroup(288F, tb2_h_tr1_td1_tab1.Height + tb2_h_tr1_td1_tab2.Height + 1F);
            dbgrp.Add(tb2_h_tr1_td1_tab1);
            dbgrp.Add(tb2_h_tr1_td1_tab2);
            tb2_h_tr1.Cells.Add(dbgrp).Padding = 0;
                        
            // right corner - this court box differs from the original court forms
            var courtHdrCol1 = AddCourtInfoToDissoMasterHeader(padding);
            tb2_h_tr1.Cells.Add(courtHdrCol1);

            //============================== Title & Case Number ================================================
                        
            StringBuilder sb2 = new StringBuilder();
            sb2.AppendFormat("<P Align='center'>{0}", title);

            if (subtitle != null && subtitle != "")
                sb2.AppendFormat("<P Align='center'><Font PointSize='8'>{0}</FONT>", subtitle);

            FormattedTextArea ffta_title = new FormattedTextArea(sb2.ToString(), 0, 0, leftColWidth, 32.4F, new FormattedTextAreaStyle(mDefaultFontFamily, 11f, false));
            ffta_title.Height = ffta_title.GetRequiredHeight();

            tb2_h_tr4.Cells.Add(ffta_title);


            StringBuilder caseNumber = new StringBuilder("<Font PointSize='5'>CASE NUMBER:</FONT>");

            string caseStr = mCaseData.CaseNumber;
            if (caseStr != null && caseStr != "")
            {
                caseNumber.Append("<P Align='center'>");
                caseNumber.Append(string.Format("<B>{0}</B>", caseStr));
            }

            FormattedTextArea ffta = new FormattedTextArea(caseNumber.ToString(), 0, 0, 252F, 32.4F, new FormattedTextAreaStyle(mDefaultFontFamily, 11f, false));
            ffta_title.Height = ffta_title.GetRequiredHeight();
            tb2_h_tr4.Cells.Add(ffta);


            tb2.Height = tb2.GetRequiredHeight();
            tb2.Width = tb2.GetRequiredWidth();

            pg.Elements.Add(tb2);

            return tb2;
        }

        /// <summary>
        /// Builds the right-hand court table: an 80-point label column and a 208-point value column
        /// (288 - 80), with rows for the court line, name, street, optional city and zip, mailing
        /// street, optional mailing city and zip, and branch.
        /// </summary>
        private Table AddCourtInfoToDissoMasterHeader(float padding)
        {
            var dissoMasterHdr = new Table(0, 0, 288F, 80F);
            dissoMasterHdr.Columns.Add(80);
            dissoMasterHdr.Columns.Add(dissoMasterHdr.Width - dissoMasterHdr.Columns[0].Width);
            dissoMasterHdr.BorderWidth = 0;
            dissoMasterHdr.Padding = 1;

            var courtHdrRow = dissoMasterHdr.Rows.Add();
            // Spans both columns; its width is 250 minus padding on both sides, e.g. 249 for
            // padding 0.5.
            courtHdrRow.Cells.Add(new FormattedTextArea($"Superior Court Of The State of California,County of {mCaseData.CourtInfo.County}", 0, 0, 250F - 2F * padding, 10F, mDefaultFontFamily, 8F, false)).ColumnSpan = 2;

            var courtNameRow = dissoMasterHdr.Rows.Add();
            var courtNameCell = courtNameRow.Cells.Add("COURT NAME:", mDefaultFont, 7);
            courtNameCell.Align = CellAlign.Left;
            
            var courtValue = courtNameRow.Cells.Add(mCaseData.CourtInfo.AgencyName, mDefaultFont, 7);
            courtValue.Align = CellAlign.Left;

            var courtStreetRow = dissoMasterHdr.Rows.Add();
            var courtStreetCell = courtStreetRow.Cells.Add("STREET ADDRESS:", mDefaultFont, 7);
            courtStreetCell.Align = CellAlign.Left;

            var courtStreetValue = courtStreetRow.Cells.Add(mCaseData.CourtInfo.Address.Street, mDefaultFont, 7);
            courtStreetValue.Align = CellAlign.Left;

            // The city/zip row is added only when at least one of them is non-blank, so an empty
            // address takes no vertical space.
            if (!string.IsNullOrWhiteSpace(mCaseData.CourtInfo.Address.City) || !string.IsNullOrWhiteSpace(mCaseData.CourtInfo.Address.Zip))
            {
                var cityZip = dissoMasterHdr.Rows.Add();
                // Empty label cell keeps the city and zip under the value column.
                cityZip.Cells.Add("", mDefaultFont, 7);

                var cityZipValue = cityZip.Cells.Add(new FormattedTextArea($"{mCaseData.CourtInfo.Address.City} {mCaseData.CourtInfo.Address.Zip}", 0, 0, 213.84F - 2F * padding, 7F, mDefaultFontFamily, 7F, false));
                cityZipValue.Align = CellAlign.Left;
            }

            var mailingAddrRow = dissoMasterHdr.Rows.Add();
            var mailingAddrCell = mailingAddrRow.Cells.Add("MAILING ADDRESS:", mDefaultFont, 7);
            mailingAddrCell.Align = CellAlign.Left;

            var mailingAddrCellValue = mailingAddrRow.Cells.Add(mCaseData.CourtInfo.MailingAddress.Street, mDefaultFont, 7);
            mailingAddrCellValue.Align = CellAlign.Left;

            // Same rule for the mailing address: its city/zip row appears only if either part has
            // text.
            if (!string.IsNullOrWhiteSpace(mCaseData.CourtInfo.MailingAddress.City) || !string.IsNullOrWhiteSpace(mCaseData.CourtInfo.MailingAddress.Zip))
            {
                var mailCityZipRow = dissoMasterHdr.Rows.Add();
                mailCityZipRow.Cells.Add("", mDefaultFont, 7);
                var mailCityZipCell = mailCityZipRow.Cells.Add(new FormattedTextArea($"{mCaseData.CourtInfo.MailingAddress.City} {mCaseData.CourtInfo.MailingAddress.Zip}", 0, 0, 213.84F - 2F * padding, 7F, mDefaultFontFamily, 7F, false));
                mailCityZipCell.Align = CellAlign.Left;
            }

            var branchRow = dissoMasterHdr.Rows.Add();
            var branchRowCell = branchRow.Cells.Add("BRANCH NAME:", mDefaultFont, 7);
            branchRowCell.Align = CellAlign.Left;
            var branchRowCellValue = branchRow.Cells.Add(mCaseData.CourtInfo.AgencyBranch, mDefaultFont, 7);
            branchRowCellValue.Align = CellAlign.Left;

            return dissoMasterHdr;
        }

        /// <summary>
        /// Header used when court-form headers are off: a borderless single-column table with the
        /// centered title, and a rule along its bottom edge.
        /// </summary>
        protected virtual Table addShortHeader(Page pg, string title, string subtitle)
        {
            // Width is headerCol1Width + headerCol2Width = 348.84 + 191.52 = 540.36.
            Table tb2 = new Table(0, 0, headerCol1Width + headerCol2Width, 300);
            tb2.BorderWidth = 0;
            tb2.Align = TextAlign.Center;
            tb2.Padding = 4;

            Row tb2_h_tr1 = tb2.Rows.Add();
            // One column as wide as the table; the row added above picks it up when its cell is
            // added.
            tb2.Columns.Add(tb2.Width);

            //============================== Title ==========================================

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<P Align='center'>{0}", title);

            if (subtitle != null && subtitle != "")
                sb.AppendFormat("<P Align='center'><Font PointSize='8'>{0}</FONT>", subtitle);

            FormattedTextArea ffta = new FormattedTextArea(sb.ToString(), 0, 0, tb2.Width, 32.4F, new FormattedTextAreaStyle(mDefaultFontFamily, 11f, false));
            ffta.Height = ffta.GetRequiredHeight();

            tb2_h_tr1.Cells.Add(ffta);

            tb2.Height = tb2.GetRequiredHeight();
            tb2.Width = tb2.GetRequiredWidth();

            // The rule is placed from the fitted height, so it lands just under the title however
            // many lines the title wraps to.
            pg.Elements.Add(new Line(0, tb2.Y + tb2.Height, tb2.Width, tb2.Y + tb2.Height, mDefBorderWidth));
            pg.Elements.Add(tb2);


            return tb2;
        }

        /// <summary>
        /// Column widths shared by the short and continuation headers.
        /// </summary>
        protected float headerCol1Width
        {
            get
            {
                return 348.84F;
            }
        }

        protected float headerCol2Width
        {
            get
            {
                return 191.52F;
            }
        }

        /// <summary>
        /// Header for pages after the first when court-form headers are on: party names and the
        /// case number, with no preparer or court block. Names here are Name plus Surname, not
        /// NameOrRole as on the first page.
        /// </summary>
        protected virtual Table addContinuationHeader(Page pg)
        {
            var petitioner = mCaseData.PetitionerComposite;
            var padding = 4F;

            //============================= Header ==========================================

            Table continuationHdr = new Table(0, 0, 540, 300);
            continuationHdr.Padding = padding;
            continuationHdr.Columns.Add(headerCol1Width);
            continuationHdr.Columns.Add(headerCol2Width);

            Row continuationHdrRow = continuationHdr.Rows.Add();


            //------------

            var petitionerHdrTable = new Table(0, 0, 348.48F, 43.2F);
            petitionerHdrTable.Padding = 1;
            petitionerHdrTable.Columns.Add(83.04F);
            petitionerHdrTable.Columns.Add( 265.44F);
            petitionerHdrTable.BorderWidth = 0;


            //row1
            var petitionerHdrRow1 = petitionerHdrTable.Rows.Add();
            var petitionerLabel = petitionerHdrRow1.Cells.Add("PETITIONER:", Font.TimesRoman, 5);
            petitionerLabel.VAlign = ceTe.DynamicPDF.CellVAlign.Bottom;
            
            var petitionerValue = petitionerHdrRow1.Cells.Add(string.Format("{0} {1}", petitioner.Name, petitioner.Surname), Font.TimesBold, 10);


            //row2
            var petitionerHdrRow2 = petitionerHdrTable.Rows.Add();

            var petitionerLabelRow2 = petitionerHdrRow2.Cells.Add("RESPONDENT:", Font.TimesRoman, 5);
            petitionerLabelRow2.VAlign = ceTe.DynamicPDF.CellVAlign.Bottom;

            var petitionerValueRow2 = petitionerHdrRow2.Cells.Add(string.Format("{0} {1}", mCaseData.RespondentData.Name, mCaseData.RespondentData.Surname), Font.TimesBold, 10);

            petitionerHdrTable.Height = petitionerHdrTable.GetRequiredHeight();
            continuationHdrRow.Cells.Add(petitionerHdrTable).Padding = 3;

            //-----------

            var caseNumber = new StringBuilder("<Font PointSize='5'>CASE NUMBER:</FONT>");

            string caseStr = mCaseData.CaseNumber;
            if (caseStr != null && caseStr != "")
            {
                caseNumber.Append("<P Align='center'>");
                caseNumber.Append(string.Format("<B>{0}</B>", caseStr));
            }

            // Case number area matches the right column width, 191.52 points.
            var caseNumberValueCell = new FormattedTextArea(caseNumber.ToString(), 0, 0, continuationHdr.Columns[1].Width, 32.4F, new FormattedTextAreaStyle(mDefaultFontFamily, 11f, false));
            caseNumberValueCell.Height = caseNumberValueCell.GetRequiredHeight();
            continuationHdrRow.Cells.Add(caseNumberValueCell);

            continuationHdr.Height = continuationHdr.GetRequiredHeight();
            continuationHdr.Width = continuationHdr.GetRequiredWidth();

            pg.Elements.Add(continuationHdr);

            return continuationHdr;
            
        }
       
        /// <summary>
        /// Zero-size header for continuation pages without court forms, so content placed at hdr.Y
        /// + hdr.Height + mDefaultVSpacing starts at 0 + 0 + 10 = 10.
        /// </summary>
        protected virtual Table emptyHeader()
        {
            return new Table(0, 0, 0, 0);
        }

        /// <summary>
        /// Result of addSection. Being a struct, it is copied on return and assignment. Page is the
        /// last page written to, and NewPage tells whether any page was added.
        /// </summary>
        protected struct Section
        {
            public Table Header;
            public Table Data;
            public Page Page;
            public bool NewPage;
            /// <summary>
            /// Measured on Data, the first data fragment placed, not on overflow fragments on later
            /// pages.
            /// </summary>
            public float Bottom { get { return this.Data.Y + this.Data.Height; } }
        }

        /// <summary>
        /// Builds a one-row table of bold titles at top, one cell per non-null title. A spanned
        /// title takes the summed width of the columns it covers.
        /// </summary>
        protected virtual Table createSectionHeaderTable(float top, ColInfo colInfo)
        {
            Table ct = createTable(colInfo.Widths);
            ct.Y = top;
            ct.BorderWidth = 0;
            ct.Padding = 0;

            Row r = ct.Rows.Add();

            // i walks titles and colIdx walks physical columns; they drift apart once a span is
            // larger than 1.
            for (int i = 0, colIdx = 0; i < colInfo.Titles.Length; i++)
            {
                // A span counts only when Spans exists, has an entry for this title, and that
                // entry is above 1; otherwise the title takes one column.
                bool spanned = (colInfo.mSpans != null && i < colInfo.mSpans.Length && colInfo.mSpans[i] > 1);
                int span = spanned ? colInfo.mSpans[i] : 1;

                if (colInfo.Titles[i] != null)
                {
                    float w = colInfo.Widths[colIdx];

                    if (spanned)
                    {
                        // Example with widths {235, 83.16, 83.16, 138.68} and spans {1, 3}: the
                        // second title starts at colIdx 1 and gets 83.16 + 83.16 + 138.68 = 305
                        // points.
                        for (int j = colIdx + 1; j < (colIdx + colInfo.mSpans[i]); j++)
                        {
                            w += colInfo.Widths[j];
                        }
                    }

                    // Starts 1 point high and is then grown to the height its wrapped text needs.
                    FormattedTextArea t = new FormattedTextArea(string.Format("<B>{0}</B>", colInfo.Titles[i]), 0, 0, w, 1, this.mDefaultFontFamily, this.mHeaderSectionFontSize, false);
                    t.Height = t.GetRequiredHeight();

                    Cell c = r.Cells.Add(t);

                    if (spanned)
                    {
                        c.ColumnSpan = span;
                    }
                }

                // Advances even for a null title, so the next title's width lookup skips the
                // columns of the one left out.
                colIdx += spanned ? colInfo.mSpans[i] : 1;
            }

            ct.Height = ct.GetRequiredHeight();
            ct.Width = ct.GetRequiredWidth();

            return ct;
        }

        /// <summary>
        /// Builds one row per inner array, each cell a FormattedTextArea as wide as its column; row
        /// entries are read as markup, and each row may have no more entries than Widths.
        /// </summary>
        protected virtual Table createDataTable(float top, ColInfo colInfo, String[][] data, float fontSize, float padding = 0)
        {
            Table ct = createTable(colInfo.Widths);
            ct.Y = top;
            ct.BorderWidth = 0;
            ct.Padding = 0;


            foreach (String[] row in data)
            {
                Row r = ct.Rows.Add();

                for (int i = 0; i < row.Length; i++)
                {
                    var colVal = row[i];

                    if (colInfo.Colors != null)
                    {
                        // Missing or null color entries leave the value as it is; with
                        // mDefaultColColors only columns 1 and 2 are wrapped in a FONT tag.
                        string clr = (i < colInfo.Colors.Length ? colInfo.Colors[i] : null);

                        if (clr != null)
                        {
                            colVal = string.Format("<FONT Color='{0}'>{1}</FONT>", clr, colVal);
                        }
                    }
                    
                    // Values containing the check or box symbol switch to ZapfDingbats and grow by
                    // 4 points, e.g. 8 becomes 12.
                    var fontFamilyToUse = colVal.Contains("✔") || colVal.Contains("❑") ? FontFamily.ZapfDingbats : mDefaultFontFamily;

                    var formattedFontSize = colVal.Contains("✔") || colVal.Contains("❑") ? fontSize + 4 : fontSize;

                    var ctcell = new FormattedTextArea(colVal, 0, 0, colInfo.Widths[i], 1, fontFamilyToUse, formattedFontSize, false);
                    ctcell.Height = ctcell.GetRequiredHeight();

                    r.Cells.Add(ctcell);
                }
            }

            ct.Height = ct.GetRequiredHeight();
            ct.Width = ct.GetRequiredWidth();

            return ct;
        }

        /// <summary>
        /// Convenience overload that does not allow spanning pages.
        /// </summary>
        protected virtual Section addSection(Document doc, Page pg, float top, ColInfo colInfo, String[][] data)
        {
            return addSection(doc, pg, top, colInfo, data, false);
        }

        protected virtual Section addSection(Document doc, Page pg, float top, ColInfo colInfo, String[][] data, bool allowSpanPages)
        {
            return addSection(doc, pg, top, colInfo, data, allowSpanPages, 0);
        }

        /// <summary>
        /// Fills in the font size as mDataFontSize plus the case's RelativeReportFontSize, e.g. 8 +
        /// 1 = 9.
        /// </summary>
        protected virtual Section addSection(Document doc, Page pg, float top, ColInfo colInfo, String[][] data, bool allowSpanPages, float padding)
        {
            return addSection(doc, pg, top, colInfo, data, allowSpanPages, 0, this.mDataFontSize + this.mCaseData.RelativeReportFontSize);
        }

        /// <summary>
        /// Places an optional title row, a rule and a data table at top. If pages may not be
        /// spanned and the table would end below the usable bottom, everything moves to a new page.
        /// Rows that still do not fit then flow onto as many extra pages as needed.
        /// </summary>
        protected virtual Section addSection(Document doc, Page pg, float top, ColInfo colInfo, String[][] data, bool allowSpanPages, float padding, float fontSize)
        {
            // Data starts below the title at header bottom + 1 + 3 + border width; with a title at
            // 100 and 12 points high, that is 100 + 12 + 1 + 3 + 1 = 117.
            const float HEADER_LINE_VPAD = 1F;
            const float HEADER_BASE_VPAD = 3F;

            Section retval = new Section();
            Table ct;
            Table content;

            retval.NewPage = false;
            retval.Page = pg;

            float nextFreeY = top;

            if (colInfo.Titles != null)
            {
                retval.Header = createSectionHeaderTable(top, colInfo);

                nextFreeY = retval.Header.Y + retval.Header.Height + HEADER_LINE_VPAD + HEADER_BASE_VPAD + mDefBorderWidth;
            }

            retval.Data = content = createDataTable(nextFreeY, colInfo, data, fontSize, padding);

            // Lowest y content may reach: 710 - 2 - 0 = 708 by default.
            float maxBottomPadding = this.mFooterTop - 2 - mReserveredBottomSpace;

            // Without page spanning, a section that would cross the limit starts on a fresh page
            // instead of splitting at the bottom of this one.
            if (!allowSpanPages && retval.Bottom > maxBottomPadding)
            {
                Table hdr = null;
                retval.Page = addPage(doc, out hdr);
                retval.NewPage = true;

                // Also rewrites top, so the title and data restart 10 points under the new page's
                // header.
                nextFreeY = (top = hdr.Y + hdr.Height + this.mDefaultVSpacing);

                if (retval.Header != null)
                {
                    retval.Header.Y = top;
                    nextFreeY = retval.Header.Y + retval.Header.Height + HEADER_LINE_VPAD + HEADER_BASE_VPAD + mDefBorderWidth;
                }

                content.Y = nextFreeY;
            }

            if (retval.Header != null)
            {
                retval.Page.Elements.Add(retval.Header);

                // Rule sits 1 point below the title row, across the full 540-point width.
                float yLine = retval.Header.Y + retval.Header.Height + HEADER_LINE_VPAD;

                retval.Page.Elements.Add(new Line(0, yLine, 540, yLine, mDefBorderWidth));
            }

            // Height is capped at the space left on the page; rows beyond it are then returned by
            // GetOverflowRows.
            content.Height = Math.Min(content.GetRequiredHeight(), maxBottomPadding - content.Y);
            retval.Page.Elements.Add(content);

            // content now holds only the rows that did not fit, or null when all of them did.
            content = content.GetOverflowRows();

            // Even when page spanning is off, a table too long for a whole page still continues
            // here across further pages.
            while (content != null)
            {
                Table hdr = null;
                retval.Page = addPage(doc, out hdr);
                retval.NewPage = true;
                content.Y = hdr.Y + hdr.Height + this.mDefaultVSpacing;
                // Each continuation fragment gets the full height from under the page header down
                // to the limit.
                content.Height = maxBottomPadding - content.Y;

                retval.Page.Elements.Add(content);

                content = content.GetOverflowRows();
            }

            return retval;
        }

        /// <summary>
        /// Adds a Letter page with 36-point margins and a 54-point bottom margin, draws the
        /// first-page header chosen by ShowCourtFormHeader, and returns the header through hdr so
        /// callers can start below it.
        /// </summary>
        protected virtual Page addFirstPage(Document doc, string title, string subtitle, bool addBookmark, out Table hdr)
        {
            Page pg = new Page(PageSize.Letter, 36);
            pg.Dimensions.BottomMargin = 54;

            doc.Pages.Add(pg);


            hdr = this.mCaseData.ShowCourtFormHeader ? addCourtFormHeader(pg, title, subtitle) : addShortHeader(pg, title, subtitle);

            // A bookmark is added only when requested and an outline was captured by Generate.
            if (addBookmark && this.mDocumentOutline != null)
                pg.Elements.Add(new Bookmark(title, 0, 0, this.mDocumentOutline));

            this.mReportPageCount++;

            return pg;
        }

        /// <summary>
        /// Adds a continuation page with the same size and margins as the first page. The header is
        /// the continuation header with court forms, or a zero-size table without them, so hdr is
        /// never null.
        /// </summary>
        protected virtual Page addPage(Document doc, out Table hdr)
        {
            Page pg = new Page(PageSize.Letter, 36);
            pg.Dimensions.BottomMargin = 54;

            doc.Pages.Add(pg);

            hdr = this.mCaseData.ShowCourtFormHeader ? addContinuationHeader(pg) : emptyHeader();

            this.mReportPageCount++;
            return pg;
        }

        /// <summary>
        /// Adds a table that was already sized by the caller, then moves whatever rows overflow
        /// onto new pages placed 10 points below each new header.
        /// </summary>
        protected virtual void addTableToPage(Document document, Page page, Table inputTable, Table formHdr)
        {
            page.Elements.Add(inputTable);

            inputTable = inputTable.GetOverflowRows();

            if (inputTable != null)
            {
                inputTable.Y = formHdr.Y + formHdr.Height + mDefaultVSpacing;

                while (inputTable != null)
                {
                    Table hdr = null;
                    Page hdrPge = addPage(document, out hdr);                   
                    // Overflow pages get 15.25-point side margins instead of the default 36.
                    hdrPge.Dimensions.LeftMargin = 15.25F;
                    hdrPge.Dimensions.RightMargin = 15.25F;
                    inputTable.Y = hdr.Y + hdr.Height + mDefaultVSpacing;
                    this.ReportPageCount++;
                    hdrPge.Elements.Add(inputTable);

                    inputTable = inputTable.GetOverflowRows();
                }
            }
            
        }

      

        /// <summary>
        /// Builds the footer template: a rule at mFooterTop, the centered footer text and
        /// licensing-attorney line, right-aligned page numbering, timestamp and case file name, the
        /// footer image, and the version text.
        /// </summary>
        protected virtual Template createFormTemplate(string footerTxt)
        {
            //=============== Footer Template =============

            Template ft = new Template();

            float padding = 4F;
            ft.Elements.Add(new Line(0, mFooterTop, 540F, mFooterTop, mDefBorderWidth));


            string footer = "";
            var att = this.mCaseData.LicensingAttorney;
            // Joins the licensing attorney's name and agency with ", " when both exist, e.g.
            // "Name, Agency"; with only one present, that one stands alone.
            if (att.Name != null) footer += att.Name;
            if (att.Agency != null)
            {
                if (footer != null && footer.Length > 0) footer += ", ";
                footer += att.Agency;
            }

            // Both strings are HTML-encoded because FormattedTextArea reads its text as markup, so
            // characters such as < or & in them print as text.
            ft.Elements.Add(new FormattedTextArea(string.Format("<P Align='center'><B>{0}</B></P><P Align='center'><FONT PointSize='10'><B>{1}</B></FONT></P>", HttpUtility.HtmlEncode(footerTxt), HttpUtility.HtmlEncode(footer)), 0, mFooterTop + padding, 540F, 36F, mDefaultFontFamily, 11f, false));



            // DynamicPDF replaces the %%CP%% and %%TP%% tokens with the current page and total
            // page count when the document is drawn.
            PageNumberingLabel pl = new PageNumberingLabel("Page %%CP%% of %%TP%%", 0, mFooterTop + padding, 540F, 9F, ceTe.DynamicPDF.Font.TimesRoman, 8F, TextAlign.Right);
            ft.Elements.Add(pl);


            // Timestamp is taken when the template is built and formatted with the current
            // culture, e.g. "3/7/2025 4:05 PM" style output.
            ft.Elements.Add(new FormattedTextArea(string.Format("<P Align='right'><FONT PointSize='8'>{0}</FONT></P>", DateTime.Now.ToString("M/d/yyyy h:mm tt")), 0, pl.Y + pl.Height + 0.5F, 540F, 10F, mDefaultFontFamily, this.mDataFontSize, false));
            // Only the file name is shown; Path.GetFileName drops the directory part of
            // mCaseFilepath.
            ft.Elements.Add(new FormattedTextArea(string.Format("<P Align='right'><FONT PointSize='8'>{0}</FONT></P>", Path.GetFileName(mCaseFilepath)), 0, pl.Y + pl.Height + 12F, 540F, 10F, mDefaultFontFamily, this.mDataFontSize, false));

            if (mFooterImg != null)
                ft.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(mFooterImg, 0F, mFooterTop + padding, 1));


            // Starts 46 points from the left, beside the footer image.
            var footerFta = new FormattedTextArea(string.Format("<P>(Rev. Aug, 2024)</P><P>DissoMaster<FONT PointSize='4'><SUP Displacement='2'>TM</SUP></FONT> {0}</P>", this.mDmVersion), 46F, mFooterTop + padding, 270F, 36F, mDefaultFontFamily, 6F, false);
            
            ft.Elements.Add(footerFta);

            return ft;
        }


        /// <summary>
        /// Whole-number grouping with negatives in parentheses and no minus sign: 1234.6 gives
        /// "1,235", -1234 gives "(1,234)", 0 gives "0".
        /// </summary>
        internal static String format(decimal d)
        {
            return string.Format("{0:#,0;(#,0)}", d);
        }

        /// <summary>
        /// Same pattern with a leading dollar sign outside the format item, so -500 gives "$(500)".
        /// </summary>
        internal static String dollarFormat(decimal d)
        {
            return string.Format("${0:#,0;(#,0)}", d);
        }

        internal static String dollarDecimalFormat(decimal d)
        {
            return string.Format("${0:0.0,0}", d);
        }

        /// <summary>
        /// Up to two decimals, trailing zeros dropped: 1234.5 gives "1,234.5" and 2.0 gives "2".
        /// </summary>
        internal static String DoubleFormat(double d)
        {
            return string.Format("{0:#,0.##}", d);
        }

        /// <summary>
        /// Expects a value already in percent units; the sign is outside the braces, so 12.3 gives
        /// "12.30%".
        /// </summary>
        internal static String pctFormat(double d)
        {
            return string.Format("{0:0.00}%", d);
        }
        internal static String pctFormat(decimal d)
        {
            return string.Format("{0:0.00}%", d);
        }

        internal static String boolFormat(bool b)
        {
            return b ? "Yes" : "No";
        }

        /// <summary>
        /// Table sized to the sum of all the column widths, 1 point high, at the origin.
        /// </summary>
        protected Table createTable(float[] cols)
        {
            return createTable(0.0F, 0.0F, 0.0F, 1, cols);
        }

        protected Table createTable(float x, float y, float w, float h, float[] cols)
        {
            return createTable(x, y, w, h, cols, 0, cols.Length);
        }

        /// <summary>
        /// count acts as an exclusive end index, not a length: firstCol 1 and count 3 take cols[1]
        /// and cols[2]. When w is 0, the width becomes the sum of exactly those columns.
        /// </summary>
        protected Table createTable(float x, float y, float w, float h, float[] cols, int firstCol, int count)
        {
            if (w == 0)
            {
                for (int i = firstCol; i < count && i < cols.Length; i++)
                {
                    w += cols[i];
                }
            }


            Table ct = new Table(x, y, w, h);

            for (int i = firstCol; i < count && i < cols.Length; i++)
            {
                ct.Columns.Add(cols[i]);
            }

            return ct;
        }

      

        /// <summary>
        /// Chooses whether the five-argument formatPaymentAmt returns just the colored amount or
        /// "name pays amount".
        /// </summary>
        protected enum PaymentStringFlag
        {
            PaymentInDollars,
            PaymentWithPayorName
        }

        protected string createPaymentStr(west.util.BasePartnerReportComposite payor, decimal amt)
        {
            return createPaymentStr(payor, amt, true);
        }

        /// <summary>
        /// Checks run in order: invalid gives "Undefined", then a null payor or zero amount gives
        /// "No payment"; otherwise a colored "name pays $1,234" string in the payor's partner
        /// color.
        /// </summary>
        protected string createPaymentStr(west.util.BasePartnerReportComposite payor, decimal amt, bool valid)
        {
            if (!valid)
                return "Undefined";

            if (payor == null || amt == 0)
                return "No payment";

            string clr = payor.Id == payor.Case.PrimaryRelationship.Partner1.Id ? mDefaultP1Color : mDefaultP2Color;

            return string.Format("<FONT Color='{2}'>{0} pays {1}</FONT>", payor.NameOrRole, dollarFormat(amt), clr);
        }

        /// <summary>
        /// Returns an empty string for no payor or a zero amount, so the cell stays blank.
        /// </summary>
        protected string createPaidByStr(west.util.BasePartnerReportComposite payor, decimal amt)
        {
            if (payor == null || amt == 0)
                return "";

            string clr = payor.Id == payor.Case.PrimaryRelationship.Partner1.Id ? mDefaultP1Color : mDefaultP2Color;

            return string.Format("<FONT Color='{1}'>paid by {0}</FONT>", payor.NameOrRole, clr);
        }

        /// <summary>
        /// Only the sign of amt picks "Decrease" or "Increase"; the amount itself is not printed.
        /// </summary>
        protected string CreateNsiGdlText(west.util.BasePartnerReportComposite payor, decimal amt)
        {
            if (payor == null || amt == 0)
                return "";

            string clr = payor.Id == payor.Case.PrimaryRelationship.Partner1.Id ? mDefaultP1Color : mDefaultP2Color;

            if (amt < 0)
                return string.Format("<FONT Color='{1}'>Decrease For {0}</FONT>", payor.NameOrRole, clr);
            else
                return string.Format("<FONT Color='{1}'>Increase For {0}</FONT>", payor.NameOrRole, clr);
        }

        protected string formatPaymentAmt(west.util.BasePartnerReportComposite payor, decimal amt)
        {
            return formatPaymentAmt(payor, amt, true);
        }

        /// <summary>
        /// A null payor or zero amount gives an uncolored "$0"; otherwise the dollar amount is
        /// wrapped in the payor's color.
        /// </summary>
        protected string formatPaymentAmt(west.util.BasePartnerReportComposite payor, decimal amt, bool valid)
        {
            if (!valid)
                return "Undefined";

            if (payor == null || amt == 0)
                return dollarFormat(0);

            string clr = payor.Id == payor.Case.PrimaryRelationship.Partner1.Id ? mDefaultP1Color : mDefaultP2Color;

            return string.Format("<FONT Color='{1}'>{0}</FONT>", dollarFormat(amt), clr);
        }

        /// <summary>
        /// The feature check comes first, so a disabled feature shows "blocked" even when the value
        /// is also invalid. With no payor or zero amount, the flag picks "No payment" or "$0".
        /// </summary>
        protected string formatPaymentAmt(west.util.BasePartnerReportComposite payor, decimal amt, bool valid, bool isFeatureEnabled, PaymentStringFlag paymentFlag)
        {
            if (!isFeatureEnabled)
                return Blocked;

            if (!valid)
                return "Undefined";

            if (payor == null || amt == 0)
                return paymentFlag == PaymentStringFlag.PaymentWithPayorName ? "No payment" : dollarFormat(0);

            string clr = payor.Id == payor.Case.PrimaryRelationship.Partner1.Id ? mDefaultP1Color : mDefaultP2Color;

            var paymentInDollars = string.Format("<FONT Color='{1}'>{0}</FONT>", dollarFormat(amt), clr);

            var paymentWithPayerName = string.Format("<FONT Color='{2}'>{0} pays {1}</FONT>", payor.NameOrRole, dollarFormat(amt), clr);

            return paymentFlag == PaymentStringFlag.PaymentWithPayorName ? paymentWithPayerName : paymentInDollars;
        }

        /// <summary>
        /// Changes paymentTypes in place and returns the same array. Spousal rows are blocked when
        /// spousal support is excluded. Combined rows are blocked only when both spousal and child
        /// support are excluded, and child rows when child support is excluded; the child check
        /// reads only the first child's case and is skipped when there are no children.
        /// </summary>
        protected string[] FormatDataRow(GdlResultsReportComposite gdlResults, bool forSpouse, string[] paymentTypes, bool forChildSpouse = false)
        {
            if (forSpouse)
            {
                if (!gdlResults.Case.IncludeSpousalSupport)
                {
                    UpdateAmountField(paymentTypes);
                }
            }
            else if (forChildSpouse)
            {
                if (!gdlResults.Case.IncludeSpousalSupport && gdlResults.ChildrenCompositeList.Length > 0 && !gdlResults.ChildrenCompositeList[0].Case.IncludeChildSupport)
                {
                    UpdateAmountField(paymentTypes);
                }
            }
            else
            {
                if (gdlResults.ChildrenCompositeList.Length > 0 && !gdlResults.ChildrenCompositeList[0].Case.IncludeChildSupport)
                {
                    UpdateAmountField(paymentTypes);
                }
            }

            return paymentTypes;
        }

        /// <summary>
        /// Replaces entry 1, and entry 3 when the row has more than three entries, with the blocked
        /// marker; the array needs at least two entries.
        /// </summary>
        private static void UpdateAmountField(string[] paymentTypes)
        {
            paymentTypes[1] = Blocked;
            if(paymentTypes.Length > 3)
            {
                paymentTypes[3] = Blocked;
            }
        }

        /// <summary>
        /// Returns the rows unchanged unless the case asks to hide lines without input. Otherwise
        /// it drops rows whose entries 1 and 2 are both exactly "0". A "$0" from dollarFormat does
        /// not match, and each row needs at least three entries.
        /// </summary>
        protected string[][] HideNonInputtedLines(string[][] reportRows)
        {
            if (!this.mCaseData.HideNonInputtedLines)
            {
                return reportRows;
            }

            var filteredResults = reportRows.Where(column => !(column[1] == "0" && column[2] == "0"));

            return filteredResults.ToArray();
        }
    }
}

/*
 * Renders the collated federal and state tax forms of one scenario, guideline or proposed, into a
 * PDF, and can also describe those forms as a JSON tree. getCollatedFedForms and
 * getCollatedStateForms gather form data per partner from the scenario's support results. Generate
 * then takes one of three paths: it prints a note when both collections are empty, renders only
 * the form named by FormToSelect, or renders every form of the included jurisdictions. Each form
 * starts on a new page, and addFormToDoc carries its table onto further pages while rows overflow.
 * Both constructors call init, which sets the spacing, column widths and colors used for layout.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using west.util;
using west.familysupport;
using west.support;
using west.tax;

namespace west.reports
{
    class TaxFormsReport : DissomasterReportBase
    {

        private readonly string FormID_Form8812 = "Form8812";
        private bool mProposed;

        /// <summary>
        /// Selects the id prefix for the JSON nodes: "gdl" for guideline reports and "prop" for
        /// proposed ones.
        /// </summary>
        internal string Prefix
        {
            get
            {
                if (!mProposed)
                {
                    return "gdl";
                }
                return "prop";
            }
        }
        
        /// <summary>
        /// When set, Generate renders only this form, looked up first among federal forms and
        /// otherwise among state forms.
        /// </summary>
        internal string FormToSelect { get; set; }
        internal bool IncludeFed { get; set; }
        internal bool IncludeState { get; set; }
        /// <summary>
        /// Both outlines are found by exact title among the top-level outline entries and created
        /// on first use, so repeated reads return the same entry.
        /// </summary>
        internal Outline StateTaxOutline { get => getOrCreateOutlineUsingTitle("State Tax Forms"); }
        internal Outline FedTaxOutline { get => getOrCreateOutlineUsingTitle("Federal Tax Forms"); }

        private Outline getOrCreateOutlineUsingTitle(string title)
        {
            foreach (Outline outline in this.mDocumentOutline.ChildOutlines)
            {
                if (outline.Text == title)
                {
                    return outline;
                }
            }
            return this.mDocumentOutline.ChildOutlines.Add(title);
        }

        /// <summary>
        /// Passed to collateTaxFormData; init clears it for case years up to 2008.
        /// </summary>
        private bool mUsedFormsOnly = true;

        public TaxFormsReport(CaseReportComposite data, string dmver, string caseFilepath)
            : base(data, dmver, caseFilepath)
        {
            init();
        }

        public TaxFormsReport(CaseReportComposite data, string dmver, string caseFilepath, bool proposed)
            : base(data, dmver, caseFilepath)
        {
            mProposed = proposed;
            init();
        }

        private void init()
        {
            if (mCaseData.Year <= 2008)
                mUsedFormsOnly = false;

            this.mDefaultVSpacing = 7;
            // The three widths add up to 540 points, which is a Letter page width of 612 less the
            // two 36-point margins set in addFirstPage.
            this.mDefaultColWidths = new float[] { 351.36f, 94.32f, 94.32f };
            this.mDefaultColColors = new string[] { null, mDefaultP1Color, mDefaultP2Color };
            this.mHeaderSectionFontSize = 9;
            this.IncludeState = true;
            this.IncludeFed = true;
        }

        public override void Generate(Document doc)
        {
            base.Generate(doc);
            string title = mProposed ? "Proposed" : "Guideline";
            Template tpl = createFormTemplate(string.Format("DissoMaster Tax Forms ({0})", title));
            doc.Sections.Begin(tpl);
            
            var fedFormsTable = getCollatedFedForms(CalcStage.Final);
            var stateFormsTable = getCollatedStateForms(CalcStage.Final);

            // Check if any forms exist among the collated forms before
            // declaring this is not reportable.
            if (fedFormsTable.Count == 0
                && stateFormsTable.Count == 0)
            {
                Table tbl = null;
                Page pg = addFirstPage(doc, "DISSOMASTER TAX FORMS", mCaseData.Year.ToString() + " " + title + "(Yearly)", false, out tbl);

                FormattedTextArea fta = new FormattedTextArea("<p>NOTE: All taxes are disabled. There are no forms to display.</p>", 0, tbl.Y + tbl.Height + mDefaultVSpacing,
                                                          540, 0, new FormattedTextAreaStyle(mDefaultFontFamily, mDataFontSize, true));
                pg.Elements.Add(fta);
            }
            else
            {
                string pre = "";
                // Scenario names are added to the outline titles only in debug mode.
                if (Global.DebugMode) pre = mProposed ? "Proposed " : "Guideline ";

                if (!string.IsNullOrEmpty(FormToSelect))
                {
                    Table tbl = null;
                    // A key missing from the federal forms selects the state forms and outline. If
                    // the state forms lack it too, the indexer below throws KeyNotFoundException,
                    // which is logged at debug level and ends Generate after addPage has already
                    // added its page.
                    var result = fedFormsTable.ContainsKey(FormToSelect)
                        ? Tuple.Create(fedFormsTable, FedTaxOutline)
                        : Tuple.Create(stateFormsTable, StateTaxOutline);
                    Page pgFirst = addPage(doc, out tbl);
                    float top1 = tbl.Y + tbl.Height + mDefaultVSpacing;
                    try
                    {
                        addFormToDoc(doc, pgFirst, result.Item2, top1, result.Item1[FormToSelect]);
                    }
                    catch (KeyNotFoundException)
                    {
                        NLog.LogManager.GetCurrentClassLogger().Debug($"{FormToSelect} Tax Form not recognized");
                        return;
                    }
                }
                else
                {
                    // Each call adds its own top-level outline entry, even when its collection is
                    // empty.
                    if (IncludeFed)
                        addFormsToDoc(doc, $"{pre}Federal Tax Forms", fedFormsTable);
                    if (IncludeState)
                        addFormsToDoc(doc, $"{pre}State Tax Forms", stateFormsTable);                    
                }
            }
        }

        /// <summary>
        /// Places each form on its own page. The report's first page gets the titled header from
        /// addFirstPage, and later pages get the header from addPage. Forms are bookmarked under a
        /// collapsed outline entry that is newly created on every call.
        /// </summary>
        private void addFormsToDoc(Document doc, string outlineTitle, Dictionary<string, CollatedFormData> collatedFedForms)
        {
            Page pgFirst = null;
            Table tbl = null;
            Outline outline = mDocumentOutline.ChildOutlines.Add(outlineTitle);
            outline.Expanded = false;

            foreach (string key in collatedFedForms.Keys)
            {
                if (this.ReportPageCount == 0)
                {
                    pgFirst = addFirstPage(doc, "DISSOMASTER TAX FORMS", mCaseData.Year.ToString() + " " + (mProposed ? "Proposed" : "Guideline") + " (Yearly)", false, out tbl);
                }
                else
                {
                    pgFirst = addPage(doc, out tbl);
                }

                CollatedFormData form = collatedFedForms[key];
                float top1 = tbl.Y + tbl.Height + mDefaultVSpacing;

                addFormToDoc(doc, pgFirst, outline, top1, form);
            }
        }

        private string createTaxFormTitle(CollatedFormData form)
        {
            return "";
        }

        /// <summary>
        /// Draws the CtcAc2021 federal form above the current form and moves top down past it. Any
        /// failure, including a missing CtcAc2021 key, is logged and otherwise ignored. A missing
        /// key throws before anything is drawn, so top is then unchanged.
        /// </summary>
        private void AddCtcAc2021(Page pg, ref float top)
        {
            var collatedFedForms = getCollatedFedForms(CalcStage.Final);
            try
            {
                CollatedFormData form = collatedFedForms["CtcAc2021"];
                pg.Elements.Add(CreateFormTitle(form, pg, ref top));
                pg.Elements.Add(CreateFormTable(form, pg, ref top));

            }
            catch (Exception ex)
            {
                mLogger.Error("Missing formID in collated forms: {0} {1}", ex.Message, ex.StackTrace);
                // Ignore since we don't care about this item.
            }
        }

        /// <summary>
        /// Places a centered bold title one spacing below top across the page body, then moves top
        /// to the title's bottom edge.
        /// </summary>
        private TextArea CreateFormTitle(CollatedFormData form, Page pg, ref float top)
        {
            var top2 = top + mDefaultVSpacing;
            TextArea ta1 = new TextArea(form.Name, pg.Dimensions.LeftMargin, top2, pg.Dimensions.Body.Width, 10, Font.TimesBold);
            ta1.Align = TextAlign.Center;
            
            top = ta1.Y + ta1.Height;
            return ta1;
        }

        private Table CreateFormTable(CollatedFormData form, Page pg, ref float top)
        {
            var top2 = top + mDefaultVSpacing;
            // CtcAc2021 gets a fixed height of 140, leaving room for the form drawn after it on
            // the same page. Other forms stretch to one spacing above the footer, and the overflow
            // loop in addFormToDoc takes the rows that don't fit.
            var formHeight = form.ID.Equals("CtcAc2021") ? 140 : mFooterTop - top2 - mDefaultVSpacing;

            Table tbl = new Table(0, top2, pg.Dimensions.Body.Width, formHeight);
            // Column widths are 54 + 316.8 + 72 + 72 = 514.8 points; colDesc also sizes the
            // description text area.
            float colDesc = 316.8f;
            tbl.Columns.Add(54f);
            tbl.Columns.Add(colDesc);
            tbl.Columns.Add(72f);
            tbl.Columns.Add(72f);
            Row r = tbl.Rows.Add();
            r.Cells.Add("#", Font.TimesBold, mHeaderSectionFontSize);
            r.Cells.Add("Description", Font.TimesBold, mHeaderSectionFontSize);
            // The headers use the first two partners' names or roles, matching the two values on
            // each line.
            r.Cells.Add(mCaseData.Partners[0].NameOrRole, Font.TimesBold, mHeaderSectionFontSize).Align = CellAlign.Right;
            r.Cells.Add(mCaseData.Partners[1].NameOrRole, Font.TimesBold, mHeaderSectionFontSize).Align = CellAlign.Right;
            foreach (CollatedFormLine line in form.Data)
            {
                Row r2 = tbl.Rows.Add();
                
                // Heading and subheading lines become one bold cell spanning all four columns and
                // carry no values.
                if (line.Label.StartsWith("Subheading") || line.Label.StartsWith("Heading"))
                {
                    r2.Cells.Add(line.Description, Font.TimesBold, mHeaderSectionFontSize, 4);
                    continue;
                }

                string label = getLabelTrimmed(line.Label);

                r2.Cells.Add(label, mDefaultFont, mDataFontSize);

                if (line.Label.Equals("22A_Part1C") || line.Label.Equals("22B_Part1C") || line.Label.Equals("22C_Part1C"))
                {
                    r2.BackgroundColor = new WebColor("#808080");
                }

                // For case years after 2021, Form 8812 descriptions have "x $1,400" replaced by "x
                // $1,500"; other forms and years keep the collated text.
                string desc =
                    $"<P><FONT PointSize='{mDataFontSize}'>{((mCaseData.Year > 2021 && form.ID.Equals(FormID_Form8812)) ? line.Description.Replace("x $1,400", "x $1,500") : line.Description)}</FONT></P>";
                for (int i = 0; i <= 1; i++)
                {
                    // Each partner's annotations follow as indented italic paragraphs led by that
                    // partner's name or role, e.g. note N for partner 0 adds "<name>: N".
                    List<string> annotes = line.GetAnnotation(i);
                    if (annotes != null)
                    {
                        foreach (string s in annotes)
                        {
                            desc += $"<P Indent='18'><FONT PointSize='{mDataFontSize}'><I>{mCaseData.Partners[i].NameOrRole}: {s}</I></FONT></P>";
                        }
                    }
                }

                FormattedTextArea fta = new FormattedTextArea(desc, 0, 0, colDesc, 18,
                                                              new FormattedTextAreaStyle(mDefaultFontFamily, mDataFontSize, false));
                // Sizing the text area to the height its content needs lets long descriptions and
                // annotations grow the row.
                fta.Height = fta.GetRequiredHeight();
                r2.Cells.Add(fta);

                for (int i = 0; i <= 1; i++)
                {
                    // Values index 0 and 1 hold one value per partner; each is formatted by
                    // formatTaxVal and right-aligned at the data size plus the case's relative
                    // report font size.
                    Cell c = r2.Cells.Add(SupportResultsToolkit.formatTaxVal(line.Values[i]));
                    c.Align = CellAlign.Right;
                    c.FontSize = mDataFontSize + mCaseData.RelativeReportFontSize;
                }
            }

            top = tbl.Y + tbl.Height;
            return tbl;
        }

        /// <summary>
        /// Keeps the part before the first underscore, e.g. "22A_Part1C" becomes "22A". Labels with
        /// no underscore, or starting with one, stay as they are.
        /// </summary>
        private String getLabelTrimmed(string label)
        {
            var i = label.IndexOf("_");
            if (i > 0)
            {
                label = label.Substring(0, i);
            }
            return label;
        }

        /// <summary>
        /// For CtcWs in case year 2021, CtcAc2021 is drawn first on the same page and top moves
        /// below it. The table goes on the first page. Each GetOverflowRows result holds the rows
        /// that did not fit; it goes on a new page under a "cont'd" title, stretched to one spacing
        /// above the footer. The loop ends when no rows remain.
        /// </summary>
        private void addFormToDoc(Document doc, Page pg, Outline outline, float top, CollatedFormData form)
        {
            if (form.ID.Equals("CtcWs"))
            {
                if (mCaseData.Year.Equals(2021))
                {
                    AddCtcAc2021(pg, ref top);
                }
            }

            pg.Elements.Add(CreateFormTitle(form, pg, ref top));
            Table tblCurrent = CreateFormTable(form, pg, ref top);

            if (outline != null)
                pg.Elements.Add(new Bookmark(form.Name, 0, 0, outline));

            pg.Elements.Add(tblCurrent);

            for (tblCurrent = tblCurrent.GetOverflowRows(); tblCurrent != null; tblCurrent = tblCurrent.GetOverflowRows())
            {
                Table tblCont;
                Page pgCont = addPage(doc, out tblCont);

                float top1 = tblCont.Y + tblCont.Height + mDefaultVSpacing;
                TextArea ta1 = new TextArea(form.Name + ", cont'd", pg.Dimensions.LeftMargin, top1, pg.Dimensions.Body.Width, 10, Font.TimesBold);
                ta1.Align = TextAlign.Center;
                pgCont.Elements.Add(ta1);

                tblCurrent.Y = ta1.Y + ta1.Height + mDefaultVSpacing;
                tblCurrent.Height = mFooterTop - tblCurrent.Y - mDefaultVSpacing;
                pgCont.Elements.Add(tblCurrent);
            }
        }

        /// <summary>
        /// Takes the US tax package of each partner who includes federal taxes; an excluded partner
        /// contributes null. Family support results read Finances directly. Any other results are
        /// cast to guideline support results, where stage picks Finances or PresupportFinances.
        /// Both packages then go to collateTaxFormData.
        /// </summary>
        private Dictionary<string, CollatedFormData> getCollatedFedForms(CalcStage stage)
        {
            bool doP1 = mCaseData.P1Composite.IncludeFederalTaxes;
            bool doP2 = mCaseData.P2Composite.IncludeFederalTaxes;

            west.tax.TaxPackage tp1 = null;
            west.tax.TaxPackage tp2 = null;

            ISupportResults sr = mProposed ?
                (ISupportResults)mCaseData.OptResults :
                (ISupportResults)mCaseData.GdlResults;
            if (sr is FamilySupportResults)
            {
                tp1 = doP1 ? ((FamilySupportResults)sr).Finances.P1Finances.TaxPackage.UsTaxPackage : null;
                tp2 = doP2 ? ((FamilySupportResults)sr).Finances.P2Finances.TaxPackage.UsTaxPackage : null;
            }
            else
            {
                IGdlSupportFinances sfin = null;

                if (stage == CalcStage.Final)
                    sfin = ((IGdlSupportResults)sr).Finances;
                else
                    sfin = ((IGdlSupportResults)sr).PresupportFinances;

                tp1 = doP1 ? sfin.P1Finances.TaxPackage.UsTaxPackage : null;
                tp2 = doP2 ? sfin.P2Finances.TaxPackage.UsTaxPackage : null;
            }

            var collated = SupportResultsToolkit.collateTaxFormData(mUsedFormsOnly, new TaxPackage[] { tp1, tp2 });

            return collated;
        }

        /// <summary>
        /// Mirrors getCollatedFedForms but takes each partner's state tax package, gated by
        /// IncludeStateTaxes.
        /// </summary>
        private Dictionary<string, CollatedFormData> getCollatedStateForms(CalcStage stage)
        {
            // State taxes only
            bool doP1 = mCaseData.P1Composite.IncludeStateTaxes;
            bool doP2 = mCaseData.P2Composite.IncludeStateTaxes;

            west.tax.TaxPackage tp1 = null;
            west.tax.TaxPackage tp2 = null;

            ISupportResults sr = mProposed ?
                (ISupportResults)mCaseData.OptResults :
                (ISupportResults)mCaseData.GdlResults;

            if (sr is FamilySupportResults)
            {
                tp1 = doP1 ? ((FamilySupportResults)sr).Finances.P1Finances.TaxPackage.StateTaxPackage : null;
                tp2 = doP2 ? ((FamilySupportResults)sr).Finances.P2Finances.TaxPackage.StateTaxPackage : null;
            }
            else
            {
                IGdlSupportFinances sfin = null;

                if (stage == CalcStage.Final)
                    sfin = ((IGdlSupportResults)sr).Finances;
                else
                    sfin = ((IGdlSupportResults)sr).PresupportFinances;

                tp1 = doP1 ? sfin.P1Finances.TaxPackage.StateTaxPackage : null;
                tp2 = doP2 ? sfin.P2Finances.TaxPackage.StateTaxPackage : null;
            }

            var collated = SupportResultsToolkit.collateTaxFormData(mUsedFormsOnly, new TaxPackage[] { tp1, tp2 });

            return collated;

        }

        /// <summary>
        /// Writes one string property and returns the writer so that calls can be chained.
        /// </summary>
        internal LitJson.JsonWriter WriteProperty(LitJson.JsonWriter w, string k, string v)
        {
            w.WritePropertyName(k);
            w.Write(v);
            return w;
        }

        /// <summary>
        /// Writes a JSON array of two group objects, federal then state. In a guideline report, a
        /// federal form with ID X appears as {"id":"gdl-FedForms-X","text":&lt;form name&gt;} among
        /// the children of the group with id "gdl-FedForms" and text "Federal".
        /// </summary>
        internal LitJson.JsonWriter WriteFedAndStateTaxFormJSON(LitJson.JsonWriter jw)
        {
            var fedForms = getCollatedFedForms(CalcStage.Final).Values;
            var stateForms = getCollatedStateForms(CalcStage.Final).Values;

            jw.WriteArrayStart();

            WriteCollatedTaxForms(jw, fedForms, "FedForms", "Federal");
            WriteCollatedTaxForms(jw, stateForms, "StateForms", "State");

            jw.WriteArrayEnd();

            return jw;
        }

        private void WriteCollatedTaxForms(LitJson.JsonWriter jw, Dictionary<string, CollatedFormData>.ValueCollection fedForms, string id, string text)
        {
            jw.WriteObjectStart();

            WriteProperty(jw, "id", $"{this.Prefix}-{id}");
            WriteProperty(jw, "text", text);
            jw.WritePropertyName("children");
            jw.WriteArrayStart();
            foreach (CollatedFormData cfd in fedForms)
            {
                WriteNode(jw, cfd, id);
            }
            jw.WriteArrayEnd();

            jw.WriteObjectEnd();

        }

        // On case3326, we decided not to show the CtcAc2021 form at all
        private void WriteNode(LitJson.JsonWriter jw, CollatedFormData item, string fedOrState)
        {
            if (IsNotEqual(item.ID, "CtcAc2021"))
            {
                jw.WriteObjectStart();

                WriteProperty(jw, "id", $"{this.Prefix}-{fedOrState}-{item.ID}");
                WriteProperty(jw, "text", item.Name);

                jw.WriteObjectEnd();
            }
        }

        /// <summary>
        /// actual must not be null, because Equals is called on it.
        /// </summary>
        public bool IsNotEqual( String actual, String expected)
        {
            return !actual.Equals(expected);
        }

        /// <summary>
        /// Every call in this class passes Final. Presupport matters only on the guideline-results
        /// path, where it would select PresupportFinances.
        /// </summary>
        private enum CalcStage { Presupport, Final }
    }
}

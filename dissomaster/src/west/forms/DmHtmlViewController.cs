/*
 * Connects a case model to a set of embedded browser views. It pushes model values into page
 * elements that carry a dmid attribute, and it exposes public methods that page script calls
 * through ObjectForScripting. Every outbound script call ends in InvokeScript, which calls the
 * page's $D2Dispatch function with the target method name first. sendMessage wraps a name in a
 * {"msg": ...} object for handleMessage. Model events for a new case, a new jurisdiction, a
 * finished calculation and data changes lead to view refreshes, title updates and messages. Views
 * live in the inherited mViews map, and eachView visits only views whose browser has finished
 * loading.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using west.support;
using west.support.timeshare;
using west.familysupport;
using west.util;
using LitJson;

#endregion

namespace west.forms
{
    /// <summary>
    /// ComVisible(true) lets an instance be assigned to WebBrowser.ObjectForScripting, so page
    /// script can call this class's public methods.
    /// </summary>
    [ExcludeFromCodeCoverage()]
    [ComVisible(true)]
    public class DmHtmlViewController : DmControllerBase
    {
        /// <summary>
        /// These message names go to the page's handleMessage function. Each before/after pair
        /// brackets a change to the children list.
        /// </summary>
        static readonly string MsgBeforeChildrenChanged = "beforeChildrenChanged";
        static readonly string MsgAfterChildrenChanged = "afterChildrenChanged";

        /// <summary>
        /// Bracket every DOM refresh done by UpdateDomInputElements(HtmlDocument), so page script
        /// can suspend its own handlers while values are rewritten.
        /// </summary>
        static readonly string MsgBeforeUpdateDom = "beforeUpdateDom";
        static readonly string MsgAfterUpdateDom = "afterUpdateDom";

        /// <summary>
        /// calculate sends calculationStarting. caseCalculated follows either the model's
        /// Calculated event or the completion of an asynchronous calculation.
        /// </summary>
        static readonly string MsgCalculationStarting = "calculationStarting";
        static readonly string MsgCaseCalculated = "caseCalculated";

        /// <summary>
        /// Sent when the primary view loses focus and on commit, so page script gets a chance to
        /// push an edit that is still pending into the model.
        /// </summary>
        static readonly string MsgLostFocus = "lostFocus";

        /// <summary>
        /// Primary view controller for the DissoMaster application
        /// </summary>
        public DmHtmlViewController(CaseModel model, Form primaryView, Form mainForm)
            : base(model, primaryView, mainForm)
        {
            // Needs mModel to be set already by the base constructor. The cast below throws if the
            // primary view does not implement IHtmlView.
            registerEventHandlers();

            //register for lose-focus events for the primary view
            ((IHtmlView)this.PrimaryView).LoseFocus += new HtmlViewTypes.HtmlViewEvent(mPrimaryView_LoseFocus);
        }

        /// <summary>
        /// Runs the same page commit as the commit method when the primary view loses focus.
        /// </summary>
        private void mPrimaryView_LoseFocus(IHtmlView view)
        {
            commitActiveInputElement();
        }

        /// <summary>
        /// The base commit runs first, and then the page is told to give up its active input.
        /// </summary>
        public override void commit()
        {
            base.commit();
            commitActiveInputElement();
        }

        public void commitActiveInputElement()
        {
            // The message is sent only when a document exists and the browser reports Complete.
            // Otherwise it is dropped, not queued.
            if (PrimaryHtmlView.Document != null && PrimaryHtmlView.Browser.ReadyState == WebBrowserReadyState.Complete)
            {
                sendMessage(PrimaryHtmlView.Document, MsgLostFocus);
            }
        }

        /// <summary>
        /// Called from script. It always returns false.
        /// </summary>
        public bool debugMode()
        {
            return false;
        }

        /// <summary>
        /// Yields null when the primary view does not implement IHtmlView.
        /// </summary>
        public IHtmlView PrimaryHtmlView
        {
            get
            {
                return this.PrimaryView as IHtmlView;
            }
        }

        /// <summary>
        /// The base registers the view in mViews first. UpdateViewTitles and updateJurisdictionUrl
        /// look up each view's metadata there. formView must implement IHtmlView, since the result
        /// of the as-cast is dereferenced.
        /// </summary>
        public override void AddView(Control formView, string viewName, string htmlPageName)
        {
            base.AddView(formView, viewName, htmlPageName);

            var htmlView = formView as IHtmlView;

            htmlView.ViewClosing += webView_ViewClosing;
            htmlView.DocumentLoaded += htmlView_DocumentLoaded;

            // Only records the display URL. When the document loads, htmlView_DocumentLoaded
            // compares the loaded URL against this value before it fills in data.
            setViewUrl(htmlView, this.mModel.ActiveModule.GetSkinUrl(CurrentTheme, htmlPageName));
            UpdateViewTitles();
        }

        /// <summary>
        /// Unhooks the view's events and clears ObjectForScripting, so the page can no longer call
        /// into this controller.
        /// </summary>
        public override void RemoveView(Control view)
        {
            base.RemoveView(view);

            (view as IHtmlView).ViewClosing -= webView_ViewClosing;
            (view as IHtmlView).DocumentLoaded -= htmlView_DocumentLoaded;
            (view as IHtmlView).Browser.ObjectForScripting = null;
        }

        /// <summary>
        /// Script access is granted each time a document loads. Data is filled in only when the
        /// loaded URL is the view's display URL.
        /// </summary>
        private void htmlView_DocumentLoaded(IHtmlView view, HtmlDocument doc, Uri url)
        {
            if (doc != null)
            {
                // Any non-null loaded document gets this controller as its script object, whatever
                // its URL.
                view.Browser.ObjectForScripting = this;
            }

            // File URLs are matched on PathAndQuery and other URLs on AbsoluteUri. So DisplayUrl
            // must hold the path form for local pages and the full URI otherwise. A load at any
            // other URL does not trigger a data refresh.
            if ((url.IsFile && url.PathAndQuery == view.DisplayUrl) || (!url.IsFile && url.AbsoluteUri == view.DisplayUrl))
            {
                UpdateView(view);
            }
        }

        /// <summary>
        /// Returns the registered view forms, the keys of mViews.
        /// </summary>
        public ICollection HtmlViews
        {
            get
            {
                return mViews.Keys;
            }
        }

        /// <summary>
        /// Called from our script interop
        /// </summary>
        public void newCase()
        {
            // Script commands such as this one are forwarded to the main form only when it
            // implements ICaseControl. Otherwise the call does nothing.
            if (mMainForm is ICaseControl)
            {
                ((ICaseControl)mMainForm).NewCase();
            }
        }

        /// <summary>
        /// Called from our script interop
        /// </summary>
        public void saveCase()
        {
            if (mMainForm is ICaseControl)
            {
                ((ICaseControl)mMainForm).SaveCase();
            }
        }

        /// <summary>
        /// Called from our script interop
        /// </summary>
        public void openCase()
        {
            if (mMainForm is ICaseControl)
            {
                ((ICaseControl)mMainForm).OpenCase();
            }
        }

        /// <summary>
        /// Called from our script interop
        /// </summary>
        public void printCase()
        {
            if (mMainForm is ICaseControl)
            {
                ((ICaseControl)mMainForm).PrintCase();
            }
        }

        /// <summary>
        /// Called from our script interop, reports output window!
        /// </summary>
        /// <param name="initReportKey">Key for directing reports view</param>
        public void showReports(string initReportKey)
        {
            if (mMainForm is ICaseControl)
            {
                ((ICaseControl)mMainForm).ShowReports(initReportKey);
            }
        }

        /// <summary>
        /// Returns the file name without directory or extension. For example, a path ending in
        /// \cases\a.ext gives "a". Returns null while no case path is set.
        /// </summary>
        public override string CaseName
        {
            get
            {
                if (mCaseFilePath != null && mCaseFilePath != "")
                {
                    return Path.GetFileNameWithoutExtension(mCaseFilePath);
                }

                return null;
            }
            set
            {
                // With no case file path set yet, the bare name is used. The extension is
                // appended, so the value given should be a bare name.
                string dir = string.IsNullOrEmpty(mCaseFilePath) ? "" : Path.GetDirectoryName(mCaseFilePath);
                // Path.GetDirectoryName can return null, for example for a root path, hence the ??
                // "". For example, with the path C:\cases\old plus the extension and a value of
                // "new", the path becomes C:\cases\new plus the extension.
                mCaseFilePath = Path.Combine(dir ?? "", value) + DmControllerBase.DM_FILE_EXTENSION;
                UpdateViewTitles();
            }
        }

        public override void UpdateViewTitles()
        {
            // Adds one asterisk for each flag that is set. With both flags set and case name "a",
            // the title is "**a". With neither flag and no path, it is UNNAMED_CASE_NAME.
            var title = CaseName ?? UNNAMED_CASE_NAME;
            StringBuilder sbTitle = new StringBuilder();

            if (mModel.ModifiedSinceCalculation)
            {
                sbTitle.Append("*");
            }
            if (mModel.ModifiedSinceSave)
            {
                sbTitle.Append("*");
            }
            sbTitle.Append(title);

            string formTitle = sbTitle.ToString();

            // Every registered view receives the same formTitle string. The lookup casts each key
            // to Form, so keys must be Form instances.
            foreach (IHtmlView view in mViews.Keys)
            {
                ViewMeta meta = mViews[view as Form];

                if (meta.ViewName != null && meta.ViewName != "")
                {
                    sbTitle.AppendFormat(" - {0}", meta.ViewName);
                }
                view.SetViewTitle(formTitle);
            }

            // The report view, when present, gets the same title followed by " reports".
            if (mReportView != null)
            {
                mReportView.SetViewTitle(formTitle + " reports");
            }
        }

        /// <summary>
        /// Only assigns DisplayUrl. htmlView_DocumentLoaded later matches loaded URLs against this
        /// value.
        /// </summary>
        private void setViewUrl(IHtmlView view, string url)
        {
            view.DisplayUrl = url;
        }

        /// <summary>
        /// Recomputes each loaded view's skin URL from its stored page file name, using the active
        /// module and the current theme. Views whose browser is still loading are skipped by
        /// eachView and keep their old URL.
        /// </summary>
        protected override void updateJurisdictionUrl()
        {
            eachView(
                delegate (IHtmlView view)
                {
                    ViewMeta viewMeta = mViews[view as Form];
                    setViewUrl(view, mModel.ActiveModule.GetSkinUrl(CurrentTheme, viewMeta.PageFileName));
                }
                );
        }

        /******************************************/
        protected delegate void ViewVisitor(IHtmlView v);
        /// <summary>
        /// Calls the visitor only for views whose browser ReadyState is Complete. As soon as any
        /// browser reports InvokeRequired, the loop returns, and the remaining views are not
        /// visited either.
        /// </summary>
        protected void eachView(ViewVisitor visitorFunc)
        {
            foreach (IHtmlView h in mViews.Keys)
            {
                //if there's an invoke request pending (from another thread war presumably...)
                if (h.Browser.InvokeRequired)
                {
                    return;
                }

                if (h.Browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    visitorFunc(h);
                }
            }
        }

        /// <summary>
        /// Finds a view by reference equality of its Document. Returns null when no registered view
        /// shows doc.
        /// </summary>
        protected IHtmlView GetViewForDoc(HtmlDocument doc)
        {
            foreach (IHtmlView h in mViews.Keys)
            {
                if (h.Document == doc)
                {
                    return h;
                }
            }
            return null;
        }

        /// <summary>
        /// Called when the model reports a new jurisdiction. It points the views at the new skin
        /// URLs and then calls registerJurisdictionalHandlers.
        /// </summary>
        private void updateJurisdiction()
        {
            updateJurisdictionUrl();
            registerJurisdictionalHandlers();
        }

        /// <summary>
        /// Registers handlers for CaseModel events...
        /// </summary>
        protected void registerEventHandlers()
        {
            // subscribe to case change events...
            mModel.NewCase += new CaseModel.ModelEvent(mModel_NewCase);
            // A new case and a new jurisdiction each have a handler. See mModel_NewCase and
            // mModel_NewJurisdiction.
            mModel.NewJurisdiction += new CaseModel.ModelEvent(mModel_NewJurisdiction);

            registerJurisdictionalHandlers();

            registerCaseEventHandlers();
        }

        private void mModel_NewSkin()
        {
            updateJurisdictionUrl();
        }

        /// <summary>
        /// Calculated event actions set based on current jurisdiction...
        /// </summary>
        protected void registerJurisdictionalHandlers()
        {
            // Uses +=, so each call adds one more subscription, and mModel_Calculated runs once
            // for each registration made.
            mModel.Calculated += new CaseModel.ModelEvent(mModel_Calculated);
        }

        /// <summary>
        /// Registers for data changed events of the support case...
        /// </summary>
        protected void registerCaseEventHandlers()
        {
            // mModel_NewCase calls this again after initSupportCase, so the handler is attached to
            // the SupportCase that is current at that point.
            mModel.SupportCase.DataChanged += new SupportCase.SupportCaseEvent(SupportCase_DataChanged);
        }

        /// <summary>
        /// UpdateViews and UpdateInputViews both lead to UpdateDomInputElements(), which refreshes
        /// every document of every loaded view.
        /// </summary>
        public void UpdateViews()
        {
            this.UpdateInputViews();
        }

        public void UpdateInputViews()
        {
            this.UpdateDomInputElements();
        }

        /// <summary>
        /// Called from script. It has the same effect as UpdateInputViews.
        /// </summary>
        public void refreshCaseData()
        {
            UpdateInputViews();
        }

        /// <summary>
        /// Refreshes only the view's top-level Document, unlike UpdateDomInputElements(), which
        /// visits every document through VisitDocuments. A null document is skipped.
        /// </summary>
        public void UpdateView(IHtmlView view)
        {
            HtmlDocument doc = view.Document;
            if (doc != null)
            {
                UpdateDomInputElements(doc);
            }
        }

        /// <summary>
        /// Matches the DocumentVisitor signature used by VisitDocuments. param is ignored.
        /// </summary>
        public void UpdateDomInputElements(HtmlDocument doc2, object param)
        {
            UpdateDomInputElements(doc2);
        }

        /// <summary>
        /// Takes care of updating dom elements...
        /// </summary>
        /// <param name="doc2"></param>
        public void UpdateDomInputElements(HtmlDocument doc2)
        {
            // doc2.Url must be non-null here, or the debug call throws.
            mLogger.Debug("UpdateDomInputElements invoked for {0}", doc2.Url.AbsolutePath);

            // Page script receives beforeUpdateDom and afterUpdateDom around the refresh, and both
            // are always sent, even when no element matches.
            sendMessage(doc2, DmHtmlViewController.MsgBeforeUpdateDom);
            //iterate through elements that are key/value pairs
            string[] elForValueTypes = new string[] { "input", "span", "a", "textarea" };
            // These tags receive a value through SetValue. Select elements are handled separately
            // in UpdateSelectedItems, because they need their option list rebuilt.
            foreach (string elType in elForValueTypes)
            {
                
                foreach (FormElementInfo el in getElements(doc2, elType))
                {
                    // getObjectProperty resolves the dmid to an object and property. When it
                    // cannot be resolved, the element keeps its current content and a warning is
                    // logged.
                    ObjectProperty dataSpec = getObjectProperty(el.Dmid);
                    if (dataSpec != null)
                    {
                        // The property index is passed along, so dmids that address an indexed
                        // property read the right entry.
                        string val = getPropertyValueStr(dataSpec.TargetObject, el.Dmid.Property.Name, el.Dmid.Property.Index);
                        // A null value string leaves the element unchanged. It is logged with the
                        // same message as an unresolved dmid.
                        if (val != null)
                        {
                            el.SetValue(val);
                        }
                        else
                        {
                            mLogger.Warn("UpdateDomInputElements cannot resolve the DMID '{0}'", el.Dmid);
                        }
                    }
                    else
                    {
                        mLogger.Warn("UpdateDomInputElements cannot resolve the DMID '{0}'", el.Dmid);
                    }
                }
            }
            UpdateSelectedItems(doc2);
            sendMessage(doc2, DmHtmlViewController.MsgAfterUpdateDom);
        }

        /// <summary>
        /// Select elements are rebuilt from the property's type through SetOptionsFromEnum, with
        /// the current value string passed so it can be selected. A null value is passed through as
        /// it is.
        /// </summary>
        private void UpdateSelectedItems(HtmlDocument doc2)
        {
            //iterate through select elements
            foreach (FormElementInfo el in getElements(doc2, "select"))
            {
                ObjectProperty dataSpec = getObjectProperty(el.Dmid);
                if (dataSpec != null)
                {
                    string val = getPropertyValueStr(dataSpec.TargetObject, el.Dmid.Property.Name);

                    el.SetOptionsFromEnum(dataSpec.Property, val, mModel);
                }
                else
                {
                    mLogger.Warn("UpdateDomInputElements cannot resolve the DMID '{0}'", el.Dmid);
                }
            }
        }

        /// <summary>
        /// Takes care of updating dom elements...
        /// </summary>
        public void UpdateDomInputElements()
        {
            // Visits every document in each loaded view, which can include more than the top-level
            // one, and passes null as the visitor parameter.
            this.eachView(
                delegate (IHtmlView v)
                {
                    v.VisitDocuments(new DocumentVisitor(UpdateDomInputElements), null);
                }
                );
        }

        /// <summary>
        /// Replaces the container's content with one table row per FsTaxRecord in
        /// results.FsTaxTable. doc2 is not used here.
        /// </summary>
        protected void renderSettlementPossibilitesTable(HtmlDocument doc2, HtmlElement containerElement, FamilySupportResults results)
        {
            StringBuilder sbTable = new StringBuilder(1024);
            //table head
            sbTable.Append("<table class='sptable'><thead>");
            sbTable.Append("<tr><td colspan='3'>Support</td><td colspan='3'>Net Spendable Income</td><td>Total</td></tr>");
            sbTable.Append("<tr><td>Deductible</td><td>Nondeductible</td><td>Total</td><td>Petitioner</td><td>Respondent</td><td>Total</td><td>Taxes</td></tr>");
            sbTable.Append("</thead><tbody>");

            var records = results.FsTaxTable;
            foreach (FsTaxRecord record in records)
            {
                // Each of the seven cells shows its own value, in the order of the header columns.
                // The format prints negatives in parentheses, so -12 prints as (12).
                sbTable.AppendFormat("<tr><td>{0:#0;(#0)}</td><td>{1:#0;(#0)}</td><td>{2:#0;(#0)}</td><td>{3:#0;(#0)}</td><td>{4:#0;(#0)}</td><td>{5:#0;(#0)}</td><td>{6:#0;(#0)}</td></tr>",
                    record.DeductiblePayment, record.NondeductiblePayment, record.DeductiblePayment + record.NondeductiblePayment, record.NetSpendable[0], record.NetSpendable[1], record.NetSpendable[0] + record.NetSpendable[1], record.TotalTax);
            }
            // The #0 format rounds to a whole number, so 12.6 shows as 13. For example, payments
            // of 100 and 50 give a support total of 150.
            sbTable.Append("</tbody></table>");

            //set innerHtml
            containerElement.InnerHtml = sbTable.ToString();
        }

        /// <summary>
        /// Appends one table to the container, wrapped in a new div. Repeated calls stack tables
        /// instead of replacing them. Form names come from p1Taxes only.
        /// </summary>
        protected void renderTaxFormsTable(HtmlDocument doc2, HtmlElement containerElement, string caption, west.tax.TaxPackage p1Taxes, west.tax.TaxPackage p2Taxes)
        {
            StringBuilder sbTable = new StringBuilder(1024);

            HtmlElement divTmp = doc2.CreateElement("div");

            sbTable.AppendFormat("<table class='taxFormTable'><caption>{0}</caption><thead>", caption);

            //write header rows
            sbTable.Append("<tr><td>Form/Line</td><td>Petitioner</td><td>Respondent</td></tr>");

            sbTable.Append("</thead><tbody>");

            foreach (string formName in p1Taxes.Forms.Keys)
            {
                // Each form starts with a collapsed section header row, which page script can
                // expand.
                sbTable.AppendFormat("<tr class='section L0 collapsed'><th colspan='3'>{0}</th></tr>", formName);
                // iterate through prop 1 form lines
                west.tax.CTaxForm p1Form = p1Taxes.Forms[formName];
                west.tax.CTaxForm p2Form = p2Taxes.Forms[formName];

                // When neither party has the form, a single "not used" row replaces its lines.
                if (p1Form == null && p2Form == null)
                {
                    sbTable.AppendFormat("<tr class='L1'><th colspan='3'>This form was not used.</th></tr>");

                    continue;
                }

                // The line count comes from the petitioner's form when present, otherwise from the
                // respondent's. Where both forms exist, the respondent's form must have at least
                // as many lines.
                int n = p1Form != null ? p1Form.Lines.Length : p2Form.Lines.Length;
                for (int i = 0; i < n; i++)
                {
                    string label = p1Form != null ? p1Form.Lines[i].Label : p2Form.Lines[i].Label;
                    sbTable.AppendFormat("<tr class='L1'><th>{0}</th>", label);
                    // Builds two cells per line, petitioner first and then respondent. A missing
                    // form shows "-" and gets the f_na class.
                    foreach (west.tax.CTaxForm frm in new west.tax.CTaxForm[] { p1Form, p2Form })
                    {
                        string formVal = "";
                        if (frm != null)
                        {
                            formVal = frm.Lines[i].Value.ToString();
                        }
                        else
                        {
                            formVal = "-";
                        }

                        sbTable.AppendFormat("<td {0}>{1}</td>",
                            frm == null ? "class='f_na'" : "",
                            formVal);
                    }
                    sbTable.Append("</tr>");
                }
            }
            sbTable.Append("</tbody></table>");
            divTmp.InnerHtml = sbTable.ToString();

            //set containerElement innerHtml
            containerElement.AppendChild(divTmp);

            return;
        }

        /// <summary>
        /// Clears the container and then appends federal and then state tables. Each party's
        /// finances are looked up by the Id of the petitioner and of the respondent.
        /// </summary>
        protected void renderTaxDetails(HtmlDocument doc2, HtmlElement containerElement, IGdlSupportResults results)
        {
            containerElement.InnerHtml = "";

            // render tax tables...
            PartnerSupportFinances p1Finance = results.GuidelineFinances.PartnerFinances[this.mModel.SupportCase.Petitioner.Id];
            PartnerSupportFinances p2Finance = results.GuidelineFinances.PartnerFinances[this.mModel.SupportCase.Respondent.Id];

            // render federal tax forms
            renderTaxFormsTable(doc2, containerElement, "Federal Tax Forms", p1Finance.TaxPackage.UsTaxPackage, p2Finance.TaxPackage.UsTaxPackage);

            // render state tax forms
            renderTaxFormsTable(doc2, containerElement, "State Tax Forms", p1Finance.TaxPackage.StateTaxPackage, p2Finance.TaxPackage.StateTaxPackage);
        }

        /// <summary>
        /// Writes html results to the xms output stream passed to this call.
        /// </summary>
        public void WriteResultsHtml(Stream xmlOutStrm)
        {
            // Each loaded view writes into the same stream in turn, so the output is the views'
            // HTML one after another.
            eachView(
                delegate (IHtmlView v)
                {
                    v.WriteHtml(xmlOutStrm);
                }
            );
        }

        /// <summary>
        /// Updates the innerHTML for the results element
        /// </summary>
        /// <param name="doc2"></param>
        /// <param name="resultsHtml"></param>
        private void setResultsHtml(HtmlDocument doc2, string resultsHtml)
        {
            // Passes the same doc2 and the "_results" id to every loaded view's SetInnerHtml.
            eachView(
                delegate (IHtmlView v)
                {
                    v.SetInnerHtml(doc2, "_results", resultsHtml);
                }
            );
        }

        /// <summary>
        /// Builds {"callback": name, "params": ...}. LitJson's Write(string) emits a quoted string,
        /// so a given jsonParams arrives as a string that holds JSON. For example, ("x",
        /// "{\"a\":1}") gives {"callback":"x","params":"{\"a\":1}"}. A null jsonParams gives the
        /// empty object {} instead.
        /// </summary>
        protected string makeCallbackParam(string callback, string jsonParams)
        {
            JsonWriter jw = new JsonWriter();
            jw.WriteObjectStart();

            jw.WriteProperty("callback", callback);
            jw.WritePropertyName("params");
            if (jsonParams != null)
            {
                jw.Write(jsonParams);
            }
            else
            {
                jw.WriteObjectStart();
                jw.WriteObjectEnd();
            }

            jw.WriteObjectEnd();
            return jw.ToString();
        }

        /// <summary>
        /// Runs the onRenderResults callback in the page through d2.execCallback.
        /// </summary>
        protected void renderResults(HtmlDocument doc2, string jsonStr)
        {
            InvokeScript(
                    doc2, "d2.execCallback", makeCallbackParam("onRenderResults", jsonStr)
                );
        }

        /// <summary>
        /// Broadcasts msg to the top-level document of each loaded view.
        /// </summary>
        protected void sendMessage(string msg)
        {
            eachView(
                delegate (IHtmlView v)
                {
                    if (v.Browser.ReadyState == WebBrowserReadyState.Complete)
                    {
                        sendMessage(v.Browser.Document, msg);
                    }
                }
                );
        }

        /// <summary>
        /// The object parameter is cast to string, which throws InvalidCastException for any other
        /// type.
        /// </summary>
        protected void sendMessage(HtmlDocument doc2, object msg)
        {
            sendMessage(doc2, (string)msg);
        }

        /// <summary>
        /// For example, msg "lostFocus" produces {"msg":"lostFocus"}, which is passed as the only
        /// argument of handleMessage.
        /// </summary>
        protected void sendMessage(HtmlDocument doc2, string msg)
        {
            JsonWriter jw = new JsonWriter();
            jw.WriteObjectStart();
            
            jw.WriteProperty("msg", msg);

            jw.WriteObjectEnd();
            InvokeScript(
                    doc2, "handleMessage", jw.ToString()
                );
        }

        /// <summary>
        /// Matches the WindowVisitor layout built by eachWindowExecScript: args[0] is the method
        /// name, and args[1] is an optional object[] whose items are converted with ToString. For
        /// example, {"d2.startDebug", new object[0]} calls the method with no arguments.
        /// </summary>
        protected void InvokeScript(HtmlWindow win, object[] args)
        {
            List<string> lstParams = new List<string>();
            if (args.Length > 1 && args[1] != null)
            {
                foreach(object p in (object[])args[1])
                {
                    lstParams.Add(p.ToString());
                }
            }

            InvokeScript(win.Document, (string)args[0], lstParams.ToArray());
        }

        /// <summary>
        /// Puts arg1 in front of moreArgs, so the method is called with at least one argument.
        /// </summary>
        protected void InvokeScript(HtmlDocument doc, string method, string arg1, params string[] moreArgs)
        {
            List<string> lstArgs = new List<string>();
            lstArgs.Add(arg1);
            lstArgs.AddRange(moreArgs);

            InvokeScript(doc, method, lstArgs.ToArray());
        }

        /// <summary>
        /// The page function $D2Dispatch receives the method name first and then the arguments.
        /// Exceptions, such as a missing script function, are logged and swallowed, so callers
        /// cannot tell whether the call ran.
        /// </summary>
        protected void InvokeScript(HtmlDocument doc, string method, string[] args)
        {
            try
            {
                mLogger.Debug("Calling script for window {0}: \"{1}\"", doc.Url.AbsolutePath, method);
                List<string> lstArgs = new List<string>();
                lstArgs.Add(method);
                lstArgs.AddRange(args);
                doc.InvokeScript("$D2Dispatch", lstArgs.ToArray());
            }
            catch (Exception e)
            {
                mLogger.Error(e, "Exception during execution of {0}: {1} {2}", method, e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Collects the elements of the given tag whose dmid attribute is non-empty and parses to a
        /// non-null descriptor. Elements whose parse throws are left out of the list.
        /// </summary>
        protected virtual IList getElements(HtmlDocument doc3, string tagName)
        {
            ArrayList list = new ArrayList();
            foreach (HtmlElement el in doc3.GetElementsByTagName(tagName))
            {
                try
                {
                    //consider only elements that carry a dmid attribute
                    string val = el.GetAttribute("dmid");
                    if (val != null && val != "")
                    {
                        DmidDesciptor dmidDesc = DmidDesciptor.Parse(val);
                        if (dmidDesc != null)
                        {
                            list.Add(new FormElementInfo(el, dmidDesc));
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return list;
        }

        /// <summary>
        /// Sets value for certain DOM element...
        /// </summary>
        /// <param name="doc2"></param>
        /// <param name="id"></param>
        /// <param name="val"></param>
        private void setInnerText(HtmlDocument doc2, string id, string val)
        {
            // Passes the same doc2, id and text to every loaded view's SetInnerText.
            eachView(
                    delegate (IHtmlView v)
                    {
                        v.SetInnerText(doc2, id, val);
                    }
                );
        }

        /// <summary>
        /// Formats with two decimals and no grouping, so 1234.5 becomes "1234.50".
        /// </summary>
        private void setInnerCurrency(HtmlDocument doc2, string id, decimal val)
        {
            setInnerText(doc2, id, String.Format("{0:0.00}", val));
        }

        /// <summary>
        /// Reflection finds the property named propName on the primary relationship. A new entry is
        /// added only when that property is a CustomPropertyManager&lt;decimal&gt;. The entry is
        /// keyed for both partners' ids and the case is marked modified. Returns null for any other
        /// property type, and GetProperty yields null for an unknown name, which makes the
        /// PropertyType access throw.
        /// </summary>
        protected CustomProperty<decimal> addSupportRelationshipCustomProperty(string propName)
        {
            PersonalRelationship rel = this.mModel.SupportCase.PrimaryRelationship;
            PropertyInfo pInfo = rel.GetType().GetProperty(propName);
            CustomProperty<decimal> ret = null;
            if (pInfo.PropertyType == typeof(CustomPropertyManager<decimal>))
            {
                CustomPropertyManager<decimal> mgr = (CustomPropertyManager<decimal>)pInfo.GetValue(rel, null);
                ret = mgr.Add(propName, new string[] { rel.Partner1.Id, rel.Partner2.Id });
                this.mModel.NotifyCaseModified(true);
            }
            return ret;
        }

        /// <summary>
        /// The id is a dmid whose property name picks the manager and whose index must parse as a
        /// Guid naming the entry. A non-Guid index throws FormatException.
        /// </summary>
        protected string removeSupportRelationshipCustomProperty(string id)
        {
            PersonalRelationship rel = this.mModel.SupportCase.PrimaryRelationship;
            DmidDesciptor dmd = DmidDesciptor.Parse(id);
            PropertyInfo pInfo = rel.GetType().GetProperty(dmd.Property.Name);
            if (pInfo.PropertyType == typeof(CustomPropertyManager<decimal>))
            {
                CustomPropertyManager<decimal> mgr = (CustomPropertyManager<decimal>)pInfo.GetValue(rel, null);
                mgr.Remove(new Guid(dmd.Property.Index));
                this.mModel.NotifyCaseModified(true);
            }
            // The side-effect JSON is returned whether or not a matching manager was found.
            return this.createInputSideEffectJson(dmd, true, true);
        }

        /// <summary>
        /// Removes every entry of the named manager. The name itself is then parsed as a dmid for
        /// the side-effect JSON.
        /// </summary>
        protected string clearSupportRelationshipCustomProperties(string propName)
        {
            PersonalRelationship rel = this.mModel.SupportCase.PrimaryRelationship;
            PropertyInfo pInfo = rel.GetType().GetProperty(propName);
            if (pInfo.PropertyType == typeof(CustomPropertyManager<decimal>))
            {
                CustomPropertyManager<decimal> mgr = (CustomPropertyManager<decimal>)pInfo.GetValue(rel, null);
                mgr.Clear();
                this.mModel.NotifyCaseModified(true);
            }
            return this.createInputSideEffectJson(DmidDesciptor.Parse(propName), true, true);
        }

        /// <summary>
        /// Called through script interop...
        /// </summary>
        /// <returns></returns>
        public string getSupportRelationshipCustomProperties()
        {
            // Produces an array of two objects, for the non-taxable and the other taxable income
            // managers, in that order.
            JsonWriter jw = new JsonWriter();
            jw.WriteArrayStart();
            writeSupportRelationshipCustomPropertyJson("NonTaxableIncomeManager", this.mModel.SupportCase.PrimaryRelationship.NonTaxableIncomeManager, jw);
            writeSupportRelationshipCustomPropertyJson("OtherTaxableIncomeManager", this.mModel.SupportCase.PrimaryRelationship.OtherTaxableIncomeManager, jw);
            jw.WriteArrayEnd();
            return jw.ToString();
        }

        public string getCustomProperties()
        {
            return this.getSupportRelationshipCustomProperties();
        }

        /// <summary>
        /// Writes {"name", "properties": [{description, id, values:[partner1, partner2]}]}. Each
        /// value goes through display before it is written.
        /// </summary>
        protected void writeSupportRelationshipCustomPropertyJson(string name, CustomPropertyManager<decimal> cpm, JsonWriter jw)
        {
            PersonalRelationship rel = this.mModel.SupportCase.PrimaryRelationship;
            jw.WriteObjectStart();
            jw.WriteProperty("name", name);
            jw.WritePropertyName("properties");
            jw.WriteArrayStart();
            foreach (CustomProperty<decimal> cp in cpm.Properties)
            {
                jw.WriteObjectStart();
                jw.WriteProperty("description", cp.Description);
                jw.WriteProperty("id", cp.Id.ToString());
                jw.WritePropertyName("values");
                jw.WriteArrayStart();
                jw.Write(this.display(cp[rel.Partner1.Id]));
                jw.Write(this.display(cp[rel.Partner2.Id]));
                jw.WriteArrayEnd();
                jw.WriteObjectEnd();
            }
            jw.WriteArrayEnd();
            jw.WriteObjectEnd();
        }

        /// <summary>
        /// Called through script interop...
        /// </summary>
        public void test(string msg)
        {
            // Called from script. It logs msg at debug level.
            this.logMessage(msg, "debug");
        }

        /// <summary>
        /// Tracks whether we are calculating every time the form changes...
        /// </summary>
        public bool CalculateOnChange
        {
            get
            {
                return this.mCalculateOnChange;
            }
            set
            {
                this.mCalculateOnChange = value;
            }
        }

        /// <summary>
        /// Sets calculateOnChange flag...
        /// </summary>
        public void setCalculateOnChange(bool val)
        {
            // The getter and setter exist as methods because page script calls methods on the
            // scripting object.
            this.CalculateOnChange = val;
        }

        /// <summary>
        /// Gets calculateOnChange flag...
        /// </summary>
        /// <returns></returns>
        public bool getCalculateOnChange()
        {
            return CalculateOnChange;
        }

        /// <summary>
        /// onFocus and onBlur are called from script and do nothing.
        /// </summary>
        public void onFocus(string id)
        {
            //do nothing...
        }

        public void onBlur(string id)
        {
            //do nothing...
        }

        /// <summary>
        /// Returns an array of {code, lvl, msg}. lvl is the level's name in lower case, so a level
        /// named Warning becomes "warning".
        /// </summary>
        public string getCaseMessages()
        {
            JsonWriter jw = new JsonWriter();
            jw.WriteArrayStart();
            var coll = mModel.SupportCase.Messages;
            foreach (SupportCaseMessage m in coll)
            {
                jw.WriteObjectStart();

                jw.WriteProperty("code", m.Code);
                jw.WriteProperty("lvl", m.Level.ToString().ToLower());
                jw.WriteProperty("msg", m.Message);

                jw.WriteObjectEnd();
            }
            jw.WriteArrayEnd();
            return jw.ToString();
        }

        /// <summary>
        /// Serialises the case, its results and its optimized results, rounded and expressed in the
        /// case's display period.
        /// </summary>
        public string getResults()
        {
            return (new SupportResultsToolkit()
            {
                Round = true,
                TimePeriod = mModel.SupportCase.DisplayPeriod
            }
                ).toJson(mModel.SupportCase, mModel.Results, mModel.OptimizedResults);
        }

        public string getChangedSettings()
        {
            return SupportResultsToolkit.getChangedSettingsJson(this.mModel);
        }

        /// <summary>
        /// Called by plugin through scripting interface...
        /// </summary>
        public void UpdateChildren()
        {
            // Sends children JSON to every document in each loaded view.
            this.eachView(
                delegate (IHtmlView v)
                {
                    v.VisitDocuments(new DocumentVisitor(UpdateChildren), null);
                }
                );
        }

        public void UpdateChildren(HtmlDocument doc2, object param)
        {
            UpdateChildren(doc2);
        }

        public void UpdateChildren(HtmlDocument doc2)
        {
            // The children JSON becomes the params string of the onUpdateChildren callback.
            mLogger.Debug("UpdateChildren invoked for {0}", doc2.Url.AbsolutePath);

            //call the onUpdateChildren callback script function and pass in childData object...
            InvokeScript(
            doc2, "d2.execCallback", makeCallbackParam("onUpdateChildren", this.createChildrenJson())
            );
        }

        void ChildManager_OnChangingChildren(SupportRelationshipEventArgs args)
        {
            this.sendMessage(DmHtmlViewController.MsgBeforeChildrenChanged);
        }

        void ChildManager_OnChangedChildren(SupportRelationshipEventArgs args)
        {
            this.sendMessage(DmHtmlViewController.MsgAfterChildrenChanged);
        }

        /// <summary>
        /// Only op "get" returns data. Any other op returns a success value. Malformed JSON, or an
        /// op that is missing or not a string, ends in the exception JSON.
        /// </summary>
        public string childManager(string jsonConfig)
        {
            try
            {
                JsonData config = LitJson.JsonMapper.ToObject(jsonConfig);
                string op = (string)config["op"];
                if (op == "get")
                {
                    return this.createChildrenJson();
                }
            }
            catch (Exception e)
            {
                return createExceptionJson("childManager", e);
            }
            return new JsonReturnValue(true).Complete();
        }

        /// <summary>
        /// Looks the child up by id in CaseComposite. Any failure is returned as exception JSON
        /// instead of being thrown to script.
        /// </summary>
        public string getChild(string kidId)
        {
            try
            {
                return (new SupportResultsToolkit()
                {
                    Round = true,
                    TimePeriod = mModel.SupportCase.DisplayPeriod
                }
                    ).childToJson(CaseComposite, CaseComposite[kidId], mModel.Results);
            }
            catch (Exception e)
            {
                return createExceptionJson("getChild", e);
            }
        }

        public string createChildrenJson()
        {
            return (new SupportResultsToolkit()
            {
                Round = true,
                TimePeriod = mModel.SupportCase.DisplayPeriod
            }
                ).childrenToJson(CaseComposite, mModel.Results);
        }

        /// <summary>
        /// Dispatches on op: get, add, delete (params.id) and commit (params.schedules). An unknown
        /// op returns a plain success value. Exceptions, including invalid dates during commit,
        /// come back as exception JSON.
        /// </summary>
        public string timeshareScheduleManager(string jsonConfig)
        {
            try
            {
                JsonData data = LitJson.JsonMapper.ToObject(jsonConfig);
                string op = (string)data["op"];
                if (op == "get")
                {
                    return this.createTimeshareScheduleJson();
                }
                else if (op == "add")
                {
                    return this.addTimeshareSchedule();
                }
                else if (op == "delete")
                {
                    return this.deleteTimeshareSchedule((string)data["params"]["id"]);
                }
                else if (op == "commit")
                {
                    return this.commitTimeshareSchedules(data["params"]["schedules"]);
                }
            }
            catch (Exception e)
            {
                return createExceptionJson("timeshareScheduleManager", e);
            }
            return new JsonReturnValue(true).Complete();
        }

        public string createTimeshareScheduleJson()
        {
            return (new SupportResultsToolkit()
            {
                Round = true,
                TimePeriod = mModel.SupportCase.DisplayPeriod
            }
                ).timeshareSchedulesToJson(mModel.SupportCase.TimeshareSchedules.Values);
        }

        /// <summary>
        /// The schedule is removed and the case is flagged as changed before the side-effect JSON
        /// for "::TimeWithNcp" is built.
        /// </summary>
        public string deleteTimeshareSchedule(string id)
        {
            this.mModel.SupportCase.RemoveTimeshareSchedule(id);
            this.mModel.NotifyCaseDataChanged();

            return createInputSideEffectJson("::TimeWithNcp", true, true);
        }

        /// <summary>
        /// Returns the new schedule's id as a JSON string value.
        /// </summary>
        public string addTimeshareSchedule()
        {
            TimeshareSchedule newSchedule = this.mModel.SupportCase.AddTimeshareSchedule();
            this.mModel.NotifyCaseDataChanged();
            JsonWriter jw = new JsonWriter();
            jw.Write(newSchedule.Id);
            return jw.ToString();
        }

        /// <summary>
        /// Expects schedules[id].dailytime[year][month][day] = hours. The keys are parsed as
        /// integers, and an impossible date makes the DateTime constructor throw.
        /// </summary>
        public string commitTimeshareSchedules(JsonData schedules)
        {
            foreach (KeyValuePair<string, JsonData> pair in schedules)
            {
                TimeshareSchedule sched = CaseComposite.TimeshareSchedules[pair.Key];

                foreach (KeyValuePair<string, JsonData> yrPair in pair.Value["dailytime"])
                {
                    int year = int.Parse(yrPair.Key);
                    foreach (KeyValuePair<string, JsonData> moPair in yrPair.Value)
                    {
                        int month = int.Parse(moPair.Key);
                        foreach (KeyValuePair<string, JsonData> dyPair in moPair.Value)
                        {
                            int day = int.Parse(dyPair.Key);
                            DateTime date = new DateTime(year, month, day);
                            int minVal = 0;
                            // Hours are stored as minutes, capped at 24 hours. 7.5 becomes 450, 30
                            // becomes 1440, and a fractional result such as 7.99 × 60 = 479.4 is
                            // truncated to 479.
                            if (dyPair.Value.IsDouble)
                            {
                                minVal = (int)(System.Math.Min(24d, (double)dyPair.Value) * 60d);
                            }
                            else
                            {
                                minVal = System.Math.Min(24, (int)dyPair.Value) * 60;
                            }
                            sched.DailyTime[date] = minVal;
                        }
                    }

                }
            }
            // Change notification runs once, after all schedules have been written.
            this.mModel.NotifyCaseDataChanged();
            return this.createInputSideEffectJson("::TimeWithNcp", true, true);
        }

        /// <summary>
        /// Builds a failure JsonReturnValue with an exception object that holds context and
        /// message. The stack trace is not included.
        /// </summary>
        public string createExceptionJson(string context, Exception e)
        {
            JsonReturnValue jrv = new JsonReturnValue(false);

            jrv.WritePropertyName("exception");
            jrv.WriteObjectStart();
            jrv.WriteProperty("context", context);
            jrv.WriteProperty("msg", e.Message);
            jrv.WriteObjectEnd();

            return jrv.Complete();
        }

        /// <summary>
        /// Takes comma-separated dmids. Blank entries are dropped and each id is trimmed, so "a,
        /// b,,c" looks up a, b and c. Ids whose value string is null are left out of the object.
        /// </summary>
        public string getValues(string idList)
        {
            StringBuilder sb = new StringBuilder();
            JsonWriter jw = new JsonWriter(sb);
            jw.PrettyPrint = true;
            jw.WriteObjectStart();
            try
            {
                if (idList != null && idList.Length > 0)
                {
                    foreach(string tmpId in idList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string id = tmpId.Trim();
                        string idValStr = this.getDmidValueStr(id);
                        if (idValStr != null)
                        {
                            jw.WriteProperty(id, idValStr);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and then rethrown to the script caller. In that case no JSON
                // is returned.
                mLogger.Error(e, "Error getting value for {0}: {1}: {2}", idList, e.Message, e.StackTrace);
                throw;
            }
            finally
            {
                // Closes the JSON object even when a lookup throws.
                jw.WriteObjectEnd();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Expects {"parent", "hardship"}. The before/after children messages bracket the addition,
        /// and the new child's id is returned.
        /// </summary>
        public string addChild(string optionsJsonStr)
        {
            JsonData optsJson = LitJson.JsonMapper.ToObject(optionsJsonStr);

            sendMessage(DmHtmlViewController.MsgBeforeChildrenChanged);

            string parentPartner = (string)optsJson["parent"];
            // The cast throws when hardship is missing or not a boolean. The message before the
            // change has already been sent by then.
            bool bHardship = (bool)optsJson["hardship"];
            //Rectification knowledge: parentPartner has been arbitrary string for a while after
            //being initially defined as 'p1' or 'p2'.  Since the fix of sorts to include named people (rather than just petioner/respondent)
            //we are using 'p', which refers to the petitioner...
            Partner ultimateParent = (parentPartner == "p1" || parentPartner == "p") ? this.mModel.SupportCase.PrimaryRelationship.Partner1 : this.mModel.SupportCase.PrimaryRelationship.Partner2;

            Child c = null;
            if (bHardship)
            {
                c = CaseComposite.AddHardshipChild(ultimateParent);
            }
            else
            {
                c = CaseComposite.AddGuidelineChild(ultimateParent);
            }

            sendMessage(DmHtmlViewController.MsgAfterChildrenChanged);

            this.mModel.NotifyCaseDataChanged();
            return c.Id;
        }

        /// <summary>
        /// Expects {"id"}. The child is removed from its own parents' relationship, and change
        /// notification always follows.
        /// </summary>
        public void removeChild(string optionsJsonStr)
        {
            JsonData optsJson = LitJson.JsonMapper.ToObject(optionsJsonStr);

            string id = optsJson["id"].ToString();

            Child c = this.mModel.SupportCase.AllChildren[id];
            PersonalRelationship rel = c.Parents;
            rel.RemoveChild(c);
            //fire event if it's not in the critical path of the calculation. Which is many cases!
            if (rel != this.mModel.SupportCase.PrimaryRelationship)
            {
                this.sendMessage(DmHtmlViewController.MsgAfterChildrenChanged);
            }
            this.mModel.NotifyCaseDataChanged();
        }

        public string toggleDisplayPeriod()
        {
            // Monthly becomes Yearly. Any other value becomes Monthly.
            CaseComposite.DisplayPeriod = CaseComposite.DisplayPeriod == TimePeriod.Monthly ? TimePeriod.Yearly : TimePeriod.Monthly;

            mModel.NotifyCaseDataChanged();
            return createInputSideEffectJson(DmidDesciptor.Parse("case:DisplayPeriod"), true, true);
        }

        /// <summary>
        /// Puts message to our log...
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="level"></param>
        public void logMessage(string msg, string level)
        {
            // A null or empty level logs at info. Other levels are matched ignoring case, so
            // "WARN" logs a warning. An unrecognised level logs nothing.
            if (level == null || level == "")
            {
                mLogger.Info(msg);
                return;
            }
            else if (level.ToLower().CompareTo("debug") == 0)
            {
                mLogger.Debug(msg);
                return;
            }
            else if (level.ToLower().CompareTo("info") == 0)
            {
                mLogger.Info(msg);
                return;
            }
            else if (level.ToLower().CompareTo("warn") == 0)
            {
                mLogger.Warn(msg);
                return;
            }
            else if (level.ToLower().CompareTo("error") == 0)
            {
                mLogger.Error(msg);
                return;
            }
            else if (level.ToLower().CompareTo("fatal") == 0)
            {
                mLogger.Fatal(msg);
                return;
            }
        }

        /// <summary>
        /// Returns {id, description, values:[partner1, partner2]} for the new entry. When
        /// propMgrName does not name a decimal custom property manager, cp is null and this throws.
        /// </summary>
        public string addCustomProperty(string propMgrName)
        {
            PersonalRelationship rel = this.mModel.SupportCase.PrimaryRelationship;
            CustomProperty<decimal> cp = this.addSupportRelationshipCustomProperty(propMgrName);
            JsonWriter jw = new JsonWriter();
            jw.WriteObjectStart();
            jw.WriteProperty("id", cp.Id.ToString());
            jw.WriteProperty("description", cp.Description);
            jw.WritePropertyName("values");
            jw.WriteArrayStart();
            jw.Write(this.display(cp[rel.Partner1.Id]));
            jw.Write(this.display(cp[rel.Partner2.Id]));
            jw.WriteArrayEnd();
            jw.WriteObjectEnd();
            return jw.ToString();
        }

        public string removeCustomProperty(string propDmid)
        {
            return this.removeSupportRelationshipCustomProperty(propDmid);
        }

        public string clearCustomProperties(string propMgrName)
        {
            return this.clearSupportRelationshipCustomProperties(propMgrName);
        }

        /// <summary>
        /// This method delivers the PropertyMetaAttrib.ShortDescription value
        /// to javascript client. It feeds the html title (tool-tip) value
        /// for an input element...
        /// </summary>
        /// <param name="srcId"></param>
        /// <returns></returns>
        public string getShortDescription(string srcId)
        {
            // Takes the first PropertyMetaAttrib found, including inherited ones. Returns "" when
            // the dmid does not resolve or the attribute is absent.
            ObjectProperty oProp = this.getObjectProperty(srcId);
            if (oProp != null)
            {
                object[] atrList = oProp.Property.GetCustomAttributes(typeof(PropertyMetaAttrib), true);
                if (atrList != null && atrList.Length > 0)
                {
                    return ((PropertyMetaAttrib)atrList[0]).ShortDescription;
                }
            }
            return "";
        }
        #region event implementation

        /// <summary>
        /// A new SupportCase is set up first, then its DataChanged handler is attached, and then
        /// every view's fields are refilled from it.
        /// </summary>
        private void mModel_NewCase()
        {
            this.initSupportCase();
            this.registerCaseEventHandlers();
            this.UpdateDomInputElements();
        }

        private void mModel_NewJurisdiction()
        {
            this.updateJurisdiction();
        }

        /// <summary>
        /// Refreshes the title asterisks and then tells the pages that results are ready.
        /// </summary>
        private void mModel_Calculated()
        {
            this.UpdateViewTitles();
            sendMessage(DmHtmlViewController.MsgCaseCalculated);
        }

        /// <summary>
        /// When called off the UI thread, this only marshals mAsyncCalcCompleted to the main form's
        /// thread through Invoke.
        /// </summary>
        public override void onAsyncCalcComplete()
        {
            if (mMainForm.InvokeRequired)
            {
                mMainForm.Invoke(this.mAsyncCalcCompleted);
            }
            else
            {
                // Clearing this flag removes the calculation asterisk from the titles.
                this.mModel.ModifiedSinceCalculation = false;
                this.UpdateViewTitles();
                sendMessage(DmHtmlViewController.MsgCaseCalculated);
            }
        }

        /// <summary>
        /// Pages are told first that a calculation is starting. The calculation then runs
        /// asynchronously, and this returns "" at once. Completion comes through
        /// onAsyncCalcComplete.
        /// </summary>
        public override string calculate()
        {
            sendMessage(DmHtmlViewController.MsgCalculationStarting);
            this.mModel.AsyncCalculate(this.onAsyncCalcComplete);
            return "";
        }

        /// <summary>
        /// Any change to support case data refreshes the titles, so the modified markers appear.
        /// </summary>
        private void SupportCase_DataChanged(object sender, SupportCaseEventArgs args)
        {
            this.UpdateViewTitles();
        }

        /// <summary>
        /// Handles window closing event for our views...
        /// </summary>
        /// <param name="sender"></param>
        private void webView_ViewClosing(IHtmlView sender)
        {
        }

        /// <summary>
        /// Enables Script Browser object for debugging
        /// </summary>
        public void DebugJavascript()
        {
            // Runs d2.startDebug in every window of every loaded view.
            this.eachWindowExecScript("d2.startDebug");
        }

        public void ReconnectJsEvents()
        {
            // The callback gets an empty params object, because null is passed to
            // makeCallbackParam.
            this.eachWindowExecScript("d2.execCallback", makeCallbackParam("onReconnectEvents", null));
        }

        public void ReconnectJsEvents(IHtmlView htmlView)
        {
            this.eachWindowExecScript(htmlView, "d2.execCallback", makeCallbackParam("onReconnectEvents", null));
        }

        /// <summary>
        /// Visits only the given view's windows, with no check of its ready state.
        /// </summary>
        protected void eachWindow(IHtmlView htmlView, WindowVisitor func, object[] parms)
        {
            htmlView.VisitWindows(func, parms);
        }

        /// <summary>
        /// Unlike the single-view overload, this goes through eachView, so views still loading are
        /// skipped.
        /// </summary>
        protected void eachWindow(WindowVisitor func, object[] parms)
        {
            //call each method...
            this.eachView(
                    delegate (IHtmlView v)
                    {
                        v.VisitWindows(func, parms);
                    }
                );
        }

        protected void eachWindowExecScript(IHtmlView htmlView, string script, params object[] args)
        {
            try
            {
                // Packs {script, args} in the layout that InvokeScript(HtmlWindow, object[])
                // unpacks. Errors from the visit are logged, not thrown.
                this.eachWindow(htmlView, new WindowVisitor(this.InvokeScript), new object[] { script, args });
            }
            catch (Exception e)
            {
                mLogger.Error(e, "Exception during call to eachWindowExecScript: {0} {1}", e.Message, e.StackTrace);
            }
        }


        protected void eachWindowExecScript(string script, params object[] args)
        {
            try
            {
                // Same packing as the single-view overload, applied to every window of every
                // loaded view.
                this.eachWindow(new WindowVisitor(this.InvokeScript), new object[] { script, args });
            }
            catch (Exception e)
            {
                mLogger.Error(e, "Exception during call to eachWindowExecScript: {0} {1}", e.Message, e.StackTrace);
            }
        }

        #endregion
    }
}

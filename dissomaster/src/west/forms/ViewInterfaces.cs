using System.IO;
using System.Windows.Forms;

namespace west.forms
{
    /// <summary>Called for each HTML document of a view.</summary>
    public delegate void DocumentVisitor(HtmlDocument doc, object param);

    /// <summary>Called for each window of a view's document; parms are the visitor's arguments.</summary>
    public delegate void WindowVisitor(HtmlWindow win, object[] parms);

    /// <summary>
    /// A view that shows the case through a web browser: its browser, the page it shows and the
    /// events of its document.
    /// </summary>
    public interface IHtmlView
    {
        WebBrowser Browser { get; }

        HtmlDocument Document { get; }

        /// <summary>Address of the page the view shows.</summary>
        string DisplayUrl { get; set; }

        event HtmlViewTypes.HtmlViewEvent LoseFocus;

        event HtmlViewTypes.HtmlViewEvent ViewClosing;

        event HtmlViewTypes.HtmlDocEvent DocumentLoaded;

        void SetViewTitle(string title);

        void SetInnerHtml(HtmlDocument doc, string id, string html);

        void SetInnerText(HtmlDocument doc, string id, string text);

        void VisitDocuments(DocumentVisitor visitor, object param);

        void VisitWindows(WindowVisitor visitor, object[] parms);

        /// <summary>Writes the view's page to the stream.</summary>
        void WriteHtml(Stream output);
    }

    /// <summary>A view showing the case's reports.</summary>
    public interface IReportView
    {
        /// <summary>Builds the shown report again from the case.</summary>
        void RefreshReport();

        void SetViewTitle(string title);
    }

    /// <summary>The case commands of the program's main window.</summary>
    public interface ICaseControl
    {
        void NewCase();

        void OpenCase();

        void SaveCase();

        void PrintCase();

        void ShowReports(string initReportKey);
    }
}

/*
 * Delegate types for HTML view callbacks, one also passing document and URL.
 */
namespace west.forms
{

    public class HtmlViewTypes
    {
        public delegate void HtmlViewEvent(IHtmlView view);
        public delegate void HtmlDocEvent(IHtmlView view, System.Windows.Forms.HtmlDocument doc, System.Uri url);
    }
}

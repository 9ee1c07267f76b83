using System.Windows;
using System.Windows.Documents;

namespace Propertizer.Presentation.Views
{
    /// <summary>
    /// Shows the report document, with printing from the viewer.
    /// </summary>
    public partial class PrintPreviewWindow : Window
    {
        public PrintPreviewWindow(FixedDocument document)
        {
            InitializeComponent();
            Viewer.Document = document;
        }
    }
}

/*
 * Shows a report selection dialog owned by the main window and, if the user confirms, builds a
 * FixedDocument with ReportGenerator and opens it in a modal preview window. An empty document
 * stops the flow with an error box instead. Two static helpers produce XPS output: one returns a
 * writer over an in-memory package, the other writes a document to a file in the temp folder and
 * returns that path.
 */
using Propertizer.Presentation.Views;
using Propertizer.Presentation.ReportTemplates;
using System.IO;
using System.IO.Packaging;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;


namespace Propertizer.Applications.Controllers
{
    public class PrintController
    {

        public PrintController()
        {
        }


        public static void PrintPreview()
        {
            //Displays form selector dialog
            ReportSelectionWindow featureWindow =
                    new ReportSelectionWindow
                    {
                        Owner = Application.Current.MainWindow
                    };
            // ShowDialog returns a nullable bool, so only an explicit true continues; false or
            // null (window closed) does nothing.
            if (featureWindow.ShowDialog() == true)
            {
                //Create report document
                ReportGenerator generator = new ReportGenerator(false);
                FixedDocument pageDoc = generator.CreateReport();
                // The preview is never opened for a document with no pages.
                if (pageDoc.Pages.Count == 0)
                {
                    MessageBox.Show("The report bundle must include at least one page.", "Reporting Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }


                //Create window for print preview
                PrintPreviewWindow printPreview = new PrintPreviewWindow(pageDoc);
                printPreview.ShowDialog();


            }
        }

        #region Print Helpers
        
        static XpsDocumentWriter CreateMemoryXpsWriter()
        {
            MemoryStream stream = new MemoryStream();
            // The package lives only in the memory stream, so nothing written through the returned
            // writer reaches disk.
            Package package = Package.Open(stream, FileMode.Create);
            XpsDocument xpsDoc = new XpsDocument(package);
            return XpsDocument.CreateXpsDocumentWriter(xpsDoc);
        }

        static string WriteXpsToFile(FixedDocument doc)
        {
            string fileName = Path.GetTempPath() + "PZ-Report.xps";
            // File.Delete does not throw when the file is absent; removing it first means each
            // call starts from a new file.
            File.Delete(fileName);
            XpsDocument xpsDoc =
                new XpsDocument(fileName, FileAccess.ReadWrite);
            XpsDocumentWriter doc_writer =
                XpsDocument.CreateXpsDocumentWriter(xpsDoc);
            doc_writer.Write(doc);
            // Closing the document completes the package on disk before the path is handed back.
            xpsDoc.Close();
            return fileName;
        }


        #endregion //Print Helpers

    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Propertizer.Domain;
using PdfFormReader;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Propertizer.Applications.Helpers
{
    /// <summary>
    /// Base for court forms: Load reads an embedded PDF template, subclasses fill it in Populate,
    /// and Open writes it to a temp file and shows it.
    /// </summary>
    public class FamilyLawFormBase
    {
        /// <summary>
        /// Verbatim string, so this is backslash plus n. As a regex pattern that matches a real
        /// newline character.
        /// </summary>
        public const string NEWLINE = @"\n";
        protected PropertizerModel model = PropertizerModel.Instance;
        protected Regex newLineRegEx = new Regex(NEWLINE);
        private string filePath;
        protected PdfReader reader;
        protected FamilyLawFormNumber PDFnumber;
        internal PdfReader Reader { get => reader; set => reader = value; }   // This is here to allow access to PdfReader outside of this namespace without exposing model.

        public FamilyLawFormBase()
        {
            
        }

        /// <summary>
        /// Items flagged IsExcludedFromSettlement are left off every form. Each read builds a new
        /// list.
        /// </summary>
        protected List <PropertyItem> ItemsToPrint
        {
            get
            {
                return model.items.Where(p => !p.IsExcludedFromSettlement).ToList();
            }
        }

        /// <summary>
        /// The resource name is the enum member's name. On InsufficientMemoryException a message is
        /// shown and reader is not assigned.
        /// </summary>
        protected void Load(FamilyLawFormNumber number)
        {
            try
            {
                PDFnumber = number;
                // The lookup uses the runtime type's assembly, so a subclass defined elsewhere
                // reads its own resources.
                var ms = new MemoryStream(new ResourceManager("Propertizer.Properties.Resources", GetType().Assembly).GetObject(number.ToString()) as byte[]); //Get the embedded template                                             
                reader = new PdfReader(ms);
            }
            catch (InsufficientMemoryException ex)
            {
                ShowError("Insufficient memory to generate report, please close some applications and try again. Details: " + ex.Message);
            }
        }

        public void Open()
        {
            try
            {
                // The "N" format gives 32 hex digits without hyphens. Each call writes a new file,
                // so a PDF still open in a viewer is not overwritten.
                string randomFileName = new String(Guid.NewGuid().ToString("N").ToCharArray());
                filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), randomFileName + ".pdf");

                // The stream is disposed before Process.Start, so the viewer finds the file
                // complete and unlocked.
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    reader.WritePdf(fs);
                }                
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true }); // add UseShellExecute = true else windows gives error message
            }
            catch (System.IO.IOException ex)
            {
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Kept apart from the form code so that filling a form needs no WPF assembly until an
        /// error is shown.
        /// </summary>
        private static void ShowError(string message)
        {
            System.Windows.MessageBox.Show(message, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
        }

        public virtual void Populate() { }

        /// <summary>
        /// A debug function. It changes each text field to show its AcroFormName
        /// </summary>
        protected void PopulateFormWithAcroFormdNames()
        {           
            foreach (System.Collections.DictionaryEntry textField in reader.FieldsByName) {
                var tf = textField.Value as PdfTXField;
                tf.Text = textField.Key.ToString();
            }
        }
    }
}

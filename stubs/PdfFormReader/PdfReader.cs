// Stand-in for the PDF form library the court-form helpers call (not served): PdfReader opens a
// fillable PDF, FieldsByName lists its text and check-box fields, WritePdf saves the filled form.
// The work is handed on to PDFsharp's AcroForm support.

using System.Collections;
using System.IO;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.AcroForms;
using PdfSharp.Pdf.IO;

namespace PdfFormReader
{
    /// <summary>
    /// An open fillable PDF. Field values are written into the document itself, so several
    /// helpers filling the same reader add to one document.
    /// </summary>
    public class PdfReader
    {
        readonly PdfDocument document;
        readonly Hashtable fieldsByName = new Hashtable();

        /// <summary>
        /// Text fields carry a font; it comes from Windows where there, and from the fonts that ship
        /// with PDFsharp elsewhere.
        /// </summary>
        static PdfReader()
        {
            GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            if (GlobalFontSettings.FallbackFontResolver == null)
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        public PdfReader(Stream stream)
        {
            document = PdfSharp.Pdf.IO.PdfReader.Open(stream, PdfDocumentOpenMode.Modify);
            if (document.AcroForm != null)
                AddFields(document.AcroForm.Fields);
        }

        /// <summary>
        /// Text fields as PdfTXField and check boxes as PdfCheckBoxField, keyed by field name. A
        /// name the form lacks gives null.
        /// </summary>
        public Hashtable FieldsByName => fieldsByName;

        void AddFields(PdfAcroField.PdfAcroFieldCollection fields)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                PdfAcroField field = fields[i];
                if (field is PdfTextField text)
                    fieldsByName[field.Name] = new PdfTXField(text);
                else if (field is PdfSharp.Pdf.AcroForms.PdfCheckBoxField box)
                    fieldsByName[field.Name] = new PdfCheckBoxField(box);
                if (field.HasKids)
                    AddFields(field.Fields);
            }
        }

        /// <summary>
        /// Saves the filled form to the stream, which stays open. Viewers are asked to draw the
        /// field appearances from the values.
        /// </summary>
        public void WritePdf(Stream stream)
        {
            if (document.AcroForm != null)
                document.AcroForm.Elements["/NeedAppearances"] = new PdfBoolean(true);
            document.Save(stream, false);
        }
    }

    /// <summary>
    /// A text field; Text reads and writes the field's value.
    /// </summary>
    public class PdfTXField
    {
        readonly PdfTextField field;

        internal PdfTXField(PdfTextField field) => this.field = field;

        public string Text
        {
            get => field.Elements.GetString("/V");
            set => field.Elements.SetString("/V", value ?? string.Empty);
        }
    }

    /// <summary>
    /// A check box; Checked sets the value and appearance state to the box's on state or Off.
    /// </summary>
    public class PdfCheckBoxField
    {
        readonly PdfSharp.Pdf.AcroForms.PdfCheckBoxField field;

        internal PdfCheckBoxField(PdfSharp.Pdf.AcroForms.PdfCheckBoxField field) => this.field = field;

        public bool Checked
        {
            get
            {
                string value = field.Elements.GetName("/V");
                return !string.IsNullOrEmpty(value) && value != "/Off";
            }
            set
            {
                string state = value ? OnState() : "/Off";
                field.Elements.SetName("/V", state);
                field.Elements.SetName("/AS", state);
            }
        }

        /// <summary>
        /// The on state is the appearance name other than Off, or Yes when the box has none.
        /// </summary>
        string OnState()
        {
            var normal = (field.Elements.GetDictionary("/AP"))?.Elements.GetDictionary("/N");
            if (normal != null)
                foreach (string name in normal.Elements.Keys)
                    if (name != "/Off") return name;
            return "/Yes";
        }
    }
}

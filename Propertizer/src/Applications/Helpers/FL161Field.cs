using System.Collections.Generic;
using System.Text;
using Propertizer.Domain;
using PdfFormReader;

namespace Propertizer.Applications.Helpers
{
    /// <summary>
    /// One column of one FL-160 section, or of the front or back table of an FL-161: the PDF text
    /// field it fills and the lines gathered for it. The description column counts the section's
    /// lines against FL160.MaxLinesPerSection.
    /// </summary>
    public class FL161Field
    {
        public FL160_Section section;
        public FL160Column colum;
        public string fieldName;
        public StringBuilder value = new StringBuilder();
        private int linesUsed;

        public FL161Field(FL160_Section section, FL160Column column, string fieldName)
        {
            this.section = section;
            this.colum = column;
            this.fieldName = fieldName;
        }

        public bool FitsInSection(PropertyItem item) =>
            linesUsed + FL142Field.LinesOf(item.Name) <= FL160.MaxLinesPerSection[section];

        /// <summary>
        /// Adds a row's text and counts its lines against the section.
        /// </summary>
        public void AppendLine(string text)
        {
            value.AppendLine(text);
            linesUsed += FL142Field.LinesOf(text);
        }

        public void Pad(int count)
        {
            for (int i = 0; i < count; i++)
                value.AppendLine();
        }

        /// <summary>
        /// Writes the gathered lines into the form. A column with nothing gathered throws
        /// KeyNotFoundException and leaves the form's field as it is.
        /// </summary>
        public void WriteValue(PdfReader reader)
        {
            if (value.Length == 0)
                throw new KeyNotFoundException("No value for " + fieldName);
            ((PdfTXField)reader.FieldsByName[fieldName]).Text = value.ToString().TrimEnd('\r', '\n');
        }
    }
}

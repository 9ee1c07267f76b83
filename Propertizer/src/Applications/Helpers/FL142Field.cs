using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Propertizer.Domain;
using PdfFormReader;

namespace Propertizer.Applications.Helpers
{
    /// <summary>
    /// One column of one FL-142 section: the PDF text field it fills and the lines gathered for
    /// it. The description column counts the lines of its section, since each item's name sets
    /// how many lines its row takes.
    /// </summary>
    public class FL142Field
    {
        public FL142_Section section;
        public FL142_Column colum;
        public string fieldName;
        public StringBuilder value = new StringBuilder();
        private readonly int maxLines;
        private int linesUsed;

        public FL142Field(FL142_Section section, FL142_Column column, string fieldName)
            : this(column, fieldName, FL142.MaxLinesPerSection[section])
        {
            this.section = section;
        }

        /// <summary>
        /// A column holding at most maxLines lines, such as one on a continuation sheet.
        /// </summary>
        public FL142Field(FL142_Column column, string fieldName, int maxLines)
        {
            this.colum = column;
            this.fieldName = fieldName;
            this.maxLines = maxLines;
        }

        /// <summary>
        /// Lines the item's name takes: one plus one per newline.
        /// </summary>
        internal static int LinesOf(string text) =>
            1 + new Regex(FamilyLawFormBase.NEWLINE).Matches(text ?? string.Empty).Count;

        public bool FitsInSection(PropertyItem item) => linesUsed + LinesOf(item.Name) <= maxLines;

        /// <summary>
        /// Adds a row's text and counts its lines against the section.
        /// </summary>
        public void AppendLine(string text)
        {
            value.AppendLine(text);
            linesUsed += LinesOf(text);
        }

        /// <summary>
        /// Adds count empty lines, so a number column stays level with a description that took
        /// several lines.
        /// </summary>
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

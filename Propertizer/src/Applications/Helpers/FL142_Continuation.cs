using Propertizer.Domain;
using PdfFormReader;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Propertizer.Applications.Helpers
{
    /// <summary>
    /// Continuation sheet of the FL-142 for the items that didn't fit their section. One table of
    /// 46 lines; each description starts with the number of its FL-142 section. Items beyond the
    /// table go to further sheets, each opened as its own document.
    /// </summary>
    public class FL142_Continuation : FamilyLawFormBase
    {
        public const int MAX_LINES = 46;

        List<FL142Field> fields = new List<FL142Field>()
        {
            new FL142Field(FL142_Column.Description, "ContDescription", MAX_LINES),
            new FL142Field(FL142_Column.Separate, "ContSeparate", MAX_LINES),
            new FL142Field(FL142_Column.Date, "ContDate", MAX_LINES),
            new FL142Field(FL142_Column.FMV, "ContFMV", MAX_LINES),
            new FL142Field(FL142_Column.Debt, "ContDebt", MAX_LINES),
        };

        List<PropertyItem> overflowItems = new List<PropertyItem>();

        /// <summary>
        /// A sheet with its own form.
        /// </summary>
        public FL142_Continuation()
        {
            Load(FamilyLawFormNumber.fl142_continuation);
        }

        /// <summary>
        /// A sheet written into the FL-142 document whose reader is passed in.
        /// </summary>
        public FL142_Continuation(PdfReader reader)
        {
            this.reader = reader;
        }

        internal void Populate(List<PropertyItem> items)
        {
            PopulateHeader();
            foreach (PropertyItem item in items)
            {
                try
                {
                    BuildFieldValues(item);
                }
                catch (KeyNotFoundException)
                {
                    // An item whose category has no FL-142 section is left off, as on the form.
                }
            }

            foreach (var field in fields)
            {
                try
                {
                    field.WriteValue(reader);
                }
                catch (KeyNotFoundException)
                {
                    // Nothing for this column.
                }
            }

            if (overflowItems.Count > 0)
            {
                var sheet = new FL142_Continuation();
                sheet.Populate(overflowItems);
                sheet.Open();
            }
        }

        private void PopulateHeader()
        {
            Hashtable fieldsByName = reader.FieldsByName;
            ((PdfTXField)fieldsByName["ContPartyNames"]).Text = model.Petitioner.FullName + " and " + model.Respondent.FullName;
            ((PdfTXField)fieldsByName["ContCaseNumber"]).Text = model.caseInfo.caseNumber;
        }

        private FL142Field Column(FL142_Column column) => fields.First(p => p.colum == column);

        private void BuildFieldValues(PropertyItem item)
        {
            // The section lookup throws for an unmapped category before anything is written.
            string description = Convert.ToInt32(FL142.CategoryToSectionMap[item.Category]).ToString() + " " + item.Name;
            int newLineCount = newLineRegEx.Matches(item.Name).Count;

            var descriptionField = Column(FL142_Column.Description);
            if (!descriptionField.FitsInSection(item))
            {
                overflowItems.Add(item);
                return;
            }
            descriptionField.AppendLine(description);

            var separate = Column(FL142_Column.Separate);
            separate.value.AppendLine(item.SeparateProperty == SeparatePropertyItemDeclaration.Community ? "" : model.partyInfo[(int)item.SeparateProperty].RoleAsChar);
            separate.Pad(newLineCount);

            var date = Column(FL142_Column.Date);
            date.value.AppendLine(item.DateAcquired);
            date.Pad(newLineCount);

            var fmv = Column(FL142_Column.FMV);
            fmv.value.AppendLine(item.isLiability ? "" : item.FMV.ToString("#,##0"));
            fmv.Pad(newLineCount);

            var debt = Column(FL142_Column.Debt);
            debt.value.AppendLine(item.Debt.ToString("#,##0"));
            debt.Pad(newLineCount);
        }
    }
}

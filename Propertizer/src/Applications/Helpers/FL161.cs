/*
 * Fills the FL161 continuation sheet, which is a header plus two pages of item rows, FRONT then
 * BACK. It runs either on a freshly loaded form of its own or on a reader handed over by FL160, in
 * which case it writes into that document. Rows are built in memory in fl161_fields per page and
 * column, then written in one pass. Items fitting on neither page collect in overflowItems and go
 * to another FL161 with its own form, which may chain again the same way.
 */
using Propertizer.Domain;
using PdfFormReader;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;



namespace Propertizer.Applications.Helpers
{
    public class FL161 : FamilyLawFormBase
    {
        /// <summary>
        /// Row capacity of one continuation sheet. FL160 divides its excess lines by this to count
        /// sheets.
        /// </summary>
        public const int MAX_FL161_ITEMS = 44;
        List<FL161Field> fl161_fields = new List<FL161Field>()
        {
            new FL161Field(FL160_Section.FRONT, FL160Column.Description, "DescriptionOne"),
            new FL161Field(FL160_Section.FRONT, FL160Column.FMV, "FMVOne"),
            new FL161Field(FL160_Section.FRONT, FL160Column.DEBT, "DebtOne"),
            new FL161Field(FL160_Section.FRONT, FL160Column.EQUITY, "EquityOne"),
            new FL161Field(FL160_Section.FRONT, FL160Column.PETITIONER, "PetitionerOne"),
            new FL161Field(FL160_Section.FRONT, FL160Column.RESPONDENT, "RespondentOne"),
            new FL161Field(FL160_Section.BACK, FL160Column.Description, "DescriptionTwo"),
            new FL161Field(FL160_Section.BACK, FL160Column.FMV, "FMVTwo"),
            new FL161Field(FL160_Section.BACK, FL160Column.DEBT, "DebtTwo"),
            new FL161Field(FL160_Section.BACK, FL160Column.EQUITY, "EquityTwo"),
            new FL161Field(FL160_Section.BACK, FL160Column.PETITIONER, "PetitionerTwo"),
            new FL161Field(FL160_Section.BACK, FL160Column.RESPONDENT, "RespondentTwo")
        };


        /// <summary>
        /// Page that new rows go to. It moves from FRONT to BACK once and never back, so after the
        /// switch even a short item goes to BACK or to overflow.
        /// </summary>
        FL160_Section currentPage = FL160_Section.FRONT;
        List<PropertyItem> overflowItems = new List<PropertyItem>();

        public FL161()
        {
            Load(FamilyLawFormNumber.fl161_unlocked);
        }

        /// <summary>
        /// Takes over an existing reader without calling Load, so the header and rows land in the
        /// caller's document.
        /// </summary>
        public FL161(PdfReader reader)
        {
            this.reader = reader; //Overload for FL160 Continutation purposes
        }

        internal void Populate()
        {
            PopulateHeader();
            PopulateItems(ItemsToPrint);
            if (overflowItems.Count > 0)
            {
                AppendContinuationSheet();
            }
        }
        /// <summary>
        /// Same steps as Populate(), but over the given items instead of ItemsToPrint.
        /// </summary>
        internal void Populate(List<PropertyItem> items) //Overload for fl160 sharing purposes
        {
            PopulateHeader();
            PopulateItems(items);
            if (overflowItems.Count > 0)
            {
                AppendContinuationSheet();
            }
        }

        /// <summary>
        /// Overflow from this sheet goes to a new FL161 that loads its own form, is filled with the
        /// leftover items and is then opened with Open. That sheet repeats the same step for its
        /// own overflow.
        /// </summary>
        private void AppendContinuationSheet()
        {
            FL161 fl161 = new FL161(); //create an new fl161 with its own form
            fl161.Populate(overflowItems); //populate only this items
            fl161.Open();
        }

        private void PopulateHeader()
        {
            Hashtable fields = reader.FieldsByName;
            PdfTXField txField = (PdfTXField)fields["PartyNames"];
            // Joins the two names and repeats the respondent's last name only when it differs:
            // equal surnames give "Last, First1 and First2", different ones give "Last1, First1
            // and Last2, First2".
            txField.Text = model.Petitioner.lastName + ", " + model.Petitioner.firstName + " and ";
            if (model.Respondent.lastName != model.Petitioner.lastName)
            {
                txField.Text += model.Respondent.lastName + ", ";
            }
            txField.Text += model.Respondent.firstName;

            txField = (PdfTXField)fields["CaseNumber"];
            txField.Text = model.caseInfo.caseNumber;

            ((PdfCheckBoxField)fields["PetionerCheckBox"]).Checked = model.caseInfo.caseRole == PartyRole.petitioner;
            ((PdfCheckBoxField)fields["RespondentCheckBox"]).Checked = model.caseInfo.caseRole == PartyRole.respondent;
            ((PdfCheckBoxField)fields["CommunityCheckBox"]).Checked = model.caseInfo.propertyType == PropertyDeclaration.CommunityProperty;
            ((PdfCheckBoxField)fields["SeparateCheckBox"]).Checked = model.caseInfo.propertyType == PropertyDeclaration.SeparateProperty;
        }


        private void PopulateItems(List<PropertyItem> items)
        {
            foreach (PropertyItem item in items)
            {
                try
                {
                    BuildFieldString(item);

                }
                catch (KeyNotFoundException)
                {
                    //item is omitted
                    continue;
                }

            }
            foreach (FL161Field field in fl161_fields)
            {
                try
                {
                    field.WriteValue(reader);
                }
                catch (KeyNotFoundException)
                {
                    //ignore empty sections
                    continue;
                }
            }

        }

        /// <summary>
        /// Places one item on the current page. If the description doesn't fit on FRONT, the page
        /// switches to BACK and the item is written there. If it doesn't fit on BACK, it goes to
        /// overflowItems with no column written.
        /// </summary>
        private void BuildFieldString(PropertyItem item)
        {
            Party petitioner = model.Petitioner; // get petitioner number
            Party respondent = model.Respondent; // get respondent number

            var descriptionField = fl161_fields.First(p => p.section == this.currentPage && p.colum == FL160Column.Description);
            if (!descriptionField.FitsInSection(item))
            {
                if (currentPage == FL160_Section.BACK)
                {
                    overflowItems.Add(item);
                    return;
                }
                else
                {//switch to back
                    this.currentPage = FL160_Section.BACK;
                    descriptionField = fl161_fields.First(p => p.section == this.currentPage && p.colum == FL160Column.Description);
                }
            }
            int newLineCount = newLineRegEx.Matches(item.Name).Count;
            // Prefixes the name with the integer value of the item's FL160 section and a space, so
            // a row whose section converts to 3 reads "3 Name". An unmapped category throws
            // KeyNotFoundException here, and PopulateItems catches it.
            string description = Convert.ToInt32(FL160.CategoryToSectionMap[item.Category]).ToString() + " " + item.Name;
            descriptionField.AppendLine(description);

            var fmvField = fl161_fields.First(p => p.section == this.currentPage && p.colum == FL160Column.FMV);
            fmvField.value.AppendLine(item.FMV.ToString("#,##0"));
            fmvField.Pad(newLineCount);

            var debtField = fl161_fields.First(p => p.section == this.currentPage && p.colum == FL160Column.DEBT);
            debtField.value.AppendLine(item.Debt.ToString("#,##0"));
            debtField.Pad(newLineCount);

            var equityField = fl161_fields.First(p => p.section == this.currentPage && p.colum == FL160Column.EQUITY);
            equityField.value.AppendLine(item.Equity.ToString("#,##0"));
            equityField.Pad(newLineCount);

            var petField = fl161_fields.First(p => p.section == this.currentPage && p.colum == FL160Column.PETITIONER);
            petField.value.AppendLine(item.getPreTaxEquity(petitioner.Number).ToString("#,##0"));
            petField.Pad(newLineCount);

            var resField = fl161_fields.First(p => p.section == this.currentPage && p.colum == FL160Column.RESPONDENT);
            resField.value.AppendLine(item.getPreTaxEquity(respondent.Number).ToString("#,##0"));
            resField.Pad(newLineCount);


        }

    }
}

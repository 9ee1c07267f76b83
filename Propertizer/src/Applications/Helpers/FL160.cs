/*
 * Fills the FL160 property-declaration PDF from the model and ItemsToPrint. The constructor first
 * sums how many description lines each form section would need and loads either the plain form or
 * the combined FL160/FL161 form. Populate then writes the header, the item rows and the totals, in
 * that order. Item rows are built in memory in fl160_fields, keyed by section and column, and are
 * written to the PDF only after every item has been placed. Items whose description does not fit
 * their section go to overflowItems, which feed both a continuation sheet sharing this reader and
 * the second row of totals.
 */
using Propertizer.Domain;
using PdfFormReader;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Propertizer.Applications.Helpers
{
    public class FL160 : FamilyLawFormBase
    {

        /// <summary>
        /// Line capacity of each section's description field. getFLFormToLoad subtracts these from
        /// the requested lines to measure overflow. FRONT and BACK, at 44 each, are the two pages
        /// of the continuation sheet, not FL160 sections. Every section CategoryToSectionMap can
        /// return needs an entry here, because the indexer in getFLFormToLoad sits outside its try
        /// block and would otherwise throw KeyNotFoundException.
        /// </summary>
        internal static Dictionary<FL160_Section, int> MaxLinesPerSection = new Dictionary<FL160_Section, int>()
        {
            { FL160_Section.REAL_ESTATE, 7 },
            { FL160_Section.HOUSEHOLD, 4 },
            { FL160_Section.JEWELRY, 2 },
            { FL160_Section.VEHICLES, 5 },
            { FL160_Section.BANKING, 3 },
            { FL160_Section.LIFE_INSURANCE, 1 },
            { FL160_Section.EQUIPMENT, 1 },
            { FL160_Section.STOCKS, 1 },
            { FL160_Section.RETIREMENT, 2 },
            { FL160_Section.RECEIVABLE, 1 },
            { FL160_Section.PARTNERSHIPS, 1 },
            { FL160_Section.OTHER_ASSETS, 5 },
            { FL160_Section.FRONT, 44 },
            { FL160_Section.BACK, 44 }
        };

        /// <summary>
        /// Routes each item category to the FL160 section it prints in. The four cash-type
        /// categories share BANKING, and NO_CATEGORY falls into OTHER_ASSETS. A category missing
        /// here makes the indexer throw KeyNotFoundException, which getFLFormToLoad and
        /// PopulateItems both catch to leave that item out of the rows. FL161 also reads this map
        /// to number its continuation rows by section.
        /// </summary>
        internal static Dictionary<CategoryEnum, FL160_Section> CategoryToSectionMap = new Dictionary<CategoryEnum, FL160_Section>()
        {
            { CategoryEnum.REALESTATE, FL160_Section.REAL_ESTATE },
            { CategoryEnum.HOUSEHOLD, FL160_Section.HOUSEHOLD },
            { CategoryEnum.JEWELRY, FL160_Section.JEWELRY },
            { CategoryEnum.VEHICLES, FL160_Section.VEHICLES },
            { CategoryEnum.CHECKING, FL160_Section.BANKING },
            { CategoryEnum.SAVINGS, FL160_Section.BANKING },
            { CategoryEnum.CREDIT_UNION, FL160_Section.BANKING },
            { CategoryEnum.CASH, FL160_Section.BANKING },
            { CategoryEnum.LIFE_INSURANCE, FL160_Section.LIFE_INSURANCE },
            { CategoryEnum.EQUIPMENT, FL160_Section.EQUIPMENT },
            { CategoryEnum.STOCKS, FL160_Section.STOCKS },
            { CategoryEnum.RETIREMENT, FL160_Section.RETIREMENT },
            { CategoryEnum.RECEIVABLE, FL160_Section.RECEIVABLE },
            { CategoryEnum.PARTNERSHIPS, FL160_Section.PARTNERSHIPS },
            { CategoryEnum.OTHER_ASSETS, FL160_Section.OTHER_ASSETS },
            { CategoryEnum.NO_CATEGORY, FL160_Section.OTHER_ASSETS }
        };

        int numberOfContinuationSheetsToPrint;
        /// <summary>
        /// One entry per section and column, naming the PDF text field that column prints into.
        /// Each entry accumulates its column's text across all items before PopulateItems writes
        /// it. BuildFieldValues finds entries with First on section and column, so every section
        /// reachable from CategoryToSectionMap needs all six columns here. Otherwise First throws
        /// InvalidOperationException, which the KeyNotFoundException handlers do not catch.
        /// </summary>
        List<FL161Field> fl160_fields = new List<FL161Field>()
        {
            new FL161Field(FL160_Section.REAL_ESTATE, FL160Column.Description, "FillText42"),
            new FL161Field(FL160_Section.REAL_ESTATE, FL160Column.FMV, "FillText43"),
            new FL161Field(FL160_Section.REAL_ESTATE, FL160Column.DEBT, "FillText41"),
            new FL161Field(FL160_Section.REAL_ESTATE, FL160Column.EQUITY, "FillText40"),
            new FL161Field(FL160_Section.REAL_ESTATE, FL160Column.PETITIONER, "FillText39"),
            new FL161Field(FL160_Section.REAL_ESTATE, FL160Column.RESPONDENT, "FillText38"),
            new FL161Field(FL160_Section.HOUSEHOLD, FL160Column.Description, "FillText88"),
            new FL161Field(FL160_Section.HOUSEHOLD, FL160Column.FMV, "FillText89"),
            new FL161Field(FL160_Section.HOUSEHOLD, FL160Column.DEBT, "FillText90"),
            new FL161Field(FL160_Section.HOUSEHOLD, FL160Column.EQUITY, "FillText91"),
            new FL161Field(FL160_Section.HOUSEHOLD, FL160Column.PETITIONER, "FillText92"),
            new FL161Field(FL160_Section.HOUSEHOLD, FL160Column.RESPONDENT, "FillText93"),
            new FL161Field(FL160_Section.JEWELRY, FL160Column.Description, "FillText124"),
            new FL161Field(FL160_Section.JEWELRY, FL160Column.FMV, "FillText125"),
            new FL161Field(FL160_Section.JEWELRY, FL160Column.DEBT, "FillText127"),
            new FL161Field(FL160_Section.JEWELRY, FL160Column.EQUITY, "FillText128"),
            new FL161Field(FL160_Section.JEWELRY, FL160Column.PETITIONER, "FillText129"),
            new FL161Field(FL160_Section.JEWELRY, FL160Column.RESPONDENT, "FillText130"),
            new FL161Field(FL160_Section.VEHICLES, FL160Column.Description, "FillText155"),
            new FL161Field(FL160_Section.VEHICLES, FL160Column.FMV, "FillText156"),
            new FL161Field(FL160_Section.VEHICLES, FL160Column.DEBT, "FillText157"),
            new FL161Field(FL160_Section.VEHICLES, FL160Column.EQUITY, "FillText158"),
            new FL161Field(FL160_Section.VEHICLES, FL160Column.PETITIONER, "FillText159"),
            new FL161Field(FL160_Section.VEHICLES, FL160Column.RESPONDENT, "FillText160"),
            new FL161Field(FL160_Section.BANKING, FL160Column.Description, "FillText209"),
            new FL161Field(FL160_Section.BANKING, FL160Column.FMV, "FillText210"),
            new FL161Field(FL160_Section.BANKING, FL160Column.DEBT, "FillText211"),
            new FL161Field(FL160_Section.BANKING, FL160Column.EQUITY, "FillText212"),
            new FL161Field(FL160_Section.BANKING, FL160Column.PETITIONER, "FillText213"),
            new FL161Field(FL160_Section.BANKING, FL160Column.RESPONDENT, "FillText214"),
            new FL161Field(FL160_Section.LIFE_INSURANCE, FL160Column.Description, "FillText233"),
            new FL161Field(FL160_Section.LIFE_INSURANCE, FL160Column.FMV, "FillText234"),
            new FL161Field(FL160_Section.LIFE_INSURANCE, FL160Column.DEBT, "FillText235"),
            new FL161Field(FL160_Section.LIFE_INSURANCE, FL160Column.EQUITY, "FillText236"),
            new FL161Field(FL160_Section.LIFE_INSURANCE, FL160Column.PETITIONER, "FillText237"),
            new FL161Field(FL160_Section.LIFE_INSURANCE, FL160Column.RESPONDENT, "FillText238"),
            new FL161Field(FL160_Section.EQUIPMENT, FL160Column.Description, "FillText257"),
            new FL161Field(FL160_Section.EQUIPMENT, FL160Column.FMV, "FillText258"),
            new FL161Field(FL160_Section.EQUIPMENT, FL160Column.DEBT, "FillText259"),
            new FL161Field(FL160_Section.EQUIPMENT, FL160Column.EQUITY, "FillText260"),
            new FL161Field(FL160_Section.EQUIPMENT, FL160Column.PETITIONER, "FillText261"),
            new FL161Field(FL160_Section.EQUIPMENT, FL160Column.RESPONDENT, "FillText262"),
            new FL161Field(FL160_Section.STOCKS, FL160Column.Description, "FillText281"),
            new FL161Field(FL160_Section.STOCKS, FL160Column.FMV, "FillText282"),
            new FL161Field(FL160_Section.STOCKS, FL160Column.DEBT, "FillText283"),
            new FL161Field(FL160_Section.STOCKS, FL160Column.EQUITY, "FillText284"),
            new FL161Field(FL160_Section.STOCKS, FL160Column.PETITIONER, "FillText285"),
            new FL161Field(FL160_Section.STOCKS, FL160Column.RESPONDENT, "FillText286"),
            new FL161Field(FL160_Section.RETIREMENT, FL160Column.Description, "FillText311"),
            new FL161Field(FL160_Section.RETIREMENT, FL160Column.FMV, "FillText312"),
            new FL161Field(FL160_Section.RETIREMENT, FL160Column.DEBT, "FillText313"),
            new FL161Field(FL160_Section.RETIREMENT, FL160Column.EQUITY, "FillText314"),
            new FL161Field(FL160_Section.RETIREMENT, FL160Column.PETITIONER, "FillText315"),
            new FL161Field(FL160_Section.RETIREMENT, FL160Column.RESPONDENT, "FillText316"),
            new FL161Field(FL160_Section.RECEIVABLE, FL160Column.Description, "FillText341"),
            new FL161Field(FL160_Section.RECEIVABLE, FL160Column.FMV, "FillText342"),
            new FL161Field(FL160_Section.RECEIVABLE, FL160Column.DEBT, "FillText343"),
            new FL161Field(FL160_Section.RECEIVABLE, FL160Column.EQUITY, "FillText344"),
            new FL161Field(FL160_Section.RECEIVABLE, FL160Column.PETITIONER, "FillText345"),
            new FL161Field(FL160_Section.RECEIVABLE, FL160Column.RESPONDENT, "FillText346"),
            new FL161Field(FL160_Section.PARTNERSHIPS, FL160Column.Description, "FillText371"),
            new FL161Field(FL160_Section.PARTNERSHIPS, FL160Column.FMV, "FillText372"),
            new FL161Field(FL160_Section.PARTNERSHIPS, FL160Column.DEBT, "FillText373"),
            new FL161Field(FL160_Section.PARTNERSHIPS, FL160Column.EQUITY, "FillText374"),
            new FL161Field(FL160_Section.PARTNERSHIPS, FL160Column.PETITIONER, "FillText375"),
            new FL161Field(FL160_Section.PARTNERSHIPS, FL160Column.RESPONDENT, "FillText376"),
            new FL161Field(FL160_Section.OTHER_ASSETS, FL160Column.Description, "FillText383"),
            new FL161Field(FL160_Section.OTHER_ASSETS, FL160Column.FMV, "FillText384"),
            new FL161Field(FL160_Section.OTHER_ASSETS, FL160Column.DEBT, "FillText385"),
            new FL161Field(FL160_Section.OTHER_ASSETS, FL160Column.EQUITY, "FillText386"),
            new FL161Field(FL160_Section.OTHER_ASSETS, FL160Column.PETITIONER, "FillText387"),
            new FL161Field(FL160_Section.OTHER_ASSETS, FL160Column.RESPONDENT, "FillText388")
        };


        /// <summary>
        /// Items whose description would not fit their section, in the order met. BuildFieldValues
        /// fills it, PopulateItems hands it to the continuation sheet, and PopulateFooter totals
        /// it.
        /// </summary>
        List<PropertyItem> overflowItems = new List<PropertyItem>();


        public FL160()
        {
            // The form is chosen from ItemsToPrint before Load runs, so the items must already be
            // readable when the constructor runs.
            Load(getFLFormToLoad());
        }

        /// <summary>
        /// Estimates, before any field is filled, whether the items overflow the FL160 sections,
        /// and so which PDF template to load. Each item needs one line plus one per newLineRegEx
        /// match in its name, and these needs are summed per section. Only the excess over
        /// MaxLinesPerSection counts, since spare room in one section is not credited to another.
        /// Example: real estate needing 9 lines (max 7) and household needing 3 (max 4) gives
        /// linesOver 2, not 1.
        /// </summary>
        FamilyLawFormNumber getFLFormToLoad()
        {
            var desiredLinesPerSection = new Dictionary<FL160_Section, int>();
            foreach (PropertyItem item in ItemsToPrint)
            {

                int newLines = 1;
                newLines += newLineRegEx.Matches(item.Name).Count;
                try
                {
                    // An unmapped category throws on this first lookup, before anything is added,
                    // so that item simply does not count.
                    if (desiredLinesPerSection.ContainsKey(CategoryToSectionMap[item.Category]))
                    {
                        desiredLinesPerSection[CategoryToSectionMap[item.Category]] += newLines;
                    }
                    else
                    {
                        desiredLinesPerSection.Add(CategoryToSectionMap[item.Category], newLines);
                    }

                }
                catch (KeyNotFoundException)
                {
                    //row skipped
                }
            }

            int linesOver = 0;

            foreach (KeyValuePair<FL160_Section, int> pair in desiredLinesPerSection)
            {
                var difference = pair.Value - MaxLinesPerSection[pair.Key];
                if (difference > 0)
                {
                    linesOver += difference;
                }
            }

            // No section over its limit means no continuation sheet, so the plain form is loaded
            // and numberOfContinuationSheetsToPrint keeps its default of 0.
            if (linesOver == 0) return FamilyLawFormNumber.fl160_unlocked;

            // Rounds the excess lines up to whole sheets of FL161.MAX_FL161_ITEMS: 2 extra lines
            // give 1, 45 give 2, and 88 give 2. The double cast keeps the division from truncating
            // to 0 when there are fewer than 44 lines.
            numberOfContinuationSheetsToPrint = (int)Math.Ceiling((double)linesOver / FL161.MAX_FL161_ITEMS);

            return FamilyLawFormNumber.fl160_fl161_unlocked;

        }


        /// <summary>
        /// PopulateItems has to run before PopulateFooter, since the footer's second row of totals
        /// reads overflowItems, which only PopulateItems fills.
        /// </summary>
        public override void Populate()
        {
            PopulateHeader();
            PopulateItems();
            PopulateFooter();

        }

        /// <summary>
        /// Writes the caption fields by their PDF names. The Hashtable indexer returns null for a
        /// name the loaded form lacks, so the cast-and-assign for that name then throws
        /// NullReferenceException rather than skipping the field.
        /// </summary>
        private void PopulateHeader()
        {
            Hashtable fields = reader.FieldsByName;
            // The attorney's own name and bar number fill the first caption line, and
            // AttorneyForPartyOne picks which party's full name goes in the attorney-for field.
            var attorney = model.attorney;

            ((PdfTXField)fields["FillTxt390"]).Text = attorney.Firstname + " " + attorney.Surname + " " + attorney.StateBarNumber;
            ((PdfTXField)fields["FillTxt388"]).Text = attorney.AttorneyAddress.street1 + ", " + attorney.AttorneyAddress.street2;
            ((PdfTXField)fields["FillTxt387"]).Text = attorney.AttorneyAddress.city + ", " + attorney.AttorneyAddress.state + " " + attorney.AttorneyAddress.zip;
            ((PdfTXField)fields["FillTxt386"]).Text = attorney.AttorneyAddress.phone;
            ((PdfTXField)fields["FillTxt385"]).Text = attorney.AttorneyAddress.fax;
            ((PdfTXField)fields["FillTxt384"]).Text = attorney.EmailAddress;
            ((PdfTXField)fields["FillTxt383"]).Text = attorney.AttorneyForPartyOne ? model.PartyOne.FullName : model.PartyTwo.FullName;
            ((PdfTXField)fields["FillTxt382"]).Text = model.County;
            ((PdfTXField)fields["FillTxt381"]).Text = model.caseInfo.caseContactInfo.street1;
            ((PdfTXField)fields["FillTxt380"]).Text = model.caseInfo.caseContactInfo.street1;
            ((PdfTXField)fields["FillTxt379"]).Text = model.caseInfo.caseContactInfo.city + ", " + model.caseInfo.caseContactInfo.state + " " + model.caseInfo.caseContactInfo.zip;
            ((PdfTXField)fields["FillTxt378"]).Text = model.caseInfo.branchName;
            ((PdfTXField)fields["FillTxt391"]).Text = model.Petitioner.FullName;
            ((PdfTXField)fields["FillTxt377"]).Text = model.Respondent.FullName;
            ((PdfCheckBoxField)fields["CheckBox5"]).Checked = model.caseInfo.caseRole == PartyRole.petitioner;
            ((PdfCheckBoxField)fields["CheckBox6"]).Checked = model.caseInfo.caseRole == PartyRole.respondent;
            ((PdfCheckBoxField)fields["CheckBox7"]).Checked = model.caseInfo.propertyType == PropertyDeclaration.CommunityProperty;
            ((PdfCheckBoxField)fields["CheckBox8"]).Checked = model.caseInfo.propertyType == PropertyDeclaration.SeparateProperty;
            ((PdfTXField)fields["FillTxt376"]).Text = model.caseInfo.caseNumber;
            ((PdfTXField)fields["FillText585"]).Text = DateTime.Now.ToShortDateString();
            ((PdfTXField)fields["FillText775"]).Text = model.caseInfo.caseRole == PartyRole.petitioner ? model.Petitioner.FullName : model.Respondent.FullName;
        }

        /// <summary>
        /// Runs in two passes. First every item is formatted into the in-memory fl160_fields, then
        /// each field is written to the PDF once, so a section's text is the full multi-line block
        /// for all of its items.
        /// </summary>
        private void PopulateItems()
        {
            foreach (PropertyItem item in ItemsToPrint)
            {
                try
                {
                    // A KeyNotFoundException here means the item's category has no section, so the
                    // item gets no row on FL160. It is still counted in the footer totals, which
                    // sum all of ItemsToPrint.
                    BuildFieldValues(item);

                }
                catch (KeyNotFoundException)
                {
                    //item is omitted
                    continue;
                }

            }
            foreach (FL161Field field in fl160_fields)
            {
                try
                {
                    // A KeyNotFoundException from WriteValue skips only that field, and the
                    // remaining fields are still written.
                    field.WriteValue(reader);
                }
                catch (KeyNotFoundException)
                {
                    //ignore empty sections
                    continue;
                }
            }

            // Overflow is decided per item by FitsInSection during the first pass, not by the line
            // estimate in getFLFormToLoad, so this check is what decides whether the continuation
            // sheet gets filled.
            if (overflowItems.Count > 0)
            {
                AppendContinuationSheet();
            }



        }
        /// <summary>
        /// Marks the continuation box and fills FL161 fields that live in this same reader, so
        /// those field names must exist in the form getFLFormToLoad loaded. The FL161 built this
        /// way does not Load a form of its own.
        /// </summary>
        private void AppendContinuationSheet()
        {
            ((PdfCheckBoxField)reader.FieldsByName["CheckBox10"]).Checked = true;//check the continuation sheet box
            FL161 fl161 = new FL161(reader); //create an new fl161, passing in the fl160 reader
            fl161.Populate(overflowItems); //populate only this items
        }
        /// <summary>
        /// Places one item's row in its section. The description is checked first, and an item that
        /// doesn't fit is sent to overflowItems and returns before any column is touched, so a row
        /// never lands half on FL160 and half on the continuation sheet. Each numeric column then
        /// gets the item's value, followed by Pad with the name's count of extra lines.
        /// </summary>
        private void BuildFieldValues(PropertyItem item)
        {
            Party petitioner = model.Petitioner; // get petitioner number
            Party respondent = model.Respondent; // get respondent number

            // Counts newLineRegEx matches only, meaning the lines beyond the first, so a one-line
            // name gives 0.
            int newLoneCount = newLineRegEx.Matches(item.Name).Count;
            // For an unmapped category, CategoryToSectionMap throws KeyNotFoundException inside
            // this lambda, and PopulateItems catches it.
            var desciptionField = fl160_fields.First(p => p.section == CategoryToSectionMap[item.Category] && p.colum == FL160Column.Description);
            if (!desciptionField.FitsInSection(item))
            {
                Console.WriteLine("Sending " + item.Name + " to overflow.");
                overflowItems.Add(item);
                return;
            }
            desciptionField.AppendLine(item.Name);

            var fmvField = fl160_fields.First(p => p.section == CategoryToSectionMap[item.Category] && p.colum == FL160Column.FMV);
            // The format "#,##0" groups thousands and drops decimals with rounding, so 1234567.8
            // prints as 1,234,568 and -1500 as -1,500.
            fmvField.value.AppendLine(item.FMV.ToString("#,##0"));
            fmvField.Pad(newLoneCount);

            var debtField = fl160_fields.First(p => p.section == CategoryToSectionMap[item.Category] && p.colum == FL160Column.DEBT);
            debtField.value.AppendLine(item.Debt.ToString("#,##0"));
            debtField.Pad(newLoneCount);

            var equityField = fl160_fields.First(p => p.section == CategoryToSectionMap[item.Category] && p.colum == FL160Column.EQUITY);
            equityField.value.AppendLine(item.Equity.ToString("#,##0"));
            equityField.Pad(newLoneCount);

            var petField = fl160_fields.First(p => p.section == CategoryToSectionMap[item.Category] && p.colum == FL160Column.PETITIONER);
            // The petitioner's column holds what getPreTaxEquity returns for the petitioner's
            // Number, and the respondent's column below does the same with the respondent's
            // Number.
            petField.value.AppendLine(item.getPreTaxEquity(petitioner.Number).ToString("#,##0"));
            petField.Pad(newLoneCount);

            var resField = fl160_fields.First(p => p.section == CategoryToSectionMap[item.Category] && p.colum == FL160Column.RESPONDENT);
            resField.value.AppendLine(item.getPreTaxEquity(respondent.Number).ToString("#,##0"));
            resField.Pad(newLoneCount);


        }

        /// <summary>
        /// The first total row sums every item in ItemsToPrint, counting alike the ones on FL160,
        /// the ones sent to overflow and any skipped for an unmapped category. The second row sums
        /// only overflowItems, giving 0 when nothing overflowed. Both rows use the same "#,##0"
        /// format as the item rows.
        /// </summary>
        private void PopulateFooter()
        {
            Hashtable fields = reader.FieldsByName;

            ((PdfTXField)fields["FillText780"]).Text = ItemsToPrint.Sum(p => p.FMV).ToString("#,##0");
            ((PdfTXField)fields["FillText779"]).Text = ItemsToPrint.Sum(p => p.Debt).ToString("#,##0");
            ((PdfTXField)fields["FillText778"]).Text = ItemsToPrint.Sum(p => p.Equity).ToString("#,##0");
            ((PdfTXField)fields["FillText777"]).Text = ItemsToPrint.Sum(p => p.getPreTaxEquity(model.Petitioner.Number)).ToString("#,##0");
            ((PdfTXField)fields["FillText776"]).Text = ItemsToPrint.Sum(p => p.getPreTaxEquity(model.Respondent.Number)).ToString("#,##0");

            ((PdfTXField)fields["FillText414"]).Text = overflowItems.Sum(p => p.FMV).ToString("#,##0");
            ((PdfTXField)fields["FillText415"]).Text = overflowItems.Sum(p => p.Debt).ToString("#,##0");
            ((PdfTXField)fields["FillText416"]).Text = overflowItems.Sum(p => p.Equity).ToString("#,##0");
            ((PdfTXField)fields["FillText417"]).Text = overflowItems.Sum(p => p.getPreTaxEquity(model.Petitioner.Number)).ToString("#,##0");
            ((PdfTXField)fields["FillText418"]).Text = overflowItems.Sum(p => p.getPreTaxEquity(model.Respondent.Number)).ToString("#,##0");


        }



    }
}

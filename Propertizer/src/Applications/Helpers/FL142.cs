/*
 * Fills in the FL-142 PDF form from the model and its property items. The constructor first sizes
 * the job: it counts the lines each section would need, compares them with MaxLinesPerSection, and
 * loads either the plain template or the one with continuation pages. Populate then writes the
 * header, appends each item's row to per-section column buffers in fl142_fields, writes those
 * buffers to the PDF, and collects items that do not fit in overflowItems for a continuation
 * sheet. The footer runs last because its overflow totals and continuation checkbox read the
 * overflowItems list that the item pass fills.
 */
using Propertizer.Domain;
using PdfFormReader;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Propertizer.Applications.Helpers
{
    /// <summary>
    /// Works on the reader, model, ItemsToPrint and newLineRegEx it gets from FamilyLawFormBase.
    /// Each instance fills one form, and its column buffers and overflowItems build up across one
    /// Populate call.
    /// </summary>
    public class FL142 : FamilyLawFormBase
    {
        /// <summary>
        /// Set only by getFLFormToLoad when some section runs past its capacity; otherwise it stays
        /// 0. PopulateFooter prints it as the number of continuation sheets.
        /// </summary>
        private int numberOfContinuationSheetsToPrint = 0;
        /// <summary>
        /// One entry per section and column, each naming its PDF text field. Each entry collects
        /// the text of every row in its column for that section, one item after another. The five
        /// asset columns exist for the asset sections; STUDENT_LOAN through OTHER_DEBTS have no FMV
        /// entry. No category in CategoryToSectionMap leads to TAX_REFUND or PROFIT_SHARING, so the
        /// item builders never append to those entries.
        /// </summary>
        List<FL142Field> fl142_fields = new List<FL142Field>()
        {
            //Real Estate
            new FL142Field(FL142_Section.REAL_ESTATE, FL142_Column.Description, "FillText273a"),
            new FL142Field(FL142_Section.REAL_ESTATE, FL142_Column.Separate, "FillText250"),
            new FL142Field(FL142_Section.REAL_ESTATE, FL142_Column.Date, "FillText251"),
            new FL142Field(FL142_Section.REAL_ESTATE, FL142_Column.FMV, "FillText252"),
            new FL142Field(FL142_Section.REAL_ESTATE, FL142_Column.Debt, "FillText253"),

            //Household
            new FL142Field(FL142_Section.HOUSEHOLD, FL142_Column.Description, "FillText273b"),
            new FL142Field(FL142_Section.HOUSEHOLD, FL142_Column.Separate, "FillText254"),
            new FL142Field(FL142_Section.HOUSEHOLD, FL142_Column.Date, "FillText255"),
            new FL142Field(FL142_Section.HOUSEHOLD, FL142_Column.FMV, "FillText256"),
            new FL142Field(FL142_Section.HOUSEHOLD, FL142_Column.Debt, "FillText257"),

            //Jewelry
            new FL142Field(FL142_Section.JEWELRY, FL142_Column.Description, "FillText273c"),
            new FL142Field(FL142_Section.JEWELRY, FL142_Column.Separate, "FillText258"),
            new FL142Field(FL142_Section.JEWELRY, FL142_Column.Date, "FillText259"),
            new FL142Field(FL142_Section.JEWELRY, FL142_Column.FMV, "FillText260"),
            new FL142Field(FL142_Section.JEWELRY, FL142_Column.Debt, "FillText261"),

            //Vehicles
            new FL142Field(FL142_Section.VEHICLES, FL142_Column.Description, "FillText400a"),
            new FL142Field(FL142_Section.VEHICLES, FL142_Column.Separate, "FillText236"),
            new FL142Field(FL142_Section.VEHICLES, FL142_Column.Date, "FillText235"),
            new FL142Field(FL142_Section.VEHICLES, FL142_Column.FMV, "FillText234"),
            new FL142Field(FL142_Section.VEHICLES, FL142_Column.Debt, "FillText233"),

            // Savings
            new FL142Field(FL142_Section.SAVINGS, FL142_Column.Description, "FillText400b"),
            new FL142Field(FL142_Section.SAVINGS, FL142_Column.Separate, "FillText232"),
            new FL142Field(FL142_Section.SAVINGS, FL142_Column.Date, "FillText231"),
            new FL142Field(FL142_Section.SAVINGS, FL142_Column.FMV, "FillText230"),
            new FL142Field(FL142_Section.SAVINGS, FL142_Column.Debt, "FillText229"),

            // Checking
            new FL142Field(FL142_Section.CHEKING, FL142_Column.Description, "FillText400c"),
            new FL142Field(FL142_Section.CHEKING, FL142_Column.Separate, "FillText228"),
            new FL142Field(FL142_Section.CHEKING, FL142_Column.Date, "FillText227"),
            new FL142Field(FL142_Section.CHEKING, FL142_Column.FMV, "FillText226"),
            new FL142Field(FL142_Section.CHEKING, FL142_Column.Debt, "FillText225"),

            // Credit Union
            new FL142Field(FL142_Section.CREDIT_UNION, FL142_Column.Description, "FillText400d"),
            new FL142Field(FL142_Section.CREDIT_UNION, FL142_Column.Separate, "FillText224"),
            new FL142Field(FL142_Section.CREDIT_UNION, FL142_Column.Date, "FillText223"),
            new FL142Field(FL142_Section.CREDIT_UNION, FL142_Column.FMV, "FillText222"),
            new FL142Field(FL142_Section.CREDIT_UNION, FL142_Column.Debt, "FillText221"),

            // Cash
            new FL142Field(FL142_Section.CASH, FL142_Column.Description, "FillText400e"),
            new FL142Field(FL142_Section.CASH, FL142_Column.Separate, "FillText220"),
            new FL142Field(FL142_Section.CASH, FL142_Column.Date, "FillText219"),
            new FL142Field(FL142_Section.CASH, FL142_Column.FMV, "FillText218"),
            new FL142Field(FL142_Section.CASH, FL142_Column.Debt, "FillText217"),

            // Tax Refund
            new FL142Field(FL142_Section.TAX_REFUND, FL142_Column.Description, "FillText400f"),
            new FL142Field(FL142_Section.TAX_REFUND, FL142_Column.Separate, "FillText216"),
            new FL142Field(FL142_Section.TAX_REFUND, FL142_Column.Date, "FillText215"),
            new FL142Field(FL142_Section.TAX_REFUND, FL142_Column.FMV, "FillText214"),
            new FL142Field(FL142_Section.TAX_REFUND, FL142_Column.Debt, "FillText213"),

            // Life Insurance
            new FL142Field(FL142_Section.LIFE_INSURANCE, FL142_Column.Description, "FillText400g"),
            new FL142Field(FL142_Section.LIFE_INSURANCE, FL142_Column.Separate, "FillText212"),
            new FL142Field(FL142_Section.LIFE_INSURANCE, FL142_Column.Date, "FillText211"),
            new FL142Field(FL142_Section.LIFE_INSURANCE, FL142_Column.FMV, "FillText210"),
            new FL142Field(FL142_Section.LIFE_INSURANCE, FL142_Column.Debt, "FillText209"),

            // Stocks
            new FL142Field(FL142_Section.STOCKS, FL142_Column.Description, "FillText400h"),
            new FL142Field(FL142_Section.STOCKS, FL142_Column.Separate, "FillText180"),
            new FL142Field(FL142_Section.STOCKS, FL142_Column.Date, "FillText179"),
            new FL142Field(FL142_Section.STOCKS, FL142_Column.FMV, "FillText178"),
            new FL142Field(FL142_Section.STOCKS, FL142_Column.Debt, "FillText177"),

            // Retirement
            new FL142Field(FL142_Section.RETIREMENT, FL142_Column.Description, "FillText400i"),
            new FL142Field(FL142_Section.RETIREMENT, FL142_Column.Separate, "FillText176"),
            new FL142Field(FL142_Section.RETIREMENT, FL142_Column.Date, "FillText175"),
            new FL142Field(FL142_Section.RETIREMENT, FL142_Column.FMV, "FillText174"),
            new FL142Field(FL142_Section.RETIREMENT, FL142_Column.Debt, "FillText173"),

            // Profit Sharing
            new FL142Field(FL142_Section.PROFIT_SHARING, FL142_Column.Description, "FillText400J"),
            new FL142Field(FL142_Section.PROFIT_SHARING, FL142_Column.Separate, "FillText172"),
            new FL142Field(FL142_Section.PROFIT_SHARING, FL142_Column.Date, "FillText171"),
            new FL142Field(FL142_Section.PROFIT_SHARING, FL142_Column.FMV, "FillText170"),
            new FL142Field(FL142_Section.PROFIT_SHARING, FL142_Column.Debt, "FillText169"),

            // Receivables
            new FL142Field(FL142_Section.RECEIVABLE, FL142_Column.Description, "FillText400k"),
            new FL142Field(FL142_Section.RECEIVABLE, FL142_Column.Separate, "FillText168"),
            new FL142Field(FL142_Section.RECEIVABLE, FL142_Column.Date, "FillText167"),
            new FL142Field(FL142_Section.RECEIVABLE, FL142_Column.FMV, "FillText166"),
            new FL142Field(FL142_Section.RECEIVABLE, FL142_Column.Debt, "FillText165"),

            // Partnerships
            new FL142Field(FL142_Section.PARTNERSHIPS, FL142_Column.Description, "FillText400l"),
            new FL142Field(FL142_Section.PARTNERSHIPS, FL142_Column.Separate, "FillText164"),
            new FL142Field(FL142_Section.PARTNERSHIPS, FL142_Column.Date, "FillText163"),
            new FL142Field(FL142_Section.PARTNERSHIPS, FL142_Column.FMV, "FillText162"),
            new FL142Field(FL142_Section.PARTNERSHIPS, FL142_Column.Debt, "FillText161"),

            // Other Assets
            new FL142Field(FL142_Section.OTHER_ASSETS, FL142_Column.Description, "FillText400n"),
            new FL142Field(FL142_Section.OTHER_ASSETS, FL142_Column.Separate, "FillText160"),
            new FL142Field(FL142_Section.OTHER_ASSETS, FL142_Column.Date, "FillText159"),
            new FL142Field(FL142_Section.OTHER_ASSETS, FL142_Column.FMV, "FillText158"),
            new FL142Field(FL142_Section.OTHER_ASSETS, FL142_Column.Debt, "FillText157"),

            // Student Loan
            new FL142Field(FL142_Section.STUDENT_LOAN, FL142_Column.Description, "FillText114e"),
            new FL142Field(FL142_Section.STUDENT_LOAN, FL142_Column.Separate, "FillText98"),
            new FL142Field(FL142_Section.STUDENT_LOAN, FL142_Column.Date, "FillText100"),
            new FL142Field(FL142_Section.STUDENT_LOAN, FL142_Column.Debt, "FillText99"),

            // Tax Liability
            new FL142Field(FL142_Section.TAX_LIABILITY, FL142_Column.Description, "FillText114d"),
            new FL142Field(FL142_Section.TAX_LIABILITY, FL142_Column.Separate, "FillText101"),
            new FL142Field(FL142_Section.TAX_LIABILITY, FL142_Column.Date, "FillText103"),
            new FL142Field(FL142_Section.TAX_LIABILITY, FL142_Column.Debt, "FillText102"),

            // Support Arrearages
            new FL142Field(FL142_Section.SUPPORT_ARREARAGES, FL142_Column.Description, "FillText114c"),
            new FL142Field(FL142_Section.SUPPORT_ARREARAGES, FL142_Column.Separate, "FillText104"),
            new FL142Field(FL142_Section.SUPPORT_ARREARAGES, FL142_Column.Date, "FillText106"),
            new FL142Field(FL142_Section.SUPPORT_ARREARAGES, FL142_Column.Debt, "FillText105"),

            // Loans - Unsecured
            new FL142Field(FL142_Section.LOANS_UNSECURED, FL142_Column.Description, "FillText114b"),
            new FL142Field(FL142_Section.LOANS_UNSECURED, FL142_Column.Separate, "FillText107"),
            new FL142Field(FL142_Section.LOANS_UNSECURED, FL142_Column.Date, "FillText109"),
            new FL142Field(FL142_Section.LOANS_UNSECURED, FL142_Column.Debt, "FillText108"),

            // Credit Cards
            new FL142Field(FL142_Section.CREDIT_CARDS, FL142_Column.Description, "FillText114a"),
            new FL142Field(FL142_Section.CREDIT_CARDS, FL142_Column.Separate, "FillText110"),
            new FL142Field(FL142_Section.CREDIT_CARDS, FL142_Column.Date, "FillText112"),
            new FL142Field(FL142_Section.CREDIT_CARDS, FL142_Column.Debt, "FillText111"),

            // Other Debts
            new FL142Field(FL142_Section.OTHER_DEBTS, FL142_Column.Description, "FillText114"),
            new FL142Field(FL142_Section.OTHER_DEBTS, FL142_Column.Separate, "FillText113"),
            new FL142Field(FL142_Section.OTHER_DEBTS, FL142_Column.Date, "FillText115"),
            new FL142Field(FL142_Section.OTHER_DEBTS, FL142_Column.Debt, "FillText120")
        };

        /// <summary>
        /// Line capacity of each section on the main form. Lines counted past these limits decide
        /// whether the continuation template is loaded. Every section that CategoryToSectionMap can
        /// yield has a key here, so the lookup in getFLFormToLoad finds one for each totalled
        /// section.
        /// </summary>
        internal static Dictionary<FL142_Section, int> MaxLinesPerSection = new Dictionary<FL142_Section, int> {
           {FL142_Section.REAL_ESTATE, 12 },
           {FL142_Section.HOUSEHOLD, 8},
           {FL142_Section.JEWELRY, 1},
           {FL142_Section.VEHICLES, 6},
           {FL142_Section.SAVINGS, 5},
           {FL142_Section.CHEKING, 6},
           {FL142_Section.CREDIT_UNION, 6},
           {FL142_Section.CASH, 3},
           {FL142_Section.TAX_REFUND, 3},
           {FL142_Section.LIFE_INSURANCE, 3},
           {FL142_Section.STOCKS, 5},
           {FL142_Section.RETIREMENT, 4},
           {FL142_Section.PROFIT_SHARING, 4},
           {FL142_Section.RECEIVABLE, 4},
           {FL142_Section.PARTNERSHIPS, 4},
           {FL142_Section.OTHER_ASSETS, 9},
           {FL142_Section.STUDENT_LOAN, 1},
           {FL142_Section.TAX_LIABILITY, 2},
           {FL142_Section.SUPPORT_ARREARAGES, 2},
           {FL142_Section.LOANS_UNSECURED, 2},
           {FL142_Section.CREDIT_CARDS, 5},
           {FL142_Section.OTHER_DEBTS, 12},
        };

        /// <summary>
        /// Routes an item's category to a form section. EQUIPMENT, OTHER_ASSETS and NO_CATEGORY all
        /// share OTHER_ASSETS. A category missing from this map raises KeyNotFoundException
        /// wherever it is looked up, and callers catch that to skip the item.
        /// </summary>
        internal static Dictionary<CategoryEnum, FL142_Section> CategoryToSectionMap = new Dictionary<CategoryEnum, FL142_Section>
        {
            { CategoryEnum.REALESTATE, FL142_Section.REAL_ESTATE },
            { CategoryEnum.HOUSEHOLD, FL142_Section.HOUSEHOLD},
            { CategoryEnum.JEWELRY, FL142_Section.JEWELRY},
            { CategoryEnum.VEHICLES, FL142_Section.VEHICLES},
            { CategoryEnum.CHECKING, FL142_Section.CHEKING},
            { CategoryEnum.SAVINGS, FL142_Section.SAVINGS},
            { CategoryEnum.CREDIT_UNION, FL142_Section.CREDIT_UNION},
            { CategoryEnum.CASH, FL142_Section.CASH},
            { CategoryEnum.LIFE_INSURANCE, FL142_Section.LIFE_INSURANCE},
            { CategoryEnum.EQUIPMENT, FL142_Section.OTHER_ASSETS},
            { CategoryEnum.STOCKS, FL142_Section.STOCKS},
            { CategoryEnum.RETIREMENT, FL142_Section.RETIREMENT},
            { CategoryEnum.RECEIVABLE, FL142_Section.RECEIVABLE},
            { CategoryEnum.PARTNERSHIPS, FL142_Section.PARTNERSHIPS},
            { CategoryEnum.OTHER_ASSETS, FL142_Section.OTHER_ASSETS},
            { CategoryEnum.STUDENT_LOAN, FL142_Section.STUDENT_LOAN },
            { CategoryEnum.TAX_LIABILITY, FL142_Section.TAX_LIABILITY },
            { CategoryEnum.SUPPORT_ARREARAGES, FL142_Section.SUPPORT_ARREARAGES },
            { CategoryEnum.LOANS_UNSECURED, FL142_Section.LOANS_UNSECURED },
            { CategoryEnum.CREDIT_CARDS, FL142_Section.CREDIT_CARDS },
            { CategoryEnum.OTHER_DEBTS, FL142_Section.OTHER_DEBTS },
            { CategoryEnum.NO_CATEGORY, FL142_Section.OTHER_ASSETS},
        };

        /// <summary>
        /// Items that found no room in their section on the main form. The item builders fill it,
        /// AppendContinuationSheet prints it, and PopulateFooter totals it.
        /// </summary>
        List<PropertyItem> overflowItems = new List<PropertyItem>();

        /// <summary>
        /// The template must be chosen and loaded before Populate can reach any PDF field through
        /// reader.
        /// </summary>
        public FL142()
        {
            // getFLFormToLoad reads ItemsToPrint and sets numberOfContinuationSheetsToPrint before
            // Load receives its result.
            Load(getFLFormToLoad());
        }

        /// <summary>
        /// Estimates line use per section and returns fl142_with_continuation if any section runs
        /// past its MaxLinesPerSection capacity, or fl142_unlocked if none does.
        /// </summary>
        private FamilyLawFormNumber getFLFormToLoad()
        {
            // Running line total per section, with keys added the first time a section is seen.
            Dictionary<FL142_Section, int> sectionTotals = new Dictionary<FL142_Section, int>();

            foreach (PropertyItem item in ItemsToPrint)
            {
                // An item with no line breaks in its name takes one line. Each newline match adds
                // one more, so a name with two line breaks takes 3.
                int lines = 1;
                // newLineRegEx comes from the base class, so what counts as a line break is set
                // there.
                lines += this.newLineRegEx.Matches(item.Name).Count;
                // A Meldetor item fills two rows, its community and its separate share.
                if (item.IsMeldetorItem)
                    lines *= 2;
                // The map lookup throws before anything is added, so an unmapped category leaves
                // every total unchanged.
                try
                {
                    // Example: two REAL_ESTATE items of 3 and 6 lines leave REAL_ESTATE at 9.
                    if (sectionTotals.ContainsKey(CategoryToSectionMap[item.Category]))
                        sectionTotals[CategoryToSectionMap[item.Category]] += lines;
                    else
                        sectionTotals.Add(CategoryToSectionMap[item.Category], lines);
                }
                catch (KeyNotFoundException)
                {
                    // Known failure that can be disregarded. item.Category isn't accepted as input and thus there 
                    // will be no method to print the category to the FL-142
                }
            }

            //count any additional lines
            int unlockedItemsAsContinuation = 0;
            // Only the lines past each section's capacity are summed. Spare room in one section
            // does not offset overflow in another.
            foreach (KeyValuePair<FL142_Section, int> kvp in sectionTotals)
            {
                // Example: REAL_ESTATE at 15 against a capacity of 12 gives 3. HOUSEHOLD at 5
                // against 8 gives -3, which is ignored.
                int additionalLines = kvp.Value - MaxLinesPerSection[kvp.Key];
                if (additionalLines > 0)
                    unlockedItemsAsContinuation += additionalLines;

            }
            // Every section within capacity, including the case where no items are countable,
            // selects the plain template and leaves the sheet count at 0.
            if (unlockedItemsAsContinuation == 0)
                return FamilyLawFormNumber.fl142_unlocked;

            // Integer division plus one gives the sheet count: 3 extra lines give 1 sheet, 45 give
            // 1, 46 give 2, and 92 give 3.
            numberOfContinuationSheetsToPrint = (unlockedItemsAsContinuation / 46) + 1;
            return FamilyLawFormNumber.fl142_with_continuation;
        }

        /// <summary>
        /// The order matters. PopulateFooter reads overflowItems, which only PopulateItems fills.
        /// </summary>
        public override void Populate()
        {
            // Header fields are set straight from the model and do not depend on the items.
            PopulateHeader();
            // Fills the section rows and any continuation sheet.
            PopulateItems();
            // Writes the totals, the continuation count and the signature line.
            PopulateFooter();
        }

        /// <summary>
        /// Each field is looked up by name in the reader's Hashtable and cast to its PDF field
        /// type. A name missing from the loaded template gives null, and the cast then fails on the
        /// .Text or .Checked access.
        /// </summary>
        private void PopulateHeader()
        {
            // Both templates share these header field names, because the same code fills either
            // one.
            Hashtable fields = reader.FieldsByName;
            // The attorney line shows the party chosen by AttorneyForPartyOne. The petitioner and
            // respondent checkboxes follow caseInfo.caseRole, so if the role is neither, both stay
            // unchecked.
            Attorney attorney = this.model.attorney;

            ((PdfTXField)fields["FillText271"]).Text = attorney.AttorneyAddress.phone;
            ((PdfTXField)fields["FillText272"]).Text = attorney.Firstname + " " + this.model.attorney.Surname;
            ((PdfTXField)fields["FillText270"]).Text = attorney.AttorneyAddress.street1;
            ((PdfTXField)fields["FillText268"]).Text = attorney.AttorneyAddress.street2;
            ((PdfTXField)fields["FillText266"]).Text = attorney.AttorneyAddress.city + ", " + attorney.AttorneyAddress.state + " " + attorney.AttorneyAddress.zip;
            ((PdfTXField)fields["FillText264"]).Text = attorney.AttorneyForPartyOne ? model.PartyOne.FullName : model.PartyTwo.FullName;

            ((PdfTXField)fields["FillText274"]).Text = this.model.County;
            ((PdfTXField)fields["FillText262"]).Text = this.model.caseInfo.caseNumber;
            ((PdfCheckBoxField)fields["CheckBox123"]).Checked = model.caseInfo.caseRole == PartyRole.petitioner;
            ((PdfCheckBoxField)fields["CheckBox124"]).Checked = model.caseInfo.caseRole == PartyRole.respondent;

            ((PdfTXField)fields["FillText263"]).Text = this.model.Petitioner.FullName;
            ((PdfTXField)fields["FillText273"]).Text = this.model.Respondent.FullName;
        }

        /// <summary>
        /// Builds every section's column text first and writes it out afterwards, because several
        /// items share one PDF field per column.
        /// </summary>
        private void PopulateItems()
        {
            // Items are placed in ItemsToPrint order. An item that finds its section full goes to
            // overflow even if later items are smaller.
            foreach (PropertyItem item in ItemsToPrint)
            {
                // KeyNotFoundException comes from the CategoryToSectionMap lookup inside the field
                // search, which runs before anything is appended. An unmapped item therefore
                // leaves no partial row behind.
                try
                {
                    // Meldetor items take two rows in their section; every other item takes one.
                    if (item.IsMeldetorItem)
                        this.BuildMeldetorValue(item);
                    else
                        this.BuildFieldValues(item);
                }
                catch (KeyNotFoundException)
                {
                    // Known failure that can be disregarded. item.Category isn't accepted as input and thus there 
                    // will be no method to print the category to the FL-142
                }
            }

            // Write the output
            foreach (var field in this.fl142_fields)
            {
                // Runs over every entry, including those in sections no item reached.
                try
                {
                    // WriteValue pushes the entry's collected text into its named PDF field.
                    field.WriteValue(reader);
                }
                catch (KeyNotFoundException)
                {
                    // There is no value associated with the field. don't over think, just ignore and move on
                }
            }

            // Handle the over 46 lines as continuation sheets
            if (this.overflowItems.Count > 0)
                this.AppendContinuationSheet();
        }

        /// <summary>
        /// Hands overflowItems to FL142_Continuation, which writes them into the same loaded
        /// document through the shared reader.
        /// </summary>
        void AppendContinuationSheet()
        {
            Hashtable fields = this.reader.FieldsByName;
            // The continuation sheet shares this form's reader, so its output lands in the same
            // PDF.
            FL142_Continuation cs = new FL142_Continuation(this.reader);
            cs.Populate(this.overflowItems);
        }

        /// <summary>
        /// A Meldetor item fills two rows in its section. The first row holds its community share
        /// with a blank separate marker, and the second holds its separate share marked with the
        /// owning party's role. Each row checks the fit on its own, so when only the first row
        /// fits, the community row stays on the form and the whole item is also added to
        /// overflowItems.
        /// </summary>
        void BuildMeldetorValue(PropertyItem item)
        {
            // The count of line breaks only, so a two-line name gives 1. Each non-description
            // column of both rows passes this count to Pad after its value.
            int numLinesInDescription = this.newLineRegEx.Matches(item.Name).Count;

            // Looks up the Description entry for the item's section. Its FitsInSection decides
            // whether the row goes on the main form.
            FL142Field rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Description);

            // If the first row does not fit, nothing of the item is written and the whole item
            // goes to overflow.
            if (!rowValues.FitsInSection(item))
            {
                // Logs the overflow to the console.
                Console.WriteLine("Sending " + item.Name + " to overflow.");
                this.overflowItems.Add(item);
                return;
            }

            // The first row describes the community share.
            rowValues.AppendLine(item.Name);

            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Separate);
            // A blank separate marker sets the first row apart as the community share.
            rowValues.value.AppendLine();
            rowValues.Pad(numLinesInDescription);

            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Date);
            // Both rows carry the same acquisition date.
            rowValues.value.AppendLine(item.DateAcquired);
            rowValues.Pad(numLinesInDescription);

            // Liability sections have no FMV entry, so liabilities skip the FMV column and use
            // Debt only.
            if (!item.isLiability)
            {
                rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.FMV);
                // "#,##0" adds group separators and drops the decimals with rounding. For example,
                // 1234567.4 prints as "1,234,567".
                rowValues.value.AppendLine(item.MeldetorProperty.CommunityFMV.ToString("#,##0"));
                rowValues.Pad(numLinesInDescription);
            }

            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Debt);
            // The community debt is written for assets and liabilities alike.
            rowValues.value.AppendLine(item.MeldetorProperty.CommunityDebt.ToString("#,##0"));
            rowValues.Pad(numLinesInDescription);


            // The check runs again now that the first row has taken space in the section.
            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Description);
            if (!rowValues.FitsInSection(item))
            {
                Console.WriteLine("Sending " + item.Name + " to overflow.");
                this.overflowItems.Add(item);
                return;
            }

            // The second row repeats the name for the separate share.
            rowValues.AppendLine(item.Name);

            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Separate);
            // SeparateProperty is cast to int to index partyInfo, and the party's RoleAsChar marks
            // whose separate share this row is.
            rowValues.value.AppendLine(model.partyInfo[(int)item.SeparateProperty].RoleAsChar);
            rowValues.Pad(numLinesInDescription);

            // The date repeats so the second row matches the first across the columns.
            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Date);
            rowValues.value.AppendLine(item.DateAcquired);
            rowValues.Pad(numLinesInDescription);

            // As in the first row, the FMV entry is touched only for assets.
            if (!item.isLiability)
            {
                rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.FMV);
                // The separate FMV takes the same format as the community figure.
                rowValues.value.AppendLine(item.MeldetorProperty.SeparateFMV.ToString("#,##0"));
                rowValues.Pad(numLinesInDescription);
            }

            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Debt);
            // The separate debt completes the second row.
            rowValues.value.AppendLine(item.MeldetorProperty.SeparateDebt.ToString("#,##0"));
            rowValues.Pad(numLinesInDescription);
        }

        /// <summary>
        /// Appends one row for an ordinary item across its section's columns, or sends the whole
        /// item to overflow if the section is full.
        /// </summary>
        void BuildFieldValues(PropertyItem item)
        {
            // The name's line-break count is used to pad the columns after the description.
            int numLinesInDescription = this.newLineRegEx.Matches(item.Name).Count;
            // Every column lookup in this method goes through CategoryToSectionMap, so an unmapped
            // category throws before the first append.
            FL142Field rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Description);

            // The fit is checked before any column is touched, so an overflowed item leaves no
            // partial row.
            if (!rowValues.FitsInSection(item))
            {
                Console.WriteLine("Sending " + item.Name + " to overflow.");
                this.overflowItems.Add(item);
                return;
            }

            // The name may span several lines, and the other columns are padded to match.
            rowValues.AppendLine(item.Name);

            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Separate);
            // Community items get a blank marker. Any other declaration indexes partyInfo by its
            // integer value, as in the Meldetor row.
            rowValues.value.AppendLine(item.SeparateProperty == SeparatePropertyItemDeclaration.Community ? "" : model.partyInfo[(int)item.SeparateProperty].RoleAsChar);
            // Pads the separate-marker column by the same line-break count as the description.
            rowValues.Pad(numLinesInDescription);

            // DateAcquired is written as given, with no formatting.
            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Date);
            rowValues.value.AppendLine(item.DateAcquired);
            rowValues.Pad(numLinesInDescription);

            // Liabilities have no FMV entry in their sections, so they skip this column.
            if (!item.isLiability)
            {
                rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.FMV);
                // Example: an FMV of 250000 prints as "250,000".
                rowValues.value.AppendLine(item.FMV.ToString("#,##0"));
                rowValues.Pad(numLinesInDescription);
            }

            rowValues = fl142_fields.First(p => CategoryToSectionMap[item.Category] == p.section && p.colum == FL142_Column.Debt);
            // Debt is written for every item, whether asset or liability.
            rowValues.value.AppendLine(item.Debt.ToString("#,##0"));
            rowValues.Pad(numLinesInDescription);
        }

        /// <summary>
        /// Sums run over whole items, with FMV and Debt read straight from each PropertyItem. The
        /// ItemsToPrint totals therefore include items moved to continuation sheets.
        /// </summary>
        void PopulateFooter()
        {
            // The four asset totals split into overflow-only amounts and totals over all of
            // ItemsToPrint. The two liability totals use Debt alone. For example, assets of 100000
            // and 50000 with 50000 in overflow give "50,000" and "150,000".
            Hashtable fields = reader.FieldsByName;

            ((PdfTXField)fields["FillText154"]).Text = overflowItems.Where(p => !p.isLiability).Sum(p => p.FMV).ToString("#,##0");
            ((PdfTXField)fields["FillText153"]).Text = overflowItems.Where(p => !p.isLiability).Sum(p => p.Debt).ToString("#,##0");
            ((PdfTXField)fields["FillText152"]).Text = ItemsToPrint.Where(p => !p.isLiability).Sum(p => p.FMV).ToString("#,##0");
            ((PdfTXField)fields["FillText151"]).Text = ItemsToPrint.Where(p => !p.isLiability).Sum(p => p.Debt).ToString("#,##0");

            // & Liablities
            ((PdfTXField)fields["FillText117"]).Text = overflowItems.Where(p => p.isLiability).Sum(p => p.Debt).ToString("#,##0");
            ((PdfTXField)fields["FillText119"]).Text = ItemsToPrint.Where(p => p.isLiability).Sum(p => p.Debt).ToString("#,##0");

            // The checkbox and count are set only when something actually overflowed during
            // PopulateItems.
            if (this.overflowItems.Count > 0)
            {
                // The printed count is the estimate made by getFLFormToLoad at construction, not a
                // count taken from overflowItems.
                PdfCheckBoxField Rendered_Continuation_Checkbox = (PdfCheckBoxField)fields["CheckBox125"];
                ((PdfTXField)fields["Specify_number"]).Text = this.numberOfContinuationSheetsToPrint.ToString();
                // Checking the box marks that continuation pages are attached.
                Rendered_Continuation_Checkbox.Checked = true;
            }


            ((PdfTXField)fields["FillText24"]).Text = DateTime.Now.ToShortDateString();
            ((PdfTXField)fields["FillText24a"]).Text = model.caseInfo.caseRole == PartyRole.petitioner ? model.Petitioner.FullName : model.Respondent.FullName;
        }
    }

}

/*
 * Builds one fixed-page print document from the shared property model: optional summary and
 * item-detail pages, Meldetor worksheets, then the FL142 and FL160 form pages, each part gated by
 * a Settings flag. Each form page is filled by a handler chosen by its runtime type, and grids are
 * filled row by row. When a row no longer fits, the items not yet placed move to a shared overflow
 * list, and continuation pages are appended until that list is empty. Totals gathered from all
 * pages of a form are then written back onto its main pages. The overflow list, the list of built
 * pages and a page counter are instance state that CreateReport resets, and ToXpsFile writes
 * whatever document the last CreateReport built.
 */
using Propertizer.Domain;
using Propertizer.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace Propertizer.Presentation.ReportTemplates
{
    public class ReportGenerator
    {
        /// <summary>
        /// Read only when the item detail pages are built, where it is passed to ItemDetailReport.
        /// </summary>
        public bool RotateLandscapePages { get;  set; }

        protected bool printInRotatedLandscapeMode;

        /// <summary>
        /// Lazily created backing document. Assigning null, as CreateReport does, makes the next
        /// read start a fresh empty document, so pages from an earlier run are not carried into the
        /// next one.
        /// </summary>
        private FixedDocument mFixedDocument;
        protected FixedDocument FixedReportDocument
        {
            get
            {
                if (mFixedDocument == null)
                {
                    mFixedDocument = new FixedDocument();
                }
                return mFixedDocument;
            }
            set
            {
                mFixedDocument = value;
            }
        }

        /// <summary>
        /// Maps each form page type to the method that fills it. PopulateFields looks up the page's
        /// exact runtime type here, so a page type with no entry fails with KeyNotFoundException.
        /// </summary>
        private Dictionary<Type, FamilyLawFormDelegate> formHandlers;


        /// <summary>
        /// Every form page built during the current run, in build order. The totals methods search
        /// it by exact type to find the main pages and to count the continuation pages.
        /// </summary>
        public List<FamilyLawFormBase> forms = new List<FamilyLawFormBase>();
        /// <summary>
        /// Items that did not fit on the page being filled and are waiting for the next
        /// continuation page. Continuation handlers copy and clear it before filling, because the
        /// grid fill pushes any items that still don't fit back into it.
        /// </summary>
        private List<PropertyItem> overFlowItems = new List<PropertyItem>();
        /// <summary>
        /// Standard numeric format with group separators and two decimals, so 1234.5 prints as
        /// 1,234.50 under a culture that uses comma grouping.
        /// </summary>
        private const string NUMBER_FORMAT = "N2";

        /// <summary>
        /// rotateLandscapePages defaults to false and only affects the item detail pages.
        /// </summary>
        public ReportGenerator(bool rotateLandscapePages = false)
        {
            // Each entry's lambda forwards the page to its fill method. fl160_4 maps to a method
            // that fills nothing.
            formHandlers = new Dictionary<Type, FamilyLawFormDelegate>()
            {

              { typeof( fl142_1),fl142_1 => PopulateFl142_1(fl142_1) },
              { typeof( fl142_2),fl142_2 => PopulateFl142_2(fl142_2) },
              { typeof( fl142_3),fl142_3 => PopulateFl142_3(fl142_3) },
              { typeof( fl142_4),fl142_4 => PopulateFl142_4(fl142_4) },
              { typeof( fl142_cont),fl142_cont => PopulateFl142_cont(fl142_cont) },
              { typeof( fl160_1),fl160_1 => PopulateFl160_1(fl160_1) },
              { typeof( fl160_2),fl160_2 => PopulateFl160_2(fl160_2) },
              { typeof( fl160_3),fl160_3 => PopulateFl160_3(fl160_3) },
              { typeof( fl160_4),fl160_4 => PopulateFl160_4(fl160_4) },
              { typeof( fl161_1),fl161_1 => PopulateFl161_1(fl161_1) },
              { typeof( fl161_2),fl161_2 => PopulateFl161_2(fl161_2) },
            };

            this.RotateLandscapePages = rotateLandscapePages;
        }

        public static IList<PropertyItem> GetItems(bool suppressIgnored = true)
        {
            // Reads the shared model singleton, so the result reflects its items at the moment of
            // the call.
            return GetItems(PropertizerModel.Instance.items, suppressIgnored);
        }

        /// <summary>
        /// Returns a new list in either case, so callers can filter or extend it without touching
        /// the source. With suppressIgnored set, items excluded from settlement are dropped.
        /// </summary>
        public static IList<PropertyItem> GetItems(IEnumerable<PropertyItem> items, bool suppressIgnored = true)
        {
            if (suppressIgnored)
            {
                var result = from item in items
                             where item.IsExcludedFromSettlement == false
                             select item;
                return result.ToList();
            }
            else
            {
                return items.ToList();
            }
        }

        /// <summary>
        /// Page order is summary, item detail, Meldetor worksheets, FL142, then FL160, and each part
        /// depends on its Settings flag. forms and overFlowItems start empty for each run.
        /// </summary>
        public FixedDocument CreateReport()
        {

            // Resetting here lets one generator build several reports. Without clearing, pages
            // from the previous run would be found first by the totals lookups and counted among
            // the continuation pages.
            forms.Clear();
            overFlowItems.Clear();
            // Nulling the backing field makes the lazy getter create a fresh document on the next
            // access.
            FixedReportDocument = null;
            // counter decides which fl161_1 page takes every overflow item, so it must start at
            // zero for each report.
            counter = 0;

            // The summary and detail flags are read only when PrintPropertyItems is set.
            if (Settings.Default.PrintPropertyItems)
            {
                if (Settings.Default.PrintSummary)
                {
                    var summary = SummaryReport.Create();
                    FixedReportDocument.Pages.Add(summary.PageContent);
                }

                if (Settings.Default.PrintItemDetailReport)
                {
                    // ItemDetailReport builds its own pages, and each one's PageContent is
                    // appended in order.
                    var pageGenerator = new ItemDetailReport(RotateLandscapePages);

                    foreach (var page in pageGenerator.Pages)
                    {
                        FixedReportDocument.Pages.Add(page.PageContent);
                    }
                }
            }


            if (Settings.Default.PrintAttachedMeldetorWorksheets)
            {
                // Adds one portrait worksheet page per Meldetor item that is not excluded from
                // settlement.
                var meldetorItems = GetItems().Where(x => x.IsMeldetorItem);
                foreach (var item in meldetorItems)
                {
                    var meldetor = MeldetorReport.Create(item, FamilyLawFormBase.PORTRAIT);
                    FixedReportDocument.Pages.Add(meldetor.PageContent);
                }
            }

            // FL142 runs before FL160, and its loop drains overFlowItems completely, so the FL160
            // pages start with an empty overflow list.
            if (Settings.Default.PrintFL142)
            {
                CreateFormFL142();
            }

            if (Settings.Default.PrintFL160)
            {
                CreateFormFL160();
            }


            return FixedReportDocument;
        }

        /// <summary>
        /// Builds the four FL160 pages in order, appends FL161 continuation pages until no overflow
        /// remains, and then writes continuation and grand totals onto fl160_2 and fl160_3.
        /// Overflow from any of the four pages accumulates in overFlowItems before the first
        /// continuation page is made.
        /// </summary>
        private void CreateFormFL160()
        {
            List<FamilyLawFormBase> fl160Types = new List<FamilyLawFormBase>();
            fl160Types.Add(new fl160_1());
            fl160Types.Add(new fl160_2());
            fl160Types.Add(new fl160_3());
            fl160Types.Add(new fl160_4());

            foreach (FamilyLawFormBase type in fl160Types)
            {
                ProcessForm(type);
            }

            // Example: after the main pages, overFlowItems holds asset A (FMV 500) and debt D (FMV
            // 0). The inner loop makes an fl161_1 page, and because it is the first of this
            // report, it takes both A and D. If both fit, overflow empties and the inner loop
            // stops, and the fl161_2 call below still runs with an empty list. If D did not fit,
            // it stays in overflow, and that fl161_2 page takes it.
            while (overFlowItems.Count > 0)
            {
                // Later fl161_1 pages take only nonzero-FMV rows, so this loop keeps adding them
                // until no asset row remains. Zero-FMV rows wait for the fl161_2 page below.
                while (overFlowItems.Where(c => c.FMV != 0).ToList().Count > 0)
                {
                    AppendContinuation(FamilyLawFormNumber.FL160);
                }

                AppendContinuation( FamilyLawFormNumber.FL161);
            }
            // Runs after all continuation pages exist, since it sums over every fl161 page in
            // forms.
            PopulateForm160ContinuationTotals();
        }

        /// <summary>
        /// Builds the four FL142 pages in order, appends fl142_cont pages until overflow is empty,
        /// and then writes totals onto fl142_3 and fl142_4.
        /// </summary>
        private void CreateFormFL142()
        {


            // This local list only fixes the build order. ProcessForm records each page in the
            // field of the same name, which is what the totals read.
            List<FamilyLawFormBase> forms = new List<FamilyLawFormBase>();
            forms.Add(new fl142_1());
            forms.Add(new fl142_2());
            forms.Add(new fl142_3());
            forms.Add(new fl142_4());

            foreach (FamilyLawFormBase type in forms)
            {
                ProcessForm(type);
            }

            // Each fl142_cont page takes all remaining overflow, and whatever does not fit is
            // pushed back, so the loop adds pages until everything is placed. Example: 10 overflow
            // items with room for 6 per page give two continuation pages, holding 6 and 4.
            while (overFlowItems.Count > 0)
            {
                AppendContinuation(FamilyLawFormNumber.FL142);
            }

            PrintFL142Totals();
        }

        /// <summary>
        /// Records the page in forms, fills it through its type's handler, then appends its page to
        /// the document, so the printed order matches the call order.
        /// </summary>
        private void ProcessForm(FamilyLawFormBase x)
        {
            forms.Add(x);
            PopulateFields(x);
            FixedReportDocument.Pages.Add(x.PageContent);
        }



        /// <summary>
        /// Picks the continuation page type: FL142 maps to fl142_cont, FL160 to fl161_1 and FL161
        /// to fl161_2. The new page is then filled and appended like any main page.
        /// </summary>
        private void AppendContinuation(FamilyLawFormNumber number)
        {
            Type t = null;

            if (number == FamilyLawFormNumber.FL142)
            {
                t = typeof(fl142_cont);

            }
            else if (number == FamilyLawFormNumber.FL160)
            {
                t = typeof(fl161_1);
            }
            else if (number == FamilyLawFormNumber.FL161)
            {
                t = typeof(fl161_2);
            }
            var formFilled = FamilyLawFormBase.CreateNewForm(t);

            ProcessForm(formFilled);
        }

        /// <summary>
        /// Sums the continuation pages' totals and writes them, together with grand totals, onto
        /// fl142_3 and fl142_4. Every main fl142 page must already be in forms, because First
        /// throws InvalidOperationException when no page of a type is found.
        /// </summary>
        private void PrintFL142Totals()
        {
            var contBlankForms = forms.Where(x => x.GetType() == typeof(fl142_cont));
            var fl142_1 = forms.Where(x => x.GetType() == typeof(fl142_1)).First() as fl142_1;
            var fl142_2 = forms.Where(x => x.GetType() == typeof(fl142_2)).First() as fl142_2;
            var fl142_3 = forms.Where(x => x.GetType() == typeof(fl142_3)).First() as fl142_3;
            var fl142_4 = forms.Where(x => x.GetType() == typeof(fl142_4)).First() as fl142_4;

            // Example: two continuation pages with TotalFMV 1,000 and 2,500, plus main-page FMV of
            // 10,000, 3,000 and 500 on fl142_1 to fl142_3, give LblTotalContFmv 3,500.00 and
            // LblTotalFmv 17,000.00 on fl142_3.
            var totalContFmv = contBlankForms.Sum(x => x.TotalFMV);
            var totalContDebt = contBlankForms.Sum(x => x.TotalAssetLiability);

            var totalFMV = totalContFmv + fl142_1.TotalFMV + fl142_2.TotalFMV + fl142_3.TotalFMV;
            var totalAssetLiability = contBlankForms.Sum(x => x.TotalAssetLiability) + fl142_1.TotalAssetLiability + fl142_2.TotalAssetLiability + fl142_3.TotalAssetLiability;

            // Debt-only totals: the continuation pages' share is shown on fl142_4 on its own and
            // again added to fl142_4's own debts for the full figure.
            var fl142_contDebt = contBlankForms.Sum(x => x.TotalDebtOnly);
            var fl142_4Debt = fl142_4.TotalDebtOnly;
            var totalDebt = fl142_contDebt + fl142_4Debt;

            fl142_4.appendTextToTextBlock("LblTotalDebtsFromCont", fl142_contDebt.ToString(NUMBER_FORMAT), false);
            fl142_4.appendTextToTextBlock("LblTotalDebts", totalDebt.ToString(NUMBER_FORMAT), false);
            fl142_4.appendTextToTextBlock("LblDate", DateTime.Now.ToShortDateString(), false);
            fl142_4.appendTextToTextBlock("LblNameOfFiler", PropertizerModel.Instance.caseInfo.Client, false);

            // PopulateFl142_4 hid this mark and blanked the page count. Both are set here once the
            // number of continuation pages is known, and the count reads 0 when none were built.
            fl142_4.setImageVisibility("ContPagesCheckMarkImage", true);
            fl142_4.appendTextToTextBlock("LblNumberOfContPages", contBlankForms.Count().ToString(), true);

            fl142_3.appendTextToTextBlock("LblTotalContFmv", totalContFmv.ToString(NUMBER_FORMAT), false);
            fl142_3.appendTextToTextBlock("LblTotalContDebt", totalContDebt.ToString(NUMBER_FORMAT), false);
            fl142_3.appendTextToTextBlock("LblTotalFmv", totalFMV.ToString(NUMBER_FORMAT), false);
            fl142_3.appendTextToTextBlock("LblTotalDebt", totalAssetLiability.ToString(NUMBER_FORMAT), false);
        }

        private bool containsContinuation(Type t)
        {
            return forms.Where(x => x.GetType() == t).Count() > 0;
        }

        private PageContent RetrievePageContentForForm(Type t)
        {
            try
            {
                return forms.Where(x => x.GetType() == t).First().PageContent;
            }
            catch (Exception)
            {
                return forms.Last().PageContent;
            }
        }
      
 
        /// <summary>
        /// Dispatches by exact runtime type, so a subclass of a listed page type finds no handler.
        /// </summary>
        private void PopulateFields(FamilyLawFormBase form)
        {
              formHandlers[form.GetType()](form);
         }

        /// <summary>
        /// Set to 1 once the first fl161_1 page of a report is filled. PopulateFl161_1 only tests
        /// whether it is still zero.
        /// </summary>
        private int counter = 0;

        /// <summary>
        /// Fills an fl161_1 continuation page for FL160 with header fields and a seven-column grid
        /// of overflow items.
        /// </summary>
        private void PopulateFl161_1(FamilyLawFormBase form)
        {
            IEnumerable<PropertyItem> enumerable = null;
            // Only the first fl161_1 page built in each report takes every overflow item, debts
            // included. Every later one takes only items with a nonzero FMV and leaves the
            // zero-FMV rows in overFlowItems for the next fl161_2 page.
            if (counter == 0)
            {
                enumerable = overFlowItems.ToList();
                overFlowItems.Clear();
                counter++;
            }
            else
            {
                enumerable = overFlowItems.Where(x => x.FMV != 0).ToList();
                // Zero-FMV rows are put back so that the fl161_2 page CreateFormFL160 appends next
                // receives them.
                var pageDebts = overFlowItems.Where(x => x.FMV == 0).ToList();
                overFlowItems.Clear();
                overFlowItems.AddRange(pageDebts);
            }

                // Every fl161_1 page repeats the party names, case number and declaration marks
                // from the shared model.
                var model = PropertizerModel.Instance;

                form.appendTextToTextBlock("tbPetitionerName", model.Petitioner.FullName);
                form.appendTextToTextBlock("tbRespondentName", model.Respondent.FullName);
                form.appendTextToTextBlock("tbOtherPartyName", model.OtherParty);
                form.appendTextToTextBlock("lblCaseNumber", model.caseInfo.caseNumber);

                form.setImageVisibility("imgPetitioners", model.caseInfo.PetitionerIsClient);
                form.setImageVisibility("imgRespondents", model.caseInfo.PetitionerIsClient == false);
                form.setImageVisibility("imgCommunityDeclaration", model.caseInfo.CommunityPropertyDeclared);
                form.setImageVisibility("imgSeparateDeclaration", model.caseInfo.SeparatePropertyDeclared);

            // Rows that do not fit are pushed back into overFlowItems, which was cleared or
            // trimmed above, so no item is listed twice.
            PopulateGridWithItems(form, RetrieveGridFromForm(form, "MainGrid"), enumerable);
        }

        private void PopulateFl161_1Cont(FamilyLawFormBase form)
        {
            var overFlow = overFlowItems.ToList();

            overFlowItems.Clear();

            var model = PropertizerModel.Instance;

            form.appendTextToTextBlock("tbPetitionerName", model.Petitioner.FullName);
            form.appendTextToTextBlock("tbRespondentName", model.Respondent.FullName);
            form.appendTextToTextBlock("tbOtherPartyName", model.OtherParty);
            form.appendTextToTextBlock("lblCaseNumber", model.caseInfo.caseNumber);

            form.setImageVisibility("imgPetitioners", model.caseInfo.PetitionerIsClient);
            form.setImageVisibility("imgRespondents", model.caseInfo.PetitionerIsClient == false);
            form.setImageVisibility("imgCommunityDeclaration", model.caseInfo.CommunityPropertyDeclared);
            form.setImageVisibility("imgSeparateDeclaration", model.caseInfo.SeparatePropertyDeclared);

            PopulateGridWithItems(form, RetrieveGridFromForm(form, "MainGrid"), overFlow);

        }


        /// <summary>
        /// Takes every remaining overflow item, debts included. The copy is taken before clearing
        /// because the grid fill re-adds any items that do not fit.
        /// </summary>
        private void PopulateFl161_2(FamilyLawFormBase form)
        {
            var overFlow = overFlowItems.ToList();

            overFlowItems.Clear();

            var model = PropertizerModel.Instance;

            PopulateGridWithItems(form, RetrieveGridFromForm(form, "MainGrid"), overFlow);
        }


        /// <summary>
        /// First FL160 page: attorney, court and party header fields from the shared model, then
        /// six category grids, each looked up by its category name plus "Grid".
        /// </summary>
        private void PopulateFl160_1(FamilyLawFormBase form)
        {
            var model = PropertizerModel.Instance;

            form.appendTextToTextBlock("tbStateBarNumber", model.attorney.StateBarNumber);
            form.appendTextToTextBlock("tbAttorneyName", model.attorney.FullName);
            form.appendTextToTextBlock("tbFirmName", model.attorney.Agency);
            form.appendTextToTextBlock("tbStreetAddress", model.attorney.AttorneyAddress.Street);
            form.appendTextToTextBlock("tbAttorneyCity", model.attorney.AttorneyAddress.city);
            form.appendTextToTextBlock("tbAttorneyState", model.attorney.AttorneyAddress.state);
            form.appendTextToTextBlock("tbAttorneyZip", model.attorney.AttorneyAddress.zip);
            form.appendTextToTextBlock("tbAttorneyPhone", model.attorney.AttorneyAddress.phone);
            form.appendTextToTextBlock("tbAttorneyEmail", model.attorney.EmailAddress);
            form.appendTextToTextBlock("tbAttorneyFax", model.attorney.AttorneyAddress.fax);
            form.appendTextToTextBlock("tbAttorneyFor", model.AttorneyForText);

            form.appendTextToTextBlock("tbCountyName", model.County);
            form.appendTextToTextBlock("tbCourtStreetAddress", model.caseInfo.caseContactInfo.Street);
            form.appendTextToTextBlock("tbCourtCityZip", model.caseInfo.caseContactInfo.CityAndZip);
            form.appendTextToTextBlock("tbCourtBranchName", model.caseInfo.branchName);

            form.appendTextToTextBlock("tbPetitionerName", model.Petitioner.FullName);
            form.appendTextToTextBlock("tbRespondentName", model.Respondent.FullName);
            form.appendTextToTextBlock("tbOtherPartyName", model.OtherParty);
            form.appendTextToTextBlock("lblCaseNumber", model.caseInfo.caseNumber);

            form.setImageVisibility("imgPetitioners", model.caseInfo.PetitionerIsClient);
            form.setImageVisibility("imgRespondents", model.caseInfo.PetitionerIsClient == false);
            form.setImageVisibility("imgCommunityDeclaration", model.caseInfo.CommunityPropertyDeclared);
            form.setImageVisibility("imgSeparateDeclaration", model.caseInfo.SeparatePropertyDeclared);




            // Sections are filled in form order. Any section whose grid outgrows its space sends
            // its remaining items to overFlowItems, and the next section is still attempted.
            PopulateSectionUsingGrid(form, CategoryEnum.REALESTATE);
            PopulateSectionUsingGrid(form, CategoryEnum.HOUSEHOLD);
            PopulateSectionUsingGrid(form, CategoryEnum.JEWELRY);
            PopulateSectionUsingGrid(form, CategoryEnum.VEHICLES);
            PopulateSectionUsingGrid(form, CategoryEnum.SAVINGS);
            PopulateSectionUsingGrid(form, CategoryEnum.CHECKING);
        }

        /// <summary>
        /// Second FL160 page holds the remaining asset categories. Its continuation and total rows
        /// are written later by PopulateForm160ContinuationTotals.
        /// </summary>
        private void PopulateFl160_2(FamilyLawFormBase form)
        {



            PopulateSectionUsingGrid(form, CategoryEnum.CREDIT_UNION);
            PopulateSectionUsingGrid(form, CategoryEnum.CASH);
            PopulateSectionUsingGrid(form, CategoryEnum.TAX_REFUND);
            PopulateSectionUsingGrid(form, CategoryEnum.LIFE_INSURANCE);
            PopulateSectionUsingGrid(form, CategoryEnum.STOCKS);
            PopulateSectionUsingGrid(form, CategoryEnum.RETIREMENT);
            PopulateSectionUsingGrid(form, CategoryEnum.PROFIT_SHARING);
            PopulateSectionUsingGrid(form, CategoryEnum.RECEIVABLE);
            PopulateSectionUsingGrid(form, CategoryEnum.PARTNERSHIPS);
            PopulateSectionUsingGrid(form, CategoryEnum.OTHER_ASSETS);
        }


        /// <summary>
        /// Debt categories. The continuation-attached mark starts hidden and is turned on by
        /// PopulateForm160ContinuationTotals.
        /// </summary>
        private void PopulateFl160_3(FamilyLawFormBase form)
        {

            PopulateSectionUsingGrid(form, CategoryEnum.STUDENT_LOAN);
            PopulateSectionUsingGrid(form, CategoryEnum.TAX_LIABILITY);
            PopulateSectionUsingGrid(form, CategoryEnum.SUPPORT_ARREARAGES);
            PopulateSectionUsingGrid(form, CategoryEnum.LOANS_UNSECURED);
            PopulateSectionUsingGrid(form, CategoryEnum.CREDIT_CARDS);
            PopulateSectionUsingGrid(form, CategoryEnum.OTHER_DEBTS);

            form.appendTextToTextBlock("lblName", PropertizerModel.Instance.caseInfo.Client, false);
            form.appendTextToTextBlock("lblDate", DateTime.Now.ToShortDateString());

            form.setImageVisibility("imgContinuationAttached", false);
        }

        /// <summary>
        /// fl160_4 takes no data, so its page is added as the template stands.
        /// </summary>
        private void PopulateFl160_4(FamilyLawFormBase form) {
        }

        /// <summary>
        /// Sums the fl161_1 and fl161_2 pages, then writes continuation and grand totals into four
        /// totals grids on fl160_2 and fl160_3, each on row 0 from column 2 up.
        /// </summary>
        private void PopulateForm160ContinuationTotals()
        {
            var contPages = forms.Where(x => x.GetType() == typeof(fl161_1) || x.GetType() == typeof(fl161_2)).ToList();

            var fl160_1 = forms.Where(x => x.GetType() == typeof(fl160_1)).First() as fl160_1;
            var fl160_2 = forms.Where(x => x.GetType() == typeof(fl160_2)).First() as fl160_2;
            var fl160_3 = forms.Where(x => x.GetType() == typeof(fl160_3)).First() as fl160_3;

            var totalContFmv = contPages.Sum(x => x.TotalFMV);
            var totalContDebt = contPages.Sum(x => x.TotalAssetLiability);
            var totalContEquity = contPages.Sum(x => x.TotalEquity);
            var totalContPetitioner = contPages.Sum(x => x.TotalPetitioner);
            var totalContRespondent = contPages.Sum(x => x.TotalRespondent);


            // FMV, equity and party totals add fl160_1 and fl160_2 to the continuation sums, while
            // the liability total also adds fl160_3. Example: continuation FMV 1,000 with fl160_1
            // at 5,000 and fl160_2 at 2,000 gives TotalAssetsGrid column 2 the text 8,000.00.
            var totalFMV = totalContFmv + fl160_1.TotalFMV + fl160_2.TotalFMV;
            var totalAssetLiability = totalContDebt + fl160_1.TotalAssetLiability + fl160_2.TotalAssetLiability + fl160_3.TotalAssetLiability;
            var totalEquity = totalContEquity + fl160_1.TotalEquity + fl160_2.TotalEquity;
            var totalPetitioner = totalContPetitioner + fl160_1.TotalPetitioner + fl160_2.TotalPetitioner;
            var totalRespondent = totalContRespondent + fl160_1.TotalRespondent + fl160_2.TotalRespondent;

            // These three sums cover the continuation pages only. fl160_3's own debts are added on
            // the next lines.
            var fl160_1Debt = contPages.Sum(x => x.TotalDebtOnly);
            var fl160_1Pet = contPages.Sum(x => x.TotalPetitionerDebt);
            var fl160_1Res = contPages.Sum(x => x.TotalRespondentDebt);

            var totalFl160Debt = fl160_1Debt + fl160_3.TotalDebtOnly;
            var totalFl160Pet = fl160_1Pet + fl160_3.TotalPetitionerDebt;
            var totalFl160Res = fl160_1Res + fl160_3.TotalRespondentDebt;

            // Clearing first removes whatever the page template placed in the grid, so only the
            // computed figures show. With no row definitions left, WPF treats the grid as a single
            // row, so row 0 still exists.
            var grid = RetrieveGridFromForm(fl160_2, "AssetsFromContinuationGrid");
            EmptyGrid(grid);
            AddTextToGrid(grid, 0, 2, totalContFmv.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid, 0, 3, totalContDebt.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid, 0, 4, totalContEquity.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid, 0, 5, totalContPetitioner.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid, 0, 6, totalContRespondent.ToString(NUMBER_FORMAT));

            var grid3 = RetrieveGridFromForm(fl160_2, "TotalAssetsGrid");
            EmptyGrid(grid3);
            AddTextToGrid(grid3, 0, 2, totalFMV.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid3, 0, 3, totalAssetLiability.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid3, 0, 4, totalEquity.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid3, 0, 5, totalPetitioner.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid3, 0, 6, totalRespondent.ToString(NUMBER_FORMAT));


            var grid2 = RetrieveGridFromForm(fl160_3, "OtherDebtsFromContGrid");
            EmptyGrid(grid2);
            AddTextToGrid(grid2, 0, 2, fl160_1Debt.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid2, 0, 3, fl160_1Pet.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid2, 0, 4, fl160_1Res.ToString(NUMBER_FORMAT));

            var grid4 = RetrieveGridFromForm(fl160_3, "TotalDebtsGrid");
            EmptyGrid(grid4);
            AddTextToGrid(grid4, 0, 2, totalFl160Debt.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid4, 0, 3, totalFl160Pet.ToString(NUMBER_FORMAT));
            AddTextToGrid(grid4, 0, 4, totalFl160Res.ToString(NUMBER_FORMAT));

            // Set whenever the totals are written, after the continuation figures are in place.
            fl160_3.setImageVisibility("imgContinuationAttached", true);
        }

        /// <summary>
        /// Removes the grid's children and row definitions but keeps its columns, so AddTextToGrid
        /// can still place text by column index.
        /// </summary>
        private void EmptyGrid(Grid assetsFromContGrid)
        {
            assetsFromContGrid.Children.Clear();
            assetsFromContGrid.RowDefinitions.Clear();
        }

        /// <summary>
        /// Continuation page for FL142: takes all overflow, then prints its own FMV and debt
        /// totals. PrintFL142Totals later sums those totals across all such pages.
        /// </summary>
        private void PopulateFl142_cont(FamilyLawFormBase form)
        {
            var overFlow = overFlowItems.ToList();

            overFlowItems.Clear();

            PopulateGridWithItems(form, RetrieveGridFromForm(form, "MainGrid"), overFlow);


            form.appendTextToTextBlock("LblTotalFmv", form.TotalFMV.ToString(NUMBER_FORMAT), false);
            form.appendTextToTextBlock("LblTotalDebt", form.TotalDebt.ToString(NUMBER_FORMAT), false);


        }
      


        /// <summary>
        /// Last FL142 page holds the debt categories plus the filer name and date. The continuation
        /// mark and page count are cleared here and filled in by PrintFL142Totals.
        /// </summary>
        private void PopulateFl142_4(FamilyLawFormBase form)
        {



            PopulateSectionUsingGrid(form, CategoryEnum.STUDENT_LOAN);
            PopulateSectionUsingGrid(form, CategoryEnum.TAX_LIABILITY);
            PopulateSectionUsingGrid(form, CategoryEnum.SUPPORT_ARREARAGES);
            PopulateSectionUsingGrid(form, CategoryEnum.LOANS_UNSECURED);
            PopulateSectionUsingGrid(form, CategoryEnum.CREDIT_CARDS);
            PopulateSectionUsingGrid(form, CategoryEnum.OTHER_DEBTS);

            form.appendTextToTextBlock("LblDate", DateTime.Now.ToShortDateString(), false);
            form.appendTextToTextBlock("LblNameOfFiler", Propertizer.Domain.PropertizerModel.Instance.caseInfo.Client, false);

            form.setImageVisibility("ContPagesCheckMarkImage", false);

            form.appendTextToTextBlock("LblNumberOfContPages", "");
        }


        /// <summary>
        /// Hides this page's continuation mark, then fills six asset categories.
        /// </summary>
        private void PopulateFl142_3(FamilyLawFormBase form)
        {



            form.setImageVisibility("ContPagesCheckMarkImage", false);
            PopulateSectionUsingGrid(form, CategoryEnum.STOCKS);
            PopulateSectionUsingGrid(form, CategoryEnum.RETIREMENT);
            PopulateSectionUsingGrid(form, CategoryEnum.PROFIT_SHARING);
            PopulateSectionUsingGrid(form, CategoryEnum.RECEIVABLE);
            PopulateSectionUsingGrid(form, CategoryEnum.PARTNERSHIPS);
            PopulateSectionUsingGrid(form, CategoryEnum.OTHER_ASSETS);


        }


        private void PopulateFl142_2(FamilyLawFormBase form)
        {



            PopulateSectionUsingGrid(form, CategoryEnum.VEHICLES);
            PopulateSectionUsingGrid(form, CategoryEnum.SAVINGS);
            PopulateSectionUsingGrid(form, CategoryEnum.CHECKING);
            PopulateSectionUsingGrid(form, CategoryEnum.CREDIT_UNION);
            PopulateSectionUsingGrid(form, CategoryEnum.CASH);
            PopulateSectionUsingGrid(form, CategoryEnum.TAX_REFUND);
            PopulateSectionUsingGrid(form, CategoryEnum.LIFE_INSURANCE);
        }
        /// <summary>
        /// First FL142 page: attorney, county, party names and case number, then the first three
        /// asset categories.
        /// </summary>
        private void PopulateFl142_1(FamilyLawFormBase form)
        {
            var model = PropertizerModel.Instance;


            form.appendTextToTextBlock("attorneyTxt", model.attorney.AttorneyNameAndAddress);
            form.appendTextToTextBlock("telephoneTxt", model.attorney.AttorneyAddress.phone);
            form.appendTextToTextBlock("countyTxt", model.County);
            form.appendTextToTextBlock("attorneyForTxtBx", model.AttorneyForText);
            form.appendTextToTextBlock("petitionerTxt", model.Petitioner.FullName);
            form.appendTextToTextBlock("respondentTxt", model.Respondent.FullName);

            form.setImageVisibility("PetitionerCheckImage", model.caseInfo.PetitionerIsClient);
            form.setImageVisibility("respondentCheckImage", model.caseInfo.PetitionerIsClient == false);

            form.appendTextToTextBlock("caseNumberTxt", model.caseInfo.caseNumber);



            PopulateSectionUsingGrid(form, CategoryEnum.REALESTATE);
            PopulateSectionUsingGrid(form, CategoryEnum.HOUSEHOLD);
            PopulateSectionUsingGrid(form, CategoryEnum.JEWELRY);


        }



        /// <summary>
        /// Adds right-aligned, vertically centred text at the given cell. It adds no row
        /// definition, so the row must already exist or, when none are defined, be row 0.
        /// </summary>
        private void AddTextToGrid(Grid g, int row, int col, string text)
        {
            var textBlock = new TextBlock()
            {
                Text = text,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Right
            };



            Grid.SetColumn(textBlock, col);
            Grid.SetRow(textBlock, row);
            g.Children.Add(textBlock);
        }


        /// <summary>
        /// The grid field name is the enum name plus "Grid", so CategoryEnum.REALESTATE looks up
        /// "REALESTATEGrid".
        /// </summary>
        private Grid RetrieveGridFromForm(FamilyLawFormBase form, CategoryEnum categoryEnum)
        {
            return RetrieveGridFromForm(form, categoryEnum.ToString() + "Grid");
        }

        /// <summary>
        /// When the key names no Grid, the key is written to the console and a debug break is
        /// requested, and null is still returned to the caller.
        /// </summary>
        private Grid RetrieveGridFromForm(FamilyLawFormBase form, string gridKey)
        {
            var grid = GetElementFromForm(form, gridKey) as Grid;
            if (grid == null)
            {
                Console.WriteLine("Enum not found: {0}", gridKey );
                Debugger.Break();
            }
            return grid;
        }

        /// <summary>
        /// Takes the category's items from the shared model, skipping items excluded from
        /// settlement, and fills the grid for that category.
        /// </summary>
        private void PopulateSectionUsingGrid(FamilyLawFormBase form, CategoryEnum categoryEnum)
        {

            var grid = RetrieveGridFromForm(form, categoryEnum);

            var items = (from x in GetItems() where x.Category == categoryEnum select x).ToList();

            // Uncategorized items have no grid of their own. Assets land in OTHER_ASSETS and debts
            // in OTHER_DEBTS, after the items already in those categories.
            if (categoryEnum == CategoryEnum.OTHER_ASSETS)
            {
                items.AddRange(from x in GetItems() where x.IsUncategorized && x.IsAsset select x);
            }
            else if (categoryEnum == CategoryEnum.OTHER_DEBTS)
            {
                items.AddRange(from x in GetItems() where x.IsUncategorized && x.IsDebt select x);
            }

            PopulateGridWithItems(form, grid, items);
        }

         /// <summary>
         /// Adds one Auto-height row per item and one cell per grid column, then lays the page out
         /// to see whether the grid grew past its space. On the first row that makes it grow, that
         /// row's definition and cells are removed, every item of this call not yet on the page
         /// goes to overFlowItems, and the method returns. Items that fit are recorded in
         /// form.ItemsOnPage.
         /// </summary>
         private void PopulateGridWithItems(FamilyLawFormBase form, Grid grid, IEnumerable<PropertyItem> items)
        {
            
            foreach (var item in items.ToList())
            {
                // The new row index is the current row count, so a grid with three defined rows
                // puts this item on row 3.
                var currentRowIndex = grid.RowDefinitions.Count;
                grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                // The cell count follows the grid's column definitions. getTextBlockForRow throws
                // InvalidOperationException for a column index its layout has no case for.
                for (var col = 0; col < grid.ColumnDefinitions.Count; col++)
                {
                   
                        var textBlock = getTextBlockForRow(currentRowIndex, col, form, item);

                        grid.Children.Add(textBlock);

                }

                // Layout must run before the size check so that the new row's height is measured.
                form.LayoutPage();
                // check for grid resizing;
                if (FamilyLawFormBase.GridHasResized(grid))
                {
                    // Removes only the row just added, so rows placed earlier stay. Example: with
                    // items [A, B, C] where C does not fit, A and B are already in ItemsOnPage,
                    // C's row is removed, and C goes to overflow.
                    FamilyLawFormBase.RemoveRowFromGrid(grid, currentRowIndex, 1);
                    FamilyLawFormBase.RemoveChildrenFromGrid(grid, currentRowIndex, 1);
                    // add remaining items to overflow;
                    overFlowItems.AddRange(from x in items where !form.ItemsOnPage.Contains(x) select x);

                    return;
                }

                // Only items that fit are recorded here, and the overflow filter above relies on
                // this list.
                form.ItemsOnPage.Add(item);
            }



        }

        /// <summary>
        /// Four-column layout for fl142_4 rows: name, separate-property mark, debt and date
        /// acquired.
        /// </summary>
        private UIElement fl142_4TextBlockForRow(int row, int col, FamilyLawFormBase form, PropertyItem item)
        {
            switch (col)
            {
                case 0:
                    // Name text wraps, so a long name makes its Auto-height row taller, which can
                    // trigger the overflow check.
                    var textBlock = new TextBlock()
                    {
                        Text = item.Name,
                        TextWrapping = TextWrapping.Wrap
                    };
                    Grid.SetColumn(textBlock, col);
                    Grid.SetRow(textBlock, row);
                    return (textBlock);
                case 1:
                    var textBlockSepProp = createSepartePropertyText(item);
                    Grid.SetColumn(textBlockSepProp, col);
                    Grid.SetRow(textBlockSepProp, row);
                    return (textBlockSepProp);
                case 2:
                    var textBlockD = new TextBlock()
                    {
                        Text = item.Debt.ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBlockD, col);
                    Grid.SetRow(textBlockD, row);
                    return (textBlockD);
                case 3:
                    var textBlockC = new TextBlock()
                    {
                        Text = item.DateAcquired
                    };
                    Grid.SetColumn(textBlockC, col);
                    Grid.SetRow(textBlockC, row);
                    return (textBlockC);
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Centred mark from SeperatePropertyMark: P, R, X or blank.
        /// </summary>
        private TextBlock createSepartePropertyText(PropertyItem item)
        {
            return new TextBlock()
            {
                Text = SeperatePropertyMark(item),
                TextAlignment = TextAlignment.Center
            };
        }

        /// <summary>
        /// Five-column layout for fl142_1, fl142_2, fl142_3 and fl142_cont rows: name,
        /// separate-property mark, date acquired, FMV and debt.
        /// </summary>
        private UIElement fl142_xTextBlockForRow(int row, int col, FamilyLawFormBase form, PropertyItem item)
        {
            switch (col)
            {
                case 0:
                    var textBlockX = new TextBlock()
                    {
                        Text = item.Name,
                        TextWrapping = TextWrapping.Wrap
                    };
                    Grid.SetColumn(textBlockX, 0);
                    Grid.SetRow(textBlockX, row);
                    return (textBlockX);
                case 1:
                    var sepTextB = createSepartePropertyText(item);
                    Grid.SetColumn(sepTextB, 1);
                    Grid.SetRow(sepTextB, row);
                    return (sepTextB);
                case 2:
                    var textBlockDate = new TextBlock()
                    {
                        Text = item.DateAcquired
                    };
                    Grid.SetColumn(textBlockDate, 2);
                    Grid.SetRow(textBlockDate, row);
                    return (textBlockDate);
                case 3:
                    var textB = new TextBlock()
                    {
                        Text = item.FMV.ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textB, 3);
                    Grid.SetRow(textB, row);
                    return (textB);
                case 4:
                    var textBlockD = new TextBlock()
                    {
                        Text = item.Debt.ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBlockD, 4);
                    Grid.SetRow(textBlockD, row);
                    return (textBlockD);
                default: throw new InvalidOperationException();
            }
        }
        /// <summary>
        /// Seven-column layout for fl160_1, fl160_2 and both fl161 continuation pages: name, date,
        /// FMV, debt, equity, then the petitioner's and respondent's pre-tax equity.
        /// </summary>
        private UIElement fl60_1_2TextBlockForRow(int row, int col, FamilyLawFormBase form, PropertyItem item)
        {
            switch (col)
            {
                case 0:
                    var textBlockX = new TextBlock()
                    {
                        Text = item.Name,
                        TextWrapping = TextWrapping.Wrap
                    };
                    Grid.SetColumn(textBlockX, 0);
                    Grid.SetRow(textBlockX, row);
                    return (textBlockX);
                case 1:
                    var textBlockDate = new TextBlock()
                    {
                        Text = item.DateAcquired
                    };
                    Grid.SetColumn(textBlockDate, 1);
                    Grid.SetRow(textBlockDate, row);
                    return (textBlockDate);
                case 2:
                    var textBlockFmv = new TextBlock()
                    {
                        Text = item.FMV.ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBlockFmv, 2);
                    Grid.SetRow(textBlockFmv, row);
                    return (textBlockFmv);
                case 3:
                    var textBlockD = new TextBlock()
                    {
                        Text = item.Debt.ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBlockD, 3);
                    Grid.SetRow(textBlockD, row);
                    return (textBlockD);
                case 4:
                    var textBlockE = new TextBlock()
                    {
                        Text = item.Equity.ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBlockE, 4);
                    Grid.SetRow(textBlockE, row);
                    return (textBlockE);
                case 5:
                    var textBPet = new TextBlock()
                    {
                        Text = item.getPreTaxEquity(PartyRole.petitioner).ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBPet, 5);
                    Grid.SetRow(textBPet, row);
                    return (textBPet);
                case 6:
                    var textBRes = new TextBlock()
                    {
                        Text = item.getPreTaxEquity(PartyRole.respondent).ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBRes, 6);
                    Grid.SetRow(textBRes, row);
                    return (textBRes);
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Five-column layout for fl160_3 debt rows: name, date, debt, then the petitioner's and
        /// respondent's pre-tax equity, with no FMV or equity column.
        /// </summary>
        private UIElement fl60_3TextBlockForRow(int row, int col, FamilyLawFormBase form, PropertyItem item)
        {
            switch (col)
            {
                case 0:
                    var textBlockX = new TextBlock()
                    {
                        Text = item.Name,
                        TextWrapping = TextWrapping.Wrap
                    };
                    Grid.SetColumn(textBlockX, 0);
                    Grid.SetRow(textBlockX, row);
                    return (textBlockX);
                case 1:
                    var textBlockDate = new TextBlock()
                    {
                        Text = item.DateAcquired
                    };
                    Grid.SetColumn(textBlockDate, 1);
                    Grid.SetRow(textBlockDate, row);
                    return (textBlockDate);
                case 2:
                    var textBlockD = new TextBlock()
                    {
                        Text = item.Debt.ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBlockD, 2);
                    Grid.SetRow(textBlockD, row);
                    return (textBlockD);
                case 3:
                    var textBPet = new TextBlock()
                    {
                        Text = item.getPreTaxEquity(PartyRole.petitioner).ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBPet, 3);
                    Grid.SetRow(textBPet, row);
                    return (textBPet);
                case 4:
                    var textBRes = new TextBlock()
                    {
                        Text = item.getPreTaxEquity(PartyRole.respondent).ToString(NUMBER_FORMAT),
                        TextAlignment = TextAlignment.Right
                    };
                    Grid.SetColumn(textBRes, 4);
                    Grid.SetRow(textBRes, row);
                    return (textBRes);
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Picks the row layout by the form's exact type. Any other type, fl160_4 included, throws
        /// InvalidOperationException.
        /// </summary>
        private UIElement getTextBlockForRow(int row, int col, FamilyLawFormBase form, PropertyItem item)
        {
            Type t = form.GetType();
            if (t == typeof(fl142_4))
            {
                    return fl142_4TextBlockForRow(row, col, form, item);
                }
            else if (t == typeof(fl142_1) || t == typeof(fl142_2) || t == typeof(fl142_3) || t == typeof(fl142_cont))
            {
                return fl142_xTextBlockForRow(row, col, form, item);
                }
            else if (t == typeof(fl160_1) || t == typeof(fl160_2) || t == typeof(fl161_1) || t == typeof(fl161_2))
            {
                return fl60_1_2TextBlockForRow(row, col, form, item);
                }
            else if (t == typeof(fl160_3))
            {
                    return fl60_3TextBlockForRow(row, col, form, item);
                }
            else
            {
                throw new InvalidOperationException();

            }
            }

        private void RemoveRowsFromGrid(Grid grid, int index, int count)

        {
            List<UIElement> uiElements = new List<UIElement>();

            for (int i = index; i < index + count; i++)
            {
                foreach (UIElement uiElement in grid.Children)
                {
                    if (Grid.GetRow(uiElement) == i)
                        uiElements.Add(uiElement);
                }
            }

            grid.RowDefinitions.RemoveRange(index, count);

            foreach (UIElement uiele in uiElements)
            {
                grid.Children.Remove(uiele);
            }



        }

        /// <summary>
        /// A Meldetor item is marked X whatever its separate-property declaration. PartyOne reads P
        /// when party one is the petitioner and R otherwise, and PartyTwo the reverse. Anything
        /// else leaves the cell blank.
        /// </summary>
        public string SeperatePropertyMark(PropertyItem item)
        {
            if(item.IsMeldetorItem)
            {
                return "X";
            }

            if (item.SeparateProperty == SeparatePropertyItemDeclaration.PartyOne)
            {
                if (PropertizerModel.Instance.PartyOneIsPetitioner)
                {
                    return "P";
                }
                else
                {
                    return "R";
                }
            }
            else if (item.SeparateProperty == SeparatePropertyItemDeclaration.PartyTwo)
            {
                if (PropertizerModel.Instance.PartyOneIsPetitioner)
                {
                    return "R";
                }
                else
                {
                    return "P";
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads from this form the value of the member that getField returns for the key. Returns
        /// null when getField finds nothing, which RetrieveGridFromForm then reports.
        /// </summary>
        public Object GetElementFromForm(FamilyLawFormBase form, string key)
        {
            object element = null;
             var fieldInfo = form.getField(key);
             if (fieldInfo != null)
             {
                 element = fieldInfo.GetValue(form);
             }
             return element;
        }

        /// <summary>
        /// Writes the current document to a temporary .xps file and returns its path, or returns an
        /// empty string after showing the error in a message box. If CreateReport has not run, the
        /// lazy getter supplies an empty document.
        /// </summary>
        internal string ToXpsFile()
        {
            try
            {
                // GetTempFileName creates an empty .tmp file, while only the path with its
                // extension changed to .xps is written here.
                string pth = Path.ChangeExtension(Path.GetTempFileName(), ".xps");

                using (XpsDocument xpsDocument = new XpsDocument(pth, FileAccess.ReadWrite))
                {
                    XpsDocumentWriter xpsDocumentWriter = XpsDocument.CreateXpsDocumentWriter(xpsDocument);
                    xpsDocumentWriter.Write(FixedReportDocument);
                    // Returning inside the using block disposes the package first, so the file is
                    // closed by the time the caller opens the path.
                    return pth;
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString(), "Reporting Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return string.Empty;
            }

        }

    }
}

/*
 * Builds the formal report as a PDF: a first page that sets out each party's income, expenses,
 * taxes and net income before support, and a second page that compares guideline and proposed cash
 * flow, support amounts and comments. Generate drives the whole layout, calling the base class
 * first and then stacking sections top to bottom. Each section is placed just below the previous
 * one by taking that section's Bottom and Page and adding mDefaultVSpacing. getTacticProse and
 * ApplyCombinedMarginalBracketGdlAndProp are helpers that Generate calls while it builds page 2.
 * The two bracket fields are state shared between that helper and the rows built right after each
 * call.
 */
using System.Collections.Generic;
using System.Text;

namespace west.reports {
    /// <summary>
    /// Formal pages of DissoMaster report
    /// </summary>
    class FormalReport : Report {
        /// <summary>
        /// The base constructor runs first, so the values that init assigns replace any defaults
        /// already present when the base constructor returns.
        /// </summary>
        public FormalReport(util.CaseReportComposite data, string dmver, string caseFilepath) : base(data, dmver, caseFilepath) {
            init();
        }

        /**
         * Set vertical spacing, column widths and colors, and header font size.
         * */
        private void init() {
            // The three default column widths add up to 540 points (351.36 + 94.32 + 94.32). The
            // other tables in this report also total 540, so every table on a page has the same
            // overall width.
            mDefaultVSpacing = 7.0f;
            mDefaultColWidths = new float[] { 351.36f, 94.32f, 94.32f };
            // The label column gets no color (null). The two value columns use the P1 and P2
            // colors, which matches the party order of every three-column row in Generate.
            mDefaultColColors = new string[] { null, mDefaultP1Color, mDefaultP2Color };
            mHeaderSectionFontSize = 9.0f;
        }

        /// <summary>
        /// Returns the middle of the sentence "Proposed column … ." that Generate adds to the
        /// Comments box, so the text starts in lower case and has no final period. Which clause is
        /// used depends on FamilySupportSettings.Tactic. A tactic value that matches none of the
        /// nine cases adds nothing, and only the exemption suffix can follow.
        /// </summary>
        protected string getTacticProse() {
            StringBuilder sb = new StringBuilder();
            // T2–T7 add a party name and a setting value formatted with dollarFormat or pctFormat.
            // T1 and T8 use fixed text, and the text for T9 depends on the adjustment method.
            switch (mCaseData.FamilySupportSettings.Tactic) {
            case familysupport.FamilySupportCalculator.Tactic.T1:
                sb.Append("stipulates user-entered deductible and nondeductible support");
                break;

            case familysupport.FamilySupportCalculator.Tactic.T2:
                // The T2 and T3 cases differ only in the party named and the setting read (T2Nsi
                // for P1, T3Nsi for P2). The same pattern pairs T4/T5 and T6/T7.
                sb.Append("minimizes taxes, then sets " + mCaseData.P1Composite.NameOrRole + "'s net spendable income at " +
                        dollarFormat(mCaseData.FamilySupportSettings.T2Nsi));
                break;

            case familysupport.FamilySupportCalculator.Tactic.T3:
                sb.Append("minimizes taxes, then sets " + mCaseData.P2Composite.NameOrRole + "'s net spendable income at " +
                        dollarFormat(mCaseData.FamilySupportSettings.T3Nsi));
                break;

            case familysupport.FamilySupportCalculator.Tactic.T4:
                sb.Append("minimizes taxes, then sets " + mCaseData.P1Composite.NameOrRole +
                        "'s share of the combined net spendable income at " +
                        pctFormat(mCaseData.FamilySupportSettings.T4PercentCombinedNsiToParty1));
                break;

            case familysupport.FamilySupportCalculator.Tactic.T5:
                sb.Append("minimizes taxes, then sets " + mCaseData.P2Composite.NameOrRole +
                        "'s share of the combined net spendable income at " +
                        pctFormat(mCaseData.FamilySupportSettings.T5PercentCombinedNsiToParty2));
                break;

            case familysupport.FamilySupportCalculator.Tactic.T6:
                sb.Append("minimizes taxes, then sets " + mCaseData.P1Composite.NameOrRole +
                        "'s share of the combined total tax savings at " +
                        pctFormat(mCaseData.FamilySupportSettings.T6PercentIncreaseOverGdlToParty1));
                break;

            case familysupport.FamilySupportCalculator.Tactic.T7:
                sb.Append("minimizes taxes, then sets " + mCaseData.P2Composite.NameOrRole +
                        "'s share of the combined total tax savings at " +
                        pctFormat(mCaseData.FamilySupportSettings.T7PercentIncreaseOverGdlToParty2));
                break;

            case familysupport.FamilySupportCalculator.Tactic.T8:
                sb.Append("minimizes taxes, then splits the increased net spendable income in the same "
                        + "proportion as the guideline allocation");
                break;

            case familysupport.FamilySupportCalculator.Tactic.T9:
                // Under tactic 9 the wording depends on whether a spousal-support
                // adjustment method is in effect. With no adjustment the proposed support is the
                // unadjusted guideline.
                if (mCaseData.SSAdjustmentMethod == support.state.SSAdjustmentMethod.None) {
                    sb.Append("uses the unadjusted guideline support as the proposed support");
                } else {
                    sb.Append("uses the adjusted guideline support as the proposed support");
                }
                break;
            }

            // This condition matches the one Generate uses before adding the IRS Form 8332 note,
            // so the suffix and that note either both appear or neither does. Zero children, or
            // zero releases, leaves the phrase without the suffix.
            if (mCaseData.SupportCase.PrimaryRelationship.Children.Count > 0 &&
                    mCaseData.OptResultComposite.OptimalExemptionReleases.Releases > 0) {
                sb.Append(" with tax-optimized dependent exemption transfers");
            }

            return sb.ToString();
        }

        // Constant used to determine if tax rate is considered standard.
        private const int StandardIncomeTax = 10000;
        // Display period name for a case displayed monthly.
        private const string Monthly = "Monthly";
        /// <summary>
        /// Set by ApplyCombinedMarginalBracketGdlAndProp once for each party and read at once by
        /// that party's "Combined marginal bracket" row. The call has to come just before that row
        /// is built, because the next party's call overwrites the value.
        /// </summary>
        private decimal CombinedMarginalBracketGdl;
        private decimal CombinedMarginalBracketProp;

        /// <summary>
        /// Page 1 lists the guideline inputs and results for both parties, and page 2 compares
        /// guideline with proposed results. base.Generate has to run first, and the section
        /// template has to begin before any page is added.
        /// </summary>
        public override void Generate(ceTe.DynamicPDF.Document doc) {
            base.Generate(doc);

            util.GdlResultsReportComposite gdlComposite = mCaseData.GdlResultsComposite;
            // Viewing the guideline composite through the interface gives the party composites
            // that feed every page-1 row. The proposed party composites come from
            // OptResultComposite later.
            util.IResultsReportComposite iFaceGdl = gdlComposite;
            var childCompositeList = iFaceGdl.ChildrenCompositeList;
            util.BasePartnerReportComposite p1 = iFaceGdl.P1Composite;
            util.BasePartnerReportComposite p2 = iFaceGdl.P2Composite;

            // The period string (for example "Monthly") goes into the template title and, in upper
            // case, into the first-page subtitle next to the year.
            var template = createFormTemplate(string.Format("Formal Report ({0})", PeriodStr));
            doc.Sections.Begin(template);

            ceTe.DynamicPDF.PageElements.Table firstTable = null;
            // addFirstPage returns the first page and, through the out parameter, its header
            // table. The header table's position is the only anchor for the first section below
            // it.
            var page = addFirstPage(doc, "FORMAL REPORT", string.Format("{0}, {1}",
                mCaseData.Year, PeriodStr.ToUpper()), true, out firstTable);
            // Vertical layout starts right below the header table. From here on, each section's
            // top is the previous section's Bottom plus mDefaultVSpacing.
            float top = firstTable.Y + firstTable.Height;
            Section lastSection = addSection(doc, page, top + mDefaultVSpacing,
                new ColInfo(mDefaultColWidths, new string[] { "Children", string.Format("<FONT Color='{1}'>{0}</FONT>", p1.NameOrRole, mDefaultP1Color),
                    string.Format("<FONT Color='{1}'>{0}</FONT>", p2.NameOrRole, mDefaultP2Color) }, mDefaultColColors),
                new string[][] {
                    new string[] {
                        "Supported children of this relationship",
                        p1.CustodialChildrenCount.ToString(),
                        p2.CustodialChildrenCount.ToString()
                    },
                    new string[] {
                        string.Format("{0}'s visitation of children with {1}", p1.NameOrRole, p2.NameOrRole),
                        p1.TimeWithNcKids.ToString("0.00") + "%",
                        ""
                    },
                    new string[] {
                        string.Format("{0}'s visitation of children with {1}", p2.NameOrRole, p1.NameOrRole),
                        "",
                        p2.TimeWithNcKids.ToString("0.00") + "%"
                    }
                });

            // New-spouse wages are shown only for a party whose filing status is
            // MarriedFilingJoint, and every other status shows 0. For example, P1 filing jointly
            // with spouse wages of 4,000 shows 4,000, while P2 filing single shows 0 whatever the
            // spouse earns.
            decimal wages1 = (mCaseData.P1Settings.FilingStatus ==
                    tax.us.FilingStatus.MarriedFilingJoint) ?
                    p1.NewSpouse.Wages : 0;
            decimal wages2 = (mCaseData.P2Settings.FilingStatus ==
                    tax.us.FilingStatus.MarriedFilingJoint) ?
                    p2.NewSpouse.Wages : 0;
            // The income table uses the names from mCaseData.Partners[0] and [1] in its header,
            // while its rows come from p1 and p2. Index 0 has to be the same party as p1, or the
            // headings and figures will not line up.
            lastSection = addSection(doc, page, lastSection.Bottom + mDefaultVSpacing,
                new ColInfo(mDefaultColWidths, new string[] { PeriodStr + " Income",
                    string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[0].NameOrRole, mDefaultP1Color),
                    string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[1].NameOrRole, mDefaultP2Color)},
                    mDefaultColColors),
                new string[][] {
                    new string[] { "Filing status", System.Web.HttpUtility.HtmlEncode(p1.AnnotatedFilingStatus),
                        System.Web.HttpUtility.HtmlEncode(p2.AnnotatedFilingStatus)},
                    new string[] { "Number exemptions", p1.SuperExemptions.ToString(), p2.SuperExemptions.ToString() },
                    new string[] { "Wage and salary income", dollarFormat(p1.Wages), dollarFormat(p2.Wages) },
                    new string[] { "Self-employment income", dollarFormat(p1.SelfEmployedIncome),
                        dollarFormat(p2.SelfEmployedIncome) },
                    new string[] { "Other federally taxable income", dollarFormat(p1.SuperOtherTaxableIncome),
                        dollarFormat(p2.SuperOtherTaxableIncome) },
                    new string[] { "Other non-taxable income", dollarFormat(p1.SuperNontaxableIncome),
                        dollarFormat(p2.SuperNontaxableIncome)},
                    new string[] { "TOTAL GUIDELINE INCOME",
                            dollarFormat(p1.GrossIncome - p1.ElectivePtePayment),
                            dollarFormat(p2.GrossIncome - p2.ElectivePtePayment)}
                    });

            // A ColInfo with null headings continues the income table with no header row. It is
            // placed on the page that the previous section returned, not always the first page.
            var lastSectionPage = addSection(doc, lastSection.Page, lastSection.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths, null, mDefaultColColors),
                new string[][] {
                    new string[] {
                        "TANF plus child support received from other relationships",
                        dollarFormat(p1.TanfReceived + p1.ChildSupportOutReceived),
                        dollarFormat(p2.TanfReceived + p2.ChildSupportOutReceived)
                    },
                    new string[] {
                        "New-spouse income on joint return",
                        dollarFormat(wages1),
                        dollarFormat(wages2)
                    }
                });

            // This table has four columns (300 + 51.36 + 94.32 + 94.32 = 540). The narrow second
            // column holds a code for how each line counts: G, T, B or B/G. The Comments box on
            // page 2 explains these codes.
            lastSection = addSection(doc, lastSectionPage.Page, lastSectionPage.Bottom + mDefaultVSpacing,
                new ColInfo(new float[] { 300, 51.36f, 94.32f, 94.32f },
                    new string[] { PeriodStr + " Expenses", "Tax or Guideline Effect" },
                    new string[] { null, null, mDefaultP1Color, mDefaultP2Color }),
                new string[][] {
                    new string[] { "Adjustments to income", "T",
                        dollarFormat(p1.TotalAdjustments - p1.DeductibleSupportOutPaid),
                        dollarFormat(p2.TotalAdjustments - p2.DeductibleSupportOutPaid)
                        },
                    new string[] { "9.3% elective PTE payment", "B",
                        dollarFormat(p1.ElectivePtePayment),
                        dollarFormat(p2.ElectivePtePayment)
                        },
                    new string[] { "Deductible support paid to other relationships", "B",
                            dollarFormat(p1.DeductibleSupportOutPaid),
                            dollarFormat(p2.DeductibleSupportOutPaid) },
                    new string[] { "Non-deductible support paid to other relationships", "G"
                        , dollarFormat(p1.NondeductibleSupportOutPaid),
                            dollarFormat(p2.NondeductibleSupportOutPaid) },
                    new string[] { "Disallowed business deductions/expenses", "G", dollarFormat(p1.DisallowedBusinessDeduction),
                            dollarFormat(p2.DisallowedBusinessDeduction)},
                    new string[] { "Health insurance", "B",
                        dollarFormat(p1.HealthInsurance), dollarFormat(p2.HealthInsurance) },
                    new string[] { "Recurring other medical, dental, and drug expenses", "T",
                        dollarFormat(p1.MedicalExpenses), dollarFormat(p2.MedicalExpenses) },
                    new string[] { "Recurring property taxes paid", "T",
                        dollarFormat(p1.PropertyTax), dollarFormat(p2.PropertyTax) },
                    new string[] { "Recurring interest expense", "T",
                        dollarFormat(p1.DeductibleInterestExpense), dollarFormat(p2.DeductibleInterestExpense) },
                    new string[] { "Recurring charitable contribution expense", "T",
                            dollarFormat(p1.CharitableContributions), dollarFormat(p2.CharitableContributions) },
                    new string[] { "Recurring miscellaneous expenses", "T",
                            dollarFormat(p1.MiscellaneuosItemizedDeductions),
                            dollarFormat(p2.MiscellaneuosItemizedDeductions) },
                    new string[] { "Union dues required for employment", "B",
                        dollarFormat(p1.MandatoryUnionDues), dollarFormat(p2.MandatoryUnionDues) },
                    new string[] { "Mandatory retirement/pension contributions", "B/G",
                        dollarFormat(p1.MandatoryRetirementContributions),
                        dollarFormat(p2.MandatoryRetirementContributions) },
                    new string[] { "Hardship deductions", "G",
                        dollarFormat(p1.UsedHardshipDeduction), dollarFormat(p2.UsedHardshipDeduction) },
                    new string[] { "Other guideline adjustments", "G",
                            "<U>" + dollarFormat(p1.OtherGuidelineDeductions) + "</U>",
                            "<U>" + dollarFormat(p2.OtherGuidelineDeductions) + "</U>" },
                    new string[] { "Child support add-on expenses, this relationship", "B",
                                "<U>" + dollarFormat(p1.Addons) + "</U>",
                                "<U>" + dollarFormat(p2.Addons) + "</U>" },
                    new string[] { "Total guideline deductions, excluding taxes", "",
                            dollarFormat(p1.GuidelineDeductions), dollarFormat(p2.GuidelineDeductions) }
                });

            // The tax section has one heading string, so only the label column gets a heading. Its
            // widths are the same values as mDefaultColWidths, written out in full.
            var taxLiabilityPage = addSection(doc, lastSection.Page, lastSection.Bottom + mDefaultVSpacing,
                    new ColInfo(new float[] { 351.36f, 94.32f, 94.32f },
                        new string[] { PeriodStr + " Computations <I>(Before Support)</I>" }, mDefaultColColors),
                new string[][] {
                    new string[] { "Federal Income Tax <FONT PointSize='7'><I>(prorated in the case of MFJ)</I></FONT>",
                        dollarFormat(p1.UnadjustedProratedFedIncomeTax),
                        dollarFormat(p2.UnadjustedProratedFedIncomeTax) },
                    new string[] { "State Income Tax <FONT PointSize='7'><I>(prorated in the case of MFJ)</I></FONT>",
                        dollarFormat(p1.UnadjustedProratedStateIncomeTax),
                        dollarFormat(p2.UnadjustedProratedStateIncomeTax) },
                    new string[] { "Social Security Tax (wages)",
                        dollarFormat(p1.SocialSecurity), dollarFormat(p2.SocialSecurity) },
                    new string[] { "Social Security Tax (self-employment)",
                        dollarFormat(p1.SelfEmploymentTax), dollarFormat(p2.SelfEmploymentTax) },
                    new string[] { "Medicare Tax (wages)",
                        dollarFormat(p1.Medicare),
                        dollarFormat(p2.Medicare) },
                    new string[] { "Medicare Tax (self-employment)",
                        dollarFormat(p1.MedicareDueToSelfEmployment),
                        dollarFormat(p2.MedicareDueToSelfEmployment) },
                    new string[] { "State Disability Insurance Tax", "<U>" + dollarFormat(p1.Casdi) + "</U>",
                        "<U>" + dollarFormat(p2.Casdi) + "</U>"},
                    new string[] { "TOTAL TAXES, INCLUDING CREDITS",
                        dollarFormat(p1.UnadjustedProratedTotalTaxLiability),
                        dollarFormat(p2.UnadjustedProratedTotalTaxLiability) }
                });

            // This and the next two sections chain on netPage, each placed below the one before
            // it.
            var netPage = addSection(doc, taxLiabilityPage.Page, taxLiabilityPage.Bottom + mDefaultVSpacing,
                new ColInfo(mDefaultColWidths, null, mDefaultColColors),
                new string[][] {
                    new string[] { "TOTAL DEDUCTIONS, INCLUDING TAXES SHOWN ABOVE",
                            dollarFormat(p1.TotalUnadjustedGuidelineDeductions),
                            dollarFormat(p2.TotalUnadjustedGuidelineDeductions) }
                });

            // A row of three empty cells serves only as vertical space before the net income line.
            netPage = addSection(doc, netPage.Page, netPage.Bottom + mDefaultVSpacing,
                new ColInfo(mDefaultColWidths, null, mDefaultColColors),
                new string[][] { new string[] { "", "", "" } });

            netPage = addSection(doc, netPage.Page, netPage.Bottom + mDefaultVSpacing,
                new ColInfo(mDefaultColWidths, null, mDefaultColColors),
                new string[][] { new string[] { "<b>NET GUIDELINE INCOME BEFORE SUPPORT<b>",
                        dollarFormat(p1.CsGni), dollarFormat(p2.CsGni) } });

            // The footnote goes on whatever page the net-income section ended on, not always the
            // first page.
            page = netPage.Page;
            // The text area spans the page's printable width (width minus left and right margins)
            // and starts with height 0. Its height is then set to the height its text needs, so
            // the whole footnote shows.
            var footnoteTextArea = new ceTe.DynamicPDF.PageElements.FormattedTextArea(
                "<i><b>Comments on This Page Exclude Effects of Guideline Support.<b></i>",
                    0, netPage.Bottom + mDefaultVSpacing,
                    page.Dimensions.Width - page.Dimensions.LeftMargin - page.Dimensions.RightMargin,
                    0, new ceTe.DynamicPDF.PageElements.FormattedTextAreaStyle(
                        mDefaultFontFamily, 10, false));
            footnoteTextArea.Height = footnoteTextArea.GetRequiredHeight();
            page.Elements.Add(footnoteTextArea);

            ceTe.DynamicPDF.PageElements.Table page2Table = null;
            // addPage returns the new page and its header table. Both page2 and page point to it,
            // and the sections after this are positioned from that table's bottom.
            var page2 = page = addPage(doc, out page2Table);

            var gdlResultsComposite = mCaseData.GdlResultsComposite;
            var resultsComposite = mCaseData.OptResultComposite;
            // All three color entries are null, so the combined rows are not tinted by party the
            // way the per-party sections below are.
            Section section = addSection(doc, page2, page2Table.Y + page2Table.Height + mDefaultVSpacing,
                new ColInfo(mDefaultColWidths, new string[] { "Combined Cash Flow", "Guideline", "Proposed" },
                    new string[] { null, null, null }),
                new string[][] {
                    new string[] { "Combined net spendable income", dollarFormat(gdlResultsComposite.CombinedNSI),
                        dollarFormat(resultsComposite.CombinedNSI) },
                    new string[] { "Percent change", "0.00%",
                        string.Format("{0:0.#}%", resultsComposite.PercentCombinedSavedNsiOverGuideline) } });

            // This running position is where the next section goes. It advances after each party's
            // section, and the support summary starts from its final value.
            float currentVerticalSectionPosition = section.Bottom + mDefaultVSpacing;

            // Runs twice, i = 0 for P1 and i = 1 for P2. Each pass pairs the guideline composite
            // with the matching proposed composite and that party's color.
            for (int i = 0; i < 2; ++i) {
                util.BasePartnerReportComposite partner = i == 0 ? p1 : p2;
                util.BasePartnerReportComposite partnerOpt = i == 0 ? resultsComposite.P1Composite : resultsComposite.P2Composite;
                string color = i == 0 ? mDefaultP1Color : mDefaultP2Color;

                // This call sets the two bracket fields that the last row of this section reads,
                // so it has to stay ahead of addSection.
                ApplyCombinedMarginalBracketGdlAndProp(partner, partnerOpt);

                section = addSection(doc, page2, currentVerticalSectionPosition,
                    new ColInfo(mDefaultColWidths, new string[] { partner.NameOrRole + "'s Cash Flow" },
                        new string[] { null, color, color }),
                    new string[][] {
                        new string[] { "After-tax (cost) or benefit of payment",
                            dollarFormat(partner.PaymentCost), dollarFormat(partnerOpt.PaymentCost) },
                        new string[] { "Net spendable income after support",
                            dollarFormat(partner.Nsi), dollarFormat(partnerOpt.Nsi) },
                        new string[] { "Percent of combined net spendable income",
                            pctFormat(partner.PercentOfCombinedSpendable), pctFormat(partnerOpt.PercentOfCombinedSpendable) },
                        new string[] { "Percent of saving over guidleline NSI",
                            pctFormat(partner.PercentSavedNsiOverGuideline), pctFormat(partnerOpt.PercentSavedNsiOverGuideline) },
                        new string[] { "Total taxes after credits (or party's share on joint return)",
                            dollarFormat(partner.ProratedTotalTaxLiability), dollarFormat(partnerOpt.ProratedTotalTaxLiability) },
                        new string[] { "State marginal bracket",
                            pctFormat(partner.StateMarginalTaxBracket), pctFormat(partnerOpt.StateMarginalTaxBracket) },
                        new string[] { "Federal marginal bracket",
                            pctFormat(partner.FederalMarginalTaxBracket), pctFormat(partnerOpt.FederalMarginalTaxBracket) },
                        new string[] { "Combined marginal bracket",
                            pctFormat(CombinedMarginalBracketGdl), pctFormat(CombinedMarginalBracketProp) }
                        });

                // Adds the spacing after this party's section, so P2's section starts below P1's
                // and the summary starts below P2's.
                currentVerticalSectionPosition = section.Bottom + mDefaultVSpacing;
            }

            // Summary rows have five cells: label, guideline amount, guideline paid-by, proposed
            // amount, proposed paid-by. Spacer rows fill them with empty strings, and "Per Child"
            // rows carry a single cell.
            List<string[]> summaryRows = new List<string[]>();
            // valueInRed is turned on only around the spousal support row. highLight is passed
            // only for the TOTAL SUPPORT row, and every other FormatDataRow call passes false.
            bool valueInRed = false;
            bool highLight = true;

            // Tactic T9 gets a branch with proposed child, spousal and total support. Every other
            // tactic uses the deductible/nondeductible stipulation layout in the else branch.
            if (mCaseData.FamilySupportSettings.Tactic == familysupport.FamilySupportCalculator.Tactic.T9) {
                // Under tactic 9 the proposed results must be an OptGdlResultsComposite.
                // Any other runtime type makes this cast throw.
                var resComp = (util.OptGdlResultsComposite)resultsComposite;
                // For presumed, basic and addon child support, the validity flag passed for both
                // the guideline and the proposed amounts is the guideline composite's CsIsValid.
                summaryRows.Add(FormatDataRow(gdlResultsComposite, valueInRed,
                        new string[] {
                            "Presumed child support",
                            formatPaymentAmt(gdlResultsComposite.PresumedPayorData, gdlResultsComposite.NetPresumedChildSupport,
                                    gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                            createPaidByStr(gdlResultsComposite.PresumedPayorData, gdlResultsComposite.NetPresumedChildSupport),
                            formatPaymentAmt(resComp.PresumedPayorData,resComp.NetPresumedChildSupport,
                                    gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                            createPaidByStr(resComp.PresumedPayorData,resComp.NetPresumedChildSupport)
                        }, false));
                summaryRows.Add(FormatDataRow(gdlResultsComposite, valueInRed,
                        new string[] {
                            "<p preserveWhiteSpace=\"true\">   Basic child support</p>",
                            formatPaymentAmt(gdlResultsComposite.BasicCsPayorData, gdlResultsComposite.NetChildSupport,
                                    gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                            createPaidByStr(gdlResultsComposite.BasicCsPayorData, gdlResultsComposite.NetChildSupport),
                            formatPaymentAmt(resComp.BasicCsPayorData,resComp.NetChildSupport,
                                    gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                            createPaidByStr(resComp.BasicCsPayorData,resComp.NetChildSupport)
                        }, false));
                summaryRows.Add(FormatDataRow(gdlResultsComposite, valueInRed,
                        new string[] {
                            "<p preserveWhiteSpace=\"true\">   Addons</p>",
                            formatPaymentAmt(gdlResultsComposite.AddonsPayorData, gdlResultsComposite.NetAddonSupport,
                                    gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                            createPaidByStr(gdlResultsComposite.AddonsPayorData, gdlResultsComposite.NetAddonSupport),
                            formatPaymentAmt(resComp.AddonsPayorData,resComp.NetAddonSupport,
                                    gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                            createPaidByStr(resComp.AddonsPayorData, resComp.NetAddonSupport)
                        }, false));

                // Walks the guideline child list by index and reads the same index from the
                // proposed list. The proposed list must be at least as long, or indexing it
                // throws.
                for (int i = 0; i < gdlResultsComposite.ChildrenCompositeList.Length; i++) {
                    util.ChildReportComposite child = gdlResultsComposite.ChildrenCompositeList[i];
                    util.ChildReportComposite childOpt = resComp.ChildrenCompositeList[i];
                    // A blank row comes before each child's "Per Child" heading, so that heading
                    // and the blank row repeat once per child.
                    summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\"> </p>", "", "", "", "" });
                    summaryRows.Add(new string[] { "<p>Per Child</p>" });
                    summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\">   " + child.Name + "</p>",
                                formatPaymentAmt(child.PresumedPayorData, child.PresumedDue, gdlResultsComposite.CsIsValid,
                                        mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                                createPaidByStr(child.PresumedPayorData, child.PresumedDue),
                                formatPaymentAmt(childOpt.PresumedPayorData, childOpt.PresumedDue, gdlResultsComposite.CsIsValid,
                                        mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                                createPaidByStr(childOpt.PresumedPayorData, childOpt.PresumedDue) });
                }

                // The notice is added only when an adjustment method is in effect and the spousal
                // support method is not the literal "User-specified Payment". The else branch
                // checks only the adjustment method.
                string aAdjNotice = "";
                if (mCaseData.SSAdjustmentMethod != support.state.SSAdjustmentMethod.None &&
                        mCaseData.SpousalSupportMethod != "User-specified Payment") {
                    aAdjNotice = "<p><font pointSize='8'><i>(Guideline support is based on adjusted nets)</i></font></p>";
                }

                // Turned on for just the spousal support row and off again right after it.
                valueInRed = true;
                summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\"> </p>", "", "", "", "" });
                summaryRows.Add(FormatDataRow(gdlResultsComposite, valueInRed,
                        new string[] {
                            string.Format("<p>Spousal support ({0})</p>{1}", mCaseData.SpousalSupportMethod, aAdjNotice),
                            formatPaymentAmt(gdlResultsComposite.SsPayorData,gdlResultsComposite.NetSpousalSupport,
                                    gdlResultsComposite.SsIsValid, mCaseData.IncludeSpousalSupport, PaymentStringFlag.PaymentInDollars),
                            createPaidByStr(gdlResultsComposite.SsPayorData,gdlResultsComposite.NetSpousalSupport),
                            formatPaymentAmt(resComp.SsPayorData,resComp.NetSpousalSupport,
                                    resComp.SsIsValid, mCaseData.IncludeSpousalSupport, PaymentStringFlag.PaymentInDollars),
                            createPaidByStr(resComp.SsPayorData,resComp.NetSpousalSupport)
                        }, false));

                valueInRed = false;
                summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\"> </p>", "", "", "", "" });
                // TOTAL SUPPORT passes only the validity flag, not the include flag or
                // PaymentStringFlag. Validity comes from SsIsValid for each column, not from
                // CsIsValid.
                summaryRows.Add(FormatDataRow(gdlResultsComposite, valueInRed,
                        new string[] {
                            "<p>TOTAL SUPPORT</p>",
                            formatPaymentAmt(gdlResultsComposite.TotalSupportPayorData, gdlResultsComposite.NetTotalSupport,
                                    gdlResultsComposite.SsIsValid),
                            createPaidByStr(gdlResultsComposite.TotalSupportPayorData, gdlResultsComposite.NetTotalSupport),
                            formatPaymentAmt(resComp.TotalSupportPayorData, resComp.NetTotalSupport, resComp.SsIsValid),
                            createPaidByStr(resComp.TotalSupportPayorData, resComp.NetTotalSupport)
                        }, highLight));
                summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\"> </p>", "", "", "", "" });
                // Net spendable income change is shown only in the proposed columns, amount then
                // text, one row per party. The second row's label is a single space, so only the
                // first row carries the caption.
                summaryRows.Add(new string[] { "<p>Net Spendable Income change from Guideline</p>", "", "",
                            formatPaymentAmt(p1, resultsComposite.P1Composite.NsiChangeFromGdl),
                            CreateNsiGdlText(p1, resultsComposite.P1Composite.NsiChangeFromGdl) });
                summaryRows.Add(new string[] { " ", "", "",
                        formatPaymentAmt(p2, resultsComposite.P2Composite.NsiChangeFromGdl),
                        CreateNsiGdlText(p2, resultsComposite.P2Composite.NsiChangeFromGdl)
                    });
            } else {    // Must be FAMILY SUPPORT STIPULATION
                // Outside T9 the proposed results have to be an FsResultsReportComposite, and any
                // other runtime type makes this cast throw. The proposed side shows nondeductible
                // and deductible support in place of child and spousal support.
                var resComp = (util.FsResultsReportComposite)resultsComposite;
                summaryRows.Add(new string[] {
                        "Presumed child support/Nondeductible support",
                        formatPaymentAmt(gdlResultsComposite.PresumedPayorData, gdlResultsComposite.NetPresumedChildSupport,
                                gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                        createPaidByStr(gdlResultsComposite.PresumedPayorData, gdlResultsComposite.NetPresumedChildSupport),
                        formatPaymentAmt(resComp.NondeductiblePayorData, resComp.NetNondeductibleSupport,
                                mCaseData.IncludeChildSupport),
                        createPaidByStr(resComp.NondeductiblePayorData, resComp.NetNondeductibleSupport)
                    });
                // In this layout basic child support, addons and the per-child rows have proposed
                // cells left empty, because the stipulation reports only nondeductible, deductible
                // and total support.
                summaryRows.Add(new string[] {
                    "<p preserveWhiteSpace=\"true\">   Basic child support</p>",
                    formatPaymentAmt(gdlResultsComposite.BasicCsPayorData, gdlResultsComposite.NetChildSupport,
                            gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                    createPaidByStr(gdlResultsComposite.BasicCsPayorData, gdlResultsComposite.NetChildSupport),
                    "", ""
                });
                summaryRows.Add(new string[] {
                    "<p preserveWhiteSpace=\"true\">   Addons</p>",
                    formatPaymentAmt(gdlResultsComposite.AddonsPayorData, gdlResultsComposite.NetAddonSupport,
                            gdlResultsComposite.CsIsValid, mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                    createPaidByStr(gdlResultsComposite.AddonsPayorData, gdlResultsComposite.NetAddonSupport),
                    "", ""
                });

                for (int i = 0; i < gdlResultsComposite.ChildrenCompositeList.Length; i++) {
                    util.ChildReportComposite child = gdlResultsComposite.ChildrenCompositeList[i];
                    // Indexing the proposed list here still requires it to be at least as long as
                    // the guideline list, even though the element is not shown.
                    util.ChildReportComposite _ = resComp.ChildrenCompositeList[i];
                    summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\"> </p>", "", "", "", "" });
                    summaryRows.Add(new string[] { "<p>Per Child</p>" });
                    summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\">   " + child.Name + "</p>",
                                formatPaymentAmt(child.PresumedPayorData, child.PresumedDue, gdlResultsComposite.CsIsValid,
                                        mCaseData.IncludeChildSupport, PaymentStringFlag.PaymentInDollars),
                                createPaidByStr(child.PresumedPayorData, child.PresumedDue), "", "" });
                }


                // Unlike the T9 branch, this notice depends only on whether an adjustment method
                // is set, whatever the spousal support method text.
                string aaAdjNotice = "";
                if (mCaseData.SSAdjustmentMethod != support.state.SSAdjustmentMethod.None) {
                    aaAdjNotice = "<p><font pointSize='8'><i>(Guideline support is based on adjusted nets)</i></font></p>";
                }

                summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\"> </p>", "", "", "", "" });
                summaryRows.Add(new string[] {
                    string.Format("<p>Spousal support ({0})/Deductible support</p>{1}", mCaseData.SpousalSupportMethod, aaAdjNotice),
                    formatPaymentAmt(gdlResultsComposite.SsPayorData,gdlResultsComposite.NetSpousalSupport, gdlResultsComposite.SsIsValid),
                    createPaidByStr(gdlResultsComposite.SsPayorData,gdlResultsComposite.NetSpousalSupport),
                    formatPaymentAmt(resComp.DeductiblePayorData, resComp.NetDeductibleSupport),
                    createPaidByStr(resComp.DeductiblePayorData, resComp.NetDeductibleSupport)
                });
                summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\"> </p>", "", "", "", "" });
                summaryRows.Add(new string[] {
                    "<p>TOTAL SUPPORT</p>",
                    formatPaymentAmt(gdlResultsComposite.TotalSupportPayorData, gdlResultsComposite.NetTotalSupport, gdlResultsComposite.SsIsValid),
                    createPaidByStr(gdlResultsComposite.TotalSupportPayorData, gdlResultsComposite.NetTotalSupport),
                    formatPaymentAmt(resComp.TotalSupportPayorData, resComp.NetTotalSupport),
                    createPaidByStr(resComp.TotalSupportPayorData, resComp.NetTotalSupport) });
                summaryRows.Add(new string[] { "<p preserveWhiteSpace=\"true\"> </p>", "", "", "", "" });
                summaryRows.Add(
                    new string[] { "<p>Net Spendable Income change from Guideline</p>", "", "",
                        formatPaymentAmt(p1, resultsComposite.P1Composite.NsiChangeFromGdl),
                            CreateNsiGdlText(p1, resultsComposite.P1Composite.NsiChangeFromGdl) });
                summaryRows.Add(new string[] { " ", "", "",
                        formatPaymentAmt(p2, resultsComposite.P2Composite.NsiChangeFromGdl),
                                    CreateNsiGdlText(p2, resultsComposite.P2Composite.NsiChangeFromGdl) });
            }

            // Five columns, 252 + 43.2 + 100.8 + 43.2 + 100.8 ≈ 540. Each support figure takes an
            // amount column and a paid-by column. The headings list has three entries for five
            // columns, with the spans 1, 2, 2.
            section = addSection(doc, page2, currentVerticalSectionPosition,
                new ColInfo(new float[] { 252.0f, 43.2f, 100.799995f, 43.2f, 100.799995f },
                        new string[] { "Support Summary", "Guideline Support", "Proposed Support" }, null,
                        new int[] { 1, 2, 2 }), summaryRows.ToArray());

            // The Comments box goes on whatever page the summary section returned, right below it.
            var commentsSectionPage = section.Page;
            var commentBuf = new StringBuilder();
            // Explains the G, T and B codes in the page-1 expense table, so the text has to change
            // along with those codes.
            commentBuf.Append("On Page 1, the lines marked G affect guideline directly, lines marked T affect"
                    + " taxes directly and guideline indirectly through changes in tax,"
                    + " lines marked B affect both guideline and taxes directly.");
            // getTacticProse gives only the clause, and the surrounding paragraph adds the
            // "Proposed column" subject and the final period.
            commentBuf.Append("<p spacingBefore=\"10\">Proposed column " + getTacticProse() + ".</p>");

            // Same test as the suffix in getTacticProse. The party and count come from
            // OptimalExemptionReleases, and the party's display name comes from the support case.
            if (mCaseData.SupportCase.PrimaryRelationship.Children.Count > 0 &&
                    resultsComposite.OptimalExemptionReleases.Releases > 0) {
                commentBuf.AppendFormat(
                    "<p spacingBefore=\"10\">Proposed column assumes that {0} releases {1} exemptions via IRS Form 8332.</p>",
                    mCaseData.SupportCase.NameOrRole(resultsComposite.OptimalExemptionReleases.Partner),
                    resultsComposite.OptimalExemptionReleases.Releases
                );
            }

            // Added only for RDP cases with nonzero guideline spousal support. " not" is inserted
            // when the payor's paid support is Nondeductible or the payee's received support is
            // Nontaxable, and otherwise an empty string leaves the positive wording.
            if(mCaseData.IsRdp && gdlResultsComposite.NetSpousalSupport != 0) {
                commentBuf.AppendFormat(
                    "<p spacingBefore=\"10\">For this Registered Domestic Partner case, the spousal support is{0} tax deductible to the payor, and is{1} taxable to the payee for Federal tax calculations.</p>",
                    gdlResultsComposite.SsPayorData.DpSupportPaidIsDeductible == tax.DeductibilityMode.Nondeductible ? " not" : "",
                    gdlResultsComposite.SsPayeeData.DpSupportReceivedIsTaxable == tax.TaxabilityMode.Nontaxable ? " not" : "");
            }
            // Compares the case's settings with a default case for the same year. Only the number
            // of differences is reported, not which settings changed.
            var changedSettings = mCaseData.CaseModel.getChangedSettings(support.CaseModel.DefaultCase(
                        mCaseData.Year, null));
            if (changedSettings.Count > 0) {
                // The count picks the wording. 1 gives "1 Program setting has been changed", and 3
                // gives "3 Program settings have been changed".
                commentBuf.AppendFormat("<p spacingBefore=\"10\">{0} Program setting{1} been changed from the default values.<p>",
                    changedSettings.Count, changedSettings.Count > 1 ? "s have" : " has");
            }

            // A single 540-wide column with one cell holds all of the comment markup built above,
            // under the "Comments" heading.
            addSection(doc, commentsSectionPage, section.Bottom + mDefaultVSpacing,
                new ColInfo(new float[] { 540 }, new string[] { "Comments" }), new string[][] { new string[] {
                    commentBuf.ToString() } });
        }

        /// <summary>
        /// Picks each party's combined marginal bracket for the guideline column and the proposed
        /// column, and stores them in the two fields for the caller's next row. The choice is
        /// between the unadjusted and adjusted brackets and depends on the deduction method and the
        /// size of the state income tax.
        /// </summary>
        private void ApplyCombinedMarginalBracketGdlAndProp(util.BasePartnerReportComposite p, util.BasePartnerReportComposite pOpt) {
            // With the standard deduction the unadjusted combined bracket is used for both
            // columns, and the state tax test below is skipped.
            if (p.DeductionMethod == tax.DeductionMethod.Standard) {
                // With the standard deduction the unadjusted combined bracket is used for both
                // columns, whatever the state tax amount.
                CombinedMarginalBracketGdl =  p.CombinedMarginalTaxBracketUnAdjusted;
                CombinedMarginalBracketProp = pOpt.CombinedMarginalTaxBracketUnAdjusted;
            } else {
                // Determine if tax rate is standard to calculate combined marginal bracket accordingly.
                var taxIsStandard = (mCaseData.SupportCase.DisplayPeriod.Display == Monthly
                    ? p.ProratedStateIncomeTax * 12 : p.ProratedStateIncomeTax) > StandardIncomeTax;
                // For example, a monthly state tax of 900 gives 10,800, which is above 10,000, so
                // the unadjusted brackets are used. A monthly tax of 800 gives 9,600, so the
                // adjusted brackets are used. Exactly 10,000 also uses the adjusted brackets,
                // because the test is strictly greater.
                CombinedMarginalBracketGdl = taxIsStandard
                    ? p.CombinedMarginalTaxBracketUnAdjusted
                    : p.CombinedMarginalTaxBracketAdjusted;
                CombinedMarginalBracketProp = taxIsStandard
                    ? pOpt.CombinedMarginalTaxBracketUnAdjusted
                    : pOpt.CombinedMarginalTaxBracketAdjusted;
            }
        }
    }
}

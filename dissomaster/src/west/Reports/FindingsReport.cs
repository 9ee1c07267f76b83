/*
 * Builds the "Findings and Rebuttals" PDF report for one case by stacking a series of two-party
 * tables onto a DynamicPDF document, with each row showing a label, a P1 value and a P2 value.
 * Generate first runs the base report setup, then opens a section under a titled form template and
 * adds a first page whose header table fixes where content starts. Every later table is placed on
 * the page returned for the table before it, at that table's bottom plus a fixed gap, so the
 * sections must be added in the order written. The tables cover income, allocation, custodial time
 * with presumed support, per-child support breakdowns, taxes, other deductions and totals.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.Collections.Generic;
using west.util;
using System;

namespace west.reports {
    /// <summary>
    /// Report for one period of a case; all figures come from the composite passed to the base
    /// constructor and read here through mCaseData.
    /// </summary>
    class FindingsReport : Report {
        /// <summary>
        /// Adds no state of its own: the case data, the version string and the case file path go
        /// straight to the base Report.
        /// </summary>
        public FindingsReport(CaseReportComposite data, string dmver, string caseFilepath) : base(data, dmver, caseFilepath) {}

        /// <summary>
        /// Writes the whole report into doc in one pass; base.Generate runs on the document before
        /// the findings section and its template are begun.
        /// </summary>
        override public void Generate(Document doc) {
            base.Generate(doc);

            var crc = mCaseData.ChildrenCompositeList;
            // The P1 and P2 composites fill the second and third cells of nearly every row below,
            // so each table keeps the same party-to-column layout.
            var p1c = mCaseData.GdlResultsComposite.P1Composite;
            var p2c = mCaseData.GdlResultsComposite.P2Composite;

            
            // The template title carries PeriodStr, so every page of this section is labelled with
            // the reporting period used by the dollar figures.
            var findingsTemplate = createFormTemplate ("Findings and Rebuttals ("+PeriodStr+")");
            // Pages added after this call belong to the section opened with the findings template,
            // so the template must be built before addFirstPage runs.
            doc.Sections.Begin(findingsTemplate);

            Table t = null;
            // addFirstPage hands back the page and, through t, the header table it placed; the
            // title puts the case year and the upper-cased period side by side, and the subtitle
            // marks that spousal support is left out of these figures.
            var p = addFirstPage(doc, String.Format("FINDINGS AND REBUTTALS ({0}, {1})", mCaseData.Year, PeriodStr.ToUpper()), "<I>Figures Exclude Effects of Current Spousal Support</I>", true, out t);
            // Bottom edge of the header table, used as the anchor for the first section; for
            // example, a table at Y 100 with Height 50 gives 150, and the income section starts
            // mDefaultVSpacing below that.
            var y = t.Y + t.Height;
            // Income table whose header shows the period and each party's NameOrRole in that
            // party's default color. Gross Income is adjusted before display: gross 5000 plus
            // imputed 500 minus an elective PTE payment of 200 shows as 5300. Filing statuses are
            // HTML-encoded because cells in these tables take markup such as FONT tags, so
            // characters like & or < in a status would otherwise be read as markup.
            var s = addSection(doc, p, y + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
                                                                               new string[] {
                                                                                    PeriodStr+" Income",
                                                                                        string.Format("<FONT Color='{1}'>{0}</FONT>", p1c.NameOrRole, mDefaultP1Color),
                                                                                                    string.Format("<FONT Color='{1}'>{0}</FONT>", p2c.NameOrRole, mDefaultP2Color)},
                                                                                        mDefaultColColors),
                                                                                    new string[][] {
                                                                                        new string[] { "Gross Income",
                                                                                                                dollarFormat(p1c.GrossIncome + p1c.ImputedIncomeForCs - p1c.ElectivePtePayment),
                                                                                                                    dollarFormat(p2c.GrossIncome + p2c.ImputedIncomeForCs - p2c.ElectivePtePayment) },
                                                                                        new string[] { "Net Disposable Income Used to Calculate Child Support",
                                                                                                                dollarFormat(p1c.CsGni),
                                                                                                                    dollarFormat(p2c.CsGni) },
                                                                                        new string[] { "Filing Status",
                                                                                                                System.Web.HttpUtility.HtmlEncode(p1c.AnnotatedFilingStatus),
                                                                                                                    System.Web.HttpUtility.HtmlEncode(p2c.AnnotatedFilingStatus) },
                                                                                        new string[] { "State Filing Status",
                                                                                                                System.Web.HttpUtility.HtmlEncode(p1c.AnnotatedStateFilingStatus),
                                                                                                                    System.Web.HttpUtility.HtmlEncode(p2c.AnnotatedStateFilingStatus) },
                                                                                        new string[] { "Number of Exemptions",
                                                                                                                p1c.SuperExemptions.ToString(),
                                                                                                                    p2c.SuperExemptions.ToString() },
                                                                                        new string[] { "Total Guideline Deductions",
                                                                                                                dollarFormat(p1c.TotalUnadjustedGuidelineDeductions),
                                                                                                                    dollarFormat(p2c.TotalUnadjustedGuidelineDeductions) }
                                                                                                }
            );

            // Allocation table with a one-entry header, while its single row still carries a label
            // plus one amount for each party; it is placed from s.Page and s.Bottom so it follows
            // the income table.
            s = addSection(doc, s.Page, s.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
                                                                                new string[] {
                                                                                    "Allocation"},
                                                                                        mDefaultColColors),
                                                                                    new string[][] {
                                                                                        new string[] { "Amount allocated for child support",
                                                                                                                dollarFormat(p1c.CsAllocated),
                                                                                                                    dollarFormat(p2c.CsAllocated) }
                                                                                                }
            );
            
            // Combined-children table: the header has four slots with null in the third, and the
            // one row pairs each party's average custodial time with the case-level presumed
            // support. That amount is formatted from the presumed payor data and amount due,
            // whether the guideline child-support status equals Valid, and whether child support
            // is included.
            s = addSection(doc, s.Page, s.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
                                                                                new string[] {
                                                                                    "All Children Combined",
                                                                                        "Custodial Time",
                                                                                            null,
                                                                                                "Presumed Child Support"},
                                                                                        mDefaultColColors),
                                                                                    new string[][] {
                                                                                        new string[] { "Average for All Children",
                                                                                                                string.Format(mTimeShareFormatSpecefier, p1c.CustodialTime),
                                                                                                                    string.Format(mTimeShareFormatSpecefier, p2c.CustodialTime),
                                                                                                                                formatPaymentAmt(mCaseData.PresumedPayorData,
                                                                                                                                    mCaseData.PresumedDue,
                                                                                                                                    mCaseData.GdlResults.ChildSupportStatus == west.support.state.CsStatus.Valid,
                                                                                                                                    mCaseData.IncludeChildSupport,
                                                                                                                                    PaymentStringFlag.PaymentWithPayorName)},
                                                                                                }
            );
             // Widening the Custodial Time header cell to two columns lets it sit over both
             // parties' time values and fill the slot left null in the header array above.
             s.Header.Rows[0].Cells[1].ColumnSpan = 2;
             // Centering keeps the merged Custodial Time heading over the middle of the two time
             // columns it now spans.
             s.Header.Rows[0].Cells[1].Align = CellAlign.Center;

            
            // Three row lists, filled together in one pass over the children, for the presumed,
            // basic and add-on per-child tables that follow; each list gets exactly one row per
            // child, in the order of ChildrenCompositeList.
            var p3d = new List<String[]>();
            var p4d = new List<String[]>();
            var p5d = new List<String[]>();
            foreach (var child in mCaseData.ChildrenCompositeList) {
                // Each child's time share with each party is formatted once and reused in all
                // three tables, so the same child shows the same percentages in every per-child
                // section.
                var ctp1 = string.Format(mTimeShareFormatSpecefier, child.TimeWithP1);
                var ctp2 = string.Format(mTimeShareFormatSpecefier, child.TimeWithP2);

                // Presumed row: the child's presumed payor data and amount due, with the same
                // Valid-status and include-child-support flags used for the combined row above.
                p3d.Add(new string[] { child.Name, ctp1, ctp2, formatPaymentAmt(child.PresumedPayorData,
                                                                                    child.PresumedDue,
                                                                                    mCaseData.GdlResults.ChildSupportStatus == west.support.state.CsStatus.Valid,
                                                                                    mCaseData.IncludeChildSupport,
                                                                                    PaymentStringFlag.PaymentWithPayorName)});
                // Basic row: same layout, but taken from the child's CsPayorData and CsDue.
                p4d.Add(new string[] { child.Name, ctp1, ctp2, formatPaymentAmt( child.CsPayorData,
                                                                                    child.CsDue,
                                                                                    mCaseData.GdlResults.ChildSupportStatus == west.support.state.CsStatus.Valid,
                                                                                    mCaseData.IncludeChildSupport,
                                                                                    PaymentStringFlag.PaymentWithPayorName)});
                // Add-on row: same layout, but taken from the child's AddonsPayorData and
                // AddonsDue.
                p5d.Add(new string[] { child.Name, ctp1, ctp2, formatPaymentAmt(child.AddonsPayorData,
                                                                                    child.AddonsDue,
                                                                                    mCaseData.GdlResults.ChildSupportStatus == west.support.state.CsStatus.Valid,
                                                                                    mCaseData.IncludeChildSupport,
                                                                                    PaymentStringFlag.PaymentWithPayorName)});

            }
            // Per-child presumed support table; the two empty header strings sit above the time
            // columns, and with no children the table gets an empty row array.
            var perChild = addSection(doc, s.Page, s.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
                                                                                       new string[] {
                                                                                        "Per Child", "", "", "Presumed Child Support"
                                                                                                                    },
                                                                                        mDefaultColColors),
                                                                                        p3d.ToArray());
            // Basic child support table, placed using the page and bottom returned for the
            // presumed table so the three per-child tables stack in order.
            var perBasic = addSection(doc, perChild.Page, perChild.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
                                                                                       new string[] {
                                                                                        "Per Child", "", "", "Basic Child Support"
                                                                                                                    },
                                                                                        mDefaultColColors),
                                                                                        p4d.ToArray());
             // Add-on table, last of the per-child group; the tax table below is anchored to its
             // page and bottom.
             var perAddLn = addSection(doc, perBasic.Page, perBasic.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
                                                                                       new string[] {
                                                                                        "Per Child", "", "", "Child Support Add-Ons"
                                                                                                                    },
                                                                                        mDefaultColColors),
                                                                                        p5d.ToArray());
            
            // Tax table for the period; the federal and state rows use prorated unadjusted
            // figures, as the small italic notes in the labels state, and wage and self-employment
            // Social Security and Medicare sit on separate rows.
            var ut = addSection(doc, perAddLn.Page, perAddLn.Bottom + mDefaultVSpacing, 
                                               new ColInfo(mDefaultColWidths, new string[] { string.Format("{0} Taxes <FONT PointSize='7'><I>(not including effects of spousal support)</I></FONT>", PeriodStr) }, mDefaultColColors), new string[][] {
                                                    new string[] { "Federal Income Tax <FONT PointSize='7'><I>(prorated in the case of MFJ)</I></FONT>", dollarFormat(p1c.UnadjustedProratedFedIncomeTax), dollarFormat(p2c.UnadjustedProratedFedIncomeTax) },
                                                    new string[] { "State Income Tax <FONT PointSize='7'><I>(prorated in the case of MFJ)</I></FONT>", dollarFormat(p1c.UnadjustedProratedStateIncomeTax), dollarFormat(p2c.UnadjustedProratedStateIncomeTax) },
                                                    new string[] { "Social Security Tax (wages)", dollarFormat(p1c.SocialSecurity), dollarFormat(p2c.SocialSecurity) },
                                                    new string[] { "Social Security Tax (self-employment)", dollarFormat(p1c.SelfEmploymentTax), dollarFormat(p2c.SelfEmploymentTax) },
                                                    new string[] { "Medicare Tax (wages)", dollarFormat(p1c.Medicare), dollarFormat(p2c.Medicare) },
                                                    new string[] { "Medicare Tax (self-employment)", dollarFormat(p1c.MedicareDueToSelfEmployment), dollarFormat(p2c.MedicareDueToSelfEmployment) },
                                                    new string[] { "State Disability Insurance Tax", dollarFormat(p1c.Casdi), dollarFormat(p2c.Casdi) }});

            // Non-tax deductions for the period. The label of the last row takes P1's
            // LabelSsOnlyDeduction when it is non-empty and otherwise P2's, so only one party's
            // label is ever shown even though both parties' amounts appear.
            var od = addSection(doc, ut.Page, ut.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths, new string[] {string.Format("Other {0} Deductions", PeriodStr)}, mDefaultColColors), new string[][] {
                                                    new string[] { "Mandatory Union Dues", dollarFormat(p1c.MandatoryUnionDues), dollarFormat(p2c.MandatoryUnionDues) },
                                                    new string[] { "Mandatory Retirement", dollarFormat(p1c.SuperMandatoryRetirementContributions), dollarFormat(p2c.SuperMandatoryRetirementContributions) },
                                                new string[] { "Health insurance", dollarFormat(p1c.HealthInsurance), dollarFormat(p2c.HealthInsurance) },
                                                new string[] { "Child and Spousal Support Paid to Other Relationships", dollarFormat(p1c.TotalSupportPaidOut), dollarFormat(p2c.TotalSupportPaidOut) },
                                                new string[] { "Hardship Deduction", dollarFormat(p1c.UsedHardshipDeduction), dollarFormat(p2c.UsedHardshipDeduction) },
                                                new string[] { "Other Guideline Adjustments"+(p1c.LabelSsOnlyDeduction.Length > 0 ? p1c.LabelSsOnlyDeduction : p2c.LabelSsOnlyDeduction), dollarFormat(p1c.SuperOtherGuidelineDeductions), dollarFormat(p2c.SuperOtherGuidelineDeductions) }});

            // Totals table; the third row adds each party's prorated total tax liability to its
            // GuidelineDeductions, so 1200 in taxes and 300 in deductions show as 1500.
            var t1 = addSection(doc, od.Page, od.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths, new string[] {string.Format("{0} Totals", PeriodStr)}, mDefaultColColors), new string[][] {
                                            new string[] { "Total Taxes", dollarFormat(p1c.UnadjustedProratedTotalTaxLiability), dollarFormat(p2c.UnadjustedProratedTotalTaxLiability) },
                                            new string[] { "Total Other Deductions", dollarFormat(p1c.GuidelineDeductions), dollarFormat(p2c.GuidelineDeductions) },
                                            new string [] { "Total Taxes and Other Deductions", dollarFormat(p1c.UnadjustedProratedTotalTaxLiability + p1c.GuidelineDeductions), dollarFormat(p2c.UnadjustedProratedTotalTaxLiability + p2c.GuidelineDeductions) }});
        }
    }
}

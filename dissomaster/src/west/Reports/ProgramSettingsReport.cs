/*
 * Renders the case's program settings as one report page of stacked tables. The child and spousal
 * support sections use two columns (351.36 + 188.64 = 540 points) of case-wide values formatted
 * directly from mCaseData. The federal, state and general tax sections use the three default
 * columns, with one colored column per partner, and take their rows from a DataLineGenerator given
 * a label and a setting name. Each section starts mDefaultVSpacing below the Bottom of the one
 * before, so the call order sets the layout.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using west.support;
using west.support.state;

namespace west.reports
{
    /// <summary>
    /// Calls init from the constructor, so the layout defaults are set before Generate runs.
    /// </summary>
    class ProgramSettingsReport : DissomasterReportBase
    {
        public ProgramSettingsReport(west.util.CaseReportComposite data, string dmver, string caseFilepath) : base(data, dmver, caseFilepath)
        {
            init();

        }

        private void init()
        {
            // Same defaults as the worksheet reports: a label column plus two 94.32-point partner
            // columns, with a null color for the label column; only the three per-partner tax
            // sections use these widths.
            mDefaultVSpacing = 7;
            mDefaultColWidths = new float[] { 351.36f, 94.32f, 94.32f };
            mDefaultColColors = new string[] { null, mDefaultP1Color, mDefaultP2Color };
            mHeaderSectionFontSize = 9f;
        }

        public override void Generate(ceTe.DynamicPDF.Document doc)
        {
            base.Generate(doc);

            Template template = createFormTemplate(
                "Program Settings"
            );

            doc.Sections.Begin(template);

            ceTe.DynamicPDF.PageElements.Table firstPageCaseHeader;
            ceTe.DynamicPDF.Page page = addFirstPage(doc, "PROGRAM SETTINGS",
                                                        "Case Specific",
                                                        true, out firstPageCaseHeader);

            // The case header's bottom edge is the top for the first table.
            float secTop = firstPageCaseHeader.Y + firstPageCaseHeader.Height;

            // One generator builds the rows for all three tax sections. RowHeaderPreserveWs is set
            // before any MakeLine call, so every line it builds uses that setting.
            DataLineGenerator dlg = new DataLineGenerator(mCaseData);
            dlg.RowHeaderPreserveWs = true;

            // Case-wide values are formatted three ways: booleans through Report.boolFormat, enum
            // settings through StringEnumerator<T>.ToString, and the user-defined threshold
            // through its plain ToString, with no currency formatting.
            Section child_support_section = 
            
                    addSection(doc, page, secTop + mDefaultVSpacing,

                        new ColInfo(new float[] { 351.36f, 188.64f },
                            new string[] { "Child Support" } ),

                        new string[][] {
                            new string[]{ "Include guideline child support", Report.boolFormat(mCaseData.IncludeChildSupport)},
                            new string[]{ "CA FAM 4055(b)(7) low income adjustment", west.util.StringEnumerator<ChildSupportLirAdjustment>.ToString(mCaseData.ChildSupportLirAdjustment)},
                            new string[]{ "Computation method", west.util.StringEnumerator<ChildSupportMethod>.ToString(mCaseData.ChildSupportMethod)},
                            new string[]{ "Hardship computation method", west.util.StringEnumerator<HardshipMethod>.ToString(mCaseData.HardshipMethod)},
                            new string[]{ "Child care computation method", west.util.StringEnumerator<ChildCareMethod>.ToString(mCaseData.ChildCareMethod)},
                            new string[]{ "Use statutory low income threshold", Report.boolFormat(mCaseData.UseCalculatedLir)},
                            new string[]{ "User-defined low income threshold", mCaseData.LowIncomeThreshold.ToString()},

                        }
                    );

            // SpousalSupportMethod is already a string and is shown as stored; the other rows use
            // the same formatters as the child support section.
            Section spousal_support_section = 
            
                addSection(doc, page, child_support_section.Bottom + mDefaultVSpacing,

                    new ColInfo(new float[] { 351.36f, 188.64f },
                        new string[] { "Spousal Support" } ),

                    new string[][] {
                        new string[]{ "Include guideline spousal support", Report.boolFormat(mCaseData.IncludeSpousalSupport)},
                        new string[]{ "Computation method", mCaseData.SpousalSupportMethod },
                        new string[]{ "Method to adjust nets for tax consequences of guideline spousal support", west.util.StringEnumerator<SSAdjustmentMethod>.ToString(mCaseData.SSAdjustmentMethod)},
                        new string[]{ "Registered domestic partners", Report.boolFormat(mCaseData.IsRdp)},
                        new string[]{ "Adjustment to spousal support for child support", west.util.StringEnumerator<SSCsAdjustment>.ToString(mCaseData.SSCsAdjustment)},

                    }
                );

            // Each MakeLine call names a setting by a string literal, so a renamed setting is not
            // caught at compile time. The header cells wrap each partner's name in that partner's
            // color.
            Section taxes_fed =
          
                    addSection(doc, page, spousal_support_section.Bottom + mDefaultVSpacing,

                        new ColInfo(mDefaultColWidths,
                            new string[] { "Federal Income Taxes", string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[0].NameOrRole, mDefaultP1Color),
                                            string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[1].NameOrRole, mDefaultP2Color) },
                            mDefaultColColors ),

                        new string[][] {
                            dlg.MakeLine("Include federal income tax", "IncludeFederalTaxes"),
                            dlg.MakeLine("Include self-employment tax", "IncludeSet"),
                            dlg.MakeLine("Include Social Security", "IncludeSocialSecurity"),
                            dlg.MakeLine("Include Medicare", "IncludeMedicare"),
                            dlg.MakeLine("Include Earned Income Credit", "IncludeEic"),
                            dlg.MakeLine("Include Advanced Earned Income Credit", "IncludeAeic"),
                            dlg.MakeLine("Include Child Tax Credit", "IncludeCtc"),
                            dlg.MakeLine("Use calculated net investment income tax base", "UseCustomNII"),
                            dlg.MakeLine("User-specified annual NII tax base", "MedicareNIIBasis")

                        }, true
                    );

            // Alongside the include flags, the state section shows the tax adjustment factor and a
            // user-entered state tax amount.
            Section taxes_state =
          
                    addSection(doc, page, taxes_fed.Bottom + mDefaultVSpacing,

                        new ColInfo(mDefaultColWidths,
                            new string[] { "State Income Taxes", string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[0].NameOrRole, mDefaultP1Color),
                                            string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[1].NameOrRole, mDefaultP2Color) },
                            mDefaultColColors ),

                        new string[][] {
                            dlg.MakeLine("Include state income tax", "IncludeStateTaxes"),
                            dlg.MakeLine("Include CASDI", "IncludeCasdi"),
                            dlg.MakeLine("Include Dependency Credit", "IncludeDependentCredit"),
                            dlg.MakeLine("Include JCHH Credit", "IncludeJchhCredit"),
                            dlg.MakeLine("Include Renter's Credit", "IncludeRentCredit"),
                            dlg.MakeLine("Include Child Care Credit", "IncludeCcdc"),
                            dlg.MakeLine("Include CA Earned Income Credit", "IncludeEarnedIncomeCredit"),
                            dlg.MakeLine("Adjustment factor", "StateTaxMultiplier"),
                            dlg.MakeLine("User Calculated State Tax Amount", "CustomStateTaxAmount")

                        }, true
                    );


            // These four lines show whether spousal support and registered domestic partner
            // support are treated as taxable when received and deductible when paid.
            Section taxes_gen =
          
                    addSection(doc, page, taxes_state.Bottom + mDefaultVSpacing,

                        new ColInfo(mDefaultColWidths,
                            new string[] { "General Taxes", 
                                string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[0].NameOrRole, mDefaultP1Color),
                                string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[1].NameOrRole, mDefaultP2Color) },
                            mDefaultColColors ),

                        new string[][] {
                            dlg.MakeLine("Spousal support is taxable", "MaritalSupportReceivedIsTaxable"),
                            dlg.MakeLine("Spousal support is deductible", "MaritalSupportPaidCurrentMarriageIsDeductible"),
                            dlg.MakeLine("Registered domestic partner support is taxable", "DpSupportReceivedIsTaxable"),
                            dlg.MakeLine("Registered domestic partner support is deductible", "DpSupportPaidIsDeductible")
                        }, true
                    );

        }

    }
}

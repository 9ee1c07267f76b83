/*
 * Builds an income and expense declaration worksheet for the case's two partners as a stack of
 * three-column tables: a label column and one colored value column per partner. Generate lays out
 * the sections top to bottom. Each section starts mDefaultVSpacing points below the previous
 * section's Bottom, so the order of the addSection calls sets both reading order and position.
 * Figures come from the partner composites P1 and P2. The support rows come from the case's
 * guideline results through private helpers that choose spousal or partner support by the IsRdp
 * flag. Optional rows stay empty arrays unless at least one partner has data for them.
 */
using ceTe.DynamicPDF;
using System;
using System.Web;
using ceTe.DynamicPDF.PageElements;
using west.support.state;
using System.Linq;
using west.support;

namespace west.reports
{
    /// <summary>
    /// Uses the base Report layout helpers (addFirstPage, addSection, dollarFormat) and their
    /// shared fields; the constructor calls init to replace the layout defaults.
    /// </summary>
    class IncomeExpensesWorksheetReport : Report
    {
        /// <summary>
        /// The base constructor runs before init, so the values init sets take precedence and are
        /// in place before Generate is called.
        /// </summary>
        public IncomeExpensesWorksheetReport(west.util.CaseReportComposite data, string dmver, string caseFilepath) : base(data, dmver, caseFilepath)
        {
            init();

        }
        
        private void init()
        {
            // Column widths add up to 540 points (351.36 + 94.32 + 94.32). The first color entry
            // is null, so the label column keeps its default color while the two value columns use
            // the P1 and P2 colors.
            mDefaultVSpacing = 7;
            mDefaultColWidths = new float[] { 351.36f, 94.32f, 94.32f };
            mDefaultColColors = new string[] { null, mDefaultP1Color, mDefaultP2Color };
            mHeaderSectionFontSize = 9f;
        }

        public override void Generate(ceTe.DynamicPDF.Document doc)
        {
            base.Generate(doc);

            Template template = createFormTemplate(
                String.Format("Income and Expense Declaration Worksheet ({0})", PeriodStr)
            );

            // The section is begun with the form template before any page is added, so the pages
            // added below belong to a section that uses this template.
            doc.Sections.Begin(template);

            ceTe.DynamicPDF.PageElements.Table firstPageCaseHeader;
            // addFirstPage returns the page and, through the out parameter, the case header table;
            // the header's Y plus Height gives the top edge for the first section.
            ceTe.DynamicPDF.Page page = addFirstPage(doc, "Income and Expense Declaration Worksheet",
                                                        String.Format("{0}, {1}", mCaseData.Year, PeriodStr.ToUpper()),
                                                        true, out firstPageCaseHeader);
            float secTop = firstPageCaseHeader.Y + firstPageCaseHeader.Height;

            // Partner names are wrapped in FONT markup so each header cell shows in that partner's
            // color; section 3 rebuilds the same markup inline for its own header.
            string p1NameOrRole = String.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[0].NameOrRole, mDefaultP1Color);
            string p2NameOrRole = String.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[1].NameOrRole, mDefaultP2Color);
            // Starts as an empty row, so the employment table gets no hours line unless a partner
            // opts in.
            string[] minWageRows = new string[0];

            // When only one partner opts in, the other partner's cell is an empty string rather
            // than a zero. For example, P1 opted in at 40 hours and P2 not gives the cells
            // DoubleFormat(40) and "".
            if (P1.IncludeMinWagesOnReport || P2.IncludeMinWagesOnReport)
            {
                minWageRows = new string[] {
                    "<p indent=10>g. I work about __ hours per week</p>",

                    P1.IncludeMinWagesOnReport ? DoubleFormat(P1.MinimumWageHrsPerWeek) : string.Empty,
                    P2.IncludeMinWagesOnReport ? DoubleFormat(P2.MinimumWageHrsPerWeek) : string.Empty};
            }



            Section employmentSection =
                addSection(doc, page, secTop + mDefaultVSpacing,

                    new ColInfo(mDefaultColWidths,
                        new string[] { "1. Employment", p1NameOrRole, p2NameOrRole },
                        mDefaultColColors),

                    new string[][] {
                        minWageRows,
                        new string[] {   "<p indent=10>h. I get paid (gross, before taxes)</p>"},
                        new string[] {   "<p indent=20>per year</p>",       dollarFormat(P1.AnnualWages),   dollarFormat(P2.AnnualWages)    },
                        new string[] {   "<p indent=20>per month</p>",      dollarFormat(P1.MonthlyWages),  dollarFormat(P2.MonthlyWages)   },
                        new string[] {   "<p indent=20>per week</p>",       dollarFormat(P1.WeeklyWages),   dollarFormat(P2.WeeklyWages)    },
                        new string[] {   "<p indent=20>per hour</p>",       dollarDecimalFormat(P1.WageHourlyRate),  dollarDecimalFormat(P2.WageHourlyRate) },
                    });

            // The header lists only the title, so the age section has no partner-name headings
            // even though it keeps the three default column widths.
            Section ageSection = addSection(doc, page, employmentSection.Bottom + mDefaultVSpacing,
                    new ColInfo(mDefaultColWidths,
                        new string[] { "2. Age and Education"},
                        mDefaultColColors), 
                       
                    new string[][] {
                        new string[] { "<p indent=10>a. Age</p>", String.Format("{0}", P1.Age), String.Format("{0}", P2.Age) },
                    }
                );


            // The spouse row is added only when GetSpouseNameForMFJ returns a non-empty name for
            // at least one partner. Names are HTML-encoded because cell text carries markup such
            // as p and FONT tags, so a name containing an ampersand stays literal.
            string[] row7 = new string[0];
            var p1SpouseName = GetSpouseNameForMFJ(P1);
            var p2SpouseName = GetSpouseNameForMFJ(P2);
            if (!p1SpouseName.Equals(String.Empty) || !p2SpouseName.Equals(String.Empty))
            {
                row7 = new string[] { "<p indent=30>  Spouse’s name</p>", HttpUtility.HtmlEncode(p1SpouseName), HttpUtility.HtmlEncode(p2SpouseName) };
            }

            // The state row follows the same pattern through IsValidInputs: it appears when either
            // partner's state description is non-empty.
            var row8 = new string[0];

            var p1TaxReturnState = GetStateDescriptionOfEnum(P1.TaxReturnFiledState);
            var p2TaxReturnState = GetStateDescriptionOfEnum(P2.TaxReturnFiledState);
            if (IsValidInputs(p1TaxReturnState, p2TaxReturnState))
            {
                row8 = new string[] { "<p indent=10>c. I file state tax returns in ____</p>", p1TaxReturnState, p2TaxReturnState };
            }

            // row7 and row8 sit between filing status and exemptions; either may be an empty array
            // when its condition was not met.
            Section taxInfo = addSection(doc, page, ageSection.Bottom + mDefaultVSpacing,
                    new ColInfo(mDefaultColWidths,
                        new string[] { string.Format("3. Tax Information", PeriodStr), string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[0].NameOrRole, mDefaultP1Color),
                            string.Format("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners[1].NameOrRole, mDefaultP2Color) },
                        mDefaultColColors),

                    new string[][] {
                        new string[] {   "<p indent=10>b. Filing status</p>",              HttpUtility.HtmlEncode(P1.AnnotatedFilingStatus),    HttpUtility.HtmlEncode(P2.AnnotatedFilingStatus)   },
                        row7,
                        row8,
                        new string[] {   "<p indent=10>d. Number of exemptions</p>",       P1.SuperExemptions.ToString(),    P2.SuperExemptions.ToString()    }
                    }
                );

            // Section 4 is a header-only note: one column as wide as all three default columns
            // together (540 points) and an empty row array.
            Section cont4 = addSection(doc, page, taxInfo.Bottom + mDefaultVSpacing,

                    new ColInfo(new float[] { mDefaultColWidths.Sum() },
                        new string[] { @"4. Other party's income (For other party's gross monthly income, please see line 1h above.)" },
                        mDefaultColColors),

                    new string[0][]
                );


            // Row l adds three figures per partner; royalties of 1,000, misc taxable income of 500
            // and an elective PTE payment of 250 show as the dollar-formatted sum 1,750. Rows e
            // and f both call the guideline helpers, but only one of them can be non-zero,
            // depending on IsRdp.
            Section cont5 = addSection(doc, page, cont4.Bottom + mDefaultVSpacing,

                   new ColInfo(mDefaultColWidths,
                       new string[] { "5. Income"},
                       mDefaultColColors),

                    new string[][] {
                        new string[] {   "<p indent=10>a. Salary or wages (gross, before taxes)</p>",                   dollarFormat(P1.AnnualWages),                   dollarFormat(P2.AnnualWages)    },
                        new string[] {   "<p indent=10>d. Public assistance (TANF, SSI, GA/GR)</p>",                          dollarFormat(P1.ChildSupportOutReceived),                 dollarFormat(P2.ChildSupportOutReceived)    },
                        new string[] {   "<p indent=10>e. Spousal Support (from this marriage)</p>",                            dollarFormat(GetSpousalSupport(P1)),                 dollarFormat(GetSpousalSupport(P2))         },
                        new string[] {   "<p indent=10>f. Partner Support (this marriage)</p>",                            dollarFormat(GetPartnerSupport(P1)),                 dollarFormat(GetPartnerSupport(P2))         },
                        new string[] {   "<p indent=10>h. Social Security retirement (not SSI)</p>",                  dollarFormat(P1.SocialSecurityBenefits),                 dollarFormat(P2.SocialSecurityBenefits)     },
                        new string[] {   "<p indent=10>j. Unemployment compensation</p>",                            dollarFormat(P1.UnemploymentCompensation),                 dollarFormat(P2.UnemploymentCompensation)    },
                        new string[] {   "<p indent=10>l. Other Royalties, partnerships.. And or Misc. taxable income</p>",                      dollarFormat(P1.RoyaltiesEtcIncome + P1.MiscTaxableIncome + P1.ElectivePtePayment),                 dollarFormat(P2.RoyaltiesEtcIncome + P2.MiscTaxableIncome + P2.ElectivePtePayment)    }
                    }
                );

            // The row letters (a, b, d) are fixed label text; nothing in the layout derives from
            // them.
            Section cont6 = addSection(doc, page, cont5.Bottom + mDefaultVSpacing,

                    new ColInfo(mDefaultColWidths,
                        new string[] { "6. Investment Income" },
                        mDefaultColColors),

                    new string[][] {

                        new string[] {   "<p indent=10>a. Dividends/Interest</p>",                       dollarFormat(P1.DividendsOrInterest),                 dollarFormat(P2.DividendsOrInterest)    },
                        new string[] {   "<p indent=10>b. Rental property income</p>",                                dollarFormat(P1.RentalIncome),                 dollarFormat(P2.RentalIncome)         },
                        new string[] {   "<p indent=10>d. Other Gains (and losses) and or Operating losses</p>", dollarFormat(P1.DynamicGainsOperatingLosses),   dollarFormat(P2.DynamicGainsOperatingLosses)   },


                    }
                );


            // The title embeds mCaseData.DisplayPeriod through string.Format.
            Section cont7 = addSection(doc, page, cont6.Bottom + mDefaultVSpacing,

                    new ColInfo(mDefaultColWidths,
                        new string[] { string.Format("7. Income from self-employment, after business expenses for all businesses ({0})", mCaseData.DisplayPeriod) },
                        mDefaultColColors),

                    new string[][] {
                        new string[] {   "<p indent=10>a. Self-employment</p>",                                dollarFormat(P1.SelfEmployedIncome),                 dollarFormat(P2.SelfEmployedIncome)         }
                    }
                );

            Section cont10 = addSection(doc, page, cont7.Bottom + mDefaultVSpacing,

                    new ColInfo(mDefaultColWidths,
                        new string[] { "10. Deductions" },
                        mDefaultColColors),

                    new string[][] {
                        new string[] {   "<p indent=10>a. Required union dues</p>",                       dollarFormat(P1.RequiredUnionDues),                 dollarFormat(P2.RequiredUnionDues)    },
                        new string[] {   "<p indent=10>b. Required retirement payments</p>",                          dollarFormat(P1.MandatoryRetirementContributions),                 dollarFormat(P2.MandatoryRetirementContributions)    },
                        new string[] {   "<p indent=10>c. Medical, hospital denial and other health insurance premiums</p>",    dollarFormat(P1.SuperHealthInsurance),                 dollarFormat(P2.SuperHealthInsurance)    },
                        new string[] {   "<p indent=10>d. Child support for children from other relationships</p>",    dollarFormat(P1.ChildSupportOutPaid),                 dollarFormat(P2.ChildSupportOutPaid)    },
                        new string[] {   "<p indent=10>e. Spousal support paid by court order from a different marriage</p>",           dollarFormat(P1.MaritalSupportOutPaid),                 dollarFormat(P2.MaritalSupportOutPaid)    },
                        new string[] {   "<p indent=10>f. Partner support paid by court order from a different domestic partner</p>",    dollarFormat(P1.PartnerSupportPaidOther),                 dollarFormat(P2.PartnerSupportPaidOther)    },
                        new string[] {   "<p indent=10>g. Necessary job-related expenses</p>",        dollarFormat(P1.JobRelatedExpenses),                 dollarFormat(P2.JobRelatedExpenses)    }
                    }
                );


                // From this section on, each section is placed on the previous section's Page
                // together with its Bottom, instead of the local page variable. Row b rounds
                // TimeWithNcKids with N0 and appends a percent sign, so 33.3 shows as 33%.
                Section cont1516 = addSection(doc, cont10.Page, cont10.Bottom + mDefaultVSpacing,

                    new ColInfo(mDefaultColWidths,
                        new string[] { "16. Number of children" },
                        mDefaultColColors),

                    new string[][] {
                        new string[] {   "<p indent=10>a. Number of children under age 18 with the other parent in this case</p>", P2.CustodialSupportChildren.Count.ToString(),                P1.CustodialSupportChildren.Count.ToString()    },
                        new string[] {   "<p indent=10>b. Percentage of time spent with parent</p>", string.Format("{0}%", P1.TimeWithNcKids.ToString("N0")), string.Format("{0}%", P2.TimeWithNcKids.ToString("N0"))    }
                    }
                );


                Section cont18 = addSection(doc, cont1516.Page, cont1516.Bottom + mDefaultVSpacing,

                        new ColInfo(mDefaultColWidths,
                            new string[] { "18. Additional expenses" },
                            mDefaultColColors),

                        new string[][] {
                            new string[] {   "<p indent=10>a. Child care so I can work or get job training</p>",                           dollarFormat(P1.ChildCareAddons),                 dollarFormat(P2.ChildCareAddons)    },
                            new string[] {   "<p indent=10>b. Children's health care not covered by insurance</p>",    dollarFormat(P1.UninsuredHealthAddons),                 dollarFormat(P2.UninsuredHealthAddons)    },
                            new string[] {   "<p indent=10>c. Travel expenses for visitation</p>",           dollarFormat(P1.TravelAddons),                 dollarFormat(P2.TravelAddons)    }
                        }
                    );


                Section cont19 = addSection(doc, cont18.Page, cont18.Bottom + mDefaultVSpacing,

                        new ColInfo(mDefaultColWidths,
                            new string[] { "19. Special Hardships" },
                            mDefaultColColors),

                        new string[][] {
                            new string[] {   "<p indent=10>a. Extraordinary health expenses</p>",                           dollarFormat(P1.ExtraordinaryHealthExpenses),                 dollarFormat(P2.ExtraordinaryHealthExpenses)    },
                            new string[] {   "<p indent=10>b. Major losses not covered by insurance</p>",    dollarFormat(P1.UninsuredCatastrophicLosses),                 dollarFormat(P2.UninsuredCatastrophicLosses)    },
                                                    new string[] {   "<p indent=10>c. Expenses for my minor children from other relationships and are living with me</p>",           dollarFormat(P1.HardshipDeduction),                 dollarFormat(P2.HardshipDeduction)    },

                        }
                    );

            }

        /// <summary>
        /// Parses the stored state string into the States enum and returns its short form. The
        /// result feeds IsValidInputs, so an empty short form for both partners removes the state
        /// row.
        /// </summary>
        private string GetStateDescriptionOfEnum(string taxState)
        {
            var taxStateOption = west.util.StringEnumerator<west.tax.States>.Parse(taxState);
            return west.util.StringEnumerator<west.tax.States>.ToShortString(taxStateOption).ToString();
        }

        /// <summary>
        /// Returns a name only for partners filing MFJ. With MfjType.Out, it returns the new
        /// spouse's name only once IsNewSpouseNameModified is set, and empty otherwise. With
        /// MfjType.In, it returns the support partner's name. Every other case returns an empty
        /// string, and the spouse row is dropped when both partners get one.
        /// </summary>
        private string GetSpouseNameForMFJ(west.util.PartnerComposite partner)
        {
            if (partner.FilingStatus == "MFJ" && partner.MfjType == MfjType.Out)
            {
                if (!partner.NewSpouse.IsNewSpouseNameModified)
                {
                    return String.Empty;
                }

                return partner.NewSpouse.Name;
                
            }

            if (partner.FilingStatus == "MFJ" && partner.MfjType == MfjType.In)
            {
                return partner.SupportPartner.Name;
            }

            return String.Empty;
        }
        /// <summary>
        /// Returns 0 for the partner identified as the guideline spousal support payor. The other
        /// partner gets NetSpousalSupport, converted to the case's TargetPeriod by
        /// PeriodicFigures.display.
        /// </summary>
        private decimal GetGdlResultsSpousalSupport(west.util.PartnerComposite partner)
        {
            var gdlSsPayor = mCaseData.GdlResults?.SsPayor;
            var isPayorSpouse = gdlSsPayor?.Id == partner.Id;

            // When GdlResults is null, no guideline spousal support is shown.
            return mCaseData.GdlResults != null && !isPayorSpouse ? west.util.PeriodicFigures.display(mCaseData.GdlResults.NetSpousalSupport, mCaseData.TargetPeriod, true) : 0;
        }

        /// <summary>
        /// This helper and GetSpousalSupport split on IsRdp in opposite directions, so for any case
        /// only one of the worksheet's rows e and f can show the guideline figure.
        /// </summary>
        private decimal GetPartnerSupport(west.util.PartnerComposite partner)
        {
            return mCaseData.IsRdp ? GetGdlResultsSpousalSupport(partner) : 0;
        }

        private decimal GetSpousalSupport(west.util.PartnerComposite partner)
        {
            return mCaseData.IsRdp ? 0 : GetGdlResultsSpousalSupport(partner);
        }

        /// <summary>
        /// True when at least one string is non-null and non-empty; the optional row is dropped
        /// only when both are empty.
        /// </summary>
        private bool IsValidInputs(string p1Input, string p2Input)
        {
            return !String.IsNullOrEmpty(p1Input) || !String.IsNullOrEmpty(p2Input);
        }
    }
}

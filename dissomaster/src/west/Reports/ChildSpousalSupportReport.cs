using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.Web;
using west.familysupport;
using west.util;

namespace west.reports
{
	class ChildSpousalSupportReport : Report
	{
		public ChildSpousalSupportReport(CaseReportComposite data, string dmver, string caseFilepath)
		: base(data, dmver, caseFilepath)
		{
			init();
		}	

		/// <summary>
		/// Builds the proposed variant when the flag is true; the other constructor leaves the flag
		/// false.
		/// </summary>
		public ChildSpousalSupportReport(CaseReportComposite data, string dmver, string caseFilepath, bool proposed)
		: base(data, dmver, caseFilepath)
		{
			//	set a flag so we know if we're making a proposed report:

			mProposed = proposed;

			init();
		}

		private void init()
		{
			// Runs once from each constructor, after the base constructor, so these defaults
			// override the base values before Generate runs.
			mDefaultVSpacing = 7;
			// The three default widths total 540 points: a label column and one column for each
			// partner.
			mDefaultColWidths = new float[] {351.36f, 94.32f, 94.32f};
			// The label column has no color; partner columns use the partner colors that also
			// color the headers.
			mDefaultColColors = new string[] {null, mDefaultP1Color, mDefaultP2Color};
			mHeaderSectionFontSize = 9;
		}

		public override void Generate(Document doc)
		{
			base.Generate(doc);
			//	find out what data composite to use for the results. 
			//	if the flag is set showing that this is a proposed results
			//	use the data contained within the optResult otherwise if it's
			//	the regular results, then use the gdlResult
			IResultsReportComposite results = mProposed ? mCaseData.OptResultComposite : (IResultsReportComposite)mCaseData.GdlResultsComposite;

			BasePartnerReportComposite p1 = results.P1Composite;
			BasePartnerReportComposite p2 = results.P2Composite;
			ChildReportComposite[] children = results.ChildrenCompositeList;

			//	create the new doc template.  
			Template template = createFormTemplate(String.Format("Child and Spousal Support Order"));

			doc.Sections.Begin(template); //	begin writing to the report

			Table table;
			// The title always carries the year and period; for a proposed report it also names
			// the tactic, and appends the subtactic for every tactic except long cause. The whole
			// suffix is upper-cased together with the period.
			Page page = addFirstPage(doc, String.Format("CHILD AND SPOUSAL SUPPORT ORDER ({0}, {1}{2})", ((SupportCaseComposite)mCaseData).Year.ToString(), PeriodStr.ToUpper(),
				(mProposed ? String.Format(", Proposed - Tactic {0}{1}", EnumHelper.GetStringValue(((SupportCaseComposite)this.mCaseData).FamilySupportSettings.Tactic), (((SupportCaseComposite)mCaseData).FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9 ? ((west.util.SupportCaseComposite)this.mCaseData).FamilySupportSettings.Subtactic.ToString() : "")) : "").ToUpper()),
				null, true, out table);

			float y = (float)(table.Y + table.Height);
			// Each section is placed a fixed vertical gap below the bottom of the one before it;
			// the sections that follow take the page from their predecessor so a section that
			// spilled onto a new page keeps the chain correct.
			Section incomeSection = addSection(doc, page, y + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
				new string[] {String.Format("{0} Income", PeriodStr), //	title
                     String.Format("<FONT Color='{1}'>{0}</FONT>", ((SupportCaseComposite)mCaseData).Partners[0].NameOrRole, mDefaultP1Color), //	col header for p1
                     String.Format("<FONT Color='{1}'>{0}</FONT>", ((SupportCaseComposite)mCaseData).Partners[1].NameOrRole, mDefaultP2Color) //	col header for p2
			},
				mDefaultColColors),
				new string[][] {
                     new string[] {
                          "Gross Income", //	data row 1 (label)
                          dollarFormat(p1.GrossIncome - p1.ElectivePtePayment), //	data row (col 1 - p1 info)
                          dollarFormat(p2.GrossIncome - p2.ElectivePtePayment)//	data row (col 2 - p2 info)

                     },
                     new string[] {
                          "Net disposable income used to calculate child support", //	data row 2 (label)
                          dollarFormat(p1.CsGni), //	data row (col 1 - p1 info)
                          dollarFormat(p2.CsGni)//	data row (col 2 - p2 info)
                     },
                     new string[] {
                          "Guideline net disposable income before child support", //	data row 3 (label)
                          dollarFormat(p1.SsGni), //	data row (col 1 - p1 info)
                          dollarFormat(p2.SsGni)//	data row (col 2 - p2 info)
                     },
                     new string[] {
                          "Guideline net disposable income after  child support", //	data row 3 (label)
                          dollarFormat(p1.SsGni - p1.CsAllocated), //	data row (col 1 - p1 info)
                          dollarFormat(p2.SsGni - p2.CsAllocated)//	data row (col 2 - p2 info)
                     }
                });

			Section taxSection = addSection(doc, incomeSection.Page, incomeSection.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
				new string[] {String.Format("{0} Taxes <FONT PointSize='7'><I>(not including effects of spousal support)</I></FONT>", PeriodStr)}, mDefaultColColors),
				new string[][] {
                     new string[] {
                          "Filing status", //	data row 6 (label)
                          HttpUtility.HtmlEncode(p1.AnnotatedFilingStatus), //	data row (col 1 - p1 info)
                          HttpUtility.HtmlEncode(p2.AnnotatedFilingStatus) //	data row (col 2 - p2 info)
                     },
                     new string[] {
                          "State filing status", //	data row 6 (label)
                          HttpUtility.HtmlEncode(p1.AnnotatedStateFilingStatus), //	data row (col 1 - p1 info)
                          HttpUtility.HtmlEncode(p2.AnnotatedStateFilingStatus) //	data row (col 2 - p2 info)
                     },
                     new string[] {
                          "Number of exemptions", //	data row 4 (label)
                          p1.SuperExemptions.ToString(), //	data row 4 (col 1 - p1 info)
                          p2.SuperExemptions.ToString()//	data row 4 (col 2 - p2 info)
                     },
                     new string[] {
                          "Federal income tax <FONT PointSize='7'><I>(prorated in the case of MFJ)</I></FONT>", //	data row 7
                          dollarFormat(p1.UnadjustedProratedFedIncomeTax),//	data row 7 (col 1 - p1 info)
                          dollarFormat(p2.UnadjustedProratedFedIncomeTax) //	data row 7 (col 2 - p2)
                     },
                     new string[] {
                          "State income tax <FONT PointSize='7'><I>(prorated in the case of MFJ)</I></FONT>", //	data row 8
                          dollarFormat(p1.UnadjustedProratedStateIncomeTax),//	data row 8 (col 1 - p1 info)
                          dollarFormat(p2.UnadjustedProratedStateIncomeTax) //	data row 8 (col 2 - p2)
                     },
                     new string[] {
                          "Social Security Tax (wages)", //	data row 9 (label)
                          dollarFormat(p1.SocialSecurity),//	data row 9 (col 1 - p1 info)
                          dollarFormat(p2.SocialSecurity) //	data row 9 (col 2 - p2)
                     },
                     new string[] {
                          "Social Security Tax (self-employment)", //	data row 10 (label)
                          dollarFormat(p1.SelfEmploymentTax),//	data row 10 (col 1 - p1 info)
                          dollarFormat(p2.SelfEmploymentTax) //	data row 10 (col 2 - p2)
                     },
                     new string[] {
                          "Medicare Tax (wages)", //	data row 11 (label)
                          dollarFormat(p1.Medicare),//	data row 11 (col 1 - p1 info)
                          dollarFormat(p2.Medicare) //	data row 11 (col 2 - p2)
                     },
                     new string[] {
                          "Medicare Tax (self-employment)", //	data row 12 (label)
                          dollarFormat(p1.MedicareDueToSelfEmployment),//	data row 12 (col 1 - p1 info)
                          dollarFormat(p2.MedicareDueToSelfEmployment) //	data row 12 (col 2 - p2)
                     },
                     new string[] {
                          "State Disability Insurance tax", //	data row 12 (label)
                          String.Format("<U>{0}</U>", dollarFormat(p1.Casdi)),//	data row 12 (col 1 - p1 info)
                          String.Format("<U>{0}</U>", dollarFormat(p2.Casdi)) //	data row 12 (col 2 - p2)
                     },
                     new string[] {
                          "TOTAL TAXES, INCLUDING CREDITS", //	data row 13 (label)
                          dollarFormat(p1.UnadjustedProratedTotalTaxLiability),//	data row 9 (col 1 - p1 info)
                          dollarFormat(p2.UnadjustedProratedTotalTaxLiability)//	data row 9 (col 2 - p2)
                     }

                });

			Section deductionsSection = addSection(doc, taxSection.Page, taxSection.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
				new string[] {String.Format("Other {0} Deductions", PeriodStr)}, mDefaultColColors),
				new string[][] {
                     new string[] {
							  "Mandatory union dues", //	data row 15 (label)
							  dollarFormat(p1.MandatoryUnionDues), //	data row 15 (col 1 - p1 info)
							  dollarFormat(p2.MandatoryUnionDues) //	data row 15 (col 2 - p2 info)
						 },
						new string[] {
							  "Mandatory retirement", //	data row 16 (label)
							  dollarFormat(p1.SuperMandatoryRetirementContributions), //	data row 16 (col 1 - p1 info)
							  dollarFormat(p2.SuperMandatoryRetirementContributions) //	data row 16 (col 2 - p2 info)
						 },
						new string[] {
							  "Health insurance", //	data row 17 (label)
							  dollarFormat(p1.HealthInsurance), //	data row 17 (col 1 - p1 info)
							  dollarFormat(p2.HealthInsurance) //	data row 17 (col 2 - p2 info)
						 },
						new string[] {
							  "Child and spousal support paid to other relationships", //	data row 18 (label)
							  dollarFormat(p1.TotalSupportPaidOut), //	data row 18 (col 1 - p1 info)
							  dollarFormat(p2.TotalSupportPaidOut) //	data row 18 (col 2 - p2 info)
						 },
						new string[] {
							  "Hardship deduction for other supported children", //	data row 19 (label)
							  dollarFormat(p1.UsedHardshipKidsDeduction), //	data row 19 (col 1 - p1 info)
							  dollarFormat(p2.UsedHardshipKidsDeduction) //	data row 19 (col 2 - p2 info)
						 },
						new string[] {
							  "Other hardship deductions", //	data row 20 (label)
							  dollarFormat(p1.HardshipOtherDeductions), //	data row 20 (col 1 - p1 info)
							  dollarFormat(p2.HardshipOtherDeductions) //	data row 20 (col 2 - p2 info)
						 },
                     new string[] {
					          "Other guideline adjustments", //	data row 15 (label)
						      String.Format("<U>{0}</U>", dollarFormat(p1.OtherGuidelineDeductions)), //	data row 15 (col 1 - p1 info)
							  String.Format("<U>{0}</U>", dollarFormat(p2.OtherGuidelineDeductions)) //	data row 15 (col 2 - p2 info)
						 },
						new string[] {
							  "TOTAL DEDUCTIONS, INCLUDING TAXES SHOWN ABOVE", //	data row 21 (label)
							  dollarFormat(p1.GuidelineDeductions + p1.UnadjustedProratedTotalTaxLiability), //	data row 21 (col 1 - p1 info)
							  dollarFormat(p2.GuidelineDeductions + p2.UnadjustedProratedTotalTaxLiability) //	data row 21 (col 2 - p2 info)
						 }
				});
			// The support sections and the signature block are added to whichever page the
			// deductions section ended on.
			page = deductionsSection.Page;
			Table sig = new Table(0f, 0f, 540f, 0f);
			sig.BorderWidth = 0;
			sig.Padding = 0;
			sig.Columns.Add(234);
			sig.Columns.Add(234);

			Row sigRow = sig.Rows.Add();
			FormattedTextArea txt = new FormattedTextArea("<P>Judicial Officer:_________________________________</P><P></P>", 0, 0, 234, 0,
				 mDefaultFontFamily, mDataFontSize, true);
			// A width with zero height is created first and then sized to its content, so the date
			// cell next to it can be given the same height.
			txt.Height = txt.GetRequiredHeight();
			sigRow.Cells.Add(txt);
			sigRow.Cells.Add(new FormattedTextArea("Date:_________________", 0, 0, 234, txt.Height, mDefaultFontFamily, mDataFontSize, true));

			Row legalRow = sig.Rows.Add();
			txt = new FormattedTextArea("<I>Approved as Conforming to Court Order</I>", 0, 0, 234, 0,
				 mDefaultFontFamily, 7, true);
			txt.Height = txt.GetRequiredHeight();
			// The legal caption spans both columns of the signature table.
			legalRow.Cells.Add(txt).ColumnSpan = 2;

			string[] txts = new string[] {"Attorney for Child Support Obligor:_______________________________",
                "Attorney for Spousal Support Obligor:____________________________"};
			// Each attorney line gets a date line sized to the same height.
			foreach (string s in txts)
			{
				Row r = sig.Rows.Add();
				txt = new FormattedTextArea(s, 0, 0, 234, 0, mDefaultFontFamily, 7, true);
				txt.Height = txt.GetRequiredHeight();
				r.Cells.Add(txt);
				r.Cells.Add(new FormattedTextArea("Date:________________________", 0, 0, 234, txt.Height, mDefaultFontFamily, 7, true));
			}


			// The height must be measured after every row is added, because the Y position below
			// is computed from it.
			sig.Height = sig.GetRequiredHeight();
			// The signature table is pinned just above the footer rather than flowing after the
			// results; its height plus a small margin is recorded before the support sections are
			// laid out, so the base report keeps that band clear of them.
			sig.Y = mFooterTop - sig.Height - 2;
			mReserveredBottomSpace = sig.Height + 4;
			// Guideline layout is used for ordinary reports and for proposed reports under
			// tactic 9 (guideline form); every other proposed tactic falls to the else branch, which shows
			// a deductible/nondeductible split instead of child support rows.
			if (!mProposed ||
			   ((SupportCaseComposite)mCaseData).FamilySupportSettings.Tactic == FamilySupportCalculator.Tactic.T9)	//	for a proposed report, lc supp. is caluculated so display the GDL form
			{
				Section supportOrderSection = addSection(doc, deductionsSection.Page, deductionsSection.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
					 new string[] { String.Format("{0} Support Order", PeriodStr) }, mDefaultColColors),
					 new string[][] {
                             new string[] {
                                  "Amount allocated for support of children of this relationship", //	data row 22 (label)
                                  dollarFormat(p1.CsAllocated), //	data row 22 (col 1 - p1 info)
                                  dollarFormat(p2.CsAllocated) //	data row 22 (col 2 - p2 info)
                             },
                             new string[] {
                                  "Average timeshare for all children of this relationship", //	data row 22 (label)
                                  String.Format(mTimeShareFormatSpecefier, p1.CustodialTime), //	data row 22 (col 1 - p1 info)
                                  String.Format("{0:0.##}%", p2.CustodialTime) //	data row 22 (col 2 - p2 info)
                             }
					 });
				//	guideline payment results
				GdlResultsReportComposite data = mProposed ? (GdlResultsReportComposite)mCaseData.OptResultComposite :
					 mCaseData.GdlResultsComposite;
				ChildReportComposite[] childrenData = data.ChildrenCompositeList;

				bool bold = false;
				// Column widths add up to the same 540 points as the default three columns, so
				// this table lines up with the sections above.
				Table resultsTable = createDataTable(supportOrderSection.Bottom + mDefaultVSpacing, new ColInfo(new float[] { 351.36f, 51.44f, 137.2f }),
					new string[][] {
                             FormatDataRow(data, bold, new string[]{"Child support",
                                                               formatPaymentAmt(data.BasicCsPayorData, data.NetChildSupport, data.CsIsValid),
                                                               createPaidByStr(data.BasicCsPayorData, data.NetChildSupport)}),
                             FormatDataRow(data, bold, new string[]{"Add-on payment",
                                                               formatPaymentAmt(data.AddonsPayorData, data.NetAddonSupport, data.CsIsValid),
                                                               createPaidByStr(data.AddonsPayorData, data.NetAddonSupport)}),
                             FormatDataRow(data, true, new string[]{(((SupportCaseComposite)mCaseData).SpousalSupportMethod == "User-specified Payment" ? "User-entered": "Temporary")+" Spousal Support",
                                                               String.Format("<U>{0}</U>", formatPaymentAmt(data.SsPayorData, data.NetSpousalSupport, data.CsIsValid)),
                                                               String.Format("<U>{0}</U>", createPaidByStr(data.SsPayorData, data.NetSpousalSupport))}),
			    FormatDataRow(data, bold, new string[]{"TOTAL SUPPORT",
                                                               formatPaymentAmt(data.TotalSupportPayorData, data.NetTotalSupport, data.CsIsValid),
                                                               createPaidByStr(data.TotalSupportPayorData, data.NetTotalSupport)}, true)
                        }, mDataFontSize + mCaseData.RelativeReportFontSize);
				page.Elements.Add(resultsTable);

				string dollarAmtCellFormatSpecefier = "<P Align='right'>{0}</P>";
				string paidByCellFormatSpecefier = "<P PreserveWhiteSpace='true' Indent='8'>{0}</P>";
				List<string[]> childFormData = new List<string[]>();
				// Children are read from the case-level lists here, not from the results-level
				// list taken earlier, so the per-child table follows the proposed flag in the same
				// way.
				foreach (ChildReportComposite child in mProposed ? mCaseData.OptChildrenCompositeList : mCaseData.ChildrenCompositeList)
				{
					// Each row has seven cells: the name, then an amount and payer pair for basic,
					// add-on and presumed support, matching the seven column widths and the
					// 1,2,2,2 header spans below.
					childFormData.Add(new string[]{child.Name,
												 String.Format(dollarAmtCellFormatSpecefier, formatPaymentAmt(child.CsPayorData,child.CsDue, data.CsIsValid, ((SupportCaseComposite)mCaseData).IncludeChildSupport, PaymentStringFlag.PaymentInDollars)),
								                 String.Format(paidByCellFormatSpecefier, createPaidByStr(child.CsPayorData, child.CsDue)),
									             String.Format(dollarAmtCellFormatSpecefier, formatPaymentAmt(child.AddonsPayorData,child.AddonsDue, data.CsIsValid, ((SupportCaseComposite)mCaseData).IncludeChildSupport, PaymentStringFlag.PaymentInDollars)),
									             String.Format(paidByCellFormatSpecefier, createPaidByStr(child.AddonsPayorData, child.AddonsDue)),
									             String.Format(dollarAmtCellFormatSpecefier, formatPaymentAmt(child.PresumedPayorData,child.PresumedDue, data.CsIsValid, ((SupportCaseComposite)mCaseData).IncludeChildSupport, PaymentStringFlag.PaymentInDollars)),
									             String.Format(paidByCellFormatSpecefier, createPaidByStr(child.PresumedPayorData, child.PresumedDue))});
				}
				// Position is taken from the table's own Y and height because the results table is
				// not a section and has no Bottom.
				float curY = (float)resultsTable.Y + resultsTable.Height + mDefaultVSpacing;

				// A larger relative font makes the results table taller, so the per-child table is
				// moved to a fresh page and starts just below that page's header table.
				if (mCaseData.RelativeReportFontSize > 0)
				{
					Table dummy;
					page = addPage(doc, out dummy);
					curY = dummy.Height + mDefaultVSpacing;
				}
				page = addSection(doc, page, curY, new ColInfo(new float[] { 168f, 46, 78, 46, 78, 46, 78 },
					 new string[] { String.Format("{0} Child Support Order Per Child", PeriodStr), "<P Align='center'>Basic CS</P>", "<P Align='center'>Add-Ons</P>",
                    "<P Align='center'>Presumed CS</P>" }, null, new int[] { 1, 2, 2, 2 }),
					 childFormData.ToArray()).Page;
			}
			else
			{
				Section supportOrderSection = addSection(doc, deductionsSection.Page, deductionsSection.Bottom + mDefaultVSpacing, new ColInfo(mDefaultColWidths,
					 new string[] { String.Format("{0} Support Order", PeriodStr) }, mDefaultColColors),
					 new string[][] {
                                 new string[] {
                                      "Average timeshare for all children of this relationship", //	data row 22 (label)
                                      String.Format(mTimeShareFormatSpecefier, p1.CustodialTime), //	data row 22 (col 1 - p1 info)
                                      String.Format("{0:0.#}%", p2.CustodialTime) //	data row 22 (col 2 - p2 info)
                                 }
					 });

				//	guideline payment results
				FsResultsReportComposite data = (FsResultsReportComposite)mCaseData.OptResultComposite;

				// Widths again total 540 points, matching the sections above.
				Table resultsTable = createDataTable(supportOrderSection.Bottom + mDefaultVSpacing, new ColInfo(new float[] { 351.36f, 31.44f, 157.2f }),
					new string[][] { new string[]{"Nondeductible payment",
                                                                         formatPaymentAmt(data.NondeductiblePayorData, data.NetNondeductibleSupport),
                                                                         createPaidByStr(data.NondeductiblePayorData, data.NetNondeductibleSupport)},
                                                  new string[]{"Deductible payment",
                                                                         formatPaymentAmt(data.DeductiblePayorData, data.NetDeductibleSupport),
                                                                         createPaidByStr(data.DeductiblePayorData, data.NetDeductibleSupport)},
                                                  new string[]{"TOTAL SUPPORT",
                                                                         formatPaymentAmt(data.TotalSupportPayorData, data.NetTotalSupport),
                                                                         createPaidByStr(data.TotalSupportPayorData, data.NetTotalSupport)} }, mDataFontSize + mCaseData.RelativeReportFontSize);
				page.Elements.Add(resultsTable);
			}
			page.Elements.Add(sig);
		}

		#region Class-Level Members
		private bool mProposed;


		#endregion

	}
}

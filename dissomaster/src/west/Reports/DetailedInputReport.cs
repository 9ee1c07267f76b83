/*
 * Lays out a multi-page PDF listing every input entered for a support case, side by side for the
 * two parties. The constructor runs init, which sets the inherited layout fields that Generate and
 * the base helpers read later. Generate starts a section on a titled template and adds the first
 * page with its header table. It then places a per-child expense and time table directly below
 * that header table, and below that a long three-column section of labeled rows. Each element's Y
 * position comes from the bottom edge of the element above it, so the order of these steps fixes
 * the vertical layout.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.Web;
using west.util;

namespace west.reports
{
	/// <summary>
	/// Report for the case's detailed input data, built on the shared report base, which supplies
	/// the page helpers, fonts, colors and the case data in mCaseData.
	/// </summary>
	class DetailedInputReport : DissomasterReportBase
	{
		/// <summary>
		/// The base constructor runs first and init runs after it, so the spacing, widths and
		/// colors set in init replace any values the base gave those inherited fields.
		/// </summary>
		public DetailedInputReport (CaseReportComposite data, string dmver, string caseFilepath)
			: base (data, dmver, caseFilepath)
		{
			init ();
		}

		/// <summary>
		/// Sets the layout defaults for this report; Generate reads them, and so do the base
		/// helpers it calls.
		/// </summary>
		private void init()
		{
			// Vertical gap in points between stacked elements. Generate uses it once above the
			// child table and twice above the parents' section.
			mDefaultVSpacing = 7f;
			// Widths for the label, first-party and second-party columns of the parents' section:
			// 351.36 + 94.32 + 94.32 = 540, the same width given to the child table, so the two
			// blocks line up.
			mDefaultColWidths = new float[] { 351.36F, 94.32F, 94.32F };
			// The label column has no color, and the two value columns take the partner colors
			// that are also used in the section headers.
			mDefaultColColors = new String[] { null, mDefaultP1Color, mDefaultP2Color };
			// Font size used for the bold header rows of the child table.
			mHeaderSectionFontSize = 9f;
		}

		/********************************************************************************/

		//========================================================================
		/// <summary>
		/// Main override that helps to generate our form.
		/// </summary>
		public override void Generate (Document doc)
		{
			// The base work runs before this report adds its own section and pages to the
			// document.
			base.Generate (doc);

			// The child list drives one table row per child; p1 and p2 supply the party names and
			// per-child expense dictionaries used below.
			ChildReportComposite[] children      = mCaseData.ChildrenCompositeList;
			BasePartnerReportComposite p1            = mCaseData.P1Composite;
			BasePartnerReportComposite p2            = mCaseData.P2Composite;
			BasePartnerReportComposite[] parties   = mCaseData.PartnerCompositeList;
			
			//---
			// Setting up page1
			//
				
			Template formTemplate0 = createFormTemplate (String.Format ("DissoMaster Detailed Input Data ({0}, {1})",
			                                                            mCaseData.Year, mCaseData.TargetPeriod));
			
			// Pages added after this call belong to a section that uses the titled template, so
			// every page of the report carries that title.
			doc.Sections.Begin (formTemplate0);
			
			ceTe.DynamicPDF.PageElements.Table table1 = null;
			// Returns the first page and, through the out parameter, the header table placed on
			// it; the next element is positioned from that table's bottom edge.
			Page page = addFirstPage (doc, "DISSOMASTER DETAILED INPUT DATA",
			                          String.Format ("{0}, {1}", mCaseData.Year, mCaseData.TargetPeriod), true, out table1);
			// Bottom edge of the header table, which is its Y plus its height.
			float section2YPos = (float) (table1.Y + table1.Height);
			
			// Turns a row label and a property name into a three-cell row (label, first party,
			// second party) for the parents' section.
			DataLineGenerator generator = new DataLineGenerator (mCaseData);
			// The indented labels passed to MakeLine below rely on whitespace being kept. The rows
			// built by hand below wrap their labels in PreserveWhiteSpace markup instead.
			generator.RowHeaderPreserveWs = true;
			
			// Prepare para info -- add as a part of Child info table

			Table table2 = new Table (0, section2YPos + (float) mDefaultVSpacing,
			                          540f, 0f);
			// A light grey one-point border around the child table.
			table2.BorderWidth = 1.0f;
			table2.BorderColor = RgbColor.LightGrey;
			
			// Eleven columns: name, DOB, custodian, six expense columns (three per party) and two
			// time columns. Each data row below adds exactly eleven cells to match.
			table2.Columns.Add (47.52F);	// Child name
			table2.Columns.Add (50.40F);	// Child DOB
			table2.Columns.Add (57.60F);	// Child Custodian
			table2.Columns.Add (36.00F);	// Child expense
			table2.Columns.Add (36.00F);	// Child expense
			table2.Columns.Add (36.00F);	// Child expense
			table2.Columns.Add (36.00F);	// Child expense
			table2.Columns.Add (36.00F);	// Child expense
			table2.Columns.Add (36.00F);	// Child expense			
			
			// Holds the days-per-year text; the last column holds the percentage.
			table2.Columns.Add (123.84F); 	// Time with NC
			table2.Columns.Add (36.00F);	// Percent time with NC
			
			// Three header rows. Cells in the first row span several rows, so the later header
			// rows hold fewer cells.
			Row table2_row0 = table2.Rows.Add ();
			Row table2_row1 = table2.Rows.Add ();
			Row table2_row2 = table2.Rows.Add ();
			
			table2_row0.Font = ceTe.DynamicPDF.Font.TimesBold;
			table2_row0.FontSize = mHeaderSectionFontSize;
			table2_row0.Align = CellAlign.Center;
			
			table2_row1.Font = ceTe.DynamicPDF.Font.TimesBold;
			table2_row1.FontSize = mHeaderSectionFontSize;
			table2_row1.Align = CellAlign.Center;
			
			table2_row2.Font = ceTe.DynamicPDF.Font.TimesBold;
			table2_row2.FontSize = mHeaderSectionFontSize;	
			table2_row2.Align = CellAlign.Center;
			
			// Cell arguments are text, column span and row span. "CHILD" covers columns 1–2 over
			// header rows 0–1, "CUSTODIAL PARENT" covers column 3 over all three header rows, the
			// add-ons title covers the six expense columns, and the time title covers the last two
			// columns over rows 0–1. That gives 2 + 1 + 6 + 2 = 11.
			table2_row0.Cells.Add ("CHILD", 2, 2);
			table2_row0.Cells.Add ("CUSTODIAL PARENT", 1, 3);
			table2_row0.Cells.Add ("CHILD SUPPORT ADD-ONS", 6);
			table2_row0.Cells.Add ("TIME WITH SECOND PARENT", 2, 2);
			
			// Only the six expense columns are free in this row, because the other columns are
			// covered by row spans from the first row. Each party's name heads its three expense
			// columns.
			table2_row1.Cells.Add (p1.NameOrRole, 3);
			table2_row1.Cells.Add (p2.NameOrRole, 3);
			
			// Ten cells, not eleven, because the custodial-parent column is still covered by the
			// three-row span. The labels fall on name, DOB, the six expense columns, days and
			// percent.
			table2_row2.Cells.Add ("Name");
			table2_row2.Cells.Add ("DOB");
			table2_row2.Cells.Add ("Child Care");
			table2_row2.Cells.Add ("Visits, etc");
			table2_row2.Cells.Add ("Unins. Health");
			table2_row2.Cells.Add ("Child Care");
			table2_row2.Cells.Add ("Visits, etc");
			table2_row2.Cells.Add ("Unins. Health");
			table2_row2.Cells.Add ("Time Unit per Period");
			table2_row2.Cells.Add ("%");
			
			// Both dictionaries are keyed by child Id. Indexing them with a child that has no
			// entry throws KeyNotFoundException and stops the report.
			Dictionary<string, PerChildExpensesComposite> p1_childexp = p1.PerChildExpenses;
			Dictionary<string, PerChildExpensesComposite> p2_childexp = p2.PerChildExpenses;
			
			// One data row per child in list order. With no children, the table has only its three
			// header rows.
			foreach (ChildReportComposite child in children)
			{	
				Row row2 = table2.Rows.Add ();
				row2.FontSize = this.mDataFontSize;
				
				row2.Cells.Add (child.Name);
				row2.Cells.Add (child.DateOfBirth).Align = CellAlign.Center;
				row2.Cells.Add (child.CustodianName);
				
				// First-party expenses go in the first three expense columns, matching the first
				// name in header row 1.
				PerChildExpensesComposite child_p1_exp = p1_childexp [child.Id];
				
				// p1 child care, travel, ui health
				row2.Cells.Add (dollarFormat (child_p1_exp.ChildCareExpenses)).Align = CellAlign.Right;
				row2.Cells.Add (dollarFormat (child_p1_exp.TravelExpenses)).Align = CellAlign.Right;
				row2.Cells.Add (dollarFormat (child_p1_exp.UninsHealthExpenses)).Align = CellAlign.Right;
				
				// Second-party expenses go in the next three columns, under the second name.
				PerChildExpensesComposite child_p2_exp = p2_childexp [child.Id];
				
				// p2 child care, travel, ui health
				row2.Cells.Add (dollarFormat (child_p2_exp.ChildCareExpenses)).Align = CellAlign.Right;
				row2.Cells.Add (dollarFormat (child_p2_exp.TravelExpenses)).Align = CellAlign.Right;
				row2.Cells.Add (dollarFormat (child_p2_exp.UninsHealthExpenses)).Align = CellAlign.Right;
				
				// One decimal place, for example 73.5 becomes "73.5 days per Year".
				row2.Cells.Add ((String.Format ("{0:0.0} days per Year", child.DaysPerYearWithNcp))).Align = CellAlign.Center;
				
				// Percentage of time with the second parent to one decimal, for example 20.15
				// shows as "20.2". The header row already supplies the % sign.
				row2.Cells.Add (child.TimeWithNcp.ToString ("0.0")).Align = CellAlign.Right;
			}
			
			// The height must be set from the content before the table is used to place what
			// follows. Otherwise the next section's Y would be computed from the zero height given
			// in the constructor.
			table2.Height = table2.GetRequiredHeight ();
	
			page.Elements.Add (table2);
			
			// Bottom of the child table plus one spacing. The call below adds another, so the
			// parents' section starts two gaps (7 + 7 = 14 points) below the table.
			section2YPos = ((float) table2.Y) + ((float) table2.Height) + mDefaultVSpacing;
		
			// Rows are arrays of label, first-party value and second-party value. Header names
			// come from mCaseData.Partners[0] and [1], wrapped in FONT markup in the partner
			// colors, because cell text is read as markup. For the same reason the hand-built
			// filing-status rows are HTML-encoded, so characters such as < or & show as text. The
			// hand-built operating-loss rows always show the amount in parentheses with thousands
			// separators: 12345.6 becomes "$(12,346)". The percentage row appends "%" to the
			// default ToString of the value.
			addSection (doc, page, section2YPos + mDefaultVSpacing, new ColInfo (mDefaultColWidths,
			                                                                     new String[] { "Parents' Data",
			                                                                     String.Format ("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners [0].NameOrRole, mDefaultP1Color),
			                                                                     String.Format ("<FONT Color='{1}'>{0}</FONT>", mCaseData.Partners [1].NameOrRole, mDefaultP2Color) },
			                                                                     mDefaultColColors),
				        
			            new String[][]
				        {
				            generator.MakeLine ("Party Info", "NameOrRole"),
				            generator.MakeLine ("   Blind", "Blind"),
				            generator.MakeLine ("   Date of birth", "DateOfBirth"),
				            
				            generator.MakeLine ("   New spouse is blind", "NewSpouseBlind"),
				            generator.MakeLine ("   New spouse date of birth", "NewSpouseDateOfBirth"),
				            generator.MakeLine ("   Lived with MFS spouse for part of the year", "LivedWithSpouse"),
				            
				            generator.MakeLine ("Number of children", "NumberOfChildren"),
				            new String[] { "Percentage time with second parent", p1.TimeWithNcKids.ToString () + "%", p2.TimeWithNcKids.ToString () + "%"},
				            new String[] { "Filing status", HttpUtility.HtmlEncode(p1.AnnotatedFilingStatus), HttpUtility.HtmlEncode(p2.AnnotatedFilingStatus)},
				            new String[] { "State filing status", HttpUtility.HtmlEncode(p1.AnnotatedStateFilingStatus), HttpUtility.HtmlEncode(p2.AnnotatedStateFilingStatus)},
				            
				            generator.MakeLine ("Number of federal exemptions", "SuperExemptions"),
				            generator.MakeLine ("   Dependent exemptions", "PartnerDependentExemptions"),
				            generator.MakeLine ("   Personal exemptions", "PersonalExemptions"),
				            generator.MakeLine ("   Spouse exemptions", "PartnerSpouseExemptions"),
				            generator.MakeLine ("   Other exemptions", "SpecialExemptions"),
				            
				            generator.MakeLine ("Wages & salary", "Wages"),

				            generator.MakeLine ("401(k) emp. contribution", "VoluntaryRetirement"),
				            
				            generator.MakeLine ("Self-employment income", "SelfEmploymentIncome"),
				            generator.MakeLine ("Other taxable income", "SuperOtherTaxableIncome"),
				            generator.MakeLine ("   Short-term capital gains", "TotalShortTermCapitalGain"),
				            generator.MakeLine ("     Total lines 1 through 4", "ShortTermCapitalGain"),
				            generator.MakeLine ("     Line 5 (from K-1)", "ShortTermK1Gain"),
				            generator.MakeLine ("     Capital loss carryover", "ShortTermLossCarryOver"),
				            generator.MakeLine ("   Long-term capital gains", "TotalLongTermCapitalGain"),
				            generator.MakeLine ("     Total lines 8 through 11", "LongTermCapitalGain"),
				            generator.MakeLine ("     Line 12 (from K-1)", "LongTermK1Gain"),
				            generator.MakeLine ("     Capital gain distributions", "LongTermCapitalDistributions"),
				            generator.MakeLine ("     Capital loss carryover", "LongTermLossCarryOver"),
				            generator.MakeLine ("   Unrecaptured sec 1250 gain", "UnrecapturedSec1250Gain"),
				            generator.MakeLine ("   Qualified dividends", "QualifiedDividends"),
				            generator.MakeLine ("   Nonqualified dividends", "NonqualifiedDividends"),
				            generator.MakeLine ("   Taxable interest received", "TaxableInterest"),
				            generator.MakeLine ("   Social Security received", "SocialSecurityBenefits"),
				            generator.MakeLine ("   Unemployment compensation", "UnemploymentCompensation"),
				            new String[] { "<p PreserveWhiteSpace=\"true\">   Operating losses</p>", String.Format ("$({0:#,0})", p1.OperatingLosses), String.Format ("$({0:#,0})", p2.OperatingLosses) },
				            generator.MakeLine ("      CA operating loss adj.", "CaNetOperatingLoss"),
				            
				            generator.MakeLine ("   Royalty income", "RoyaltiesEtcIncome"),
				            generator.MakeLine ("     Portion subject to SE tax", "RoyaltiesEtcIncomeSEtaxable"),
				            generator.MakeLine ("     Portion subject to NIIT", "RoyaltiesEtcIncomePassive"),
				            generator.MakeLine ("   Rental income", "RentalIncome"),
				            generator.MakeLine ("   Misc taxable income", "MiscTaxableIncome"),
				            generator.MakeLine ("TANF,SSI and CS received", "ChildSupportOutReceived"),
				            
				            generator.MakeLine ("Other nontaxable income", "SuperNontaxableIncome"),
				            generator.MakeLine ("   Imputed income for CS", "ImputedIncomeForCs"),
				            generator.MakeLine ("   Tax-exempt interest", "TaxExemptInterest"),
				            generator.MakeLine ("   Depreciation and other nontaxable income", "MiscNonTaxableIncome"),
				            
				            generator.MakeLine ("New-spouse income", "SuperNewSpouseIncome"),
				            generator.MakeLine ("   Wages + salary", "NewSpouseWages"),
				            generator.MakeLine ("   Self-employed income", "NewSpouseSelfEmployedIncome"),
				            generator.MakeLine ("   Misc ordinary taxable income", "NewSpouseMiscTaxableIncome"),
				            generator.MakeLine ("   SS paid, other marriages", "NewSpouseMaritalSupportOutPaid"),
				            generator.MakeLine ("   Retirement contribution if ATI", "NewSpouseMandatoryRetirementContributions"),
				            generator.MakeLine ("   Required union dues", "NewSpouseRequiredUnionDues"),
				            generator.MakeLine ("   Necessary job-related expenses", "NewSpouseJobRelatedExpenses"),
				            							
				            generator.MakeLine ("SS paid, other marriages", "MaritalSupportOutPaid"),
				            generator.MakeLine ("CS paid, other relationships", "ChildSupportOutPaid"),
				            
				            generator.MakeLine ("Adjustments to income", "TotalAdjustments"),
				            generator.MakeLine ("  Educator expenses", "EducatorExpenses"),
				            generator.MakeLine ("  Certain business expenses", "BusinessExpenses"),
				            generator.MakeLine ("  Health savings account deduction", "HealthSavingsAccountDeduction"),
				            generator.MakeLine ("  Moving expenses", "MovingExpenses"),
				            generator.MakeLine ("  SEP IRA", "SelfEmployedSep"),
				            generator.MakeLine ("  IRA deduction", "IraDeduction"),
				            generator.MakeLine ("  Student loan interest", "StudentLoanInterest"),
				            generator.MakeLine ("  Tuition and fees", "TuitionAndFees"),
				            generator.MakeLine ("  Domestic production activities deduction", "DomesticProductionDed"),
				            generator.MakeLine ("  Other adjustments to income", "OtherAdjustmentsToIncome"),
				            generator.MakeLine ("CA-specific adjustments to income", "ParentCaAdjustmentToAgi"),
				            generator.MakeLine ("  9.3% elective PTE payment", "ElectivePtePayment"),
				            generator.MakeLine ("  Other CA-specific adjustments to income", "CaAdjustmentToAgi"),
				            
				            generator.MakeLine ("Partner Support paid other partnerships", "PartnerSupportPaidOther"),
				            
				            generator.MakeLine ("Health Insurance", "SuperHealthInsurance"),
				            generator.MakeLine ("   Health insurance paid by party", "SelfEmployedHealthInsuranceDeduction"),
				            generator.MakeLine ("   Health insurance wage pre-tax ded", "HealthInsurancePreTaxWageDed"),
				            generator.MakeLine ("   Health insurance wage deduction", "HealthInsuranceWageDed"),

				            generator.MakeLine ("Qualified Business Income Deduction", "QualifiedBusinessIncomeDeduction"),
				            
				            generator.MakeLine ("Itemized deductions", "SuperItemizedDeductions"),
				            generator.MakeLine ("   Other medical expenses", "MedicalExpenses"),
				            generator.MakeLine ("   Property taxes", "PropertyTax"),
				            generator.MakeLine ("   Deductible interest expense", "DeductibleInterestExpense"),
				            generator.MakeLine ("   Charitable contributions", "CharitableContributions"),
				            generator.MakeLine ("   Miscellaneous itemized expenses", "MiscellaneuosItemizedDeductions"),
				            generator.MakeLine ("   CA adjustment to itemized deductions", "CaAdjustmentToItemizedDeductions"),
				            generator.MakeLine ("   State tax deduction option", "StateSalesTaxDeductionOption"),
				            generator.MakeLine ("      State sales tax paid", "CaStateSalesTaxPaid"),
				            generator.MakeLine ("Required union dues", "RequiredUnionDues"),
				            generator.MakeLine ("Mandatory retirement contributions", "SuperMandatoryRetirementContributions"),
				            generator.MakeLine ("   Qualified adjustments to income", "MandatoryRetirementContributions"),
				            generator.MakeLine ("   Nonqualifying contributions", "NonQualMandatoryRetirementContributions"),
				            
				            generator.MakeLine ("Hardship deductions", "UsedHardshipDeduction"),
				            generator.MakeLine ("   Hardship factor", "HardshipChildrenFactor"),
				            generator.MakeLine ("   $$$ for hardship children", "HardshipDeduction"),
				            generator.MakeLine ("   Extraordinary health expenses", "ExtraordinaryHealthExpenses"),
				            generator.MakeLine ("   Uninsured catastrophic losses", "UninsuredCatastrophicLosses"),
				            generator.MakeLine ("   Auto calculate hardship", "CalculateHardshipDeduction"),

				            generator.MakeLine ("Other guideline adjustments", "SuperOtherGuidelineDeductions"),
				            generator.MakeLine ("   Necessary job-related expenses", "JobRelatedExpenses"),
				            generator.MakeLine ("   Other discretionary deductions", "OtherGdlDeductions"),
				            generator.MakeLine ("   Non-tax deduct. support, other relationship", "NondeductibleSpousalSupportPaid"),
				            generator.MakeLine ("   SS-only deduction", "SsDiscretionaryGdlDeduction"),
				            generator.MakeLine ("   Disallowed business deductions/expenses", "DisallowedBusinessDeduction"),
				            
				            generator.MakeLine ("AMT info (IRS Form 6251)", "SuperAmtInfo"),
				            generator.MakeLine ("   Certain interest on home mortgage", "AmtMortgageInterestAjustment"),
				            generator.MakeLine ("   Investment interest expense adjustment", "AmtInvestmentInterestExpense"),
				            generator.MakeLine ("   Post-1986 depreciation", "AmtPost1986Depreciation"),
				            generator.MakeLine ("   Adjusted gain or loss", "AmtOtherAdjustments"),
				            generator.MakeLine ("   Incentive stock options", "AmtExcerciseOfIso"),
				            generator.MakeLine ("   Passive activities", "AmtPassiveActivities"),
				            generator.MakeLine ("   Estates and trusts", "AmtEstatesAndTrusts"),
				            generator.MakeLine ("   Tax-exempt interest from private activity bond (post 8/7/1986)", "AmtPrivateActivityBondInterest"),
				            generator.MakeLine ("   Research and experimental costs", "AmtResearchAndExperimentalCosts"),
				            
				            new String[] { "<p PreserveWhiteSpace=\"true\">   AMT operating loss deduction</p>", String.Format ("$({0:#,0})", p1.AmtNetOperatingLossDeduction), String.Format ("$({0:#,0})", p2.AmtNetOperatingLossDeduction) },
				            generator.MakeLine ("      Calif. AMT net operating loss adjustment", "CaAmtNetOperatingLoss"),
				            
				            generator.MakeLine ("Child support add-ons", "Addons"),
				            generator.MakeLine ("   Child care, kids this relationship", "ChildCareAddons"),
				            generator.MakeLine ("   Visits, school, & travel expenses", "TravelAddons"),
				            generator.MakeLine ("   Uninsured health expenses", "UninsuredHealthAddons")
				        }, true);
		}
	}
}

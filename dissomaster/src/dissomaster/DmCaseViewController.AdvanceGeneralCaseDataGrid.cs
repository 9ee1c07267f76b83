/*
 * Builds the tree of editable rows on the Advance > General worksheet grid and holds several
 * helpers and event handlers of the case view controller. initAdvanceGeneralCaseDataGrid runs all
 * row creation between SuspendChangeEvents/ResumeChangeEvents and BeginInit/EndInit, so the grid
 * is filled as one batch and then resized, striped and given change events again. Every row comes
 * from addPartnersRow, which takes a property name, a display label, a RowCreationInfo giving the
 * value type, sign rule and format, a help topic key and, optionally, a parent row that nests the
 * new row one level deeper. A few returned rows are kept in controller fields so other members can
 * reach them after the build. The expand and collapse helpers act only on the Traditional grid,
 * and the share and view menu handlers return early when no case is active.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Xceed.Grid;
using west.licensing;
using System.Diagnostics.CodeAnalysis;
using west.grid;

namespace dissomaster
{
    /// <summary>
    /// Summary description for Case View.
    /// </summary>
    public partial class DmCaseViewController : west.forms.DmControllerBase
    {

        // Populate the rows of the Advance > General grid
        [ExcludeFromCodeCoverage]
        void initAdvanceGeneralCaseDataGrid()
        {
            // Change handling is suspended for the whole build. It is resumed only by the
            // ResumeChangeEvents call at the end, so the two calls must stay paired if steps are
            // added or reordered.
            SuspendChangeEvents();

            // BeginInit is matched by the EndInit call near the end. genericInit applies the setup
            // shared by the worksheet grids before any row is added.
            AdvanceGeneralCaseDataGrid.BeginInit();
            genericInit(AdvanceGeneralCaseDataGrid);

            // Each RowCreationInfo describes one kind of cell editor: the value type, an optional
            // AllowableValues sign rule and, for doubles, display and edit formats. Most instances
            // are shared by many rows below, so changing one changes every row that uses it.
            RowCreationInfo caseName =
                new RowCreationInfo(typeof(string));
            RowCreationInfo yesNoBox =
                new RowCreationInfo(typeof(bool));
            RowCreationInfo integerField =
                new RowCreationInfo(typeof(int), RowCreationInfo.AllowableValues.PositiveNumeric);
            RowCreationInfo decimalBox =
                new RowCreationInfo(typeof(decimal));
            RowCreationInfo positiveDecimalBox =
                new RowCreationInfo(typeof(decimal), RowCreationInfo.AllowableValues.PositiveNumeric);
            RowCreationInfo negativeDecimalBox =
                new RowCreationInfo(
                typeof(decimal), RowCreationInfo.AllowableValues.NegativeNumberic
                );
            // "#0.##" shows at least one integer digit and at most two decimals, so 0.5 displays
            // as "0.5" and 12 as "12".
            RowCreationInfo percentageField =
                new RowCreationInfo(typeof(double)) { EditFormatSpecifier = "#0.##", FormatSpecifier = "#0.##" };

            RowCreationInfo caseRole =
                new RowCreationInfo(typeof(west.CaseRole));

            // Same pattern with up to three decimals, so 0.1234 displays as "0.123" while 2.5
            // stays "2.5".
            RowCreationInfo preciseDecimalBox =
                new RowCreationInfo(
                typeof(double)) { EditFormatSpecifier = "#0.###", FormatSpecifier = "#0.###" }
                ;
            // Positive-only with two decimals; this is the editor used for the hourly wage rate,
            // so 17.5 shows as "17.5".
            RowCreationInfo positivePreciseDecimalBox =
                new RowCreationInfo(
                typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric) { EditFormatSpecifier = "#0.##", FormatSpecifier = "#0.##" }
                ;
            // Positive-only with three decimals; this editor is used by the hardship factor row.
            RowCreationInfo warningPreciseDecimalBox =
                new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric) { EditFormatSpecifier = "#0.###", FormatSpecifier = "#0.###" }
                ;
            // Date editor used for dates of birth and for the year-to-date wage dates.
            RowCreationInfo dateBox =
                new RowCreationInfo(
                typeof(DateTime));

            //case caption
            TreeDataRow rowCaseCaption = addPartnersRow(AdvanceGeneralCaseDataGrid,
                "NameOrRole", "Party info", caseName, "TOC_Party_Info");

            // Passing rowCaseCaption as the last argument nests this row and the five after it
            // under the Party info row. The leading spaces in each label give the visual indent.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "Role", "  Case role", caseRole, "TOC_Party_Info", rowCaseCaption);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "Blind", "  Blind", yesNoBox, "TOC_Party_Info", rowCaseCaption);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "DateOfBirth", "  Date of birth", dateBox, "TOC_Party_Info", rowCaseCaption);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouseBlind", "  New spouse is blind", yesNoBox, "TOC_Party_Info", rowCaseCaption);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouseDateOfBirth", "  New spouse date of birth", dateBox, "TOC_Party_Info", rowCaseCaption);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "LivedWithSpouse", "  Lived w/ MFS spouse part of yr.", yesNoBox, "TOC_Party_Info", rowCaseCaption);

            // No parent argument, so this is a top-level row. integerField only allows positive
            // values.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "CustodialChildrenCount", "Number of children", integerField, "TOC_Number_of_children");

            // The edit format "#,0.##" shows the bare number, while the display format "#,0.##\\%"
            // ends in an escaped percent sign. The escape makes % a literal character, so a stored
            // 25 displays as "25%". An unescaped % would scale the value by 100 and show "2500%".
            RowCreationInfo caFinRespPercentage =
                new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric) { EditFormatSpecifier = "#,0.##", FormatSpecifier = "#,0.##\\%" }
                ;

            // The row is kept in mGeneralNcpRow so other members can reach it after the grid is
            // built.
            mGeneralNcpRow = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "TimeWithNcKids", "% time with Second Parent (cannot exceed 50%)", caFinRespPercentage, "TOC__time_with_NCP");

            // The federal filing status row gets its own RowCreationInfo over the FilingStatus
            // enum. It is kept in mGeneralFilingStatusRow and becomes the parent of the two rows
            // that follow.
            mGeneralFilingStatusRow = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "AnnotatedFilingStatus", " Filing status", new
                            RowCreationInfo(
                            typeof(west.tax.us.FilingStatus)), "TOC_Filing_status");

            // The EITC flag is nested under the federal filing status row.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SeparatedButQualifiedForFedEITCStatus", "  Separated but qualified for Fed EITC", yesNoBox, "TOC_Filing_status", mGeneralFilingStatusRow);
                            
            // The state filing status uses the same enum type and is also nested under the federal
            // filing status row.
            mStateFilingStatusRow = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "AnnotatedStateFilingStatus", "  Ca. filing status", new
                            RowCreationInfo(
                            typeof(west.tax.us.FilingStatus)), "TOC_Filing_status", mGeneralFilingStatusRow);

            // The list is cleared before the rows are rebuilt. This method adds nothing to it, so
            // it stays empty here until other code fills it.
            mDependentCreditRows.Clear();

            // This parent row groups the five exemption rows below, which are all nested through
            // rowFedExs.
            TreeDataRow rowFedExs = addPartnersRow(AdvanceGeneralCaseDataGrid,
                                "SuperExemptions", "# federal exemptions", integerField, "TOC__federal_exemptions");


            // The children exemptions row is kept in a field, unlike its siblings, so other
            // members can reach it.
            mGeneralDependentExemptionsRow = addPartnersRow(AdvanceGeneralCaseDataGrid, "PartnerDependentExemptions",
                            "  Children exemptions", integerField, "TOC__federal_exemptions", rowFedExs);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "PersonalExemptions", "  Personal exemptions", integerField, "TOC__federal_exemptions", rowFedExs);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "PartnerSpouseExemptions", "  New spouse exemption", integerField, "TOC__federal_exemptions", rowFedExs);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SpecialExemptions", "  Other exemptions", integerField, "TOC__federal_exemptions", rowFedExs);

            // A yes/no editor in the exemption group, sharing the group's help topic key.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "AutoExemptionMode", "  Auto calculate exemptions", yesNoBox, "TOC__federal_exemptions", rowFedExs);

            ///////////////////////////////////////////////////////////////////////////////////
            // Income

            RowCreationInfo positiveMinWageHrsBox =
                new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric) { EditFormatSpecifier = "#,0.##", FormatSpecifier = "#,0.##" }
                ;

            // The parent of the wage rows. Each period row (monthly, annual, weekly, bi-weekly,
            // semi-monthly) uses the positive-only decimal editor.
            TreeDataRow rowWages = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "Wages", "Wages + salary", positiveDecimalBox, "TOC_Wages__43__salary");

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "MonthlyWages", "    Monthly", positiveDecimalBox, "TOC_Wages__43__salary", rowWages);
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "AnnualWages", "    Annual", positiveDecimalBox, "TOC_Wages__43__salary", rowWages);

            // The hourly row is returned so that the two rows below can be nested under it, making
            // them third-level rows.
            TreeDataRow wageHourly = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "WageHourlyRate", "    Hourly", positivePreciseDecimalBox, "TOC_Wages__43__salary", rowWages);

            // Hours per week uses positiveMinWageHrsBox, whose "#,0.##" format adds a group
            // separator, so 1234.5 displays as "1,234.5".
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "MinimumWageHrsPerWeek", "        Hours/Week", positiveMinWageHrsBox, "TOC_Wages__43__salary", wageHourly);
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "IncludeMinWagesOnReport", "        Include on Income & Expense Report", yesNoBox, "TOC_Wages__43__salary", wageHourly);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "WeeklyWages", "    Weekly", positiveDecimalBox, "TOC_Wages__43__salary", rowWages);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "BiweeklyWages", "    Bi-weekly", positiveDecimalBox, "TOC_Wages__43__salary", rowWages);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SemimonthlyWages", "    Semi-monthly", positiveDecimalBox, "TOC_Wages__43__salary", rowWages);

            // The YTD amount row is itself a parent, holding the two date rows below.
            TreeDataRow rowWagesYtd = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "YearToDateWages", "    Amount YTD", positiveDecimalBox, "TOC_Wages__43__salary", rowWages);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "WageRawYearToDate", "        YTD", dateBox, "TOC_Wages__43__salary", rowWagesYtd);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "WageRawStartOfYear", "        Start of year", dateBox, "TOC_Wages__43__salary", rowWagesYtd);

            // The 401(k) rows are indented with labelAlignmentLevel1 instead of literal spaces in
            // the label.
            TreeDataRow rowVR = addPartnersRow(AdvanceGeneralCaseDataGrid,
                "VoluntaryRetirement", "401(k) employee contribution", positiveDecimalBox, "TOC_Payroll_deductions");

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "MonthlyVoluntaryRetirement", labelAlignmentLevel1 + "Monthly", positiveDecimalBox, "TOC_Payroll_deductions", rowVR);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "AnnualVoluntaryRetirement", labelAlignmentLevel1 + "Annual", positiveDecimalBox, "TOC_Payroll_deductions", rowVR);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "WeeklyVoluntaryRetirement", labelAlignmentLevel1 + "Weekly", positiveDecimalBox, "TOC_Payroll_deductions", rowVR);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "BiWeeklyVoluntaryRetirement", labelAlignmentLevel1 + "Bi-weekly", positiveDecimalBox, "TOC_Payroll_deductions", rowVR);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "SemiMonthlyVoluntaryRetirement", labelAlignmentLevel1 + "Semi-monthly", positiveDecimalBox, "TOC_Payroll_deductions", rowVR);

            // decimalBox is built without an AllowableValues argument, unlike positiveDecimalBox.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SelfEmployedIncome", "Self-employment income", decimalBox, "TOC_Self_employment_income");

            // The parent of the new-spouse rows. The child property names carry a "NewSpouse:"
            // prefix and are passed to addPartnersRow as they stand.
            TreeDataRow rowNSi = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SuperNewSpouseIncome", "New-spouse income", decimalBox, "TOC_New_spouse_income");

            // The name row uses the string editor and a different help topic key from its
            // siblings.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouse:Name", "  New spouse name", caseName, "TOC_New_spouse_Party_Info", rowNSi);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouse:Wages", "  Wages + salary", decimalBox, "TOC_New_spouse_income", rowNSi);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouse:SelfEmployedIncome", "  Self-employment income", decimalBox, "TOC_New_spouse_income", rowNSi);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouse:MiscTaxableIncome", "  Misc ordinary taxable income", decimalBox, "TOC_New_spouse_income", rowNSi);

            // This new-spouse row and the three after it use the positive-only editor, while the
            // income rows above use decimalBox.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouse:MaritalSupportOutPaid", "  SS paid other marriage", positiveDecimalBox, "TOC_New_spouse_income", rowNSi);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouse:MandatoryRetirementContributions", "  Retirement contribution if ATI", positiveDecimalBox, "TOC_New_spouse_income", rowNSi);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouse:RequiredUnionDues", "  Required union dues", positiveDecimalBox, "TOC_New_spouse_income", rowNSi);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "NewSpouse:JobRelatedExpenses", "  Necessary job-related expenses", positiveDecimalBox, "TOC_New_spouse_income", rowNSi);

            // The parent of the adjustments-to-income rows; it and all eleven of its children
            // share one help topic key.
            TreeDataRow rowAdj = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "TotalAdjustments", "Adjustments to income", decimalBox, "TOC_Adjustments_to_income_ATI");

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "EducatorExpenses", "  Educator expenses", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "BusinessExpenses", "  Certain business expenses", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "HealthSavingsAccountDeduction", "  Health savings account deduction", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "MovingExpenses", "  Moving expenses", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SelfEmployedSep", "  SEP IRA", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "EarlyWithdrawalPenalty", "  Early withdrawal penalty", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "IraDeduction", "  IRA deduction", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "StudentLoanInterest", "  Student loan interest expense", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "TuitionAndFees", "  Tuition and fees expenses", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "DomesticProductionDed", "  Domestic production activities deduction", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "OtherAdjustmentsToIncome", "  Other adjustments to income", decimalBox, "TOC_Adjustments_to_income_ATI", rowAdj);

            // The Ca.-specific adjustments form a separate top-level row with two children, which
            // are labelled through labelAlignmentLevel0.
            TreeDataRow rowParentCaAdjustmentToAgi = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "ParentCaAdjustmentToAgi", "Ca.-specific adjustments to income", decimalBox, "TOC_Adjustments_to_income_ATI");

            // The elective PTE payment row is positive-only, while its sibling below uses the
            // unrestricted decimalBox.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "ElectivePtePayment", labelAlignmentLevel0 + "9.3% elective PTE payment", positiveDecimalBox, "TOC_Adjustments_to_income_ATI", rowParentCaAdjustmentToAgi);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "CaAdjustmentToAgi", labelAlignmentLevel0 + "Other Ca.-specific adjustments to income", decimalBox, "TOC_Adjustments_to_income_ATI", rowParentCaAdjustmentToAgi);

            ///////////////////////////////////////////////////////////////////////////////////
            // Deductions

            TreeDataRow rowHI = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SuperHealthInsurance", "Health Insurance", positiveDecimalBox, "TOC_Health_insurance");

            // This is a second-level row under the health insurance row. Its five period rows use
            // labelAlignmentLevel2 and so sit one step deeper.
            TreeDataRow rowHIPaid = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SelfEmployedHealthInsuranceDeduction", "  Paid by party (less Premium Tax Credit)", positiveDecimalBox, "TOC_Health_insurance", rowHI);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "MonthlySelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Monthly", positiveDecimalBox, "TOC_Health_insurance", rowHIPaid);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "AnnualSelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Annual", positiveDecimalBox, "TOC_Health_insurance", rowHIPaid);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "WeeklySelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Weekly", positiveDecimalBox, "TOC_Health_insurance", rowHIPaid);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "BiWeeklySelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Bi-weekly", positiveDecimalBox, "TOC_Health_insurance", rowHIPaid);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SemiMonthlySelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Semi-monthly", positiveDecimalBox, "TOC_Health_insurance", rowHIPaid);

            // The pre-tax wage deduction follows the same pattern: a second-level row with five
            // period children.
            TreeDataRow rowHIPre = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "HealthInsurancePreTaxWageDed", "  Pre-tax wage deduction", positiveDecimalBox, "TOC_Health_insurance", rowHI);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "MonthlyHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Monthly", positiveDecimalBox, "TOC_Health_insurance", rowHIPre);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "AnnualHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Annual", positiveDecimalBox, "TOC_Health_insurance", rowHIPre);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "WeeklyHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Weekly", positiveDecimalBox, "TOC_Health_insurance", rowHIPre);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "BiWeeklyHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Bi-Weekly", positiveDecimalBox, "TOC_Health_insurance", rowHIPre);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SemiMonthlyHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Semi-Monthly", positiveDecimalBox, "TOC_Health_insurance", rowHIPre);


            // Unlike the two rows above, the wage deduction row has no period breakdown beneath
            // it.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "HealthInsuranceWageDed", "  Wage deduction", positiveDecimalBox, "TOC_Health_insurance", rowHI);

            // A top-level row with no children.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "QualifiedBusinessIncomeDeduction", "Qualified Business Income Deduction", positiveDecimalBox, "TOC_QBID");

            // The parent of the itemized deduction rows. Most children carry their own help topic
            // key rather than the parent's.
            TreeDataRow rowItem = addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "SuperItemizedDeductions", "Itemized deductions", positiveDecimalBox, "TOC_Itemized_deductions");

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "MedicalExpenses", "  Other medical expenses", positiveDecimalBox, "TOC_Other_medical_expenses", rowItem);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "PropertyTax", "  Property tax expenses", positiveDecimalBox, "TOC_Prop_tax_expenses", rowItem);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "DeductibleInterestExpense", "  Deductible interest expense", positiveDecimalBox, "TOC_Ded_interest_expense", rowItem);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "CharitableContributions", "  Charitable contribution", positiveDecimalBox, "TOC_Contribution_deduction", rowItem);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "MiscellaneuosItemizedDeductions", "  Miscellaneous itemized", positiveDecimalBox, "TOC_Miscellaneous_itemized", rowItem);

            // The Ca. itemized adjustment uses decimalBox, so unlike its siblings it is not
            // created with the positive-only rule.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "CaAdjustmentToItemizedDeductions", "  Ca. itemized deduction adj", decimalBox, "TOC_Ca_itemized_ded", rowItem);


            // An enum editor created inline, since only this row uses the
            // StateSalesTaxDeductionOption type.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "StateSalesTaxDeductionOption", "  State tax deduction option",
                            new RowCreationInfo(typeof(west.tax.us.StateSalesTaxDeductionOption)),
                            "TOC_Sales_tax_deduction", rowItem);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "CaStateSalesTaxPaid", "  State sales tax paid", decimalBox, "TOC_Miscellaneous_itemized", rowItem);

            // The union dues parent row, with five period children indented by
            // labelAlignmentLevel1.
            TreeDataRow rowReqUnion = addPartnersRow(AdvanceGeneralCaseDataGrid,
                    "RequiredUnionDues", "Required union dues", positiveDecimalBox, "TOC_Required_union_dues");

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "MonthlyRequiredUnionDues", labelAlignmentLevel1 + "Monthly", positiveDecimalBox, "TOC_Required_union_dues", rowReqUnion);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "AnnualRequiredUnionDues", labelAlignmentLevel1 + "Annual", positiveDecimalBox, "TOC_Required_union_dues", rowReqUnion);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "WeeklyRequiredUnionDues", labelAlignmentLevel1 + "Weekly", positiveDecimalBox, "TOC_Required_union_dues", rowReqUnion);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                            "BiWeeklyRequiredUnionDues", labelAlignmentLevel1 + "Bi-Weekly", positiveDecimalBox, "TOC_Required_union_dues", rowReqUnion);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "SemiMonthlyRequiredUnionDues", labelAlignmentLevel1 + "Semi-Monthly", positiveDecimalBox, "TOC_Required_union_dues", rowReqUnion);



            // A single top-level row for the sick and family leave credit.
            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "CreditForSickLeave", "Credit for Paid Sick and Family Leave", positiveDecimalBox, "TOC_Credit_For_Sick_Leave");

            // Mandatory retirement has two second-level children (qualifying and nonqualifying),
            // and each of them has five period rows.
            TreeDataRow rowMandRetirement = addPartnersRow(AdvanceGeneralCaseDataGrid,
                    "SuperMandatoryRetirementContributions", "Mandatory retirement", positiveDecimalBox, "TOC_Mandatory_retirement");

            // rowMR is the parent of the qualifying contribution period rows.
            TreeDataRow rowMR = addPartnersRow(AdvanceGeneralCaseDataGrid,
                    "MandatoryRetirementContributions", "  Qualified adjustment to income", positiveDecimalBox, "TOC_Mandatory_retirement", rowMandRetirement);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "MonthlyMandatoryRetirementContributions", labelAlignmentLevel2 + "Monthly", positiveDecimalBox, "TOC_Mandatory_retirement", rowMR);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "AnnualMandatoryRetirementContributions", labelAlignmentLevel2 + "Annual", positiveDecimalBox, "TOC_Mandatory_retirement", rowMR);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "WeeklyMandatoryRetirementContributions", labelAlignmentLevel2 + "Weekly", positiveDecimalBox, "TOC_Mandatory_retirement", rowMR);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "BiWeeklyMandatoryRetirementContributions", labelAlignmentLevel2 + "Bi-weekly", positiveDecimalBox, "TOC_Mandatory_retirement", rowMR);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "SemiMonthlyMandatoryRetirementContributions", labelAlignmentLevel2 + "Semi-monthly", positiveDecimalBox, "TOC_Mandatory_retirement", rowMR);

            // rowNonQualMandRetirement is the parent of the nonqualifying contribution period
            // rows.
            TreeDataRow rowNonQualMandRetirement = addPartnersRow(AdvanceGeneralCaseDataGrid,
                "NonQualMandatoryRetirementContributions", "  Nonqualifying contributions", positiveDecimalBox, "TOC_Mandatory_retirement", rowMandRetirement);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "MonthlyNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Monthly", positiveDecimalBox, "TOC_Mandatory_retirement", rowNonQualMandRetirement);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "AnnualNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Annual", positiveDecimalBox, "TOC_Mandatory_retirement", rowNonQualMandRetirement);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "WeeklyNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Weekly", positiveDecimalBox, "TOC_Mandatory_retirement", rowNonQualMandRetirement);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "BiWeeklyNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Bi-weekly", positiveDecimalBox, "TOC_Mandatory_retirement", rowNonQualMandRetirement);

            addPartnersRow(AdvanceGeneralCaseDataGrid,
                "SemiMonthlyNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Semi-monthly", positiveDecimalBox, "TOC_Mandatory_retirement", rowNonQualMandRetirement);

            // The hardship parent row is kept in mHardshipRow so other members can reach it.
            mHardshipRow = addPartnersRow(AdvanceGeneralCaseDataGrid, "SuperHardshipDeduction",
                "Hardship deductions", decimalBox, "TOC_Hardship_deduction");

            // The hardship factor uses the positive three-decimal editor, so 1.5 shows as "1.5"
            // and 0.1234 as "0.123".
            addPartnersRow(AdvanceGeneralCaseDataGrid, "HardshipChildrenFactor",
                "  Hardship factor", warningPreciseDecimalBox, "TOC_Hardship_Factor", mHardshipRow);

            // This row is kept in a local variable only because it is the parent of the calculated
            // maximum row below.
            TreeDataRow row = addPartnersRow(AdvanceGeneralCaseDataGrid, "HardshipDeduction",
                "  $$$ for hardship kids", positiveDecimalBox, "TOC_Money_hardship_kids", mHardshipRow);

            // The calculated maximum sits at the third level under the hardship tree and is kept
            // in mMaxHardshipRow.
            mMaxHardshipRow = addPartnersRow(AdvanceGeneralCaseDataGrid, "HardshipDeductionCalc",
                "    Calculated max deduction", positiveDecimalBox, "TOC_Hardship_deduction", row);

            // Made read-only after creation so the user cannot edit the calculated value in the
            // grid.
            mMaxHardshipRow.ReadOnly = true;

            addPartnersRow(AdvanceGeneralCaseDataGrid, "ExtraordinaryHealthExpenses",
                "  Extraordinary health expenses", positiveDecimalBox, "TOC_Extraordinary_medical", mHardshipRow);
            addPartnersRow(AdvanceGeneralCaseDataGrid, "UninsuredCatastrophicLosses",
               "  Uninsured catastrophic losses", positiveDecimalBox, "TOC_Uninsured_catastrophic", mHardshipRow);
            // A yes/no row that sits under the hardship parent alongside the amount rows.
            addPartnersRow(AdvanceGeneralCaseDataGrid, "CalculateHardshipDeduction",
                "  Use calculated hardship", yesNoBox, "TOC_Use_Calc_Hardship", mHardshipRow);

            ///////////////////////////////////////////////////////////////////////////////////
            // AMT Info

            TreeDataRow rowAMT = addPartnersRow(AdvanceGeneralCaseDataGrid,
                "SuperAmtInfo", "AMT Info (IRS Form 6251)", decimalBox, "TOC_AMT_Info");

            // The AMT children mix the positive-only editor with the unrestricted decimalBox,
            // depending on the row.
            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtMortgageInterestAjustment",
                "  Certain interest on home mortgage", positiveDecimalBox, "TOC_AMT_Info", rowAMT);

            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtInvestmentInterestExpense",
                "  Investment interest expense adjustment", decimalBox, "TOC_AMT_Info", rowAMT);

            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtPost1986Depreciation",
                "  Post-1986 depreciation", decimalBox, "TOC_AMT_Info", rowAMT);

            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtOtherAdjustments",
                "  Adjusted gain or loss", decimalBox, "TOC_AMT_Info", rowAMT);

            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtExcerciseOfIso",
                "  Incentive stock options", positiveDecimalBox, "TOC_AMT_Info", rowAMT);

            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtPassiveActivities",
                "  Passive activities", decimalBox, "TOC_AMT_Info", rowAMT);

            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtEstatesAndTrusts",
                "  Estates and trusts. Sched K-1 (Form 1041)", decimalBox, "TOC_AMT_Info", rowAMT);
            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtPrivateActivityBondInterest",
                "  Tax-exempt interest from PAB", positiveDecimalBox, "TOC_AMT_Info", rowAMT);
            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtResearchAndExperimentalCosts",
                "  Research and experimental costs", decimalBox, "TOC_AMT_Info", rowAMT);

            addPartnersRow(AdvanceGeneralCaseDataGrid, "AmtForeignTaxCredit",
                "  Foreign tax credit", positiveDecimalBox, "TOC_AMT_Info", rowAMT);

            // The AMT net operating loss row is the parent of the Ca. adjustment row below.
            TreeDataRow rowAmtNetOperatingLossDeduction = addPartnersRow(AdvanceGeneralCaseDataGrid,
                "AmtNetOperatingLossDeduction", "  AMT net operating loss deduction", positiveDecimalBox, "TOC_AMT_Info", rowAMT);

            addPartnersRow(AdvanceGeneralCaseDataGrid, "CaAmtNetOperatingLoss",
                 "    Ca. AMT net operating loss adjustment", positiveDecimalBox, "TOC_AMT_Info", rowAmtNetOperatingLossDeduction);
            // This is the only row in this grid that uses negativeDecimalBox.
            addPartnersRow(AdvanceGeneralCaseDataGrid, "CaAmtIncomeExclusion",
                "  Ca. AMT Income Exclusion", negativeDecimalBox, "TOC_AMT_Info", rowAMT);

            ///////////////////////////////////////////////////////////////////////////////////
            // Add-ons

            TreeDataRow rowAddons = addPartnersRow(AdvanceGeneralCaseDataGrid,
                "Addons", "Child support add-ons", positiveDecimalBox, "TOC_Child_support_add");

            // The three add-on rows are each kept in a field so other members can reach them after
            // the build.
            mGeneralCcAddonsRow = addPartnersRow(AdvanceGeneralCaseDataGrid,
                    "ChildCareAddons", "  Child care: kids this relationship", positiveDecimalBox, "TOC_Child_support_add", rowAddons);

            mGeneralTravelAddonsRow = addPartnersRow(AdvanceGeneralCaseDataGrid,
                    "TravelAddons", "  Visits, school & travel expenses", positiveDecimalBox, "TOC_Child_support_add", rowAddons);

            mGeneralUninsHealthAddonsRow = addPartnersRow(AdvanceGeneralCaseDataGrid,
                    "UninsuredHealthAddons", "  Uninsured health expenses", positiveDecimalBox, "TOC_Child_support_add", rowAddons);

            // Columns are resized only after every row exists.
            ResizeCaseDataGridColumns(AdvanceGeneralCaseDataGrid);

            // EndInit closes the batch opened by BeginInit, and striping is applied after it.
            AdvanceGeneralCaseDataGrid.EndInit();
            stripeGrid(AdvanceGeneralCaseDataGrid);
            // Change events are restored last, after all rows are in place and the grid is resized
            // and striped.
            ResumeChangeEvents();
        }

        /// <summary>
        /// Expands all rows of the Traditional worksheet.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void ExpandAllRows()
        {
            // The array holds only TraditionalCaseDataGrid, so only that worksheet's rows are
            // expanded.
            foreach (GridControl dataGrid in new GridControl[] { TraditionalCaseDataGrid })
            {
                // Each data row is treated as a TreeDataRow and expanded.
                foreach (var row in dataGrid?.DataRows)
                {
                    (row as TreeDataRow).Expand();
                }
            }
        }

        /// <summary>
        /// Collapses all rows of the Traditional worksheet.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void CollapseAllRows()
        {
            // As in ExpandAllRows, only the Traditional grid is in the array.
            foreach (GridControl dataGrid in new GridControl[] { TraditionalCaseDataGrid })
            {
                // Each data row is treated as a TreeDataRow and collapsed.
                foreach (var row in dataGrid?.DataRows)
                {
                    (row as TreeDataRow).Collapse();
                }
            }
        }

        /// <summary>
        /// Checks for rows in a single worksheet (Traditional, Advance:General, or Advance:Other) which are hidden.
        /// </summary>
        /// <param name="dataGrid">The worksheet grid to check</param>
        /// <returns>False if any rows are hidden, true otherwise.</returns>
        [ExcludeFromCodeCoverage]
        public bool CheckForRowsExpand(GridControl dataGrid)
        {
            // Each data row is read as a TreeDataRow, and the loop stops at the first row that is
            // not visible.
            foreach (TreeDataRow row in dataGrid.DataRows)
            {
                if (!row.Visible)
                {
                    // One hidden row is enough to return false.
                    return false;
                }
            }
            // This is reached when no row is hidden, including when the grid has no data rows.
            return true;
        }

        [ExcludeFromCodeCoverage]
        private void SetDefaultStateForParties()
        {
            // Sets the state of three addresses: the attorney address and the court's street and
            // mailing addresses. No other address is changed.
            CaseComposite.Attorney.Address.State = "California";
            CaseComposite.CourtInfo.Address.State = "California";
            CaseComposite.CourtInfo.MailingAddress.State = "California";
        }

        /// <summary>
        /// Gives the QbidView that raised Load the controller's Model as its data model.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void QbidView1_Load(object sender, EventArgs e)
        {
            (sender as dissomaster.WinForms.QbidView).DataModel = Model;
        }

        /// <summary>
        /// Runs when the tax results page finishes loading.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void webTaxData_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // setResultsFontSize is called once for each worksheet grid, in the order Traditional,
            // Advance General, Advance Other, each time with that grid's font size in points.
            setResultsFontSize(mCaseView.webTaxData, TraditionalCaseDataGrid.Font.SizeInPoints);
            setResultsFontSize(mCaseView.webTaxData, AdvanceGeneralCaseDataGrid.Font.SizeInPoints);
            setResultsFontSize(mCaseView.webTaxData, AdvanceOtherCaseDataGrid.Font.SizeInPoints);
        }

        // Main-Menu handlers

        // File
        [ExcludeFromCodeCoverage]
        private void mnuFileShare_Click(object sender, EventArgs e)
        {
            // Does nothing when no case is active.
            if (!IsActiveCase) return;
            // The case is saved first if it has unsaved changes or has never been saved, so the
            // attached file reflects the current case.
            if (Model.ModifiedSinceSave || String.IsNullOrEmpty(CaseFilePath))
            {
                // we need to save our file. The user has made changes, or hasn't saved it to a file yet.
                SaveCase();
            }
            // The body is built as a greeting line, a blank line, then the message naming the
            // case.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Hello,");
            sb.AppendLine("");
            // AppendFormat adds no line break, so the next two AppendLine calls end this paragraph
            // and add one blank line.
            sb.AppendFormat("Please find attached the DissoMaster case file for the {0} case. " +
                    "This file can only be opened using DissoMaster. If you do not already have a copy of DissoMaster " +
                    "and would like to purchase one, please visit http://www.vendor.example/products/dissomaster.php.",
                    CaseName);
            sb.AppendLine("");
            sb.AppendLine("");
            // A MAPI mail window is opened with the case file attached and CaseName as the
            // subject.
            SendFileTo.MAPI mapi = new SendFileTo.MAPI();
            mapi.AddAttachment(CaseFilePath);
            mapi.SendMailPopup(CaseName, sb.ToString());
        }

        // View
        [ExcludeFromCodeCoverage]
        private void MnuToggleCashFlowHeader_Click(object sender, EventArgs e)
        {
            // Returns without toggling when no case is active.
            if (!IsActiveCase) return;
            // PartnerTabsMode is a global flag, so the toggle affects every open case and not just
            // this one.
            DmApp.Global.PartnerTabsMode = !DmApp.Global.PartnerTabsMode;

            // Each open case's browsers are loaded and then updated. Both the guideline and the
            // property cash-flow reports are rebuilt so they match the new header mode.
            foreach (DmCaseViewController c in MainForm.Controllers)
            {
                // For each controller, each browser is loaded before it is updated: first the
                // guideline cash-flow browser, then the property cash-flow browser.
                c.loadCashFlowBrowser();
                c.updateGdlCashFlowBrowser();

                c.loadPropCashFlowBrowser();
                c.updatePropCashFlowBrowser();
            }
        }

    }
}

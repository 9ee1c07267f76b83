/*
 * Builds every input row of the traditional case-data grid in one pass. Change events are paused
 * and the grid's initialisation is opened, then shared setup is applied. Each row is created
 * through addInputRow from a data key, a display label, a RowCreationInfo (value type, sign rule,
 * formats), a TOC key and, for nested rows, the parent TreeDataRow returned by an earlier call.
 * Because a child needs its parent's returned row, parents are always added before their children.
 * A few returned rows are stored in controller fields; the rest live only in locals. Column
 * sizing, EndInit, striping and resuming change events close the sequence, in that order.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System;
using Xceed.Grid;
using west;
using west.forms;
using west.grid;

namespace dissomaster
{
    public partial class DmCaseViewController : DmControllerBase
    {
        #region Traditional Case Data Grid initialization
        /// <summary>
        /// Takes no parameters and returns nothing. All of its effect lands on
        /// TraditionalCaseDataGrid and on the controller fields assigned below. The coverage
        /// attribute only excludes the method from coverage measurement and does not change what it
        /// does.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void initTraditionalCaseDataGrid()
        {
            // Paused first so that creating rows and their starting values does not fire the
            // controller's change handling row by row. The matching ResumeChangeEvents is the
            // final statement, so any step placed after it would run with events live again.
            SuspendChangeEvents();
            // Paired with the EndInit near the end. Every row is added between the two calls, so
            // the grid treats the whole build as one batch of initialisation rather than one step
            // per added row.
            TraditionalCaseDataGrid.BeginInit();
            // Runs before any row is added, so whatever genericInit sets on the grid is already in
            // place when the first addInputRow call runs.
            genericInit(TraditionalCaseDataGrid);

            // Each RowCreationInfo describes a value type and, optionally, an allowed sign and
            // formats. One object is reused for many rows, so a row gets whatever settings the
            // object holds when that row is created.
            RowCreationInfo StringRow = new RowCreationInfo(typeof(string));
            RowCreationInfo BoolRow = new RowCreationInfo(typeof(bool));
            // PositiveNumeric restricts the allowed sign. The child count and every exemption
            // count below use this int row.
            RowCreationInfo PositiveIntegerRow = new RowCreationInfo(typeof(int), RowCreationInfo.AllowableValues.PositiveNumeric);

            RowCreationInfo DecimalRow = new RowCreationInfo(typeof(decimal));
            RowCreationInfo PositiveDecimalRow = new RowCreationInfo(typeof(decimal), RowCreationInfo.AllowableValues.PositiveNumeric);
            // NegativeNumberic is spelled as in the enum. Exactly one row below uses this object:
            // the Ca. AMT income exclusion.
            RowCreationInfo NegativeDecimalRow = new RowCreationInfo(typeof(decimal), RowCreationInfo.AllowableValues.NegativeNumberic);

            // In "#0.##" the 0 forces at least one integer digit, and each # after the point
            // allows one optional decimal, so 3.14159 shows as "3.14", 7 as "7" and 2.5 as "2.5".
            // Edit and display patterns are set to the same string so the text does not change
            // when a cell enters editing.
            RowCreationInfo Double2dpRow = new RowCreationInfo(typeof(double));
            Double2dpRow.EditFormatSpecifier = "#0.##";
            Double2dpRow.FormatSpecifier = "#0.##";
            // "#0.###" allows up to three decimals, so 1.23456 shows as "1.235" and 1.5 as "1.5".
            // The positive three-decimal variant below backs the hardship factor row.
            RowCreationInfo Double3dpRow = new RowCreationInfo(typeof(double));
            Double3dpRow.EditFormatSpecifier = "#0.###";
            Double3dpRow.FormatSpecifier = "#0.###";
            // The positive two-decimal double backs the hourly wage rate row. Its formats are set
            // before any addInputRow call uses the object.
            RowCreationInfo PositiveDouble2dpRow = new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric);
            PositiveDouble2dpRow.EditFormatSpecifier = "#0.##";
            PositiveDouble2dpRow.FormatSpecifier = "#0.##";
            RowCreationInfo PositiveDouble3dpRow = new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric);
            PositiveDouble3dpRow.EditFormatSpecifier = "#0.###";
            PositiveDouble3dpRow.FormatSpecifier = "#0.###";

            // These pass an enum or DateTime type, so their rows carry CaseRole, DateTime or
            // FilingStatus values rather than text. FilingStatusRow is shared by the federal and
            // Ca. filing status rows.
            RowCreationInfo CaseRoleInfoRow = new RowCreationInfo(typeof(CaseRole));
            RowCreationInfo DateRow = new RowCreationInfo(typeof(DateTime));
            RowCreationInfo FilingStatusRow = new RowCreationInfo(typeof(west.tax.us.FilingStatus));

            // A top-level row takes no parent argument, and the TreeDataRow it returns is passed
            // to later calls to nest them under it. Leading spaces in a label change only its
            // displayed text, so label indentation and nesting through the parent argument must be
            // kept in step by hand.
            TreeDataRow partyInfoBranch = addInputRow("NameOrRole", "Party info", StringRow, "TOC_Party_Info");
            addInputRow("Role", "  Case role", CaseRoleInfoRow, "TOC_Party_Info", partyInfoBranch);
            addInputRow("Blind", "  Blind", BoolRow, "TOC_Party_Info", partyInfoBranch);
            addInputRow("DateOfBirth", "  Date of birth", DateRow, "TOC_Party_Info", partyInfoBranch);
            addInputRow("NewSpouseBlind", "  New spouse is blind", BoolRow, "TOC_Party_Info", partyInfoBranch);
            addInputRow("NewSpouseDateOfBirth", "  New spouse date of birth", DateRow, "TOC_Party_Info", partyInfoBranch);
            // Every party-info child shares the parent's TOC key, "TOC_Party_Info".
            addInputRow("LivedWithSpouse", "  Lived w/ MFS spouse part of yr.", BoolRow, "TOC_Party_Info", partyInfoBranch);

            addInputRow("CustodialChildrenCount", "Number of children", PositiveIntegerRow, "TOC_Number_of_children");

            // After the C# escape is resolved, the display pattern reads #,0.##\%. The backslash
            // makes % a literal sign instead of the percent specifier that multiplies by 100, so
            // 25 displays as "25%" rather than "2,500%". The edit pattern has no sign and shows
            // "25", so the stored number is the percentage itself. The comma adds group separators
            // for the current culture.
            RowCreationInfo PositiveDoublePercentRow = new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric);
            PositiveDoublePercentRow.EditFormatSpecifier = "#,0.##";
            PositiveDoublePercentRow.FormatSpecifier = "#,0.##\\%";
            // Kept in a field, as are the other m-prefixed rows below, so the row object stays
            // reachable from the controller after this method returns instead of living only in a
            // local.
            mNcpRow = addInputRow("TimeWithNcKids", "% time with Second Parent (cannot exceed 50%)", PositiveDoublePercentRow, "TOC__time_with_NCP");
            mFilingStatusRow = addInputRow("AnnotatedFilingStatus", "Filing status", FilingStatusRow, "TOC_Filing_status");
            // Both rows nest under the federal filing status row just created. The Ca. status row
            // reuses FilingStatusRow, so its values come from the same enum type.
            addInputRow("SeparatedButQualifiedForFedEITCStatus", "  Separated but qualified for Fed EITC", BoolRow, "TOC_Filing_status", mFilingStatusRow);
            mStateFilingStatusRow = addInputRow("AnnotatedStateFilingStatus", "  Ca. filing status", FilingStatusRow, "TOC_Filing_status", mFilingStatusRow);
            // Emptied before the exemption rows are built, so each run of this method starts it
            // empty. No row created in this method is added to it.
            mDependentCreditRows.Clear();
            // The exemption parent and all of its count children use PositiveIntegerRow. The
            // auto-calculate flag is a bool child placed beside the counts under the same parent.
            TreeDataRow mfExemptionRow = addInputRow("SuperExemptions", "# federal exemptions", PositiveIntegerRow, "TOC__federal_exemptions");
            mDependentExemptionsRow = addInputRow("PartnerDependentExemptions", "  Children exemptions", PositiveIntegerRow, "TOC__federal_exemptions", mfExemptionRow);
            addInputRow("PersonalExemptions", "  Personal exemptions", PositiveIntegerRow, "TOC__federal_exemptions", mfExemptionRow);
            addInputRow("PartnerSpouseExemptions", "  New spouse exemption", PositiveIntegerRow, "TOC__federal_exemptions", mfExemptionRow);
            addInputRow("SpecialExemptions", "  Other exemptions", PositiveIntegerRow, "TOC__federal_exemptions", mfExemptionRow);
            addInputRow("AutoExemptionMode", "  Auto calculate exemptions", BoolRow, "TOC__federal_exemptions", mfExemptionRow);

            // Its formats allow up to two decimals with group separators, so 37.5 shows as "37.5"
            // and 1234.25 as "1,234.25". Only the hours-per-week row uses it.
            RowCreationInfo PositiveDouble1dpRow = new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric);
            PositiveDouble1dpRow.EditFormatSpecifier = "#,0.##";
            PositiveDouble1dpRow.FormatSpecifier = "#,0.##";

            // The wages branch goes three levels deep: period amounts sit under Wages, hours and
            // the report flag under the hourly rate, and two dates under the YTD amount. Each
            // deeper call takes the row returned one level up, so it cannot be moved above its
            // parent's creation.
            TreeDataRow wages = addInputRow("Wages", "Wages + salary", PositiveDecimalRow, "TOC_Wages__43__salary");
            addInputRow("MonthlyWages", "    Monthly", PositiveDecimalRow, "TOC_Wages__43__salary", wages);
            addInputRow("AnnualWages", "    Annual", PositiveDecimalRow, "TOC_Wages__43__salary", wages);
            // The hourly rate is a double with a two-decimal format, while the other wage amounts
            // are decimals. Its two children are passed hourlyWages, not wages.
            TreeDataRow hourlyWages = addInputRow("WageHourlyRate", "    Hourly", PositiveDouble2dpRow, "TOC_Wages__43__salary", wages);
            addInputRow("MinimumWageHrsPerWeek", "        Hours/Week", PositiveDouble1dpRow, "TOC_Wages__43__salary", hourlyWages);
            addInputRow("IncludeMinWagesOnReport", "        Include on Income & Expense Report", BoolRow, "TOC_Wages__43__salary", hourlyWages);
            addInputRow("WeeklyWages", "    Weekly", PositiveDecimalRow, "TOC_Wages__43__salary", wages);
            addInputRow("BiweeklyWages", "    Bi-weekly", PositiveDecimalRow, "TOC_Wages__43__salary", wages);
            addInputRow("SemimonthlyWages", "    Semi-monthly", PositiveDecimalRow, "TOC_Wages__43__salary", wages);
            // The two DateRow children hang off the YTD amount, so they nest under that row rather
            // than directly under Wages.
            TreeDataRow ytdWages = addInputRow("YearToDateWages", "    Amount YTD", PositiveDecimalRow, "TOC_Wages__43__salary", wages);
            addInputRow("WageRawYearToDate", "        YTD", DateRow, "TOC_Wages__43__salary", ytdWages);
            addInputRow("WageRawStartOfYear", "        Start of year", DateRow, "TOC_Wages__43__salary", ytdWages);

            // labelAlignmentLevel1 is concatenated in front of the period labels instead of
            // literal spaces. Its content sets their displayed indent, while the parent argument
            // sets the nesting.
            TreeDataRow voluntaryRetirement = addInputRow("VoluntaryRetirement", "401(k) employee contribution", PositiveDecimalRow, "TOC_Payroll_deductions");
            addInputRow("MonthlyVoluntaryRetirement", labelAlignmentLevel1 + "Monthly", PositiveDecimalRow, "TOC_Payroll_deductions", voluntaryRetirement);
            addInputRow("AnnualVoluntaryRetirement", labelAlignmentLevel1 + "Annual", PositiveDecimalRow, "TOC_Payroll_deductions", voluntaryRetirement);
            addInputRow("WeeklyVoluntaryRetirement", labelAlignmentLevel1 + "Weekly", PositiveDecimalRow, "TOC_Payroll_deductions", voluntaryRetirement);
            addInputRow("BiWeeklyVoluntaryRetirement", labelAlignmentLevel1 + "Bi-weekly", PositiveDecimalRow, "TOC_Payroll_deductions", voluntaryRetirement);
            addInputRow("SemiMonthlyVoluntaryRetirement", labelAlignmentLevel1 + "Semi-monthly", PositiveDecimalRow, "TOC_Payroll_deductions", voluntaryRetirement);

            // Self-employment income uses DecimalRow, which requests no sign restriction, unlike
            // the positive-only wage rows.
            addInputRow("SelfEmployedIncome", "Self-employment income", DecimalRow, "TOC_Self_employment_income");

            // This branch mixes signed rows (gains, royalties, rental, misc income) with
            // positive-only rows (dividends, interest, benefits, unemployment, operating losses).
            // The RowCreationInfo chosen for each row is what sets its sign rule.
            TreeDataRow mfOtherTaxableIncomeRow = addInputRow("SuperOtherTaxableIncome", "Other taxable income", DecimalRow, "TOC_Other_taxable_income");
            // The short- and long-term totals are children of the other-taxable-income row and
            // also parents of their own line items, so those line items sit two levels below the
            // top row.
            TreeDataRow mfShortTermCapGainRow = addInputRow("TotalShortTermCapitalGain", "  Short-term capital gains (Schedule D)", DecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("ShortTermCapitalGain", "    Total lines 1 through 4", DecimalRow, "TOC_Other_taxable_income", mfShortTermCapGainRow);
            addInputRow("ShortTermK1Gain", "    Line 5 (from K-1)", DecimalRow, "TOC_Other_taxable_income", mfShortTermCapGainRow);
            addInputRow("ShortTermLossCarryOver", "    Loss carryover (enter as positive number)", DecimalRow, "TOC_Other_taxable_income", mfShortTermCapGainRow);

            TreeDataRow mfLongTermCapGainRow = addInputRow("TotalLongTermCapitalGain", "  Long-term capital gains (Schedule D)", DecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("LongTermCapitalGain", "    Total lines 8 through 11", DecimalRow, "TOC_Other_taxable_income", mfLongTermCapGainRow);
            addInputRow("LongTermK1Gain", "    Line 12 (from K-1)", DecimalRow, "TOC_Other_taxable_income", mfLongTermCapGainRow);
            addInputRow("LongTermCapitalDistributions", "    Capital gain distributions", DecimalRow, "TOC_Other_taxable_income", mfLongTermCapGainRow);
            addInputRow("LongTermLossCarryOver", "    Loss carryover (enter as positive number)", DecimalRow, "TOC_Other_taxable_income", mfLongTermCapGainRow);
            addInputRow("UnrecapturedSec1250Gain", "    Unrecaptured Sec 1250 gain", DecimalRow, "TOC_Other_taxable_income", mfLongTermCapGainRow);
            addInputRow("OtherGains", "  Other Gains (and losses) from Form 4797", DecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);

            // Qualified dividends nests under ordinary dividends, not directly under the branch
            // parent.
            TreeDataRow ordinaryDividends = addInputRow("OrdinaryDividends", "  Ordinary dividends", PositiveDecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("QualifiedDividends", "    Qualified dividends", PositiveDecimalRow, "TOC_Other_taxable_income", ordinaryDividends);
            addInputRow("TaxableInterest", "  Taxable interest received", PositiveDecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("SocialSecurityBenefits", "  Social Security received", PositiveDecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("UnemploymentCompensation", "  Unemployment compensation", PositiveDecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("OperatingLosses", "  Operating losses", PositiveDecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("CaNetOperatingLoss", "  Ca. operating loss adj", DecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);

            // The two portion rows are children of the royalties row and, like it, request no sign
            // restriction.
            TreeDataRow royalties = addInputRow("RoyaltiesEtcIncome", "  Royalties, partnerships, S corporations, trusts, etc.", DecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("RoyaltiesEtcIncomeSEtaxable", "    Portion subject to SE tax", DecimalRow, "TOC_Other_taxable_income", royalties);
            addInputRow("RoyaltiesEtcIncomePassive", "    Portion subject to NII tax", DecimalRow, "TOC_Other_taxable_income", royalties);

            addInputRow("RentalIncome", "  Rental income", DecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);
            addInputRow("MiscTaxableIncome", "  Misc ordinary taxable income", DecimalRow, "TOC_Other_taxable_income", mfOtherTaxableIncomeRow);

            // Each child in this branch carries its own TOC key, different from the parent's, so a
            // row's TOC key is set per call and not taken from its parent.
            TreeDataRow mfNontaxableIncomeNode = addInputRow("SuperNontaxableIncome", "Other nontaxable income", DecimalRow, "TOC_Other_nontaxable_income");
            addInputRow("ImputedIncomeForCs", "  Imputed income for CS", DecimalRow, "TOC_Significant_other_new", mfNontaxableIncomeNode);
            addInputRow("TaxExemptInterest", "  Tax-exempt interest", DecimalRow, "TOC_Tax_exempt_interest", mfNontaxableIncomeNode);
            addInputRow("MiscNonTaxableIncome", "  Depreciation and other", DecimalRow, "TOC_Dep_or_other_nontaxable", mfNontaxableIncomeNode);

            // Keys in this branch are "NewSpouse:" followed by a field name and are passed as they
            // stand. The name row is a StringRow with its own TOC key, while the money rows share
            // the branch key.
            TreeDataRow newSpouseInfoRow = addInputRow("SuperNewSpouseIncome", "New-spouse income", DecimalRow, "TOC_New_spouse_income");
            addInputRow("NewSpouse:Name", "  New spouse name", StringRow, "TOC_New_spouse_Party_Info", newSpouseInfoRow);
            addInputRow("NewSpouse:Wages", "  Wages + salary", DecimalRow, "TOC_New_spouse_income", newSpouseInfoRow);
            addInputRow("NewSpouse:SelfEmployedIncome", "  Self-employment income", DecimalRow, "TOC_New_spouse_income", newSpouseInfoRow);
            addInputRow("NewSpouse:MiscTaxableIncome", "  Misc ordinary taxable income", DecimalRow, "TOC_New_spouse_income", newSpouseInfoRow);
            // The amounts paid out and the deductions here are positive-only, while the new
            // spouse's three income rows above are signed.
            addInputRow("NewSpouse:MaritalSupportOutPaid", "  SS paid other marriage", PositiveDecimalRow, "TOC_New_spouse_income", newSpouseInfoRow);
            addInputRow("NewSpouse:MandatoryRetirementContributions", "  Retirement contribution if ATI", PositiveDecimalRow, "TOC_New_spouse_income", newSpouseInfoRow);
            addInputRow("NewSpouse:RequiredUnionDues", "  Required union dues", PositiveDecimalRow, "TOC_New_spouse_income", newSpouseInfoRow);
            addInputRow("NewSpouse:JobRelatedExpenses", "  Necessary job-related expenses", PositiveDecimalRow, "TOC_New_spouse_income", newSpouseInfoRow);

            addInputRow("MaritalSupportOutPaid", "SS paid, other marriages", PositiveDecimalRow, "TOC_SS_paid_other_marriage");

            addInputRow("ChildSupportOutPaid", "CS paid, other relationships", PositiveDecimalRow, "TOC_CS_paid_other");

            // All adjustment children are signed and share the parent's TOC key. The Ca.-specific
            // branch that follows is a separate top-level row that uses the same TOC key.
            TreeDataRow adjustmentsBranch = addInputRow("TotalAdjustments", "Adjustments to income", DecimalRow, "TOC_Adjustments_to_income_ATI");
            addInputRow("EducatorExpenses", "  Educator expenses", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("BusinessExpenses", "  Certain business expenses", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("HealthSavingsAccountDeduction", "  Health savings account deduction", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("MovingExpenses", "  Moving expenses", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("SelfEmployedSep", "  SEP IRA", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("EarlyWithdrawalPenalty", "  Early withdrawal penalty", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("IraDeduction", "  IRA deduction", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("StudentLoanInterest", "  Student loan interest expense", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("TuitionAndFees", "  Tuition and fees expenses", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("DomesticProductionDed", "  Domestic production activities deduction", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);
            addInputRow("OtherAdjustmentsToIncome", "  Other adjustments to income", DecimalRow, "TOC_Adjustments_to_income_ATI", adjustmentsBranch);

            TreeDataRow parentCaAdjustmentsToAgiRow = addInputRow("ParentCaAdjustmentToAgi", "Ca.-specific adjustments to income", DecimalRow, "TOC_Adjustments_to_income_ATI");
            // These children take the labelAlignmentLevel0 prefix. The PTE payment row is
            // positive-only, while the other Ca. adjustment row is signed.
            addInputRow("ElectivePtePayment", labelAlignmentLevel0 + "9.3% elective PTE payment", PositiveDecimalRow, "TOC_Adjustments_to_income_ATI", parentCaAdjustmentsToAgiRow);
            addInputRow("CaAdjustmentToAgi", labelAlignmentLevel0 + "Other Ca.-specific adjustments to income", DecimalRow, "TOC_Adjustments_to_income_ATI", parentCaAdjustmentsToAgiRow);

            addInputRow("PartnerSupportPaidOther", "Partner Support paid other partnerships", PositiveDecimalRow, "TOC_Partner_Support_Paid_Other");

            // Health insurance holds two sub-branches with their own period breakdowns. Those
            // period rows sit two levels below the top and take labelAlignmentLevel2, as the
            // mandatory retirement period rows do. The plain wage deduction row has no breakdown.
            TreeDataRow healthInsRow = addInputRow("SuperHealthInsurance", "Health Insurance", PositiveDecimalRow, "TOC_Health_insurance");
            TreeDataRow selfEmpHiaRow = addInputRow("SelfEmployedHealthInsuranceDeduction", "  Paid by party (less Premium Tax Credit)", PositiveDecimalRow, "TOC_Health_insurance", healthInsRow);
            addInputRow("MonthlySelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Monthly", PositiveDecimalRow, "TOC_Health_insurance", selfEmpHiaRow);
            addInputRow("AnnualSelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Annual", PositiveDecimalRow, "TOC_Health_insurance", selfEmpHiaRow);
            addInputRow("WeeklySelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Weekly", PositiveDecimalRow, "TOC_Health_insurance", selfEmpHiaRow);
            addInputRow("BiWeeklySelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Bi-weekly", PositiveDecimalRow, "TOC_Health_insurance", selfEmpHiaRow);
            addInputRow("SemiMonthlySelfEmployedHealthInsuranceDeduction", labelAlignmentLevel2 + "Semi-monthly", PositiveDecimalRow, "TOC_Health_insurance", selfEmpHiaRow);
            TreeDataRow hiaPreTaxWageRow = addInputRow("HealthInsurancePreTaxWageDed", "  Pre-tax wage deduction", PositiveDecimalRow, "TOC_Health_insurance", healthInsRow);
            addInputRow("MonthlyHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Monthly", PositiveDecimalRow, "TOC_Health_insurance", hiaPreTaxWageRow);
            addInputRow("AnnualHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Annual", PositiveDecimalRow, "TOC_Health_insurance", hiaPreTaxWageRow);
            addInputRow("WeeklyHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Weekly", PositiveDecimalRow, "TOC_Health_insurance", hiaPreTaxWageRow);
            addInputRow("BiWeeklyHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Bi-Weekly", PositiveDecimalRow, "TOC_Health_insurance", hiaPreTaxWageRow);
            addInputRow("SemiMonthlyHealthInsurancePreTaxWageDed", labelAlignmentLevel2 + "Semi-Monthly", PositiveDecimalRow, "TOC_Health_insurance", hiaPreTaxWageRow);
            addInputRow("HealthInsuranceWageDed", "  Wage deduction", PositiveDecimalRow, "TOC_Health_insurance", healthInsRow);

            // A single top-level row kept in a field; nothing is nested under it.
            mQbidRow = addInputRow("QualifiedBusinessIncomeDeduction", "Qualified Business Income Deduction", PositiveDecimalRow, "TOC_QBID");

            // The itemized children carry TOC keys different from the parent's, and two of them
            // share one key. The state tax option row builds its RowCreationInfo inline because no
            // other row uses that enum type.
            TreeDataRow mfItemizedDeductionsRow = addInputRow("SuperItemizedDeductions", "Itemized deductions", PositiveDecimalRow, "TOC_Itemized_deductions");
            addInputRow("MedicalExpenses", "  Other medical expenses", PositiveDecimalRow, "TOC_Other_medical_expenses", mfItemizedDeductionsRow);
            addInputRow("PropertyTax", "  Property tax expenses", PositiveDecimalRow, "TOC_Prop_tax_expenses", mfItemizedDeductionsRow);
            addInputRow("DeductibleInterestExpense", "  Deductible interest expense", PositiveDecimalRow, "TOC_Ded_interest_expense", mfItemizedDeductionsRow);
            addInputRow("CharitableContributions", "  Charitable contribution", PositiveDecimalRow, "TOC_Contribution_deduction", mfItemizedDeductionsRow);
            addInputRow("MiscellaneuosItemizedDeductions", "  Miscellaneous itemized", PositiveDecimalRow, "TOC_Miscellaneous_itemized", mfItemizedDeductionsRow);
            addInputRow("CaAdjustmentToItemizedDeductions", "  Ca. itemized deduction adj", DecimalRow, "TOC_Ca_itemized_ded", mfItemizedDeductionsRow);
            addInputRow("StateSalesTaxDeductionOption", "  State tax deduction option", new RowCreationInfo(typeof(west.tax.us.StateSalesTaxDeductionOption)), "TOC_Sales_tax_deduction", mfItemizedDeductionsRow);
            addInputRow("CaStateSalesTaxPaid", "  State sales tax paid", DecimalRow, "TOC_Miscellaneous_itemized", mfItemizedDeductionsRow);

            // Union dues repeat the pattern of a total row with five positive-only period children
            // under it, taking the Level1 prefix at one level of nesting.
            TreeDataRow requiredDuesRow = addInputRow("RequiredUnionDues", "Required union dues", PositiveDecimalRow, "TOC_Required_union_dues");
            addInputRow("MonthlyRequiredUnionDues", labelAlignmentLevel1 + "Monthly", PositiveDecimalRow, "TOC_Required_union_dues", requiredDuesRow);
            addInputRow("AnnualRequiredUnionDues", labelAlignmentLevel1 + "Annual", PositiveDecimalRow, "TOC_Required_union_dues", requiredDuesRow);
            addInputRow("WeeklyRequiredUnionDues", labelAlignmentLevel1 + "Weekly", PositiveDecimalRow, "TOC_Required_union_dues", requiredDuesRow);
            addInputRow("BiWeeklyRequiredUnionDues", labelAlignmentLevel1 + "Bi-Weekly", PositiveDecimalRow, "TOC_Required_union_dues", requiredDuesRow);
            addInputRow("SemiMonthlyRequiredUnionDues", labelAlignmentLevel1 + "Semi-Monthly", PositiveDecimalRow, "TOC_Required_union_dues", requiredDuesRow);

            addInputRow("CreditForSickLeave", "Credit for Paid Sick and Family Leave", PositiveDecimalRow, "TOC_Credit_For_Sick_Leave");

            // Mandatory retirement nests two contribution rows, qualified and nonqualifying, and
            // each has its own five period children. Those period rows sit two levels below the
            // top and take the Level2 prefix.
            TreeDataRow mandatoryRetireRow = addInputRow("SuperMandatoryRetirementContributions", "Mandatory retirement", PositiveDecimalRow, "TOC_Mandatory_retirement");
            TreeDataRow qualRetirementRow = addInputRow("MandatoryRetirementContributions", "  Qualified adjustment to income", PositiveDecimalRow, "TOC_Mandatory_retirement", mandatoryRetireRow);
            addInputRow("MonthlyMandatoryRetirementContributions", labelAlignmentLevel2 + "Monthly", PositiveDecimalRow, "TOC_Mandatory_retirement", qualRetirementRow);
            addInputRow("AnnualMandatoryRetirementContributions", labelAlignmentLevel2 + "Annual", PositiveDecimalRow, "TOC_Mandatory_retirement", qualRetirementRow);
            addInputRow("WeeklyMandatoryRetirementContributions", labelAlignmentLevel2 + "Weekly", PositiveDecimalRow, "TOC_Mandatory_retirement", qualRetirementRow);
            addInputRow("BiWeeklyMandatoryRetirementContributions", labelAlignmentLevel2 + "Bi-weekly", PositiveDecimalRow, "TOC_Mandatory_retirement", qualRetirementRow);
            addInputRow("SemiMonthlyMandatoryRetirementContributions", labelAlignmentLevel2 + "Semi-monthly", PositiveDecimalRow, "TOC_Mandatory_retirement", qualRetirementRow);
            TreeDataRow nqualRetirementRow = addInputRow("NonQualMandatoryRetirementContributions", "  Nonqualifying contributions", PositiveDecimalRow, "TOC_Mandatory_retirement", mandatoryRetireRow);
            addInputRow("MonthlyNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Monthly", PositiveDecimalRow, "TOC_Mandatory_retirement", nqualRetirementRow);
            addInputRow("AnnualNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Annual", PositiveDecimalRow, "TOC_Mandatory_retirement", nqualRetirementRow);
            addInputRow("WeeklyNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Weekly", PositiveDecimalRow, "TOC_Mandatory_retirement", nqualRetirementRow);
            addInputRow("BiWeeklyNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Bi-weekly", PositiveDecimalRow, "TOC_Mandatory_retirement", nqualRetirementRow);
            addInputRow("SemiMonthlyNonQualMandatoryRetirementContributions", labelAlignmentLevel2 + "Semi-monthly", PositiveDecimalRow, "TOC_Mandatory_retirement", nqualRetirementRow);

            // The hardship parent is kept in a field and is signed, while its numeric children are
            // positive-only. The factor uses the three-decimal format, so 0.6667 shows as "0.667".
            mHardshipRow = addInputRow("SuperHardshipDeduction", "Hardship deductions", DecimalRow, "TOC_Hardship_deduction");
            addInputRow("HardshipChildrenFactor", "  Hardship factor", PositiveDouble3dpRow, "TOC_Hardship_Factor", mHardshipRow);
            // The calculated-maximum row nests under the hardship-kids amount, one level below the
            // other hardship children, and is kept in its own field.
            TreeDataRow hardshipFactorRow = addInputRow("HardshipDeduction", "  $$$ for hardship kids", PositiveDecimalRow, "TOC_Money_hardship_kids", mHardshipRow);
            mMaxHardshipRow = addInputRow("HardshipDeductionCalc", "    Calculated max deduction", PositiveDecimalRow, "TOC_Hardship_deduction", hardshipFactorRow);
            addInputRow("ExtraordinaryHealthExpenses", "  Extraordinary health expenses", PositiveDecimalRow, "TOC_Extraordinary_medical", mHardshipRow);
            addInputRow("UninsuredCatastrophicLosses", "  Uninsured catastrophic losses", PositiveDecimalRow, "TOC_Uninsured_catastrophic", mHardshipRow);
            // A bool child of the hardship parent, created after the amount rows it sits beside.
            addInputRow("CalculateHardshipDeduction", "  Use calculated hardship", BoolRow, "TOC_Use_Calc_Hardship", mHardshipRow);

            // All five guideline-adjustment children are positive-only and share the parent's TOC
            // key.
            TreeDataRow mfOtherGuidelineDeductionsRow = addInputRow("SuperOtherGuidelineDeductions", "Other guideline adjustments", PositiveDecimalRow, "TOC_Other_guideline_deductions");
            addInputRow("JobRelatedExpenses", "  Necessary job-related expenses", PositiveDecimalRow, "TOC_Other_guideline_deductions", mfOtherGuidelineDeductionsRow);
            addInputRow("OtherGdlDeductions", "  Other discretionary deductions", PositiveDecimalRow, "TOC_Other_guideline_deductions", mfOtherGuidelineDeductionsRow);
            addInputRow("NondeductibleSpousalSupportPaid", "  Non-tax deduct. support, other relationship", PositiveDecimalRow, "TOC_Other_guideline_deductions", mfOtherGuidelineDeductionsRow);
            addInputRow("SsDiscretionaryGdlDeduction", "  SS-only deduction", PositiveDecimalRow, "TOC_Other_guideline_deductions", mfOtherGuidelineDeductionsRow);
            addInputRow("DisallowedBusinessDeduction", "  Disallowed business deductions/expenses", PositiveDecimalRow, "TOC_Other_guideline_deductions", mfOtherGuidelineDeductionsRow);

            // The AMT parent is signed, and its children choose positive-only or signed rows item
            // by item. All of them share the TOC_AMT_Info key.
            TreeDataRow mfAmtInfo = addInputRow("SuperAmtInfo", "AMT Info (IRS Form 6251)", DecimalRow, "TOC_AMT_Info");
            addInputRow("AmtMortgageInterestAjustment", "  Certain interest on home mortgage", PositiveDecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtInvestmentInterestExpense", "  Investment interest expense adjustment", DecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtPost1986Depreciation", "  Post-1986 depreciation", DecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtOtherAdjustments", "  Adjusted gain or loss", DecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtExcerciseOfIso", "  Incentive stock options", PositiveDecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtPassiveActivities", "  Passive activities", DecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtEstatesAndTrusts", "  Estates and trusts. Sched K-1 (Form 1041)", DecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtPrivateActivityBondInterest", "  Tax-exempt interest from PAB", PositiveDecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtResearchAndExperimentalCosts", "  Research and experimental costs", DecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("AmtForeignTaxCredit", "  Foreign tax credit", PositiveDecimalRow, "TOC_AMT_Info", mfAmtInfo);

            // The net operating loss row is both a child of the AMT parent and the parent of the
            // Ca. AMT net operating loss adjustment. The income exclusion after it is the only row
            // given NegativeDecimalRow's sign rule.
            TreeDataRow noi = addInputRow("AmtNetOperatingLossDeduction", "  AMT net operating loss deduction", PositiveDecimalRow, "TOC_AMT_Info", mfAmtInfo);
            addInputRow("CaAmtNetOperatingLoss", "    Ca. AMT net operating loss adjustment", PositiveDecimalRow, "TOC_AMT_Info", noi);
            addInputRow("CaAmtIncomeExclusion", "  Ca. AMT Income Exclusion", NegativeDecimalRow, "TOC_AMT_Info", mfAmtInfo);

            // The three add-on rows are kept in fields and nest under the add-ons parent. The TANF
            // row after them is top-level again because it passes no parent.
            TreeDataRow addonsBranch = addInputRow("Addons", "Child support add-ons", PositiveDecimalRow, "TOC_Child_support_add");
            mCcAddonsRow = addInputRow("ChildCareAddons", "  Child care: kids this relationship (Mandatory)", PositiveDecimalRow, "TOC_Child_support_add", addonsBranch);
            mUninsHealthAddonsRow = addInputRow("UninsuredHealthAddons", "  Uninsured health expenses (Mandatory)", PositiveDecimalRow, "TOC_Child_support_add", addonsBranch);
            mTravelAddonsRow = addInputRow("TravelAddons", "  Visits, school & travel expenses (Discretionary)", PositiveDecimalRow, "TOC_Child_support_add", addonsBranch);
            addInputRow("ChildSupportOutReceived", "TANF, SSI, and CS received", DecimalRow, "TOC_TANF_plus_CS_received");

            // Columns are sized after the last row is added and before EndInit, so the sizing sees
            // the full row set.
            ResizeCaseDataGridColumns(TraditionalCaseDataGrid);

            TraditionalCaseDataGrid.EndInit();

            // Striping runs after EndInit, over the finished set of rows.
            stripeGrid(TraditionalCaseDataGrid);

            // The last step, so the change events paused at the start come back only once the grid
            // is fully built.
            ResumeChangeEvents();
        }
        #endregion
    }
}

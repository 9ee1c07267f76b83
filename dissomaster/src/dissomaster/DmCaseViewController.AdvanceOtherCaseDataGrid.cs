/*
 * Builds the row layout of AdvanceOtherCaseDataGrid, a tree of per-partner entries for other
 * taxable and nontaxable income, support paid to other relationships, other guideline deductions,
 * and assistance and support received. Each row comes from one addPartnersRow call that takes a
 * field name, a display label, a RowCreationInfo giving the value type and allowed range, and a
 * TOC_ string. Group rows are kept in local variables and passed as the last argument of the calls
 * that follow. Change events stay suspended and the grid stays inside BeginInit/EndInit while the
 * rows are added.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using System.Windows.Forms;

using Xceed.Grid;

using west;
using west.forms;
using west.grid;



namespace dissomaster
{
	public partial class DmCaseViewController : DmControllerBase
	{
        /// <summary>
        /// Adds every row in a fixed display order, so moving a call moves that row in the grid. A
        /// child row must be added after the group row it names, because it needs that row's
        /// variable.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void initAdvanceOtherCaseDataGrid()
        {
            // Paired with ResumeChangeEvents at the very end, so nothing is raised while rows are
            // still being added. Any early return added between them must also resume events.
            SuspendChangeEvents();

            // genericInit and every row addition run inside this BeginInit, and EndInit closes the
            // bracket only after the columns are resized.
            AdvanceOtherCaseDataGrid.BeginInit();
            genericInit(AdvanceOtherCaseDataGrid);

            // Each RowCreationInfo pairs a value type with an optional AllowableValues limit, and
            // one instance is shared by every row built with it.
            RowCreationInfo rowCreationInfoStringType = new RowCreationInfo(typeof(string));
            RowCreationInfo rowCreationInfoBoolType = new RowCreationInfo(typeof(bool));
            // PositiveNumeric limits the values allowed in the rows built with this descriptor.
            RowCreationInfo rowCreationInfoIntType = new RowCreationInfo(typeof(int), RowCreationInfo.AllowableValues.PositiveNumeric);

            RowCreationInfo rowCreationInfoDecimalType = new RowCreationInfo(typeof(decimal));
            RowCreationInfo rowCreationInfoDecimalTypePositive = new RowCreationInfo(typeof(decimal), RowCreationInfo.AllowableValues.PositiveNumeric);
            // NegativeNumberic is the enum member's own spelling, and the call must keep it.
            RowCreationInfo rowCreationInfoDecimalTypeNegative = new RowCreationInfo(typeof(decimal), RowCreationInfo.AllowableValues.NegativeNumberic);

            RowCreationInfo rowCreationInfoDoubleTypeDisplayOnly = new RowCreationInfo(typeof(double));
            RowCreationInfo rowCreationInfoRoleDisplayOnly = new RowCreationInfo(typeof(CaseRole));

            // The same "#0.##" pattern sets both the display format and the edit format. With it,
            // 3.456 shows as "3.46" and 5 shows as "5", since # drops trailing zeros and 0 keeps
            // at least one integer digit.
            rowCreationInfoDoubleTypeDisplayOnly.FormatSpecifier = rowCreationInfoDoubleTypeDisplayOnly.EditFormatSpecifier = "#0.##";

            RowCreationInfo rowCreationInfoDoubleTypeEditableS = new RowCreationInfo(typeof(double));
            // "#0.###" allows up to three decimals, so 1.23456 formats as "1.235" and 2.5 as
            // "2.5".
            rowCreationInfoDoubleTypeEditableS.EditFormatSpecifier = "#0.###";
            rowCreationInfoDoubleTypeEditableS.FormatSpecifier = "#0.###";

            RowCreationInfo rowCreationInfoDoubleTypeEditablePositiveS = new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric);
            rowCreationInfoDoubleTypeEditablePositiveS.EditFormatSpecifier = "#0.##";
            rowCreationInfoDoubleTypeEditablePositiveS.FormatSpecifier = "#0.##";

            RowCreationInfo rowCreationInfoDoubleTypeEditablePositiveDisplaySpecialS = new RowCreationInfo(typeof(double), RowCreationInfo.AllowableValues.PositiveNumeric);
            rowCreationInfoDoubleTypeEditablePositiveDisplaySpecialS.EditFormatSpecifier = "#0.###";
            rowCreationInfoDoubleTypeEditablePositiveDisplaySpecialS.FormatSpecifier = "#0.###";

            RowCreationInfo rowCreationInfoDateType = new RowCreationInfo(typeof(DateTime));

            // This call has no parent argument, so it creates a top-level row. Its return value is
            // the group that the income rows down to MiscTaxableIncome are attached to.
            TreeDataRow SuperOtherTaxableIncomeRow = addPartnersRow(AdvanceOtherCaseDataGrid, "SuperOtherTaxableIncome", "Other taxable income", rowCreationInfoDecimalType, "TOC_Other_taxable_income");

            // This row is both a child of SuperOtherTaxableIncomeRow and the parent of the next
            // three rows. The leading spaces in the labels show the depth, two per level.
            TreeDataRow TotalShortTermCapitalGainStart = addPartnersRow(AdvanceOtherCaseDataGrid, "TotalShortTermCapitalGain", "  Short-term capital gains (Schedule D)", rowCreationInfoDecimalType, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "ShortTermCapitalGain", "    Total lines 1 through 4", rowCreationInfoDecimalType, "TOC_Other_taxable_income", TotalShortTermCapitalGainStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "ShortTermK1Gain", "    Line 5 (from K-1)", rowCreationInfoDecimalType, "TOC_Other_taxable_income", TotalShortTermCapitalGainStart);
            // The loss carryover uses the unrestricted decimal type, so the grid itself does not
            // enforce the "positive number" asked for in the label.
            addPartnersRow(AdvanceOtherCaseDataGrid, "ShortTermLossCarryOver", "    Loss carryover (enter as positive number)", rowCreationInfoDecimalType, "TOC_Other_taxable_income", TotalShortTermCapitalGainStart);

            // This group mirrors the short-term block above, with five detail rows under it.
            TreeDataRow TotalLongTermCapitalGainStart = addPartnersRow(AdvanceOtherCaseDataGrid, "TotalLongTermCapitalGain", "  Long-term capital gains (Schedule D)", rowCreationInfoDecimalType, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "LongTermCapitalGain", "    Total lines 8 through 11", rowCreationInfoDecimalType, "TOC_Other_taxable_income", TotalLongTermCapitalGainStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "LongTermK1Gain", "    Line 12 (from K-1)", rowCreationInfoDecimalType, "TOC_Other_taxable_income", TotalLongTermCapitalGainStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "LongTermCapitalDistributions", "    Capital gain distributions", rowCreationInfoDecimalType, "TOC_Other_taxable_income", TotalLongTermCapitalGainStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "LongTermLossCarryOver", "    Loss carryover (enter as positive number)", rowCreationInfoDecimalType, "TOC_Other_taxable_income", TotalLongTermCapitalGainStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "UnrecapturedSec1250Gain", "    Unrecaptured Sec 1250 gain", rowCreationInfoDecimalType, "TOC_Other_taxable_income", TotalLongTermCapitalGainStart);

            addPartnersRow(AdvanceOtherCaseDataGrid, "OtherGains", "  Other Gains (and losses) from Form 4797", rowCreationInfoDecimalType, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);

            // Dividends and the four rows after OrdinaryDividendsStart use
            // rowCreationInfoDecimalTypePositive, so those amounts are limited to PositiveNumeric.
            TreeDataRow OrdinaryDividendsStart = addPartnersRow(AdvanceOtherCaseDataGrid, "OrdinaryDividends", "  Ordinary dividends", rowCreationInfoDecimalTypePositive, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "QualifiedDividends", "    Qualified dividends", rowCreationInfoDecimalTypePositive, "TOC_Other_taxable_income", OrdinaryDividendsStart);

            addPartnersRow(AdvanceOtherCaseDataGrid, "TaxableInterest", "  Taxable interest received", rowCreationInfoDecimalTypePositive, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "SocialSecurityBenefits", "  Social Security received", rowCreationInfoDecimalTypePositive, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "UnemploymentCompensation", "  Unemployment compensation", rowCreationInfoDecimalTypePositive, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "OperatingLosses", "  Operating losses", rowCreationInfoDecimalTypePositive, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);

            // Unlike OperatingLosses just above, this adjustment uses the unrestricted decimal
            // type.
            addPartnersRow(AdvanceOtherCaseDataGrid, "CaNetOperatingLoss", "  Ca. operating loss adj", rowCreationInfoDecimalType, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);

            // The two portion rows sit under this row, each with its own field name, and both
            // allow any decimal.
            TreeDataRow RoyaltiesEtcIncomeStart = addPartnersRow(AdvanceOtherCaseDataGrid, "RoyaltiesEtcIncome", "  Royalties, partnerships, S corporations, trusts, etc.", rowCreationInfoDecimalType, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "RoyaltiesEtcIncomeSEtaxable", "    Portion subject to SE tax", rowCreationInfoDecimalType, "TOC_Other_taxable_income", RoyaltiesEtcIncomeStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "RoyaltiesEtcIncomePassive", "    Portion subject to NII tax", rowCreationInfoDecimalType, "TOC_Other_taxable_income", RoyaltiesEtcIncomeStart);

            addPartnersRow(AdvanceOtherCaseDataGrid, "RentalIncome", "  Rental income", rowCreationInfoDecimalType, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "MiscTaxableIncome", "  Misc ordinary taxable income", rowCreationInfoDecimalType, "TOC_Other_taxable_income", SuperOtherTaxableIncomeRow);

            // This starts a second top-level group. Its children each pass their own TOC_ string
            // instead of repeating the parent's, as the taxable-income rows do.
            TreeDataRow SuperNontaxableIncomeRow = addPartnersRow(AdvanceOtherCaseDataGrid, "SuperNontaxableIncome", "Other nontaxable income", rowCreationInfoDecimalType, "TOC_Other_nontaxable_income");
            addPartnersRow(AdvanceOtherCaseDataGrid, "ImputedIncomeForCs", "  Imputed income for CS", rowCreationInfoDecimalType, "TOC_Significant_other_new", SuperNontaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "TaxExemptInterest", "  Tax-exempt interest", rowCreationInfoDecimalType, "TOC_Tax_exempt_interest", SuperNontaxableIncomeRow);
            addPartnersRow(AdvanceOtherCaseDataGrid, "MiscNonTaxableIncome", "  Depreciation and other", rowCreationInfoDecimalType, "TOC_Dep_or_other_nontaxable", SuperNontaxableIncomeRow);

            // These three rows pass no parent and so sit at the top level. Each takes
            // positive-only decimal values.
            addPartnersRow(AdvanceOtherCaseDataGrid, "MaritalSupportOutPaid", "SS paid, other marriages", rowCreationInfoDecimalTypePositive, "TOC_SS_paid_other_marriage");
            addPartnersRow(AdvanceOtherCaseDataGrid, "PartnerSupportPaidOther", "Partner Support paid other partnerships", rowCreationInfoDecimalTypePositive, "TOC_Partner_Support_Paid_Other");
            addPartnersRow(AdvanceOtherCaseDataGrid, "ChildSupportOutPaid", "CS paid, other relationships", rowCreationInfoDecimalTypePositive, "TOC_CS_paid_other");

            //gather up deductions that come off of the overall payment to apply the guideline to
            TreeDataRow SuperOtherGuidelineDeductionsStart = addPartnersRow(AdvanceOtherCaseDataGrid, "SuperOtherGuidelineDeductions", "Other guideline adjustments", rowCreationInfoDecimalTypePositive, "TOC_Other_guideline_deductions");
            // The five deduction rows below all use the positive decimal type and share the
            // parent's TOC_ string.
            addPartnersRow(AdvanceOtherCaseDataGrid, "JobRelatedExpenses", "  Necessary job-related expenses", rowCreationInfoDecimalTypePositive, "TOC_Other_guideline_deductions", SuperOtherGuidelineDeductionsStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "OtherGdlDeductions", "  Other discretionary deductions", rowCreationInfoDecimalTypePositive, "TOC_Other_guideline_deductions", SuperOtherGuidelineDeductionsStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "NondeductibleSpousalSupportPaid", "  Non-tax deduct. support, other relationship", rowCreationInfoDecimalTypePositive, "TOC_Other_guideline_deductions", SuperOtherGuidelineDeductionsStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "SsDiscretionaryGdlDeduction", "  SS-only deduction", rowCreationInfoDecimalTypePositive, "TOC_Other_guideline_deductions", SuperOtherGuidelineDeductionsStart);
            addPartnersRow(AdvanceOtherCaseDataGrid, "DisallowedBusinessDeduction", "  Disallowed business deductions/expenses", rowCreationInfoDecimalTypePositive, "TOC_Other_guideline_deductions", SuperOtherGuidelineDeductionsStart);

            // This is the last row added and a top-level row. It uses the unrestricted decimal
            // type, unlike the support-paid rows.
            addPartnersRow(AdvanceOtherCaseDataGrid, "ChildSupportOutReceived", "TANF, SSI, and CS received", rowCreationInfoDecimalType, "TOC_TANF_plus_CS_received");

            // The columns are resized after the final row exists and before EndInit closes the
            // initialization bracket.
            ResizeCaseDataGridColumns(AdvanceOtherCaseDataGrid);
            AdvanceOtherCaseDataGrid.EndInit();

            // stripeGrid runs after EndInit, once the full row tree is in place.
            stripeGrid(AdvanceOtherCaseDataGrid);
            // Change events resume only here, as the last step, after the grid is fully built and
            // striped.
            ResumeChangeEvents();
        }

    }
}

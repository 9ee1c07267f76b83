/*
 * String keys that GenerateReport compares against each requested report type using case-sensitive
 * equality. The tax form keys are handled differently: GenerateReport splits them on '-' into a
 * set prefix ("gdl" or "prop") and a category instead of comparing them whole.
 */
namespace west.reports
{
    public class ReportsKeys
    {
   
        public static readonly string Findings = "findings";
        public static readonly string SupportOrder = "supportorder";
        public static readonly string SupportOrderProposed = "supportorderproposed";
        public static readonly string InputData = "inputdata";
        /// <summary>
        /// These two values are never compared whole. Their prefix selects guideline or proposed,
        /// and "TaxForms" enables both federal and state forms.
        /// </summary>
        public static readonly string TaxForms = "gdl-TaxForms";
        public static readonly string TaxFormsProposed = "prop-TaxForms";
        /// <summary>
        /// The value, not the field name, is what callers pass in, so this overtime key is spelled
        /// "p1MonthlyBonus".
        /// </summary>
        public static readonly string P1MonthlyOvertime = "p1MonthlyBonus";
        public static readonly string P2MonthlyOvertime = "p2MonthlyBonus";
        public static readonly string P1YearlyBonus = "p1YearlyBonus";
        public static readonly string P2YearlyBonus = "p2YearlyBonus";
        public static readonly string MonthlyTwoWayBonus = "monthlyTwoWayBonus";
        public static readonly string YearlyTwoWayBonus = "yearlyTwoWayBonus";
        public static readonly string DissoMasterScreen = "dissoMasterScreen";
        public static readonly string FormalReport = "formal";
        public static readonly string CaseNotes = "casenotes";
        public static readonly string ProgramSettings = "progsettings";
        public static readonly string VariationProposedReport = "variationProposed";
        public static readonly string VariationReport = "variationReport";
        public static readonly string ClientFinancialSummary = "clientFinancialSummary";
        public static readonly string MultiSummary = "multisummary";
        public static readonly string IncomeExpensesWorksheet = "IEworksheet";
        public static readonly string FL150 = "fl150";
        public static readonly string QbidWorksheetsReport = "qbidWorksheets";
        public static readonly string SmithOstlersBonus = "smithOstlerBonus";
    }
}

namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// A page of the FL-142 schedule of assets and debts.
    /// </summary>
    public class Form142 : FamilyLawFormBase
    {
        public Form142() : base()
        {
            FormNumber = FamilyLawFormNumber.FL142;
        }
    }
}

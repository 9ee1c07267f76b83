/*
 * Marks this page as form FL161; everything else comes from FamilyLawFormBase.
 */
namespace Propertizer.Presentation.ReportTemplates
{
    public class Form161 : FamilyLawFormBase
    {
        public Form161() : base()
        {
            FormNumber = FamilyLawFormNumber.FL161;
        }
    }
}

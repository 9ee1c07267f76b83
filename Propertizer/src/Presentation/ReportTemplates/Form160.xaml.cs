/*
 * Marks this page as form FL160; all totals and layout behaviour come from FamilyLawFormBase.
 */
namespace Propertizer.Presentation.ReportTemplates
{
    public class Form160 : FamilyLawFormBase
    {
        public Form160()
            : base()
        {
            FormNumber = FamilyLawFormNumber.FL160;
        }
    }
}

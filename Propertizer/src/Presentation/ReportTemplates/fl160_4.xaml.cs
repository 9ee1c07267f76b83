/*
 * A page of the FL-160 form whose layout comes from its XAML, built on the Form160 base.
 */
namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-160 page 4
    /// </summary>
    public partial class fl160_4 : Form160
    {
        public fl160_4() : base()
        {
            // Loads the page's XAML layout, after the Form160 base constructor has already run.
            InitializeComponent();
        }
    }
}

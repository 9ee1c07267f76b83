namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-160 page 1: caption and assets
    /// </summary>
    public partial class fl160_1 : Form160
    {
        public fl160_1() : base()
        {
            InitializeComponent();
        }
    }
}

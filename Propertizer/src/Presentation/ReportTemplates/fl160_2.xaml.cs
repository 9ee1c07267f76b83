namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-160 page 2: assets and totals
    /// </summary>
    public partial class fl160_2 : Form160
    {
        public fl160_2() : base()
        {
            InitializeComponent();
        }
    }
}

namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-142 page 3: assets and totals
    /// </summary>
    public partial class fl142_3 : Form142
    {
        public fl142_3() : base()
        {
            InitializeComponent();
        }
    }
}

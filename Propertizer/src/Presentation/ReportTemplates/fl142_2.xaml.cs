namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-142 page 2: assets
    /// </summary>
    public partial class fl142_2 : Form142
    {
        public fl142_2() : base()
        {
            InitializeComponent();
        }
    }
}

namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-142 continuation sheet
    /// </summary>
    public partial class fl142_cont : Form142
    {
        public fl142_cont() : base()
        {
            InitializeComponent();
        }
    }
}

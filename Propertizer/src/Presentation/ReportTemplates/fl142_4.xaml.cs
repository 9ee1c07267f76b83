namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-142 page 4: debts
    /// </summary>
    public partial class fl142_4 : Form142
    {
        public fl142_4() : base()
        {
            InitializeComponent();
        }
    }
}

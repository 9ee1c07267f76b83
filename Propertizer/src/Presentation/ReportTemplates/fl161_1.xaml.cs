namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-161 continuation of property declaration
    /// </summary>
    public partial class fl161_1 : Form161
    {
        public fl161_1() : base()
        {
            InitializeComponent();
        }
    }
}

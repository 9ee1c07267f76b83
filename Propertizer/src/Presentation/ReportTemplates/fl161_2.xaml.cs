namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-161 continuation of property declaration (back)
    /// </summary>
    public partial class fl161_2 : Form161
    {
        public fl161_2() : base()
        {
            InitializeComponent();
        }
    }
}

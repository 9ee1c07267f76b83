namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// FL-160 page 3: debts and totals
    /// </summary>
    public partial class fl160_3 : Form160
    {
        public fl160_3() : base()
        {
            InitializeComponent();
        }
    }
}

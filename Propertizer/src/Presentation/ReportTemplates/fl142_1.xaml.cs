namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// Interaction logic for fl142_1.xaml
    /// </summary>
    public partial class fl142_1 : Form142
    {
        public fl142_1() : base()
        {
            // Creates the named fields that getField and appendTextToTextBlock fill by name.
            InitializeComponent();
        }
    }
}

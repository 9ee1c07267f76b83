using System.Windows;

namespace Propertizer.Presentation.Views
{
    /// <summary>
    /// Propertizer evaluation: the licence dialog; a LicenseViewModel binds itself to it.
    /// </summary>
    public partial class LicenseDemoDialog : Window
    {
        public LicenseDemoDialog()
        {
            InitializeComponent();
        }
    }
}

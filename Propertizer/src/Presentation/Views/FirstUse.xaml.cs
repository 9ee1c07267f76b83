using System.Windows;

namespace Propertizer.Presentation.Views
{
    /// <summary>
    /// Welcome to Propertizer: the licence dialog; a LicenseViewModel binds itself to it.
    /// </summary>
    public partial class FirstUse : Window
    {
        public FirstUse()
        {
            InitializeComponent();
        }
    }
}

using System.Windows;

namespace Propertizer.Presentation.Views
{
    /// <summary>
    /// Splash screen showing the product and licence data of PropertizerApp.Global.
    /// </summary>
    public partial class SplashWithData : Window
    {
        public SplashWithData()
        {
            InitializeComponent();
        }
    }
}

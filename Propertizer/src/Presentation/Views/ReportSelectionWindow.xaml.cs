using System.Windows;

namespace Propertizer.Presentation.Views
{
    /// <summary>
    /// Chooses the parts of the printed report; the choices are kept in the settings.
    /// </summary>
    public partial class ReportSelectionWindow : Window
    {
        public ReportSelectionWindow()
        {
            InitializeComponent();
            DataContext = Properties.Settings.Default;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.Save();
            DialogResult = true;
        }
    }
}

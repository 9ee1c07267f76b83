using System.Windows;

namespace Propertizer.Presentation.Views
{
    /// <summary>
    /// Case dialog: parties, case information and attorney, bound to a CaseViewModel.
    /// </summary>
    public partial class CaseWindow : Window
    {
        public CaseWindow()
        {
            InitializeComponent();
        }
    }
}

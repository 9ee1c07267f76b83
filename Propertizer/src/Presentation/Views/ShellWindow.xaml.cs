using System.Windows;

namespace Propertizer.Presentation.Views
{
    /// <summary>
    /// Main window: the item list with its totals, bound to ShellViewModel.
    /// </summary>
    public partial class ShellWindow : Window
    {
        public ShellWindow()
        {
            InitializeComponent();
        }
    }
}

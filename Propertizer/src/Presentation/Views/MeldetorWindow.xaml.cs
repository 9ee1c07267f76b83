using System.Windows;

namespace Propertizer.Presentation.Views
{
    /// <summary>
    /// Meldetor worksheet of one item, bound to a MeldetorViewModel.
    /// </summary>
    public partial class MeldetorWindow : Window
    {
        public MeldetorWindow()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Waf.Applications;
using System.Windows;
using System.Xml.Serialization;
using Microsoft.Win32;
using Propertizer.Applications.Controllers;
using Propertizer.Applications.Helpers;
using Propertizer.Domain;
using Propertizer.Presentation.Views;

namespace Propertizer.Applications.ViewModels
{
    /// <summary>
    /// View model of the main window: the item list, the case files, the case dialog, the court
    /// forms and the printed report.
    /// </summary>
    public class ShellViewModel : ViewModelBase
    {
        public const string FileFilter = "Propertizer cases (*.prz)|*.prz|All files (*.*)|*.*";

        private static ShellViewModel instance;
        private readonly PropertizerModel model = PropertizerModel.Instance;
        private bool separatePaymentsIschecked;

        private ShellViewModel()
        {
            ItemList = new ItemListViewModel();
            model.PropertyChanged += (sender, e) => OnPropertyChanged(nameof(Title));
        }

        public static ShellViewModel Instance => instance ?? (instance = new ShellViewModel());

        public ItemListViewModel ItemList { get; }

        public string Title => "Propertizer - " + (string.IsNullOrEmpty(model.FileName) ? "Untitled" : Path.GetFileName(model.FileName));

        /// <summary>
        /// Shows the rows for payments between the parties' separate estates.
        /// </summary>
        public bool SeparatePaymentsIschecked
        {
            get => separatePaymentsIschecked;
            set
            {
                separatePaymentsIschecked = value;
                ItemList.SeparatePaymentsVisility = value ? Visibility.Visible : Visibility.Collapsed;
                OnPropertyChanged(nameof(SeparatePaymentsIschecked));
            }
        }

        /// <summary>
        /// Shows the pre-tax shares as percentages of the equity.
        /// </summary>
        public bool InPercentView
        {
            get => model.InPercentView;
            set
            {
                model.InPercentView = value;
                foreach (var row in ItemList.ItemViewModels)
                    row.OnPropertyChanged(string.Empty);
                ItemList.OnPropertyChanged(string.Empty);
                OnPropertyChanged(nameof(InPercentView));
            }
        }

        #region Files
        public DelegateCommand NewCommand => new DelegateCommand(() =>
        {
            OnCommandExecuting(this, "NewCommand");
            if (ChangesSavedOrNoChanges())
                model.New(Properties.Settings.Default.Attorney);
        });

        public DelegateCommand OpenCommand => new DelegateCommand(() =>
        {
            OnCommandExecuting(this, "OpenCommand");
            if (!ChangesSavedOrNoChanges()) return;
            var dialog = new OpenFileDialog { Filter = FileFilter, InitialDirectory = Properties.Settings.Default.DefaultDirectory };
            if (dialog.ShowDialog() == true)
                OpenFile(dialog.FileName);
        });

        public DelegateCommand SaveCommand => new DelegateCommand(() => { OnCommandExecuting(this, "SaveCommand"); Save(); });

        public DelegateCommand SaveAsCommand => new DelegateCommand(() => { OnCommandExecuting(this, "SaveAsCommand"); SaveAs(); });

        public DelegateCommand ExitCommand => new DelegateCommand(() => Application.Current.MainWindow.Close());

        /// <summary>
        /// Opens a case file; a file that can't be read is reported and the open case stays.
        /// </summary>
        public void OpenFile(string fileName)
        {
            try
            {
                model.Open(fileName);
                ItemList.SelectFirstItem();
            }
            catch (Exception e)
            {
                MessageBox.Show("Cannot open " + fileName + ": " + e.Message, "Propertizer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// True when the case may be closed: nothing changed, the user saved it, or the user chose
        /// not to. Cancel in the question or in the save dialog, or a failed save, gives false.
        /// </summary>
        public bool ChangesSavedOrNoChanges()
        {
            if (!model.HasChanges) return true;
            switch (MessageBox.Show("Save the changes to this case?", "Propertizer", MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
            {
                case MessageBoxResult.Yes: return Save();
                case MessageBoxResult.No: return true;
                default: return false;
            }
        }

        private bool Save()
        {
            if (string.IsNullOrEmpty(model.FileName)) return SaveAs();
            return SaveTo(model.FileName);
        }

        private bool SaveAs()
        {
            var dialog = new SaveFileDialog { Filter = FileFilter, DefaultExt = ".prz", InitialDirectory = Properties.Settings.Default.DefaultDirectory };
            if (dialog.ShowDialog() != true) return false;
            return SaveTo(dialog.FileName);
        }

        /// <summary>
        /// Writes the case; a file that can't be written is reported and gives false.
        /// </summary>
        private bool SaveTo(string fileName)
        {
            try
            {
                model.Save(fileName);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Cannot save " + fileName + ": " + e.Message, "Propertizer", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }
        #endregion

        #region Case dialog
        /// <summary>
        /// Edits parties, attorney and case information in the case dialog. The dialog edits the
        /// case in place; Cancel puts back what the case held when the dialog opened.
        /// </summary>
        public DelegateCommand CaseCommand => new DelegateCommand(() =>
        {
            OnCommandExecuting(this, "CaseCommand");
            var before = new PropertyCase { parties = model.partyInfo, attorney = model.attorney, caseInfo = model.caseInfo };
            string saved = ToXml(before);

            var caseViewModel = new CaseViewModel(model);
            var window = new CaseWindow { DataContext = caseViewModel, Owner = Application.Current.MainWindow };
            caseViewModel.OKButtonClicked += (s, e) =>
            {
                if (caseViewModel.Attorney.SaveAsDefaultIsChecked)
                    caseViewModel.Attorney.SaveAttorneyAsDefault();
                window.DialogResult = true;
            };
            caseViewModel.ApplyButtonClicked += (s, e) => RefreshCase();
            caseViewModel.CancelButtonClicked += (s, e) => window.DialogResult = false;

            if (window.ShowDialog() != true)
            {
                var restored = FromXml(saved);
                model.Case.parties = restored.parties;
                model.Case.attorney = restored.attorney;
                model.Case.caseInfo = restored.caseInfo;
            }
            RefreshCase();
        });

        private static readonly XmlSerializer caseSerializer = new XmlSerializer(typeof(PropertyCase));

        private static string ToXml(PropertyCase propertyCase)
        {
            using (var writer = new StringWriter())
            {
                caseSerializer.Serialize(writer, propertyCase);
                return writer.ToString();
            }
        }

        private static PropertyCase FromXml(string xml)
        {
            using (var reader = new StringReader(xml))
                return (PropertyCase)caseSerializer.Deserialize(reader);
        }

        private void RefreshCase()
        {
            model.OnPropertyChanged(string.Empty);
            foreach (var row in ItemList.ItemViewModels)
                row.OnPropertyChanged(string.Empty);
            ItemList.OnPropertyChanged(string.Empty);
        }
        #endregion

        #region Worksheet
        /// <summary>
        /// Values the selected item by a Meldetor worksheet.
        /// </summary>
        public DelegateCommand MeldetorCommand => new DelegateCommand(() =>
        {
            OnCommandExecuting(this, "MeldetorCommand");
            var row = ItemList.SelectedItem;
            var viewModel = new MeldetorViewModel(row.TheItem);
            var window = new MeldetorWindow { DataContext = viewModel, Owner = Application.Current.MainWindow };
            viewModel.FormSubmitted += argument => window.DialogResult = argument == "OK";
            window.ShowDialog();
            row.OnPropertyChanged(string.Empty);
        }, () => ItemList.SelectedItemNotNull);
        #endregion

        #region Forms and reports
        public DelegateCommand PrintPreviewCommand => new DelegateCommand(() =>
        {
            OnCommandExecuting(this, "PrintPreviewCommand");
            PrintController.PrintPreview();
        });

        /// <summary>
        /// Fills the FL-142 schedule of assets and debts and opens it.
        /// </summary>
        public DelegateCommand FL142Command => new DelegateCommand(() =>
        {
            OnCommandExecuting(this, "FL142Command");
            var form = new FL142();
            form.Populate();
            form.Open();
        });

        /// <summary>
        /// Fills the FL-160 property declaration, with FL-161 continuation pages as needed, and
        /// opens it.
        /// </summary>
        public DelegateCommand FL160Command => new DelegateCommand(() =>
        {
            OnCommandExecuting(this, "FL160Command");
            var form = new FL160();
            form.Populate();
            form.Open();
        });

        /// <summary>
        /// Fills FL-161 continuation pages with every item and opens them.
        /// </summary>
        public DelegateCommand FL161Command => new DelegateCommand(() =>
        {
            OnCommandExecuting(this, "FL161Command");
            var form = new FL161();
            form.Populate();
            form.Open();
        });
        #endregion
    }
}

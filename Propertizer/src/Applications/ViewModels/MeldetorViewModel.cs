using System.Waf.Applications;
using Propertizer.Domain;

namespace Propertizer.Applications.ViewModels
{
    /// <summary>
    /// Edits the Meldetor worksheet of one item on a copy. OK writes the copy back and values the
    /// item by the worksheet; Cancel drops the copy. Either raises FormSubmitted with "OK" or
    /// "Cancel".
    /// </summary>
    public class MeldetorViewModel : ViewModelBase
    {
        private readonly PropertyItem item;
        private readonly Meldetor worksheet;

        public event MeldetorWindowFormSubmissionHandler FormSubmitted;

        public MeldetorViewModel(PropertyItem item)
        {
            this.item = item;
            worksheet = (item.MeldetorProperty ?? new Meldetor()).Clone();
        }

        public string PropertyName => item.Name;

        /// <summary>
        /// The worksheet being edited, for the derived figures.
        /// </summary>
        public Meldetor Worksheet => worksheet;

        public decimal PurchaseFMV { get => worksheet.PurchaseFMV; set { worksheet.PurchaseFMV = value; OnPropertyChanged(string.Empty); } }
        public decimal PurchaseLoan { get => worksheet.PurchaseLoan; set { worksheet.PurchaseLoan = value; OnPropertyChanged(string.Empty); } }
        public decimal MarriageFMV { get => worksheet.MarriageFMV; set { worksheet.MarriageFMV = value; OnPropertyChanged(string.Empty); } }
        public decimal MarriageLoan { get => worksheet.MarriageLoan; set { worksheet.MarriageLoan = value; OnPropertyChanged(string.Empty); } }
        public decimal SeparationFMV { get => worksheet.SeparationFMV; set { worksheet.SeparationFMV = value; OnPropertyChanged(string.Empty); } }
        public decimal SeparationLoan { get => worksheet.SeparationLoan; set { worksheet.SeparationLoan = value; OnPropertyChanged(string.Empty); } }
        public decimal ValuationFMV { get => worksheet.ValuationFMV; set { worksheet.ValuationFMV = value; OnPropertyChanged(string.Empty); } }
        public decimal ValuationLoan { get => worksheet.ValuationLoan; set { worksheet.ValuationLoan = value; OnPropertyChanged(string.Empty); } }

        public DelegateCommand OKCommand => new DelegateCommand(() =>
        {
            item.MeldetorProperty = worksheet;
            item.fmvMethod = FMVMethod.FMVMeldetorWS;
            FormSubmitted?.Invoke("OK");
        });

        public DelegateCommand CancelCommand => new DelegateCommand(() => FormSubmitted?.Invoke("Cancel"));
    }
}

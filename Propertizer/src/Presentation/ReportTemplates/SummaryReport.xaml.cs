/*
 * Lays out the summary form with both parties' names and tax rates, which the constructor reads
 * straight from the PropertizerModel singleton. Create sets the data context and size after
 * construction, then Render forces layout so the form can be used without being shown.
 */
#region Using Directives

using System.Windows;
using System.Windows.Controls;
using Propertizer.Applications.ViewModels;
using Propertizer.Domain;
using Propertizer.Presentation.Controls;

#endregion

namespace Propertizer.Presentation.ReportTemplates
{
    public partial class SummaryReport : FamilyLawFormBase
    {

        #region Methods

        /// <summary>
        /// The constructor fills the text fields before DataContext is assigned, so those fields do
        /// not depend on o.
        /// </summary>
        internal static SummaryReport Create(object o , Size s )
        {
            return new SummaryReport { DataContext = o, Height = s.Height,Width = s.Width }.Render();
        }

        /// <summary>
        /// Defaults to the shell view model and the PORTRAIT size.
        /// </summary>
        internal static SummaryReport Create()
        {
            return Create(ShellViewModel.Instance , PORTRAIT );
        }
        #endregion
        #region Public Constructors

        public SummaryReport ()
        {
            InitializeComponent();

            p1Name.Text = PropertizerModel.Instance.Petitioner.FullName;
            p2Name.Text = PropertizerModel.Instance.Respondent.FullName;

            // The p2 format shows a rate as a percent with two decimals, so 0.2535 becomes 25.35%
            // under en-US.
            p1Fed.Text = PropertizerModel.Instance.Petitioner.federalIncomeTaxRate.ToString("p2");
            p2Fed.Text = PropertizerModel.Instance.Respondent.federalIncomeTaxRate.ToString("p2");

            p1State.Text = PropertizerModel.Instance.Petitioner.stateIncomeTaxRate.ToString("p2");
            p2State.Text = PropertizerModel.Instance.Respondent.stateIncomeTaxRate.ToString("p2");

            p1Stcg.Text = PropertizerModel.Instance.Petitioner.shortTermCapitalGainsRate.ToString("p2");
            p2Stcg.Text = PropertizerModel.Instance.Respondent.shortTermCapitalGainsRate.ToString("p2");

            p1Ltcg.Text = PropertizerModel.Instance.Petitioner.longTermCapitalGainsRate.ToString("p2");
            p2Ltcg.Text = PropertizerModel.Instance.Respondent.longTermCapitalGainsRate.ToString("p2");


            // With separate payments unchecked, the fourth grid row collapses to zero height but
            // stays in the grid.
            if (!ShellViewModel.Instance.SeparatePaymentsIschecked)

                SummaryGrid.RowDefinitions[3].Height = new GridLength(0);

        }

        #endregion

        #region Public Methods and Operators

        public SummaryReport Render()
        {
            Measure(new Size(Width,Height));
            Arrange(new Rect(new Size(Width,Height)));
            UpdateLayout();
            return this;
        }
        #endregion

    }
}

/*
 * Fills the report header with the model's file name and the application's report title.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Propertizer.Applications.Controllers;
using Propertizer.Domain;

#endregion

namespace Propertizer.Presentation.ReportTemplates
{
    public partial class ReportHeader:UserControl
    {
        #region Public Constructors

        public ReportHeader ()
        {
            PropertizerModel p = PropertizerModel.Instance;

            InitializeComponent();
            // A null and an empty FileName both give an empty string.
            FileName.Text =  string.IsNullOrEmpty( p.FileName)?string.Empty:p.FileName;
            // In the designer only a placeholder title is set, so PropertizerApp.Global is never
            // read there.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                ReportTitle.Text = "Propertizer XXXX-X";
                return;
            }

            ReportTitle.Text = PropertizerApp.Global.ReportTitle;
        }

        #endregion
    }
}

/*
 * Fills the report footer with the current local time and date and the licensed attorney's name.
 */
#region Using Directives

using System;
using System.Windows.Controls;
using Propertizer.Applications.Controllers;

#endregion

namespace Propertizer.Presentation.ReportTemplates
{
    public partial class ReportFooter:UserControl
    {
        #region Public Constructors

        public ReportFooter ()
        {
            InitializeComponent();

            TimeStamp.Text = DateTime.Now.ToShortTimeString();
            DateStamp.Text = DateTime.Now.ToShortDateString();

            // Any exception while reading the attorney name is swallowed, and that field keeps
            // whatever the XAML sets.
            try
            {
                LicensedAttorney.Text = PropertizerApp.Global.LicensedAttorney.FullName;
            }

                catch (Exception)
                {}

        }

        #endregion
    }
}

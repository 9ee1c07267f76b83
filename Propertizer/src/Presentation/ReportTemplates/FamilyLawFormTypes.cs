using System.Windows;
using System.Printing;
using Propertizer.Domain;


namespace Propertizer.Presentation.ReportTemplates
{
    public delegate void FamilyLawFormDelegate(FamilyLawFormBase form);
    /// <summary>
    /// Defines corresponding PDF Fillable forms based on California Judicial Council source data files
    /// <see cref="http://www.courts.ca.gov/28407.htm"/>
    /// </summary>
    public enum FamilyLawFormNumber
    {
        /// <summary>
        /// This is a different type from the Helpers enum of the same name, with only three
        /// members, so values cannot be cast between them by meaning.
        /// </summary>
        FL142,
        FL160,
        FL161
    }

}

/*
 * Declares two delegate types: one passes a sender and a command name, the other a single string
 * argument.
 */
using System.Windows;
using System.Windows.Controls;
using Propertizer.Domain;
using Propertizer.Presentation.ReportTemplates;
using Propertizer.Presentation.Views;
using System.Runtime.CompilerServices;

namespace Propertizer.Applications.ViewModels
{
    public delegate void CommandExecutingHandler(object sender, string commandName);
    
    
    public delegate void MeldetorWindowFormSubmissionHandler(string argument);
}

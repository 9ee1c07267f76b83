using System.ComponentModel;

namespace Propertizer.Applications.ViewModels
{
    /// <summary>
    /// Base of the view models: property change notification, and a notice before a command runs.
    /// An empty property name tells bound views that every property may have changed.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised by OnCommandExecuting with the name of the command about to run.
        /// </summary>
        public static event CommandExecutingHandler CommandExecuting;

        internal virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnCommandExecuting(object sender, string commandName)
        {
            CommandExecuting?.Invoke(sender, commandName);
        }
    }
}

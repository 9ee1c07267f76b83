// Stand-in for System.Waf.Applications.DelegateCommand of the System.Waf framework (not served):
// an ICommand that hands Execute and CanExecute on to delegates.

using System.Windows.Input;

namespace System.Waf.Applications
{
    /// <summary>
    /// Command whose Execute and CanExecute call the delegates given to the constructor. Without a
    /// CanExecute delegate the command can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Func<object, bool> canExecute;

        public DelegateCommand(Action execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
            : this(execute == null ? (Action<object>)null : p => execute(),
                   canExecute == null ? (Func<object, bool>)null : p => canExecute())
        {
        }

        public DelegateCommand(Action<object> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => canExecute == null || canExecute(parameter);

        /// <summary>
        /// Does nothing when CanExecute returns false.
        /// </summary>
        public void Execute(object parameter)
        {
            if (!CanExecute(parameter)) return;
            execute(parameter);
        }

        /// <summary>
        /// Tells bound controls to query CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}

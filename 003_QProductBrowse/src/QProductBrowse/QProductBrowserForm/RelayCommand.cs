/*
 * Implements ICommand by forwarding Execute and CanExecute to delegates given at construction; a
 * command built without a predicate can always run.
 */
using System;
using System.Windows.Input;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// View model command implemetation.
    /// </summary>
    public class RelayCommand : ICommand
    {
        readonly Action<object> _execute;
        readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Rises whenever CanExecute gets checked
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to WPF's CommandManager.RequerySuggested, so CanExecute is
            // rechecked whenever WPF requeries commands; this class never raises the event itself.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameters)
        {
            return _canExecute == null ? true : _canExecute(parameters);
        }

        public void Execute(object parameters)
        {
            _execute(parameters);
        }

    }
}

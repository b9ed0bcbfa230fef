/*
 * Wraps a delegate as an ICommand that is always enabled and passes the command parameter straight
 * to that delegate.
 */
using System;
using System.Windows.Input;

namespace DrareRa.Wpf.Extensions.Base
{
    /// <summary>
    /// A command that runs its action
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommandWithRS(Action<object> execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Handlers are thrown away, so bound controls never ask CanExecute again.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute(parameter);
    }
}

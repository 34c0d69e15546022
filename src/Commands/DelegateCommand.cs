/*
 * Adapts a pair of delegates to WPF's ICommand so view models can bind buttons and menu items to
 * plain methods without writing a command class for each action.
 */
using System;
using System.Windows.Input;

namespace TeaRoomMVVM.Commands
{
    /// <summary>
    /// Command that calls the given delegates; WPF asks CanExecute again whenever the CommandManager suggests it.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public DelegateCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// A handler added here goes to CommandManager.RequerySuggested. Listeners are told when
        /// WPF suggests a requery, not when the predicate's inputs change. To force an update, call
        /// CommandManager.InvalidateRequerySuggested.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate, the command is always enabled.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}

using System;
using System.Windows.Input;

namespace Common.Tools.Commands
{
    /// <summary>
    /// Command class
    /// </summary>
    public class ViewModelCommand : ICommand
    {
        /// <summary>
        /// Action for execution
        /// </summary>
        public Action ExecuteAction { get; set; }
        
        /// <summary>
        /// Function permit to execution
        /// </summary>
        public Func<bool> CanFunction { get; set; }
       
        /// <summary>
        /// Is execution possible
        /// </summary>
        /// <param name="parameter">n/a</param>
        /// <returns>true in case possible else false</returns>
        public bool CanExecute(object parameter)
        {
            // CanFunction must not be null; the single-argument constructor supplies one that
            // always returns true.
            return CanFunction();
        }

        /// <summary>
        /// It occures when the result of <see cref="CanExecute"/> may have changed
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // WPF re-queries CanExecute on its own input events; no custom raise exists, so state
            // changes elsewhere may need CommandManager.InvalidateRequerySuggested.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Executes action
        /// </summary>
        /// <param name="parameter">n/a</param>
        public void Execute(object parameter)
        {
            // The parameter is ignored; a null ExecuteAction throws here.
            ExecuteAction();
        }

        /// <summary>
        /// Ctor for command
        /// </summary>
        /// <param name="act">actyion for execution</param>
        /// <param name="f">Function permit to execution</param>
        public ViewModelCommand(Action act, Func<bool> f)
        {
            ExecuteAction = act;
            CanFunction = f;
        }

        /// <summary>
        /// Ctor for command with function default implementation will always allows to execution
        /// </summary>
        /// <param name="act">action for execution</param>
        public ViewModelCommand(Action act)
        {
            ExecuteAction = act;
            CanFunction = () => true;
        }
    }
}

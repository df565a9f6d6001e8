using System;
using System.Windows.Input;
using Common.Tools.Commands;

namespace Common.Tools
{
    /// <summary>
    /// Command whose CanExecute a view model can ask WPF to query again.
    /// </summary>
    public class DelegateCommand : ViewModelCommand
    {
        public DelegateCommand(Action act) : base(act)
        {
        }

        public void RaiseCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }
    }
}

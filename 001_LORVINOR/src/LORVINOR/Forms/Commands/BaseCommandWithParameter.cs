using System.Windows.Input;

namespace LORVINOR.Forms.Commands
{
    /// <summary>
    /// A command that runs its action with the parameter it is executed with.
    /// </summary>
    public class BaseCommandWithParameter(Action<object> execute) : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute(parameter);
    }
}

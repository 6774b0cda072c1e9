using System.Windows.Input;
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// A command that runs an asynchronous action; an exception it throws is logged and goes no further.
    /// </summary>
    public class AsyncCommand : ICommand
    {
        readonly Func<object, Task> _execute;

        public AsyncCommand(Func<Task> execute) : this(_ => execute())
        {
        }

        public AsyncCommand(Func<object, Task> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter)
        {
            try
            {
                await _execute(parameter);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Command failed");
            }
        }
    }
}

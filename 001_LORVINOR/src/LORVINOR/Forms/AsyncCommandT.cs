using System.Windows.Input;
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// An <see cref="AsyncCommand"/> whose action takes the command's parameter as a <typeparamref name="T"/>.
    /// </summary>
    public class AsyncCommand<T> : ICommand
    {
        readonly Func<T, Task> _execute;

        public AsyncCommand(Func<T, Task> execute)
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
                await _execute(parameter is T value ? value : default);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Command failed");
            }
        }
    }
}

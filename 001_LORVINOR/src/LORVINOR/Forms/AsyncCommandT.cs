namespace LORVINOR.Forms
{
    /// <summary>
    /// An <see cref="AsyncCommand"/> whose action takes the command's parameter as a <typeparamref name="T"/>.
    /// </summary>
    public class AsyncCommand<T> : AsyncCommand
    {
        public AsyncCommand(Func<T, Task> execute) : base(parameter => execute(parameter is T value ? value : default))
        {
        }
    }
}

namespace LORVINOR.Core.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Lets the task run on; a failure goes to the handler instead of being lost.
        /// </summary>
        public static async void Safe(this Task task, Action<Exception> onError)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                onError(ex);
            }
        }
    }
}

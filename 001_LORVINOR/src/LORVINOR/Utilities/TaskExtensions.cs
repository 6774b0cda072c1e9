using Serilog;

namespace LORVINOR.Utilities
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Lets the task run on without waiting for it; a failure is logged.
        /// </summary>
        public static void SafeFireAndForget(this Task task) =>
            task.ContinueWith(t => Log.Error(t.Exception, "Task failed"), TaskContinuationOptions.OnlyOnFaulted);
    }
}

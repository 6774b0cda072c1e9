using Serilog;

namespace BradeNor.Loggers
{
    /// <summary>
    /// Runs a piece of a page's work so that an exception in it is logged under the page's name and
    /// goes no further.
    /// </summary>
    public static class GlobalExceptionHandler
    {
        public static async Task TryExecuteAsync(Func<Task> action, string source)
        {
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "{Source} failed", source);
            }
        }

        public static void TryWrap(Action action, string source)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "{Source} failed", source);
            }
        }
    }
}

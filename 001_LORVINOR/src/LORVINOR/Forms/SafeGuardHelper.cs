using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Runs work on the main thread, where a failure is logged instead of ending the app.
    /// </summary>
    public class SafeGuardHelper
    {
        public static void InvokeOnMainDispatcher(Action action) => MainThread.BeginInvokeOnMainThread(() =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Log.Error(e, "Work on the main thread failed");
            }
        });

        /// <summary>
        /// The work runs on the main thread; the task ends with it.
        /// </summary>
        public async Task InvokeOnMainDispatcher(Func<Task> action)
        {
            try
            {
                await MainThread.InvokeOnMainThreadAsync(action);
            }
            catch (Exception e)
            {
                Log.Error(e, "Work on the main thread failed");
            }
        }
    }
}

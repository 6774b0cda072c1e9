using Serilog;

namespace LORVINOR.Core
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// Runs the action; an exception is logged and goes no further.
        /// </summary>
        public static void TryCatch(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Handled exception");
            }
        }
    }
}

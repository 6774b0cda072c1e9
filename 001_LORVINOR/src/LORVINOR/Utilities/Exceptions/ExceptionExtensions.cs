using Serilog;

namespace LORVINOR.Utilities.Exceptions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// What the app does with an error it goes on after: it logs it.
        /// </summary>
        public static void DefaultExceptionHandling(this Exception exception) => Log.Error(exception, "Handled exception");
    }
}

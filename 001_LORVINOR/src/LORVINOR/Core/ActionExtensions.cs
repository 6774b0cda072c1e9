using Serilog;

namespace LORVINOR.Core
{
    public static class ActionExtensions
    {
        /// <summary>
        /// Invokes the action; an exception is logged and goes no further.
        /// </summary>
        public static void SafeInvoke(this Action action) => ExceptionHandler.TryCatch(action);
    }
}

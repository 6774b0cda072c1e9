using Serilog;

namespace LORVINOR.Forms
{
    public static class Logger
    {
        public static void LogException(Exception exception) => Log.Error(exception, "Handled exception");
    }
}

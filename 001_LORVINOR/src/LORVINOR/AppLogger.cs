using Serilog;

namespace LORVINOR
{
    public static class AppLogger
    {
        public static void Debug(string message) => Log.Debug(message);
    }
}

namespace BradeNor.Extensions
{
    /// <summary>
    /// The app's log, as plain messages.
    /// </summary>
    public static class Log
    {
        public static void Info(string message) => Serilog.Log.Information(message);
    }
}

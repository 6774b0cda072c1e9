namespace BradeNor
{
    /// <summary>
    /// The app's log, for the pages that report errors of web content.
    /// </summary>
    public class LogMessenger
    {
        static readonly LogMessenger s_instance = new();

        public static LogMessenger Instance() => s_instance;

        public void LogError(string message) => Serilog.Log.Error(message);
    }
}

namespace LORVINOR.iOS.Services.Firebase
{
    /// <summary>
    /// The log of the app's Firebase services.
    /// </summary>
    static class Logging
    {
        public static void Log(Exception exception) => Serilog.Log.Error(exception, "Firebase");
    }
}

namespace LORVINOR.Utilities.Logging
{
    /// <summary>
    /// Reports errors the app goes on after, as crash reports without a crash.
    /// </summary>
    public static class Crashes
    {
        public static void SendCrash(Exception exception) => Serilog.Log.Error(exception, "Non-fatal error");
    }
}

namespace LORVINOR.Core
{
    public enum NativeExceptionCode
    {
        Unknown,
        DeviceSyncProhibitedBySystemRestrictions
    }

    /// <summary>
    /// A failure the platform reports, with its common code.
    /// </summary>
    public class NativeException(NativeExceptionCode commonCode, string message = null) : Exception(message)
    {
        public NativeExceptionCode CommonCode { get; } = commonCode;
    }

    /// <summary>
    /// Records what the member did for analytics.
    /// </summary>
    public static class TrackAnalyticsEventUseCase
    {
        public static void Execute(bool isInteraction, string category, string name, Dictionary<string, string> properties) =>
            Serilog.Log.ForContext("Analytics", true).Information("{Category} {Name} {Interaction} {@Properties}", category, name, isInteraction, properties);
    }
}

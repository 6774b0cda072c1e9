namespace LORVINOR.Core
{
    /// <summary>
    /// The named values sent with an analytics event.
    /// </summary>
    public class AnalyticsProperties : Dictionary<string, object>
    {
    }
}

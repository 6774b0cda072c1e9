namespace LORVINOR.Core
{
    /// <summary>
    /// The names of the properties that describe an error in analytics and crash reports.
    /// </summary>
    public static class AnalyticsCodes
    {
        public const string Type = "type";

        public const string StackTrace = "stack_trace";
    }
}

namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// A timed trace of a piece of work, for performance monitoring.
    /// </summary>
    public interface ITraceMetric
    {
        void Start(string traceName, Dictionary<string, string> attributes = null);

        void Stop(string traceName);
    }

    /// <summary>
    /// The timing of an HTTP request, for performance monitoring.
    /// </summary>
    public interface IHttpMetric
    {
        void Stop(string url, int responseCode);
    }
}

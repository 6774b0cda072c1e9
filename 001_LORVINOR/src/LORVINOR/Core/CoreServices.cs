using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The services that the app's core reaches without injection.
    /// </summary>
    public static class CoreServices
    {
        public static IntentManager IntentManager { get; } = new();

        public static UserPropertiesService Analytics { get; } = new();
    }

    /// <summary>
    /// Takes the app to what a link asks for. A link that arrives before the app's handler is set waits for it.
    /// </summary>
    public class IntentManager
    {
        Func<IReadOnlyDictionary<string, string>, Task> _handler;
        IReadOnlyDictionary<string, string> _pending;

        public void NavigateTo(Dictionary<string, string> parameters)
        {
            if (_handler is null)
                _pending = parameters;
            else
                _ = _handler(parameters);
        }

        /// <summary>
        /// Sets what handles links, and hands it the link that waited for it.
        /// </summary>
        public void SetHandler(Func<IReadOnlyDictionary<string, string>, Task> handler)
        {
            _handler = handler;
            if (_pending is { } pending)
            {
                _pending = null;
                _ = handler(pending);
            }
        }
    }

    /// <summary>
    /// The analytics properties kept for the member.
    /// </summary>
    public class UserPropertiesService
    {
        readonly Dictionary<string, string> _properties = new();

        public IReadOnlyDictionary<string, string> Properties => _properties;

        public void SetUserProperty(string name, string value) => _properties[name] = value;

        public void SyncInstanceId() => Log.Information("Analytics user properties: {@Properties}", _properties);

        /// <summary>
        /// Reports an error about what the app was handed.
        /// </summary>
        public Task TrackError(string value, Exception exception, LORVINOR.Models.ErrorOptions options)
        {
            Log.Error(exception, "Analytics error {Id} for {Value}", options?.Id, value);
            return Task.CompletedTask;
        }
    }
}

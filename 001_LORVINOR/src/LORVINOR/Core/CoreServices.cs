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

        public static PurchaseFlow PurchaseFlow { get; } = new();
    }

    /// <summary>
    /// The Black Card purchase that a link sent a visitor to make, until they are signed in.
    /// </summary>
    public class PurchaseFlow
    {
        IntentTypes? _bcPurchaseLink;

        /// <summary>
        /// Notes that a link of that type sent a visitor to buy a Black Card membership.
        /// </summary>
        public void StartBCPurchase(IntentTypes linkType) => _bcPurchaseLink = linkType;

        /// <summary>
        /// Whether a link of that type started a Black Card purchase that the signed-in member has made, so the link has
        /// nothing left to open. The purchase noted is forgotten either way.
        /// </summary>
        public Task<bool> TryToHandleBCPurchase(IntentTypes linkType)
        {
            var started = _bcPurchaseLink == linkType;
            _bcPurchaseLink = null;
            return Task.FromResult(started && BradeNor.DependencyContainer.Resolve<IUserManager>().CurrentUser.IsBlackCardMember(false));
        }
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

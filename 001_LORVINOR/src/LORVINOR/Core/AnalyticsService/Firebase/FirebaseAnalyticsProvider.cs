using System.Text.RegularExpressions;
using Firebase.CloudMessaging;

namespace LORVINOR.Core.AnalyticsService.Firebase
{
    /// <summary>
    /// Analytics through Firebase; each platform sends to its own Firebase SDK.
    /// </summary>
    public abstract class FirebaseAnalyticsProvider : IFirebaseAnalyticsProvider
    {
        const string EventProperty = "event";

        public abstract bool EnableFirebasePerformanceMonitoring { set; }

        /// <summary>
        /// This install's Firebase Cloud Messaging token; null until the device is registered for notifications.
        /// </summary>
        public Task<string> GetFcmTokenAsync() => Task.FromResult(Messaging.SharedInstance.FcmToken);

        protected abstract void PlatformTrackEvent(string eventKey, AnalyticsProperties properties);

        protected abstract void PlatformSetUserId(string userId);

        protected abstract void PlatformSetDefaultEventParameter(string key, string value);

        protected abstract void PlatformSetUserProperty(string key, string value);

        protected abstract void PlatformSetDefaultEventParameters(Dictionary<string, string> properties);

        protected abstract void PlatformResetAnalyticsData();

        /// <summary>
        /// The event's Firebase name (its "event" property) and its other properties, under names Firebase takes
        /// (letters, digits and underscores).
        /// </summary>
        protected static (string Identifier, Dictionary<string, string> Values) GetTranslatedPropertyInformation(AnalyticsProperties properties) =>
            (ToFirebaseName(properties.GetValueOrDefault(EventProperty)?.ToString()),
             properties.Where(p => p.Key != EventProperty && p.Value is not null).ToDictionary(p => ToFirebaseName(p.Key), p => p.Value.ToString()));

        static string ToFirebaseName(string name) => name is null ? null : Regex.Replace(name, "[^A-Za-z0-9_]", "_");
    }
}

using Foundation;

namespace LORVINOR.Core.Crashlytics
{
    /// <summary>
    /// What crash reports carry besides the crash: keys of the app's last calls.
    /// </summary>
    public interface ICrashlyticsService
    {
        void SetCustomKeys(IReadOnlyDictionary<string, string> keys);
    }

    /// <summary>
    /// Crash report keys through Firebase Crashlytics.
    /// </summary>
    public class CrashlyticsService : ICrashlyticsService
    {
        public void SetCustomKeys(IReadOnlyDictionary<string, string> keys)
        {
            var values = new NSMutableDictionary();
            foreach (var (key, value) in keys)
                values[new NSString(key)] = new NSString(value ?? string.Empty);
            global::Firebase.Crashlytics.Crashlytics.SharedInstance.SetCustomKeysAndValues(values);
        }
    }
}

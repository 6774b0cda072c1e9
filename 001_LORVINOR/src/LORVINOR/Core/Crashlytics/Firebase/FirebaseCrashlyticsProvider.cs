namespace LORVINOR.Core.Crashlytics.Firebase
{
    /// <summary>
    /// Crash reporting through Firebase: who the member is and the errors the app met, each platform
    /// recording them with its own Firebase SDK.
    /// </summary>
    public abstract class FirebaseCrashlyticsProvider
    {
        public void SetUserId(string userId) => PlatformSetUserId(userId);

        /// <summary>
        /// Records the error with the app logger's properties; a fatal one is an error the app could not go on after.
        /// </summary>
        public void TrackError(Exception ex, bool isFatal = false) => PlatformTrackError(ex, isFatal);

        protected abstract void PlatformSetUserId(string userId);

        protected abstract void PlatformTrackError(Exception ex, bool isFatal = false);
    }
}

namespace LORVINOR.Core.AnalyticsService.Apptentive
{
    /// <summary>
    /// Analytics through Apptentive; each platform sends to its own SDK.
    /// </summary>
    public abstract class ApptentiveAnalyticsProvider
    {
        protected abstract void SetUserDataInternal(string key, string value);

        protected abstract void TrackEventInternal(string eventName);
    }
}

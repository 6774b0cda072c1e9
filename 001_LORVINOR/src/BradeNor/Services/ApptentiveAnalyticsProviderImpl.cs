/*
 * Overrides the Apptentive analytics base hooks: setting user data has no effect here, and each
 * tracked event name is passed to a private native interaction-check method.
 */
using System;
using LORVINOR.Core.AnalyticsService.Apptentive;

namespace BradeNor.Services
{
    public class ApptentiveAnalyticsProviderImpl : ApptentiveAnalyticsProvider
    {
        protected override void SetUserDataInternal(string key, string value)
        {
        }

        protected override void TrackEventInternal(string eventName)
        {
            TrackCanShowInteractionNative(eventName);
        }

        private void EngageNative(string eventName, Action<bool> onCompletion)
        {
        }

        private void TrackCanShowInteractionNative(string eventName)
        {
        }
    }
}

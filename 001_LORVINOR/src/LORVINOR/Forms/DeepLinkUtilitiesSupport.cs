using BradeNor;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The steps of the flows that marketing messages start.
    /// </summary>
    public static class DynamicStaticCaptureFlowHandler
    {
        public static class CaptureFlowHandler
        {
            /// <summary>
            /// Records that the member acted on a marketing message (such as opening a push), under the
            /// message's tracking code, as an analytics event.
            /// </summary>
            public static void MarketingCloudSDK_ExecuteAction(string action, string trackingCode) =>
                Analytics.TrackEvent($"MarketingCloud {action}", new Dictionary<string, object> { { "externalTrackingCode", trackingCode } });
        }
    }

    /// <summary>
    /// Links that reach the app outside the link SDK's session.
    /// </summary>
    public static class BranchHelpers
    {
        /// <summary>
        /// The link goes where the link SDK's links go: the app's link handlers open its page.
        /// </summary>
        public static void ProcessLinkIntentForNativeNavigation(LinkIntent linkIntent) =>
            CoreServices.IntentManager.NavigateTo(new Dictionary<string, string> { { "~referring_link", linkIntent.Url } });
    }
}

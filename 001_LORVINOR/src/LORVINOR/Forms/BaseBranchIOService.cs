/*
 * Connects Branch deep-link sessions to the app's analytics and navigation, leaving platform
 * start-up to subclasses. Initialize marks the service initialised, runs feature registration and
 * object setup, then passes the configured Branch key to NativeInitialize. When a session
 * completes, campaign and Google Analytics 4 values from the link's control parameters are stored
 * as user properties. The same parameters are then sent to the intent manager for navigation, and
 * session errors are tracked with their code.
 */
using BranchSDK;
using LORVINOR.Core;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms;

public abstract partial class BaseBranchIOService : IBranchBUOSessionInterface
{
    protected static bool DebugEnabled = false;
    /// <summary>
    /// Control-parameter key names read from Branch links.
    /// </summary>
    public struct BranchProperty
    {
        public static string DeeplinkPath = "branch_deeplink_path";
        public static string WebOnly = "web_only";

        public static string GoogleAnalyticsUserId = "_ga_user_id";
        public static string GoogleAnalyticsClientId = "_ga_client_id";
        public static string GoogleAnalytics4InstanceId = "_ga4_instance_id";
        public static string GoogleAnalytics4UserId = "_ga4_user_id";
    }

    private const string KeyCampaign = "$utm_campaign";
    public string Campaign { get; }
    protected bool _isInitialized { get; set; }

    protected BaseBranchIOService()
    {
    }

    public void Initialize()
    {
        // The flag is set before native start-up, so it is already true even if NativeInitialize
        // throws.
        _isInitialized = true;

        RegisterBranchIOFeatures();
        InitializeBranchObjects();

        var key = PFConfigurationManager.GetAppSetting(Constants.Setting.BRANCH_IO_KEY);
        NativeInitialize(key);
    }

    protected abstract void NativeInitialize(string branchIOkey);

    public void InitSessionComplete(BranchUniversalObject buo, BranchLinkProperties blp)
    {
        // Campaign tracking runs first; for a link without parameters it also clears the
        // properties. Navigation then uses the same parameters.
        TrackCampaignData(blp.ControlParams);

        ProcessBranchLink(blp.ControlParams);
    }

    public void ProcessBranchLink(Dictionary<string, string> controlParams)
    {
        // A null or empty dictionary does nothing. Any non-empty one is navigated to even without
        // a deeplink path, which only decides whether the ping event is sent.
        if (controlParams is { Count: > 0 })
        {
            if (controlParams.TryGetValue(BranchProperty.DeeplinkPath, out var deeplinkPath))
            {
                Analytics.TrackEvent(AnalyticsDesignators.BRANCHIO_PING_EVENT, new Dictionary<string, object>() { { AnalyticsConstants.BRANCH_IO_PATH_PROP, deeplinkPath } });
            }

            CoreServices.IntentManager.NavigateTo(controlParams);
        }
    }

    private void TrackCampaignData(Dictionary<string, string> controlParams)
    {
        var instanceId = Analytics.CreateTrackingEventParameter(AnalyticsConstants.ANALYTICS_4_INSTANCE_ID, AnalyticsConstants.TYPE_USER_PROPERTY);
        var userId = Analytics.CreateTrackingEventParameter(AnalyticsConstants.ANALYTICS_4_USER_ID, AnalyticsConstants.TYPE_USER_PROPERTY);

        // Only keys that are present overwrite their property, so absent ones keep earlier values.
        // A null or empty dictionary resets all three to an empty string, and SyncInstanceId runs
        // in both cases.
        if (controlParams is { Count: > 0 })
        {
            if (controlParams.TryGetValue(KeyCampaign, out var campaign))
            {
                CoreServices.Analytics.SetUserProperty(AnalyticsConstants.USER_CAMPAIGN_PROP, campaign);
            }

            if (controlParams.TryGetValue(BranchProperty.GoogleAnalytics4InstanceId, out var instanceIdValue))
            {
                CoreServices.Analytics.SetUserProperty(instanceId, instanceIdValue);
            }

            if (controlParams.TryGetValue(BranchProperty.GoogleAnalytics4UserId, out var userIdValue))
            {
                CoreServices.Analytics.SetUserProperty(userId, userIdValue);
            }
        }
        else
        {
            CoreServices.Analytics.SetUserProperty(AnalyticsConstants.USER_CAMPAIGN_PROP, "");
            CoreServices.Analytics.SetUserProperty(instanceId, "");
            CoreServices.Analytics.SetUserProperty(userId, "");
        }

        CoreServices.Analytics.SyncInstanceId();
    }

    public void SessionRequestError(BranchError error)
    {
        // Only the error code is tracked, formatted as a string.
        Analytics.TrackEvent(AnalyticsDesignators.BRANCHIO_ERROR_EVENT, new Dictionary<string, object>() { { AnalyticsConstants.BRANCHIO_ERROR_CODE, $"{error.Code}" } });
    }
}

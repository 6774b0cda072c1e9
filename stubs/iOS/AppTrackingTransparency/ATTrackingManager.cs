// Stand-in for App Tracking Transparency: the user's answer comes from the setting
// IOS_HOST_TRACKING=authorized|denied; with no setting, asking is answered with denied.
namespace AppTrackingTransparency;

public enum ATTrackingManagerAuthorizationStatus : ulong { NotDetermined, Restricted, Denied, Authorized }

public static partial class ATTrackingManager
{
    public static ATTrackingManagerAuthorizationStatus TrackingAuthorizationStatus { get; private set; }

    public static void RequestTrackingAuthorization(Action<ATTrackingManagerAuthorizationStatus> completion)
    {
        if (TrackingAuthorizationStatus == ATTrackingManagerAuthorizationStatus.NotDetermined)
            TrackingAuthorizationStatus = Environment.GetEnvironmentVariable("IOS_HOST_TRACKING")?.ToLowerInvariant() == "authorized"
                ? ATTrackingManagerAuthorizationStatus.Authorized : ATTrackingManagerAuthorizationStatus.Denied;
        completion(TrackingAuthorizationStatus);
    }
}

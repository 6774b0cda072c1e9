// Stand-in for the iOS SDK's NSUserActivity: an activity the system hands the app (a universal link
// carries its URL in WebPageUrl).
namespace Foundation;

public partial class NSUserActivity : NSObject
{
    public NSUserActivity(string activityType) => ActivityType = activityType;
    public string ActivityType { get; }
    public NSUrl WebPageUrl { get; set; }
}

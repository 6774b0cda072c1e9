using Foundation;
using UIKit;

namespace LORVINOR.iOS.Services.Salesforce
{
    public static partial class MarketingCloudSdkInitializer
    {
        /// <summary>
        /// A link the marketing SDK opens (from a notification or an in-app message) opens the app as any link does.
        /// </summary>
        static void HandleUrl(string url) =>
            MauiUIApplicationDelegate.Current.OpenUrl(UIApplication.SharedApplication, new NSUrl(url), new NSDictionary());
    }
}

/*
 * Connects the marketing SDK's in-app message events and URL handling to this app. Initialize
 * builds one in-app delegate around the Salesforce service and one URL delegate, then hands both
 * to the shared SDK instance. Static fields hold the two delegates, so they stay referenced for
 * the life of the process.
 */
using System.Runtime.CompilerServices;

using Foundation;

using MarketingCloudSDK.Mellevex.iOS;

using LORVINOR.Core.Salesforce;


namespace LORVINOR.iOS.Services.Salesforce
{
    public partial class InAppMessageDelegate : MelleVexInAppMessageEventDelegate
    {
        private static InAppMessageDelegate inapDelegate;
        private static URLHandlingDelegate urlDelegate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize(ISalesforceService salesforceservice, bool isRunFromNotification)
        {
			// The explicit cast throws InvalidCastException if any other ISalesforceService
			// implementation is passed in.
			salesforceService = (SalesforceService) salesforceservice;
			InAppMessageDelegate.inapDelegate = new InAppMessageDelegate(salesforceService);
			// The flag for an app launched from a notification is stored in the URL delegate as
			// skipLink.
			InAppMessageDelegate.urlDelegate = new URLHandlingDelegate(isRunFromNotification);

			var melleVex = MelleVex.Shared;

			melleVex.Mp.UrlHandler = urlDelegate;
			melleVex.InApp.InAppMessageEventDelegate = inapDelegate;			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InAppMessageDelegate(SalesforceService sfService) =>
			this.sfService = sfService;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Sfmc_didCloseInAppMessage(NSDictionary message) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Sfmc_didShowInAppMessage(NSDictionary message) { }
    }

    public class URLHandlingDelegate : MelleVexURLHandlingDelegate
    {
        private bool skipLink;
        private const string PushOpenDirect = "openDirect";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public URLHandlingDelegate(bool skipFirstLink) =>
			skipLink = skipFirstLink;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Type(NSUrl url, string type) { }
    }
}

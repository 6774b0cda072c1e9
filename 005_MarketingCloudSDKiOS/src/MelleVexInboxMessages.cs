// The protocol interfaces of the SDK's inbox messages data source and delegate, which the marketing SDK's
// inbox shells (MarketingCloudSDK.cs) adopt and the first commit's definitions do not hold.
using ObjCRuntime;

namespace MarketingCloudSDK.Mellevex.iOS {
	interface IMelleVexInboxMessagesDataSource : INativeObject
	{
	}

	interface IMelleVexInboxMessagesDelegate : INativeObject
	{
	}
}

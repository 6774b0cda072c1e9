// API definition of the MelleVexEvent protocol, which 004's definitions name but the first commit's
// definitions do not hold.
using Foundation;
using ObjCRuntime;

namespace MarketingCloudSDK.Mellevex.iOS {
	// @protocol MelleVexEvent <NSObject>
	[Protocol]
	[BaseType (typeof (NSObject))]
	interface MelleVexEvent
	{
	}
}

// Stand-in for the deep-link SDK binding's generated types that its block trampolines name (the
// binding's classes themselves are not part of the first commit): the callback delegates and the
// two objects a share link is made of.
using Foundation;

namespace IOSNativeBranch
{
	public delegate void BNCServerCallback (NSDictionary data, NSError error);
	public delegate void callbackWithParams (NSDictionary parameters, NSError error);
	public delegate void callbackWithStatus (bool changed, NSError error);
	public delegate void callbackWithUrl (string url, NSError error);
	public delegate void callbackWithUrlAndSpotlightIdentifier (string url, string spotlightIdentifier, NSError error);

	public class BranchUniversalObject : NSObject { }

	public class BranchLinkProperties : NSObject { }
}

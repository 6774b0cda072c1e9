// Stand-in for WebKit's web view: it keeps the page it was asked to load; nothing is fetched or drawn.
using Foundation;
using UIKit;

namespace WebKit;

public partial class WKWebView : UIView
{
}

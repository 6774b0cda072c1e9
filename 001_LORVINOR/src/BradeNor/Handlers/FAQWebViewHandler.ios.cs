/*
 * Controls navigation in the web view: requests with no host, or to the appassets host, stay
 * inside the view. A request to any other host is cancelled and passed as an absolute URL to
 * WebHelper.OpenAbsoluteUrl.
 */
using Foundation;
using Microsoft.Maui.Platform;
using LORVINOR.Core;
using CoreGraphics;
using WebKit;

namespace BradeNor.Handlers;

public partial class FAQWebViewHandler : Microsoft.Maui.Handlers.WebViewHandler
{
    internal class CustomMauiWebViewNavigationDelegate : MauiWebViewNavigationDelegate
    {
        public CustomMauiWebViewNavigationDelegate(Microsoft.Maui.Handlers.IWebViewHandler handler) : base(handler)
        {
        }

        /// <summary>
        /// The Export binds this method to WebKit's navigation-decision selector. The decision
        /// handler is answered with Cancel before the URL is handed on.
        /// </summary>
        [Export("webView:decidePolicyForNavigationAction:decisionHandler:")]
        public void CustomDecidePolicy(WKWebView webView, WKNavigationAction navigationAction, Action<WKNavigationActionPolicy> decisionHandler)
        {
            if ((!string.IsNullOrWhiteSpace(navigationAction.Request.Url.Host)) && (!navigationAction.Request.Url.Host.Equals("appassets")))
            {
                decisionHandler(WKNavigationActionPolicy.Cancel);
                WebHelper.OpenAbsoluteUrl(new Uri(navigationAction.Request.Url.AbsoluteString));
            }
            else
            {
                base.DecidePolicy(webView, navigationAction, decisionHandler);
            }
        }
    }
}

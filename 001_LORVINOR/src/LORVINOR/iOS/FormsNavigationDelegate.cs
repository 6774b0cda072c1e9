/*
 * WebKit navigation delegate that allows every navigation and response, with one exception. A link
 * that asks for a new window, such as a target blank link, has no target frame; it is loaded into
 * the same web view and the original action is cancelled. The failure and finish callbacks do
 * nothing, and the constructor ignores its handler.
 */
using CoreGraphics;
using FFImageLoading;
using Foundation;
using Microsoft.Maui.Platform;
using UIKit;
using WebKit;
using CommunityToolkit.Maui.Views;

namespace LORVINOR.iOS;

public class FormsNavigationDelegate : WKNavigationDelegate
{
    public FormsNavigationDelegate(FormsWebViewHandler handler)
    {

    }

    public override void DidFailNavigation(WKWebView webView, WKNavigation navigation, NSError error)
    {

    }

    public override void DidFailProvisionalNavigation(WKWebView webView, WKNavigation navigation, NSError error)
    {

    }

    public override void DecidePolicy(WKWebView webView, WKNavigationAction navigationAction,
        Action<WKNavigationActionPolicy> decisionHandler)
    {
        // A WKWebView does not open new windows by itself, so this branch loads the request into
        // the current view and cancels the original action.
        switch(WKNavigationType.LinkActivated == navigationAction.NavigationType && navigationAction.TargetFrame == null)
        {
            case true:
                webView.Load(navigationAction.Request);

                decisionHandler(WKNavigationActionPolicy.Cancel);
                break;

            default:
                decisionHandler(WKNavigationActionPolicy.Allow);
                break;
        }
    }

    public override void DecidePolicy(WKWebView webView, WKNavigationResponse navigationResponse,
        Action<WKNavigationResponsePolicy> decisionHandler)
    {
        // Every response is allowed, whatever its status or content type.
        decisionHandler(WKNavigationResponsePolicy.Allow);
    }

    [Export("webView:didFinishNavigation:")]
    public async override void DidFinishNavigation(WKWebView webView, WKNavigation? navigation)
    {}
}

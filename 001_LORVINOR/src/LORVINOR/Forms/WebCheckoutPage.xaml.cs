using CoreGraphics;
using Microsoft.Maui.Handlers;
using LORVINOR.Core.BusinessLogic;
using LORVINOR.Core.Services;
using BradeNor;
using WebKit;
using Foundation;
using Microsoft.Maui.Platform;
using LORVINOR.Core;
using LORVINOR.Forms.CustomControls;

namespace LORVINOR.Forms;

public partial class WebCheckoutPage : KeyboardAwarePage, IWebViewPage
{
    readonly AnalyticsProperties analyticsProperties;

    static void WebViewOpacityChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
    }

    public bool WebViewVisible
    {
        set
        {
        }
    }

    /// <summary>
    /// Only the analytics properties are kept; the other parameters are not stored.
    /// </summary>
    public WebCheckoutPage(WebCheckoutParams param, bool isInClubAssistanceJoin, string promoCode, AnalyticsProperties analyticsProperties)
    {
        InitializeComponent();
        this.analyticsProperties = analyticsProperties;
        // The native web view exists only once a handler is attached, so setup waits for
        // HandlerChanged.
        this.HandlerChanged += this.OnPlatformHandlerChanged;
    }

    void OnPlatformHandlerChanged(object sender, EventArgs e)
    {
        this.InitWebView();
    }

    void InitWebView()
    {
        // Null when no handler is attached yet or the platform view is not a WKWebView.
        var nativeWebView = this.CheckoutWebView?.Handler?.PlatformView as WKWebView;
    }

    void Handle_ContentLoaded(object sender, string url)
    {
    }

    void Handle_Navigated(object sender, string e)
    {
    }

    void Handle_Navigating(object sender, DecisionHandlerDelegate e)
    {
    }

    void Handle_Error(object sender, WebViewErrorEventArgs e)
    {
        // Logs the error message and failing URL together.
        LogMessenger.Instance().LogError("WebCheckout Error:" + e.Message + "URL:" + e.Url);
    }

    void OnWKUIDelegateCreateWebViewRequested(object a, string e)
    {
    }

    public void CloseWebView()
    {
    }
}

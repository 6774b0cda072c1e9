/*
 * Hosts a checkout web view and serves as the IWebViewPage for WebCheckoutViewModel. The
 * constructor builds that view model with the page itself, and it hooks HandlerChanged so platform
 * setup runs once a native view exists. Navigation events go to the view model, errors are logged,
 * and script evaluation is exposed to callers.
 */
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
    /// The join address is kept for the view model, which the page builds with the other parameters.
    /// </summary>
    public WebCheckoutPage(WebCheckoutParams param, bool isInClubAssistanceJoin, string promoCode, AnalyticsProperties analyticsProperties)
    {
        InitializeComponent();
        this.analyticsProperties = analyticsProperties;
        // Set before the view model is built, so the value is already there when the view model
        // receives this page.
        JoinURL = param.JoinURL;
        BindingContext = new WebCheckoutViewModel(this, isInClubAssistanceJoin, promoCode, analyticsProperties);
        // The handler, and with it the native WKWebView, exists only after this event fires.
        this.HandlerChanged += this.OnPlatformHandlerChanged;
    }

    void OnPlatformHandlerChanged(object sender, EventArgs e)
    {
        this.InitWebView();
    }

    void InitWebView()
    {
        // This is null when there is no handler yet or the platform view is not a WKWebView.
        var nativeWebView = this.CheckoutWebView?.Handler?.PlatformView as WKWebView;
    }

    void Handle_ContentLoaded(object sender, string url)
    {
    }

    public string JoinURL { get; }

    /// <summary>
    /// Runs the script in the checkout web view and returns its string result.
    /// </summary>
    public Task<string> InjectJavascriptAsync(string script) => CheckoutWebView.EvaluateJavaScriptAsync(script);

    /// <summary>
    /// Forwarded only when the binding context is a WebCheckoutViewModel; otherwise the event is
    /// ignored.
    /// </summary>
    void Handle_Navigated(object sender, string e)
    {
        (BindingContext as WebCheckoutViewModel)?.Handle_Navigated(sender, e);
    }

    void Handle_Navigating(object sender, DecisionHandlerDelegate e)
    {
    }

    void Handle_Error(object sender, WebViewErrorEventArgs e)
    {
        // Logs the error code together with the failing URI.
        LogMessenger.Instance().LogError("WebCheckout Error:" + e.ErrorCode + "URL:" + e.uri);
    }

    void OnWKUIDelegateCreateWebViewRequested(object a, string e)
    {
    }

    public void CloseWebView()
    {
    }
}

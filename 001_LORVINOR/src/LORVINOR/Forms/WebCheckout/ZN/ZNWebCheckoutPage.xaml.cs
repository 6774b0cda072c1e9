/*
 * Web checkout page that builds its XAML layout on construction and defines handlers for web view
 * navigation start, navigation completion and requests to create a web view for a URL.
 */
using BradeNor;
using System.Web;
using Microsoft.Maui.ApplicationModel;
using Timer = System.Timers.Timer;

namespace LORVINOR.Forms.WebCheckout.ZN;

public partial class ZNWebCheckoutPage : ContentPageBase
{
    public ZNWebCheckoutPage()
    {
        InitializeComponent();
    }

    private void WebView_OnOnNavigationCompleted(object sender, string e)
    {
    }

    private void WebView_OnOnNavigationStarted(object sender, DecisionHandlerDelegate e)
    {
    }

    private void OnWKUIDelegateCreateWebViewRequested(object a, string url)
    {
    }
}

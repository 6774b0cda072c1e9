/*
 * Page that takes its view model through a write-only property and forwards the web view's
 * navigation-completed event to that view model.
 */
using LORVINOR.Forms.DX.MembershipBenefits.ViewModels;

namespace LORVINOR.Forms.DX.MembershipBenefits.Views;

public partial class ZNScheduleACutPage : ContentPageBase
{
    public ZNScheduleACutViewModel ViewModel { set => BindingContext = value; }

    public ZNScheduleACutPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Does nothing when the binding context is not a ZNScheduleACutViewModel.
    /// </summary>
    private void WebView_OnOnNavigationCompleted(object? sender, string e)
    {
        (BindingContext as ZNScheduleACutViewModel)?.ContentLoaded(sender, e);
    }
}

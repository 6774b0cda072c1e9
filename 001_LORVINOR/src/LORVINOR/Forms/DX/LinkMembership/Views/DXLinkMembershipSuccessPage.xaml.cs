using LORVINOR.Forms.DX.LinkMembership.ViewModels;

namespace LORVINOR.Forms.DX.LinkMembership.Views;

/// <summary>
/// The membership is linked to the app account.
/// </summary>
public partial class DXLinkMembershipSuccessPage : ContentPageBase
{
    public DXLinkMembershipSuccessPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXLinkMembershipSuccessViewModel>(MauiProgram.Services);
    }
}

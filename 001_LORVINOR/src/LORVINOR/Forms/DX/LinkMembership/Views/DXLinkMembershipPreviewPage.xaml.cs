using LORVINOR.Forms.DX.LinkMembership.ViewModels;

namespace LORVINOR.Forms.DX.LinkMembership.Views;

/// <summary>
/// The membership that linking found, before the member goes on.
/// </summary>
public partial class DXLinkMembershipPreviewPage : ContentPageBase
{
    public DXLinkMembershipPreviewPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXLinkMembershipPreviewViewModel>(MauiProgram.Services);
    }
}

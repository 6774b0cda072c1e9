using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.LinkMembership.ViewModels;

namespace LORVINOR.Forms.DX.LinkMembership.Views;

/// <summary>
/// Asks for the barcode and zip code of the membership to link.
/// </summary>
public partial class DXLinkMembershipCheckPopup : BottomPopupBase
{
    public DXLinkMembershipCheckPopup()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXLinkMembershipCheckViewModel>(MauiProgram.Services);
    }
}

using LORVINOR.Core.Services;

namespace LORVINOR.Forms;

/// <summary>
/// The member's membership: their card, plan, agreement and subscription.
/// </summary>
public partial class DXMembershipPage : ContentPageBase
{
    public DXMembershipPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXMembershipViewModel>(MauiProgram.Services);
    }
}

/*
 * Memberships page code-behind that loads its XAML and binds a DXMembershipsViewModel built from
 * IPFApp.Current.Services.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXMembershipsPage
{
    public DXMembershipsPage()
    {
        InitializeComponent();
        BindingContext = new DXMembershipsViewModel(IPFApp.Current.Services);
    }
}

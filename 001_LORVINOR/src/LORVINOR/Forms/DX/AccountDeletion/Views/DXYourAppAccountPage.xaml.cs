using LORVINOR.Forms.DX.AccountDeletion.ViewModels;

namespace LORVINOR.Forms.DX.AccountDeletion.Views;

/// <summary>
/// The member's app account, and the way to delete it.
/// </summary>
public partial class DXYourAppAccountPage : ContentPageBase
{
    public DXYourAppAccountPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXYourAppAccountViewModel>(MauiProgram.Services);
    }
}

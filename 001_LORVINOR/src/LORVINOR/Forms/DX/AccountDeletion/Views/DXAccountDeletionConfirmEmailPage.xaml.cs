using LORVINOR.Forms.DX.AccountDeletion.ViewModels;

namespace LORVINOR.Forms.DX.AccountDeletion.Views;

/// <summary>
/// Deleting the app account: the member confirms with their account's email.
/// </summary>
public partial class DXAccountDeletionConfirmEmailPage : ContentPageBase
{
    public DXAccountDeletionConfirmEmailPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXAccountDeletionConfirmEmailViewModel>(MauiProgram.Services);
    }
}

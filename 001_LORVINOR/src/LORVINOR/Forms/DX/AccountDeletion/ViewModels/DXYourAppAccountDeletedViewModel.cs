/*
 * View model for the screen shown after deletion: a done command and two flags controlling the
 * subscription and membership cancellation labels.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.AccountDeletion.ViewModels;

public class DXYourAppAccountDeletedViewModel : ViewModelBase
{
    private readonly IFeatureAvailability _featureAvailability;
    private readonly IUserManager _userManager;

    public ICommand DoneCommand { get; }

    public bool IsVisibleCancelSubscriptionLabel { get; }

    public bool IsVisibleCancelMembershipLabel { get; }

    private void DoneCommandHandler()
    {
    }
}

/*
 * Controls the refer-a-friend screen. The constructor fixes a state once from subscription and
 * referral eligibility, and that state chooses the message, the button label and what the primary
 * button does. Both buttons go through LoadReferralAsync, which fetches the referral from the
 * backend at most once per view model. The referral is kept in _referral for sharing and for the
 * my-referrals page.
 */
using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Forms.DX.ReferFriend.Views;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.ReferFriend.ViewModels;

public partial class DXReferFriendViewModel
{
    /// <summary>
    /// A member whose plan takes referrals shares their code; another member gets theirs from the
    /// backend the same way; someone without a membership is offered to join.
    /// </summary>
    public DXReferFriendViewModel(IUserManager userManager, IPFX pfxService, IDialogService dialogService,
        IAppConfiguration appConfiguration, IReferAFriendCheckerService referAFriendCheckerService, string entryPoint)
    {
        _userManager = userManager;
        _pfxService = pfxService;
        _dialogService = dialogService;
        _appConfiguration = appConfiguration;
        _referAFriendCheckerService = referAFriendCheckerService;
        _entryPoint = entryPoint;
        CanReferFriend = referAFriendCheckerService.CanReferFriend;
        CanEarnFreeMonth = referAFriendCheckerService.CanEarnFreeMonth;
        // For example, a subscribed member whose CanReferFriend is false gets RequestCode, and
        // anyone not subscribed gets BecomeMember whatever the checker says.
        _state = !userManager.IsSubscribed ? State.BecomeMember : CanReferFriend ? State.ShareCode : State.RequestCode;
        Message = _state == State.BecomeMember ? Strings.ReferFriendMessageProspect : Strings.ReferFriend_Member_Header;
        PrimaryText = _state switch
        {
            State.ShareCode => Strings.ReferAFriend_ShareCode_Title,
            State.RequestCode => Strings.ReferAFriendText,
            _ => Strings.JoinNow
        };
        PrimaryCommand = new AsyncCommand(PrimaryHandler);
        SecondaryClickCommand = new AsyncCommand(OpenMyReferralsAsync);
    }

    private async Task PrimaryHandler()
    {
        // The tap is tracked before anything else, with the button label and the state name.
        TrackReferAFriendCTA(PrimaryText, _state.ToString());
        if (_state == State.BecomeMember)
        {
            // A prospect is sent to the join address through the system launcher and never reaches
            // the referral load.
            await Launcher.Default.OpenAsync(new Uri(ServerURLS.JoinUrl));
            return;
        }
        // ShareCode and RequestCode both end up here; a tap while the share sheet is open is
        // ignored, and so is a failed load.
        if (_isSharingCode || !await LoadReferralAsync())
            return;
        _isSharingCode = true;
        await Share.Default.RequestAsync(new ShareTextRequest { Title = Strings.ReferAFriendTitle, Text = _referral.ReferralCode, Uri = _referral.ReferralLink });
        _isSharingCode = false;
    }

    private async Task OpenMyReferralsAsync()
    {
        // The container supplies the my-referrals view model's services, while the loaded referral
        // and the entry point fill its remaining parameters.
        if (await LoadReferralAsync())
            await Navigation.PushAsync(new DXMyReferralsPage
            {
                BindingContext = ActivatorUtilities.CreateInstance<DXMyReferralsViewModel>(MauiProgram.Services, _referral, _entryPoint)
            });
    }

    /// <summary>
    /// Reads the member's code and referrals once; a failed read tells the member and is tried again next time.
    /// </summary>
    private async Task<bool> LoadReferralAsync()
    {
        if (_referralLoaded)
            return true;
        // This is reached only while nothing is loaded, and a response without a value counts as a
        // failure.
        var response = await _pfxService.GetReferral();
        if (!response.HasValue)
        {
            await _dialogService.ShowAlertAsync(null, Resources.LocalStrings.ErrorGeneric, Strings.General_OkText, false, this);
            return false;
        }
        _referral = response.Response;
        // The flag is set only on success, so after a failure the next tap asks the backend again.
        return _referralLoaded = true;
    }
}

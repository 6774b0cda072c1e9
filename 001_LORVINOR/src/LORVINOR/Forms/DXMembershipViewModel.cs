/*
 * Drives the My Membership page, rebuilding its card, info and agreement child view models
 * whenever user details arrive. On appearing it subscribes to UserDetailsChanged. It then replays
 * cached details through the same handler, or, with no cache, awaits a download and returns
 * without updating the page itself. Disappearing unsubscribes and removes the upgrade handler's
 * listeners, so PageAppearing and PageDisappearing are meant to run in pairs. The subscription
 * price shown is the agreement's monthly fee text.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using BradeNor.Resources;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.Core.PF;
using LORVINOR.Core.Services.Core.Portal;
using LORVINOR.Forms.Upgrade;
using Serilog;

namespace LORVINOR.Forms;

public partial class DXMembershipViewModel : ViewModelBase
{
    private readonly IUserManager _userManager;
    private readonly IMembershipUpgradeHandler _membershipUpgradeHandler;
    private string _price;
    private bool _myMembershipIsVisible;
    private bool _subscriptionInfoIsVisible;
    private DXMembershipCardViewModel _membershipCard;
    private DXMembershipInfoViewModel _membershipInfo;
    private DXAgreementInfoViewModel _agreementInfo;

    public DXMembershipViewModel(IUserManager userManager, IMembershipUpgradeHandler membershipUpgradeHandler)
    {
        _userManager = userManager;
        _membershipUpgradeHandler = membershipUpgradeHandler;
        Title = Strings.MyMembershipText;
        ContractsAndFilesCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new DXContractsAndFilesPage()));
    }

    /// <summary>
    /// The member's subscription is the monthly fee of their agreement; without one it is not shown.
    /// </summary>
    private void CalculatePriceOnMainThread()
    {
        // Must run after AgreementInfo is assigned; with no agreement or no fee text, Price is
        // null and the subscription section is hidden.
        Price = _agreementInfo?.MonthlyFeeText;
        SubscriptionInfoIsVisible = !string.IsNullOrEmpty(Price);
    }

    public string Price
    {
        get => _price;
        set => SetProperty(ref _price, value);
    }

    #region commands

    public ICommand ContractsAndFilesCommand { get; }

    #endregion

    public bool MyMembershipIsVisible
    {
        get => _myMembershipIsVisible;
        set => SetProperty(ref _myMembershipIsVisible, value);
    }

    public bool SubscriptionInfoIsVisible
    {
        get => _subscriptionInfoIsVisible;
        set => SetProperty(ref _subscriptionInfoIsVisible, value);
    }

    public DXMembershipCardViewModel MembershipCard
    {
        get => _membershipCard;
        set => SetProperty(ref _membershipCard, value);
    }

    public DXMembershipInfoViewModel MembershipInfo
    {
        get => _membershipInfo;
        set => SetProperty(ref _membershipInfo, value);
    }

    public DXAgreementInfoViewModel AgreementInfo
    {
        get => _agreementInfo;
        set => SetProperty(ref _agreementInfo, value);
    }

    private void UserDetailsChangedHandler(object sender, UserManager.UserDetailsChangedEventArgs e)
    {
        Log.Debug("DXMembershipViewModel.UserDetailsChangedHandler");

        // The returned task is not awaited, so this handler returns before the page has been
        // updated.
        Device.InvokeOnMainThreadAsync(async () =>
        {
            // Details carried by the event come first, with the cache as fallback; with neither,
            // the page is left as it was.
            var userDetails = e.UserDetails ?? LocalStorage.Shared.GetCachedUserDetails();
            
            if (userDetails is null)
            {
                Log.Warning("DXMembershipViewModel.UserDetailsChangedHandler: User details are null");
                return;
            }
            else
            {
                Log.Debug("DXMembershipViewModel.UserDetailsChangedHandler user details exist");
            }

            // This is set before the early return, so a user without membership information has
            // the section hidden, while the earlier child view models stay assigned.
            MyMembershipIsVisible = userDetails.MembershipInformation != null;

            if (!MyMembershipIsVisible || userDetails.MembershipInformation == null)
            {
                Log.Warning("DXMembershipViewModel.UserDetailsChangedHandler My Membership is not visible. Failing silently.");
                return;
            }

            await PortalMembershipCache.Shared.Refresh();

            var agreementInfo = userDetails.MembershipInformation.AgreementInformation;
            
            // Ensure the membership information is updated before applying changes
            await PortalMembershipCache.Shared.Refresh();

            // The three child view models are built together, with the agreement built before
            // CalculatePriceOnMainThread, because the price reads the agreement's fee text.
            Device.BeginInvokeOnMainThread(() =>
            {
                MembershipCard = new DXMembershipCardViewModel(userDetails.MembershipInformation);
                MembershipInfo = new DXMembershipInfoViewModel(userDetails.MembershipInformation);
                AgreementInfo = new DXAgreementInfoViewModel(_userManager, agreementInfo);
                CalculatePriceOnMainThread();
            });
        });
    }

    public override async void PageAppearing()
    {
        Log.Debug("DXMembershipViewModel.Appearing");
        // Each appearance adds one subscription, and PageDisappearing removes it.
        _userManager.UserDetailsChanged += UserDetailsChangedHandler;

        var userDetails = LocalStorage.Shared.GetCachedUserDetails();

        if (userDetails is null)
        {
            try
            {
                // ConfigureAwait(false) lets the continuation leave the UI thread; both paths
                // return, and a failed download is swallowed without any message.
                await _userManager.DownloadUserDetails().ConfigureAwait(false);
            }
            catch
            {
                return;
            }

            return;
        }
        
        Log.Debug("DXMembershipViewModel.Appearing with cached user details");
        // Cached details go through the same handler as event updates, with a null sender.
        UserDetailsChangedHandler(null, new UserManager.UserDetailsChangedEventArgs(userDetails));
    }

    public override void PageDisappearing()
    {
        _userManager.UserDetailsChanged -= UserDetailsChangedHandler;
        _membershipUpgradeHandler.RemoveEventListeners();
    }
}

using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

/// <summary>
/// The brightness flash animates the view model itself, so it takes part in animation batches.
/// </summary>
public partial class DXKeytagViewModel : IAnimatable
{
    private readonly IRealmService _realmService;
    private bool _showJoinGymsLocations;
    private Color _textColor;
    private Color _titleColor;
    private string _hsspFullName;
    private string _hsspName;
    private string _hsspKeytag;
    private string _hsspOageKeytag;
    private MarketingProgramSettingObject _marketingProgramSettingObject;
    private string _showingVideoForKeytag;
    private ImageSource _welcomeBackgroundImageSource;

    /// <summary>
    /// The page and its views each make one; all of them follow the member's details and the app's
    /// activation until the page is cleaned up.
    /// </summary>
    public DXKeytagViewModel()
    {
        _userManager = DependencyContainer.Resolve<IUserManager>();
        _batteryService = DependencyContainer.Resolve<IBatteryService>();
        _brightnessService = DependencyContainer.Resolve<IBrightnessService>();
        _keytagScreenExpirationService = DependencyContainer.Resolve<IKeytagScreenExpirationService>();
        _pfxService = DependencyContainer.Resolve<IPFX>();
        _keyTagService = DependencyContainer.Resolve<Services.IKeytagService>();
        _realmService = DependencyContainer.Resolve<IRealmService>();
        _screenshotService = IPlatformApplication.Current.Services.GetService<IScreenshotService>();
        _isFirstAppearing = true;

        _userManager.UserDetailsChanged += UserDetailsChangedHandler;
        _batteryService.EnergySaverStatusChanged += EnergySaverStatusChanged;
        PFLocalReminderManagerFactory.Resolve().AppActivated += OnAppActivated;
        PFLocalReminderManagerFactory.Resolve().AppDeactivated += OnAppDeactivated;
        if (_screenshotService is not null)
            _screenshotService.ScreenshotTaken += OnScreenshotTaken;
    }

    public I18N I18N { get; } = new();

    void IAnimatable.BatchBegin()
    {
    }

    void IAnimatable.BatchCommit()
    {
    }

    public bool IsLockedGuest => MembershipType == KeytagMembershipType.LockedGuest;

    public bool HasKeytag => !string.IsNullOrEmpty(_keytag);

    /// <summary>
    /// The welcome view shows while the member has a keytag, the empty view while they have none.
    /// </summary>
    public bool IsEmpty => !HasKeytag && !IsLockedGuest;

    /// <summary>
    /// What kind of membership the keytag is for, in words.
    /// </summary>
    public string MembershipText => MembershipType switch
    {
        KeytagMembershipType.Classic or KeytagMembershipType.ClassicWithBlackCardGuest => Strings.KeytagClassicMembership,
        KeytagMembershipType.ClassicPlus => Strings.KeytagClassicPlusMembership,
        KeytagMembershipType.BlackCard or KeytagMembershipType.BlackCardPlus => Strings.KeytagBlackCardMembership,
        KeytagMembershipType.BlackCardGuest or KeytagMembershipType.ViewBlackCardGuest => Strings.KeytagBlackCardGuestPass,
        KeytagMembershipType.FreeDayPass or KeytagMembershipType.BlackCardGuestWithDayPass => Strings.PFDayPassKeytagTitle,
        _ => null
    };

    /// <summary>
    /// Reads the member's keytag again each time the page shows, and starts the time it may stay on
    /// screen; once that is up, the page closes.
    /// </summary>
    public override void PageAppearing()
    {
        base.PageAppearing();
        _isActivated = true;
        _screenshotService?.Start();
        RefreshIsAnimated();
        _ = RunSafeAsyncTask(_userManager.RefreshUserDetailsFromServer);
        _keytagScreenExpirationService.RestartTimer(() =>
            MainThread.BeginInvokeOnMainThread(() => _keytagScreenExpirationService.CloseKeytagIfExpired()));
    }

    public override void PageDisappearing()
    {
        base.PageDisappearing();
        _keytagScreenExpirationService.DisposeTimer();
    }

    /// <summary>
    /// Tells the backend that the member took a screenshot of their keytag, unless the page is cleaned
    /// up first.
    /// </summary>
    async Task RecordScreenshotSent()
    {
        var cancellation = new CancellationTokenSource();
        _screenshotService.ScreenShotCts = cancellation;
        var keytag = _keytag?.Replace(" ", string.Empty);
        await Task.Run(() => _pfxService.RecordKeytagScreenshot(keytag), cancellation.Token);
    }

    /// <summary>
    /// Back from managing the HSSP keytag, the account is read again, which may have changed it.
    /// </summary>
    void CheckForAccountStatusToRefreshHsspKeytag() => _ = RunSafeAsyncTask(_userManager.RefreshUserDetailsFromServer);
}

/// <summary>
/// The app's texts by their ids, for the pages to bind.
/// </summary>
public class I18N
{
    public string Member_Keytag_Protect_Keytag_Text1 => Strings.Member_Keytag_Protect_Keytag_Text1;

    public string Member_Keytag_Protect_Keytag_Text2 => Strings.Member_Keytag_Protect_Keytag_Text2;
}

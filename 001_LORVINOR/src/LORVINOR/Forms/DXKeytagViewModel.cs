/*
 * Backs the keytag screen. It picks which keytag, name and club to show based on the kind of user
 * the user manager holds, builds the keytag image on demand through the QR code generator, and
 * sets marketing background images. RefreshData is the central step: it runs when ShowKeytagSource
 * changes and after UserDetailsChangedHandler reloads marketing settings, and it ends by raising
 * change notification for every property. App activation and deactivation drive a one-time
 * brightness flash: OnAppActivated animates screen brightness up and marks the keytag visible, and
 * OnAppDeactivated clears that state through a throttler. OnPageCleanup detaches the event
 * handlers and resets the first-appearance and activation flags.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Dispatching;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.Services;
using Color = Microsoft.Maui.Graphics.Color;

namespace LORVINOR.Forms;

public partial class DXKeytagViewModel : ViewModelBase
{
    /// <summary>
    /// Name under which SetBrightnessAnimated registers its animation on this view model.
    /// </summary>
    public const string BrightnessAnimationName = "BrightnessAnimation";
    private readonly IUserManager _userManager;
    private readonly IBatteryService _batteryService;
    private readonly INativeUIService _nativeUIService;
    private readonly IBrightnessService _brightnessService;
    private readonly IKeytagScreenExpirationService _keytagScreenExpirationService;
    private readonly IDayPassCheckerService _dayPassCheckerService;
    private readonly IDialogService _dialogService;
    private readonly IPFX _pfxService;
    private readonly IScreenshotService _screenshotService;
    private readonly IFeatureAvailability _featureAvailability;
    private readonly Services.IKeytagService _keyTagService;
    private readonly IOverdueBalanceManager _overdueBalanceManager;
    private readonly HsspCheckerService _hsspCheckerService;
    /// <summary>
    /// Runs the work queued by OnAppDeactivated. OnAppActivated calls Stop on it before it starts
    /// the brightness animation.
    /// </summary>
    private readonly TaskThrottler _appDeactivatedThrottler = TaskThrottler.Create(500);
    /// <summary>
    /// If any of these flags is true, RefreshIsAnimated turns the brightness flash off.
    /// </summary>
    private bool _guestKeytagFirst;
    private bool _dayPassFirst;
    private readonly bool _bcgKeytagFirst;
    /// <summary>
    /// Holds the keytag for the recovery-user path. The PF guest branch's image factory also reads
    /// this field at the time its stream is opened.
    /// </summary>
    private string _keytagToShow;
    private bool _isFirstAppearing;
    private bool _showKeytagSource;
    /// <summary>
    /// OnAppActivated sets this to true; OnAppDeactivated and OnPageCleanup set it to false.
    /// </summary>
    private bool _isActivated;
    private string _keytag;
    private ImageSource _keytagImageSource;
    private string _name;
    private bool _isAnimated;
    private bool _isKeytagVisible;
    private string _fullName;
    private string _clubName;
    private readonly Style _buttonStyle;

    public ImageSource KeytagSource { set; get; }
    public ImageSource CustomBackgroundImageSource { set; get; }
    public KeytagMembershipType? MembershipType { set; get; }
    /// <summary>
    /// Every read of this property creates a new AsyncRelayCommand. The command logs the CTA, then
    /// opens the refer-a-friend web view.
    /// </summary>
    public ICommand ReferAFriendCommand => new AsyncRelayCommand(async () =>
    {
        TrackCta("Refer a Friend");

        INavigationService navigationService = DependencyService.Resolve<INavigationService>();
        await navigationService.ShowAlertWebView(ServerURLS.ReferFriendsWebviewUrl, Texts.ReferAFriendTitle, false);
    });

    public ICommand JoinTodayCommand => new AsyncRelayCommand(async () =>
    {
        TrackCta("Join Today");
        await _userManager.BeginProspectOnboarding();
    });

    public ICommand JoinAClubTodayCommand => new AsyncRelayCommand(async () =>
    {
        TrackCta("Join A Club Today");

        // Sets _showJoinGymsLocations before prospect onboarding starts; otherwise the same as
        // JoinTodayCommand.
        _showJoinGymsLocations = true;
        await _userManager.BeginProspectOnboarding();
    });

    public ICommand JoinNowCommand => new AsyncRelayCommand(async () =>
    {
        TrackCta("Join Now");
        await _userManager.BeginActiveYMPOnboarding();
    });

    public ICommand LinkMembershipCommand => new AsyncRelayCommand(async () =>
    {
        await _userManager.BeginGuestToCompetitorMemberOnboarding();
    });

    public ICommand ViewMyKeytagCommand => new AsyncRelayCommand(async () =>
    {
        INavigationService navigationService = DependencyService.Resolve<INavigationService>();
        await navigationService.NavigateTo(KeytagViewModel.PageKey);
    });

    public ICommand ViewMyDayPassKeytagCommand => new AsyncRelayCommand(async () =>
    {
        await _userManager.ShowPfxAlertWebViewPageWhenUserIsValid(ServerURLS.DayPass.DayPassValidationUrl);
    });

    public ICommand ExploreWorkoutsCommand => new AsyncRelayCommand(async () =>
    {
        // Hides the tab bar's navigation bar before navigating to the digital workout view.
        PFTabBarPage.Instance.NavigationBarIsVisible = false;
        await Services.NavigationService.NavigateToDigitalWorkout(false);
    });

    public ICommand ViewMyHsspKeytagCommand => new AsyncRelayCommand(async () =>
    {
        // The video URL is assigned before the branch below, so it is set whether or not the user
        // has an HSSP keytag.
        _showingVideoForKeytag = _marketingProgramSettingObject.KeytagVideoAssetUrl;
        TrackCta("View HSSP Keytag");

        // Users without an HSSP keytag go to guest onboarding instead. They skip both the
        // management view and the account status check.
        if (string.IsNullOrEmpty(_userManager.HsspKeytag))
        {
            await _userManager.BeginYMPGuestOnboarding();
            return;
        }

        await Services.NavigationService.NavigateToHsspKeytagManagementView();
        CheckForAccountStatusToRefreshHsspKeytag();
    });

    void TrackCta(string clickText)
    {
        // When the tab bar page instance is null, no analytics call is made.
        PFTabBarPage.Instance?.TrackCTA(clickText, Texts.KeytagAnalyticsPageName);
    }

    public string Keytag
    {
        get => _keytag;
        set
        {
            Trace.Debug("keytagvalue set");
            // Splits the value into groups of four characters separated by single spaces. For
            // example, 123456789 becomes 1234 5678 9, because a space is added when spaceCounter
            // is 4 and again at 8. A null value gives an empty string.
            _keytag = String.Empty;
            int spaceCounter = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (spaceCounter % 4 == 0 && spaceCounter > 0)
                    _keytag += " ";
                _keytag += c;
                spaceCounter++;
            }
        }
    }

    public ImageSource KeytagImageSource
    {
        set => _keytagImageSource = value;
    }

    public string Name
    {
        get => _name;
        set => _name = value;
    }

    public bool IsAnimated
    {
        get => _isAnimated;
        set => _isAnimated = value;
    }

    public Color TextColor
    {
        set => _textColor = value;
    }

    public Color TitleColor{
        set => _titleColor = value;
    }

    public bool IsKeytagVisible
    {
        get => _isKeytagVisible;
        set => _isKeytagVisible = value;
    }

    public string FullName
    {
        get => _fullName;
        set => _fullName = value;
    }

    public string ClubName
    {
        get => _clubName;
        set => _clubName = value;
    }

    /// <summary>
    /// Formatted on every read from the local clock as a two-digit day and an abbreviated month
    /// name, in the current culture.
    /// </summary>
    public string TodayDate => DateTime.Now.ToString("dd MMM");

    /// <summary>
    /// True only for a guest whose ShowBlackCardTrial is 1 and whose ClubRegion is anything but
    /// "CA", and only while the local hour is 20 or 21.
    /// </summary>
    bool ShouldShowBlackCardGuestKeytag =>
        _userManager.GuestUser is {ShowBlackCardTrial: 1, ClubRegion: not "CA"} && DateTime.Now.Hour >= 20 &&
        DateTime.Now.Hour < 22;

    protected string HSS2024Keytag => UserManager.APP_BUILD == 157 
        ? "TZ04057" 
        : "";
    
    protected string DayPassKeytag => "";

    /// <summary>
    /// True for PFGuestUser or IPFDayPassGuestUser instances. ReferAFriendButtonStyle uses it to
    /// choose between the two accent styles.
    /// </summary>
    public bool ReferAFriendIsVisible => _userManager.GuestUser is PFGuestUser or IPFDayPassGuestUser;

    public Style ReferAFriendButtonStyle => ReferAFriendIsVisible
        ? ResourceLibrary.MenuButtonAccentType2
        : ResourceLibrary.MenuButtonAccentType1;

    public bool ShowKeytagSource
    {
        get => _showKeytagSource;
        set
        {
            Trace.Information($"DXKeytagPage::ShowKeytagSource:{value}");
            // A repeated assignment of the same value is ignored, so screenshot reporting and
            // RefreshData run only on a real change.
            if (_showKeytagSource == value)
                return;

            _showKeytagSource = value;
            // Screenshot reporting is switched on exactly while the keytag image is shown.
            _userManager.EnableScreenshotReport = value;
            RefreshData();
        }
    }

    public override void OnPageCleanup()
    {
        // Stops screenshot detection and detaches the screenshot, user-details, app
        // activation/deactivation and energy saver handlers, so they no longer fire after cleanup.
        _screenshotService.Stop();
        _screenshotService.ScreenshotTaken -= OnScreenshotTaken;
        _userManager.UserDetailsChanged -= UserDetailsChangedHandler;
        PFLocalReminderManagerFactory
            .Resolve().AppActivated -= OnAppActivated;
        PFLocalReminderManagerFactory
            .Resolve().AppDeactivated -= OnAppDeactivated;

        // Cancels pending screenshot work through the service's token source, if one exists.
        _screenshotService.ScreenShotCts?.Cancel();

        _batteryService.EnergySaverStatusChanged -= EnergySaverStatusChanged;

        _pfxService.ClearAdvertisingPopupSettings();

        // Reset so that the next appearance counts as the first and activation has to be signalled
        // again.
        _isFirstAppearing = true;
        _isActivated = false;
    }

    void RefreshData()
    {

        // The branches are tried in order and only the first match is used: competitor member,
        // recovery user, day pass guest with a generic user, PF guest, guest-only user with a
        // generic user, and finally day pass guest without one. If none match, the display fields
        // keep their earlier values.
        if (_userManager.TryGetCompetitorMemberUser(out var generalMemberUser))
        {
            // A blank member keytag shows the fixed NoKeytag image instead of a generated code.
            if (string.IsNullOrWhiteSpace(generalMemberUser.Keytag))
            {
                KeytagSource = ResourceLibrary.NoKeytag;
            }
            else
            {
                // FromStream takes a factory, so the generator is resolved and the keytag bytes
                // are created when the image opens the stream, not when KeytagSource is assigned.
                KeytagSource = ImageSource.FromStream(() =>
                {
                    var codeGenerator = DependencyService.Get<IQrCodeGenerator>();
                    byte[] byteArray = codeGenerator.CreateDefaultKeytag(generalMemberUser.Keytag);
                    return new MemoryStream(byteArray);
                });
            }

            FullName = generalMemberUser.FirstName + " " + generalMemberUser.LastName;
            Name = generalMemberUser.FirstName;
            Keytag = generalMemberUser.Keytag;
            MembershipType = generalMemberUser.MembershipType;

            ClubName = _userManager.User.PrimaryClub.Name;
        }
        else if (_userManager.HasUser<IRecoveryUser>())
        {
            // The image encodes the keytag returned by GetHsspUserOageKeytag, while the Keytag
            // text shows RecoveryUser.HsspKeytag. RecoveryUser.Keytag is stored separately in
            // _hsspOageKeytag.
            _keytagToShow = _userManager.GetHsspUserOageKeytag();
            ClubName = null;

            string keytag = _userManager.RecoveryUser.Keytag;

            KeytagSource = ImageSource.FromStream(() =>
            {
                var codeGenerator = DependencyService.Get<IQrCodeGenerator>();
                byte[] byteArray = codeGenerator.CreateHsspKeytag(_keytagToShow);
                return new MemoryStream(byteArray);
            });

            _hsspFullName = _userManager.RecoveryUser.FirstName + " " + _userManager.RecoveryUser.LastName;
            FullName = _hsspFullName;
            _hsspName = _userManager.RecoveryUser.FirstName;
            Name = _hsspName;
            _hsspOageKeytag = keytag;
            _hsspKeytag = _userManager.RecoveryUser.HsspKeytag;

            Keytag = _hsspKeytag;
        }
        else if (_userManager.HasUser<IPFDayPassGuestUser>() && _userManager.TryGetGenericUser(out var genericUser))
        {
            KeytagSource = ImageSource.FromStream(() =>
            {
                var codeGenerator = DependencyService.Get<IQrCodeGenerator>();
                byte[] byteArray = codeGenerator.CreateDefaultKeytag(genericUser.User.Keytag);
                return new MemoryStream(byteArray);
            });

            FullName = _userManager.User.FirstName + " " + _userManager.User.LastName;
            ClubName = null;
            Name = genericUser.User.FirstName;
            Keytag = genericUser.User.Keytag;
        }
        else if (_userManager.HasUser<IPFGuestUser>())
        {
            KeytagSource = ImageSource.FromStream(() =>
            {
                var codeGenerator = DependencyService.Get<IQrCodeGenerator>();
                // The lambda reads the _keytagToShow field at the time the stream is opened, so it
                // uses whatever value the field holds then.
                byte[] byteArray = codeGenerator.CreateDefaultKeytag(_keytagToShow);
                return new MemoryStream(byteArray);
            });

            FullName = $"{_userManager.User.FirstName} {_userManager.User.LastName}";
            ClubName = _userManager.User.PrimaryClub.Name;
            Name = _userManager.User.FirstName;
            Keytag = _keytagToShow;
        }
        else if (_userManager.HasUser<IPFGuestOnlyUser>() && _userManager.TryGetGenericUser(out var guestUser))
        {
            KeytagSource = ImageSource.FromStream(() =>
            {
                var codeGenerator = DependencyService.Get<IQrCodeGenerator>();
                // Guest-only users are shown their GuestKeytag, not their Keytag.
                byte[] byteArray = codeGenerator.CreateDefaultKeytag(guestUser.User.GuestKeytag);
                return new MemoryStream(byteArray);
            });

            FullName = $"{_userManager.User.FirstName} {_userManager.User.LastName}";
            ClubName = _userManager.User.PrimaryClub.Name;
            Name = guestUser.User.FirstName;
            Keytag = guestUser.User.GuestKeytag;
        }
        else if (_userManager.HasUser<IPFDayPassGuestUser>())
        {
            KeytagSource = ImageSource.FromStream(() =>
            {
                var codeGenerator = DependencyService.Get<IQrCodeGenerator>();
                byte[] byteArray = codeGenerator.CreateDefaultKeytag(_userManager.User.Keytag);
                return new MemoryStream(byteArray);
            });

            FullName = _userManager.User.FirstName + " " + _userManager.User.LastName;
            ClubName = _userManager.User.PrimaryClub.Name;
            Name = _userManager.User.FirstName;
            Keytag = _userManager.User.Keytag;
        }
        
        // Becomes an empty string if the id's text is blank, otherwise the id's text; it is passed
        // as ClubId below.
        var primaryClubId = string.IsNullOrWhiteSpace(_userManager.User.PrimaryClubId.ToString())
            ? string.Empty
            : _userManager.User.PrimaryClubId.ToString();
        
        // Runs after every branch, so MembershipType ends up as User's value, even in the member
        // branch that first took it from the member user.
        MembershipType = _userManager.User.MembershipType;

        // Both backgrounds use the CDN base URL plus the setting's relative path and are cached
        // for one day. A null settings object or a blank path gives null.
        _welcomeBackgroundImageSource = !string.IsNullOrWhiteSpace(_marketingProgramSettingObject?.ClubValueLogoMaskModePath)
            ? new UriImageSource
            {
                Uri = new Uri(ServerURLS.CDN3_SERVER_BASE_URL + _marketingProgramSettingObject.ClubValueLogoMaskModePath),
                CacheValidity = TimeSpan.FromDays(1)
            }
            : null;

        CustomBackgroundImageSource = !string.IsNullOrWhiteSpace(_marketingProgramSettingObject?.BackgroundImage)
                ? new UriImageSource
                {
                    Uri = new Uri(ServerURLS.CDN3_SERVER_BASE_URL + _marketingProgramSettingObject.BackgroundImage),
                    CacheValidity = TimeSpan.FromDays(1)
                }
                : null;

        // The active keytag message is requested only when no IGuestUser is present and
        // IsUserEasyOff returns false.
        if (!_userManager.HasUser<IGuestUser>() && !UserManager.IsUserEasyOff())
        {
            _keyTagService.GetKeytagActiveMessage(
                    ClubId:primaryClubId,
                    profileId: _userManager.User.Id.ToString(),
                    programId: _userManager.User.KeytagProgram.ToString(),
                    MemberType: _userManager.User.ProspectType,
                    PromoCode: _userManager.User.PromoCode,
                    Email: _userManager.User.Email,
                    MembershipType: _userManager.User.MembershipTypeList,
                    BirthDate: _userManager.User.BirthDate,
                    MembershipClubId:_userManager.User.MembershipClubId.ToString()
                );
        }

        // An empty property name tells bindings that all properties changed, so this one
        // notification updates every bound value.
        OnPropertyChanged(string.Empty);
    }

    private void RefreshIsAnimated()
    {
        // Any of these conditions forces the flash off. An _isAnimated that is already true also
        // falls into this branch and is reset to false.
        if (_isAnimated
            || _guestKeytagFirst
            || _dayPassFirst
            || _bcgKeytagFirst
            || _keytagScreenExpirationService.IsExpired
            || _userManager.IsKeytagDisplayingDefaultClub)
        {
            _isAnimated = false;
            return;
        }

        // Otherwise the flash is enabled only if no stored BrightnessFlashDisabledData record has
        // this user's full name. SetBrightnessAnimated writes that record after a flash, so the
        // flash plays once per full name.
        _isAnimated = _realmService.Realm.All<BrightnessFlashDisabledData>().All(existing => existing.UserFullName != _fullName);
    }

    void SetBrightnessAnimated(float fromValue, float toValue)
    {
        // Animates brightness from fromValue to toValue over a length of 100, calling
        // SetBrightness with each intermediate value.
        AnimationExtensions.Animate(
            this,
            BrightnessAnimationName,
            (llValue) =>
            {
                _brightnessService.SetBrightness((float)llValue);
            },
            start: fromValue,
            end: toValue,
            length: 100,
            finished: (_, d) =>
            {
                Trace.Information($"BrightnessAnimation.{nameof(SetBrightnessAnimated)}:finished:" + d);
                // The record is written only when the finished callback's flag is true.
                if (d == true)
                {
                    _realmService.Write(r =>
                    {
                        // Reuses an existing record with this name, so no duplicates are added;
                        // otherwise a new one is created.
                        var data = r.All<BrightnessFlashDisabledData>().FirstOrDefault(d => d.UserFullName == _fullName);
                        if (data == null)
                        {
                            data = new BrightnessFlashDisabledData();
                            data.UserFullName = _fullName;
                            r.Add(data);
                        }

                        // The flags are cleared and bindings notified inside the write callback.
                        _isAnimated = false;
                        _isKeytagVisible = false;
                        OnPropertyChanged(nameof(IsAnimated));
                        OnPropertyChanged(nameof(IsKeytagVisible));
                    });
                }
            });
    }

    void EnergySaverStatusChanged()
    {
        // The flash decision is recomputed whenever energy saver status changes.
        RefreshIsAnimated();
    }

    async void UserDetailsChangedHandler(object sender, UserManager.UserDetailsChangedEventArgs e)
    {
        // This is an async void event handler that nothing awaits, so failures are caught and
        // logged here.
        try
        {
            var result =
                await _pfxService.GetClubMarketingDetailsForUser(_userManager.User.PrimaryClubId.ToString(), true);
            // Looks up marketing settings with two keys. The first pairs the prospect type with
            // the keytag program, taking each from GuestUser if present and from User otherwise;
            // the second uses the same prospect type with program -1. If no result is found, the
            // BFF club's Freemium_One_Day program setting is used, and failing that a new object
            // carrying only that program name.
            this._marketingProgramSettingObject = result.FirstMatch(new[]
            {
                    new
                    {
                        ProspectType = _userManager.GuestUser?.ProspectType ?? _userManager.User.ProspectType,
                        OnboardingProgramId = _userManager.GuestUser?.KeytagProgram ?? _userManager.User.KeytagProgram
                    },
                    new
                    {
                        ProspectType = _userManager.GuestUser?.ProspectType ?? _userManager.User.ProspectType,
                        OnboardingProgramId = -1
                    }
                })?.Result ??
                          _userManager.ProjectFusionSettings.Setting.BffClub.ClubAttributes.MarketingSettings
                              .ProgramSettings.FirstOrDefault(
                                  x => x.MarketingProgramName == MKPGM.Freemium_One_Day) ??
                          new MarketingProgramSettingObject {MarketingProgramName = MKPGM.Freemium_One_Day};

            // Called after the settings are stored, because RefreshData reads them for the
            // background images.
            RefreshData();

            Trace.Debug("Welcome Back Asset Href: " +
                         _marketingProgramSettingObject?.ClubValueLogoMaskModeAssetHref);
        }
        catch (Exception e2)
        {
            Trace.Error(e2);
        }
    }

    void OnAppActivated()
    {
        _isActivated = true;

        // No flash while the keytag source is shown, while animation is off, or when the keytag is
        // already visible.
        if (_showKeytagSource || !_isAnimated || _isKeytagVisible)
            return;

        _appDeactivatedThrottler.Stop();

                try
                {
                    // Animates from the current brightness to 1f. The keytag is marked visible
                    // right away, before the animation finishes.
                    SetBrightnessAnimated(_brightnessService.CurrentBrightness, 1f);
                    _isKeytagVisible = true;
                }
                catch (Exception e)
                {
                    Trace.Error($"_brightnessService.{nameof(SetBrightnessAnimated)}:" + e);
                }
    }

    void OnAppDeactivated()
    {
        _isActivated = false;

                // The hide runs through the throttler and does nothing if the keytag is not
                // visible at that point.
                _appDeactivatedThrottler.Invoke(() =>
                {
                    if (!_isKeytagVisible)
                        return;

                    try
                    {
                        // Only the flags change here, followed by notification; brightness is not
                        // touched.
                        _isAnimated = false;
                        _isKeytagVisible = false;

                        OnPropertyChanged(nameof(IsAnimated));
                        OnPropertyChanged(nameof(IsKeytagVisible));
                    }
                    catch (Exception e)
                    {
                        Trace.Error($"setBrightness.{nameof(SetBrightnessAnimated)}:" + e);
                    }
                });
    }

    void OnScreenshotTaken(object sender, EventArgs e)
    {
        // Screenshots are recorded only while the keytag source is shown. The returned task is
        // discarded rather than awaited.
        if (!ShowKeytagSource)
            return;

        _ = RecordScreenshotSent();
    }
}

using BradeNor;
using LORVINOR.Core;
using LORVINOR.Utilities;
using LORVINOR.Forms.DX.RegionDetection;
using Microsoft.Extensions.DependencyInjection;
using Serilog;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

/// <summary>
/// The settings' services, their country and the member's lab data sharing choice, which the device keeps.
/// </summary>
public abstract partial class SettingsViewModelBase
{
    internal const string ShareLabDataKey = "Settings.ShareLabData";

    private readonly AppPreloadService _appPreloadService = new();
    private readonly LanguageBundling _languageBundling;
    private string _consentSharingLabDataStatus;
    private bool _isConsentSharingLabDataVisible;

    protected SettingsViewModelBase()
    {
        var services = MauiProgram.Services;
        _userManager = services.GetRequiredService<IUserManager>();
        _imageService = services.GetService<ICMSImageService>();
        _dialogService = services.GetRequiredService<IDialogService>();
        _featureAvailability = services.GetRequiredService<IFeatureAvailability>();
        PfxService = services.GetRequiredService<IPFX>();
        _languageBundling = new LanguageBundling(_appPreloadService);
        _languageNames = new SmartObservableCollection<string>();
        _regions = new SmartObservableCollection<DXRegionItemModel>();
        _wearablesSource = new SmartObservableCollection<DXSwitchViewModelBase>();
    }

    protected IPFX PfxService { get; }

    public string ConsentSharingLabDataStatus
    {
        get => _consentSharingLabDataStatus;
        set => Set(ref _consentSharingLabDataStatus, value);
    }

    public bool IsConsentSharingLabDataVisible
    {
        get => _isConsentSharingLabDataVisible;
        set => Set(ref _isConsentSharingLabDataVisible, value);
    }

    /// <summary>
    /// The member's choice; the device keeps it across starts.
    /// </summary>
    public bool IsConsentSharingLabData
    {
        get => Preferences.Default.Get(ShareLabDataKey, false);
        set
        {
            Preferences.Default.Set(ShareLabDataKey, value);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// A switch value not yet applied.
    /// </summary>
    public bool? IsConsentSharingLabDataToggled { get; set; }

    /// <summary>
    /// A member's region lets them share their lab data; a visitor has none to share.
    /// </summary>
    public ConsentStatus GetConsentStatusForSharingLabData() =>
        _currentRegion?.SupportedCountry is null ? ConsentStatus.NotConfigurable : ConsentStatus.On;

    private IEnumerable<SupportedCountry> GetSupportedCountriesOrUnHardcodedCountries() =>
        [_userManager.GetCurrentSupportedCountry()];

    private Task FinishProcessing(DXRegionItemModel region)
    {
        Log.Information("Settings: country changed to {Country}", region.Region.CountryCode);
        CurrentRegion = region;
        return Task.CompletedTask;
    }
}

/// <summary>
/// The member's country: their account's, or the device's for a visitor.
/// </summary>
public static class SupportedCountryExtensions
{
    public static SupportedCountry GetCurrentSupportedCountry(this IUserManager userManager) =>
        userManager.CurrentUserDetails?.Country is { Length: > 0 } code
            ? new SupportedCountry(code, code)
            : default;

    /// <summary>
    /// A member's region carries what they chose last about sharing their lab data (On when they
    /// share it, NotConfigurable while they don't); a visitor's has nothing to choose.
    /// </summary>
    public static DXRegionItemModel MapToRegionItemModel(this SupportedCountry country) =>
        new(country)
        {
            PreviousScreeningDateShareStatus = country.CountryCode is null ? null
                : Preferences.Default.Get(SettingsViewModelBase.ShareLabDataKey, false) ? ConsentStatus.On : ConsentStatus.NotConfigurable
        };
}

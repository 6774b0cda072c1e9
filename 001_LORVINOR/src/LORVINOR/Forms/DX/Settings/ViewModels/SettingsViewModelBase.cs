/*
 * Settings screen logic. On each appearance it loads the current region, the wearables and
 * country-selection flags, the language names and the region list. The picker commands read that
 * loaded state. A language change asks for confirmation, updates the service and optionally the
 * wearables app, switches local localization, then applies the language configuration in one Realm
 * batch. A country change asks for confirmation using the current region's name, then hands off
 * the chosen region.
 */
using System.Windows.Input;
using Newtonsoft.Json;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Resources;
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.Resources;
using UIKit;
using LORVINOR.Forms.DX.RegionDetection;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

public abstract partial class SettingsViewModelBase : ViewModelBase
{
    private readonly IUserManager _userManager;
    private readonly ICMSImageService _imageService;
    private readonly IDialogService _dialogService;
    private readonly IFeatureAvailability _featureAvailability;


    protected IDialogService DialogService => _dialogService;
    protected IFeatureAvailability FeatureAvailability => _featureAvailability;

    private List<Language> _languages;

    private DXRegionItemModel _currentRegion;

    private bool _showWearables;

    private bool _deleteAccountEnabled;

    private bool _countrySelectionEnabled;

    public bool IsWearablesVisible
    {
        set => Set(ref _showWearables, value);
    }

    public bool IsDeleteAccountEnabled
    {
        set => Set(ref _deleteAccountEnabled, value);
    }

    public bool IsCountrySelectionEnabled
    {
        set => Set(ref _countrySelectionEnabled, value);
    }

    /// <summary>
    /// Each read of this property builds a new AsyncCommand. The first alert gets a callback that
    /// opens a second confirmation alert, and that alert's task is discarded without being awaited.
    /// </summary>
    public ICommand DeleteAccountCommand => new AsyncCommand(async () =>
    {
        await DialogService.ShowAlert(
            Strings.SettingsDeleteCustomerPageTitle,
            Strings.SettingsDeleteCustomerAlertDescription,
            Strings.Cancel, 
            () =>
            {
                _ = DialogService.ShowAlert(
                    Strings.SettingsDeleteCustomerAlertConfirmationTitle,
                    Strings.SettingsDeleteCustomerAlertConfirmationDescription,
                    Strings.Cancel,
                    Strings.Confirm);
            });
    });

    public ICommand LanguagePickerCommand => new AsyncCommand<string>(async selectedLanguage =>
    {
        // The picker reports the Cancel label as its value when dismissed, so that value is
        // treated as no selection.
        if (selectedLanguage == Strings.Cancel) 
            return;

        // Matching is by substring and takes the first hit in list order, so "English" would match
        // an entry named "English (UK)" if it came first. _languages is filled by
        // PopulateLanguages, so PageAppearing must run before this command.
        var language = _languages.FirstOrDefault(x => x.Name.Contains(selectedLanguage));

        var result = await DialogService.ShowAlert(
            Strings.LanguageSelectorChangeTitle,
            string.Format(Strings.LanguageSelectorConfirmationTitle, selectedLanguage),
            Strings.Cancel,
            Strings.Confirm);

        if (result == DialogResult.Negative)
            return;

        // When the wearables tile feature is on, the wearables app is redirected with the new
        // language before the main service update.
        if (FeatureAvailability.IsFeatureAvailable(PFFeatureType.WearablesPGTATile).Available)
            await PfxService.RedirectWearablesAppWithOption(null, LanguageHelper.ToAppLanguageValue(language.LanguageCode), true);

        await PfxService.UpdateLanguage(LanguageHelper.ToAppLanguageValue(language.LanguageCode), true);

        // The local UI language switches only after the service update has been awaited.
        LocalizationHelper.ChangeLanguage(language.LanguageCode);

       // Tracking data and the language configuration are written together inside one Realm batch.
       // The resource bundle comes from the app preload.
       RealmHelper.BatchOperation(() =>
        {
            TealiumHelper.AddChangeLanguageDeviceData(selectedLanguage);

            LanguageHelper.ApplyLanguageConfiguration(language.LanguageCode,
                LanguageHelper.GetLanguageResourceBundle(language.LanguageCode, _appPreloadService.AppPreload));
        });
    });


    private readonly SmartObservableCollection<string> _languageNames;

    public ICommand CountryPickerCommand => new AsyncCommand<DXRegionItemModel>(async region =>
    {
        // A null region, meaning no selection, ends the command silently.
        if (region is null) return;

        // The message names both regions. _currentRegion is set in PageAppearing, so it must have
        // run first.
        var result = await DialogService.ShowAlert(
                        Strings.ChangeCountryRegionTitle,
                        string.Format(Strings.ChangeCountryRegionMessageFormat, _currentRegion.Name, region.Name),
                        Strings.Cancel,
                        Strings.Confirm);

        if (result == DialogResult.Negative)
            return;

        await FinishProcessing(region);
    });

    public SmartObservableCollection<string> Languages => _languageNames;

    private readonly SmartObservableCollection<DXRegionItemModel> _regions;

    public SmartObservableCollection<DXRegionItemModel> Regions => _regions;


    private readonly SmartObservableCollection<DXSwitchViewModelBase> _wearablesSource;

    public SmartObservableCollection<DXSwitchViewModelBase> WearablesSource => _wearablesSource;

    public string CurrentLanguage => _languageBundling.GetCurrentLanguageDescription();

    public DXRegionItemModel CurrentRegion
    {
        get => _currentRegion;
        set => Set(ref _currentRegion, value);
    }

    /// <inheritdoc/>
    public override void PageAppearing()
    {
        base.PageAppearing();

        // The current supported country from the user manager is mapped to the display model so it
        // can be compared and shown like the list items.
        CurrentRegion = _userManager.GetCurrentSupportedCountry().MapToRegionItemModel();

        IsCountrySelectionEnabled = Flavors.UsePFCountryDetection;

        // Wearables show only when both the feature flag and the PGTA flavor are on.
        IsWearablesVisible = FeatureAvailability.IsFeatureAvailable(PFFeatureType.WearablesPGTATile).Available && Flavors.UsePGTA;

        PopulateLanguages();

        var regions = GetSupportedCountriesOrUnHardcodedCountries();

        // Clearing before AddRange keeps repeated appearances from duplicating regions;
        // PopulateLanguages does the same for names.
        _regions.Clear();
        _regions.AddRange(regions.Select(item => item.MapToRegionItemModel()));
    }

    private void PopulateLanguages()
    {
        // The raw language list is kept so LanguagePickerCommand can map a picked name back to its
        // LanguageCode.
        _languages = _appPreloadService.AppPreload.SupportedLanguages;

        Languages.Clear();
        Languages.AddRange(_languages.Select(x => x.Name));
    }
}

/*
 * Holds the bindable details of one club and the commands for its info screen, and resolves its
 * services from the app's service container as each instance is built. Every settable property
 * goes through SetProperty, so bound views get change notifications. PageAppearing starts
 * LoadClubAsync through RunSafeAsyncTask without waiting for it. The phone button handler logs an
 * analytics tap and opens the dialer only when a phone number is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor.DX.ClubInfo.ViewModels;
using Exception = System.Exception;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXClubViewModelBase : ViewModelBase
{
    /// <summary>
    /// GetRequiredService throws when a service is not registered, so building this view model
    /// fails unless every service resolved here and below is available.
    /// </summary>
    private readonly IFeatureAvailability _featureAvailability = IPFApp.Current.Services.GetRequiredService<IFeatureAvailability>();
    
    protected IDeviceService DeviceService { get; } = IPFApp.Current.Services.GetRequiredService<IDeviceService>();
    protected IConfiguredLocalizationService ConfiguredLocalizationService { get; } = IPFApp.Current.Services.GetRequiredService<IConfiguredLocalizationService>();
    protected ILocalizationResourceManager LocalizationManager { get; } = IPFApp.Current.Services.GetRequiredService<ILocalizationResourceManager>();
    protected IPFX PFXService { get; } = IPFApp.Current.Services.GetRequiredService<IPFX>();
    protected BradeNor.IDialogService DialogService { get; } = IPFApp.Current.Services.GetRequiredService<BradeNor.IDialogService>();

    private string _name;
    private string _address;
    private string _phone;
    private ClubHoursViewModel _hours;
    private DXAnnouncementViewModel _announcementViewModel;
    private LORVINOR.Models.DTO.PFX.MobileService.Location _location;
    private bool _isLoading;
    private int? _clubOccupancy;
    private DXCrowdMeterViewModel _crowdMeter;
    private ObservableCollection<GroupHolidayHourViewModel> _groupedHolidayHours;

    private bool _dataLoaded;
    private BffExtendedClub _club;
    public BffExtendedClub Club { get => _club; private set => SetProperty(ref _club, value); }
    
    /// <summary>
    /// Read once when the instance is built and null when the preference is absent, so later
    /// changes to the preference are not seen by this instance.
    /// </summary>
    private readonly string _pfxClubId = Preferences.Get(PreferenceKeys.ME_PFX_CLUB_ID, null);
    protected string PFXClubId => _pfxClubId;

    #region ViewModel bindable properties

    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }

    public string Address
    {
        get => _address;
        set => SetProperty(ref _address, value);
    }

    public string Phone
    {
        get => _phone;
        set => SetProperty(ref _phone, value);
    }

    /// <summary>
    /// Recomputed on every read, and the two separator flags below derive from it, so exactly one
    /// of them is true at any time.
    /// </summary>
    public bool IsClubHourSectionVisible => (bool)CheckFeatureFlagService.Get(FeatureFlagKeys.IS_CLUB_HOUR_SECTION_VISIBLE);
    public bool IsPhoneSeparatorVisible => IsClubHourSectionVisible;
    public bool IsLocationSeparatorVisible => !IsClubHourSectionVisible;

    public ClubHoursViewModel Hours
    {
        get => _hours;
        set => SetProperty(ref _hours, value);
    }

    public DXAnnouncementViewModel AnnouncementViewModel
    {
        get => _announcementViewModel;
        set => SetProperty(ref _announcementViewModel, value);
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value); 
    }
    
    public DXCrowdMeterViewModel CrowdMeter
    {
        get => _crowdMeter;
        set => SetProperty(ref _crowdMeter, value);
    }

    public int? ClubOccupancy
    {
        get => _clubOccupancy;
        set => SetProperty(ref _clubOccupancy, value);
    }
    
    public ObservableCollection<GroupHolidayHourViewModel> GroupedHolidayHours
    {
        get => _groupedHolidayHours;
        set
        {
            SetProperty(ref _groupedHolidayHours, value);
            
            // IsGroupedHolidayHoursAvailable is derived from this collection, so bindings to it
            // are told to refresh whenever a new collection is assigned.
            OnPropertyChanged(nameof(IsGroupedHolidayHoursAvailable));
        }
    }

    /// <summary>
    /// True when at least one group exists; because the notification comes only from the setter
    /// above, adding items to the same collection does not refresh this value.
    /// </summary>
    public bool IsGroupedHolidayHoursAvailable => GroupedHolidayHours.Count > 0;
    
    #endregion
        
    public List<string> AllAmenities { get; protected set; } = new List<string>();
    // Command triggered for Phone call to club
    public ICommand PhoneCallCommand { get; }

    public ICommand DirectionsCommand { get; }

    public ICommand CrowdMeterExpandCommand { get; }

    public ICommand ClubInfoExpandCommand { get; }

    public ICommand ClubAmenitiesExpandCommand { get; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LogExpandCommand(string clickText)
    {
        // Every expand tap is logged with the same page and screen names; only the click text
        // varies by caller.
        AnalyticsService.LogEvent(AnalyticsEvent.Tap,
            new Dictionary<string, string>
            {
                ["click_text"] = clickText,
                ["page_name"] = "DXLocationsViewModel",
                ["screen"] = "DXLocationsPage"
            });
    }

    #region PageAppearing

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void PageAppearing()
    {
        // The returned task is discarded, so PageAppearing returns at once and loading continues
        // in the background.
        _ = RunSafeAsyncTask(LoadClubAsync);
    }
    #endregion

    #region Private methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateAnnouncement()
        {
            // A new announcement view model is built on every call, for whatever screen
            // AnnouncementScreen gives.
            AnnouncementViewModel = new DXAnnouncementViewModel(AnnouncementScreen);
        }

    /// <summary>
    /// Derived view models override this to show announcements for another screen; the default is
    /// the location detail screen.
    /// </summary>
    protected virtual ScreenToApply AnnouncementScreen =>
        ScreenToApply.Location_detail;

    #endregion

    #region Private Methods

    // Handler for phone call button clicked event
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Handle_PhoneCallButton_Clicked()
    {
        // A null or empty number skips both the analytics event and the dialer.
        if (!string.IsNullOrEmpty(Phone))
        {
            AnalyticsService.LogEvent(AnalyticsEvent.Tap,
                new Dictionary<string, string>
                {
                    ["click_text"] = "Call the club"
                });
            DeviceService.PhoneDialer.Open(Phone);
        }
    }

    #endregion
}

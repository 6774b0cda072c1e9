using System.Collections.ObjectModel;
using System.Windows.Input;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.DX.ChooseClub.Views;
using BradeNor.DX.ClubInfo.ViewModels;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXClubViewModelBase
{
    /// <summary>
    /// The club shown where it is not the one the preferences name.
    /// </summary>
    readonly string _shownClubId;

    protected DXClubViewModelBase(string pfxClubId) : this()
    {
        _shownClubId = pfxClubId;
    }

    public DXClubViewModelBase()
    {
        GroupedHolidayHours = new ObservableCollection<GroupHolidayHourViewModel>();
        PhoneCallCommand = new Command(Handle_PhoneCallButton_Clicked);
        DirectionsCommand = new Command(OpenDirections);
        CrowdMeterExpandCommand = new Command(() => LogExpandCommand(BradeNor.Resources.Strings.CrowdHistoryText));
        ClubInfoExpandCommand = new Command(() => LogExpandCommand(BradeNor.Resources.Strings.Club_Hours));
        ClubAmenitiesExpandCommand = new Command(() => LogExpandCommand(nameof(AllAmenities)));
    }

    /// <summary>
    /// Loads the club once, and again once the preferences name another: the one shown, else the one the
    /// preferences name, else the member's home club; where there is none, the member is told once.
    /// </summary>
    async Task LoadClubAsync()
    {
        var clubId = _shownClubId ?? Preferences.Get(LORVINOR.Core.PreferenceKeys.ME_PFX_CLUB_ID, PFXClubId);
        if (_dataLoaded && (Club is null || Club.Id == clubId))
            return;

        IsLoading = true;
        var club = string.IsNullOrEmpty(clubId)
            ? (await PFXService.GetHomeClub()).ResponseContent
            : await PFXService.ClubsService.GetExtendedClubById(clubId);
        IsLoading = false;
        _dataLoaded = true;
        if (club is null)
        {
            await DialogService.ShowAlertAsync(BradeNor.Resources.Strings.General_ErrorOccurredTitle, BradeNor.Resources.Strings.General_ErrorOccurredDescription, BradeNor.Resources.Strings.General_OkText, false, null);
            return;
        }

        Club = club;
        _location = new LORVINOR.Models.DTO.PFX.MobileService.Location { Latitude = club.Latitude, Longitude = club.Longitude };
        Name = club.Name;
        Address = club.Address is null ? null : new LORVINOR.Forms.DX.ViewModels.DXClubAddress(club.Address).AddressString;
        Phone = club.Phone;
        Hours = new ClubHoursViewModel(club.Hours);
        GroupedHolidayHours = new ObservableCollection<GroupHolidayHourViewModel>(club.HolidayHours.Select(h => new GroupHolidayHourViewModel(h.Name, h.Dates)));
        ClubOccupancy = club.OperationsInformation?.ClubOccupancy?.CrowdHistoryLevel;
        CrowdMeter = new DXCrowdMeterViewModel(club.CrowdMeter);
        CrowdMeter.IsCrowdHistoryAvailable &= _featureAvailability.IsCrowdHistoryAvailable();

        UpdateAnnouncement();
        var announcement = club.Announcements.FirstOrDefault();
        AnnouncementViewModel.AnnouncementType = Enum.TryParse<AnnouncementType>(announcement?.Type, out var type) ? type : AnnouncementType.None;
        AnnouncementViewModel.ClubName = club.Name;
        AnnouncementViewModel.Announcement = announcement?.Text;

        await OnClubLoaded(club);
    }

    /// <summary>
    /// Runs once the club is loaded, for what a screen adds to it.
    /// </summary>
    protected virtual Task OnClubLoaded(BffExtendedClub club) => Task.CompletedTask;

    /// <summary>
    /// Opens the maps app at the club.
    /// </summary>
    void OpenDirections()
    {
        if (Club is null)
            return;
        AnalyticsService.LogEvent(AnalyticsEvent.Tap, new Dictionary<string, string> { ["click_text"] = "Directions" });
        _ = Launcher.OpenAsync(new Uri($"maps://?daddr={Club.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture)},{Club.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture)}"));
    }
}

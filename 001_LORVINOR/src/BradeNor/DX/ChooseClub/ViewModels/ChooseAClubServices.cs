using System.Text.Json;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Services;
using BradeNor.ClubInfo;
using BradeNor.DX.ChooseClub.Models;
using Serilog;
using Texts = BradeNor.Resources.Strings;

namespace BradeNor.DX.ChooseClub.ViewModels;

/// <summary>
/// Holds the chooser's state where its page reads it.
/// </summary>
public class ChooseAClubStateAccessor
{
    public DXChooseAClubState State { get; set; }
}

public class ValueAccessor<T>
{
    public T Value { get; set; }
}

/// <summary>
/// Titles the chooser by what the member chooses a club for.
/// </summary>
public class ChooseAClubViewState(ChooseAClubViewModel viewModel)
{
    public void SetTitleAndSubTitle() =>
        viewModel.Title = viewModel.Mode == ChooserMode.ChangeClub ? ClubTexts.SelectAClub : Texts.FindAClubText;
}

/// <summary>
/// The chooser's analytics.
/// </summary>
public class ChooseAClubScreenTracking
{
    public void TrackSearchAutoCompleteEvent() => Track("search_autocomplete");

    public void TrackSearchAutoCompleteClickEvent() => Track("search_autocomplete_click");

    public void TrackRationaleEvent() => Track("location_rationale");

    public void TrackRationalePopupClickEvent(string clickText) => Track("location_rationale_popup", clickText);

    static void Track(string name, string clickText = null) =>
        AnalyticsService.LogEvent(AnalyticsEvent.Tap, new Dictionary<string, string> { ["event"] = name, ["click_text"] = clickText, ["page_name"] = PFScreenNames.CLUBSEARCH });
}

/// <summary>
/// The member as the chooser knows them: their club, and the club they picked on this page.
/// </summary>
public class ChooseAClubAuthentication(IPFX pfx)
{
    string _selectedClubId;

    public ChooseAClubUser User { get; } = new() { ClubNumber = pfx.PFXCurrentClubID };

    public void ResetSelectedClubId() => _selectedClubId = null;

    /// <summary>
    /// A picked club that is the member's own club is no pick.
    /// </summary>
    public void SanitizeSelectedClubId()
    {
        if (_selectedClubId == User.ClubNumber)
            _selectedClubId = null;
    }
}

public class ChooseAClubUser
{
    public string ClubNumber { get; set; }
}

/// <summary>
/// The member's clubs the chooser shows: their favourites, and the hours of their club.
/// </summary>
public class ChooseAClubClubService(IPFX pfx, IFavoriteClubsCacheService favoriteClubs)
{
    /// <summary>
    /// The favourite clubs; empty when the backend cannot be reached. Waits for the backend, so it
    /// runs off the main thread.
    /// </summary>
    public IList<BffBaseClub> GetFavorites()
    {
        var response = pfx.FetchFavoriteClubsWithOccupancy(MembershipService.FavoriteClubsPageLimit).GetAwaiter().GetResult();
        return response.IsSuccess
            ? response.ResponseContent.FavoriteClubs.Select(c => new BffBaseClub { Id = c.Id, Name = c.Name, Slug = c.Slug, Address = c.Address, Phone = c.Phone }).ToList()
            : [];
    }

    public async Task<HashSet<string>> GetFavoriteIdsAsync()
    {
        var response = await pfx.FetchFavoriteClubsWithOccupancy(MembershipService.FavoriteClubsPageLimit);
        return response.IsSuccess ? response.ResponseContent.FavoriteClubs.Select(c => c.Id).ToHashSet() : [];
    }

    /// <summary>
    /// The hours of the member's club as the device kept them, one card per group of days.
    /// </summary>
    public IEnumerable<OperatingHourCardViewModel> GetSavedClubOperatingHours()
    {
        var club = favoriteClubs.GetBffCachedHomeClub().GetAwaiter().GetResult();
        return club?.Hours is null ? [] : ClubHoursViewModel.GroupDays(club.Hours).Select(g => new OperatingHourCardViewModel(g));
    }
}

/// <summary>
/// One group of days of a club's hours.
/// </summary>
public class OperatingHourCardViewModel(GroupedClubHours hours)
{
    public string Days { get; } = string.Join(", ", hours.Days);

    public string Hours { get; } = hours.Hours ?? hours.Status.ToString();
}

/// <summary>
/// Finds clubs at the backend; the error of the last search, if it failed.
/// </summary>
public class ClubsQuery(IPFX pfx)
{
    public WebServiceException Error { get; private set; }

    public async Task<IEnumerable<BffBaseClub>> Load(GetClubsRequest request)
    {
        var response = await pfx.ClubsService.FindClubs(request.Query, request.Latitude, request.Longitude);
        Error = response.HasValue ? null : new WebServiceException(response.ExtendedData);
        return response.Response?.Clubs ?? [];
    }
}

public static class DXChooseAClubService
{
    /// <summary>
    /// The list until clubs are loaded; afterwards the map stays the map.
    /// </summary>
    public static DXChooseAClubState CalculateState(IList<ClubCardViewModel> clubs, IList<BffBaseClub> readOnlyClubs, ContentViewState pageState) =>
        clubs.Count > 0 && readOnlyClubs.Count > 0 && pageState == ContentViewState.Success ? DXChooseAClubState.PageSearchBarLoad : DXChooseAClubState.List;

    public static IEnumerable<ClubCardViewModel> GenerateClubCardViewModels(IEnumerable<BffBaseClub> clubs, string clubNumber, Action<ClubCardViewModel> onSelected) =>
        clubs.Select(c => new ClubCardViewModel(c, ChooserMode.FindAClub, onSelected) { IsSelected = c.Id == clubNumber });

    /// <summary>
    /// Nearest first; clubs of unknown distance last, in the order given.
    /// </summary>
    public static IEnumerable<ClubCardViewModel> OrderByDistance(IEnumerable<ClubCardViewModel> cards) =>
        cards.OrderBy(c => c.Distance ?? double.MaxValue);
}

/// <summary>
/// The places the member searched before, most recent first, kept on the device.
/// </summary>
public static class SearchHistory
{
    public const int Size = 5;
    const string Key = "ChooseAClubSearchHistory";

    record Entry(string Query, string Text, double Latitude, double Longitude);

    public static IList<IGeoPlace> Load() =>
        (JsonSerializer.Deserialize<List<Entry>>(Preferences.Get(Key, "[]")) ?? [])
            .Select(e => (IGeoPlace)new SearchSuggestionViewModel(e.Query, e.Text, e.Latitude, e.Longitude) { IsHistory = true }).ToList();

    /// <summary>
    /// The place goes first; the same place searched before moves up rather than standing twice.
    /// </summary>
    public static void Add(IGeoPlace place)
    {
        if (string.IsNullOrWhiteSpace(place.Text))
            return;
        var entries = Load().Where(p => !string.Equals(p.Text, place.Text, StringComparison.OrdinalIgnoreCase))
            .Select(p => new Entry(p.Match, p.Text, p.Latitude, p.Longitude)).Prepend(new Entry(place.Match, place.Text, place.Latitude, place.Longitude)).Take(Size);
        Preferences.Set(Key, JsonSerializer.Serialize(entries.ToList()));
    }
}

/// <summary>
/// Tells whether the app may read the device's position.
/// </summary>
public class LocationManager
{
    public LocationAuthorizationStatus AuthorizationStatus => CoreLocation.CLLocationManager.Status switch
    {
        CoreLocation.CLAuthorizationStatus.NotDetermined => LocationAuthorizationStatus.Unrequested,
        CoreLocation.CLAuthorizationStatus.Denied or CoreLocation.CLAuthorizationStatus.Restricted => LocationAuthorizationStatus.Denied,
        _ => LocationAuthorizationStatus.Authorized,
    };
}

public enum LocationAuthorizationStatus
{
    Unrequested,
    Denied,
    Authorized
}

/// <summary>
/// Sent when the app comes back to the foreground.
/// </summary>
public class AppResumedMessage : EventArgs;

public record AppSettingsMessage;

public record ClubSelectedMessage(string ClubNumber);

public record FavoriteClubSelectedMessage(string ClubNumber);

/// <summary>
/// Where the member came from and is, for the chooser's analytics.
/// </summary>
public class AnalyticsTools
{
    public static AnalyticsTools Instance { get; } = new();

    public string CurrentLocation { get; set; }

    public string PreviousLocation { get; set; }
}

public static class PFScreenNames
{
    public const string CLUBSEARCH = "Club Search";
    public const string ABOUTFINDACLUB = "About Find a Club";
    public const string OPERATINGHOURS = "Operating Hours";
}

public static class GAClickTextLabel
{
    public const string Allow = "Allow";
    public const string DontAllow = "Don't Allow";
    public const string CancelText = "Cancel";
    public const string Approve = "Approve";
    public const string NOT_NOW = "Not now";
}

public static class GAScreenName
{
    public const string FTMLocationRationlePopup = "FTM Location Rationale Popup";
}

public interface IPhysicalLocationService
{
    const int DefaultMapZoomLevel = 10;
}

/// <summary>
/// A page with a flyout whose detail presents another page.
/// </summary>
public interface IFlyoutPage
{
    IFlyoutDetail Detail { get; }
}

public interface IFlyoutDetail
{
    Page Presented { get; }
}

/// <summary>
/// The texts of the location permission's alert.
/// </summary>
public static class VelleNia_PFKit_iOS_Resources
{
    public static string SearchLocation => Texts.DXLocationPermissionTitle;

    public static string SearchPermissionMessage => Texts.DXLocationPermissionDescription;

    public static string Approve => GAClickTextLabel.Approve;

    public static string Ok => Texts.General_OkText;
}

public static class GeoPlaceExtensions
{
    /// <summary>
    /// The places without those that equal one before them.
    /// </summary>
    public static IEnumerable<T> Distinct<T>(this IEnumerable<T> items, Func<T, T, bool> equal)
    {
        var kept = new List<T>();
        foreach (var item in items)
            if (!kept.Any(k => equal(k, item)))
                kept.Add(item);
        return kept;
    }
}

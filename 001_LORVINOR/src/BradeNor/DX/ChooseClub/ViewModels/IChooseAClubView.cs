using System.Windows.Input;
using BradeNor.DX.ChooseClub.Utils;
using BradeNor.DX.ChooseClub.Views.Search;

namespace BradeNor.DX.ChooseClub.ViewModels;

/// <summary>
/// The chooser's page as its view model drives it.
/// </summary>
public interface IChooseAClubView
{
    bool BackButtonVisible { set; }

    /// <summary>
    /// The member's favourite clubs, shown above what a search finds.
    /// </summary>
    ExtendedObservableCollection<ClubCardViewModel> FavoriteClubs { get; }

    /// <summary>
    /// The clubs the map marks.
    /// </summary>
    ExtendedObservableCollection<ClubCardViewModel> MapClubs { get; }

    ICommand ItemSelectedCommand { set; }

    string ClubSearchBarText { get; set; }

    bool ClubSearchBarFocused { set; }

    SearchStatus SearchStatus { set; }

    LocationButtonState CurrentLocationButtonState { get; set; }

    ChooseAClubSearchView SearchBar { get; }

    ChooseAClubById ById { get; }

    /// <summary>
    /// Marks the club on the map; with a callout, its card shows there too.
    /// </summary>
    void SelectClub(ClubCardViewModel club, bool displayCallout);
}

/// <summary>
/// Where a club search stands: not made, under way, or done with or without clubs.
/// </summary>
public enum SearchStatus
{
    None,
    InProgress,
    Found,
    NotFound
}

/// <summary>
/// The current-location button: asking for the member's position, or using it.
/// </summary>
public enum LocationButtonState
{
    Request,
    Current
}

/// <summary>
/// What the chooser shows: the list, or the map, and how it got there.
/// </summary>
public enum DXChooseAClubState
{
    List,
    Map,
    PageImplicitLoad,
    PageSearchBarLoad,
    MapLocationIntraCameraUpdate,
    MapSearchBarLoad,
}

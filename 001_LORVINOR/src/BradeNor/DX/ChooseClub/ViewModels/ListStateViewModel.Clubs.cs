using BradeNor.DX.ChooseClub.Models;
using LORVINOR.Core;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class ListStateViewModel
{
    /// <summary>
    /// The clubs around the member's position: the search is made there, then its clubs are listed.
    /// </summary>
    private async Task SetPlaceOrClubsFromCurrentLocation(ILocation location)
    {
        _setPreviousClubsRequest?.Invoke(new GetClubsRequest(null, location.Latitude, location.Longitude)
        {
            Trigger = GetClubsRequest.TriggerType.ListViewLocationButton
        });
        await FetchClubsAndSetState();
    }

    /// <summary>
    /// Lists the clubs of the last search, nearest first, and the list's state as it then is.
    /// </summary>
    private async Task FetchClubsAndSetState()
    {
        var request = _getPreviousClubsRequest?.Invoke();
        if (request is null)
            return;

        var response = await _pfx.ClubsService.FindClubs(request.Query, request.Latitude, request.Longitude);
        var clubs = response.Response?.Clubs ?? [];
        Clubs.Reset(DXChooseAClubService.OrderByDistance(clubs.Select(c => new ClubCardViewModel(c, ChooserMode.FindAClub, _onClubSelected, _onFavoriteClubSelected))));
        IsShowMoreClubsVisible = response.Response?.HasMore == true;
        State = new DXChooseAClubListState();
    }
}

/// <summary>
/// What the chooser's list shows: its clubs.
/// </summary>
public class DXChooseAClubListState
{
}

/// <summary>
/// The list waits for the member's position before it searches.
/// </summary>
public class DXChooseAClubLocationPlaceholderListState : DXChooseAClubListState
{
}

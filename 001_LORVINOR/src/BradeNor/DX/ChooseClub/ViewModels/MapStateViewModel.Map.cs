using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.Utils;
using LORVINOR.Core;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class MapStateViewModel
{
    /// <summary>
    /// Once the map is ready, a club chosen before it was goes on the map.
    /// </summary>
    void OnStateChanged(DXChooseAClubMapState oldState, DXChooseAClubMapState newState)
    {
        if (!oldState.IsMapReady && newState.IsMapReady && _selectedClub is not null)
            OnClubSelected(_selectedClub);
    }

    /// <summary>
    /// Runs the work that waited for the map, once the map is ready.
    /// </summary>
    async Task InitializeAfterLoadingAsync()
    {
        if (!State.IsMapReady)
            return;

        _isInitialized = true;
        while (_afterMapInitializationQueue.TryDequeue(out var work))
            await work();
    }

    /// <summary>
    /// Searches around the place: the map moves there (at the zoom given), the chosen club is let
    /// go where asked, and the place becomes the last search unless its query is kept.
    /// </summary>
    Task SetMapLocationAsync(double latitude, double longitude, bool resetSelectedClub, bool setMapCenter = false, int? zoomLevel = null, bool resetRequestQuery = true)
    {
        if (resetSelectedClub)
        {
            _selectedClub = null;
            OnPropertyChanged(nameof(SelectedClub));
        }

        var center = new LatLong(latitude, longitude);
        if (setMapCenter)
        {
            _mapCenter = center;
            State.MapCenter = center;
            MapMoveRequested?.Invoke(this, new MapPositionChangedEventArgs(center));
        }

        if (zoomLevel is { } level)
        {
            _zoomLevel = level;
            MapZoomRequested?.Invoke(this, new MapZoomChangedEventArgs(level));
        }

        var previous = _getPreviousClubsRequest?.Invoke();
        _setPreviousClubsRequest?.Invoke(new GetClubsRequest(resetRequestQuery ? null : previous?.Query, latitude, longitude));
        return FetchClubsWithLocationAsync(latitude, longitude);
    }

    /// <summary>
    /// The clubs are loaded anew in the member's new language.
    /// </summary>
    void LocaleProviderOnLocaleChanged(object sender, EventArgs e) => _shouldReload = true;

    /// <summary>
    /// The map shows itself busy while its clubs load.
    /// </summary>
    void StateChangedHandler(object sender, EventArgs e) => IsBusy = _loadClubsThrottler.IsRunning;

    /// <summary>
    /// The clubs around the place, nearest first, as the map's clubs; the chosen one stays first.
    /// </summary>
    Task FetchClubsWithLocationAsync(double? latitude, double? longitude) => _loadClubsThrottler.ExecuteAsync(async _ =>
    {
        var response = await DependencyContainer.Resolve<IPFX>().ClubsService.FindClubs(null, latitude, longitude);
        var clubs = new ExtendedObservableCollection<ClubCardViewModel>();
        clubs.Reset(DXChooseAClubService.OrderByDistance((response.Response?.Clubs ?? [])
            .Select(c => new ClubCardViewModel(c, ChooserMode.FindAClub, _onClubSelected, _onFavoriteClubSelected))));
        SetClubs(clubs);
        _actionAfterClubUpdate?.Invoke();
    });

    /// <summary>
    /// The chosen club, where it is among the clubs, moves to the top.
    /// </summary>
    void FixSelectedClubPosition()
    {
        if (_selectedClub is not null && Clubs is not null)
            MoveOrInsertSelectedClub(Clubs, _selectedClub);
    }

    /// <summary>
    /// The member panned the map: its new centre is kept and its clubs are loaded.
    /// </summary>
    Task SetLatestMapCenterAsync(LatLong mapCenter)
    {
        _mapCenter = mapCenter;
        State.MapCenter = mapCenter;
        return _isDisposed ? Task.CompletedTask : FetchClubsWithLocationAsync(mapCenter.Latitude, mapCenter.Longitude);
    }
}

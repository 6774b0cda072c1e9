/*
 * Holds the map side of choosing a club: the club card list, the selected club, the map center and
 * zoom, and the commands bound to the map view. The view model never moves the map itself; it
 * raises MapZoomRequested and MapMoveRequested for the view to act on. Marker taps go through the
 * SelectedClub setter into OnClubSelected, while search and connectivity changes go to
 * SetMapLocationAsync. List replacement and reordering take _clubsLock, and reordering is posted
 * to the main thread. Selection only drives the map once State.IsMapReady, and OnPageCleanup
 * unhooks handlers and disposes services a single time.
 */
using System.Windows.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;
using LORVINOR.Core;
using LORVINOR.Forms;
using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.Utils;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class MapStateViewModel : ViewModelBase
{
    public event EventHandler<ClubSelectedEventArgs>? ClubSelected;

    public event EventHandler<MapZoomChangedEventArgs>? MapZoomRequested;

    public event EventHandler<MapPositionChangedEventArgs>? MapMoveRequested;

    /// <summary>
    /// OnSearchClear subtracts 4 from the first two levels, giving 6 for the user's own location
    /// and 3 for a city.
    /// </summary>
    public const int MyLocationZoomLevel = 10;

    public const int CityZoomLevel = 7;

    public const int SelectedClubZoomLevel = 13;

    bool _shouldReload;

    /// <summary>
    /// This property is write-only, and OnPageCleanup resets the flag to false.
    /// </summary>
    public bool ShouldReload
    {
        set => _shouldReload = value;
    }

    Action? _actionAfterClubUpdate;

    public Action? ActionAfterClubUpdate
    {
        set => _actionAfterClubUpdate = value;
    }

    readonly IDeviceService _deviceService;
    readonly IKeyboardHelperService _keyboardHelperService;
    private readonly IConfiguredLocalizationService _configuredLocalizationService;
    private readonly IFeatureAvailability _featureAvailability;
    readonly IGeolocation _geolocationService;

    Func<Task<ILocation?>>? _getUserLocationFunc;

    readonly Action<ClubCardViewModel>? _onClubSelected;

    readonly Action<ClubCardViewModel>? _onFavoriteClubSelected;

    readonly ICommand _favoriteClubCommand;

    readonly Func<GetClubsRequest>? _getPreviousClubsRequest;

    readonly Action<GetClubsRequest>? _setPreviousClubsRequest;

    readonly TaskThrottler _loadClubsThrottler;

    ExtendedObservableCollection<ClubCardViewModel>? _clubs;

    public ExtendedObservableCollection<ClubCardViewModel>? Clubs
    {
        get => _clubs;
        private set
        {
            // Only a value that compares unequal is stored and raises PropertyChanged.
            if (_clubs != value)
            {
                _clubs = value;
                OnPropertyChanged(nameof(Clubs));
            }
        }
    }

    ClubCardViewModel? _selectedClub;

    readonly WeakEventManager _weakEventManager = new();

    bool _isFirstAppear = true;

    public ICommand DidTapOnMarkerCommand { get; }

    public ICommand RegionDidChangeCommand { get; }

    public ICommand ZoomInCommand { get; }

    public ICommand ZoomOutCommand { get; }

    public ICommand NearMeCommand { get; }

    public ClubCardViewModel? SelectedClub
    {
        get => _selectedClub;
        // The value is stored even before the map is ready, but OnClubSelected (reorder, zoom,
        // move, event) runs only once State.IsMapReady. This setter raises no PropertyChanged
        // itself.
        set
        {
            if (value == _selectedClub)
                return;

            _selectedClub = value;
            if (!State.IsMapReady)
                return;

            OnClubSelected(value);
        }
    }

    Queue<Func<Task>> _afterMapInitializationQueue = new();

    readonly Lock _clubsLock = new();

    bool _isDisposed;

    /// <summary>
    /// It starts true, so RegionDidChangeHandler drops the first region change and only acts on
    /// later ones.
    /// </summary>
    bool _shouldIgnoreRegionChanged = true;

    DXChooseAClubMapState _state = new();

    public DXChooseAClubMapState State
    {
        get => _state;
        // _state is replaced before OnStateChanged runs, so State already returns the new value
        // inside it. InitializeAfterLoadingAsync is then started without being awaited.
        set
        {
            if (value == _state)
                return;

            var newState = value;
            var oldState = _state;

            _state = newState;

            OnStateChanged(oldState, newState);
            _ = InitializeAfterLoadingAsync();
        }
    }

    LatLong _initialMapCenter = null;

    double _initialZoomLevel = 0;

    public LatLong InitialMapCenter
    {
        set => _initialMapCenter = value;
    }

    public double InitialZoomLevel
    {
        set => _initialZoomLevel = value;
    }

    LatLong _mapCenter = null;

    double _zoomLevel = 0;

    public LatLong MapCenter
    {
        set => _mapCenter = value;
    }

    public double ZoomLevel
    {
        set => _zoomLevel = value;
    }

    bool _isInitialized;

    public bool IsInitialized
    {
        set => _isInitialized = value;
    }

    /// <summary>
    /// The cast truncates the zoom, so 12.7 becomes 12. The current selection is kept while the map
    /// is recentred.
    /// </summary>
    public void SetMapPosition(double latitude, double longitude, double zoomLevel) => _ = SetMapLocationAsync(latitude, longitude,
                                                                                                               resetSelectedClub: false, setMapCenter: true,
                                                                                                               zoomLevel: (int)zoomLevel);

    /// <summary>
    /// _isDisposed turns a second call into a no-op, so handlers are not removed and services are
    /// not disposed twice. The new State goes through the setter, so OnStateChanged and
    /// InitializeAfterLoadingAsync run for it unless it equals the current state.
    /// </summary>
    public override void OnPageCleanup()
    {
        if (_isDisposed)
            return;

        _isDisposed = true;

        Connectivity.ConnectivityChanged -= OnConnectivityChanged;
        _configuredLocalizationService.LocaleProvider.LocaleChanged -= LocaleProviderOnLocaleChanged;

        _configuredLocalizationService.Dispose();
        _deviceService.Dispose();
        _loadClubsThrottler.StateChanged -= StateChangedHandler;

        State = new();

        _shouldReload = false;
        _actionAfterClubUpdate = null;
    }

    /// <summary>
    /// The map is recentred on the searched location and the selected club is reset, but the
    /// current request query is kept.
    /// </summary>
    public void UpdateSearchLocation(ILocation location) => _ = SetMapLocationAsync(location.Latitude, location.Longitude,
                                                                                    resetSelectedClub: true,
                                                                                    setMapCenter: true,
                                                                                    resetRequestQuery: false);

    public void OnSearchClear(ILocation? userLocation = null)
    {
        var mapReady = State.IsMapReady;
        var location = userLocation ?? ClubsService.DefaultClubLocation;

        if (mapReady)
        {
            // The target zoom sits 4 levels wider than usual. A DXClubLocation flagged as the
            // user's own location gives 10 - 4 = 6; any other location, the default one included,
            // gives 7 - 4 = 3.
            var mapZoomRequested = (location is DXClubLocation dxClubLocation && dxClubLocation.IsMyLocation
                                    ? MyLocationZoomLevel
                                    : CityZoomLevel)
                                   - 4;

            MapZoomRequested?.Invoke(this, new(mapZoomRequested));
        }

        // Clubs are fetched whether or not the map is ready; only the zoom request waits for
        // readiness.
        _ = FetchClubsWithLocationAsync(location.Latitude, location.Longitude);
    }

    public void OnClubSelected(ClubCardViewModel selectedClub)
    {
        var args = new ClubSelectedEventArgs(selectedClub);

        // The callback runs before the null check below, so it also fires for a card without a
        // Club.
        _onClubSelected?.Invoke(selectedClub);

        if (selectedClub is not { Club: { } club })
            return;

        // Clubs must be non-null here. The card is moved to the top of the list before the map is
        // asked to zoom to 13 and move to the club's coordinates.
        MoveOrInsertSelectedClub(Clubs!, selectedClub);

        var mapCenter = new LatLong(club.Latitude, club.Longitude);
        var zoomLevel = SelectedClubZoomLevel;

        MapZoomRequested?.Invoke(this, new(zoomLevel));
        MapMoveRequested?.Invoke(this, new(mapCenter));

        if (!args.IsHandled)
            ClubSelected?.Invoke(this, args);
    }

    /// <summary>
    /// The existing card is looked up by club Id, so it may be a different instance from
    /// selectedClub. Nothing changes if either that card or selectedClub already sits at index 0.
    /// Otherwise the selection is stored silently and a main-thread action removes the old card and
    /// inserts selectedClub at 0. For example, a matching card at index 3 is removed, and with no
    /// match selectedClub is simply inserted. The indexes are captured under the lock but applied
    /// later.
    /// </summary>
    void MoveOrInsertSelectedClub(IList<ClubCardViewModel> clubs, ClubCardViewModel selectedClub)
    {
        lock (_clubsLock)
        {
            var existing = clubs.FirstOrDefault(c => c.Club?.Id == selectedClub.Club?.Id);
            var oldIndex = existing is null ? -1 : clubs.IndexOf(existing);

            if (oldIndex == 0)
                return;

            var index = clubs.IndexOf(selectedClub);

            if (index == 0)
                return;

            SetSelectedClubSilently(selectedClub);

            void action()
            {
                if (oldIndex > -1)
                    clubs.RemoveAt(oldIndex);

                clubs.Insert(0, selectedClub);
            }

            // BeginInvokeOnMainThread only queues the action, so the lock is released before the
            // list actually changes.
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(action);
        }
    }

    /// <summary>
    /// The old collection is cleared before it is replaced, so views still bound to it see it
    /// emptied. FixSelectedClubPosition runs under the same lock.
    /// </summary>
    public void SetClubs(ExtendedObservableCollection<ClubCardViewModel> clubs)
    {
        lock (_clubsLock)
        {
            Clubs?.Clear();
            Clubs = clubs;

            FixSelectedClubPosition();
        }
    }

    /// <summary>
    /// This bypasses the SelectedClub setter, so no reorder, zoom, move or ClubSelected event
    /// happens, but bindings still get PropertyChanged.
    /// </summary>
    void SetSelectedClubSilently(ClubCardViewModel selectedClub)
    {
        if (_selectedClub == selectedClub)
            return;

        _selectedClub = selectedClub;

        OnPropertyChanged(nameof(SelectedClub));
    }

    /// <summary>
    /// Unknown ids are ignored. A card that is already selected is also ignored by the setter.
    /// </summary>
    void DidTapOnMarkerHandler(string clubId)
    {
        var selectedClub = Clubs?.FirstOrDefault(a => a.Club?.Id == clubId);

        if (selectedClub is null)
            return;

        SelectedClub = selectedClub;
    }

    void RegionDidChangeHandler(LatLong mapCenter)
    {
        if (_shouldIgnoreRegionChanged)
        {
            _shouldIgnoreRegionChanged = false;
            return;
        }

        _ = SetLatestMapCenterAsync(mapCenter);
    }

    /// <summary>
    /// func starts on the main thread. When it completes, successfully or not, PropertyChanged for
    /// Clubs is raised on that thread's synchronization context.
    /// </summary>
    void LoadClubsThrottlerExecute(Func<Task> func) => MainThread.BeginInvokeOnMainThread(async () =>
        _ = func()
          .ContinueWith(_ => OnPropertyChanged(nameof(Clubs)),
                        TaskScheduler.FromCurrentSynchronizationContext()));

    /// <summary>
    /// These raise a relative zoom of +1 or -1 with a null sender, unlike the absolute zoom
    /// requests, which pass this.
    /// </summary>
    void ZoomInHandler() => MapZoomRequested?.Invoke(null, new MapZoomDeltaChangedEventArgs(1));

    void ZoomOutHandler() => MapZoomRequested?.Invoke(null, new MapZoomDeltaChangedEventArgs(-1));

    /// <summary>
    /// Only regaining internet access triggers a reload. It polls every 200 ms until the map has a
    /// positive size, then reloads at the current map center and passes whether a club is selected.
    /// </summary>
    async void OnConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
    {
        if (_isDisposed || e.NetworkAccess != NetworkAccess.Internet)
            return;

        while (State.MapOriginalSize <= 0)
            await Task.Delay(200);

        await SetMapLocationAsync(State.MapCenter.Latitude,
                                  State.MapCenter.Longitude,
                                  State.SelectedClub != null);
    }
}

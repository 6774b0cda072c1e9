/*
 * The club chooser's view model loads clubs for a search or for the current location. It shows
 * them as a list ordered by distance and as map marks. It acts on a chosen club according to the
 * chooser mode, either setting the home club or opening its details. When the page appears, the
 * view model registers for club-selected messages; when the page disappears, it unregisters.
 * Search state, favourites, the query and authentication sit in helper objects made in the
 * constructor. Changes to State and PageState are passed on to the derived visibility flags.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Interfaces.Services;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Forms.Services;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.Utils;
using BradeNor.DX.ChooseClub.Views;
using Texts = BradeNor.Resources.Strings;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class ChooseAClubViewModel
{
    readonly IPFX _pfx;
    readonly IFavoriteClubsCacheService _favoriteClubs;
    readonly IDialogService _dialogs;
    /// <summary>
    /// The last suggestion picked; SearchTypedText drops it once the typed text differs.
    /// </summary>
    IGeoPlace _selectedSuggestion;
    IGeoPlace queriedSuggestion = new SearchSuggestionViewModel(string.Empty, string.Empty, 0, 0);
    /// <summary>
    /// The map starts at latitude 0, longitude 0 until a search moves it.
    /// </summary>
    LatLong _mapCoordinate = new(0, 0);
    int _mapZoomLevel = IPhysicalLocationService.DefaultMapZoomLevel;
    IList<ClubCardViewModel> _clubsList = [];
    ExtendedObservableCollection<OperatingHourCardViewModel> _operatingHours = [];
    bool _isSearchBarFocused;
    int selectedClubIndex;
    bool shouldSelectClubAfterLoading;
    int retryAttempt;
    readonly ClubsDataStore dataStore = new();
    readonly ClubsLoader clubsLoader;
    readonly GlobalRequestDelay globalRequestDelay = new();

    /// <summary>
    /// A chooser for what the mode says; the page shows what it finds.
    /// </summary>
    public ChooseAClubViewModel(ChooserMode mode, IChooseAClubView view, IServiceProvider services)
        : base(services.GetService<ICoarseLocationPermission>(), services.GetService<IDeviceGeolocationAvailability>(),
               services.GetService<IGeolocation>(), services.GetService<IPermissionService>())
    {
        Mode = mode;
        View = view;
        // Required services throw when they are not registered; the four base services use
        // GetService and may be null.
        _pfx = services.GetRequiredService<IPFX>();
        _favoriteClubs = services.GetRequiredService<IFavoriteClubsCacheService>();
        _dialogs = services.GetRequiredService<IDialogService>();
        ClubService = services.GetRequiredService<IClubService>();
        // The lambda reads QueryChecker only when the loader calls it. The loader can therefore be
        // created before QueryChecker is assigned on the next line, provided nothing calls it in
        // between.
        clubsLoader = new ClubsLoader(() => QueryChecker.Error);
        QueryChecker = new ClubsQuery(_pfx);
        DxClubService = new ChooseAClubClubService(_pfx, _favoriteClubs);
        Authentication = new ChooseAClubAuthentication(_pfx);
        ViewState = new ChooseAClubViewState(this);
        SearchVM = new SearchStateViewModel(services.GetRequiredService<IMapboxService>());
        // Changes in search state reach this view model through this handler for its whole life.
        SearchVM.PropertyChanged += SearchViewModelOnPropertyChanged;
        // Showing the current location runs the same command as finding clubs near me.
        ShowCurrentLocationCommand = FindClubsNearMeCommand;
        SearchCommand = new RelayCommand(SearchTypedText);
        ViewState.SetTitleAndSubTitle();
    }

    public ChooserMode Mode { get; }

    public IChooseAClubView View { get; }

    public IClubService ClubService { get; }

    public ISearchViewModel SearchVM { get; }

    public ICommand SearchCommand { get; }

    public ICommand ShowCurrentLocationCommand { get; }

    ChooseAClubStateAccessor StateAccessor { get; } = new();

    ChooseAClubViewState ViewState { get; }

    ValueAccessor<bool> HasAccessToLocationAccessor { get; } = new();

    ChooseAClubScreenTracking ScreenTracking { get; } = new();

    ChooseAClubAuthentication Authentication { get; }

    ChooseAClubClubService DxClubService { get; }

    ClubsQuery QueryChecker { get; }

    static IMessenger Messenger => WeakReferenceMessenger.Default;

    static INavigation Navigation => Shell.Current.Navigation;

    /// <summary>
    /// The first window's page, or null when there is no application or no window.
    /// </summary>
    static object Navigator => Application.Current?.Windows.FirstOrDefault()?.Page;

    static LocationManager LocationManager { get; } = new();

    /// <summary>
    /// The clubs the last search found, nearest first, as cards.
    /// </summary>
    public IList<ClubCardViewModel> ClubsList
    {
        get => _clubsList;
        // Only a search sets the list; setting it raises the change for the bound list.
        private set => SetProperty(ref _clubsList, value);
    }

    /// <summary>
    /// The clubs the last search found.
    /// </summary>
    public IList<BffBaseClub> ReadOnlyClubs => AllClubs;

    public GetClubsRequest FindClubsRequest { get; private set; }

    public ExtendedObservableCollection<OperatingHourCardViewModel> OperatingHours
    {
        get => _operatingHours;
        set => SetProperty(ref _operatingHours, value);
    }

    public LatLong MapCoordinate
    {
        get => _mapCoordinate;
        set => SetProperty(ref _mapCoordinate, value);
    }

    public int MapZoomLevel
    {
        get => _mapZoomLevel;
        set => SetProperty(ref _mapZoomLevel, value);
    }

    /// <summary>
    /// The places searched before, most recent first, offered when the search bar gets the focus.
    /// </summary>
    public IList<IGeoPlace> SearchSuggestions => SearchHistory.Load();

    public IGeoPlace SelectedSuggestion
    {
        get => _selectedSuggestion;
        set
        {
            // A null pick, or the same instance again, changes nothing. A new pick is saved to the
            // search history before the change handler runs.
            if (value is null || ReferenceEquals(value, _selectedSuggestion))
                return;
            _selectedSuggestion = value;
            SearchHistory.Add(value);
            OnSelectedSuggestionChanged();
        }
    }

    public bool IsSearchBarFocused
    {
        get => _isSearchBarFocused;
        set
        {
            // SetProperty returns false when the value is unchanged, so suggestions refresh only
            // when focus newly turns on; losing focus does nothing here.
            if (!SetProperty(ref _isSearchBarFocused, value) || !value)
                return;
            OnSearchSuggestionsChanged();
            EnableSearchSuggestions();
        }
    }

    public bool IsOffline => !CommonServices.Core.HasNetwork;

    /// <summary>
    /// Whether the map shows rather than the list.
    /// </summary>
    public bool IsMapVisible => State is DXChooseAClubState.Map or DXChooseAClubState.MapLocationIntraCameraUpdate or DXChooseAClubState.MapSearchBarLoad;

    public bool IsListVisible => !IsMapVisible;

    public bool IsLoadingClubs => PageState == ContentViewState.Loading;

    /// <summary>
    /// A new command is made on every read, and each one sets State when run.
    /// </summary>
    public ICommand ShowMapCommand => new RelayCommand(() => State = DXChooseAClubState.Map);

    public ICommand ShowListCommand => new RelayCommand(() => State = DXChooseAClubState.List);

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // The derived flags have no setters, so their changes are raised here whenever PageState
        // or State changes; calling the base method avoids re-entering this override.
        if (propertyName == nameof(PageState))
            base.OnPropertyChanged(nameof(IsLoadingClubs));
        if (propertyName == nameof(State))
        {
            base.OnPropertyChanged(nameof(IsMapVisible));
            base.OnPropertyChanged(nameof(IsListVisible));
        }
    }

    /// <summary>
    /// Once the page appeared (and heard of it), a chosen club is taken as the mode says.
    /// </summary>
    public Task AppearingAsync()
    {
        // The registrations take this view model as recipient and start ChooseClubAsync without
        // awaiting it. WeakReferenceMessenger throws when a recipient registers twice for one
        // message type, so each appearance needs the matching unregister in DisappearingAsync.
        Messenger.Register<ClubSelectedMessage>(this, (_, message) => _ = ChooseClubAsync(message.ClubNumber));
        Messenger.Register<FavoriteClubSelectedMessage>(this, (_, message) => _ = ChooseClubAsync(message.ClubNumber));
        View.ItemSelectedCommand = new RelayCommand<ClubCardViewModel>(card => View.SelectClub(card, displayCallout: true));
        return Task.CompletedTask;
    }

    /// <summary>
    /// The page's messages end with it; the next appearance registers them again.
    /// </summary>
    public Task DisappearingAsync()
    {
        Messenger.UnregisterAll(this);
        return Task.CompletedTask;
    }

    public void ResetState() => StateAccessor.State = DXChooseAClubState.List;

    public void CleanUp() => OnPageCleanup();

    /// <summary>
    /// The continuation runs on the captured UI context, so OnCurrentLocationLoaded can update
    /// bound properties.
    /// </summary>
    protected override Task FindClubsNearMePermissionGranted() =>
        GetCurrentLocation().ContinueWith(OnCurrentLocationLoaded, TaskScheduler.FromCurrentSynchronizationContext());

    Task<ILocation> ClubLoading_ResolveGoals() => GetCurrentLocation();

    /// <summary>
    /// Searches the typed text; a suggestion that no longer matches it is left out of the search.
    /// </summary>
    void SearchTypedText()
    {
        // For example, picking "Park Road" and then typing "Park" drops the suggestion, so the
        // search no longer carries it.
        if (_selectedSuggestion?.Text != View.ClubSearchBarText)
            _selectedSuggestion = null;
        SearchHandler();
    }

    /// <summary>
    /// Finds the clubs the request asks for, nearest first: on the list, and as the map's marks.
    /// </summary>
    async void LoadClubs(GetClubsRequest request, bool showWaitingPage = false)
    {
        // The waiting-page path takes over the whole load.
        if (showWaitingPage)
        {
            LoadClubsWithWaitingPage(request);
            return;
        }

        PageState = ContentViewState.Loading;
        var clubs = (await QueryChecker.Load(request)).ToList();
        // A failed load is signalled by QueryChecker.Error, not by an exception. The page then
        // shows a connection error, and the previous clubs stay in place.
        if (QueryChecker.Error is not null)
        {
            PageState = ContentViewState.ConnectionError;
            View.SearchStatus = SearchStatus.None;
            return;
        }

        // Favourite ids come from the cache, so each card starts with its favourite flag set.
        var favorites = await DxClubService.GetFavoriteIdsAsync();
        AllClubs = clubs;
        // Cards are ordered by distance, and the map marks are reset to the same cards.
        ClubsList = DXChooseAClubService.OrderByDistance(clubs.Select(c => new ClubCardViewModel(c, Mode, OnClubSelected, ToggleFavorite) { IsFavorite = favorites.Contains(c.Id) })).ToList();
        View.MapClubs.Reset(ClubsList);
        // Remembered so that a retry can repeat this request.
        FindClubsRequest = request;
        // The map centres on the first club the query returned, at zoom level 11; with no clubs,
        // the map stays where it was.
        if (clubs.FirstOrDefault() is { } closest)
        {
            MapCoordinate = new LatLong(closest.Latitude, closest.Longitude);
            MapZoomLevel = 11;
        }
        // For example, three clubs give Found and none gives NotFound.
        View.SearchStatus = clubs.Count > 0 ? SearchStatus.Found : SearchStatus.NotFound;
        // A map that was showing stays a map, in its search-load state; otherwise the list shows.
        State = IsMapVisible ? DXChooseAClubState.MapSearchBarLoad : DXChooseAClubState.List;
        PageState = ContentViewState.Success;
        OnClubsReset();
    }

    /// <summary>
    /// Chosen in the mode's sense: a new home club, else the club's details.
    /// </summary>
    async Task ChooseClubAsync(string clubNumber)
    {
        // Any mode other than ChangeClub opens the club's details page.
        if (Mode != ChooserMode.ChangeClub)
        {
            await Navigation.PushAsync(new ClubDetailsPage(clubNumber));
            return;
        }

        // In ChangeClub mode the backend sets the home club. On success, the stored user's club
        // number is updated and the home screen is told to refresh; then an alert shows the club's
        // name, and the chooser closes after it. On failure, the backend's extended data or a
        // generic description is shown, and the chooser stays open.
        var response = await _pfx.SetHomeClub(clubNumber);
        if (response.IsSuccess)
        {
            Authentication.User.ClubNumber = clubNumber;
            CrossPlatformEventNotificationService.Send(new HomeScreenRefreshMessage());
            await _dialogs.ShowAlertAsync(Texts.HomeClubText, response.ResponseContent.Name, Texts.General_OkText, false, this);
            Close();
        }
        else
            await _dialogs.ShowAlertAsync(Texts.General_ErrorOccurredTitle, response.ExtendedData ?? Texts.General_ErrorOccurredDescription, Texts.General_OkText, false, this);
    }

    /// <summary>
    /// The card's club becomes a favourite, or stops being one.
    /// </summary>
    async void ToggleFavorite(ClubCardViewModel card)
    {
        // The flag flips only when the cache reports the change as done; a failed call leaves the
        // card as it was.
        var done = card.IsFavorite
            ? await _favoriteClubs.RemoveFavoriteClub(card.ClubNumber)
            : await _favoriteClubs.AddOrUpdateFavoriteClub(card.ClubNumber, card.ClubName);
        if (done)
            card.IsFavorite = !card.IsFavorite;
    }

    void ChangeLocationButtonState(LocationButtonState state) => View.CurrentLocationButtonState = state;

    /// <summary>
    /// Pops only when the chooser page is on top of the stack, and the returned task is discarded.
    /// </summary>
    void Close() => _ = Navigation.NavigationStack.LastOrDefault() is ChooseAClubPage ? Navigation.PopAsync() : Task.CompletedTask;

    void onRetry(bool propertyValue)
    {
        retryAttempt++;
        // A true value, or no earlier request to repeat, locates the member again; otherwise the
        // last request loads again without the waiting page.
        if (propertyValue || FindClubsRequest is null)
            ShowCurrentLocationCommand.Execute(null);
        else
            LoadClubs(FindClubsRequest, false);
    }
}

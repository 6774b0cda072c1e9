/*
 * Runs a club-choosing screen: it turns search text, suggestions, location permission and the
 * map's position into club loads, and turns their results back into map position, page state and a
 * DXChooseAClubState that sets titles and suggestions. Loads go through a waiting page; IsBusy
 * blocks a second load until the first one's main-thread continuation has run. PageAppearing
 * registers for AppResumedMessage and fills favourites and operating hours, and OnPageCleanup
 * clears the view's club lists and unregisters every message of this object, so the two pair up. A
 * resume after a permission prompt either clears HasAccessToLocation or shows the current
 * location.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.Utils;
using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class ChooseAClubViewModel : ChooseAClubViewModelBase
{
    public event Action ClubsReset;

    public IList<BffBaseClub> AllClubs { get; private set; } = new List<BffBaseClub>();
    
    public override ContentViewState PageState
    {
        set
        {
            // Hides the back button while Loading or NoConnection and shows it for every other
            // state, before the base setter stores the value.
            View.BackButtonVisible = value is not (ContentViewState.Loading or ContentViewState.NoConnection);

            base.PageState = value;
        }
    }

    public DXChooseAClubState State
    {
        get => StateAccessor.State;
        set
        {
            // Equal values return early, so titles, the change notification and the suggestion
            // push run only on a real change.
            if (StateAccessor.State == value)
                return;

            StateAccessor.State = value;
            ViewState.SetTitleAndSubTitle();
            OnPropertyChanged(nameof(State));
            OnSearchSuggestionsChanged();
        }
    }

    /// <summary>
    /// Write-only: forwards to SearchVM.SearchText and notifies SearchQuery only when the text
    /// differs.
    /// </summary>
    public string SearchQuery
    {
        set
        {
            if (SearchVM.SearchText == value)
                return;

            SearchVM.SearchText = value;
            OnPropertyChanged(nameof(SearchQuery));
        }
    }

    public bool HasAccessToLocation
    {
        set
        {
            if (HasAccessToLocationAccessor.Value == value)
                return;

            HasAccessToLocationAccessor.Value = value;
            OnPropertyChanged(nameof(HasAccessToLocation));
        }
    }

    public void OnClubsReset()
    {
        ClubsReset?.Invoke();
    }

    public void EnableSearchSuggestions()
    {
        // No suggestions means no history mode and no tracking; otherwise the history count is
        // passed, e.g. 5 suggestions of which 2 are history gives EnableSearchHistory(2).
        if (SearchSuggestions.Count == 0)
            return;

        SearchVM.EnableSearchHistory(SearchSuggestions.Count(x => x.IsHistory));
        ScreenTracking.TrackSearchAutoCompleteEvent();
    }

    public override void PageAppearing()
    {
        // While Loading the whole method is skipped, so neither the base call nor the message
        // registration happens.
        if (PageState == ContentViewState.Loading)
            return;

        base.PageAppearing();

        State = DXChooseAClubService.CalculateState(ClubsList, ReadOnlyClubs, PageState);
        // Writes SearchVM directly rather than SearchQuery, so no SearchQuery change is raised.
        SearchVM.SearchText = "";
        Authentication.ResetSelectedClubId();

        // Favourites are fetched on a pool thread and the view's FavoriteClubs are reset back on
        // the main thread; the task isn't awaited, so they arrive after this method returns.
        _ = Task.Factory.StartNew(() =>
        {
            var favorites = DxClubService.GetFavorites();
            Device.BeginInvokeOnMainThread(() =>
            {
                var viewModels = DXChooseAClubService.GenerateClubCardViewModels(favorites,
                    Authentication.User.ClubNumber,
                    OnFavoriteClubSelected);

                View.FavoriteClubs.Reset(viewModels);
            });
        });

        // Registered on every appearance; OnPageCleanup removes it with UnregisterAll.
        Messenger.Register<AppResumedMessage>(this, OnAppResumed);
        // The collection is filled before it is assigned, so OperatingHours receives it already
        // populated and its OnReset has no listener yet.
        var operatingHours = new ExtendedObservableCollection<OperatingHourCardViewModel>();
        operatingHours.Reset(DxClubService.GetSavedClubOperatingHours());
        OperatingHours = operatingHours;
        TrackGARationalePopupEvent(GAScreenName.FTMLocationRationlePopup);
    }

    public override void OnPageCleanup()
    {
        // The base cleanup runs first; then the selection command is detached and the favourite
        // and map club lists are emptied.
        base.OnPageCleanup();
        View.ItemSelectedCommand = null;
        View.FavoriteClubs.Clear();
        View.MapClubs.Clear();
        Messenger.UnregisterAll(this);
    }

    private void ChangeViewHandler(double? latitude = null, double? longitude = null, int? zoomLevel = null)
    {
        // Each given value replaces only its own part, e.g. from (10, 20) a latitude of 5 alone
        // gives (5, 20); zoom is set before the coordinate is written back.
        var coordinate = MapCoordinate;
        if (latitude.HasValue)
            coordinate = new LatLong(latitude.Value, coordinate.Longitude);
        
        if (longitude.HasValue)
            coordinate = new LatLong(coordinate.Latitude, longitude.Value);

        if (zoomLevel.HasValue)
            MapZoomLevel = zoomLevel.Value;

        MapCoordinate = coordinate;
    }

    private void OnSearchSuggestionsChanged()
    {
        SearchVM.SearchSuggestions = SearchSuggestions;
        SearchVM.SelectedSuggestion = SelectedSuggestion;
    }

    private void SearchViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only a change of SelectedSuggestion is handled: it is copied back here and counted as an
        // auto-complete click; other property names are ignored.
        switch (e.PropertyName)
        {
            case nameof(ISearchViewModel.SelectedSuggestion):
                SelectedSuggestion = SearchVM.SelectedSuggestion;
                ScreenTracking.TrackSearchAutoCompleteClickEvent();
                break;
        }
    }

    private void OnSelectedSuggestionChanged()
    {
        View.ClubSearchBarText = SelectedSuggestion.Text;

        // If an auto-complete is selected, a faked SearchCommand will be triggered by SearchBar.
        // However, this SearchCommand is triggered when the text changes, so by this point in time
        // SelectedSuggestion has not yet been set
        if (queriedSuggestion.Text.Trim() != SelectedSuggestion.Text.Trim())
            SearchHandler();

        // Stored after the comparison, so a suggestion whose trimmed text equals the last one,
        // e.g. " Park" after "Park", starts no second search.
        queriedSuggestion = SelectedSuggestion;
    }

    private void SearchHandler()
    {
        // Without a selected suggestion both coordinates are null and the load uses the bar's text
        // alone.
        var latitude = SelectedSuggestion?.Latitude;
        var longitude = SelectedSuggestion?.Longitude;

        DisableSearchAndLoadClubs(View.ClubSearchBarText, latitude, longitude);
        AnalyticsTools.Instance.CurrentLocation = "Select a Club Modal";
        AnalyticsTools.Instance.PreviousLocation = "HomePage";
    }

    private void DisableSearchAndLoadClubs(string query, double? latitude = null, double? longitude = null)
    {
        View.ClubSearchBarFocused = false;
        View.ClubSearchBarText = query;
        View.SearchStatus = SearchStatus.InProgress;

        LoadClubs(new(query, latitude, longitude), false);
    }

    private void OnClubSelected(ClubCardViewModel viewModel) =>
        Messenger.Send(new ClubSelectedMessage(viewModel.ClubNumber));

    private void OnFavoriteClubSelected(ClubCardViewModel viewModel) =>
        Messenger.Send(new FavoriteClubSelectedMessage(viewModel.ClubNumber));

    private void OnAppResumed(object sender, EventArgs e)
    {
        switch (LocationManager.AuthorizationStatus)
        {
            // Without permission the flag is cleared and nothing else happens.
            case LocationAuthorizationStatus.Denied:
            case LocationAuthorizationStatus.Unrequested:
                HasAccessToLocation = false;
                break;
            default:
                // Any other status acts only when the location button is still in its Request
                // state.
                if (View.CurrentLocationButtonState == LocationButtonState.Request)
                {
                    // These are the screen names ShowLocationPermissionRationale sets; moving the
                    // previous one on to OPERATINGHOURS stops a later resume from counting Allow
                    // again.
                    if(AnalyticsTools.Instance.CurrentLocation == PFScreenNames.CLUBSEARCH &&
                       AnalyticsTools.Instance.PreviousLocation == PFScreenNames.ABOUTFINDACLUB)
                    {
                        TrackGARationalePopupEvent(GAClickTextLabel.Allow);
                        AnalyticsTools.Instance.PreviousLocation = PFScreenNames.OPERATINGHOURS;
                    }
                    else
                    {
                        var text = (LocationManager.AuthorizationStatus == LocationAuthorizationStatus.Denied)
                           ? GAClickTextLabel.DontAllow : GAClickTextLabel.CancelText;

                        TrackGARationalePopupEvent(text);
                    }


                    // After tracking, the button switches to Current and the current location is
                    // shown at once.
                    ChangeLocationButtonState(LocationButtonState.Current);
                    ShowCurrentLocationCommand.Execute(null);
                }
                break;
        }
    }

    private void TrackGARationalePopupEvent(string clickText) => ScreenTracking.TrackRationalePopupClickEvent(clickText);

    protected override void OfflineHandler() { }

    public void ResetClubs()
    {
        AllClubs.Clear();
    }

	void LoadClubsWithWaitingPage(GetClubsRequest request)
	{
		// IsBusy is cleared only inside the main-thread continuation, so a second call before the
		// load ends returns at once.
		if (IsBusy)
		{
			return;
		}
		IsBusy = true;
		// Pops to the root without animation, then pushes a waiting page whose no-connection modal
		// retries with LoadClubs and the same request.
		Close();
		Navigation.PopToRootAsync(animated: false);
		WaitingPage view = new WaitingPage
		{
			BindingContext = new WaitingViewModel()
			{
				RequestDelay = clubsLoader.GetClubsRequestDelay.TotalSeconds,
				OnNoConnection = delegate(WaitingViewModel waitingViewModel)
				{
					Navigation.PushModalAsync(new NoConnectionPage
					{
						BindingContext = new NoConnectionViewModel()
						{
							OnRetry = delegate(NoConnectionViewModel noConnectionViewModel)
							{
								LoadClubs(request);
							},
							OnClose = delegate(NoConnectionViewModel noConnectionViewModel)
							{
								Navigation.PopModalAsync();
							}
						}
					});
				}
			}
		};
		Navigation.PushAsync(view);
		WaitingViewModel viewModelAccessor = clubsLoader.WaitingViewModel;
		if (viewModelAccessor != null)
		{
			viewModelAccessor.State = WaitingViewModel.ActiveState;
		}
		// The continuation marshals its work to the main thread and clears IsBusy first, so it is
		// freed on every branch.
		QueryChecker.Load(request).ContinueWith(delegate(Task<IEnumerable<BffBaseClub>> task)
		{
			Device.BeginInvokeOnMainThread(delegate
			{
				IsBusy = false;
				if (clubsLoader.FindClubsError == null)
				{
					// The first club returned is taken; an empty result falls to the else branch
					// below.
					BffBaseClub closestClub = task.Result.FirstOrDefault();
					if (closestClub != null)
					{
						// Skipping auto-select needs both coordinates; with either missing the
						// flag is ignored.
						if (request.SkipAutoSelectClubAfterResult && request.Latitude.HasValue && request.Longitude.HasValue)
						{
							globalRequestDelay.SkipAutoSelectClub(request.Latitude.Value, request.Longitude.Value);
						}
						view.State = WaitingViewModel.CompleteState;
						// The map moves only once the waiting page signals completion: it centres
						// on that club at zoom 11 and stores the request.
						view.OnComplete(delegate
						{
							Navigation.PopAsync();
							MapCoordinate = new LatLong(closestClub.Latitude, closestClub.Longitude);
							MapZoomLevel = 11;
							FindClubsRequest = request;
							// The trigger picks the new State, e.g. MapViewStateICU gives
							// MapLocationIntraCameraUpdate; a trigger not listed leaves State as
							// it was.
							switch (request.Trigger)
							{
								case GetClubsRequest.TriggerType.ListViewLocationButton:
									State = DXChooseAClubState.PageImplicitLoad;
									break;
								case GetClubsRequest.TriggerType.ListViewSearchBar:
									State = DXChooseAClubState.PageSearchBarLoad;
									break;
								case GetClubsRequest.TriggerType.MapViewLocationButton:
								case GetClubsRequest.TriggerType.MapViewStateICU:
								case GetClubsRequest.TriggerType.MapViewIntraCameraUpdate:
									State = DXChooseAClubState.MapLocationIntraCameraUpdate;
									break;
								case GetClubsRequest.TriggerType.MapViewSearchBar:
									State = DXChooseAClubState.MapSearchBarLoad;
									break;
							}
							dataStore.GetItemHTTPRequest = null;
							PageState = ContentViewState.Success;
							OnPropertyChanged("FindClubsRequest");
							// A pending selection is applied once, without a callout, and the flag
							// cleared; selectedClubIndex must lie inside ClubsList.
							if (shouldSelectClubAfterLoading)
							{
								View.SelectClub(ClubsList[selectedClubIndex], displayCallout: false);
								shouldSelectClubAfterLoading = false;
							}
						});
					}
					else
					{
						// No club found gives ConnectionError; with a search coordinate the
						// hidden-club alert is pushed with that query and later updated with
						// fetched tags.
						PageState = ContentViewState.ConnectionError;
						if (request.SearchCoordinate != null)
						{
							View.ById.HiddenClubAlert.BindingContext = request.SearchCoordinate.Query;
							Navigation.PushAsync(View.ById.HiddenClubAlert);
							DynamicUIService.AttemptTags(MaintenancePageType.ByIdHiddenClubMismatchLocationBug, delegate(DynamicTagsResponse tags)
							{
								View.ById.HiddenClubAlert.OnMaintenancePageUpdate(tags);
							}, delegate
							{
							});
						}
					}
				}
				else
				{
					// Only a WebServiceException carrying an HTTP status and flagged 429, 500 or
					// 503 opens the maintenance modal; the flags are compared to true because they
					// may be null.
					if (clubsLoader.FindClubsError is WebServiceException { HttpStatusCode: not null } ex && (ex.Is429 == true || ex.Is500 == true || ex.Is503 == true))
					{
						DynamicUiServicePatch.AttemptTags(MaintenancePageType.CheckHours, delegate(DynamicTagsResponse tags)
						{
							Navigation.PushModalAsync(new FindClubPageMaintenance
							{
								BindingContext = tags
							});
						});
					}
				}
			});
		});
	}

	/// <summary>
	/// Mirrors LoadClubsWithWaitingPage without popping to the root, but waits for a location
	/// instead of clubs; its no-connection retry still calls LoadClubs.
	/// </summary>
	void LoadCurrentLocationWithWaitingPage(GetClubsRequest request)
	{
		if (IsBusy)
		{
			return;
		}
		IsBusy = true;
		Close();
		WaitingPage view = new WaitingPage
		{
			BindingContext = new WaitingViewModel
			{
				RequestDelay = clubsLoader.GetClubsRequestDelay.TotalSeconds,
				OnNoConnection = delegate(WaitingViewModel waitingViewModel)
				{
					Navigation.PushModalAsync(new NoConnectionPage
					{
						BindingContext = new NoConnectionViewModel()
						{
							OnRetry = delegate(NoConnectionViewModel noConnectionViewModel)
							{
								LoadClubs(request);
							},
							OnClose = delegate(NoConnectionViewModel noConnectionViewModel)
							{
								Navigation.PopModalAsync();
							}
						}
					});
				}
			}
		};
		Navigation.PushAsync(view);
		WaitingViewModel viewModelAccessor = clubsLoader.WaitingViewModel;
		if (viewModelAccessor != null)
		{
			viewModelAccessor.State = WaitingViewModel.ActiveState;
		}
		ClubLoading_ResolveGoals().ContinueWith(delegate(Task<ILocation> x)
		{
			Device.BeginInvokeOnMainThread(delegate
			{
				IsBusy = false;
				GlobalErrorPageHandler errorPageHandler = globalRequestDelay.ErrorPageHandler;
				if (errorPageHandler != null)
				{
					errorPageHandler.Close();
				}
				if (x.Exception != null)
				{
					// On failure a retry is attached only when a GlobalErrorPage is the top modal,
					// and the waiting page is left as it is.
					if (Navigation.ModalStack.LastOrDefault() is GlobalErrorPage globalErrorPage)
					{
						globalErrorPage.OnRetry(delegate
						{
							// A new handler is made only when none is stored; then IncrementState
							// runs retryAttempt times, e.g. 3 gives IncrementState(0), (1), (2),
							// on the earlier handler if there was one.
							if (globalRequestDelay.ErrorPageHandler == null)
							{
								globalRequestDelay.ErrorPageHandler = new GlobalErrorPageHandler(errorPageHandler, delegate
								{
									onRetry(propertyValue: false);
								}, delegate
								{
								});
							}
							for (int i = 0; i < retryAttempt; i++)
							{
								(errorPageHandler ?? globalRequestDelay.ErrorPageHandler).IncrementState(i);
							}
						});
					}
					return;
				}
				// On success the map centres on the resolved location at zoom 11, with the same
				// trigger mapping as the club path.
				view.State = WaitingViewModel.CompleteState;
				view.OnComplete(delegate
				{
					Navigation.PopAsync();
					ILocation item = x.Result;
					MapCoordinate = new LatLong(item.Latitude, item.Longitude);
					MapZoomLevel = 11;
					FindClubsRequest = request;
					switch (request.Trigger)
					{
						case GetClubsRequest.TriggerType.ListViewLocationButton:
							State = DXChooseAClubState.PageImplicitLoad;
							break;
						case GetClubsRequest.TriggerType.ListViewSearchBar:
							State = DXChooseAClubState.PageSearchBarLoad;
							break;
						case GetClubsRequest.TriggerType.MapViewLocationButton:
						case GetClubsRequest.TriggerType.MapViewStateICU:
						case GetClubsRequest.TriggerType.MapViewIntraCameraUpdate:
							State = DXChooseAClubState.MapLocationIntraCameraUpdate;
							break;
						case GetClubsRequest.TriggerType.MapViewSearchBar:
							State = DXChooseAClubState.MapSearchBarLoad;
							break;
					}
					dataStore.GetItemHTTPRequest = null;
					PageState = ContentViewState.Success;
					OnPropertyChanged("FindClubsRequest");
					if (shouldSelectClubAfterLoading)
					{
						View.SelectClub(ClubsList[selectedClubIndex], displayCallout: false);
						shouldSelectClubAfterLoading = false;
					}
				});
			});
		});
	}

	void SearchCurrentMapArea()
	{
		// Keeps the current centre but resets the zoom to the default, then loads with no query
		// and no coordinates.
		ChangeViewHandler(MapCoordinate.Latitude, MapCoordinate.Longitude, IPhysicalLocationService.DefaultMapZoomLevel);
		DisableSearchAndLoadClubs(null);
		AnalyticsTools.Instance.CurrentLocation = "Select a Club Modal";
		AnalyticsTools.Instance.PreviousLocation = "HomePage";
	}

	void ShowLocationPermissionRationale()
	{
		// Acts only when the navigator is a flyout whose detail presents an LxNavigationPage.
		if (Navigator is not IFlyoutPage { Detail.Presented: PFKit.LxNavigationPage })
		{
			return;
		}
		// OnAppResumed checks for exactly this pair to count an Allow.
		AnalyticsTools.Instance.CurrentLocation = PFScreenNames.CLUBSEARCH;
		AnalyticsTools.Instance.PreviousLocation = PFScreenNames.ABOUTFINDACLUB;
		// With permission never asked for, only the rationale event is tracked and no alert is
		// shown.
		if (LocationManager.AuthorizationStatus == LocationAuthorizationStatus.Unrequested)
		{
			ScreenTracking.TrackRationaleEvent();
			return;
		}
		(View as Page).DisplayAlert(VelleNia_PFKit_iOS_Resources.SearchLocation, VelleNia_PFKit_iOS_Resources.SearchPermissionMessage, VelleNia_PFKit_iOS_Resources.Approve, VelleNia_PFKit_iOS_Resources.Ok).ContinueWith(delegate(Task<bool> a)
		{
			// A true result means Approve was chosen: that is recorded and the app settings are
			// requested; any other answer records NOT_NOW.
			if (a.Result)
			{
				TrackGARationalePopupEvent(GAClickTextLabel.Approve);
				Messenger.Send(new AppSettingsMessage());
			}
			else
			{
				TrackGARationalePopupEvent(GAClickTextLabel.NOT_NOW);
			}
		});
	}

	void OpenAppSettings()
	{
		Messenger.Send(new AppSettingsMessage());
	}

	void ReloadPage()
	{
		PageAppearing();
	}

	void OnGeoPlacesLoaded(Task<IEnumerable<IGeoPlace>> t)
	{
		// A faulted lookup, a null result or an empty one leaves the suggestions as they were;
		// otherwise places equal in both Text and Match count as duplicates.
		if (t.Exception != null)
		{
			return;
		}
		IEnumerable<IGeoPlace> result = t.Result;
		if (result != null && result.Count() != 0)
		{
			(View.SearchBar.ItemsSource as ISearchViewModel).SearchSuggestions = result.Distinct((IGeoPlace a, IGeoPlace b) => a.Text == b.Text && a.Match == b.Match).ToList();
		}
	}

	void OnCurrentLocationLoaded(Task<ILocation> x)
	{
		// A failed location sets ConnectionError and loads nothing.
		if (x.Exception != null)
		{
			PageState = ContentViewState.ConnectionError;
			return;
		}
		// Success grants access, sanitizes the selected club id, centres the map at zoom 11 and
		// loads clubs around that point with no query.
		HasAccessToLocation = true;
		PageState = ContentViewState.Success;
		Authentication.SanitizeSelectedClubId();
		MapCoordinate = new LatLong(x.Result.Latitude, x.Result.Longitude);
		MapZoomLevel = 11;
		DisableSearchAndLoadClubs(null, x.Result.Latitude, x.Result.Longitude);
	}
}

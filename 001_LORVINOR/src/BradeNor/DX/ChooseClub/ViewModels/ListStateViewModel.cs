/*
 * Backs a list of club cards and exposes bindable text, show-more and loading flags for it.
 * UpdateNearMe places clubs from the user's location, and the connectivity handler calls it when
 * internet access returns. OnPageCleanup detaches that handler once. SetClubs swaps in a new card
 * collection and fetches clubs first when the state is the location placeholder.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;
using LORVINOR.Core;
using LORVINOR.Forms;
using PF.Models.DTO.PFX.MobileService;
using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.Utils;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class ListStateViewModel : ViewModelBase
{
    private readonly IDialogService _dialogService;
    private readonly IMapboxService _mapboxService;
    private readonly IGeolocation _geolocation;
    private readonly IPFX _pfx;
    private readonly IDeviceService _deviceService;
    private readonly IConfiguredLocalizationService _configuredLocalizationService;
    private readonly IFeatureAvailability _featureAvailability;
    private readonly IUserManager _userManager;

    /// <summary>
    /// While this is null, UpdateNearMe returns at once and no near-me lookup happens.
    /// </summary>
    private Func<Task<ILocation>> _getUserLocationFunc;

    private readonly Action<ClubCardViewModel> _onClubSelected;
    private readonly Action<ClubCardViewModel> _onFavoriteClubSelected;

    private readonly Func<GetClubsRequest> _getPreviousClubsRequest;
    private readonly Action<GetClubsRequest> _setPreviousClubsRequest;

    /// <summary>
    /// Makes OnPageCleanup idempotent, so a second call does not repeat the unsubscription.
    /// </summary>
    private bool _isDisposed = false;
    private bool _isFirstAppear;

    private readonly ICommand _searchCommand;

    public ICommand ShowMoreClubsCommand { get; }
    public ICommand NearMeCommand { get; }
    public ExtendedObservableCollection<ClubCardViewModel> Clubs { get; private set; } = [];

    private DXChooseAClubListState _state;
    public DXChooseAClubListState State
    {
        set => SetProperty(ref _state, value);
    }
    private string _clubsCity;
    public string ClubsCity
    {
        set
        {
            SetProperty(ref _clubsCity, value);
            // ClubsNearString is derived from _clubsCity, so it must be raised here for bindings
            // to refresh.
            OnPropertyChanged(nameof(ClubsNearString));
        }
    }
    private bool _isShowMoreClubsVisible;
    public bool IsShowMoreClubsVisible
    {
        set => SetProperty(ref _isShowMoreClubsVisible, value);
    }
    private bool _isLoadingMoreClubs;
    public bool IsLoadingMoreClubs
    {
        set => SetProperty(ref _isLoadingMoreClubs, value);
    }
    /// <summary>
    /// A localized prefix, a space, then the city; a null city yields the prefix plus a trailing
    /// space.
    /// </summary>
    public string ClubsNearString => $"{_configuredLocalizationService.GetString("BradeNor.DX.ChooseClub.Text.ClubsNear")} {_clubsCity}";
    public bool IsNearMeButtonVisible { get; }

    public override void OnPageCleanup()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;

        Connectivity.ConnectivityChanged -= OnConnectivityChanged;
    }

    /// <summary>
    /// Because this is async void, callers such as the connectivity handler cannot await it.
    /// </summary>
    public async void UpdateNearMe()
    {
        if (_getUserLocationFunc is null)
        {
            return;
        }

        // Only a Granted status continues; any other status ends the refresh silently.
        if (_deviceService.CheckDevicePermission<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
        {
            return;
        }

        var location = await _getUserLocationFunc.Invoke();

        // Re-check in case it has changed while we were awaiting _getUserLocationFunc
        if (_geolocation.LastLocation is not null)
        {
            await SetPlaceOrClubsFromCurrentLocation(location);
        }
    }

    private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        // Other access levels, including ConstrainedInternet and None, do not trigger a refresh.
        if (e.NetworkAccess == NetworkAccess.Internet)
        {
            UpdateNearMe();
        }
    }

    public async void SetClubs(ExtendedObservableCollection<ClubCardViewModel> clubs)
    {
        // The reference is replaced rather than refilled, so bindings see the new instance only
        // after the notification at the end.
        Clubs = clubs;

        if (_state is DXChooseAClubLocationPlaceholderListState)
        {
            await FetchClubsAndSetState();
        }

        OnPropertyChanged(nameof(Clubs));
    }
}

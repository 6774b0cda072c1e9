/*
 * Loads the favorite-clubs page each time it appears. It first resets paging and the list, and a
 * queued deep link is opened instead of loading anything. Otherwise it fetches the home club and
 * the first page of favorites in parallel, taking the home club from the upgrade handler when that
 * is available. If the favorites request succeeds, the home club is refreshed into the cache, or
 * read from the cache on failure. The list is then built with the home club first. If the
 * favorites request fails, a dialog offers a retry, which reruns the whole load, or leaves the
 * page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms.Services;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.DX.ViewModels;

public partial class DXFavoriteClubsViewModel : ViewModelBase
{
    IPFX _pfx;
    readonly IUserManager _userManager;
    readonly IMembershipUpgradeHandler _membershipUpgradeHandler;
    IFeatureAvailability _featureAvailability;
    IFavoriteClubsCacheService _favoriteClubsCacheService;
    IDialogService _dialogService;

    int _currentPage;
    bool _hasNextPage;

    SmartObservableCollection<DXFavoriteClubItemViewModel> _clubs;

    public SmartObservableCollection<DXFavoriteClubItemViewModel> Clubs { set => _clubs = value; }

    BffExtendedClub _homeClub;

    public bool IsEditMode { get; }
    public bool IsLoading { get; private set; }
    public bool IsAbleToNavigateExploreBlackCard { get; }
    public int LoaderRowSize { get; }

    /// <summary>
    /// Setting ScreenReady clears LoadingState; any other state leaves it unchanged.
    /// </summary>
    public override ContentViewState PageState { set => LoadingState = value is ContentViewState.ScreenReady ? false : LoadingState; }

    bool _nextPageLoading;
    /// <summary>
    /// Sets both the next-page flag and IsLoading together.
    /// </summary>
    public bool NextPageLoading { set => (_nextPageLoading, IsLoading) = (value, value); }
    public ICommand LoadMoreClubsCommand { get; }
    public ICommand AddFavoriteClubsCommand { get; }
    public ICommand ExplorePFBlackCardCommand { get; }
    public ICommand SelectClubCommand { get; }
    public ICommand SetAsDefaultCommand { get; }
    public ICommand RemoveFromFavoriteCommand { get; }

    public async override void PageAppearing()
    {
        base.PageAppearing();

        // The reset runs before any fetch, so a retry or a fresh appearance starts at page 0 with
        // an empty list.
        LoadingState = true;
        _currentPage = 0;
        _hasNextPage = false;
        _clubs.Clear();

        // A queued deep link takes over: the open alert closes and the method returns before
        // loading, leaving LoadingState true.
        if (_userManager.TryDequeueDeeplink(out string url))
        {
            _dialogService.CloseCurrentPresentedAlertView();
            await _deepLinkService.OpenFromString(url);
            return;
        }

        // When the upgrade handler holds a shareable extended-club response, it is reused instead
        // of calling the service.
        var homeClubResponse = _membershipUpgradeHandler.IsUpdateAvailableAndCanShared
            ? Task.FromResult(_membershipUpgradeHandler.BffExtendedClubResp)
            : _pfx.GetHomeClub();

        var favoriteClubsResponse = _pfx.FetchFavoriteClubsWithOccupancy(MembershipService.FavoriteClubsPageLimit);
        // Both requests are awaited together, so reading Result afterwards doesn't block.
        await Task.WhenAll(homeClubResponse, favoriteClubsResponse);


        // Only the favorites result decides between the list and the error dialog; a failed
        // home-club request falls back to the cache.
        if (favoriteClubsResponse.Result.IsSuccess
            && favoriteClubsResponse.Result.ResponseContent is PageFavoriteClubWithOccupancy result)
        {
            if (homeClubResponse.Result is PFXServicesResponse<BffExtendedClub> resp && resp.IsSuccess)
            {
                _homeClub = resp.ResponseContent;
                await _favoriteClubsCacheService.UpdateBffHomeClubCache(resp.ResponseContent);
                // The club id preference is written only when the home club has a non-empty id.
                if (!string.IsNullOrEmpty(_homeClub?.Id))
                    Preferences.Set(PreferenceKeys.ME_PFX_CLUB_ID, _homeClub.Id);
            }
            else
            {
                _homeClub = await _favoriteClubsCacheService.GetBffCachedHomeClub();
            }

            FavoriteClubsFetched(result);
        }
        else
        {
            SetErrorState();
        }
    }

    void FavoriteClubsFetched(PageFavoriteClubWithOccupancy result)
    {
        _currentPage = result.PageInfo.Page;
        _hasNextPage = result.PageInfo.HasNext;
        var isCrowdHistoryAvailable = _featureAvailability.IsCrowdHistoryAvailable();
        // Favorites sharing the home club's slug are dropped so the home club appears once. For
        // example, with home slug "a" and favorites "a" and "b", only "b" is kept here.
        var currentSmartClubs = result.FavoriteClubs is null
                        ? [] :
                        result.FavoriteClubs
                        .Where(x =>
                            x.Slug != (_homeClub?.Slug ?? ""))
                        .Select(x => new DXFavoriteClubItemViewModel(x)
                        {
                            IsEditMode = IsEditMode ,
                            IsHomeClub = false ,
                            IsCrowdHistoryAvailable = isCrowdHistoryAvailable
                        })
                        .ToArray();
        // The home club is built with isDefault true, so it carries the default tag.
        var homeClub = _homeClub is not null ? [new DXFavoriteClubItemViewModel(_homeClub , true)
        {
            IsEditMode = IsEditMode ,
            IsHomeClub = true ,
            IsCrowdHistoryAvailable = isCrowdHistoryAvailable
        }] : Array.Empty<DXFavoriteClubItemViewModel>();

        // The home club is added first, so it always heads the list.
        _clubs.AddRange(homeClub);
        _clubs.AddRange(currentSmartClubs);
    }

    async void SetErrorState()
    {
        // Retry returns true and Close returns false.
        var result = await _dialogService.ShowConfirmAsync("Error" , _featureAvailability.CancelMembershipErrorMessage() , "Retry" , "Close");
        if (result)
        {
            // Retry reruns the full PageAppearing, including the reset and any queued deep-link
            // check.
            PageAppearing();
        }
        else
        {
            await _backNavigationService.DismissOrBack();
        }
    }
}

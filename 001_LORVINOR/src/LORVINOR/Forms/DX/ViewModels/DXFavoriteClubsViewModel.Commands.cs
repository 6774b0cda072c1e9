/*
 * Holds the favourite clubs list behind the favourites page and the commands that act on it. The
 * constructor takes most services by injection but pulls the deep link service from the app's
 * service provider. It then wires each command: adding pushes the club chooser, selecting pushes
 * that club's details, and removing asks the favourites cache before the list changes. The three
 * flags below are bound state whose setters raise change notifications through SetProperty.
 */
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.Services;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.DX.ChooseClub.Views;

namespace LORVINOR.Forms.DX.ViewModels;

public partial class DXFavoriteClubsViewModel
{
    readonly IDeeplinkService _deepLinkService;
    readonly BackNavigationService _backNavigationService = new();
    bool _loadingState;
    bool _emptyPlaceholderVisible;
    bool _footerLoadingVisible;

    public DXFavoriteClubsViewModel(IPFX pfx, IUserManager userManager, IMembershipUpgradeHandler membershipUpgradeHandler, IFeatureAvailability featureAvailability,
        IFavoriteClubsCacheService favoriteClubsCacheService, IDialogService dialogService)
    {
        _pfx = pfx;
        _userManager = userManager;
        _membershipUpgradeHandler = membershipUpgradeHandler;
        _featureAvailability = featureAvailability;
        _favoriteClubsCacheService = favoriteClubsCacheService;
        _dialogService = dialogService;
        // GetService returns null when no IDeeplinkService is registered, so this field may be
        // null.
        _deepLinkService = MauiProgram.Services.GetService<IDeeplinkService>();
        // FavoriteClubsItems returns this field, so anything subscribed to the collection sees
        // later adds and removes made on it.
        _clubs = [];
        AddFavoriteClubsCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new ChooseAClubPage(ChooserMode.FindAClub)));
        // The command parameter must be a club item; its PfxClubId picks the details page to open.
        SelectClubCommand = new AsyncRelayCommand<DXFavoriteClubItemViewModel>(club => Shell.Current.Navigation.PushAsync(new ClubDetailsPage(club.PfxClubId)));
        RemoveFromFavoriteCommand = new AsyncRelayCommand<DXFavoriteClubItemViewModel>(RemoveFromFavoriteAsync);
    }

    /// <summary>
    /// The home club first, then the member's favourite clubs.
    /// </summary>
    public SmartObservableCollection<DXFavoriteClubItemViewModel> FavoriteClubsItems => _clubs;

    public bool LoadingState
    {
        get => _loadingState;
        set => SetProperty(ref _loadingState, value);
    }

    public bool EmptyPlaceholderVisible
    {
        get => _emptyPlaceholderVisible;
        set => SetProperty(ref _emptyPlaceholderVisible, value);
    }

    public bool FooterLoadingVisible
    {
        get => _footerLoadingVisible;
        set => SetProperty(ref _footerLoadingVisible, value);
    }

    async Task RemoveFromFavoriteAsync(DXFavoriteClubItemViewModel club)
    {
        // The item leaves the list only when the cache reports it removed. On false the list is
        // left as it was and an error alert is shown.
        if (await _favoriteClubsCacheService.RemoveFavoriteClub(club.PfxClubId))
            _clubs.Remove(club);
        else
            await _dialogService.ShowAlertAsync(BradeNor.Resources.Strings.General_ErrorOccurredTitle, ClubTexts.UnfavoriteErrorMessageText, BradeNor.Resources.Strings.General_OkText, false, this);
    }
}

using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.LeftSideMenu.ViewModels;
using LORVINOR.Forms.DX.LeftSideMenu.Views;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;

/// <summary>
/// The visitor's hero: the hero card the backend gives visitors, the side menu, and the workouts the
/// card's challenge opens.
/// </summary>
public partial class DXHeroViewModelUnAuth
{
    readonly INavigationService _navigationService;
    readonly ICommonServices _commonServices;

    public DXHeroViewModelUnAuth(IFeatureAvailability featureAvailability, IDeeplinkService deeplinkService,
        INavigationService navigationService, ICommonServices commonServices)
        : base(featureAvailability, deeplinkService)
    {
        _navigationService = navigationService;
        _commonServices = commonServices;
    }

    /// <summary>
    /// The hero card shown.
    /// </summary>
    public MobileCtaResponse HeroItemModel { get; private set; }

    /// <summary>
    /// The hero shows the card's image.
    /// </summary>
    void UpdateItemImage(MobileCtaResponse heroItem) =>
        Source = string.IsNullOrEmpty(heroItem?.ImageUrl) ? null : ImageSource.FromUri(new Uri(heroItem.ImageUrl));

    protected override Task OpenLeftSideMenuHandler() =>
        _navigationService.PushOnCurrent(new DXLeftSideMenuPage(ActivatorUtilities.CreateInstance<DXLeftSideMenuViewModel>(MauiProgram.Services)));

    protected override Style GetButtonStyle(CTAButtonStyle buttonStyle) =>
        Application.Current?.Resources.TryGetValue($"{buttonStyle}Button", out var style) == true ? style as Style : null;
}

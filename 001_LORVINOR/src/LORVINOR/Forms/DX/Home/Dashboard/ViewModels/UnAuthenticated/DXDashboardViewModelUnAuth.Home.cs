/*
 * Builds the visitor dashboard. It creates the virtual tour view model once and shares it between
 * the latest section and the section list. It sets up a visitor check-in section and refreshes it,
 * then initialises the view models, and initialises them again whenever the region changes.
 */
using BradeNor;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;

public partial class DXDashboardViewModelUnAuth
{
    /// <summary>
    /// The visitor's dashboard: the club section asks them to log in, the latest shows the cards
    /// recommended to visitors, the perks and the virtual tour.
    /// </summary>
    public DXDashboardViewModelUnAuth(INavigationService navigationService, IAppConfiguration appConfiguration, IUserManager userManager,
        IOnboardRouter onboardRouter, IFeatureAvailability featureAvailability, ApiClient api, IDeeplinkService deeplinkService,
        IDeprecationService deprecationService, IDialogService dialogService, INativeUIService nativeUIService)
        : base(deprecationService, dialogService, nativeUIService, featureAvailability, deeplinkService)
    {
        _navigationService = navigationService;
        _appConfiguration = appConfiguration;
        _userManager = userManager;
        _onboardRouter = onboardRouter;
        _featureAvailability = featureAvailability;
        // One virtual tour instance is both a section of its own and the latest section's
        // virtualTourViewModel, so state set through one is seen by the other.
        var virtualTour = new DXVirtualTourViewModelUnauth(appConfiguration, navigationService);
        var theLatest = new DXTheLatestSectionViewModelUnAuth(userManager, api, deeplinkService, navigationService, appConfiguration)
        {
            virtualTourViewModel = virtualTour
        };
        // The list holds the latest section, then the perks, then the tour.
        DashboardSectionViewModels = [theLatest, new DXPerksSectionViewModelUnAuth(featureAvailability), virtualTour];
        CheckInSectionViewModel = new DXClubCapacitySectionViewModelUnauth(onboardRouter);
        // The check-in section's data is refreshed only here; a region change reruns
        // InitViewModels but not this refresh.
        CheckInSectionViewModel.RefreshData();
        InitViewModels();
    }

    /// <summary>
    /// Runs synchronously and returns a completed task.
    /// </summary>
    protected override Task RegionChangedHandler()
    {
        InitViewModels();
        return Task.CompletedTask;
    }
}

/*
 * Base constructor for the hero view models. It keeps the services, marks the hero animation to
 * replay and builds the menu and workouts commands. It then subscribes to feature updates, so each
 * update calls RefreshData.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public abstract partial class DXHeroViewModelBase
{
    protected readonly IFeatureAvailability _featureAvailability;

    protected DXHeroViewModelBase(IFeatureAvailability featureAvailability, IDeeplinkService deeplinkService)
    {
        _featureAvailability = featureAvailability;
        DeeplinkService = deeplinkService;
        _shouldReplayHeroAnimation = true;
        OpenLeftSideMenuCommand = new AsyncCommand(OpenLeftSideMenuHandler);
        GoToWorkoutsCommand = new Command(GoToWorkouts);
        // Subscribed last, once the commands and services are in place, so a refresh it triggers
        // finds them set.
        _featureAvailability.FeaturesUpdated += FetchConfigCompleted;
    }

    protected IDeeplinkService DeeplinkService { get; }

    /// <summary>
    /// New features of the member's plan may change the hero: it refreshes.
    /// </summary>
    private void FetchConfigCompleted(object sender, EventArgs e) => RefreshData();
}

/*
 * Sets up the home screen's view model. Each bottom-bar tab (home, workouts, my journey) gets a
 * tab wrapper around its own view model, and which view model is used depends on whether the user
 * is signed in. The dashboard passed in becomes the home tab. The workouts and journey view models
 * are created here. Tab switches arrive through TabChangedCommand, which passes the chosen
 * HomeTabs value to TabChangedHandler.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Forms.DX.MyJourney;
using LORVINOR.Forms.DX.LeftSideMenu.ViewModels;
using LORVINOR.Forms.DX.LeftSideMenu.Views;
using Microsoft.Extensions.DependencyInjection;
using BradeNor.Workouts.Landing.ViewModels;

namespace BradeNor.Home.ViewModels;

public partial class HomeViewModel
{
    /// <summary>
    /// The home page of a signed-in member (the member's dashboard) or of a visitor (the visitor's
    /// dashboard); the bottom bar's tabs switch what it shows.
    /// </summary>
    public HomeViewModel(DXDashboardViewModelBase dashboard, bool authenticated, IDeeplinkService deeplinkService,
        INotificationCounterService notificationCounterService, IAppInboxService appInboxService)
    {
        _authenticated = authenticated;
        _deeplinkService = deeplinkService;
        _notificationCounterService = notificationCounterService;
        _appInboxService = appInboxService;
        HomeTabViewModel = dashboard;
        // ActivatorUtilities fills each constructor parameter it can from MauiProgram.Services, so
        // either workouts model may receive registered services without the caller passing them
        // in.
        WorkoutsTabViewModel = authenticated
            ? ActivatorUtilities.CreateInstance<WorkoutsMainViewModel>(MauiProgram.Services)
            : ActivatorUtilities.CreateInstance<WorkoutsMainViewModelUnAuth>(MauiProgram.Services);
        // Each entry wraps one tab's view model. The my-journey entry is added just below, once
        // its model exists.
        _tabs = new Dictionary<HomeTabs, TabViewModel>
        {
            [HomeTabs.Home] = new DashboardTabViewModel(dashboard),
            [HomeTabs.Workouts] = new WorkoutsTabViewModel(WorkoutsTabViewModel),
        };
        MyJourneyTabViewModel = authenticated ? new DXMyJourneyMainViewModel() : new DXMyJourneyMainViewModelUnAuth();
        _tabs[HomeTabs.MyJourney] = new MyJourneyTabViewModel(MyJourneyTabViewModel);
        TabChangedCommand = new Command<HomeTabs>(TabChangedHandler);
        TrackingScreenName = Constant.TrackingScreenHome;
        // The hero's side-menu command is used when the dashboard has a hero that supplies one.
        // Otherwise the fallback resolves the navigation service on each run and pushes the
        // visitor side menu, built from the service container, onto the current stack.
        OpenMenuCommand = HomeTabViewModel.HeroViewModel?.OpenLeftSideMenuCommand ?? new AsyncCommand(() =>
            MauiProgram.Services.GetRequiredService<INavigationService>().PushOnCurrent(
                new DXLeftSideMenuPage(ActivatorUtilities.CreateInstance<DXLeftSideMenuViewModelUnauth>(MauiProgram.Services))));
    }

    /// <summary>
    /// Opens the side menu: the member's from the hero, the visitor's otherwise.
    /// </summary>
    public ICommand OpenMenuCommand { get; }
}

using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Login.Views;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;
using BradeNor.Home.ViewModels;
using BradeNor.Home.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Networking;

namespace BradeNor
{
    public partial class App
    {
        RootPages? _rootPage;

        /// <summary>
        /// The member's app preferences kept on the device.
        /// </summary>
        public AppUserDefaults UserDefaults { get; } = new();

        /// <summary>
        /// The colours of the theme the app shows.
        /// </summary>
        public AppColorTheme ActualTheme { get; } = new();

        static IServiceProvider AppServices => IPlatformApplication.Current.Services;

        /// <summary>
        /// The app's services.
        /// </summary>
        public IServiceProvider Services => AppServices;

        /// <summary>
        /// The app's service of that type; null when none is registered.
        /// </summary>
        public static T GetService<T>() => AppServices.GetService<T>();

        /// <summary>
        /// The app's window is a <see cref="PFWindow"/>; the app's handlers listen to it, to the network
        /// and to the state machine from here on.
        /// </summary>
        protected override Window CreateWindow(IActivationState activationState)
        {
            var window = new PFWindow();
            window.Activated += OnActivated;
            window.Deactivated += OnDeactivated;
            Connectivity.ConnectivityChanged += OnConnectivityChanged;
            AppServices.GetRequiredService<IStateMachine>().StateEntered += HandleStateChange;
            // The member's country, which the app keeps as its country code, is found anew at each start.
            _ = AppServices.GetRequiredService<IUserLocationService>().GetUserCountryLocationAsync();
            return window;
        }

        /// <summary>
        /// Shows the root page that the app's state calls for; the window keeps its page while that stays the same,
        /// unless it is asked <paramref name="anew"/>.
        /// </summary>
        internal Task MoveToRootPage(bool anew = false)
        {
            var window = Windows.FirstOrDefault();
            if (window is null)
                return Task.CompletedTask;

            var rootPage = GetRootPage();
            if (rootPage == _rootPage && window.Page is not null && !anew)
                return Task.CompletedTask;

            _rootPage = rootPage;
            window.Page = new PFShell(CreateRootPage(rootPage));
            // The member's home is the tab bar root, where links deferred before sign-in run
            // (DeeplinkService.HandlePendingDeeplink schedules its link there).
            if (rootPage == RootPages.Home)
                BaseLinkHandler.HandleDeferredLinkCommand();
            if (rootPage != RootPages.Login)
                CoreServices.IntentManager.HandOverPending();
            return Task.CompletedTask;
        }

        /// <summary>
        /// A signed-in member gets their home; a visitor who chose to explore the app gets the visitor's
        /// home; anyone else the walkthrough.
        /// </summary>
        static RootPages GetRootPage() =>
            AppServices.GetRequiredService<IAppAuthentication>().IsUserAuthenticated ? RootPages.Home
            : AppServices.GetRequiredService<IStateMachine>().IsExploring ? RootPages.UnauthHome
            : RootPages.Login;

        /// <summary>
        /// The home is built anew, so it reads what the app keeps again.
        /// </summary>
        public void ResetHomePageFlags() => _ = MoveToRootPage(anew: true);

        static Page CreateRootPage(RootPages rootPage) => rootPage switch
        {
            RootPages.Home => CreateHomePage(ActivatorUtilities.CreateInstance<DXDashboardViewModel>(AppServices), true),
            RootPages.UnauthHome => CreateHomePage(ActivatorUtilities.CreateInstance<DXDashboardViewModelUnAuth>(AppServices), false),
            _ => new DXAppWalkthroughPage()
        };

        static HomePage CreateHomePage(DXDashboardViewModelBase dashboard, bool authenticated) =>
            new(new HomeViewModel(dashboard, authenticated, AppServices.GetRequiredService<IDeeplinkService>(),
                AppServices.GetRequiredService<INotificationCounterService>(), AppServices.GetRequiredService<IAppInboxService>()));
    }

    public class AppUserDefaults
    {
        public bool BreadcrumbLoggingEnabled => Microsoft.Maui.Storage.Preferences.Get(nameof(BreadcrumbLoggingEnabled), true);
    }

    public class AppColorTheme
    {
        public Color NavigationBarColor { get; } = Colors.Black;
    }
}

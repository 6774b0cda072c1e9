using BradeNor;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Navigation between the app's pages.
    /// </summary>
    public interface INavigationService
    {
        /// <summary>
        /// Shows the web page at the url over the app, under the title.
        /// </summary>
        Task ShowAlertWebView(string url, string title, bool hidesNavigationBar);

        /// <summary>
        /// Opens the page registered under the key.
        /// </summary>
        Task NavigateTo(string pageKey);

        Task NavigateToDigitalWorkout(bool animated);

        Task NavigateToHsspKeytagManagementView();

        /// <summary>
        /// Shows the page over the one the member sees.
        /// </summary>
        Task PushOnCurrent(Page page);

        /// <summary>
        /// Closes the page shown over the others.
        /// </summary>
        Task CollapsePopupAsync();

        /// <summary>
        /// The view model of the flyout root page that hosts the app's pages, when the app has one.
        /// </summary>
        ViewModelBase MasterDetailPage();

        /// <summary>
        /// A named command the app's views run with their values (a card's link, id, position).
        /// </summary>
        void RegisterCommand(string name, Action<object[]> command);

        void ExecuteCommand(string name, params object[] values);

        /// <summary>
        /// Closes the modal page on top.
        /// </summary>
        Task PopModalAsync();

        /// <summary>
        /// Shows the page modally over the app.
        /// </summary>
        Task PushModalAsync(Page page);

        /// <summary>
        /// Opens a page of the type with the view model, once the view model is set up.
        /// </summary>
        Task Push<TViewModel, TPage>(TViewModel viewModel, Action<TViewModel> setUp) where TViewModel : ViewModelBase where TPage : Page, new();

        /// <summary>
        /// The page on screen, when it is one of the app's base pages.
        /// </summary>
        PFBasePage CurrentView { get; }

        /// <summary>
        /// Shows the app's page of that type, made with the data it opens with, over the one the member sees.
        /// </summary>
        void PresentLocalScreen<TPage>(object data) where TPage : Page;
    }

    /// <summary>
    /// The key the keytag page is registered under for navigation.
    /// </summary>
    public static class KeytagViewModel
    {
        public const string PageKey = nameof(DXKeytagPage);
    }

    /// <summary>
    /// The app's tab bar page; Instance is the one shown, null while none is.
    /// </summary>
    public class PFTabBarPage : ContentPage
    {
        public static PFTabBarPage Instance { get; protected set; }

        public bool NavigationBarIsVisible
        {
            get => Shell.GetNavBarIsVisible(this);
            set => Shell.SetNavBarIsVisible(this, value);
        }

        /// <summary>
        /// Records a tap on a call to action of the page.
        /// </summary>
        public void TrackCTA(string clickText, string pageName) =>
            Serilog.Log.Information("Analytics CTA {ClickText} on {PageName}", clickText, pageName);
    }

    /// <summary>
    /// Tells when the app comes to the foreground and goes to the background.
    /// </summary>
    public interface IPFLocalReminderManager
    {
        event Action AppActivated;

        event Action AppDeactivated;
    }

    public static class PFLocalReminderManagerFactory
    {
        public static IPFLocalReminderManager Resolve() => App.Current;
    }

    /// <summary>
    /// What the platform does for the app: here, telling it when it is activated and deactivated.
    /// </summary>
    public interface IPlatformSpecificService
    {
        void RegisterOnApplicationActivatedAction(Action action);

        void RegisterOnApplicationDeactivatedAction(Action action);
    }

    public class PlatformSpecificService : IPlatformSpecificService
    {
        public void RegisterOnApplicationActivatedAction(Action action) => PFLocalReminderManagerFactory.Resolve().AppActivated += action;

        public void RegisterOnApplicationDeactivatedAction(Action action) => PFLocalReminderManagerFactory.Resolve().AppDeactivated += action;
    }

    /// <summary>
    /// Checks the keytag of an account recovered with an HSSP keytag.
    /// </summary>
    public class HsspCheckerService
    {
    }

    public static partial class AppConstants
    {
        /// <summary>
        /// How many seconds a keytag stays on screen; the KeytagTimeOutInSec setting, 60 without it.
        /// </summary>
        public static int TimeOutInSec => int.TryParse(LORVINOR.Utilities.PFConfigurationManager.GetAppSetting("KeytagTimeOutInSec"), out var seconds) ? seconds : 60;
    }
}

namespace LORVINOR.Forms.Services
{
    /// <summary>
    /// The app's navigation service, for the pages that open other areas' pages.
    /// </summary>
    public static class NavigationService
    {
        public static Task NavigateToDigitalWorkout(bool animated) => DependencyService.Resolve<INavigationService>().NavigateToDigitalWorkout(animated);

        public static Task NavigateToHsspKeytagManagementView() => DependencyService.Resolve<INavigationService>().NavigateToHsspKeytagManagementView();
    }
}

namespace BradeNor
{
    public partial class App : LORVINOR.Forms.IPFLocalReminderManager
    {
    }
}

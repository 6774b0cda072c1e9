using BradeNor;
using BradeNor.Home.ViewModels;
using BradeNor.Home.Views;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The navigation steps link handlers take.
    /// </summary>
    public static class DeeplinkNavigation
    {
        /// <summary>
        /// Closes the pages shown modally over the app.
        /// </summary>
        public static async Task DismissModals(this INavigationService navigationService, bool animated = true)
        {
            var navigation = Shell.Current.Navigation;
            while (navigation.ModalStack.Count > 0)
                await navigation.PopModalAsync(animated);
        }

        /// <summary>
        /// The pages shown over the app for their view models.
        /// </summary>
        static readonly Dictionary<Type, Func<Page>> ModalPages = new()
        {
            [typeof(BradeNor.DX.Activity.ViewModels.ActivityViewModel)] = () => new BradeNor.DX.Activity.Views.ActivityPage { BindingContext = new BradeNor.DX.Activity.ViewModels.ActivityViewModel() },
        };

        /// <summary>
        /// Shows the page of that view model over the app; a home tab's view model shows its tab, over which the
        /// member's pages close.
        /// </summary>
        public static Task GoTo<TViewModel>(this INavigationService navigationService) where TViewModel : ViewModelBase =>
            MainThread.InvokeOnMainThreadAsync(async () =>
            {
                if (ModalPages.TryGetValue(typeof(TViewModel), out var createPage))
                {
                    await Shell.Current.Navigation.PushModalAsync(createPage());
                    return;
                }
                await Shell.Current.Navigation.PopToRootAsync(false);
                if (Shell.Current.CurrentPage?.BindingContext is HomeViewModel home)
                    home.CurrentTab = home.Tabs.First(tab => tab.Value is TViewModel).Key;
            });

        /// <summary>
        /// Shows the web page of the address, under its title.
        /// </summary>
        public static Task GoTo<TViewModel>(this INavigationService navigationService, WebPageParams parameters) where TViewModel : WebPageViewModel =>
            MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PushAsync(new WebPage { BindingContext = new WebPageViewModel(parameters.PostURL) { Title = parameters.PageTitle } }));

        /// <summary>
        /// Shows the workout the link's check let through.
        /// </summary>
        public static Task GoTo<TViewModel>(this INavigationService navigationService, LORVINOR.Models.PlayerReferredFromValidation parameters)
            where TViewModel : BradeNor.Workouts.WorkoutDetails.ViewModels.V2.WorkoutDetailsViewModel =>
            MainThread.InvokeOnMainThreadAsync(() => BradeNor.Workouts.WorkoutsNavigation.OpenWorkoutAsync(parameters.Workout));

        /// <summary>
        /// Shows the page over the app.
        /// </summary>
        public static Task PresentModalAsync(this INavigation navigation, Page page, bool animated) => navigation.PushModalAsync(page, animated);

        /// <summary>
        /// Whether the member sees the home.
        /// </summary>
        public static bool IsOnHome(this INavigationService navigationService) =>
            Shell.Current?.Navigation is { ModalStack.Count: 0, NavigationStack.Count: <= 1 } && RootContent<HomePage>(Shell.Current) is not null;

        /// <summary>
        /// Whether the member sees the informational library.
        /// </summary>
        public static bool IsOnInformationalLibrary(this INavigationService navigationService) =>
            Shell.Current?.CurrentPage is BradeNor.Workouts.InformationalLibrary.InformationalLibraryPage;

        /// <summary>
        /// Reloads the home's shown tab when the member sees the home.
        /// </summary>
        public static void RefreshTabIfOnHome(this INavigationService navigationService)
        {
            if (Shell.Current?.CurrentPage?.BindingContext is HomeViewModel home)
                home.Tabs[home.CurrentTab].PageAppearing();
        }

        extension(INavigationService navigationService)
        {
            /// <summary>
            /// The navigation of the shell that hosts the app's pages.
            /// </summary>
            public Task<INavigation> CurrentNavigation => Task.FromResult(Shell.Current?.Navigation);
        }

        extension(AppState)
        {
            /// <summary>
            /// Shows pages over the app.
            /// </summary>
            public static INavigation Router => Shell.Current.Navigation;
        }

        /// <summary>
        /// Shows the page over the whole app.
        /// </summary>
        public static Task PushFullScreenOnCurrent(this INavigationService navigationService, Page page) =>
            MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PushModalAsync(page));

        /// <summary>
        /// Shows the page over the app.
        /// </summary>
        public static Task PresentPopupAsync(this INavigation navigation, Page page) => navigation.PushModalAsync(page);

        /// <summary>
        /// The home with its tabs at the root of the navigation, when the app has one.
        /// </summary>
        public static HomePage GetRootTabPage(this INavigation navigation) => RootContent<HomePage>(Shell.Current);

        public static HomePage GetRootTabPage(this Page page) => RootContent<HomePage>(page as Shell);

        internal static T RootContent<T>(Shell shell) where T : Page => (shell?.CurrentItem?.CurrentItem?.CurrentItem as ShellContent)?.Content as T;

        /// <summary>
        /// Opens the informational library over the home.
        /// </summary>
        public static Task DisplayInformationalLibrary(this HomePage homePage) =>
            MainThread.InvokeOnMainThreadAsync(BradeNor.Workouts.WorkoutsNavigation.OpenInformationalLibraryAsync);
    }

    /// <summary>
    /// Links kept for the app to open once it can.
    /// </summary>
    public static class DeferredLinkPipeline
    {
        public static List<LinkIntent> DeferredLinks { get; } = [];

        static readonly HashSet<LinkIntent> s_replayed = [];

        /// <summary>
        /// Keeps the link for a replay; a link that was replayed once is dropped.
        /// </summary>
        public static void SendToDeferredLinkPipleline(LinkIntent link)
        {
            lock (DeferredLinks)
            {
                if (s_replayed.Contains(link))
                {
                    Serilog.Log.Information("Deeplink dropped after its replay: {Url}", link.Url);
                    return;
                }
                Serilog.Log.Information("Deeplink deferred: {Url}", link.Url);
                DeferredLinks.Add(link);
            }
        }

        public static void SendToDeferredLinkPipleline(string url) => SendToDeferredLinkPipleline(new LinkIntent(url, null));

        /// <summary>
        /// The system's browser opens the address.
        /// </summary>
        public static void OpenUrlInBrowser(string url) => DeeplinkService.OpenBrowser(url);

        /// <summary>
        /// Takes the kept links out of the pipeline, for their replay.
        /// </summary>
        public static List<LinkIntent> TakeDeferredLinks()
        {
            lock (DeferredLinks)
            {
                var links = DeferredLinks.ToList();
                DeferredLinks.Clear();
                s_replayed.UnionWith(links);
                return links;
            }
        }
    }

    /// <summary>
    /// The app's screens as its storyboard made them.
    /// </summary>
    public class xStoryBoard
    {
        /// <summary>
        /// The page at the root of the app's shell, when it is a T; else null.
        /// </summary>
        public T Root<T>() where T : Page => DeeplinkNavigation.RootContent<T>(Shell.Current);
    }

    /// <summary>
    /// What the app shows.
    /// </summary>
    public static class PFAppState
    {
        /// <summary>
        /// Whether the member sees their keytag.
        /// </summary>
        public static bool IsOnKeyTag() => Shell.Current?.Navigation is { } navigation
            && (navigation.ModalStack.LastOrDefault() ?? navigation.NavigationStack.LastOrDefault()) is DXKeytagPage;

        /// <summary>
        /// Shows the page over the one shown.
        /// </summary>
        public static Task PushOnCurrent(Page page) => Shell.Current.Navigation.PushAsync(page);
    }

    /// <summary>
    /// What the app keeps of the member's choices on the device.
    /// </summary>
    public static class PFUserDefaults
    {
        /// <summary>
        /// How often the keytag was offered to the member on their own; 0 when never.
        /// </summary>
        public static int HasShownKeyTagPrompt => Preferences.Default.Get(nameof(HasShownKeyTagPrompt), 0);
    }

    /// <summary>
    /// The app's signed-in member.
    /// </summary>
    public static class Current
    {
        public static IUserManager UserManager => DependencyContainer.Resolve<IUserManager>();

        /// <summary>
        /// Writes the message to the app's debug log.
        /// </summary>
        public static void Log(string message) => Serilog.Log.Debug(message);
    }

    /// <summary>
    /// The app's alerts.
    /// </summary>
    public static class DisplayMessages
    {
        public static void ShowGenericAlertPopup(string title, string message, string okText) =>
            MainThread.BeginInvokeOnMainThread(() => _ = DependencyContainer.Resolve<IDialogService>().ShowAlert(title, message, okText));
    }

    /// <summary>
    /// The app's log.
    /// </summary>
    public static class PFLog
    {
        public static void Debug(string message) => Serilog.Log.Debug(message);

        public static void Debug(string message, Exception exception) => Serilog.Log.Debug(exception, message);

        public static void Info(string message) => Serilog.Log.Information(message);
    }

    /// <summary>
    /// Opens the app's flows.
    /// </summary>
    public static class PFRouter
    {
        /// <summary>
        /// Opens sign-in.
        /// </summary>
        public static Task ShowSignInController(bool animated) => DependencyContainer.Resolve<IStateMachine>().NavigateToEmailAsync(animated);
    }

    /// <summary>
    /// The app's loading indicator.
    /// </summary>
    public static class xLoader
    {
        public static void Hide() => DependencyContainer.Resolve<ICoreDialogService>().HideLoading();

        /// <summary>
        /// Shows the loading indicator, whose text can then be set.
        /// </summary>
        public static LoadingToast Show()
        {
            DependencyContainer.Resolve<ICoreDialogService>().ShowLoading();
            return new LoadingToast();
        }

        public class LoadingToast
        {
            public void SetText(string text) => DependencyContainer.Resolve<ICoreDialogService>().ShowLoading(loadingText: text);
        }
    }
}

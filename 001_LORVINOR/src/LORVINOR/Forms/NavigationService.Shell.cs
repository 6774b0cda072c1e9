namespace LORVINOR.Forms;

/// <summary>
/// Navigation on the shell that hosts the app's root page.
/// </summary>
public partial class NavigationService : INavigationService
{
    readonly Dictionary<string, Action<object[]>> _commands = new();

    public void RegisterCommand(string name, Action<object[]> command) => _commands[name] = command;

    public void ExecuteCommand(string name, params object[] values)
    {
        if (_commands.TryGetValue(name, out var command))
            command(values);
    }

    public Task PushOnCurrent(Page page) => Shell.Current.Navigation.PushAsync(page);

    public Task CollapsePopupAsync() => MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PopAsync());

    /// <summary>
    /// A page of the app opens by its route; a web page opens in the in-app browser.
    /// </summary>
    public Task NavigateTo(string pageKey) => Shell.Current.GoToAsync(pageKey);

    public Task NavigateToDigitalWorkout(bool animated) => Shell.Current.GoToAsync(DigitalWorkoutRoute, animated);

    public Task NavigateToHsspKeytagManagementView() => Shell.Current.GoToAsync(HsspKeytagManagementRoute);

    public Task ShowAlertWebView(string url, string title, bool hidesNavigationBar) => Browser.Default.OpenAsync(url);

    public const string DigitalWorkoutRoute = "DXDigitalWorkoutPage";

    public const string HsspKeytagManagementRoute = "HsspKeytagManagementPage";

    public ViewModelBase MasterDetailPage() =>
        (Application.Current?.Windows.FirstOrDefault()?.Page as FlyoutPage)?.BindingContext as ViewModelBase;

    /// <summary>
    /// The page on screen, when it is one of the app's base pages.
    /// </summary>
    public PFBasePage CurrentView => Shell.Current?.CurrentPage as PFBasePage;

    public void PresentLocalScreen<TPage>(object data) where TPage : Page =>
        MainThread.BeginInvokeOnMainThread(() => Shell.Current.Navigation.PushModalAsync((Page)Activator.CreateInstance(typeof(TPage), data)));

    /// <summary>
    /// The home page, when it is the page on screen.
    /// </summary>
    static BradeNor.IHomePageNavigation HomePage => Shell.Current?.CurrentPage as BradeNor.IHomePageNavigation;

    public bool ActivateAnimation
    {
        set
        {
            if (HomePage is { } home)
                home.ActivateAnimation = value;
        }
    }

    public void ScrollToTop() => HomePage?.ScrollToTop();

    public void OnAppearTabBarScreen() => HomePage?.OnAppearTabBarScreen();
}

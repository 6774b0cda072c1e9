namespace LORVINOR.Forms
{
    /// <summary>
    /// A page that holds the app's main layout and its loading indicator.
    /// </summary>
    public class PageContainer : ContentPage
    {
        public PageContainer()
        {
            Content = MainLayout;
        }

        public ThemedLayout MainLayout { get; } = new();

        public LoadingOverlay Loader { get; } = new();
    }

    /// <summary>
    /// A layout whose colours follow the theme it is given.
    /// </summary>
    public class ThemedLayout : Grid
    {
        public void UpdateTheme(AppTheme theme)
        {
            if (Application.Current is not null)
                Application.Current.UserAppTheme = theme;
        }
    }

    /// <summary>
    /// The loading indicator shown over the whole app, optionally with a way to cancel what loads.
    /// </summary>
    public class LoadingOverlay
    {
        CancellationTokenSource _cancellation;

        public bool IsShowing { get; private set; }

        public string Text { get; private set; }

        public Task ShowCancelAsync(Func<CancellationTokenSource, Task> onCancel, string loadingText, bool showBluetoothKeysHint)
        {
            _cancellation = new CancellationTokenSource();
            _cancellation.Token.Register(() => onCancel(_cancellation));
            Text = loadingText;
            IsShowing = true;
            return Task.CompletedTask;
        }

        public Task HideAsync()
        {
            IsShowing = false;
            Text = null;
            return Task.CompletedTask;
        }
    }
}

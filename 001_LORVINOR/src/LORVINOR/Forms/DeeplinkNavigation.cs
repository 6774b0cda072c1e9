using BradeNor;
using BradeNor.Home.ViewModels;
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
        /// Shows the home tab of that view model, over which the member's pages close.
        /// </summary>
        public static Task GoTo<TTab>(this INavigationService navigationService) where TTab : TabViewModel =>
            MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await Shell.Current.Navigation.PopToRootAsync(false);
                if (Shell.Current.CurrentPage?.BindingContext is HomeViewModel home)
                    home.CurrentTab = home.Tabs.First(tab => tab.Value is TTab).Key;
            });

        /// <summary>
        /// The system opens the address.
        /// </summary>
        public static Task<bool> LaunchUri(this IDeviceService deviceService, string uri) => Launcher.Default.OpenAsync(new Uri(uri));
    }

    /// <summary>
    /// The app's loading indicator.
    /// </summary>
    public static class xLoader
    {
        public static void Hide() => DependencyContainer.Resolve<ICoreDialogService>().HideLoading();
    }
}

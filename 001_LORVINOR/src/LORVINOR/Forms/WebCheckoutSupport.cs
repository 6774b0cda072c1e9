using BradeNor;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public static partial class StringResources
    {
        public static string IndividualPlanNotFound => BradeNor.Resources.Strings.IndividualPlanNotFound;
        public static string AccountLinkingSomethingWrongError => BradeNor.Resources.Strings.AccountLinkingSomethingWrongError;
        public static string OK => BradeNor.Resources.Strings.General_OkText;
        public static string DoNotChangeData => BradeNor.Resources.Strings.DoNotChangeData;
    }

    /// <summary>
    /// The dialogs of the web checkout, on the app's dialog service.
    /// </summary>
    public static class WebCheckoutDialogs
    {
        extension(IDialogService dialogService)
        {
            public string ActionSheetFooterCopyLink => BradeNor.Resources.Strings.ActionSheetFooterCopyLink;

            public void ShowAlertDialog(string title, string message, string ok) => _ = dialogService.ShowAlertAsync(title, message, ok, false, null);

            /// <summary>
            /// Offers the button; answers it when chosen, else the cancel text.
            /// </summary>
            public async Task<string> ShowActionSheetAsync(string title, string cancel, string button) =>
                await dialogService.ShowConfirmAsync(title, null, button, cancel ?? BradeNor.Resources.Strings.General_OkText) ? button : cancel;
        }
    }

    public partial class NavigationService
    {
        /// <summary>
        /// Shows the page with its view model as a sheet over the current page.
        /// </summary>
        public static Task PushFormSheetAsync<TPage, TViewModel>() where TPage : Page, new() where TViewModel : ViewModelBase =>
            Shell.Current.Navigation.PushModalAsync(new TPage());

        public static Task PushAsync<TPage, TViewModel>() where TPage : Page, new() where TViewModel : ViewModelBase =>
            Shell.Current.Navigation.PushAsync(new TPage());

        /// <summary>
        /// Closes the pages the flow pushed, back to the page it started from.
        /// </summary>
        public static Task PopNavigationStackAsync() =>
            Shell.Current.Navigation.NavigationStack.Count > 1 ? Shell.Current.Navigation.PopAsync() : Task.CompletedTask;

        /// <summary>
        /// A member who came through the in-club join goes back to the home.
        /// </summary>
        public static void ReturnMigrationUserToTopBarIfPresent() => ReturnToTopBarOrHome();

        public static void ReturnToTopBarOrHome() => _ = Shell.Current.Navigation.PopToRootAsync();
    }
}

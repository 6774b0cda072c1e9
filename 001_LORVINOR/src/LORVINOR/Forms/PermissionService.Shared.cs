using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Runs actions behind the device's permissions; what is refused points the member at the app's settings.
    /// </summary>
    public partial class PermissionService
    {
        readonly IDialogService _dialogService;

        public PermissionService(IDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        public Task<bool> RunWithPermission<TPermission>(Action action, string title, string description)
            where TPermission : Permissions.BasePlatformPermission, new() =>
            InvokeActionWithPermissionValidation<TPermission>(() =>
            {
                action();
                return Task.CompletedTask;
            }, title, description);

        public Task<bool> RunWithPermissionAsync<TPermission>(Func<Task> action, string title, string description)
            where TPermission : Permissions.BasePlatformPermission, new() =>
            InvokeActionWithPermissionValidation<TPermission>(action, title, description);

        /// <summary>
        /// A rationale tells why the location is needed; after a refusal only the settings can allow it.
        /// </summary>
        public Task OnRequestLocationTrackingDenied(bool shouldShowRationale)
        {
            if (shouldShowRationale)
                return _dialogService.ShowAlert(Strings.General_LocationPermissionsTitle, Strings.General_LocationPermissionsDescription, AppResources.OK);
            ShowSettingsRedirectPopup(Strings.General_LocationPermissionsTitle, Strings.General_LocationPermissionsDescription);
            return Task.CompletedTask;
        }

        public async Task<bool> CheckPermissionAsync<TPermission>() where TPermission : Permissions.BasePlatformPermission, new()
        {
            var status = await Permissions.CheckStatusAsync<TPermission>();
            if (status == PermissionStatus.Unknown)
                status = await Permissions.RequestAsync<TPermission>();
            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// The camera, for a photo the member takes.
        /// </summary>
        public class CameraPermission : Permissions.Camera
        {
        }

        static void OpenApplicationSettings() => AppInfo.Current.ShowSettingsUI();
    }

    /// <summary>
    /// The app's pages as the platform code reaches them.
    /// </summary>
    public static class XELaunchpad
    {
        public static object CurrentRootPage => Application.Current?.Windows[0].Page;

        /// <summary>
        /// The modal page shown on top of the page, if one is.
        /// </summary>
        public static Page TopMostModal(this Page page) => page?.Navigation.ModalStack.LastOrDefault();
    }
}

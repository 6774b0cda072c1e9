/*
 * Runs platform actions only after a runtime permission check, and points the user to the app's
 * settings when access is refused. InvokeActionWithPermissionValidation checks the status first
 * and runs the action when access is granted. It requests access when the status is neither
 * granted nor denied. On denial it shows a settings prompt: a native alert on iOS, otherwise
 * ShowSettingsRedirectPopup. It returns whether the action ran.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Compatibility.Platform.iOS;
using CoreLocation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Platform;
using System.Threading.Tasks;
using UIKit;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
public partial class PermissionService : IPermissionService
{
public void ShowSettingsRedirectPopup(string title, string description)
{
// The dialog is queued onto the main thread, so this method returns before the user answers.
Device.BeginInvokeOnMainThread(async () =>
{
    var result = await _dialogService.GetResultFor(new DialogParameters
    {
        Title = title,
        Message = description,
        ConfirmText = AppResources.SettingsCapital,
        CancelText = AppResources.NotNow
    });

    // Only an accepted result opens settings; cancelling just closes the dialog.
    if (DialogResult.Accepted.Equals(result))
    {
        OpenApplicationSettings();
    }
});
}

/// <summary>
/// Invokes provided action with provided title and description for missing permission error message if permission is denied.
/// If permission is granted invokes action without error dialog.
/// </summary>
/// <param name="action">Action to be invoked</param>
/// <param name="title">Title of error dialog</param>
/// <param name="description">Message of error dialog</param>
async Task<bool> InvokeActionWithPermissionValidation<TPermission>(Func<Task> action, string title, string description)
        where TPermission : Permissions.BasePlatformPermission, new()
{
    PermissionStatus status = await Permissions.CheckStatusAsync<TPermission>();

    // A denied status is not requested again; the action is skipped and the user is shown the way
    // to settings instead.
    if (status == PermissionStatus.Denied)
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            UIAlertController alert = UIAlertController.Create(title, description, UIAlertControllerStyle.Alert);
            UIAlertAction settingsAction = UIAlertAction.Create(AppResources.SettingsCapital, UIAlertActionStyle.Default, alert =>
            {
                OpenApplicationSettings();
            });
            UIAlertAction okAction = UIAlertAction.Create(AppResources.OK, UIAlertActionStyle.Default, null);
            alert.AddAction(settingsAction);
            alert.AddAction(okAction);
            Page page = XELaunchpad.CurrentRootPage as Page;
            // The alert is presented over the topmost modal page when one is open, otherwise over
            // the root page.
            if (Application.Current.MainPage.TopMostModal() is Page
                topModal)
            {
                page = topModal;
            }

            var vc = page.ToViewController();
            vc.PresentViewController(alert, true, null);
        }
        else
        {
            ShowSettingsRedirectPopup(title, description);
        }
        return false;
    }
    else
    {
        if (status == PermissionStatus.Granted)
        {
            await action();
            return true;
        }
        else
        {
            // Any other status, such as unknown, triggers a system request; if access is still not
            // granted, the method falls through to false without showing a dialog.
            status = await Permissions.RequestAsync<TPermission>();
            if (status == PermissionStatus.Granted)
            {
                await action();
                return true;
            }
        }
    }


    return false;
}
}
}

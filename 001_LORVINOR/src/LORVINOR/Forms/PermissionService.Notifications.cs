/*
 * Makes sure notifications are allowed. It returns true at once when they are already authorised;
 * otherwise it asks to enable them and reports the authorisation that results.
 */
namespace LORVINOR.Forms;

public partial class PermissionService
{
    public async Task<bool> CheckAndRequestNotificationPermission()
    {
        var notifications = BradeNor.DependencyContainer.Resolve<LORVINOR.iOS.Services.Notifications.NotificationServiceiOS>();
        if (await notifications.IsAuthorized())
            return true;
        await notifications.EnableNotifications();
        return await notifications.IsAuthorized();
    }
}

/*
 * Keeps an avatar view model's profile name and notification count in step with the current user.
 * Init attaches three handlers to the UserManager and PFXServices singletons and then loads the
 * name. OnPageCleanup detaches the same three handlers, so each Init needs a matching cleanup or
 * the singletons keep calling into this instance. The name is reloaded when user details report
 * Loaded and on any profile data change. Notification counts are passed straight through to
 * NotificationsAmount.
 */
using LORVINOR.Core;
using LORVINOR.Models;

namespace LORVINOR.Forms;

public class DXAvatarViewModel : DXAvatarViewModelBase
{
    #region Methods

    private void Init()
    {
        UserManager.Instance.UserDetailsChanged += UserDetailsChangedHandler;
        PFXServices.Instance.ProfileDataChanged += PFXServices_ProfileDataChanged;
        PFXServices.Instance.NotificationCounterChanged += OnNotificationCounterChanged;
        InitUserData();
    }

    public override void OnPageCleanup()
    {
        UnsubscribeFromServices();
    }

    protected override void InitUserData()
    {
        LoadProfileName();
    }
    
    private void LoadProfileName()
    {
        // Uses UserName when FH is null and FH.Fullname otherwise.
        ProfileName = UserManager.Instance.CurrentUserDetails.FH==null?
            UserManager.Instance.CurrentUserDetails.UserName:
            UserManager.Instance.CurrentUserDetails.FH.Fullname;
    }

    private void SubscribeForServices()
    {

    }

    private void UnsubscribeFromServices()
    {
        UserManager.Instance.UserDetailsChanged -= UserDetailsChangedHandler;
        PFXServices.Instance.ProfileDataChanged -= PFXServices_ProfileDataChanged;
        PFXServices.Instance.NotificationCounterChanged -= OnNotificationCounterChanged;
    }

    private void UserDetailsChangedHandler(object sender, UserManager.UserDetailsChangedEventArgs e)
    {
        // Only the Loaded action reloads the name; every other action is ignored.
        switch (e.Action)
        {
            case UserManager.UserDetailsChangedAction.Loaded:
                LoadProfileName();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// The profile passed in is not read; the name is taken again from UserManager's current user
    /// details.
    /// </summary>
    private void PFXServices_ProfileDataChanged(object sender, MemberProfile newMemberProfile)
    {
        LoadProfileName();
    }

    private void OnNotificationCounterChanged(object sender, int newValue)
    {
        SetNotificationAmount(newValue);
    }

    private void SetNotificationAmount(int value)
    {
        NotificationsAmount = value;
    }

    #endregion
}

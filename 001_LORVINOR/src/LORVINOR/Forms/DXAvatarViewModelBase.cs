/*
 * Base for avatar view models: write-only profile and notification properties, and an InitUserData
 * hook that does nothing unless a subclass overrides it.
 */
namespace LORVINOR.Forms;

public abstract partial class DXAvatarViewModelBase : ViewModelBase
{
    #region Properties

    public string ProfileName
    {
        set { }
    }

    public ImageSource ProfileImage
    {
        set { }
    }

    public ImageSource DefaultProfileImage
    {
        set { }
    }

    public bool HasProfileImage
    {
        set { }
    }

    public int NotificationsAmount
    {
        set { }
    }

    #endregion

    #region Methods

    protected virtual void InitUserData()
    {
    }
    
    #endregion
}

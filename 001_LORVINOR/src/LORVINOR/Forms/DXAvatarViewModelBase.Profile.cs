namespace LORVINOR.Forms;

public abstract partial class DXAvatarViewModelBase
{
    /// <summary>
    /// Whether the avatar shows the member's name beside it.
    /// </summary>
    public bool ShowProfileName { get; set; }

    /// <summary>
    /// Whether the avatar shows (a picture was picked).
    /// </summary>
    public bool ShowAvatar { get; set; }

    /// <summary>
    /// The badge over the avatar: its icon, id and type.
    /// </summary>
    public ImageSource BadgeIcon { get; set; }

    public int BadgeId { get; set; }

    public string BadgeType { get; set; }
}

/*
 * Grid whose ShowProfileName setter forwards the flag to each item in ChildrenTypes. Its static
 * handlers copy an avatar flag and badge image, id and type onto a DXAvatarViewModelBase.
 */
using LORVINOR.Forms;

namespace LORVINOR.Forms;

public partial class DXAvatarView : Grid
{
    public DXAvatarView(){
        InitializeComponent();
    }
    public bool ShowProfileName
    {
        set
        {
            // Nothing is kept here; only items present in ChildrenTypes at the time of the set
            // receive the value.
            foreach (var item in ChildrenTypes)
                item.ShowProfileName =value;
        }
    }

    static void OnAvatarSelected(DXAvatarViewModelBase context, bool value) => context.ShowAvatar = value;
    static void OnBadgeUrlChanged(DXAvatarViewModelBase context, ImageSource value) => context.BadgeIcon = value;
    static void OnBadgeIdChanged(DXAvatarViewModelBase context, int value) => context.BadgeId = value;
    static void OnBadgeTypeChanged(DXAvatarViewModelBase context, string value) => context.BadgeType = value;
}

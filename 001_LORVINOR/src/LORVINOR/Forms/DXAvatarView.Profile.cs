namespace LORVINOR.Forms;

public partial class DXAvatarView
{
    /// <summary>
    /// The view models of the avatars the view holds.
    /// </summary>
    IEnumerable<DXAvatarViewModelBase> ChildrenTypes => Children.OfType<BindableObject>().Select(c => c.BindingContext).OfType<DXAvatarViewModelBase>();
}

namespace LORVINOR.Forms;

/// <summary>
/// The member's avatar as the hero shows it.
/// </summary>
public abstract partial class DXAvatarViewModelBase : ViewModelBase
{
}

namespace LORVINOR.Forms;

/// <summary>
/// A visitor's avatar: no name or picture of their own.
/// </summary>
public class DXAvatarViewModelUnAuth : DXAvatarViewModelBase
{
}

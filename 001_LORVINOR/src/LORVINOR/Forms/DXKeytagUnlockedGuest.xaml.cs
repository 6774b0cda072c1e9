namespace LORVINOR.Forms;

/// <summary>
/// The keytag of a member or of a guest whose keytag is not locked: the welcome while there is a
/// keytag, the empty view while there is none, and the actions for the member's kind of membership.
/// </summary>
public partial class DXKeytagUnlockedGuest
{
    public DXKeytagUnlockedGuest()
    {
        InitializeComponent();
    }
}

using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.Services;

public partial class BlackCardGuestManager
{
    /// <summary>
    /// Whether a guest invitation was recorded on this device.
    /// </summary>
    public bool IsBCGInvitedUser() => kvpStoreService.GetValue<DateTime?>(BCGInvitationTimestampKey) is not null;

    /// <summary>
    /// The guest pass page, over the page shown.
    /// </summary>
    public void OpenBCGInfoPopup() => _ = Shell.Current.Navigation.PushModalAsync(new DXGuestPassPage());
}

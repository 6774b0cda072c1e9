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

    public BlackCardGuestInfo BlackCardGuestInfo { get; private set; }

    /// <summary>
    /// The passes left are the member's guest pass slots less the guests they have; new passes come
    /// on the first of next month.
    /// </summary>
    public async Task GetAllEligibleBlackCardGuestAsync()
    {
        var guests = await DependencyContainer.Resolve<IPFX>().GetBlackCardGuestsAsync();
        var used = guests.Response?.Count ?? 0;
        var nextIssue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
        BlackCardGuestInfo = new BlackCardGuestInfo(Math.Max(0, userManager.GuestPassSlots - used), nextIssue.ToShortDateString());
    }
}

using LORVINOR.Core;
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms;

/// <summary>
/// What the app sets up once a member signed in.
/// </summary>
public interface IAfterLoginInitializationService
{
    Task InitializeServices();
}

public partial class AfterLoginInitializationService
{
    const string OfflineMembershipKey = "offline_digital_membership";
    const string PinUpdatedKey = "member_details_updated_at";

    /// <summary>
    /// Keeps the member's digital membership on the device, so it shows offline.
    /// </summary>
    private Task CreateOfflineDigitalMemberContent()
    {
        var membership = _userManager.CurrentUserDetails?.Memberships.FirstOrDefault(m => string.Equals(m.Plan, "Digital", StringComparison.OrdinalIgnoreCase));
        Preferences.Set(OfflineMembershipKey, membership?.Barcode);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Reads the member's details from the backend again when the copy the app keeps is over a day old.
    /// </summary>
    private void UpdatePinIfOutdated()
    {
        if (DateTime.UtcNow - Preferences.Get(PinUpdatedKey, DateTime.MinValue) < TimeSpan.FromDays(1))
            return;
        Preferences.Set(PinUpdatedKey, DateTime.UtcNow);
        _ = _userManager.RefreshUserDetailsFromServer();
    }
}

/// <summary>
/// Where a member joins the digital membership.
/// </summary>
public static class MembershipJoinHelper
{
    public enum MembershipJoinSource
    {
        DURING_LOGIN
    }
}

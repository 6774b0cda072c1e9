using LORVINOR.Core;

namespace LORVINOR.Forms;

/// <summary>
/// The app's settings kept on the device, and the member they are for.
/// </summary>
public static class Config
{
    public static ConfigSettings Settings { get; } = new();
}

public class ConfigSettings
{
    /// <summary>
    /// The signed-in member as the settings name them: their club, membership and country; null when no one is signed in.
    /// </summary>
    public ConfigUser User => BradeNor.DependencyContainer.Resolve<IUserManager>() is { IsLoggedIn: true } userManager
        ? new(userManager.CurrentClubId, userManager.CurrentUser.emsMemberId, userManager.CurrentUserDetails?.Country)
        : null;

    public bool GetBool(string key, bool defaultValue) => Preferences.Default.Get(key, defaultValue);
}

public record ConfigUser(string ClubId, string MembershipId, string CountryCode);

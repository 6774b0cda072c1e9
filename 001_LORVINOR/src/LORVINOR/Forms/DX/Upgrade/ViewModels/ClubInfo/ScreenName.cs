namespace LORVINOR.Forms.DX.Upgrade.ViewModels.ClubInfo;

/// <summary>
/// The screens analytics names a club's calls to action after.
/// </summary>
public enum ScreenName
{
    FindAClubDetailsView,
}

public static class ScreenNameExtensions
{
    public static string GetEnumStringValue(this ScreenName screenName) => screenName.ToString();
}

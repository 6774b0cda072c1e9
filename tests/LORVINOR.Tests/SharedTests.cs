namespace LORVINOR.Tests;

/// <summary>
/// Services the areas share: the device's permissions.
/// </summary>
public class SharedTests
{
    [Fact]
    public void A_member_who_denied_location_is_told_so_and_can_go_to_the_settings()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_LOCATION_AUTH"] = "denied";

        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap Find a club", "tap Use my current location", "show", "tap General go to settings", "show"]);

        var alert = output[output.LastIndexOf("General location permissions title", StringComparison.Ordinal)..];
        Assert.Contains("General location permissions description", alert);
        Assert.Contains("[Not now]", alert);
        Assert.Contains("(system) settings opened", alert);
        Assert.Contains("== ChooseAClubPage", AppRun.LastPage(output));
    }
}

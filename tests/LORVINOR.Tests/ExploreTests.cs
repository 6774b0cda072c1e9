namespace LORVINOR.Tests;

/// <summary>
/// What the side menu tells of the club chain: our mission.
/// </summary>
public class ExploreTests
{
    [Fact]
    public void Our_mission_opens_from_the_side_menu()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run("tap Explore the app", "tap Menu", "tap Our mission"));

        Assert.Contains("== OurMissionPage: Our mission\nAfter pizza, everything else is just CARBS. \n\nPizza fitness.", page);
    }
}

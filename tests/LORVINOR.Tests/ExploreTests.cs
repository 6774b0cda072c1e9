namespace LORVINOR.Tests;

/// <summary>
/// What the side menu tells of the club chain: our mission; the explore page a link opens, whose last card offers
/// to join.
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

    [Fact]
    public void An_explore_link_opens_the_explore_cards_and_joining_starts_with_finding_a_club()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignIn, "open https://app.example.com/explore-pf", "show", "tap Join today"]);

        Assert.Contains("== DXExplorePfPage: Explore the app\n[Close]\nExplore PF perks\nExplore PF black card guest pass\n[Join today]\n[Return to home]", output);
        Assert.Contains("== ChooseAClubPage: Find a club", AppRun.LastPage(output));
    }
}

namespace LORVINOR.Tests;

/// <summary>
/// My journey, the home's journey tab, from the program's start.
/// </summary>
public class JourneyTests
{
    [Fact]
    public void A_visitors_journey_invites_them_to_their_first_check_in_and_the_home_tab_hides_it()
    {
        using var run = new AppRun();

        var output = run.Run("tap Explore the app", "tap My journey", "show", "tap Home", "show");

        var pages = output.Split("\n== ");
        Assert.Contains("Default motivation card non club message", pages[^2]);
        Assert.DoesNotContain("Club capacity", pages[^2]);
        Assert.DoesNotContain("Default motivation card non club message", pages[^1]);
    }
}

namespace LORVINOR.Tests;

/// <summary>
/// The workouts from the program's start: the landing of the home's workouts tab, its lists and the
/// filter.
/// </summary>
public class WorkoutsTests
{
    static readonly string[] Workouts = [.. SignInTests.SignIn, "tap Workouts"];

    [Fact]
    public void A_visitor_sees_the_librarys_rows_and_a_member_also_those_picked_for_them_whose_row_lists_its_workouts()
    {
        using var run = new AppRun();

        var visitor = AppRun.LastPage(run.Run("tap Explore the app", "tap Workouts", "show"));
        var member = run.Run(["tap Menu", .. Workouts, "show", "tap Popular workouts"]);

        Assert.Contains("Popular workouts\n[See all]\n[Full Body Starter]", visitor);
        Assert.DoesNotContain("Workouts for you", visitor);
        Assert.Contains("Workouts for you\n[See all]\n[Core Crusher]\n[Full Body Starter]", member);
        Assert.Contains("== WorkoutsPage: Popular workouts", member);
        Assert.Contains("4 Workouts results", AppRun.LastPage(member));
    }

    [Fact]
    public void The_filter_counts_what_the_picked_chips_let_through_and_shows_its_empty_state_when_nothing_matches()
    {
        using var run = new AppRun();

        var output = run.Run([.. Workouts, "tap Filter", "tap Upper body", "tap Mat", "show", "tap Mat", "tap Show 1 workouts"]);

        var pages = output.Split("\n== ");
        Assert.Contains("No workouts match these filters\n[Clear all]\n[Show 0 workouts]", pages[^2]);
        Assert.Contains("Dumbbell Upper Body", pages[^1]);
        Assert.Contains("1 Workouts result", pages[^1]);
    }
}

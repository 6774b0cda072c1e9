/*
 * Runs the app through scripted taps and checks what the journey tab, its activity pages and its
 * health-data tracker print. Most tests sign the seeded member in first and read AppRun.LastPage,
 * the last printed page. Where two pages matter, the output is split on the "\n== " page header
 * and read from the end. Some tests first change the backend over HTTP or set environment
 * variables.
 */
using System.Net.Http.Json;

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

        // pages[^2] is the journey printed by the first show, and pages[^1] is the home printed by
        // the second.
        var pages = output.Split("\n== ");
        Assert.Contains("Default motivation card non club message", pages[^2]);
        Assert.DoesNotContain("Club capacity", pages[^2]);
        Assert.DoesNotContain("Default motivation card non club message", pages[^1]);
    }

    [Fact]
    public void A_members_journey_shows_the_card_of_their_check_ins_so_far_and_their_activity_this_month()
    {
        using var run = new AppRun();

        var journey = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "show",
            "tap My journey", "show"]));

        // Two check-ins, both last month: the next milestone, five, is celebrated; none of them this month.
        Assert.Contains("Celebration card 5 title\nCelebration card 5 message", journey);
        // None of the check-ins fall in this month, so the month's count and workout time are both
        // zero.
        Assert.Contains("0 check-ins this month", journey);
        Assert.Contains("0:00\nTotal workout time", journey);
    }

    [Fact]
    public void A_members_journey_shows_about_them_from_their_fitness_profile()
    {
        using var run = new AppRun();

        var journey = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap My journey", "show"]));

        // The member's profile has a goal and a level but no motivation.
        Assert.Contains("About me\n[EditAboutMe]\nMotivation empty\nAbout target\nFitness profile\n", journey);
    }

    [Fact]
    public void After_a_sign_out_about_me_shows_none_of_the_members_profile()
    {
        using var run = new AppRun();

        var journey = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap My journey", "tap Home", .. SignInTests.LogOut,
            "tap Explore the app", "tap My journey", "show"]));

        // Every about-me field falls back to its empty text once the member has signed out and a
        // visitor views the journey.
        Assert.Contains("Motivation empty\nTarget empty\nFitness profile empty\n", journey);
    }

    [Fact]
    public async Task The_card_follows_the_check_in_milestones_the_member_reached()
    {
        using var run = new AppRun();
        // These eight check-ins for the member's keytag join the two seeded last month, making ten
        // in all, eight of them this month.
        for (var i = 0; i < 8; i++)
            (await run.Http.PostAsJsonAsync("checkins", new { keytag = "1000001", clubId = "c1" })).EnsureSuccessStatusCode();

        var journey = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "show",
            "tap My journey", "show"]));

        // Ten check-ins in all: past the milestone of ten, the next one, twenty-five, is celebrated.
        Assert.Contains("Celebration card 25 title\nCelebration card 25 message", journey);
        Assert.Contains("8 check-ins this month", journey);
    }

    [Fact]
    public void A_members_activities_show_their_dashboard_and_their_recent_activities_by_month()
    {
        using var run = new AppRun();

        var activity = AppRun.LastPage(run.Run([.. SignInTests.SignIn,
            "tap My journey", "tap All activities", "show"]));

        // Two activities logged 40 days ago: in an earlier month, so none this week.
        var month = DateTime.Today.AddDays(-40);
        Assert.Contains("My activities", activity);
        Assert.Contains("0 activities", activity);
        Assert.Contains($"{month:MMMM yyyy}\n2 Activities · 75 min · 500 kcal\nCycling\nCardio", activity);
        Assert.Contains("Yoga\nRecovery", activity);
    }

    [Fact]
    public void An_activity_the_member_logs_shows_in_their_activities()
    {
        using var run = new AppRun();

        var activity = AppRun.LastPage(run.Run([.. SignInTests.SignIn,
            "tap My journey", "tap All activities", "tap Track activity", "type ActivityName Running", "type Duration 45", "type Calories 300", "tap Save", "show"]));

        Assert.Contains("My activities", activity);
        // With one activity of 45 min and 300 kcal, the average is that activity's own duration.
        Assert.Contains("1 activities\n45 min on average\n300 kcal", activity);
        // The activity takes the category of its sport.
        Assert.Contains($"Running\nCardio · {DateTime.Now:d MMM} · 300 kcal", activity);
    }

    [Fact]
    public void An_activity_whose_duration_is_not_a_number_is_not_saved()
    {
        using var run = new AppRun();

        var form = AppRun.LastPage(run.Run([.. SignInTests.SignIn,
            "tap My journey", "tap Track activity", "type Duration an hour", "tap Save", "show"]));
        // A second run on the same AppRun reads the list after the rejected save.
        var activity = AppRun.LastPage(run.Run("tap My journey", "tap All activities", "show"));

        Assert.Contains("Activity log duration regex message error", form);
        // The rejected activity was not stored, so the list still counts none.
        Assert.Contains("0 activities", activity);
    }

    [Fact]
    public void The_activity_history_shows_the_members_activities_by_month()
    {
        using var run = new AppRun();

        var history = AppRun.LastPage(run.Run([.. SignInTests.SignIn,
            "tap My journey", "tap All activities", "tap Show history", "show"]));

        Assert.Contains("All activities", history);
        Assert.Contains($"{DateTime.Today.AddDays(-40):MMMM yyyy}\nCycling\n45 min · 380 kcal\nYoga\n30 min · 120 kcal", history);
    }

    [Fact]
    public void A_member_connects_their_health_data_from_the_journeys_tracker_through_the_system_settings()
    {
        using var run = new AppRun();

        // The tracker's popup opens first. Its settings button hands off to the system settings,
        // after which the journey reads Connected.
        var output = run.Run([.. SignInTests.SignIn, "tap My journey", "tap Connect apple health", "show", "tap General go to settings", "show"]);

        var pages = output.Split("\n== ");
        // The popup is the third page from the end, two pages before the journey last shown.
        Assert.Contains("PopupPage: DXAppleHealthPopup", pages[^3]);
        Assert.Contains("(system) settings opened", output);
        Assert.Contains("Fitness profile\nConnected", AppRun.LastPage(output));
    }

    [Fact]
    public void Once_the_member_connected_their_health_data_the_history_shows_the_health_stores_workouts()
    {
        using var run = new AppRun();
        // The host's health store is given a Running workout whose 30 and 250 appear in the
        // history as 30 min and 250 kcal. The before run shows it does not appear until the member
        // connects.
        run.Environment["IOS_HOST_HEALTH_WORKOUTS"] = "Running,3,30,250";

        var before = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap My journey", "tap All activities", "tap Show history", "show"]));
        var after = AppRun.LastPage(run.Run("tap My journey", "tap Connect apple health", "tap General go to settings",
            "tap All activities", "tap Show history", "show"));

        Assert.DoesNotContain("Running", before);
        Assert.Contains("Running\n30 min · 250 kcal", after);
    }
}

/*
 * Signs in through a local helper that appends "show" so the home page is printed, then checks the
 * dashboard, side menu and bottom bar by their text. Visitors arrive with "tap Explore the app".
 * Where a test calls Run again on the same AppRun, the second output shows what the next start
 * brings.
 */
namespace LORVINOR.Tests;

/// <summary>
/// The home page from the program's start: the member's dashboard from their data at the backend,
/// the visitor's home, the side menu and the bottom bar.
/// </summary>
public class HomeTests
{
    /// <summary>
    /// The sign-in steps plus "show", so the member's home is the last page printed.
    /// </summary>
    static string[] SignIn(string email, string password) => [.. SignInTests.SignInAs(email, password), "show"];

    [Fact]
    public void A_member_sees_their_club_benefits_cards_and_tutorials_on_their_home()
    {
        using var run = new AppRun();

        var home = AppRun.LastPage(run.Run(SignIn("alex.morgan@example.com", "Summer2024")));

        Assert.Contains("== HomePage", home);
        Assert.Contains("[Go Black Card]", home);
        Assert.Contains("Chelsea", home);
        Assert.Contains("42%", home);
        Assert.Contains("New classes this month", home);
        Assert.Contains("[Using the smith machine]", home);
        Assert.Contains("Virtual tour", home);
        // A classic plan doesn't include the workouts section.
        Assert.DoesNotContain("Workouts for you", home);
        // A classic plan doesn't include guest passes: the benefits section shows them locked.
        Assert.Contains("[Invite guest]\nUnlock access", home);
    }

    [Fact]
    public void A_members_just_for_you_tiles_come_from_their_plan_and_the_backends_card_and_open_it()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignIn("alex.morgan@example.com", "Summer2024"), "tap Your first month's training plan"]);

        var home = AppRun.LastPage(output);
        // The tiles keep their order, whichever of them is read first.
        var tiles = new[] { "Just for you", "Refer a friend\n", "Tutorials home learn how to use equipment", "Your first month's training plan" }.Select(t => home.IndexOf(t)).ToArray();
        Assert.DoesNotContain(-1, tiles);
        Assert.Equal(tiles.Order(), tiles);
        Assert.Contains("(system) open https://www.example.com/training-plan", output);
    }

    [Fact]
    public void A_tap_on_a_just_for_you_tile_is_tracked_and_opens_what_the_tile_names()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignIn("alex.morgan@example.com", "Summer2024"), "tap Tutorials home learn how to use equipment"]);

        Assert.StartsWith("\n== TutorialListPage", AppRun.LastPage(output));
        Assert.Contains("section_action {\"section\":\"just_for_you\",\"name\":\"Tutorials home learn how to use equipment\"", run.Log);
    }

    [Fact]
    public void A_visitor_who_explores_the_app_gets_the_visitors_home_now_and_at_the_next_start()
    {
        using var run = new AppRun();

        var explored = AppRun.LastPage(run.Run("tap Explore the app", "show"));
        // The next Run on the same AppRun opens on the home page, not the walkthrough, so the
        // exploring choice was kept.
        var nextStart = run.Run("tap Menu", "tap Log in");

        Assert.Contains("== HomePage", explored);
        Assert.Contains("Log in to see how busy your club is", explored);
        Assert.Contains("[Find a club near you]", explored);
        Assert.StartsWith("== HomePage", nextStart.TrimStart());
        Assert.Contains("== FormsLogin", AppRun.LastPage(nextStart));
    }

    [Fact]
    public void The_side_menu_opens_what_its_items_name_and_locks_what_the_plan_leaves_out()
    {
        using var run = new AppRun();

        // Terms of use opens its page outside the app and is dismissed with OK. Schedule class is
        // locked for this plan, so it opens the subscription page instead of the classes address.
        var output = run.Run([.. SignIn("alex.morgan@example.com", "Summer2024"), "tap Menu", "tap Terms of use", "tap OK",
            "tap Schedule class", "show", "back", "tap My membership"]);

        Assert.Contains("Schedule class\nUnlock access", output);
        Assert.Contains("(system) open https://www.example.com/terms-of-use", output);
        Assert.Contains("== SubscriptionInfoPage", output);
        Assert.DoesNotContain("(system) open https://www.example.com/classes", output);
        Assert.Contains("== DXMembershipPage", AppRun.LastPage(output));
    }

    [Fact]
    public void A_visitor_finds_a_club_from_the_side_menu()
    {
        using var run = new AppRun();

        var output = run.Run("tap Explore the app", "tap Menu", "tap Find a club");

        Assert.Contains("== ChooseAClubPage: Find a club", AppRun.LastPage(output));
    }

    [Fact]
    public void A_member_whose_plan_includes_classes_opens_them_from_the_menu()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignIn("jamie.chen@example.com", "Lift4Life"), "tap Menu", "tap Schedule class"]);

        Assert.DoesNotContain("Schedule class\nUnlock access", output);
        Assert.Contains("== BookASessionPage", AppRun.LastPage(output));
    }

    [Fact]
    public void The_bottom_bar_leaves_the_dashboard_for_another_tab_and_comes_back()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignIn("alex.morgan@example.com", "Summer2024"), "tap Workouts", "show", "tap Home", "show"]);

        var pages = output.Split("\n== ");
        // pages[^2] is the Workouts tab page, which must not show the club; pages[^1] is home
        // again after "tap Home".
        Assert.DoesNotContain("Chelsea", pages[^2]);
        Assert.Contains("Chelsea", pages[^1]);
        Assert.Contains("Navigation Footer", run.Log);
    }

    [Fact]
    public void A_visitor_who_signs_in_is_no_longer_exploring_so_logging_out_shows_the_walkthrough()
    {
        using var run = new AppRun();

        run.Run("tap Explore the app");
        // Signing in from the menu ends the visitor's exploring state, so after the logout below
        // the walkthrough shows again.
        run.Run(["tap Menu", .. SignIn("alex.morgan@example.com", "Summer2024")]);
        var nextStart = run.Run([.. SignInTests.LogOut]);

        Assert.Contains("== DXAppWalkthroughPage", AppRun.LastPage(nextStart));
    }
}

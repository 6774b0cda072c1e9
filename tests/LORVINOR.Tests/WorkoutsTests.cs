/*
 * Drives the whole app through scripted steps such as "tap X", "type X", "show" and "back", with
 * each test using its own disposable AppRun. Run returns the text of every page shown, each one
 * starting with "\n== " and its page name. AppRun.LastPage keeps only the final page. Because the
 * output collects every page in the run, Contains on the full output can check earlier screens.
 * Repeated Run calls on one AppRun continue the same session, so later scripts see what earlier
 * ones did, such as a popup that was put off.
 */
namespace LORVINOR.Tests;

/// <summary>
/// The workouts from the program's start: the landing of the home's workouts tab, its lists and the
/// filter.
/// </summary>
public class WorkoutsTests
{
    /// <summary>
    /// These are the sign-in steps plus the tab tap, spread into scripts so that a test starts on
    /// the workouts landing as a signed-in member.
    /// </summary>
    static readonly string[] Workouts = [.. SignInTests.SignIn, "tap Workouts"];

    [Fact]
    public void A_visitor_sees_the_librarys_rows_and_a_member_also_those_picked_for_them_whose_rows_list_their_workouts()
    {
        using var run = new AppRun();

        // This visitor never signs in, so the landing must have no "Workouts for you" row.
        var visitor = AppRun.LastPage(run.Run("tap Explore the app", "tap Workouts", "show"));
        // The popular list's page is checked in the full output, because the run moves on after
        // it. The final LastPage is the for-you list, with 5 results against the library's 4.
        var member = run.Run(["tap Menu", .. Workouts, "show", "tap Popular workouts", "show", "back", "tap Workouts for you"]);

        Assert.Contains("Popular workouts\n[See all]\n[Full Body Starter]", visitor);
        Assert.DoesNotContain("Workouts for you", visitor);
        Assert.Contains("Workouts for you\n[See all]\n[Core Crusher]\n[Full Body Starter]", member);
        Assert.Contains("== WorkoutsPage: Popular workouts\n[Filter]\nPopular workouts\n4 Workouts results", member);
        Assert.Contains("== WorkoutsPage: Workouts for you\n[Filter]\nWorkouts for you\n5 Workouts results", AppRun.LastPage(member));
    }

    [Fact]
    public void A_member_whose_plan_includes_workouts_finds_those_picked_for_them_on_their_home_whose_see_all_lists_the_library()
    {
        using var run = new AppRun();

        // This member's plan includes workouts. Here "See all" on the home opens the full library,
        // not the picked list.
        var output = run.Run([.. SignInTests.SignInAs("drew.ellis@example.com", "Stream2026"), "show", "tap See all", "tap Core Crusher", "show"]);

        // The output holds several home renders, so it is split on the page marker and the last
        // HomePage chunk is kept.
        var home = output.Split("\n== ").Last(p => p.StartsWith("HomePage"));
        Assert.Contains("Workouts for you\n[See all]\nDumbbell Upper Body\nUPPER BODY\nLower Body Burn\n", home);
        Assert.Contains("== DXWorkoutsPage: All workouts\n[Full Body Starter]", output);
        Assert.Contains("== WorkoutDetailsPage\nCore Crusher", AppRun.LastPage(output));
    }

    [Fact]
    public void A_member_without_a_fitness_profile_has_no_workouts_picked_so_their_landing_leaves_that_row_out()
    {
        using var run = new AppRun();

        // For a member without a profile, tapping Workouts first brings up the personalize screen,
        // and Close dismisses it before the landing is shown.
        var landing = AppRun.LastPage(run.Run([.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "tap Workouts", "tap Close", "show"]));

        Assert.Contains("Popular workouts\n[See all]", landing);
        Assert.DoesNotContain("Workouts for you", landing);
    }

    /// <summary>
    /// These are the sign-in steps for the member without a fitness profile, used by the tests that
    /// build or defer a profile.
    /// </summary>
    static readonly string[] JamiesWorkouts = [.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "tap Workouts"];

    [Fact]
    public void A_member_who_personalizes_their_experience_with_a_goal_gets_workouts_picked_for_them()
    {
        using var run = new AppRun();

        // Choosing the Upper body goal and completing the profile is what makes the for-you row
        // appear.
        var output = run.Run([.. JamiesWorkouts, "tap Get started", "tap Upper body", "tap Complete profile", "show", "tap Explore workouts", "show"]);

        Assert.Contains("== DXWorkoutsForYouPage: Workouts for you", output);
        // The goal brings in a workout of the next level up, after those of the member's level.
        Assert.Contains("Workouts for you\n[See all]\n[Core Crusher]\n[Full Body Starter]\n[Mindful Stretch]\n[Dumbbell Upper Body]\n", AppRun.LastPage(output));
    }

    [Fact]
    public void The_profile_builder_reminder_follows_the_personalize_experience_and_once_put_off_stays_away_a_day()
    {
        using var run = new AppRun();

        // The order matters within one session: the first Workouts tap shows the personalize
        // screen, and the second shows the reminder popup.
        var personalize = run.Run([.. JamiesWorkouts, "tap Close", "show"]);
        var reminder = run.Run("tap Workouts", "tap Remind me later", "show");
        // After "Remind me later", a third tap shows no popup.
        var later = run.Run("tap Workouts", "show");

        Assert.Contains("== DXPersonalizeExperiencePage", personalize);
        Assert.Contains("== PopupPage: DXProfileBuilderBottomPopup", reminder);
        Assert.DoesNotContain("DXProfileBuilderBottomPopup", later);
    }

    [Fact]
    public void The_filter_counts_what_the_picked_chips_let_through_and_shows_its_empty_state_when_nothing_matches()
    {
        using var run = new AppRun();

        // Upper body with Mat matches nothing. Tapping Mat again deselects it, which leaves one
        // match, and the button label carries that count.
        var output = run.Run([.. Workouts, "tap Filter", "tap Upper body", "tap Mat", "show", "tap Mat", "tap Show 1 workouts"]);

        var pages = output.Split("\n== ");
        // pages[^2] is the filter as shown with both chips picked. pages[^1] is the list shown
        // after applying the filter.
        Assert.Contains("No workouts match these filters\n[Clear all]\n[Show 0 workouts]", pages[^2]);
        Assert.Contains("Dumbbell Upper Body", pages[^1]);
        Assert.Contains("1 Workouts result", pages[^1]);
    }

    [Fact]
    public void A_text_workout_shows_its_sections_and_exercises_and_a_video_workout_plays_full_screen()
    {
        using var run = new AppRun();

        // HIIT Express starts as a full-screen video. Core Crusher is a text workout whose details
        // list its sections and timings.
        var video = AppRun.LastPage(run.Run([.. Workouts, "tap HIIT Express", "tap Start workout", "show"]));
        var text = AppRun.LastPage(run.Run("tap Workouts", "tap Core Crusher", "show"));

        Assert.Contains("Core circuit\n3x\n40 sec rest\nPlank\n40 sec\nMountain climber\n30 sec", text);
        Assert.Contains("== FullscreenWorkoutPage: HIIT Express", video);
        Assert.Contains("Playing: HIIT Express", video);
    }

    [Fact]
    public void A_program_lists_its_workouts_starts_at_the_first_and_plays_its_video_the_library_and_tutorials_open_theirs()
    {
        using var run = new AppRun();

        // "back" leaves the started first workout and returns to the program page, where the third
        // entry plays as a video.
        var program = run.Run([.. Workouts, "tap Strength Foundations", "show", "tap Start program", "show", "back", "tap 3. Lifting form", "show"]);
        var library = AppRun.LastPage(run.Run("tap Workouts", "tap Informational library", "tap Rest days", "show"));
        // Searching "push" narrows the tutorials, so Plank must drop out.
        var tutorials = AppRun.LastPage(run.Run("tap Workouts", "tap Tutorials", "type Search push", "show"));

        Assert.Contains("Week 1\n1. Full Body Starter", program);
        Assert.Contains("== WorkoutDetailsPage\nFull Body Starter", program);
        Assert.StartsWith("\n== VideoPlayerPage: Lifting form\nPlaying: Lifting form", AppRun.LastPage(program));
        Assert.Contains("== InformationalLibraryDetailPage: Rest days", library);
        Assert.Contains("- Push-up", tutorials);
        Assert.DoesNotContain("- Plank", tutorials);
    }

    [Fact]
    public void A_completed_workout_is_saved_once_its_survey_email_is_valid_and_then_counts_among_the_members_own()
    {
        using var run = new AppRun();

        // The invalid email keeps the survey open with its error. The valid one saves and returns
        // to the workout's details.
        var saving = run.Run([.. Workouts, "tap Core Crusher", "tap Complete workout", "tap End and save", "tap Yes",
            "type EmailField nope", "tap Save workout", "show", "type EmailField alex@example.com", "tap Save workout", "show"]);
        // The saved completion then appears as the member's only own workout.
        var own = AppRun.LastPage(run.Run("tap Workouts", "tap My workouts", "show"));

        Assert.Contains("Enter a valid email address, or leave it empty.", saving);
        Assert.Contains("== WorkoutDetailsPage", AppRun.LastPage(saving));
        Assert.Contains("1 Workouts result", own);
        Assert.Contains("Core Crusher", own);
    }

    [Fact]
    public void The_homes_virtual_tour_plays_full_screen_and_closes_back_to_the_home_counted_as_a_tour()
    {
        using var run = new AppRun();

        // This starts from the home, with no workouts tab tap.
        var output = run.Run([.. SignInTests.SignIn, "tap Discover PF button", "show", "tap Close"]);

        Assert.Contains("== FullscreenVirtualTourPage: Virtual tour\nPlaying: Virtual tour", output);
        Assert.Contains("== HomePage", AppRun.LastPage(output));
        // The log records the close as a JSON event typed as a virtual tour.
        Assert.Contains("\"action\":\"close\",\"type\":\"virtual_tour\"", run.Log);
    }
}

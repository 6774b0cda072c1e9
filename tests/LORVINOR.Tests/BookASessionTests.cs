/*
 * Each test starts a fresh AppRun and gives it text commands (tap, type, show, back) after the
 * shared sign-in steps. It then reads the printed pages, each opened by a "== " header, and the
 * run log. Dates are counted from today, so the expected day headings and reminder times move with
 * the clock. A run keeps its state between Run calls, so a second call carries on where the first
 * stopped.
 */
namespace LORVINOR.Tests;

/// <summary>
/// Booking a session at the member's club: the club's classes by day, a booking the backend keeps, its
/// reminder.
/// </summary>
public class BookASessionTests
{
    /// <summary>
    /// The sign-in steps for this member, followed by a show so the page reached after sign-in is
    /// printed.
    /// </summary>
    static readonly string[] LogIn = [.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "show"];
    static readonly DateTime Tomorrow = DateTime.Today.AddDays(1);

    [Fact]
    public void Picked_days_list_their_classes_under_each_day_and_a_booking_lasts_until_cancelled()
    {
        using var run = new AppRun();
        // The day after tomorrow is typed first and tomorrow second, so the show prints the list
        // for the last date picked, which the Matches below expects under tomorrow's long date
        // heading.
        var output = run.Run([.. LogIn, "tap Menu", "tap Schedule class", $"type SessionDate {Tomorrow.AddDays(1):yyyy-MM-dd}", $"type SessionDate {Tomorrow:yyyy-MM-dd}", "show",
            "tap Core Strength", "tap Book session", "show"]);

        // Splitting on "\n== " cuts the output into pages. Last takes the final print of the list,
        // made before the class was opened and booked.
        var list = output.Split("\n== ").Last(p => p.StartsWith("BookASessionPage"));
        // Spin Express and then Core Strength must follow tomorrow's heading, separated only by
        // whitespace.
        Assert.Matches($"{Tomorrow:D}\\s+Spin Express\\s+Core Strength", list);
        Assert.DoesNotContain("Sunrise Yoga", list);
        Assert.Contains("[Cancel booking]", AppRun.LastPage(output));

        // The class opened again from the list after going back.
        output = run.Run("tap Menu", "tap Schedule class", $"type SessionDate {Tomorrow:yyyy-MM-dd}", "show", "tap Core Strength", "back", "tap Core Strength", "tap Cancel booking", "show");

        // This list was printed in the second Run call, before cancelling, so the check mark shows
        // that the booking from the first call was kept.
        Assert.Matches("Core Strength\\s+✓", output.Split("\n== ").Last(p => p.StartsWith("BookASessionPage")));
        Assert.Contains("[Book session]", AppRun.LastPage(output));
    }

    [Fact]
    public void A_class_whose_booking_is_not_open_is_not_booked_and_the_toast_saying_so_goes_after_a_while()
    {
        using var run = new AppRun();
        run.Run(LogIn);
        // Set only after the sign-in Run and before the booking steps. The last of the two shows
        // must no longer print the toast.
        run.Environment["IOS_HOST_QUIET_MS"] = "1500";

        var output = run.Run("tap Menu", "tap Schedule class", $"type SessionDate {Tomorrow.AddDays(4):yyyy-MM-dd}", "tap Boxing Basics", "tap Book session", "show", "show");

        // The refusal text follows the Book session button directly, so the class stays unbooked.
        Assert.Contains("[Book session]\nBooking for this class is not open.", output);
        Assert.DoesNotContain("Booking for this class is not open.", AppRun.LastPage(output));
    }

    [Fact]
    public void A_reminder_is_scheduled_the_chosen_time_before_the_class_and_no_earlier_than_now()
    {
        using var run = new AppRun();
        var output = run.Run([.. LogIn, "tap Menu", "tap Schedule class", $"type SessionDate {Tomorrow:yyyy-MM-dd}", "tap Core Strength", "tap Book session", "show",
            "tap Session reminder", "tap 3 days before", "tap 1 hour before", "show"]);

        // Three days before a class tomorrow is not offered: the page stays for the next choice.
        Assert.Contains("[1 hour before]", AppRun.LastPage(output));
        // The expected time is tomorrow at 17:30 local time, turned to UTC and printed in the "u"
        // sortable form used by the log line.
        Assert.Contains($"Notification cl2 scheduled for {Tomorrow.AddHours(17.5).ToUniversalTime():u}", run.Log);
    }
}

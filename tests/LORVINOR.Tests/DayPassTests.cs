/*
 * A non-member goes through the day-pass flow from the home page. The birthday typed on the age
 * page decides whether the flow reaches the keytag. Birthdays are counted from today, so the
 * eighteen-year limit is tested on its exact day.
 */
namespace LORVINOR.Tests;

/// <summary>
/// A non-member claims a day pass: info, the club that offers it, their age, the guest waiver, then the day pass
/// on their keytag.
/// </summary>
public class DayPassTests
{
    /// <summary>
    /// Signs in as a member without a membership and goes through the info page and the club
    /// details up to the age page.
    /// </summary>
    static readonly string[] ToConfirmAge = [.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"),
        "tap Day pass section title", "tap Day pass info page button", "tap Continue"];

    [Fact]
    public void An_adult_who_accepts_the_waiver_gets_a_day_pass_on_their_keytag()
    {
        using var run = new AppRun();
        // A birthday exactly eighteen years before today counts as an adult.
        var eighteenToday = DateTime.Today.AddYears(-18).ToString("yyyy-MM-dd");

        var output = run.Run([.. ToConfirmAge, $"type Birthday {eighteenToday}", "tap Next", "tap Accept", "tap Continue"]);
        var keytag = AppRun.LastPage(output);

        // The club details page shows the day-pass warning and the club's note for today before
        // the club name.
        Assert.Contains("== DayPassClubDetailsPage: Club details\nDay pass warning message\n[Continue]\nThe pool area is closed for maintenance today.\nToronto Downtown", output);
        Assert.Contains("== DXKeytagPage", keytag);
        Assert.Contains("[View my day pass keytag]", keytag);
        // The day-pass keytag number is D followed by three digits, a space and four digits, on
        // its own line.
        Assert.Matches(@"\nD\d{3} \d{4}\n", keytag);
    }

    [Fact]
    public void The_day_pass_keytag_greets_with_the_day_pass_text()
    {
        using var run = new AppRun();
        var adult = DateTime.Today.AddYears(-30).ToString("yyyy-MM-dd");

        var keytag = AppRun.LastPage(run.Run([.. ToConfirmAge, $"type Birthday {adult}", "tap Next", "tap Accept", "tap Continue", "show"]));

        Assert.Contains("Day Pass is for limited-time access.", keytag);
        Assert.DoesNotContain("Welcome back", keytag);
    }

    [Fact]
    public void Someone_a_day_short_of_eighteen_is_refused_and_stays_on_the_age_page()
    {
        using var run = new AppRun();
        // One day later than eighteen years ago makes the person 17.
        var eighteenTomorrow = DateTime.Today.AddYears(-18).AddDays(1).ToString("yyyy-MM-dd");

        // "14/02/1990" is not in yyyy-MM-dd form, so the host reports it as not a date. The valid
        // birthday typed next is then used.
        var output = run.Run([.. ToConfirmAge, "type Birthday 14/02/1990", $"type Birthday {eighteenTomorrow}", "tap Next", "show"]);
        var page = AppRun.LastPage(output);

        Assert.Contains("== DXDayPassConfirmAgePage", page);
        Assert.Contains("17 years old", page);
        Assert.Contains("Too young to claim day pass message", page);
        Assert.Contains("? not a date: 14/02/1990", output);
    }
}

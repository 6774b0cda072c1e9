/*
 * One test posts a check-in straight to the backend over HTTP and reads it back through the app's
 * month-by-month history pages. The other drives MonthSelectorViewModel on its own, with a fixed
 * date, so that the range limits are exact.
 */
using System.Net.Http.Json;
using LORVINOR.Forms.CheckInHistory;

namespace LORVINOR.Tests;

/// <summary>
/// Check-ins the backend records, shown month by month in the check-in history.
/// </summary>
public class CheckInHistoryTests
{
    [Fact]
    public void A_check_in_the_front_desk_records_shows_in_this_months_history_only_and_is_shared_from_there()
    {
        using var run = new AppRun();
        // Records a check-in for today at club c2 before the app signs in. Result blocks because
        // the test method is synchronous.
        run.Http.PostAsJsonAsync("checkins", new { keytag = "1000 001", clubId = "c2" }).Result.EnsureSuccessStatusCode();
        // Month headings are compared in upper case, as in "MARCH, 2026".
        var thisMonth = DateTime.Today.ToString("MMMM, yyyy").ToUpper();
        var lastMonth = DateTime.Today.AddMonths(-1).ToString("MMMM, yyyy").ToUpper();

        var output = run.Run([.. SignInTests.SignIn,
            "tap Menu", "tap Check in history", "show", "tap Download check in report", "tap PreviousMonth", "show"]);

        // pages[^2] is the history printed before PreviousMonth and pages[^1] the one after it,
        // which must not hold today's check-in.
        var pages = output.Split("\n== ").Where(p => p.StartsWith("DXCheckInHistoryPage")).ToList();
        Assert.Contains(thisMonth, pages[^2]);
        Assert.Contains($"{DateTime.Today:ddd d MMM}, ", pages[^2]);
        Assert.Contains("Cambridge", pages[^2]);
        Assert.Contains($"(system) share Check ins {DateTime.Today:ddd d MMM}, ", output);
        Assert.Contains(lastMonth, pages[^1]);
        Assert.DoesNotContain($"{DateTime.Today:ddd d MMM}, ", pages[^1]);
    }

    [Fact]
    public void The_month_selector_goes_back_five_months_and_no_further_than_the_current_one()
    {
        var today = new DateTime(2026, 3, 20);
        var months = new MonthSelectorViewModel(today);

        Assert.False(months.GoForwardCommand.CanExecute(null));
        // Eight presses are tried against a limit of five. CanExecute turns the extra ones away,
        // so from March 2026 the month stops at October 2025.
        for (var i = 0; i < 8; i++)
            if (months.GoBackwardCommand.CanExecute(null))
                months.GoBackwardCommand.Execute(null);

        Assert.Equal(new DateTime(2025, 10, 1), months.Current);
        Assert.Equal(1, months.MonthToShow);
        // Going forward once from the earliest month gives November 2025, one month later.
        months.GoForwardCommand.Execute(null);
        Assert.Equal(new DateTime(2025, 11, 1), months.Current);
    }
}

/*
 * Builds hours and holiday data in memory and checks the text that the club-info view models
 * derive from it, without starting the app.
 */
using BradeNor.DX.ClubInfo.ViewModels;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using PF.Models.DTO.PFX.MobileService;
using DayOfWeek = LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek;

namespace LORVINOR.Tests;

/// <summary>
/// The rules a club's hours rest on.
/// </summary>
public class ClubHoursTests
{

    /// <summary>
    /// Builds one day's entry with times as "HH:mm" strings. "24:00" stands for a close at
    /// midnight.
    /// </summary>
    static DayHours Day(DayOfWeek day, string open, string close) => new() { Day = day, Open = open, Close = close };

    [Fact]
    public void Days_in_a_row_with_the_same_hours_show_as_one_group_and_a_missing_day_as_closed()
    {
        var hours = new Hours
        {
            WorkingHours =
            [
                Day(DayOfWeek.Monday, "00:00", "24:00"), Day(DayOfWeek.Tuesday, "00:00", "24:00"), Day(DayOfWeek.Wednesday, "06:00", "22:00"),
                Day(DayOfWeek.Thursday, "00:00", "24:00"), Day(DayOfWeek.Friday, "00:00", "24:00"), Day(DayOfWeek.Saturday, "08:30", "17:00"),
            ]
        };

        // DisplayHours is one string with a line for each group of days, joined by
        // Environment.NewLine.
        var lines = new ClubHoursViewModel(hours).DisplayHours.Split(Environment.NewLine);

        // Monday and Tuesday share 00:00–24:00 and merge into one line. Wednesday's own hours
        // break the run, so Thursday–Friday start a new group. Sunday has no entry and shows as
        // Closed. Both 00:00 and 24:00 print as 12:00am.
        Assert.Equal(["Monday - Tuesday: 12:00am - 12:00am", "Wednesday: 6:00am - 10:00pm", "Thursday - Friday: 12:00am - 12:00am", "Saturday: 8:30am - 5:00pm", "Sunday: Closed"], lines);
    }

    [Fact]
    public void A_holiday_shows_only_where_the_club_opens_on_one_of_its_dates()
    {
        var closed = new GroupHolidayHourViewModel("Christmas", [new HolidayHourDate { Date = "2025-12-25", Available = ClubAvailabilityStatus.Closed }]);
        var shortHours = new GroupHolidayHourViewModel("Christmas",
        [
            new HolidayHourDate { Date = "2025-12-24", Available = ClubAvailabilityStatus.ShortHours, ClubOpenTime = "05:00", ClubCloseTime = "17:30" },
            new HolidayHourDate { Date = "2025-12-25", Available = ClubAvailabilityStatus.Closed },
        ]);

        // A holiday whose only date is closed is not available.
        Assert.False(closed.IsHolidayAvailable);
        Assert.True(shortHours.IsHolidayAvailable);
        // Dates read "ddd, MMM d". A short-hours date adds its opening and closing times in
        // brackets, while a closed date shows only the date.
        Assert.Equal(["Wed, Dec 24 (5:00am - 5:30pm)", "Thu, Dec 25"], shortHours.Dates.Select(d => d.Date));
    }
}

/*
 * Loads the member's activity history for the view. The constructor resolves its services,
 * including the first registered health-store source, if any. Function then merges backend
 * activities with health-store workouts from the same start date and groups them by calendar
 * month.
 */
using System.Globalization;
using LORVINOR.Core;
using LORVINOR.iOS.Wearables.HealthKit;
using PF.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.DX.ActivityHistory;

public partial class DXAllActivityHistoryViewModel
{
    private DXActivityGroup[] _items;
    private readonly HealthKitSource _healthSource;

    public DXAllActivityHistoryViewModel()
    {
        pfx = MauiProgram.Services.GetRequiredService<IPFX>();
        userManager = MauiProgram.Services.GetRequiredService<IUserManager>();
        deviceService = MauiProgram.Services.GetRequiredService<IDeviceService>();
        shareCheckinHelper = MauiProgram.Services.GetRequiredService<IShareCheckinHelper>();
        // Null when no HealthKitSource is registered; the history then holds backend activities
        // only.
        _healthSource = MauiProgram.Services.GetServices<IWearableSource>().OfType<HealthKitSource>().FirstOrDefault();
        IsMember = true;
    }

    /// <summary>
    /// Loads the last MONTH_COUNT months: the member's activities from the backend and the workouts
    /// of the health store, newest month first, each month a group of its rows, newest first.
    /// </summary>
    private async Task Function()
    {
        ViewState = ContentViewState.Loading;
        var history = await pfx.GetHistoryAsync(userManager.AccountSecret, MONTH_COUNT);
        // On failure the view shows its error state and Items keeps its previous groups.
        if (!history.Success)
        {
            ViewState = ContentViewState.Error;
            return;
        }

        // Start of the window: on the 17th with MONTH_COUNT 3, AddDays(-16) reaches the 1st and
        // AddMonths(-2) reaches the first day of the month two months back.
        var since = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(1 - MONTH_COUNT);
        var health = _healthSource is null ? [] : await _healthSource.GetWorkouts(since);
        // Connected-journey entries count as Digital and all others as Sport. Times are made local
        // before grouping, so month boundaries are local. Health-store durations and energy are
        // truncated, so a 42.9-minute workout shows as 42 min.
        var rows = history.Data.SelectMany(month => month.Activities)
            .Select(a => (DXMyJourneyHistoryItemBase)new DXActivityHistoryItemViewModel(a.Timestamp.ToLocalTime(), a.Name,
                a.JourneyCellType == JourneyCellType.ConnectedJourney ? DXActivityType.Digital : DXActivityType.Sport, a.Source,
                $"{a.Minutes} min · {a.Calories} kcal"))
            .Concat(health.Select(w => new DXAppleHealthHistoryItemViewModel(w.Start.ToLocalTime(), w.ActivityType,
                $"{(int)(w.End - w.Start).TotalMinutes} min · {(int)w.EnergyBurned} kcal")));

        // Months are keyed by their first day and listed newest first, with rows newest first
        // within each month.
        Items = rows.GroupBy(row => new DateTime(row.HistoryDate.Year, row.HistoryDate.Month, 1))
            .OrderByDescending(month => month.Key)
            .Select(month =>
            {
                // The title is the month name and year in the current culture; groups start
                // expanded.
                var group = new DXActivityGroup { Title = month.Key.ToString("MMMM yyyy", CultureInfo.CurrentCulture), State = ListViewState.Content, IsExpanded = true };
                group.AddRange(month.OrderByDescending(row => row.HistoryDate));
                return group;
            })
            .ToArray();
    }
}

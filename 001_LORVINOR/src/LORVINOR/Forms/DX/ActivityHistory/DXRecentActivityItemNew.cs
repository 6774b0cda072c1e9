using System.Globalization;
using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ActivityHistory;

/// <summary>
/// A row of the recent activities: the activity's name, its day and what it burned, under its
/// category (in the category's colour).
/// </summary>
public class DXRecentActivityItemNew : DXMyJourneyHistoryItemBase
{
    /// <summary>
    /// An activity recorded by a connected service, with its details.
    /// </summary>
    public DXRecentActivityItemNew(BffJourneysCellItem details)
        : this(details.Id, details.Source, details.Name, details.Timestamp, details.Calories, details.SourceKey, details.Source, null)
    {
        Minutes = details.Minutes;
    }

    public DXRecentActivityItemNew(string id, string source, string name, DateTime timestamp, int calories, string sourceKey, string categoryDescription, string categoryColor)
        : base(timestamp, name)
    {
        Id = id;
        Source = source;
        SourceKey = sourceKey;
        Calories = calories;
        CategoryDescription = categoryDescription;
        CategoryColor = categoryColor;
    }

    public string Id { get; }
    public string Source { get; }
    public string SourceKey { get; }
    public int Calories { get; }
    public int? Minutes { get; }
    public string CategoryDescription { get; }
    public string CategoryColor { get; }

    public string Description => string.Join(" · ", new[]
    {
        CategoryDescription,
        HistoryDate.ToLocalTime().ToString("d MMM", CultureInfo.CurrentCulture),
        Minutes is { } minutes ? $"{minutes} min" : null,
        $"{Calories} kcal"
    }.Where(part => !string.IsNullOrEmpty(part)));
}

/// <summary>
/// A month's header in the recent activities: the month and its totals.
/// </summary>
public class DxMonthlyHistoryItem : DXMyJourneyHistoryItemBase
{
    public DxMonthlyHistoryItem(BffBaseHistory group, BffJourneysCellItem.HistoryOrDashboard shownIn)
        : base(new DateTime(group.Year, group.Month, 1), new DateTime(group.Year, group.Month, 1).ToString("MMMM yyyy", CultureInfo.CurrentCulture))
    {
        Summary = group.BffHistorySummary;
        ShownIn = shownIn;
    }

    public BffHistorySummary Summary { get; }
    public BffJourneysCellItem.HistoryOrDashboard ShownIn { get; }

    public string Description => $"{Summary.Activities} {BradeNor.Resources.Strings.Activities} · {Summary.Minutes} min · {Summary.Calories} kcal";
}

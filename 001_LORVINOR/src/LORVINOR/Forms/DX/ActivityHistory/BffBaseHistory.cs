using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ActivityHistory;

/// <summary>
/// One month of the member's journey history: its activities and, once read, its summary.
/// </summary>
public class BffBaseHistory
{
    public int Month { get; set; }
    public int Year { get; set; }
    public List<BffJourneysCellItem> Activities { get; set; } = new();
    public BffHistorySummary BffHistorySummary { get; set; }

    /// <summary>
    /// As one record of the history: its day, name, description and icon.
    /// </summary>
    public DateTime TransactionDate { get; set; }
    public string DisplayName { get; set; }
    public string Description { get; set; }
    public string LargeIconImageUri { get; set; }

    public int CountActivities => Activities?.Count(a => !a.IsRestDay) ?? 0;

    /// <summary>
    /// Keeps the month's newest activities, at most count of them, newest first.
    /// </summary>
    public BffBaseHistory ReorderAndLimitActivities(int count)
    {
        Activities = Activities.OrderByDescending(a => a.Timestamp).Take(count).ToList();
        return this;
    }
}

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

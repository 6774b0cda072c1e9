/*
 * Shared base for history rows, holding the date and an optional title; after construction, only
 * derived types can change the title.
 */
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.ActivityHistory;

public abstract partial class DXMyJourneyHistoryItemBase : NotifyPropertyChanged, IExtendedCommandAnalyticsPropertySource
{
    private string _title;

    public DXMyJourneyHistoryItemBase(DateTime date, string title = null)
    {
        HistoryDate = date;
        Title = title;
    }

    public string Title { get; protected set; }
    public DateTime HistoryDate { get; set; }
}

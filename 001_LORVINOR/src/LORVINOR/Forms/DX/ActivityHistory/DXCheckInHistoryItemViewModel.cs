/*
 * A check-in history entry with no title. The date goes both to the base HistoryDate and to its
 * own Date, and its type is Checkin.
 */
using System;

namespace LORVINOR.Forms.DX.ActivityHistory;

public class DXCheckInHistoryItemViewModel : DxMyJourneyHistoryItemViewModel
{
    /// <summary>
    /// A check-in on that day.
    /// </summary>
    public DXCheckInHistoryItemViewModel(DateTime date) : base(date)
    {
        Date = date;
    }

    #region Overrides

    public DateTime Date { get; private set; }
    public override DXActivityType ActivityType => DXActivityType.Checkin;

    #endregion

}

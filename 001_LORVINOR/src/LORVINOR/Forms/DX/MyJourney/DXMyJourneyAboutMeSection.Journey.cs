namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyAboutMeSection
{
    /// <summary>
    /// The notification grid's size as last laid out (-1 by -1 before its first layout).
    /// </summary>
    private Size GetNotificationGridSize() => NotificationGrid.Bounds.Size;
}

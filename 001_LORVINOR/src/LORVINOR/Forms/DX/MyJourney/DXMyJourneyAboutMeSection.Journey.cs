using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.Workouts;

namespace LORVINOR.Forms.DX.MyJourney;

/// <summary>
/// The section follows the member's fitness profile: each change it hears of resets its heights.
/// </summary>
public partial class DXMyJourneyAboutMeSection : IRecipient<WorkoutsProfileChangedMessage>
{
    /// <summary>
    /// The notification grid's size as last laid out (-1 by -1 before its first layout).
    /// </summary>
    private Size GetNotificationGridSize() => NotificationGrid.Bounds.Size;
}

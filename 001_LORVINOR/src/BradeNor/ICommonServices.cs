using LORVINOR.Core;

namespace BradeNor;

/// <summary>
/// The services every view model gets.
/// </summary>
public interface ICommonServices
{
    ICoreServices Core { get; }

    /// <summary>
    /// The member backend's services.
    /// </summary>
    PFServices PF { get; }

    /// <summary>
    /// The tracking of what the member does on the app's screens.
    /// </summary>
    IAppEventsService AppEventsService { get; }
}

/// <summary>
/// Tracks the member's actions on the app's screens.
/// </summary>
public interface IAppEventsService
{
    void TrackGAEvent(GAEventAction action, string label = null);
}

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

    /// <summary>
    /// Runs work on the main thread, logging a failure.
    /// </summary>
    LORVINOR.Forms.SafeGuardHelper SafeGuardHelper { get; }
}

/// <summary>
/// Tracks the member's actions on the app's screens.
/// </summary>
public interface IAppEventsService
{
    void TrackGAEvent(GAEventAction action, string label = null);

    /// <summary>
    /// The action with its label and the value it carried.
    /// </summary>
    void TrackGAEvent(GAEventAction action, string label, string value);

    /// <summary>
    /// The action as the member did it (a click), with its label and the kind of view tapped.
    /// </summary>
    void TrackGAEvent(GAEventAction action, string eventAction, string label, string component);
}

using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;

namespace BradeNor.Services;

/// <summary>
/// The services every view model gets.
/// </summary>
public class CommonServices : ICommonServices
{
    public ICoreServices Core { get; } = new DeviceCoreServices();

    public PFServices PF { get; } = new();

    public IAppEventsService AppEventsService { get; } = new AppEventsService();

    public SafeGuardHelper SafeGuardHelper { get; } = new();
}

/// <summary>
/// The member's actions go to the app's analytics, each with the section, entry and screen it was on.
/// </summary>
public class AppEventsService : IAppEventsService
{
    public void TrackGAEvent(GAEventAction action, string label = null) =>
        Analytics.LogEvent("section_action", ("section", action.Section), ("name", action.Name), ("screen", action.ScreenName), ("label", label));

    public void TrackGAEvent(GAEventAction action, string label, string value) =>
        Analytics.LogEvent("section_action", ("section", action.Section), ("name", action.Name), ("screen", action.ScreenName), ("label", label), ("value", value));

    public void TrackGAEvent(GAEventAction action, string eventAction, string label, string component) =>
        Analytics.LogEvent("section_action", ("section", action.Section), ("name", action.Name), ("screen", action.ScreenName), ("action", eventAction),
            ("label", label), ("component", component));
}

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
}

/// <summary>
/// The member's actions go to the app's analytics, each with the section, entry and screen it was on.
/// </summary>
public class AppEventsService : IAppEventsService
{
    public void TrackGAEvent(GAEventAction action, string label = null) =>
        Analytics.LogEvent("section_action", ("section", action.Section), ("name", action.Name), ("screen", action.ScreenName), ("label", label));
}

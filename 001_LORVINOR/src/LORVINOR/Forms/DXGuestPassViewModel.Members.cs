using LORVINOR.Core;

namespace LORVINOR.Forms;

public partial class DXGuestPassViewModel
{
    private readonly IPFX _pfxService;

    /// <summary>
    /// Records which of the popup's buttons the member chose.
    /// </summary>
    private void TrackGAErrorPopupResult(string primaryButtonText, string secondButtonText, DialogResult result) =>
        PFAnalytics.TrackEvent(FirebaseEventIds.Popup + (result == DialogResult.Primary ? "primary" : "secondary"),
            new Dictionary<string, string> { ["button"] = result == DialogResult.Primary ? primaryButtonText : secondButtonText });
}

/// <summary>
/// The experiments the member takes part in, as their plan's features name them.
/// </summary>
public static class DataController
{
    public static bool IsMembershipUpgradeExperimentAvailable() =>
        BradeNor.DependencyContainer.Resolve<IFeatureAvailability>().IsIncluded("MembershipUpgradeExperiment");
}

/// <summary>
/// Steps the guest pages take.
/// </summary>
public static class Utils
{
    /// <summary>
    /// A member on a promotion chooses a membership for guest passes: the upgrade's offer opens.
    /// </summary>
    public static Task GoToCurrentFXForGuestPass() =>
        BradeNor.DependencyContainer.Resolve<Upgrade.IMembershipUpgradeHandler>().TryToUpgradeAsync("guest_pass");
}

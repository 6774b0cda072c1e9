using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Upgrade.Upgrade_Association_And_Upgrade;

/// <summary>
/// A plan the app no longer offers is not sold: the visitor is told so instead.
/// </summary>
public static class DXMembershipForceUpdateHelper
{
    /// <summary>
    /// True when the plan's type is turned off and the visitor was told (nothing else then happens).
    /// </summary>
    public static async Task<bool> TryForceToUpdateMembership(MembershipType? membershipType, OnboardContext onboardContext)
    {
        if (membershipType is not { } type || BradeNor.DependencyContainer.Resolve<IFeatureAvailability>().MembershipPlanEnabled(type))
            return false;

        await BradeNor.DependencyContainer.Resolve<BradeNor.IDialogService>().ConfirmAsync(BradeNor.Resources.Strings.IndividualPlanNotFound);
        return true;
    }
}

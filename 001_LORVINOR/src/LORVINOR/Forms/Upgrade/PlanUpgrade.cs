using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.Upgrade
{
    /// <summary>
    /// What a tap on something the member's plan doesn't include does: it offers the upgrade or,
    /// while the app has no upgrade offer, tells the member which plan includes it.
    /// </summary>
    public static class PlanUpgrade
    {
        public static async Task OfferAsync(string entryPoint)
        {
            if (App.GetService<IMembershipUpgradeHandler>() is { } upgradeHandler)
                await upgradeHandler.TryToUpgradeAsync(entryPoint);
            else
                await DependencyContainer.Resolve<IDialogService>().ShowAlertAsync(Strings.UpgradeToBC,
                    Strings.InactivePerkPopupClassicMemberToBCMessageText, Strings.General_OkText, false, entryPoint);
        }
    }
}

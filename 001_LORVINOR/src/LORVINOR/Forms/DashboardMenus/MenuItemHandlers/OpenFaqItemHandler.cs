/*
 * A menu handler whose Execute starts the membership upgrade flow under the FAQ-menu entry point,
 * resolving the upgrade handler from the app's services on each call.
 */
using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.DashboardMenus.MenuItemHandlers
{
    public class OpenFaqItemHandler : MenuItemHandler
    {
        public OpenFaqItemHandler(INavigationService navigationService)
            : base(navigationService)
        {
        }

        public override async Task Execute()
        {
            var membershipUpgradeHandler = App.GetService<IMembershipUpgradeHandler>();
            await membershipUpgradeHandler.TryToUpgradeAsync(EntryPointTypes.MEMBERSHIP_PROMPT_MENU_FAQ_OPTION.ToEntryPointString());
        }
    }
}

using BradeNor;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.Upgrade;

namespace LORVINOR.Forms.DX.Perks.Utils
{
    public partial interface IPerkMemberBehaviour
    {
        /// <summary>
        /// Goes on to the perk where the member may redeem it; an inactive perk offers the upgrade
        /// instead.
        /// </summary>
        Task HandleUserNavigation(bool inactive, Func<Task> navigate);
    }

    public partial class PerkMemberBehaviour
    {
        public Task HandleUserNavigation(bool inactive, Func<Task> navigate) =>
            inactive ? PlanUpgrade.OfferAsync("Perks") : navigate();

        /// <summary>
        /// A perk tile opens the perk's details, as the backend gives them now.
        /// </summary>
        public Task OpenPerkHandler(BasePerkTileViewModel model) =>
            HandleUserNavigation(model.Inactive, () => DependencyContainer.Resolve<IPerksService>().OpenPerkAsync(model.Id));

        /// <summary>
        /// A perk's link opens in the browser; an inactive perk's offers the upgrade first.
        /// </summary>
        public Task OpenPerkLink(bool inactive, string url)
        {
            if (inactive)
                return ShowNoExpiredPartnerPromo(inactive, url);
            DeeplinkService.OpenBrowser(url);
            return Task.CompletedTask;
        }
    }

    public static class TimerExtensions
    {
        /// <summary>
        /// Starts the timer's countdown again from its full interval.
        /// </summary>
        public static void Interrupt(this System.Timers.Timer timer)
        {
            timer.Stop();
            timer.Start();
        }
    }
}

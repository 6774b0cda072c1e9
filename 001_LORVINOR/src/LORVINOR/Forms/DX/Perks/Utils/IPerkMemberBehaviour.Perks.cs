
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

    public partial class FFPerkMemberBehaviour
    {
        public Task HandleUserNavigation(bool inactive, Func<Task> navigate) => PerkNavigation.HandleAsync(inactive, navigate);
    }

    public partial class PerkMemberBehaviour
    {
        public Task HandleUserNavigation(bool inactive, Func<Task> navigate) => PerkNavigation.HandleAsync(inactive, navigate);
    }

    static class PerkNavigation
    {
        public static Task HandleAsync(bool inactive, Func<Task> navigate) =>
            inactive ? PlanUpgrade.OfferAsync("Perks") : navigate();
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

using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Where in the app a visitor chose to join.
    /// </summary>
    public enum AnalyticsSource
    {
        PerkTab,
        Deeplink
    }

    public partial interface IOnboardRouter
    {
        /// <summary>
        /// Starts the visitor's onboarding: their account first.
        /// </summary>
        Task Join(AnalyticsSource source);
    }

    public partial class OnboardRouter
    {
        public Task Join(AnalyticsSource source)
        {
            Analytics.TrackEvent("Join", new Dictionary<string, object> { ["source"] = source.ToString() });
            return DependencyContainer.Resolve<IStateMachine>().NavigateToEmailAsync(true);
        }
    }
}

using Microsoft.Extensions.Configuration;

namespace LORVINOR.Core.Utils
{
    /// <summary>
    /// What differs from one brand of the app to another: the toggles of its remote configuration (here the
    /// app's settings give their values) and the names its messages go by.
    /// </summary>
    public static partial class BrandSpecificLogicProvider
    {
        public static class AppRemotePersonalizedConfigHelper
        {
            static IConfiguration Configuration => BradeNor.DependencyContainer.Resolve<IConfiguration>();

            /// <summary>
            /// Whether the home offers the member's journey.
            /// </summary>
            public static bool GetMyJourneyToggle() => Configuration.GetValue("PersonalizedConfig:MyJourney", true);

            /// <summary>
            /// Whether premium workouts are marked as such for a member on the free plan.
            /// </summary>
            public static bool GetFreemiumPersonalizedWorkoutsToggle() => Configuration.GetValue("PersonalizedConfig:FreemiumPersonalizedWorkouts", true);
        }

        public static class AppRemoteConfigProvider
        {
            static IConfiguration Configuration => BradeNor.DependencyContainer.Resolve<IConfiguration>();

            /// <summary>
            /// Whether the remote configuration's toggle of the key is on (the app's settings give its value).
            /// </summary>
            public static bool GetToggle(string key) => Configuration.GetValue($"RemoteConfig:{key}", true);
        }

        public static class Constants
        {
            public static class Messages
            {
                /// <summary>
                /// The workouts screen's tab changed; the message carries the tab's workouts.
                /// </summary>
                public const string ChangeWorkoutsTabMessage = nameof(ChangeWorkoutsTabMessage);
            }
        }
    }
}

using LORVINOR.Core;

namespace BradeNor.Managers
{
    /// <summary>
    /// Where the member's fitness data comes from.
    /// </summary>
    public enum WearableProviderSource
    {
        None,
        Apple,
        Google
    }

    /// <summary>
    /// The member's connected fitness trackers.
    /// </summary>
    public class WearableHealthDataProvider
    {
        public static WearableHealthDataProvider Instance { get; } = new();

        public bool IsAnySourceConnected() => DependencyContainer.Resolve<IEnumerable<IWearableSource>>().Any(source => source.IsEnabled);
    }

    public class WearableManager
    {
        public static WearableManager Instance { get; } = new();

        /// <summary>
        /// The provider of the source the member connected; None when there is none.
        /// </summary>
        public Task<WearableProviderSource> GetCachedSource()
        {
            var source = DependencyContainer.Resolve<IEnumerable<IWearableSource>>().FirstOrDefault(s => s.IsEnabled);
            return Task.FromResult(source?.NameKey switch
            {
                null => WearableProviderSource.None,
                WearableKey.GoogleFit => WearableProviderSource.Google,
                _ => WearableProviderSource.Apple
            });
        }
    }
}
